using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class StockModelListHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe StockModelListHandle(IStockModelListModal* target)
        {
            this.pPtr = (NativeInterop.Block16Record27*)NativeRecords.Create(target);
        }

        ~StockModelListHandle()
        {
            this.Dispose(false);
        }

        private void lin()
        {
            this.lim();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void lim()
        {
            NativeRecords.Destroy(this.pPtr);
            this.pPtr = (NativeInterop.Block16Record27*)NativeRecords.Empty;
        }
    }
}
