using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class SimulationViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe SimulationViewModel(ISimulation* model)
            : base(model)
        {
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    partial class SimulationViewModel
    {
        public partial class EditablePositionViewModel
        {
            /// <summary>
            /// Over the native model.
            /// </summary>
            public unsafe EditablePositionViewModel(ISimulation.IEditablePosition* model)
                : base(model)
            {
            }
        }
    }
}
