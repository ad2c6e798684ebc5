/*
 * Sets up the tool settings view model so that each time Tools is set to a non-null collection,
 * its changes are subscribed to and a sorted copy is rebuilt from it.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CNCSoftware.Controls.Services.Filtering;
using ManagedUI.Shared;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class ToolSettingsViewModel
    {
        public ToolSettingsViewModel()
        {
            m_FilteringService = new CollectionFilteringService<ToolReferenceViewModel>();
            sortedTools = new ObservableCollection<ToolReferenceViewModel>();
            // Kept in a field so one delegate instance serves every subscription.
            m_CollectionChangedHandler = OnToolsCollectionChanged;
            SortCommand = new DelegateCommand<string>(OnSortCommand);
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Tools) && Tools != null)
                {
                    ((INotifyCollectionChanged)Tools).CollectionChanged += m_CollectionChangedHandler;
                    // Cleared first so a reassigned Tools does not add items twice.
                    sortedTools.Clear();
                    foreach (var tool in Tools)
                    {
                        sortedTools.Add(tool);
                    }
                    SortTools();
                }
            };
        }
    }
}
