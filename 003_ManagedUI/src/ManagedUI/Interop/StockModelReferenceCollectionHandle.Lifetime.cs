using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class StockModelReferenceCollectionHandle
    {
        ~StockModelReferenceCollectionHandle()
        {
            this.Dispose(false);
        }

        private void liz()
        {
            this.liy();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void liy()
        {
            NativeRecords.Destroy(this.pPtr);
            this.pPtr = (NativeInterop.NativeProbe*)NativeRecords.Empty;
        }
    }
}
