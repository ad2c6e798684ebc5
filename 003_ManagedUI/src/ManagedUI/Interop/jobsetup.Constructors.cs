using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
	public partial class ArrowValueEditorViewModel
	{
		/// <summary>
		/// Over the native model.
		/// </summary>
		protected unsafe ArrowValueEditorViewModel(IStockSetup.IEditableArrowValueType* model)
			: base(model)
		{
		}
	}
}

namespace JobSetup.Interop.MachineGroupSetup
{
	public partial class StockReferenceViewModel
	{
		/// <summary>
		/// Over the native model.
		/// </summary>
		public unsafe StockReferenceViewModel(IStockReference* model)
			: base(model)
		{
		}
	}
}

namespace ManagedUI.Interop
{
	public partial class AssignableArrowValueViewModel
	{
		/// <summary>
		/// Over the native model; each command calls its handler.
		/// </summary>
		public unsafe AssignableArrowValueViewModel(IStockSetup.IEditableArrowValueType* model)
			: base(model)
		{
			AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
		}
	}
}
