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
