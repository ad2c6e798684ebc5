using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class StockModelReferenceHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe StockModelReferenceHandle(IStockModelReference* target)
        {
            this.pPtr = (NativeInterop.Block16Record28*)NativeRecords.Create(target);
        }

        ~StockModelReferenceHandle()
        {
            this.Dispose(false);
        }

        private void lid()
        {
            this.lic();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lic()
        {
            NativeRecords.Destroy(this.pPtr);
            this.pPtr = (NativeInterop.Block16Record28*)NativeRecords.Empty;
        }
    }
}
