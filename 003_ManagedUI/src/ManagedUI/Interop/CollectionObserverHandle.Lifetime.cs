// The part's own lifetime halves of the holders in CollectionObserverHandle.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class CollectionObserverHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe CollectionObserverHandle(CollectionObserverPointer* target)
        {
            pPtr = (NativeInterop.Block16Record55*)NativeRecords.Create(target);
        }

        ~CollectionObserverHandle()
        {
            Dispose(false);
        }

        private void ljb()
        {
            lja();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lja()
        {
            NativeRecords.Destroy(pPtr);
            pPtr = (NativeInterop.Block16Record55*)NativeRecords.Empty;
        }
    }
}
