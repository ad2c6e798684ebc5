// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments
{
    /// <summary>
    /// Why adornments are added or removed.
    /// </summary>
    public enum AdornmentChangeReason
    {
        Content,
        View,
    }

    /// <summary>
    /// A named layer of adornments, placed relative to other layers.
    /// </summary>
    public class AdornmentLayerDefinition
    {
        public AdornmentLayerDefinition(string key, params Ordering[] orderings)
        {
            Key = key;
            Orderings = orderings;
        }

        public string Key { get; }

        public IReadOnlyList<Ordering> Orderings { get; }
    }

    /// <summary>
    /// The editor's own adornment layers.
    /// </summary>
    public static class AdornmentLayerDefinitions
    {
        public static readonly AdornmentLayerDefinition Highlight = new AdornmentLayerDefinition("Highlight");
        public static readonly AdornmentLayerDefinition TextBackground = new AdornmentLayerDefinition("TextBackground");
        public static readonly AdornmentLayerDefinition Selection = new AdornmentLayerDefinition("Selection");
        public static readonly AdornmentLayerDefinition CollapsedRegion = new AdornmentLayerDefinition("CollapsedRegion");
        public static readonly AdornmentLayerDefinition Squiggle = new AdornmentLayerDefinition("Squiggle");
        public static readonly AdornmentLayerDefinition TextForeground = new AdornmentLayerDefinition("TextForeground");
        public static readonly AdornmentLayerDefinition Caret = new AdornmentLayerDefinition("Caret");
    }

    /// <summary>
    /// An element or drawing shown over a view's text.
    /// </summary>
    public interface IAdornment
    {
        TextSnapshotRange? SnapshotRange { get; }

        UIElement VisualElement { get; }

        Point Location { get; }

        Size Size { get; }
    }

    /// <summary>
    /// The adornments of one layer of a view.
    /// </summary>
    public interface IAdornmentLayer
    {
        IAdornment AddAdornment(AdornmentChangeReason reason, UIElement element, Point location, object tag, Action<IAdornment> removedCallback);

        IAdornment AddAdornment(AdornmentChangeReason reason, UIElement element, Point location, object tag, ITextViewLine viewLine, TextSnapshotRange snapshotRange, TextRangeTrackingModes trackingModes, Action<IAdornment> removedCallback);

        IAdornment AddAdornment(AdornmentChangeReason reason, Action<TextViewDrawContext, IAdornment> drawCallback, Rect bounds, object tag, ITextViewLine viewLine, TextSnapshotRange snapshotRange);

        IEnumerable<IAdornment> FindAdornments(Func<IAdornment, bool> predicate);

        void RemoveAllAdornments(AdornmentChangeReason reason);
    }

    /// <summary>
    /// Adds and removes the adornments of a view.
    /// </summary>
    public interface IAdornmentManager
    {
    }

    /// <summary>
    /// Gives a view its adornment manager.
    /// </summary>
    public interface IAdornmentManagerProvider
    {
        IAdornmentManager GetAdornmentManager(ITextView view);
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation
{
    using ActiproSoftware.Text.Tagging;

    /// <summary>
    /// Base of managers that decorate the text of the tags of <typeparamref name="TTag"/> in a
    /// view; the view lays them out and calls <see cref="AddAdornment"/>.
    /// </summary>
    public abstract class DecorationAdornmentManagerBase<TView, TTag> : IAdornmentManager where TView : class, ITextView where TTag : ITag
    {
        protected DecorationAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isForLanguage)
        {
            View = view ?? throw new ArgumentNullException(nameof(view));
            AdornmentLayer = view.GetAdornmentLayer(layerDefinition);
        }

        public TView View { get; }

        public IAdornmentLayer AdornmentLayer { get; }

        protected abstract void AddAdornment(AdornmentChangeReason reason, ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange, TextBounds bounds);

        protected virtual void OnClosed()
        {
        }
    }

    /// <summary>
    /// Base of managers that fill the space that intra-line tags of <typeparamref name="TTag"/>
    /// make in a view; the view lays them out and calls <see cref="AddAdornment"/>.
    /// </summary>
    public abstract class IntraLineAdornmentManagerBase<TView, TTag> : IAdornmentManager where TView : class, ITextView where TTag : ITag
    {
        protected IntraLineAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isForLanguage)
        {
            View = view ?? throw new ArgumentNullException(nameof(view));
            AdornmentLayer = view.GetAdornmentLayer(layerDefinition);
        }

        public TView View { get; }

        public IAdornmentLayer AdornmentLayer { get; }

        protected abstract void AddAdornment(ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange);

        protected virtual void OnClosed()
        {
        }
    }
}
