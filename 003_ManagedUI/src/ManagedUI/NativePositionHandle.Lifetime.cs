using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class NativePositionHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe NativePositionHandle(ISimulation.IEditablePosition* target)
        {
            pPtr = (Block16Record24*)NativeRecords.Create(target);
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
            pPtr = (Block16Record24*)NativeRecords.Empty;
        }
    }
}
