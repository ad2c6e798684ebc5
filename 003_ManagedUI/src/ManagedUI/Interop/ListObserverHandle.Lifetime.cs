using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class ListObserverHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe ListObserverHandle(ListObserverPointer* target)
        {
            this.pPtr = (NativeInterop.NativeCursor*)NativeRecords.Create(target);
        }

        ~ListObserverHandle()
        {
            this.Dispose(false);
        }

        private void lip()
        {
            this.lio();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lio()
        {
            NativeRecords.Destroy(this.pPtr);
            this.pPtr = (NativeInterop.NativeCursor*)NativeRecords.Empty;
        }
    }
}
