// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Prism.Regions;

namespace MastercamExtensions.Infrastructure.Views
{
    /// <summary>
    /// The host's base of a document's view. While the view is shown (from its Loaded to its
    /// Unloaded) it puts the contextual ribbon tab group found under its id in the application's
    /// resources into the ribbon region, with the view's data context, and then takes it out again;
    /// a view without an id puts nothing in.
    /// </summary>
    public class DocumentViewBase : UserControl
    {
        private FrameworkElement contextualTabGroup;

        public DocumentViewBase()
        {
        }

        public DocumentViewBase(IRegion ribbonRegion, string contextualTabGroupId)
        {
            RibbonRegion = ribbonRegion;
            ContextualTabGroupId = contextualTabGroupId;
            Loaded += (sender, e) => InsertContextualTabGroup();
            Unloaded += (sender, e) => RemoveContextualTabGroup();
        }

        public IRegion RibbonRegion { get; }

        public string ContextualTabGroupId { get; }

        protected virtual void InsertContextualTabGroup()
        {
            // Loaded can come again without an Unloaded between; the group is put in once.
            if (string.IsNullOrEmpty(ContextualTabGroupId) || contextualTabGroup != null)
            {
                return;
            }

            // The resource is not shared, so each view gets a tab group of its own.
            contextualTabGroup = (FrameworkElement)Application.Current.FindResource(ContextualTabGroupId);
            contextualTabGroup.SetBinding(DataContextProperty, new Binding(nameof(DataContext)) { Source = this });
            RibbonRegion.Add(contextualTabGroup);
        }

        protected virtual void RemoveContextualTabGroup()
        {
            if (contextualTabGroup == null)
            {
                return;
            }

            RibbonRegion.Remove(contextualTabGroup);
            BindingOperations.ClearBinding(contextualTabGroup, DataContextProperty);
            contextualTabGroup = null;
        }
    }
}
