using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class PlaneSelectionObserverHolder
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe PlaneSelectionObserverHolder(ManagedUI.Interop.PlaneSelectionObserver* target)
        {
            pPtr = (std.InternalRecord16_30*)NativeRecords.Create(target);
        }

        ~PlaneSelectionObserverHolder()
        {
            Dispose(false);
        }

        private void Clear()
        {
            ClearNative();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void ClearNative()
        {
            NativeRecords.Destroy(pPtr);
            pPtr = (std.InternalRecord16_30*)NativeRecords.Empty;
        }
    }
}
