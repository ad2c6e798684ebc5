/*
 * Adds an Enter-key command slot and plain editable-state flags to the rotation-axis wrapper. The
 * command property registers its own setter as a destroyer whenever a non-null command is stored,
 * so the base teardown clears it by passing null. Value and the flags are auto-properties that
 * raise no change notification.
 */
using System;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using RotationAxis = JobSetup.Interop.MachineGroupSetup.SafetyZoneViewModel.RotationAxis;

namespace ManagedUI.Interop
{
    public abstract partial class RotationAxisEditableBase : ObservableRotationAxisBase
    {
        private System.Windows.Input.ICommand m_EnterKeyCommand = null;
        
        [System.ComponentModel.DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand
        { get { return m_EnterKeyCommand; } private set { if (value != null) { RegisterCommandDestroyer(SetEnterKeyCommand); } if (object.ReferenceEquals(m_EnterKeyCommand, value) == false) { var OldValue = m_EnterKeyCommand; m_EnterKeyCommand = value; RaisePropertyChanged("EnterKeyCommand"); (OldValue as System.IDisposable)?.Dispose(); } } }
        private void SetEnterKeyCommand(System.Windows.Input.ICommand value)
        {
            this.EnterKeyCommand = value;
        }

        public virtual RotationAxis Value { get; set; }

        public bool IsEnabled { get; set; }
        public bool IsHardLocked { get; set; }
        public bool IsSoftLocked { get; set; }
        public bool HasSyntaxError { get; set; }
        public bool HasValue { get; set; }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}    // end namespace ManagedUI.Interop
