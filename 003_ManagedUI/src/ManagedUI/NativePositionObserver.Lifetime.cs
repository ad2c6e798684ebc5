using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class NativePositionObserver
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe NativePositionObserver(PositionObserverSource* target)
        {
            pPtr = (Block16Record76*)NativeRecords.Create(target);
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
            pPtr = (Block16Record76*)NativeRecords.Empty;
        }
    }
}
