/*
 * An abstract base for editable value view models. It holds an EnterKey command, a
 * FeedCalculationSource value and five state flags, and forwards disposal to
 * DisposableViewModelBase. The flags are plain auto-properties that raise no change notification,
 * and each bool accessor is marshalled as a one-byte value for native callers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    public abstract class EditableValueViewModelBase : DisposableViewModelBase, IDisposable
    {
        System.Windows.Input.ICommand m_EnterKeyCommand;
        /// <summary>
        /// Backing store for Value; it reads as Tool (0) until something assigns it.
        /// </summary>
        JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.FeedCalculationSource value;
        /// <summary>
        /// Uses the shared command pattern: a non-null value registers a write-back callback, and a
        /// replaced command is disposed only if it implements IDisposable.
        /// </summary>
        [System.ComponentModel.DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand { get { return m_EnterKeyCommand; } private set { if (value != null) RegisterCommandDestroyer(new Action<System.Windows.Input.ICommand>(command => EnterKeyCommand = command)); System.Windows.Input.ICommand old = m_EnterKeyCommand; if (old != value) { m_EnterKeyCommand = value; RaisePropertyChanged("EnterKeyCommand"); if (old is System.IDisposable dispose_old) dispose_old.Dispose();} GC.KeepAlive(this); } }
        /// <summary>
        /// Virtual so that a subclass can keep its own storage. AssignValueViewModel does this, and
        /// for that type this field is then never read through Value.
        /// </summary>
        public virtual JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.FeedCalculationSource Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        /// <summary>
        /// Passes the disposing flag straight to the base; this class releases nothing of its own.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
