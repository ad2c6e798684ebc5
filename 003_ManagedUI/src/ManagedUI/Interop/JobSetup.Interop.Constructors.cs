using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class MasterModelViewModel
    {
        /// <summary>
        /// Over the native model; each handler of changes is subscribed to what it observes once that
        /// is set.
        /// </summary>
        public unsafe MasterModelViewModel(IMasterModel* model)
            : base(model)
        {
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "MasterModelReferences" && MasterModelReferences != null)
                {
                    ((System.Collections.Specialized.INotifyCollectionChanged)MasterModelReferences).CollectionChanged += OnMasterModelReferencesCollectionChanged;
                }
            };
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class MasterModelReferenceViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe MasterModelReferenceViewModel(IMasterModelReference* model)
            : base(model)
        {
        }
    }
}
