// The part's own lifetime halves of the holders in ListObserverHandle.cs: constructors and the destroy/finalize pairs.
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
            pPtr = (NativeInterop.NativeCursor*)NativeRecords.Create(target);
        }

        ~ListObserverHandle()
        {
            Dispose(false);
        }

        private void lip()
        {
            lio();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lio()
        {
            NativeRecords.Destroy(pPtr);
            pPtr = (NativeInterop.NativeCursor*)NativeRecords.Empty;
        }
    }
}
