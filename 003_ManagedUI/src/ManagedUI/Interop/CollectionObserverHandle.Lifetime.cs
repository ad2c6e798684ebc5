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
            this.pPtr = (NativeInterop.Block16Record55*)NativeRecords.Create(target);
        }

        ~CollectionObserverHandle()
        {
            this.Dispose(false);
        }

        private void ljb()
        {
            this.lja();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lja()
        {
            NativeRecords.Destroy(this.pPtr);
            this.pPtr = (NativeInterop.Block16Record55*)NativeRecords.Empty;
        }
    }
}
