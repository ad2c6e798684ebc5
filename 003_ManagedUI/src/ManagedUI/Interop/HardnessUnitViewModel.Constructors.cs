// The part's own constructors of the view models in HardnessUnitViewModel.cs, over their native models.
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class HardnessUnitViewModel
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe HardnessUnitViewModel(IMaterialModal.IEditableHardnessUnit* model)
            : base(model)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
