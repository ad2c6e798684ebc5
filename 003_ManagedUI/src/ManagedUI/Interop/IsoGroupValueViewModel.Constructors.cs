using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class IsoGroupValueViewModel
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe IsoGroupValueViewModel(IMaterialModal.IEditableISOGroupValue* model)
            : base(model)
        {
            this.AssignValueCommand = new DelegateCommand<string>(this.OnAssignValueCommand);
        }
    }
}
