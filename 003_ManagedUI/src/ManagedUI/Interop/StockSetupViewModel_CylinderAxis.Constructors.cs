using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
	public partial class ValueEditorBase
	{
		/// <summary>
		/// Over the native model.
		/// </summary>
		protected unsafe ValueEditorBase(IStockSetup.IEditableCylinderAxis* model)
			: base(model)
		{
		}
	}
}

namespace ManagedUI.Interop
{
	public partial class AxisValueEditor
	{
		/// <summary>
		/// Over the native model; each command calls its handler.
		/// </summary>
		public unsafe AxisValueEditor(IStockSetup.IEditableCylinderAxis* model)
			: base(model)
		{
			AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
		}
	}
}
