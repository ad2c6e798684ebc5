using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class NativeSimulationHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe NativeSimulationHandle(ISimulation* target)
        {
            pPtr = (Block16Record26*)NativeRecords.Create(target);
        }

        private void ReleaseOnDispose()
        {
            ReleaseOnFinalize();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
        {
            NativeRecords.Destroy(pPtr);
            pPtr = (Block16Record26*)NativeRecords.Empty;
        }
    }
}
