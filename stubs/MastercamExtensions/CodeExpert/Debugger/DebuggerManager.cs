// Stand-in for the host's post debugger (CodeExpert.Shared.Debugger): it holds the lists that the
// host fills when it analyses a post, and looks names up in them.
using System;
using System.Collections.Generic;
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
    /// The host's post debugger; the host makes one and shares it.
    /// </summary>
    public class DebuggerManager
    {
        public EditTimeBehavior EditTimeBehavior { get; } = new EditTimeBehavior();
    }
}
