// Stand-in for the ActiproSoftware shared WPF helpers (ActiproSoftware.Windows.Media).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ActiproSoftware.Windows.Media
{
    /// <summary>
    /// Visual tree look-ups.
    /// </summary>
    public static class VisualTreeHelperExtended
    {
        /// <summary>
        /// The panel that lays out the items of the control, or null before its template is
        /// applied.
        /// </summary>
        public static Panel GetItemsPanel(ItemsControl itemsControl)
        {
            return FindItemsHost(itemsControl);
        }

        private static Panel FindItemsHost(DependencyObject element)
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                var panel = child as Panel;
                if (panel != null && panel.IsItemsHost)
                {
                    return panel;
                }

                panel = FindItemsHost(child);
                if (panel != null)
                {
                    return panel;
                }
            }

            return null;
        }
    }
}
