using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class RotationAxisViewModelBase
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe RotationAxisViewModelBase(ISafetyZone.IEditableRotationAxis* model)
            : base(model)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
