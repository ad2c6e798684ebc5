using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
	public partial class EngineeringInformationViewModel
	{
		/// <summary>
		/// Over the native model.
		/// </summary>
		public unsafe EngineeringInformationViewModel(IEngineeringInformation* model)
			: base(model)
		{
		}
	}
}
