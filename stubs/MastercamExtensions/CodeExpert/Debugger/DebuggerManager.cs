// Stand-in for the host's post debugger (CodeExpert.Shared.Debugger): it holds the lists that the
// host fills when it analyses a post, and looks names up in them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CodeExpert.Shared.Debugger
{
    /// <summary>
    /// Where a post item is defined; the code spells the two override states two ways, and both
    /// spellings are one value.
    /// </summary>
    public enum OverrideStates
    {
        System,
        User,
        Override,
        SystemOverride = Override,
        OverrideUser,
        UserOverride = OverrideUser,
    }

    /// <summary>
    /// An MP.NET post item (keyword, token, format or post block).
    /// </summary>
    public interface IIntellisensePostItem
    {
        string Name { get; }

        string Description { get; }

        OverrideStates Overrides { get; }
    }

    /// <summary>
    /// What the debugger knows of the post being edited: its keywords, tokens, formats and post
    /// blocks, the states of each token and the indexer values of each indexed token. Names are
    /// looked up ignoring case, as the post language reads them.
    /// </summary>
    public class EditTimeBehavior
    {
        public List<IIntellisensePostItem> LineKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> OperatorKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> OverrideKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> MathOperatorKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> LogicOperatorKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> BooleanOperatorKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> ApiKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> PythonMathKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> ApiJobSetupParameterKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> ApiBufferParameterKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> ApiSubprogramParameterKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> ApiAxisComboKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> ApiComponentIDNavigationKeywords { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> Tokens { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> Formats { get; } = new List<IIntellisensePostItem>();

        public List<IIntellisensePostItem> PostBlocks { get; } = new List<IIntellisensePostItem>();

        /// <summary>
        /// The states of each token, by the token's name.
        /// </summary>
        public Dictionary<string, List<IIntellisensePostItem>> TokenStates { get; } = new Dictionary<string, List<IIntellisensePostItem>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The values that index each indexed token, by the token's name.
        /// </summary>
        public Dictionary<string, List<string>> IndexerValues { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The token of the name, or null.
        /// </summary>
        public IIntellisensePostItem FindTextToken(string name)
        {
            return Tokens.FirstOrDefault(token => string.Equals(token.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The post block of the name, or null.
        /// </summary>
        public IIntellisensePostItem FindTextBlock(string name)
        {
            return PostBlocks.FirstOrDefault(block => string.Equals(block.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The states of the token of the name, or null when it has none.
        /// </summary>
        public IList<IIntellisensePostItem> FindTextTokenStates(string name)
        {
            return name != null && TokenStates.TryGetValue(name, out var states) ? states : null;
        }

        /// <summary>
        /// The indexer values of the token of the name, or null when it has none.
        /// </summary>
        public IList<string> FindIndexerValuesForToken(string name)
        {
            return name != null && IndexerValues.TryGetValue(name, out var values) ? values : null;
        }
    }

    /// <summary>
    /// What the debugger watches while a post runs.
    /// </summary>
    public class WatchBehavior
    {
        private readonly EditTimeBehavior editTimeBehavior;

        internal WatchBehavior(EditTimeBehavior editTimeBehavior)
        {
            this.editTimeBehavior = editTimeBehavior;
        }

        /// <summary>
        /// The post token of the name, which a watch can be set on, or null.
        /// </summary>
        public IIntellisensePostItem FindWatchablePostToken(string name)
        {
            return editTimeBehavior.FindTextToken(name);
        }
    }

    /// <summary>
    /// A breakpoint of a post module: its line and whether it stops the run.
    /// </summary>
    public class DebuggerBreakPoint
    {
        public int LineNumber { get; set; }

        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// The breakpoints of a post module.
    /// </summary>
    public class DebuggerBreakpointCollection : Collection<DebuggerBreakPoint>
    {
    }

    /// <summary>
    /// The host's post debugger; the host makes one and shares it. It keeps the breakpoints of
    /// each module; running the post is the host's.
    /// </summary>
    public class DebuggerManager
    {
        private readonly Dictionary<string, DebuggerBreakpointCollection> breakpoints = new Dictionary<string, DebuggerBreakpointCollection>(StringComparer.OrdinalIgnoreCase);

        public DebuggerManager()
        {
            WatchBehavior = new WatchBehavior(EditTimeBehavior);
        }

        public EditTimeBehavior EditTimeBehavior { get; } = new EditTimeBehavior();

        public WatchBehavior WatchBehavior { get; }

        /// <summary>
        /// The name whose value the debugger is asked to show in a tooltip.
        /// </summary>
        public string WatchToolTip { get; set; }

        /// <summary>
        /// The value the debugger answers for <see cref="WatchToolTip"/>.
        /// </summary>
        public string WatchToolTipResult { get; set; }

        /// <summary>
        /// The line the run stops at once, by module; none until one is set.
        /// </summary>
        public KeyValuePair<string, int>? TemporaryBreakPoint { get; private set; }

        /// <summary>
        /// The breakpoints of the module, kept from one call to the next.
        /// </summary>
        public DebuggerBreakpointCollection GetBreakPoints(string moduleName)
        {
            if (!breakpoints.TryGetValue(moduleName, out var collection))
            {
                collection = breakpoints[moduleName] = new DebuggerBreakpointCollection();
            }

            return collection;
        }

        public void SetTemporaryBreakPoint(string moduleName, int lineNumber)
        {
            TemporaryBreakPoint = new KeyValuePair<string, int>(moduleName, lineNumber);
        }
    }
}
