// The part's own lifetime halves of the holders in StockModelReferenceCollectionHandle.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class StockModelReferenceCollectionHandle
    {
        ~StockModelReferenceCollectionHandle()
        {
            Dispose(false);
        }

        private void liz()
        {
            liy();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void liy()
        {
            NativeRecords.Destroy(pPtr);
            pPtr = (NativeInterop.NativeProbe*)NativeRecords.Empty;
        }
    }
}
