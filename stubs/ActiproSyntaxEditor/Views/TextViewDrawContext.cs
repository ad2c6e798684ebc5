// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System.Windows;
using System.Windows.Media;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Windows.Controls.Rendering;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation
{
    /// <summary>
    /// Draws into a view through a WPF drawing context.
    /// </summary>
    public class TextViewDrawContext
    {
        private readonly DrawingContext drawingContext;

        public TextViewDrawContext(DrawingContext drawingContext)
        {
            this.drawingContext = drawingContext;
        }

        public void FillRectangle(Rect bounds, Color color)
        {
            drawingContext.DrawRectangle(new SolidColorBrush(color), null, bounds);
        }

        public void FillGeometry(Point location, Geometry geometry, Color color)
        {
            drawingContext.PushTransform(new TranslateTransform(location.X, location.Y));
            drawingContext.DrawGeometry(new SolidColorBrush(color), null, geometry);
            drawingContext.Pop();
        }

        /// <summary>
        /// Draws the outline; a line kind of None draws nothing.
        /// </summary>
        public void DrawGeometry(Point location, Geometry geometry, Color color, LineKind kind, double thickness)
        {
            if (kind == LineKind.None)
            {
                return;
            }

            drawingContext.PushTransform(new TranslateTransform(location.X, location.Y));
            drawingContext.DrawGeometry(null, new Pen(new SolidColorBrush(color), thickness), geometry);
            drawingContext.Pop();
        }
    }

    /// <summary>
    /// An indicator tag that has a classification and draws its glyph in the indicator margin.
    /// </summary>
    public abstract class IndicatorClassificationTagBase : IIndicatorTag
    {
        public abstract IClassificationType ClassificationType { get; }

        public abstract void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rect bounds);
    }
}
