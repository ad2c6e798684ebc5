using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Windows.Media;
using SystemColors = System.Windows.SystemColors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using ListBox = System.Windows.Controls.ListBox;
using ListBoxItem = System.Windows.Controls.ListBoxItem;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Represents a <see cref="ListBox"/> used to select items and shows the 
    /// navigation path between those items.
    /// </summary>
    internal class NavigationListBox : ListBox
    {
        /// <summary>
        /// The panel where the list box items are added.
        /// </summary>
        private Panel itemsPanel;

        /// <summary>
        /// The adorner that adds rectangles around the selected item(s) in the <see cref="NavigationListBox"/>.
        /// </summary>
        private ConnectedRectangleAdorner selectionAdorner;

        /// <summary>
        /// The adorner that adds rectangles around the connected items in the <see cref="NavigationListBox"/>.
        /// </summary>
        private ConnectedRectangleAdorner connectionAdorner;

        /// <summary>
        /// The connected items.
        /// </summary>
        private List<object> connectedItems;

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationListBox"/> class.
        /// </summary>
        public NavigationListBox()
        {
            this.Loaded += this.OnLoaded;
            this.Unloaded += this.OnUnloaded;
            this.SizeChanged += this.OnSizeChanged;
        }

        /// <summary>
        /// Shows the connections between the specified items.
        /// </summary>
        public void ShowConnections(IEnumerable items)
        {
            if (items == null)
                throw new ArgumentNullException(nameof(items));

            // A snapshot copy is taken, so later changes to the caller's collection are not seen
            // until ShowConnections is called again.
            this.connectedItems = items.Cast<object>().ToList();
            this.UpdateConnectionAdorner();
        }

        /// <summary>
        /// Hides the selection path with the adorners currently in use.
        /// </summary>
        public void HideConnections()
        {
            this.connectedItems = null;

            if (this.connectionAdorner != null)
            {
                // The connection adorner stays attached but draws nothing; a later ShowConnections
                // reuses it.
                this.connectionAdorner.Rectangles = null;
            }
        }

        /// <summary>
        /// Called when the value of the <see cref="P:System.Windows.Controls.Primitives.Selector.SelectedItem" /> property changes.
        /// </summary>
        /// <param name="e">The event data for the <see cref="E:System.Windows.Controls.Primitives.Selector.SelectionChanged" /> event.</param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            this.UpdateSelectionAdorner();
        }

        /// <summary>
        /// Removes all adorners from the specified <see cref="UIElement"/>.
        /// </summary>
        /// <param name="element">The element whose adorners are removed.</param>
        private static void RemoveAllAdornments(UIElement element)
        {
            var adornerLayer = AdornerLayer.GetAdornerLayer(element);
            var adorners = adornerLayer?.GetAdorners(element);
            if (adorners != null)
            {
                foreach (var adorner in adorners)
                {
                    // Adorners are removed from the panel's layer, whoever added them, not only
                    // this control's own.
                    adornerLayer.Remove(adorner);
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="FrameworkElement.Loaded"/> event.
        /// </summary>
        /// <param name="sender">The source of the event, typically an object.</param>
        /// <param name="e">Event data for the event.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Get the panel that contains the list box items
            this.itemsPanel = VisualTreeHelperExtended.GetItemsPanel(this);
            // The items panel exists only once the template is applied; without it no adorners are
            // created and both update methods do nothing.
            if (this.itemsPanel != null)
            {
                // Create the adorners
                this.InitializeSelectionAdorner();
                // Each load creates fresh adorners, and both initialisers run before the old ones
                // are cleared, so the update calls inside them draw on the new instances.
                this.InitializeConnectionAdorner();

                // Make sure the adorner doesn't already exist; this can happen if the same ListBox is unloaded
                // and reloaded.
                RemoveAllAdornments(this.itemsPanel);

                // Get the AdornerLayer that surrounds the Panel
                var adornerLayer = AdornerLayer.GetAdornerLayer(this.itemsPanel);
                if (adornerLayer != null)
                {
                    // Add the adorners to the AdornerLayer that surrounds the Panel
                    adornerLayer.Add(this.selectionAdorner);
                    // The connection adorner is added after the selection adorner, so it draws on
                    // top.
                    adornerLayer.Add(this.connectionAdorner);
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="FrameworkElement.Unloaded"/> event.
        /// </summary>
        /// <param name="sender">The source of the event, typically an object.</param>
        /// <param name="e">Event data for the event.</param>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (this.itemsPanel != null)
            {
                RemoveAllAdornments(this.itemsPanel);
            }
        }

        /// <summary>
        /// Handles the <see cref="FrameworkElement.SizeChanged"/> event.
        /// </summary>
        /// <param name="sender">The source of the event, typically an object.</param>
        /// <param name="e">Event data for the event.</param>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The item positions change with size, so the cached rectangles are recomputed.
            this.UpdateSelectionAdorner();
            this.UpdateConnectionAdorner();
        }

        /// <summary>
        /// Updates the selection adorner based on the current selection.
        /// </summary>
        private void UpdateSelectionAdorner()
        {
            if (this.selectionAdorner != null)
            {
                // Get the containers for adorning.
                var containers = this.SelectedItems
                    .Cast<object>()
                    .Select(item => (UIElement)this.ItemContainerGenerator.ContainerFromItem(item))
                    .Where(container => container != null)
                    .OrderBy(container => this.ItemContainerGenerator.IndexFromContainer(container))
                    .ToArray();

                // Set up rectangle for each of the adorned containers.
                var rectangles = new List<Rect>();
                // Items without a realised container come back as null from ContainerFromItem and
                // are skipped above; this matters with virtualised items.
                foreach (var container in containers)
                {
                    if (this.itemsPanel != null)
                    {
                        var transform = container.TransformToAncestor(this.itemsPanel);
                        rectangles.Add(transform.TransformBounds(new Rect(container.RenderSize)));
                    }
                }

                this.selectionAdorner.Rectangles = rectangles;
            }
        }

        /// <summary>
        /// Updates the connnection adorner based on the current connection.
        /// </summary>
        private void UpdateConnectionAdorner()
        {
            // Nothing is updated until ShowConnections has supplied the items; after
            // HideConnections the connectedItems field is null again.
            if (this.connectionAdorner != null && this.connectedItems != null)
            {
                // Get the containers for adorning.
                var containers = this.Items
                    .Cast<object>()
                    .Where(item => this.connectedItems.Cast<object>().Contains(item))
                    .Select(item => (UIElement)this.ItemContainerGenerator.ContainerFromItem(item))
                    .OfType<ListBoxItem>()
                    .OrderBy(container => this.ItemContainerGenerator.IndexFromContainer(container))
                    .ToArray();

                // Set up rectangle for each of the adorned containers.
                var rectangles = new List<Rect>();
                // OfType drops unrealised containers, so items that are scrolled out of view under
                // virtualisation get no rectangle or connector.
                foreach (var container in containers)
                {
                    if (this.itemsPanel != null)
                    {
                        var transform = container.TransformToAncestor(this.itemsPanel);
                        var rectangle = transform.TransformBounds(new Rect(container.RenderSize));
                        // The rectangle is shrunk by the left and top padding on each side, so the
                        // red box sits inside the item rather than on its edge.
                        rectangle.Inflate(-container.Padding.Left, -container.Padding.Top);
                        rectangles.Add(rectangle);
                    }
                }

                this.connectionAdorner.Rectangles = rectangles;
            }
        }

        /// <summary>
        /// Initializes the selection adorner.
        /// </summary>
        private void InitializeSelectionAdorner()
        {
            if (this.itemsPanel != null)
            {
                // Create the selection adorner
                this.selectionAdorner = new ConnectedRectangleAdorner(this.itemsPanel)
                {
                    ConnectingLinePen = null,
                    RectanglePen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.CornflowerBlue, 2),
                    RectangleFill = SystemColors.HighlightBrush,
                    RectangleFillOpacity = 0.1
                };

                // Picks up any selection that was made before the adorner existed.
                this.UpdateSelectionAdorner();
            }
        }

        /// <summary>
        /// Initializes the connection adorner.
        /// </summary>
        private void InitializeConnectionAdorner()
        {
            if (this.itemsPanel != null)
            {
                // Create the connected adorner
                this.connectionAdorner = new ConnectedRectangleAdorner(this.itemsPanel)
                {
                    ConnectingLinePen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Red, 2),
                    RectanglePen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Red, 2),
                    RectangleFill = System.Windows.Media.Brushes.Red,
                    RectangleFillOpacity = 0.1
                };

                this.UpdateConnectionAdorner();
            }
        }
    }
}
