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
