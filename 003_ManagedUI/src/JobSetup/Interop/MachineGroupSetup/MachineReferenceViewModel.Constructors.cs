// The part's own constructors of the view models in MachineReferenceViewModel.cs, over their native models.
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
