// The part's own constructors of the view models in RotationAxisViewModelBase.cs, over their native models.
using Cnc.JobSetup.MachineGroupSetup.Observable;
using JobSetup.Interop.MachineGroupSetup;
using ManagedUI.Shared;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public partial class RotationAxisViewModelBase
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe RotationAxisViewModelBase(ISafetyZone.IEditableRotationAxis* model)
            : base(model)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
