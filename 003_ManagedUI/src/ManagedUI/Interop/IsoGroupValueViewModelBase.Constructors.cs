using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
    public partial class IsoGroupValueViewModelBase
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        protected unsafe IsoGroupValueViewModelBase(IMaterialModal.IEditableISOGroupValue* model)
            : base(model)
        {
        }
    }
}
