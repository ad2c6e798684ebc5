// The part's own constructors of the view models in HardnessUnitViewModelBase.cs, over their native models.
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
