/*
 * Builds the workholding view model over a native model, then listens to its own PropertyChanged
 * so that when AreFixturesEnabled or FixtureReferences is set to a non-null value, the matching
 * change handler is attached to that new object.
 */
using Cnc.JobSetup.MachineGroupSetup.Observable;
using System.ComponentModel;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class WorkholdingViewModel
    {
        /// <summary>
        /// Over the native model; each handler of changes is subscribed to what it observes once that
        /// is set.
        /// </summary>
        public unsafe WorkholdingViewModel(IWorkholding* model)
            : base(model)
        {
            PropertyChanged += (sender, e) =>
            {
                // Only this property's name with a non-null value attaches the handler, and each
                // such notification attaches it to the object then held.
                if (e.PropertyName == "AreFixturesEnabled" && AreFixturesEnabled != null)
                {
                    ((INotifyPropertyChanged)AreFixturesEnabled).PropertyChanged += OnAreFixturesEnabledPropertyChanged;
                }
            };
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "FixtureReferences" && FixtureReferences != null)
                {
                    ((System.Collections.Specialized.INotifyCollectionChanged)FixtureReferences).CollectionChanged += OnFixtureReferencesCollectionChanged;
                }
            };
        }
    }
}
