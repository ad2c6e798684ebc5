/*
 * Indicator tag that reports one shared classification type and draws its own glyph: a
 * right-pointing triangle filled blue with a cornflower-blue outline, placed at the top-left of
 * the given bounds.
 */
using System.Windows;
using System.Windows.Media;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.Rendering;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class ToolChangeIndicatorTag : IndicatorClassificationTagBase
    {
        #region Fields

        /// <summary>
        /// Created once and shared by every instance, so all tags of this kind report the same
        /// classification type.
        /// </summary>
        private static readonly IClassificationType ToolChangeIndicatorClassificationType = new ClassificationType("ToolChange Indicator");

        #endregion

        #region ClassificationType

        /// <summary>
        /// Gets the type of the classification this tag represents.
        /// </summary>
        public override IClassificationType ClassificationType
            => ToolChangeIndicatorClassificationType;

        #endregion

        #region DrawGlyph

        /// <summary>
        /// Draws the tagged glyph.
        /// </summary>
        /// <param name="context">TextViewDrawContext</param>
        /// <param name="viewLine">The view line being rendered.</param>
        /// <param name="tagRange">The tagged range.</param>
        /// <param name="bounds">The bounds of the range to register.</param>
        public override void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rect bounds)
        {
            // The triangle size is the smaller side of the bounds minus 2, rounded, then clamped
            // to the range 8 through 13. Example: 16 by 18 bounds give 14, clamped to 13; 9 by 9
            // gives 7, raised to 8.
            var triangleHeight = System.Math.Max(8d, System.Math.Min(13d, System.Math.Round(System.Math.Min(bounds.Width, bounds.Height) - 2)));
            // Vertices (0,0), (0,h) and (h,h/2) form a right-pointing triangle h wide and h tall,
            // relative to an origin later moved to bounds.TopLeft.
            var firstPoint = new Point();
            var secondPoint = new Point((double)0, (double)0 + triangleHeight);
            var rightPoint = new Point(triangleHeight, triangleHeight / 2);

            var geometry = new StreamGeometry();
            using (var sgContext = geometry.Open())
            {
                // The figure is started as filled and closed, so the edge back to the first point
                // needs no extra LineTo.
                sgContext.BeginFigure(firstPoint, true, true);
                sgContext.LineTo(secondPoint, true, false);
                sgContext.LineTo(rightPoint, true, false);
                sgContext.Close();
            }

            // The fill is painted before the solid outline of width 1, so the outline is drawn on
            // top.
            context.FillGeometry(bounds.TopLeft, geometry, Colors.Blue);
            context.DrawGeometry(bounds.TopLeft, geometry, Colors.CornflowerBlue, LineKind.Solid, 1);
        }
        #endregion
    }
}
