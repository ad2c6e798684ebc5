/*
 * Gives the shape-type wrapper an Enter-key command and editable-state flags. ShapeTypeViewModel
 * adds an assign-value command that turns a name string into a ShapeType. Each command property
 * registers its setter with the base class when given a non-null value, so the base teardown sets
 * it back to null and disposes the old command.
 */
using System;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ShapeType = JobSetup.Interop.MachineGroupSetup.SafetyZoneViewModel.ShapeType;

namespace ManagedUI.Interop
{
    public abstract partial class ShapeTypeEditableBase : ObservableShapeTypeBase
    {
        private System.Windows.Input.ICommand m_EnterKeyCommand = null;
        
        [System.ComponentModel.DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand
        { get { return m_EnterKeyCommand; } private set { if (value != null) { RegisterCommandDestroyer(SetEnterKeyCommand); } if (object.ReferenceEquals(m_EnterKeyCommand, value) == false) { var OldValue = m_EnterKeyCommand; m_EnterKeyCommand = value; RaisePropertyChanged("EnterKeyCommand"); (OldValue as System.IDisposable)?.Dispose(); } } }
        private void SetEnterKeyCommand(System.Windows.Input.ICommand value)
        {
            this.EnterKeyCommand = value;
        }

        public virtual ShapeType Value { get; set; }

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

    public partial class ShapeTypeViewModel : ShapeTypeEditableBase
    {
        private System.Windows.Input.ICommand m_AssignValueCommand = null;
        
        [System.ComponentModel.DisplayName("AssignValue")]
        public System.Windows.Input.ICommand AssignValueCommand
        { get { return m_AssignValueCommand; } private set { if (value != null) { RegisterCommandDestroyer(SetAssignValueCommand); } if (object.ReferenceEquals(m_AssignValueCommand, value) == false) { var OldValue = m_AssignValueCommand; m_AssignValueCommand = value; RaisePropertyChanged("AssignValueCommand"); (OldValue as System.IDisposable)?.Dispose(); } } }
        private void SetAssignValueCommand(System.Windows.Input.ICommand value)
        {
            this.AssignValueCommand = value;
        }
        /// <summary>
        /// This override has its own backing field, so the value set by OnAssignValueCommand is the
        /// one read back through either type.
        /// </summary>
        public override ShapeType Value { get; set; }
        private void OnAssignValueCommand(System.String value)
        {
            // Enum.Parse on the ShapeType type maps a member name such as "Undefined" to that
            // value. The match is case-sensitive, and a null or unknown string throws.
            this.Value = (ShapeType)System.Enum.Parse(((ShapeType)ShapeType.Undefined).GetType(), value);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}    // end namespace ManagedUI.Interop
