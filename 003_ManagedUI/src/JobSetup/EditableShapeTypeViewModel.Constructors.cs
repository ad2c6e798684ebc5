using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class SafetyZoneViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe SafetyZoneViewModel(ISafetyZone* model)
            : base(model)
        {
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    partial class SafetyZoneViewModel
    {
        public partial class EditableRotationAxisViewModel
        {
            /// <summary>
            /// Over the native model.
            /// </summary>
            public unsafe EditableRotationAxisViewModel(ISafetyZone.IEditableRotationAxis* model)
                : base(model)
            {
            }
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    partial class SafetyZoneViewModel
    {
        public partial class EditableShapeTypeViewModel
        {
            /// <summary>
            /// Over the native model.
            /// </summary>
            public unsafe EditableShapeTypeViewModel(ISafetyZone.IEditableShapeType* model)
                : base(model)
            {
            }
        }
    }
}
