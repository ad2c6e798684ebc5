/*
 * Exposes the editor's interface colors for binding by passing each Color property straight
 * through to an InterfaceColors model held in the inherited ModelObject. No values are copied or
 * stored here, so reads and writes act on the model itself, and the setters raise no change
 * notification of their own. The model must be set, and must be an InterfaceColors, before any
 * property is read.
 */
using System.Windows.Media;

namespace Editor.Options
{
    /// <summary>
    /// Class for the interface colors.
    /// </summary>
    public class InterfaceColorsViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceColorsViewModel" /> class.
        /// </summary>
        public InterfaceColorsViewModel()
            : base(null)
        {
        }

        public Color SelectionBackgroundActive
        {
            get { return this.FontsAndColors.SelectionBackgroundActive; }
            set { this.FontsAndColors.SelectionBackgroundActive = value; }
        }

        public Color CaretBrush
        {
            get { return this.FontsAndColors.CaretBrush; }
            set { this.FontsAndColors.CaretBrush = value; }
        }

        public Color Background
        {
            get { return this.FontsAndColors.Background; }
            set { this.FontsAndColors.Background = value; }
        }

        public Color ReadOnlyBackground
        {
            get { return this.FontsAndColors.ReadOnlyBackground; }
            set { this.FontsAndColors.ReadOnlyBackground = value; }
        }

        public Color Foreground
        {
            get { return this.FontsAndColors.Foreground; }
            set { this.FontsAndColors.Foreground = value; }
        }

        /// <summary>
        /// The name here differs from the model's: this property reads and writes
        /// InactiveSelectionBackground.
        /// </summary>
        public Color SelectionBackgroundInactive
        {
            get { return this.FontsAndColors.InactiveSelectionBackground; }
            set { this.FontsAndColors.InactiveSelectionBackground = value; }
        }

        public Color OutliningMarginBackground
        {
            get { return this.FontsAndColors.OutliningMarginBackground; }
            set { this.FontsAndColors.OutliningMarginBackground = value; }
        }

        public Color SelectionMarginBackground
        {
            get { return this.FontsAndColors.SelectionMarginBackground; }
            set { this.FontsAndColors.SelectionMarginBackground = value; }
        }

        /// <summary>
        /// Returns the underlying model object cast to type <see cref="Editor.Options.InterfaceColors"/>.
        /// </summary>
        protected InterfaceColors FontsAndColors
        {
            // This is a hard cast, so a model of any other type throws InvalidCastException. A
            // null model gives null, and each property above would then throw
            // NullReferenceException.
            get { return (InterfaceColors)this.ModelObject; }
        }
    } // class InterfaceColorsViewModel
} // namespace Editor.Options
