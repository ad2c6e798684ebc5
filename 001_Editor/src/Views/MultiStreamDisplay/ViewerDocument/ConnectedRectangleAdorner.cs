using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Represents an adorner that draws <see cref="Rect"/> elements and connects them with lines.
    /// </summary>
    internal class ConnectedRectangleAdorner : Adorner
    {
        /// <summary>
        /// Identifies the <see cref="RectangleFill"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RectangleFillProperty = DependencyProperty.Register("RectangleFill", typeof(Brush), typeof(ConnectedRectangleAdorner), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the <see cref="RectangleFillOpacity"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RectangleFillOpacityProperty = DependencyProperty.Register("RectangleFillOpacity", typeof(double), typeof(ConnectedRectangleAdorner), new FrameworkPropertyMetadata(1d, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the <see cref="RectanglePen"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RectanglePenProperty = DependencyProperty.Register("RectanglePen", typeof(Pen), typeof(ConnectedRectangleAdorner), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the <see cref="ConnectingLinePen"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ConnectingLinePenProperty = DependencyProperty.Register("ConnectingLinePen", typeof(Pen), typeof(ConnectedRectangleAdorner), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the <see cref="Rectangles"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty RectanglesProperty = DependencyProperty.Register("Rectangles", typeof(IEnumerable<Rect>), typeof(ConnectedRectangleAdorner), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnRectanglesChanged));

        /// <summary>
        /// Holds the merged and left-sorted copy made in OnRectanglesChanged; OnRender draws this
        /// list, never the raw Rectangles value, and null means nothing is drawn.
        /// </summary>
        private IList<Rect> rectangles;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectedRectangleAdorner"/> class.
        /// </summary>
        /// <param name="adornedElement">The UI element on which the adorner is being added.</param>
        public ConnectedRectangleAdorner(UIElement adornedElement) : base(adornedElement)
        {
            // Not hit-testable, so clicks pass through the drawn rectangles to the list items
            // beneath.
            this.IsHitTestVisible = false;
        }

        /// <summary>
        /// Gets or sets the brush used to fill the rectangle.
        /// </summary>
        /// <value>The brush used to fill the rectangle.</value>
        public Brush RectangleFill
        {
            get
            {
                return (Brush)this.GetValue(RectangleFillProperty);
            }
            set
            {
                this.SetValue(RectangleFillProperty, (System.Windows.Media.Brush)value);
            }
        }

        /// <summary>
        /// Gets or sets the opacity of the <see cref="RectangleFill"/> brush.
        /// </summary>
        /// <value>The opacity of <see cref="RectangleFill"/>.</value>
        public double RectangleFillOpacity
        {
            get
            {
                return (double)this.GetValue(RectangleFillOpacityProperty);
            }
            set
            {
                this.SetValue(RectangleFillOpacityProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pen used to draw the stroke of the rectangle.
        /// </summary>
        /// <value>The pen used to draw the stroke of the rectangle.</value>
        public Pen RectanglePen
        {
            get
            {
                return (Pen)this.GetValue(RectanglePenProperty);
            }
            set
            {
                this.SetValue(RectanglePenProperty, (System.Windows.Media.Pen)value);
            }
        }

        /// <summary>
        /// Gets or sets the pen used to draw the stroke of the line connecting the rectangles.
        /// </summary>
        /// <value>The pen used to draw the stroke of the line connecting the rectangles.</value>
        public Pen ConnectingLinePen
        {
            get
            {
                return (Pen)this.GetValue(ConnectingLinePenProperty);
            }
            set
            {
                this.SetValue(ConnectingLinePenProperty, (System.Windows.Media.Pen)value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Rect"/> elements.
        /// </summary>
        /// <value>The rectangles.</value>
        public IEnumerable<Rect> Rectangles
        {
            get
            {
                return (IEnumerable<Rect>)this.GetValue(RectanglesProperty);
            }
            set
            {
                this.SetValue(RectanglesProperty, value);
            }
        }

        /// <summary>
        /// Carries out drawing and clean-up tasks for rendering the element.
        /// </summary>
        /// <param name="drawingContext">The drawing context </param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // An empty or null list draws nothing; a single rectangle is drawn with no connecting
            // line.
            if (this.rectangles != null && this.rectangles.Count > 0)
            {
                this.DrawRectangle(this.rectangles[0], drawingContext);

                // Each rectangle is joined only to its neighbour in left-edge order, so N
                // rectangles give N-1 connectors.
                for (int i = 1; i < this.rectangles.Count; ++i)
                {
                    var priorRect = this.rectangles[i - 1];
                    var currentRect = this.rectangles[i];

                    this.DrawRectangle(currentRect, drawingContext);

                    // Draw the line between the two points.
                    var connectingPen = this.ConnectingLinePen;
                    if (connectingPen != null)
                    {
                        // When the two rectangles do not overlap horizontally, the connector is an
                        // elbow: across from the prior right edge to the midpoint X, down or up,
                        // then across to the current left edge. Example: right 100 and left 140
                        // give a vertical run at X 120.
                        if (priorRect.Right < currentRect.Left)
                        {
                            var leftEdge = priorRect.Right;
                            var rightEdge = currentRect.Left;
                            var leftY = priorRect.Top + priorRect.Height / 2;
                            var rightY = currentRect.Top + currentRect.Height / 2;
                            var midpoint = leftEdge + (rightEdge - leftEdge) / 2;
                            var midpoint1 = new Point(midpoint, leftY);
                            var midpoint2 = new Point(midpoint, rightY);
                            drawingContext.DrawLine(connectingPen, new Point(leftEdge, leftY), midpoint1);
                            drawingContext.DrawLine(connectingPen, midpoint1, midpoint2);
                            drawingContext.DrawLine(connectingPen, midpoint2, new Point(rightEdge, rightY));
                        }
                        else
                        {
                            // Otherwise the connector runs vertically, from the bottom of the
                            // higher rectangle to the top of the lower one, with a horizontal jog
                            // at the midpoint Y between them.
                            var topRect = priorRect.Bottom < currentRect.Top ? priorRect : currentRect;
                            var bottomRect = topRect == priorRect ? currentRect : priorRect;

                            var topEdge = topRect.Bottom;
                            var bottomEdge = bottomRect.Top;
                            var topX = topRect.Left + topRect.Width / 2;
                            var bottomX = bottomRect.Left + bottomRect.Width / 2;
                            var midpoint = topEdge + (bottomEdge - topEdge) / 2;
                            var midpoint1 = new Point(topX, midpoint);
                            var midpoint2 = new Point(bottomX, midpoint);
                            drawingContext.DrawLine(connectingPen, new Point(topX, topEdge), midpoint1);
                            drawingContext.DrawLine(connectingPen, midpoint1, midpoint2);
                            drawingContext.DrawLine(connectingPen, midpoint2, new Point(bottomX, bottomEdge));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when the <see cref="Rectangles"/> property has changed.
        /// </summary>
        /// <param name="sender">
        /// The <see cref="DependencyObject"/> on which the property has changed value.
        /// </param>
        /// <param name="e">The event data</param>
        private static void OnRectanglesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var newValue = (IEnumerable<Rect>)e.NewValue;
            var owner = (ConnectedRectangleAdorner)sender;

            // Merging and sorting happen once here, not on every render; AffectsRender on the
            // property then triggers the redraw.
            owner.rectangles = newValue != null ? PrepareRectangles(newValue) : null;
        }

        /// <summary>
        /// Merges overlapping rectangles into larger rectangles.
        /// </summary>
        /// <param name="rectangles">The rectangles to merge.</param>
        /// <returns>The merged rectangles, sorted by their left edge.</returns>
        private static IList<Rect> PrepareRectangles(IEnumerable<Rect> rectangles)
        {
            var rectsList = new List<Rect>(rectangles);
            var newRects = new List<Rect>();

            for (var i = 0; i < rectsList.Count; i++)
            {
                var rect1 = rectsList[i];

                for (var j = i + 1; j < rectsList.Count; j++)
                {
                    var rect2 = rectsList[j];

                    // Touching or overlapping rectangles are merged. Because a union can grow to
                    // reach rectangles already skipped, j is reset to i so the scan restarts after
                    // each merge.
                    if (Rect.Intersect(rect1, rect2).IsEmpty == false)
                    {
                        rect1 = Rect.Union(rect1, rect2);
                        // The absorbed rectangle is removed from the working list, so the outer
                        // loop never emits it separately.
                        rectsList.RemoveAt(j);
                        j = i;
                    }
                }

                newRects.Add(rect1);
            }

            // The left-edge difference is truncated to int, so rectangles whose Left values differ
            // by less than 1 compare as equal, and their order is not fixed.
            newRects.Sort((rect1, rect2) => (int)(rect1.Left - rect2.Left));

            return newRects;
        }

        /// <summary>
        /// Draws the specified rectangle.
        /// </summary>
        /// <param name="rectangle">The rectangle.</param>
        /// <param name="drawingContext">The <see cref="DrawingContext" /> to which the rectangle will be drawn.</param>
        private void DrawRectangle(Rect rectangle, DrawingContext drawingContext)
        {
            var rectFill = this.RectangleFill;
            if (rectFill != null)
            {
                // The opacity push applies only to the fill, so the outline drawn below stays
                // fully opaque.
                drawingContext.PushOpacity(this.RectangleFillOpacity);
                drawingContext.DrawRectangle(rectFill, null, rectangle);
                drawingContext.Pop();
            }

            var rectPen = this.RectanglePen;
            if (rectPen != null)
            {
                drawingContext.DrawRectangle(null, rectPen, rectangle);
            }
        }
    }
}
