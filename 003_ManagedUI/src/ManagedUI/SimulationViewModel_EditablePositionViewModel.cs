/*
 * Builds the editable-position view models in three layers. PositionViewModelBase wraps a native
 * position handle and its observer and raises change and error notifications. On explicit disposal
 * it clears the registered command and property setters with null before resetting and disposing
 * the native objects. PositionEditorViewModelBase adds an enter-key command, a Position value and
 * plain state flags, and PositionAssignViewModel adds an assign command that parses strings into
 * Position values. Commands registered at either level share one chain in the base, so a single
 * release clears both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using JobSetup.Interop.MachineGroupSetup;

namespace ManagedUI
{
    namespace Interop
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public unsafe partial class PositionViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
        {
            protected readonly NativePositionHandle m_spNativeModel;
            private readonly NativePositionObserver m_spModelObserverImpl;
            private bool m_IsDisposed;
            /// <summary>
            /// Multicast chain of command setters from every level of the hierarchy. ReleaseModel
            /// invokes it once with null and then drops it.
            /// </summary>
            private Action<ICommand> m_CommandDestroyer;
            private readonly List<Delegate> m_PropertyDestroyers;

            private void ReleaseModel()
            {
                Action<ICommand> commandDestroyer = m_CommandDestroyer;
                if (commandDestroyer != null)
                {
                    // Trace: EnterKeyCommand is set to A, registering L1, and then to B,
                    // registering L2. Calling the chain with null runs L1, which stores null,
                    // raises EnterKeyCommand and disposes B if it is disposable. L2 then finds
                    // null already held and does nothing.
                    commandDestroyer(null);
                    m_CommandDestroyer = null;
                }

                foreach (Delegate destroyer in m_PropertyDestroyers)
                {
                    // Each stored setter receives null through reflection. An exception reaches
                    // the caller wrapped in TargetInvocationException and stops the remaining
                    // setters.
                    destroyer.DynamicInvoke(new object[] { null });
                }

                // The reset runs after the managed wrappers are cleared, and the disposed flag is
                // set only once the reset has returned.
                m_spNativeModel.reset();
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            public virtual event PropertyChangedEventHandler PropertyChanged;

            public virtual void RaisePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public virtual bool HasErrors { get; }

            public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

            public void RaiseErrorsChanged(string propertyName)
            {
                EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
                if (handler != null)
                {
                    handler(this, new DataErrorsChangedEventArgs(propertyName));
                }
            }

            public ISimulation.IEditablePosition* RawNativeModel
            {
                get
                {
                    return m_spNativeModel.get();
                }
            }

            protected void RegisterCommandDestroyer(Action<ICommand> setter)
            {
                m_CommandDestroyer += setter;
            }

            ~PositionViewModelBase()
            {
                Dispose(false);
            }

            protected virtual void Dispose(bool disposing)
            {
                // On the explicit path the managed side is released first, then the observer, then
                // the native handle. Each later step is guarded by finally, so an earlier failure
                // does not skip it.
                if (disposing)
                {
                    try
                    {
                        ReleaseModel();
                    }
                    finally
                    {
                        try
                        {
                            m_spModelObserverImpl.Dispose();
                        }
                        finally
                        {
                            m_spNativeModel.Dispose();
                        }
                    }
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public abstract partial class PositionEditorViewModelBase : PositionViewModelBase, IDisposable
        {
            private ICommand m_EnterKeyCommand;
            /// <summary>
            /// Backing store for the base Value accessors. An override with its own storage, as in
            /// PositionAssignViewModel, leaves this field untouched.
            /// </summary>
            private SimulationViewModel.Position m_Value;

            [DisplayName("EnterKey")]
            public ICommand EnterKeyCommand
            {
                get
                {
                    return m_EnterKeyCommand;
                }

                private set
                {
                    if (value != null)
                    {
                        RegisterCommandDestroyer(new Action<ICommand>(v => EnterKeyCommand = v));
                    }

                    if (m_EnterKeyCommand != value)
                    {
                        ICommand holder = m_EnterKeyCommand;
                        m_EnterKeyCommand = value;
                        // Listeners see the new command before the old one is disposed. Disposal
                        // is skipped for commands that do not implement IDisposable.
                        RaisePropertyChanged("EnterKeyCommand");
                        IDisposable disposable = holder as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }

            /// <summary>
            /// Plain get and set with no change notification; derived classes may override it to
            /// supply their own storage.
            /// </summary>
            public virtual SimulationViewModel.Position Value
            {
                get
                {
                    return m_Value;
                }
                set
                {
                    m_Value = value;
                }
            }

            /// <summary>
            /// These flags are auto-properties that raise no PropertyChanged, so bound controls do
            /// not see later changes unless something else notifies them.
            /// </summary>
            public bool IsEnabled { get; set; }

            public bool IsHardLocked { get; set; }

            public bool IsSoftLocked { get; set; }

            public bool HasSyntaxError { get; set; }

            public bool HasValue { get; set; }

            /// <summary>
            /// Adds nothing to release and forwards both paths to the base.
            /// </summary>
            protected override void Dispose(bool disposing)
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

        public partial class PositionAssignViewModel : PositionEditorViewModelBase
        {
            private ICommand m_AssignValueCommand;

            [DisplayName("AssignValue")]
            public ICommand AssignValueCommand
            {
                get
                {
                    return m_AssignValueCommand;
                }

                private set
                {
                    if (value != null)
                    {
                        RegisterCommandDestroyer(new Action<ICommand>(v => AssignValueCommand = v));
                    }

                    if (m_AssignValueCommand != value)
                    {
                        ICommand holder = m_AssignValueCommand;
                        m_AssignValueCommand = value;
                        RaisePropertyChanged("AssignValueCommand");
                        IDisposable disposable = holder as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }

            /// <summary>
            /// Auto-property override with its own storage. Reads and writes through a
            /// PositionEditorViewModelBase reference reach this storage, not the base m_Value.
            /// </summary>
            public override SimulationViewModel.Position Value { get; set; }

            //! @~English
            //! @brief Do the processing of the assigned command (from XAML).
            //! @~Japanese
            //! コマンド（XAML から）の代入処理を行います。
            private void OnAssignValueCommand(string value)
            {
                // Position.Automatic only provides the enum type. The parse is case-sensitive: a
                // string that is neither a member name nor a number throws ArgumentException,
                // while a numeric string is accepted as is.
                Value = (SimulationViewModel.Position)Enum.Parse(SimulationViewModel.Position.Automatic.GetType(), value);
            }

            protected override void Dispose(bool disposing)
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
}
