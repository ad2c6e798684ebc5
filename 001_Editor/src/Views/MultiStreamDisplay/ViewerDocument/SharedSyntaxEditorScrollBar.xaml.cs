using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Common.SyntaxLanguages.NC;
using SyntaxEditor = ActiproSoftware.Windows.Controls.SyntaxEditor.SyntaxEditor;
using TextViewTextAreaLayoutEventArgs = ActiproSoftware.Windows.Controls.SyntaxEditor.TextViewTextAreaLayoutEventArgs;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Represents a vertical scroll bar that scrolls all of the specified <see cref="SyntaxEditor"/>
    /// instances.
    /// </summary>
    public partial class SharedSyntaxEditorScrollBar : UserControl
    {
        /// <summary>
        /// Identifies the <see cref="SyntaxEditors"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SyntaxEditorsProperty = DependencyProperty.Register("SyntaxEditors", typeof(IReadOnlyCollection<SyntaxEditor>), typeof(SharedSyntaxEditorScrollBar), new FrameworkPropertyMetadata(OnSyntaxEditorsChanged));

        /// <summary>
        /// Contains the amount of space between each text area's bottom and the bottom of the bounding box.
        /// </summary>
        private List<double> bottomScrollGaps;

        /// <summary>
        /// Contains the position of each text area's first visible line.
        /// </summary>
        private List<EditorViewScrollState> scrollPositions;

        /// <summary>
        /// Contains the syntax editors that have scrolling synchronized.
        /// </summary>
        private List<SyntaxEditor> syntaxEditors;

        /// <summary>
        /// Whether the control is updating other controls.
        /// </summary>
        private bool ignoreEvents;

        /// <summary>
        /// Contains the editor in which scrolling should be ignored (or <see langword="null"/>).
        /// </summary>
        private SyntaxEditor ignoreWhenScrolling;

        /// <summary>
        /// Initializes a new instance of the <see cref="SharedSyntaxEditorScrollBar"/> class.
        /// </summary>
        public SharedSyntaxEditorScrollBar()
        {
            this.InitializeComponent();
            // Hidden until at least one editor is assigned.
            this.Visibility = Visibility.Collapsed;

            this.ScrollBar.ValueChanged += this.OnScrollBarValueChanged;
        }

        /// <summary>
        /// Gets or sets the syntax editors.
        /// </summary>
        /// <value>
        /// The syntax editors.
        /// </value>
        public IReadOnlyCollection<SyntaxEditor> SyntaxEditors
        {
            get => (IReadOnlyCollection<SyntaxEditor>)this.GetValue(SharedSyntaxEditorScrollBar.SyntaxEditorsProperty);
            set => this.SetValue(SharedSyntaxEditorScrollBar.SyntaxEditorsProperty, value);
        }

        /// <summary>
        /// Called when the value of the <see cref="SyntaxEditorsProperty"/> dependency property
        /// changes.
        /// </summary>
        /// <param name="sender">
        /// The object on which the property changed value.
        /// </param>
        /// <param name="e">The event data.</param>
        private static void OnSyntaxEditorsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var owner = (SharedSyntaxEditorScrollBar)sender;

            // Remove the event handlers from the old syntax editors
            owner.bottomScrollGaps = null;
            owner.scrollPositions = null;

            // The old editors get splitting and their own scroll bars back, and are unhooked,
            // before the new set replaces them.
            owner.syntaxEditors?.ForEach(syntaxEditor =>
            {
                syntaxEditor.CanSplitHorizontally = true;
                syntaxEditor.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                // Unhooking uses ActiveView as it is now; if the active view changed since
                // hooking, the handler stays on the earlier view.
                syntaxEditor.ActiveView.TextAreaLayout -= owner.OnSyntaxEditorViewTextAreaLayout;
            });

            var newValue = (IReadOnlyCollection<SyntaxEditor>)e.NewValue;
            if (newValue != null && newValue.Count > 0)
            {
                owner.syntaxEditors = new List<SyntaxEditor>(newValue);
                owner.syntaxEditors.ForEach(syntaxEditor =>
                {
                    syntaxEditor.CanSplitHorizontally = false;
                    syntaxEditor.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                    // The editors' own bars are hidden and splitting is turned off, so only one
                    // view per editor has to be kept in sync.
                    syntaxEditor.ActiveView.TextAreaLayout += owner.OnSyntaxEditorViewTextAreaLayout;
                });

                // There's none to start.
                owner.bottomScrollGaps = Enumerable.Repeat((double)0, newValue.Count).ToList();

                // At the start, all syntax editors are scrolled to line 1.
                owner.scrollPositions = Enumerable.Repeat(default(EditorViewScrollState), newValue.Count).ToList();

                // Set the range of the scroll bar.
                owner.UpdateScrollBarMaximum();

                // Show
                owner.Visibility = Visibility.Visible;
            }
            else
            {
                // Hide
                owner.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Called when the value of the scroll bar has changed.
        /// </summary>
        /// <param name="sender">The scroll bar that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnScrollBarValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The scroll bar value is measured in aligned lines, so the offset is a count of lines
            // and may be fractional.
            var lineOffset = e.NewValue - e.OldValue;

            // Scrolling the editors raises TextAreaLayout; this flag keeps that handler from
            // feeding the position back into the scroll bar.
            this.ignoreEvents = true;
            try
            {
                for (var i = 0; i < this.syntaxEditors.Count; i++)
                {
                    var syntaxEditor = this.syntaxEditors[i];
                    // The editor the user scrolled directly is already in place; only the others
                    // follow.
                    if (syntaxEditor != this.ignoreWhenScrolling)
                    {
                        var lineHeight = syntaxEditor.ActiveView.CurrentViewLine.TextBounds.Height;
                        var pixelsToScroll = Math.Abs(lineOffset * lineHeight);

                        if (lineOffset < 0)
                        {
                            // When scrolling up, any overscroll gap recorded at the bottom is used
                            // up first, without moving the text. Example: 30 px up with a 20 px
                            // gap scrolls the view by only 10 px.
                            var gapToLose = Math.Min(pixelsToScroll, this.bottomScrollGaps[i]);
                            pixelsToScroll -= gapToLose;
                            this.bottomScrollGaps[i] -= gapToLose;
                        }

                        var roundedPixelsToScroll = Math.Round(pixelsToScroll);

                        var isScrollingDown = lineOffset > 0;
                        var lastVisibleLine = syntaxEditor.ActiveView.VisibleViewLines.Last();
                        var lastVisibleLineStartY = lastVisibleLine.TextBounds.Y;
                        var pixelsAvailable = roundedPixelsToScroll;
                        // The scroll is done in steps of at most one line height, so the last
                        // visible line can be checked after each step.
                        while (roundedPixelsToScroll > 0)
                        {
                            var pixelsForIteration = Math.Min(roundedPixelsToScroll, lineHeight);
                            syntaxEditor.ActiveView.Scroller.ScrollVerticallyByPixels(pixelsForIteration * Math.Sign(lineOffset));
                            roundedPixelsToScroll -= pixelsForIteration;

                            // While the end hasn't been reached, keep track of the last visible line
                            if (isScrollingDown && !lastVisibleLine.IsLastLine)
                            {
                                lastVisibleLine = syntaxEditor.ActiveView.VisibleViewLines.Last();
                                lastVisibleLineStartY = lastVisibleLine.TextBounds.Y;
                                pixelsAvailable = roundedPixelsToScroll;
                            }
                        }

                        // If we've reached the end and we still have available pixels
                        if (isScrollingDown && lastVisibleLine.IsLastLine)
                        {
                            var startY = lastVisibleLine.TextBounds.Y;
                            var pixelsAvailableForScroll = lastVisibleLineStartY - startY;
                            // The requested pixels the editor could not scroll are stored as a
                            // gap, so scrolling back up first uses them and the editors stay
                            // aligned.
                            var extraSpaceAtBeginning = pixelsAvailable - pixelsAvailableForScroll;

                            this.bottomScrollGaps[i] += extraSpaceAtBeginning;
                        }
                    }
                }
            }
            finally
            {
                this.ignoreEvents = false;
            }
        }

        /// <summary>
        /// Called when the text area of a view updates its layout.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnSyntaxEditorViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e)
        {
            // Layout changes caused by this control's own scrolling are ignored.
            if (this.ignoreEvents)
                return;

            this.UpdateScrollBarMaximum();

            var index = this.syntaxEditors.IndexOf(e.View.SyntaxEditor);

            // Get the first visible text position
            var visibleText = e.View.VisibleViewLines.First();
            var newScrollState = new EditorViewScrollState(visibleText);

            // A layout pass that left the first line and its offset unchanged is not a scroll, so
            // the shared bar is left as it is.
            if (newScrollState.Equals(this.scrollPositions[index]))
            {
                // We're already there.
                return;
            }

            this.scrollPositions[index] = newScrollState;
            // A direct scroll in this editor resets its overscroll gap.
            this.bottomScrollGaps[index] = 0;

            // The scroll bar change below re-enters OnScrollBarValueChanged; this keeps that
            // handler from scrolling this same editor again.
            this.ignoreWhenScrolling = e.View.SyntaxEditor;

            try
            {
                // Update the scroll bar
                var lineMapper = (IAlignedLineMapper) e.View.Properties["SyncPointIntraLineTagger_LineMapper"];
                // TextBounds.Y is zero or negative for a partly hidden first line, so this gives
                // the fraction of it scrolled off, which keeps the position smooth within a line.
                var visibleLineProportionVisible = visibleText.TextBounds.Y / visibleText.TextBounds.Height;
                // DisplayLine is 1-based, while the mapper takes a 0-based line.
                var visibleAlignedLine = lineMapper.LineToAlignedLine(visibleText.VisibleStartPosition.DisplayLine - 1);
                this.ScrollBar.SetValueWithNoRounding(visibleAlignedLine - visibleLineProportionVisible);
            }
            finally
            {
                this.ignoreWhenScrolling = null;
            }
        }

        /// <summary>
        /// Updates the maximum value and viewport size of the scroll bar.
        /// </summary>
        private void UpdateScrollBarMaximum()
        {
            // Use the editor with the largest number of text lines
            var info = this.SyntaxEditors
                .Select(syntaxEditor => new
                {
                    AdjustedLineCount = ((IAlignedLineMapper)syntaxEditor.ActiveView.Properties["SyncPointIntraLineTagger_LineMapper"]).LineToAlignedLine(syntaxEditor.Document.CurrentSnapshot.Lines.Count - 1) + 1, // Handle convert to 1 index
                    MaxVisibleLines = syntaxEditor.ActiveView.TextAreaViewportBounds.Height / (syntaxEditor.ActiveView.CurrentViewLine.TextBounds.Height * syntaxEditor.ZoomLevel)
                })
                .OrderByDescending(obj => obj.AdjustedLineCount)
                .First();

            // Subtract the number of visible lines so the scrollbar doesn't overextend.
            this.ScrollBar.Maximum = info.AdjustedLineCount - info.MaxVisibleLines;
            this.ScrollBar.ViewportSize = info.MaxVisibleLines;
        }

        /// <summary>
        /// Represents the state of the scroll position of a text area.
        /// </summary>
        private struct EditorViewScrollState : IEquatable<EditorViewScrollState>
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="EditorViewScrollState"/> struct.
            /// </summary>
            /// <param name="firstVisibleLine">The position of the first visible text line.</param>
            public EditorViewScrollState(ITextViewLine firstVisibleLine)
            {
                this.FirstVisibleLine = firstVisibleLine.VisibleStartPosition.DisplayLine;
                this.FirstVisibleLineY = firstVisibleLine.TextBounds.Y;
            }

            /// <summary>
            /// Gets the first visible text line.
            /// </summary>
            /// <value>The first visible text line.</value>
            private int FirstVisibleLine { get; }

            /// <summary>
            /// Gets the Y coordinate of the first visible text line.
            /// </summary>
            /// <value>The Y coordinate of the first visible text line.</value>
            private double FirstVisibleLineY { get; }

            /// <summary>
            /// Indicates whether this instance is equal to another instance.
            /// </summary>
            /// <param name="other">The other instance.</param>
            /// <returns><see langword="true"/> if equal; otherwise <see langword="false"/>.</returns>
            public bool Equals(EditorViewScrollState other)
            {
                return this.FirstVisibleLine == other.FirstVisibleLine &&
                       this.FirstVisibleLineY.Equals(other.FirstVisibleLineY);
            }

            /// <summary>
            /// Determines whether the specified <see cref="object"/> is equal to this instance.
            /// </summary>
            /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
            /// <returns><see langword="true"/> if equal; otherwise <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                if (obj is EditorViewScrollState other)
                {
                    return this.Equals(other);
                }

                return false;
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="object"/>.</returns>
            public override int GetHashCode()
            {
                return this.FirstVisibleLine * 397 ^ this.FirstVisibleLineY.GetHashCode();
            }
        }
    }
}
