using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using Editor.Common.SyntaxLanguages.NC.Taggers;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
    /// <summary><see cref="DecorationAdornmentManagerBase{TView,TTag}"/> which uses <see cref="SyncPointTag"/>.</summary>
    internal class SyncPointConnectionLineAdornmentManager : DecorationAdornmentManagerBase<IEditorView, SyncPointTag>
    {
        #region Static Fields

        /// <summary>The <see cref="IAdornmentLayerDefinition"/> for the layer that the current instance manages adornments for.</summary>
        public static readonly AdornmentLayerDefinition LayerDefinition = new AdornmentLayerDefinition(typeof(SyncPointConnectionLineAdornmentManager).Name,
            new Ordering(AdornmentLayerDefinitions.Highlight.Key,             OrderPlacement.Below),
            new Ordering(AdornmentLayerDefinitions.TextBackground.Key,        OrderPlacement.Below),
            new Ordering(AdornmentLayerDefinitions.Selection.Key,             OrderPlacement.Below),
            new Ordering(AdornmentLayerDefinitions.CollapsedRegion.Key,       OrderPlacement.Below),
            new Ordering(AdornmentLayerDefinitions.Squiggle.Key,              OrderPlacement.Below),
            new Ordering(AdornmentLayerDefinitions.TextForeground.Key,        OrderPlacement.Below),
            new Ordering(AdornmentLayerDefinitions.Caret.Key,                 OrderPlacement.Below));

        /// <summary>Identifies the SyncPointContextMenuTemplate attached property.</summary>
        public static readonly DependencyProperty SyncPointContextMenuTemplateProperty = DependencyProperty.RegisterAttached(
            "SyncPointContextMenuTemplate", typeof(DataTemplate), typeof(SyncPointConnectionLineAdornmentManager));

        /// <summary>Identifies the MouseEnterSyncPoint routed event.</summary>
        public static readonly RoutedEvent MouseEnterSyncPointEvent =
            EventManager.RegisterRoutedEvent("MouseEnterSyncPoint", RoutingStrategy.Bubble, typeof(SyncPointMouseEventHandler), typeof(SyncPointConnectionLineAdornmentManager));

        /// <summary>Identifies the MouseLeaveSyncPoint routed event.</summary>
        public static readonly RoutedEvent MouseLeaveSyncPointEvent =
            EventManager.RegisterRoutedEvent("MouseLeaveSyncPoint", RoutingStrategy.Bubble, typeof(SyncPointMouseEventHandler), typeof(SyncPointConnectionLineAdornmentManager));

        #endregion

        #region Fields

        /// <summary>The sync point connection line highlighting style.</summary>
        private readonly IHighlightingStyle connectionLineHighlightingStyle;

        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="SyncPointConnectionLineAdornmentManager"/> class.</summary>
        /// <param name="view">The <see cref="IEditorView"/> to load decorations for.</param>
        /// <param name="connectionLineHighlightingStyle">The sync point connection line highlighting style.</param>
        /// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
        public SyncPointConnectionLineAdornmentManager(IEditorView view, IHighlightingStyle connectionLineHighlightingStyle) : 
            base (view, LayerDefinition, true)
        {
            this.connectionLineHighlightingStyle = connectionLineHighlightingStyle ?? throw new ArgumentNullException(nameof(connectionLineHighlightingStyle));
        }

        #endregion

        #region Static Public Methods

        /// <summary>Sets the value of the <see cref="SyncPointContextMenuTemplateProperty"/> dependency property.</summary>
        /// <param name="element">The <see cref="SyntaxEditor"/> to set the value for.</param>
        /// <param name="value">Value to set</param>
        public static void SetSyncPointContextMenuTemplate(SyntaxEditor element, DataTemplate value)
        {
            element.SetValue(SyncPointContextMenuTemplateProperty, value);
        }

        /// <summary>Gets the value of the <see cref="SyncPointContextMenuTemplateProperty"/> dependency property.</summary>
        /// <param name="element">The <see cref="SyntaxEditor"/> to get the value for.</param>
        /// <returns>The <see cref="DataTemplate"/> defined for the sync point context menu.</returns>
        public static DataTemplate GetSyncPointContextMenuTemplate(SyntaxEditor element)
        {
            return (DataTemplate)element.GetValue(SyncPointContextMenuTemplateProperty);
        }

        /// <summary>Adds a handler for the <see cref="MouseEnterSyncPointEvent"/> routed event.</summary>
        /// <param name="element">The <see cref="UIElement"/> to attach the routed event against.</param>
        /// <param name="handler">The <see cref="SyncPointMouseEventHandler"/> handler to add.</param>
        /// <exception cref="ArgumentNullException"><paramref name="element"/> is <see langword="null"/>.</exception>
        public static void AddMouseEnterSyncPointHandler(UIElement element, SyncPointMouseEventHandler handler)
        {
            element.AddHandler(MouseEnterSyncPointEvent, handler);
        }

        /// <summary>Removes a handler for the <see cref="MouseEnterSyncPointEvent"/> routed event.</summary>
        /// <param name="element">The <see cref="UIElement"/> to attach the routed event against.</param>
        /// <param name="handler">The <see cref="SyncPointMouseEventHandler"/> handler to remove.</param>
        /// <exception cref="ArgumentNullException"><paramref name="element"/> is <see langword="null"/>.</exception>
        public static void RemoveMouseEnterSyncPointHandler(UIElement element, SyncPointMouseEventHandler handler)
        {
            element.RemoveHandler(MouseEnterSyncPointEvent, handler);
        }

        /// <summary>Adds a handler for the <see cref="MouseLeaveSyncPointEvent"/> routed event.</summary>
        /// <param name="element">The <see cref="UIElement"/> to attach the routed event against.</param>
        /// <param name="handler">The <see cref="SyncPointMouseEventHandler"/> handler to add.</param>
        /// <exception cref="ArgumentNullException"><paramref name="element"/> is <see langword="null"/>.</exception>
        public static void AddMouseLeaveSyncPointHandler(UIElement element, SyncPointMouseEventHandler handler)
        {
            element.AddHandler(MouseLeaveSyncPointEvent, handler);
        }

        /// <summary>Removes a handler for the <see cref="MouseLeaveSyncPointEvent"/> routed event.</summary>
        /// <param name="element">The <see cref="UIElement"/> to attach the routed event against.</param>
        /// <param name="handler">The <see cref="SyncPointMouseEventHandler"/> handler to remove.</param>
        /// <exception cref="ArgumentNullException"><paramref name="element"/> is <see langword="null"/>.</exception>
        public static void RemoveMouseLeaveSyncPointHandler(UIElement element, SyncPointMouseEventHandler handler)
        {
            element.RemoveHandler(MouseLeaveSyncPointEvent, handler);
        }

        /// <summary>Finds all the UI elements with the <see cref="SyncPointConnectionLineAdornmentManager.LayerDefinition"/> that contain sync point text provided.</summary>
        /// <param name="editorView">The <see cref="IEditorView"/> to search for the matching adornment UI elements.</param>
        /// <param name="text">The sync point text used to find UI elements.</param>
        /// <returns>An <see cref="IEnumerable{UIElement}"/> containing all the UI elements found that match the <see cref="SyncPointConnectionLineAdornmentManager.LayerDefinition"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="editorView"/> or <paramref name="text"/> is <see langword="null"/>.</exception>
        public static IEnumerable<UIElement> FindMatchingAdornmentElements(IEditorView editorView, string text)
        {
            if (editorView == null)
            {
                throw new ArgumentNullException(nameof(editorView));
            }

            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }

            var adornmentLayer = editorView.GetAdornmentLayer(LayerDefinition);

            // If the layer is missing, an empty sequence is returned instead of null. ToArray
            // takes a snapshot, so later changes to the layer do not affect the result. The match
            // is an exact, case-sensitive comparison on the tag text.
            return adornmentLayer?
                       .FindAdornments(
                           a => a.SnapshotRange.HasValue && a.SnapshotRange.Value.Text == text)
                       .Select(a => a.VisualElement)
                       .ToArray()
                   ?? Enumerable.Empty<UIElement>();
        }

        #endregion

        #region Protected Methods

        /// <see cref="DecorationAdornmentManagerBase{TView,TTag}.AddAdornment"/>
        protected override void AddAdornment(AdornmentChangeReason reason, ITextViewLine viewLine, TagSnapshotRange<SyncPointTag> tagRange, TextBounds bounds)
        {
            // The foreground color is carried in every enter and leave event, so without a color
            // set no hover area is created at all and no events are raised for that sync point.
            if (!this.connectionLineHighlightingStyle.Foreground.HasValue)
            {
                return;
            }

            // A transparent fill still allows hit-testing in WPF, whereas a null fill would not,
            // so the rectangle can receive mouse events while staying invisible.
            var adornmentElement = new Rectangle
            {
                Fill = Brushes.Transparent,
                Width = bounds.Rect.Width,
                Height = bounds.Rect.Height,
                Tag = new AdornmentInfo(tagRange.SnapshotRange.Text, this.connectionLineHighlightingStyle.Foreground.Value)
            };

            // These handlers are detached in RemoveAdornment, so the two places must stay paired
            // to avoid holding on to handlers for removed rectangles.
            adornmentElement.MouseEnter += OnAdornmentMouseEnter;
            adornmentElement.MouseLeave += OnAdornmentMouseLeave;

            // The template is read from the editor every time an adornment is added, so changing
            // the attached property only affects adornments created afterwards.
            this.ApplySyncPointContextMenu(adornmentElement, tagRange.SnapshotRange.Text);

            var point = new Point(bounds.Left, bounds.Top);

            // ExpandBothEdges lets the tracked range grow when text is typed at either edge.
            // RemoveAdornment runs when the layer removes this adornment.
            this.AdornmentLayer.AddAdornment(reason, adornmentElement, point, null, viewLine, tagRange.SnapshotRange, TextRangeTrackingModes.ExpandBothEdges, RemoveAdornment);
        }

        /// <summary>Called when the view is closed.</summary>
        protected override void OnClosed()
        {
            this.AdornmentLayer.RemoveAllAdornments(AdornmentChangeReason.View);
        }

        #endregion

        #region Private Methods

        /// <summary>Handles when the mouse enters this adornment element.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void OnAdornmentMouseEnter(object sender, MouseEventArgs e)
        {
            // The cast relies on every rectangle having its Tag set to an AdornmentInfo in
            // AddAdornment. Replacing that Tag would make this throw.
            var adornmentInfo = (AdornmentInfo)((FrameworkElement)sender).Tag;

            this.RaiseMouseEnterSyncPointEvent(adornmentInfo);
        }

        /// <summary>Handles when the mouse leaves this adornment element.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void OnAdornmentMouseLeave(object sender, MouseEventArgs e)
        {
            var adornmentInfo = (AdornmentInfo)((FrameworkElement)sender).Tag;

            this.RaiseMouseLeaveSyncPointEvent(adornmentInfo);
        }

        /// <summary>Performs actions when this adornment is removed from the layer.</summary>
        /// <param name="adornment">The adornment being removed from the layer.</param>
        private void RemoveAdornment(IAdornment adornment)
        {
            var adornmentElement = (FrameworkElement)adornment.VisualElement;

            adornmentElement.MouseEnter -= OnAdornmentMouseEnter;
            adornmentElement.MouseLeave -= OnAdornmentMouseLeave;

            // The context menu is detached so that the removed rectangle no longer holds on to the
            // menu created from the template.
            adornmentElement.ContextMenu = null;

            var adornmentInfo = (AdornmentInfo)adornmentElement.Tag;

            // A leave event is raised on removal, because a rectangle taken away while under the
            // mouse never raises MouseLeave. Without it, listeners would keep a hover state that
            // is out of date. It can also fire for an adornment that was never hovered.
            this.RaiseMouseLeaveSyncPointEvent(adornmentInfo);
        }

        /// <summary>Applies the sync point connection line context menu to the adornment element for a sync point and its text provided.</summary>
        /// <param name="adornmentElement">The <see cref="FrameworkElement"/> that holds the context menu applied.</param>
        /// <param name="text">The sync point text to be applied for the context menu of the adornment element.</param>
        private void ApplySyncPointContextMenu(FrameworkElement adornmentElement, string text)
        {
            var dataTemplate = GetSyncPointContextMenuTemplate(this.View.SyntaxEditor);

            if (dataTemplate == null)
            {
                return;
            }

            // Each adornment gets its own menu instance from the template, so a menu and its Tag
            // are never shared between sync points.
            var contextMenu = dataTemplate.LoadContent() as ContextMenu;

            if (contextMenu == null)
            {
                // A template whose root is not a ContextMenu is a configuration error, and it
                // throws while the adornment is being added.
                throw new InvalidOperationException("Sync point context menu template must contain a context menu as the root element.");
            }

            adornmentElement.ContextMenu = contextMenu;
            // The sync point text is stored on the menu's Tag, so menu commands can tell which
            // sync point they were opened for.
            adornmentElement.ContextMenu.Tag = text;
        }

        /// <summary>Fires the <see cref="MouseEnterSyncPointEvent"/> routed event.</summary>
        /// <param name="adornmentInfo">The information about the adornment that triggered this event.</param>
        private void RaiseMouseEnterSyncPointEvent(AdornmentInfo adornmentInfo)
        {
            var newEventArgs = new SyncPointConnectionLineAdornmentEventArgs(adornmentInfo.Text, adornmentInfo.Color, MouseEnterSyncPointEvent);

            // The event is raised on the SyntaxEditor and not on the rectangle, so handlers
            // registered on the editor or its ancestors receive it as it bubbles up.
            this.View.SyntaxEditor.RaiseEvent(newEventArgs);
        }

        /// <summary>Fires the <see cref="MouseLeaveSyncPointEvent"/> routed event.</summary>
        /// <param name="adornmentInfo">The information about the adornment that triggered this event.</param>
        private void RaiseMouseLeaveSyncPointEvent(AdornmentInfo adornmentInfo)
        {
            var newEventArgs = new SyncPointConnectionLineAdornmentEventArgs(adornmentInfo.Text, adornmentInfo.Color, MouseLeaveSyncPointEvent);

            this.View.SyntaxEditor.RaiseEvent(newEventArgs);
        }

        #endregion

        #region AdornmentInfo Type

        /// <summary>Represents a sync point connection line adornment.</summary>
        private class AdornmentInfo
        {
            #region AdornmentInfo Type Constructor

            /// <summary>Initializes a new instance of the <see cref="SyncPointConnectionLineAdornmentManager.AdornmentInfo"/> class.</summary>
            /// <param name="text">The sync point text.</param>
            /// <param name="color">The color of the connection line.</param>
            public AdornmentInfo(string text, Color color)
            {
                // The text and color are captured when the adornment is created, so later events
                // report these values even if the style changes afterwards.
                this.Text = text;
                this.Color = color;
            }

            #endregion

            #region AdornmentInfo Type Public Properties

            /// <summary>Gets the sync point text.</summary>
            public string Text { get; }

            /// <summary>Gets the color of the connection line.</summary>
            public Color Color { get; }

            #endregion
        }

        #endregion
    }
}
