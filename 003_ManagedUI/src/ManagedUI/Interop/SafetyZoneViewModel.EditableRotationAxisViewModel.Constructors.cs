// The part's own constructors of the view models in SafetyZoneViewModel.EditableRotationAxisViewModel.cs, over their native models.
using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
    public partial class RotationAxisEditableBase
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        protected unsafe RotationAxisEditableBase(ISafetyZone.IEditableRotationAxis* model)
            : base(model)
        {
        }
    }
}
