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
            this.AssignValueCommand = new DelegateCommand<string>(this.OnAssignValueCommand);
        }
    }
}
