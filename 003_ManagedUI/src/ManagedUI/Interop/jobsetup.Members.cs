// The part's own member of StockReferenceViewModel that the stock setup reads but that was never
// declared.
namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class StockReferenceViewModel
    {
        /// <summary>
        /// How the stock is defined; the host sets it.
        /// </summary>
        public Source DefineStockBy { get; set; }
    }
}
