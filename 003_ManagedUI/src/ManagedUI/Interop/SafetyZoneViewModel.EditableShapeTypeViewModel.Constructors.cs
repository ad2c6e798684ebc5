// The part's own constructors of the view models in SafetyZoneViewModel.EditableShapeTypeViewModel.cs, over their native models.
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
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
