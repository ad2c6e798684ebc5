// The part's own constructors of the view models in MachineViewModel.cs, over their native models.
using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class MachineViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe MachineViewModel(IMachine* model)
            : base(model)
        {
        }
    }
}
