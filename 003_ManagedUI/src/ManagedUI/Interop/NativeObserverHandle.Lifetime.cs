using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class NativeObserverHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe NativeObserverHandle(NativeObserverTarget* target)
        {
            pPtr = (NativeInterop.Block16Record69*)NativeRecords.Create(target);
        }

        ~NativeObserverHandle()
        {
            Dispose(false);
        }

        private void kle()
        {
            kld();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void kld()
        {
            NativeRecords.Destroy(pPtr);
            pPtr = (NativeInterop.Block16Record69*)NativeRecords.Empty;
        }
    }
}
