using System;
using System.Windows;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using Editor.Common.SyntaxLanguages.NC.Taggers;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
    /// <summary><see cref="DecorationAdornmentManagerBase{TView,TTag}"/> which uses <see cref="SyncPointTag"/>.</summary>
    internal class SyncPointMultiStreamLineHighlightAdornmentManager : DecorationAdornmentManagerBase<IEditorView, SyncPointTag>
    {
        /// <summary>The <see cref="IAdornmentLayerDefinition"/> for the layer that the current instance manages adornments for.</summary>
        public static readonly AdornmentLayerDefinition LayerDefinition = new AdornmentLayerDefinition(typeof(SyncPointMultiStreamLineHighlightAdornmentManager).Name,
            new Ordering(AdornmentLayerDefinitions.TextBackground.Key, OrderPlacement.Below));

        /// <summary>The sync point line highlighting style.</summary>
        private readonly IHighlightingStyle syncPointLineHighlightingStyle;

        /// <summary>Initializes a new instance of the <see cref="SyncPointMultiStreamLineHighlightAdornmentManager"/> class.</summary>
        /// <param name="view">The <see cref="IEditorView"/> to load decorations for.</param>
        /// <param name="syncPointLineHighlightingStyle">The sync point line highlighting style.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="view"/> is <see langword="null"/>.
        /// </exception>
        public SyncPointMultiStreamLineHighlightAdornmentManager(IEditorView view, IHighlightingStyle syncPointLineHighlightingStyle) : 
            base(view, LayerDefinition, true)
        {
            this.syncPointLineHighlightingStyle = syncPointLineHighlightingStyle ?? throw new ArgumentNullException(nameof(syncPointLineHighlightingStyle));
        }

        /// <see cref="DecorationAdornmentManagerBase{TView,TTag}.AddAdornment"/>
        protected override void AddAdornment(AdornmentChangeReason reason, ITextViewLine viewLine, TagSnapshotRange<SyncPointTag> tagRange, TextBounds bounds)
        {
            var document = this.View.SyntaxEditor.Document;
            // The highlight is drawn only while this document property key is present. Only the
            // key's presence is checked, not its value, so a key set to false still turns
            // highlighting on.
            if (!document.Properties.ContainsKey("MultiStreamAlignedSyncPointsState_Enabled"))
            {
                return;
            }

            // The line's full text bounds are used instead of the tag bounds, so the whole line is
            // highlighted and not just the sync point text.
            var viewLineBounds = viewLine.TextBounds;

            // Width is being set to a large number to fill up entire view regardless of how large the layer is
            viewLineBounds.Width = 1000000;

            // The adornment is drawn through OnDrawAdornment and not as a visual element, and it
            // is tied to the view line and tag range so that it moves with the text.
            this.AdornmentLayer.AddAdornment(reason, OnDrawAdornment, viewLineBounds,null, viewLine, tagRange.SnapshotRange);
        }

        /// <summary>Called when the view is closed.</summary>
        protected override void OnClosed()
        {
            this.AdornmentLayer.RemoveAllAdornments(AdornmentChangeReason.View);
        }

        /// <summary>Draws the specified adornment.</summary>
        /// <param name="context">The <see cref="T:ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation.TextViewDrawContext"/> to operate on.</param>
        /// <param name="adornment">The <see cref="IAdornment"/> to draw.</param>
        private void OnDrawAdornment(ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation.TextViewDrawContext context, IAdornment adornment)
        {
            // The style is read again every time the adornment is drawn, so a change to the
            // background takes effect on the next redraw without rebuilding the adornments.
            var syncPointHighlighting = syncPointLineHighlightingStyle.Background;

            // With no background color set, nothing is drawn, yet the adornment stays in the
            // layer.
            if (!syncPointHighlighting.HasValue)
            {
                return;
            }

            var color = syncPointHighlighting.Value;

            context.FillRectangle(new Rect(adornment.Location, adornment.Size), color);
        }
    }
}
