using Editor.Common.SyntaxLanguages.NC.Adornments;
using Editor.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Provides the behavior for showing a visual representation of sync point connections between documents.
    /// </summary>
    /// <remarks>
    /// The same visual representation of sync point connections is shared between document windows and multistream document windows.
    /// However, in a multistream window, all documents exist in a single window.  In that case, we only need to display the sync
    /// point connection representation along the vertical margin of the document window that the port streams to.  Furthermore, each
    /// document in a multistream has a navigation gutter that allows for quick navigation to any given document.  That navigation
    /// gutter needs to have a visual representation of sync point connections.
    /// 
    /// The visual representation is comprised of adorners added with a drawing, text, and navigation container elements where a drawing
    /// adorner will be added to the drawing container for each document that contains the same sync point text when the mouse is
    /// entering one of the sync points; text will be inserted into the text container for each such document; text items will be
    /// inserted into the navigation container for each document that contains the specified sync point.
    /// 
    /// This behavior permits the declaration of all of the necessary elements that need to participate by assigning property values
    /// to the main container element - the element containing all the documents that could have a sync point connection.
    /// </remarks>
    internal static class SyncPointAdornerBehavior
    {
        #region Attached Properties
        /// <summary>Identifies the IsTopLevelContainer attached dependency property.</summary>
        public static readonly DependencyProperty IsTopLevelContainerProperty = DependencyProperty.RegisterAttached(
            "IsTopLevelContainer", typeof(bool), typeof(SyncPointAdornerBehavior), new PropertyMetadata(false, OnIsTextContainerChanged));

        /// <summary>Identifies the TextContainer attached dependency property.</summary>
        public static readonly DependencyProperty TextContainerProperty = DependencyProperty.RegisterAttached(
            "TextContainer", typeof(ItemsControl), typeof(SyncPointAdornerBehavior));

        /// <summary>Identifies the NavigationContainer attached dependency property.</summary>
        public static readonly DependencyProperty NavigationContainerProperty = DependencyProperty.RegisterAttached(
            "NavigationContainer", typeof(NavigationListBox), typeof(SyncPointAdornerBehavior));

        /// <summary>Identifies the CodeStreams attached dependency property.</summary>
        public static readonly DependencyProperty CodeStreamsProperty = DependencyProperty.RegisterAttached(
            "CodeStreams", typeof(IEnumerable<NCCodeDocumentViewModel>), typeof(SyncPointAdornerBehavior));

        /// <summary>Sets the value of the IsTopLevelContainer attached property for the specified object.</summary>
        /// <param name="element">The object to which to apply the property.</param>
        /// <param name="value">The property value to set.</param>
        public static void SetIsTopLevelContainer(UIElement element, bool value)
        { element.SetValue(IsTopLevelContainerProperty, value); }

        /// <summary>Gets the value of the IsTopLevelContainer attached property for the specified object.</summary>
        /// <param name="element">The object from which to read the property value.</param>
        /// <returns>The value of the IsTopLevelContainer attached property.</returns>
        public static bool GetIsTopLevelContainer(UIElement element)
        { return (bool)element.GetValue(IsTopLevelContainerProperty); }

        /// <summary>Sets the value of the TextContainer attached property for the specified object.</summary>
        /// <param name="element">The object to which to apply the property.</param>
        /// <param name="value">The property value to set.</param>
        public static void SetTextContainer(UIElement element, ItemsControl value)
        { element.SetValue(TextContainerProperty, value); }

        /// <summary>Gets the value of the TextContainer attached property for the specified object.</summary>
        /// <param name="element">The object from which to read the property value.</param>
        /// <returns>The value of the TextContainer attached property.</returns>
        public static ItemsControl GetTextContainer(UIElement element)
        { return (ItemsControl)element.GetValue(TextContainerProperty); }

        /// <summary>Sets the value of the NavigationContainer attached property for the specified object.</summary>
        /// <param name="element">The object to which to apply the property.</param>
        /// <param name="value">The property value to set.</param>
        public static void SetNavigationContainer(UIElement element, NavigationListBox value)
        { element.SetValue(NavigationContainerProperty, value); }

        /// <summary>Gets the value of the NavigationContainer attached property for the specified object.</summary>
        /// <param name="element">The object from which to read the property value.</param>
        /// <returns>The value of the NavigationContainer attached property.</returns>
        public static NavigationListBox GetNavigationContainer(UIElement element)
        { return (NavigationListBox)element.GetValue(NavigationContainerProperty); }

        /// <summary>Sets the value of the CodeStreams attached property for the specified object.</summary>
        /// <param name="element">The object to which to apply the property.</param>
        /// <param name="value">The property value to set.</param>
        public static void SetCodeStreams(UIElement element, IEnumerable<NCCodeDocumentViewModel> value)
        { element.SetValue(CodeStreamsProperty, value); }

        /// <summary>Gets the value of the CodeStreams attached property for the specified object.</summary>
        /// <param name="element">The object from which to read the property value.</param>
        /// <returns>The value of the CodeStreams attached property.</returns>
        public static IEnumerable<NCCodeDocumentViewModel> GetCodeStreams(UIElement element)
        { return (IEnumerable<NCCodeDocumentViewModel>)element.GetValue(CodeStreamsProperty); }

        /// <summary>
        /// Handles the IsTextContainer attached property changing for the specified element.  When set to true for an element, the <see cref="SyncPointConnectionLineAdornmentManager"/>
        /// will be used to hook up mouse event listeners to sync point elements for the text "container" element.
        /// </summary>
        /// <param name="sender">The element to participate in connection line adornments.</param>
        /// <param name="e">The event parameters that provide the old and new values for the specified control.</param>
        private static void OnIsTextContainerChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the IsTopLevelContainer property routes here, despite the handler's name.
            // Setting it true on the main container subscribes the enter and leave handlers for
            // every sync point beneath it, and setting it false detaches the same two delegates.
            var element = (UIElement)sender;
            if ((bool)e.NewValue)
            {
                // The enter and leave handlers are always added or removed as a pair. If only one
                // were attached, an adorner drawn on enter would never be removed on leave.
                SyncPointConnectionLineAdornmentManager.AddMouseEnterSyncPointHandler(element, OnMouseEnterSyncPoint);
                SyncPointConnectionLineAdornmentManager.AddMouseLeaveSyncPointHandler(element, OnMouseLeaveSyncPoint);
            }
            else
            {
                SyncPointConnectionLineAdornmentManager.RemoveMouseEnterSyncPointHandler(element, OnMouseEnterSyncPoint);
                SyncPointConnectionLineAdornmentManager.RemoveMouseLeaveSyncPointHandler(element, OnMouseLeaveSyncPoint);
            }
        }
        #endregion

        #region Event Handling
        /// <summary>Handles the mouse entering an NC sync point for any sync point participating element of a container.</summary>
        /// <param name="sender">The element containing the NC sync point over which the mouse is hovering.</param>
        /// <param name="e">The event data which includes the range over which the mouse is hovering.</param>
        private static void OnMouseEnterSyncPoint(object sender, SyncPointConnectionLineAdornmentEventArgs e)
        {
            // The sender is the top-level container, not the sync point itself. The text
            // container, navigation container and stream list are therefore all read from the
            // container's attached properties.
            var element = (UIElement)sender;
            var codeStreams = GetCodeStreams(element);

            // The text adorner is drawn before the navigation gutter is updated. Both read the
            // same codeStreams, which must be set on the container or the Where call throws.
            InsertTextAdorner(GetTextContainer(element), codeStreams, e);
            InsertNavigationAdorner(GetNavigationContainer(element), codeStreams, e);
        }

        /// <summary>
        /// Draws one connected-rectangle adorner over the text container. It links every visible
        /// stream's element that shows the hovered sync point text.
        /// </summary>
        private static void InsertTextAdorner(ItemsControl container, IEnumerable<NCCodeDocumentViewModel> codeStreams, SyncPointConnectionLineAdornmentEventArgs e)
        {
            var elements = new List<UIElement>();

            // Hidden streams are skipped, so only documents on screen get a rectangle. The
            // navigation gutter still lists hidden streams, because InsertNavigationAdorner does
            // not filter by IsVisible.
            foreach (var view in codeStreams.Where(cd => cd.IsVisible).Select(cd => cd.SyntaxEditor.ActiveView))
                elements.AddRange(SyncPointConnectionLineAdornmentManager.FindMatchingAdornmentElements(view, e.SyncPointText));

            // When no visible element matches, nothing is added, and the later RemoveAdorners call
            // simply finds no adorner.
            if (elements.Any())
            {
                var rectangles = new List<Rect>();
                foreach (var element in elements)
                {
                    // Each element must be a visual descendant of the container. Otherwise
                    // TransformToAncestor throws, so TextContainer has to enclose every stream's
                    // editor view.
                    var transform = element.TransformToAncestor(container);

                    // The element's local bounds start at the origin and are mapped into container
                    // coordinates. For example, a 40x12 element becomes a 44x16 rectangle after
                    // Inflate(2, 2).
                    var rawRectangle = new Rect(new Point(), element.RenderSize);
                    var rectangle = transform.TransformBounds(rawRectangle);
                    // The 2-unit inflation matches the 2-unit pen width, so the outline sits
                    // around the sync point text rather than over it.
                    rectangle.Inflate(2, 2);
                    rectangles.Add(rectangle);
                }
                // If the container has no adorner layer, for example before it is loaded, the
                // hover produces no drawing and no exception.
                var adornerLayer = AdornerLayer.GetAdornerLayer(container);
                if (adornerLayer != null)
                {
                    // The same pen draws both the rectangle outlines and the connecting lines. Its
                    // colour comes from the event, so each sync point pair can be drawn in its own
                    // colour.
                    var pen = new Pen(new SolidColorBrush(e.ConnectionLineColor), 2);
                    var adorner = new ConnectedRectangleAdorner(container) { Rectangles = rectangles, RectangleFill = null, RectanglePen = pen, ConnectingLinePen = pen };
                    adornerLayer.Add(adorner);
                }
            }
        }

        /// <summary>
        /// Marks in the gutter every stream whose contained sync points include one with exactly
        /// the hovered text. Text comparison is ordinal and case-sensitive.
        /// </summary>
        private static void InsertNavigationAdorner(NavigationListBox container, IEnumerable<NCCodeDocumentViewModel> codeStreams, SyncPointConnectionLineAdornmentEventArgs e)
        {
            container.ShowConnections(codeStreams.Where(cs => cs.GetContainedSyncPoints().Any(sp => sp.Text == e.SyncPointText)));
        }

        /// <summary>Handles the mouse leaving an NC sync point for any sync point participating element of a container.</summary>
        /// <param name="sender">The element containing the NC sync point over which the mouse was hovering.</param>
        /// <param name="e">The event data which includes the range of the sync point text.</param>
        private static void OnMouseLeaveSyncPoint(object sender, SyncPointConnectionLineAdornmentEventArgs e)
        {
            // This removes every ConnectedRectangleAdorner on the text container, not just the one
            // added on enter. Any stale rectangles from earlier hovers are cleared as well.
            var element = (UIElement)sender;
            RemoveAdorners<ConnectedRectangleAdorner>(GetTextContainer(element));
            // NavigationContainer must be set on the container, since a null value throws here and
            // also in InsertNavigationAdorner.
            GetNavigationContainer(element).HideConnections();
        }

        /// <summary>
        /// Removes every adorner of type T attached directly to the given element. Other adorner
        /// types on the same layer stay in place.
        /// </summary>
        private static void RemoveAdorners<T>(UIElement adornedElement) where T : Adorner
        {
            var adornerLayer = AdornerLayer.GetAdornerLayer(adornedElement);
            // GetAdorners returns null when the element has no adorners, and the null-conditional
            // covers a missing layer. Both cases end without removing anything.
            var adorners = adornerLayer?.GetAdorners(adornedElement);
            if (adorners != null)
            {
                foreach (var adorner in adorners.OfType<T>())
                    adornerLayer.Remove(adorner);
            }
        }
        #endregion
    }
}
