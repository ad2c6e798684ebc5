/*
 * Wraps a hardness-unit enum so that a bound command can set it from a string. The AssignValue
 * command uses the base's setter pattern: assigning it registers a destroyer that the release can
 * use to clear it, raises a change notice, and disposes the command it replaces. The Value
 * override has its own auto-property storage, so reads and writes through Value no longer reach
 * the base's m_Value field.
 */
namespace ManagedUI.Interop {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using System;

    public partial class HardnessUnitViewModel : HardnessUnitViewModelBase {
        private ICommand m_AssignValueCommand;
        
        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand {
            get {
                return this.m_AssignValueCommand;
            }
            private set {
                if ((value != null)) {
                    // At release the base calls this lambda with null, which clears and disposes
                    // the current command; assigning null registers nothing further.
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
        
        public override JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.HardnessUnit Value {
            get;
            set;
        }
        
        private void OnAssignValueCommand(string value) {
            // Enum.Parse is case-sensitive and also accepts a numeric string such as "3", even
            // when no member has that value; a null or unknown name throws and leaves Value
            // unchanged.
            this.Value = ((JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.HardnessUnit)(Enum.Parse(typeof(JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.HardnessUnit), value)));
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both branches defer to the base chain, whose release work runs only for true.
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
