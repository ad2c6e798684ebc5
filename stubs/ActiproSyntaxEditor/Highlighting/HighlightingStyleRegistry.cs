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
        IClassificationType GetClassificationType(string key);

        /// <summary>
        /// Registers the style for the type, replacing one registered before.
        /// </summary>
        void Register(IClassificationType classificationType, IHighlightingStyle style);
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
                styles.TryGetValue(classificationType, out var style);
                return style;
            }
        }

        public IClassificationType GetClassificationType(string key)
        {
            return styles.Keys.FirstOrDefault(type => type.Key == key);
        }

        public void Register(IClassificationType classificationType, IHighlightingStyle style)
        {
            styles[classificationType] = style;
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
