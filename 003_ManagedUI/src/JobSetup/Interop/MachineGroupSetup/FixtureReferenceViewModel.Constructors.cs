using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class FixtureReferenceViewModel
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe FixtureReferenceViewModel(IFixtureReference* model)
            : base(model)
        {
            RenameCommand = new DelegateCommand(OnRenameCommand, CanRenameCommand);
        }
    }
}
