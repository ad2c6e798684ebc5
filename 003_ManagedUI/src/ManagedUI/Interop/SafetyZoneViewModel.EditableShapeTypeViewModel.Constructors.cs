using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class ShapeTypeEditableBase
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        protected unsafe ShapeTypeEditableBase(ISafetyZone.IEditableShapeType* model)
            : base(model)
        {
        }
    }
}

namespace ManagedUI.Interop
{
    public partial class ShapeTypeViewModel
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe ShapeTypeViewModel(ISafetyZone.IEditableShapeType* model)
            : base(model)
        {
            this.AssignValueCommand = new DelegateCommand<string>(this.OnAssignValueCommand);
        }
    }
}
