using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
	public partial class MachineReferenceViewModel
	{
		/// <summary>
		/// Over the native model.
		/// </summary>
		public unsafe MachineReferenceViewModel(IMachineReference* model)
			: base(model)
		{
		}
	}
}
