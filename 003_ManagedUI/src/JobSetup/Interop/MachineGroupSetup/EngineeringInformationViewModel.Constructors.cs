// The part's own constructors of the view models in EngineeringInformationViewModel.cs, over their native models.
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
