/*
 * Wraps an ISO-group enum so that a bound command can set it from a string. Assigning AssignValue
 * registers a destroyer with the base, notifies listeners, and disposes the command being
 * replaced. The Value override has its own auto-property storage, so reads and writes through
 * Value bypass the base's m_Value.
 */
namespace ManagedUI.Interop {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using System;

    public partial class IsoGroupValueViewModel : IsoGroupValueViewModelBase {
        private ICommand m_AssignValueCommand;
        
        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand {
            get {
                return this.m_AssignValueCommand;
            }
            private set {
                if ((value != null)) {
                    // The registered lambda later receives null, which clears and disposes the
                    // command; that null assignment adds no new entry.
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.AssignValueCommand = command));
                }
                if ((this.m_AssignValueCommand != value)) {
                    ICommand previousCommand = this.m_AssignValueCommand;
                    this.m_AssignValueCommand = value;
                    this.RaisePropertyChanged("AssignValueCommand");
                    IDisposable disposableCommand = (previousCommand as IDisposable);
                    if ((disposableCommand != null)) {
                        disposableCommand.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        public override JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.ISOGroupValue Value {
            get;
            set;
        }
        
        private void OnAssignValueCommand(string value) {
            // Parsing is case-sensitive and accepts numeric strings, even for values that have no
            // member; null or an unknown name throws before Value is set.
            this.Value = ((JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.ISOGroupValue)(Enum.Parse(typeof(JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.ISOGroupValue), value)));
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both paths reach the base chain, which releases only when the flag is true.
            if (disposing) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
