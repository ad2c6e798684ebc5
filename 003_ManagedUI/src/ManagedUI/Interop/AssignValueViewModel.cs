/*
 * An editor whose Value is a FeedCalculationSource chosen by name. The AssignValue command's
 * string is parsed into the enum and kept in this class's own auto-property, which overrides the
 * base class's field-backed Value.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    public partial class AssignValueViewModel : EditableValueViewModelBase
    {
        System.Windows.Input.ICommand m_AssignValueCommand;
        [System.ComponentModel.DisplayName("AssignValue")]
        public System.Windows.Input.ICommand AssignValueCommand { get { return m_AssignValueCommand; } private set { if (value != null) RegisterCommandDestroyer(new Action<System.Windows.Input.ICommand>(command => AssignValueCommand = command)); System.Windows.Input.ICommand old = m_AssignValueCommand; if (old != value) { m_AssignValueCommand = value; RaisePropertyChanged("AssignValueCommand"); if (old is System.IDisposable dispose_old) dispose_old.Dispose();} GC.KeepAlive(this); } }
        /// <summary>
        /// Because this is an auto-property override, every read and write of Value on this type
        /// uses this backing store rather than the base field.
        /// </summary>
        public override JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.FeedCalculationSource Value
        {
            get;
            set;
        }
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse matches member names case-sensitively and also accepts numeric text, so
            // "Material" and "1" both give Material. A null string throws ArgumentNullException
            // and an unknown name throws ArgumentException; in either case Value is left
            // unchanged.
            Value = (JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.FeedCalculationSource)Enum.Parse(((global::JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.FeedCalculationSource)JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.FeedCalculationSource.Tool).GetType(), value);
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
                return;
            }
            base.Dispose(false);
        }
    }
}
