using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
    public partial class HardnessUnitViewModelBase
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        protected unsafe HardnessUnitViewModelBase(IMaterialModal.IEditableHardnessUnit* model)
            : base(model)
        {
        }
    }
}
