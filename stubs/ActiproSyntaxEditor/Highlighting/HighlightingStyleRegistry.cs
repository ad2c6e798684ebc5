// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting
{
    /// <summary>
    /// The highlighting styles of classification types.
    /// </summary>
    public interface IHighlightingStyleRegistry
    {
        IEnumerable<IClassificationType> ClassificationTypes { get; }

        /// <summary>
        /// The style registered for the type, or null.
        /// </summary>
        IHighlightingStyle this[IClassificationType classificationType] { get; }

        /// <summary>
        /// The registered classification type of the key, or null.
        /// </summary>
        IClassificationType this[string key] { get; }

        IEnumerable<IHighlightingStyle> HighlightingStyles { get; }

        /// <summary>
        /// The registered classification type of the key, or null.
        /// </summary>
        IClassificationType GetClassificationType(string key);

        /// <summary>
        /// Registers the style for the type, replacing one registered before.
        /// </summary>
        void Register(IClassificationType classificationType, IHighlightingStyle style);

        /// <summary>
        /// Registers the style for the type; a style registered before is kept unless the last
        /// argument says to overwrite it.
        /// </summary>
        void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwrite);
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation
{
    /// <summary>
    /// Keeps the style registered for each classification type.
    /// </summary>
    public class HighlightingStyleRegistry : IHighlightingStyleRegistry
    {
        private readonly Dictionary<IClassificationType, IHighlightingStyle> styles = new Dictionary<IClassificationType, IHighlightingStyle>();

        public IEnumerable<IClassificationType> ClassificationTypes
        {
            get { return styles.Keys; }
        }

        public IHighlightingStyle this[IClassificationType classificationType]
        {
            get
            {
                IHighlightingStyle style = null;
                if (classificationType != null)
                {
                    styles.TryGetValue(classificationType, out style);
                }

                return style;
            }
        }

        public IClassificationType this[string key] => GetClassificationType(key);

        public IEnumerable<IHighlightingStyle> HighlightingStyles => styles.Values;

        public IClassificationType GetClassificationType(string key)
        {
            return styles.Keys.FirstOrDefault(type => type.Key == key);
        }

        public void Register(IClassificationType classificationType, IHighlightingStyle style)
        {
            styles[classificationType] = style;
        }

        public void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwrite)
        {
            if (overwrite || !styles.ContainsKey(classificationType))
            {
                styles[classificationType] = style;
            }
        }
    }

    /// <summary>
    /// The classification types of what an editor draws apart from the text, such as the line
    /// the caret is on.
    /// </summary>
    public class DisplayItemClassificationTypeProvider
    {
        private readonly IHighlightingStyleRegistry registry;

        public DisplayItemClassificationTypeProvider(IHighlightingStyleRegistry registry)
        {
            this.registry = registry;
        }

        public IClassificationType CurrentLine => registry.GetClassificationType("CurrentLine") ?? new ClassificationType("CurrentLine");

        /// <summary>
        /// Registers each type with a plain style where the registry has none for it.
        /// </summary>
        public IEnumerable<IClassificationType> RegisterAll()
        {
            var types = new[] { CurrentLine };
            foreach (var type in types)
            {
                registry.Register(type, new HighlightingStyle(), false);
            }

            return types;
        }
    }

    /// <summary>
    /// The registry that languages share when they are given none of their own.
    /// </summary>
    public class AmbientHighlightingStyleRegistry : HighlightingStyleRegistry
    {
        public static AmbientHighlightingStyleRegistry Instance { get; } = new AmbientHighlightingStyleRegistry();
    }
}
