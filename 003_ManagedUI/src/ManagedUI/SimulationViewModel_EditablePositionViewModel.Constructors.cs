using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class PositionEditorViewModelBase
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        protected unsafe PositionEditorViewModelBase(ISimulation.IEditablePosition* model)
            : base(model)
        {
        }
    }
}

namespace ManagedUI.Interop
{
    public partial class PositionAssignViewModel
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe PositionAssignViewModel(ISimulation.IEditablePosition* model)
            : base(model)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
