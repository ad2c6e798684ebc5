using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation;
using Editor.Common.SyntaxLanguages.NC.Taggers;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
    /// <summary><see cref="IntraLineAdornmentManagerBase{TView,TTag}"/> which uses <see cref="SyncPointIntraLineTag"/>.</summary>
    internal class SyncPointIntraLineAdornmentManager : IntraLineAdornmentManagerBase<IEditorView, SyncPointIntraLineTag>
    {
        /// <summary>The <see cref="IAdornmentLayerDefinition"/> for the layer that the current instance manages adornments for.</summary>
        private static readonly AdornmentLayerDefinition LayerDefinition = new AdornmentLayerDefinition(typeof(SyncPointIntraLineAdornmentManager).Name,
            new Ordering(AdornmentLayerDefinitions.Highlight.Key, OrderPlacement.Above));

        /// <summary>Initializes a new instance of the <see cref="SyncPointIntraLineAdornmentManager"/> class.</summary>
        /// <param name="view">The <see cref="IEditorView"/> to load adornments for.</param>
        /// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
        public SyncPointIntraLineAdornmentManager(IEditorView view) : 
            base(view, LayerDefinition, true)
        {
        }

        /// <summary>Adds an adornment for the tag range.</summary>
        /// <param name="viewLine">The <see cref="ITextViewLine"/> to operate on.</param>
        /// <param name="tagRange">The <see cref="T:ActiproSoftware.Text.Tagging.TagSnapshotRange`1"/> that represents a grouping of sequential tags with their physical text ranges.</param>
        protected override void AddAdornment(ITextViewLine viewLine, TagSnapshotRange<SyncPointIntraLineTag> tagRange)
        {
            // One marker border is placed in the top margin of the line and one in the bottom
            // margin, at the tag's start column, so a gap shows above and below the synchronized
            // text.
            AddSyncPointMarkerBorder(viewLine.TopMargin, AdornmentTopGetter);
            AddSyncPointMarkerBorder(viewLine.BottomMargin, bounds => bounds.Bottom);

            // The top marker sits above the text bounds, so it starts one top-margin height above
            // bounds.Top. For example, with Top 40 and TopMargin 6 it is placed at 34.
            double AdornmentTopGetter(TextBounds bounds)
                => bounds.Top - viewLine.TopMargin;

            void AddSyncPointMarkerBorder(double margin, Func<TextBounds, double> adornmentTopGetter)
            {
                // A line with no margin on that side has no room for a marker, so no border is
                // added for it.
                if (margin <= 0)
                {
                    return;
                }

                var border = new Border
                {
                    Height = margin,
                    Background = Brushes.White
                };

                // Only the start offset of the tag range is used, so the marker lines up with the
                // first character of the sync point, whatever its length.
                var bounds = viewLine.GetCharacterBounds(tagRange.SnapshotRange.StartOffset);
                var point = new Point(bounds.Left, adornmentTopGetter(bounds));

                // The tag key is passed as the adornment key so that adornments can be matched
                // back to their tag.
                AdornmentLayer.AddAdornment(AdornmentChangeReason.Content, border, point, tagRange.Tag.Key, null);
            }
        }

        /// <summary>Called when the view is closed.</summary>
        protected override void OnClosed()
        {
            // All adornments are cleared before the base class finishes closing, so that no
            // markers remain on a view that has gone away.
            this.AdornmentLayer.RemoveAllAdornments(AdornmentChangeReason.View);
            base.OnClosed();
        }
    }
}
