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
            this.pPtr = (NativeInterop.NativeRange*)NativeRecords.Create(target);
        }

        ~ModelObserverHandle()
        {
            this.Dispose(false);
        }

        private void lif()
        {
            this.lie();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lie()
        {
            NativeRecords.Destroy(this.pPtr);
            this.pPtr = (NativeInterop.NativeRange*)NativeRecords.Empty;
        }
    }
}
