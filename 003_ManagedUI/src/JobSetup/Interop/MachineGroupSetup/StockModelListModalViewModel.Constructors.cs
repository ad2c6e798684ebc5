using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class StockModelListModalViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe StockModelListModalViewModel(IStockModelListModal* model)
            : base(model)
        {
        }
    }
}
