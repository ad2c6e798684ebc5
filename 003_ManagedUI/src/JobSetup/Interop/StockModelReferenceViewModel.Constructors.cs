using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop
{
    public partial class StockModelReferenceViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe StockModelReferenceViewModel(IStockModelReference* model)
            : base(model)
        {
        }
    }
}
