// The part's own lifetime halves of the holders in ModelObserverHandle.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class ModelObserverHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe ModelObserverHandle(ModelObserverPointer* target)
        {
            pPtr = (NativeInterop.NativeRange*)NativeRecords.Create(target);
        }

        ~ModelObserverHandle()
        {
            Dispose(false);
        }

        private void lif()
        {
            lie();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lie()
        {
            NativeRecords.Destroy(pPtr);
            pPtr = (NativeInterop.NativeRange*)NativeRecords.Empty;
        }
    }
}
