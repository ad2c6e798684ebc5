/*
 * Base for a hardness-unit field view model, built on the native-model view model that owns
 * release. It adds an EnterKey command, an enum Value held in its own field, and flag properties
 * for enabled, hard lock, soft lock, syntax error and has-value. None of these raises a change
 * notice when set. An assigned command joins the parent's destroyer chain, so the parent's release
 * sets it back to null and disposes it. Dispose passes both paths upward.
 */
namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public abstract partial class HardnessUnitViewModelBase : NativeModelViewModel2, IDisposable {
        private ICommand m_EnterKeyCommand;
        
        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand {
            get {
                return this.m_EnterKeyCommand;
            }
            private set {
                if ((value != null)) {
                    // Each non-null assignment appends another entry to the chain. At release
                    // every entry runs with null: the first clears and disposes the command, and
                    // the later ones find it already null and do nothing.
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.EnterKeyCommand = command));
                }
                if ((this.m_EnterKeyCommand != value)) {
                    ICommand previousCommand = this.m_EnterKeyCommand;
                    this.m_EnterKeyCommand = value;
                    this.RaisePropertyChanged("EnterKeyCommand");
                    IDisposable disposableCommand = (previousCommand as IDisposable);
                    if ((disposableCommand != null)) {
                        disposableCommand.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }
        
        private JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.HardnessUnit m_Value;
        
        /// <summary>
        /// It is virtual so a derived type can replace the storage, and its setter raises no
        /// PropertyChanged.
        /// </summary>
        public virtual JobSetup.Interop.MachineGroupSetup.MaterialModalViewModel.HardnessUnit Value {
            get {
                return m_Value;
            }
            set {
                m_Value = value;
            }
        }
        
        /// <summary>
        /// These flags are plain auto-properties, marshalled as one-byte values on the native
        /// boundary.
        /// </summary>
        public bool IsEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool IsHardLocked {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool IsSoftLocked {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool HasSyntaxError {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        public bool HasValue {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
