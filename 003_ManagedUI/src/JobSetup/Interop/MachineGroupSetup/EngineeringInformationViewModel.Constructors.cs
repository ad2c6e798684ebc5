// The part's own constructors of the view models in EngineeringInformationViewModel.cs, over their native models.
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Interop;
using ManagedUI.Shared;
using System;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Windows.Input;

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
