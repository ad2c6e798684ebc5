using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public partial class RectangularAnchorModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
        {
            #region INotifyPropertyChanged Members
            /// The event %PropertyChanged is raised when a public property has changed.
            public virtual event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Explicitly calls the PropertyChanged event.
            /// </summary>
            /// <param name="propertyName">Name of the property the event is to be raised for: </param>
            public virtual void RaisePropertyChanged(string propertyName)
            {
                // Goes through the overridable raise_PropertyChanged, so a subclass can intercept
                // every notification, including ones raised by the command setters.
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            #endregion INotifyPropertyChanged Members

            #region INotifyDataErrorInfo Members
            /// <summary>
            /// Does this object, or any of its contained objects, currently have a validation error?
            /// </summary>
            /// <returns>True if this object has a validation error, false otherwise.</returns>
            public virtual Boolean HasErrors
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get;
            }

            /// <summary>
            /// Called when there are validation errors on this object or any of them on any contained objects.
            /// </summary>
            public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

            /// <summary>
            /// Explicitly calls the ErrorsChanged event.
            /// </summary>
            /// <param name="propertyName">Name of the property the event is to be raised for: </param>
            public void RaiseErrorsChanged(string propertyName)
            {
                // Goes through raise_ErrorsChanged, so an override sees every error notification
                // as well.
                raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
            }
            #endregion INotifyDataErrorInfo Members

            #region Additional Members
            /// <summary>
            /// Returns the native C++ model object that this object wraps.
            /// </summary>
            public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableRectangularStockAnchorType* RawNativeModel { get { var tmp = m_spNativeModel.GetHandle(); GC.KeepAlive(this); return tmp; } }            

            /// <summary>
            /// Write an action that sets a command to null from inside a viewmodel.
            /// </summary>
            protected void RegisterCommandDestroyer(Action<ICommand> setter)
            {
                // Setters are chained, not replaced; every command assigned a non-null value adds
                // one more entry, and all of them run once on dispose.
                m_CommandDestroyer = m_CommandDestroyer + setter;
                // Keeps this wrapper reachable until the delegate is stored, so a finalizer cannot
                // run mid-call while native handles are in use.
                GC.KeepAlive(this);
            }
            #endregion

            #region IDisposable Members
            /// <summary>
            /// Disposes of this model, all the native reference within this object, and unmanaged native memory child objects of 
            /// this model that have been created.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
            {
                // Only an explicit Dispose releases anything; a finalizer call with false does
                // nothing here.
                if (disposing)
                {
                    try
                    {
                        // Runs first, so commands are cleared and the native model is reset before
                        // the observer and model handles are disposed.
                        dCore();
                    }
                    finally
                    {
                        // Nested finally blocks make the observer handle and then the model handle
                        // get disposed even if an earlier step throws.
                        try
                        {
                            ((IDisposable)(m_spModelObserverImpl)).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)(m_spNativeModel)).Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Disposes of this model, all the native references within this object,
            /// and unmanaged native memory child objects of this model.
            /// </summary>
            public void Dispose()
            {
                // Passing true is the only path that releases state; SuppressFinalize then stops a
                // later finalizer call.
                Dispose(true);
                System.GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
            #endregion


            #region Native Interface Members
            protected readonly RectangularAnchorHandle m_spNativeModel;

            private readonly RectangularAnchorObserverHandle m_spModelObserverImpl;
        #endregion Native Interface Members

        #region Private Members
            bool m_IsDisposed;
            Action<ICommand> m_CommandDestroyer;
            readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

            /// <summary>
            /// Clears commands, then property delegates, then resets the native model. Bindings see
            /// nulls before the native object goes away.
            /// </summary>
            private void dCore()
            {
                if(m_CommandDestroyer != null)
                {
                    // Invokes every chained setter with null; each setter disposes its old command
                    // if it implements IDisposable.
                    m_CommandDestroyer(null);
                    // Dropping the chain makes a second dispose skip command teardown.
                    m_CommandDestroyer = null;
                }

                foreach(Delegate d in m_PropertyDestroyers)
                {
                    // Each delegate must take exactly one parameter that accepts null, or
                    // DynamicInvoke throws.
                    d.DynamicInvoke(new object[]{null});
                }
                // Runs on every dispose call, even after m_IsDisposed is set, so reset must
                // tolerate being called twice.
                m_spNativeModel.reset();
                if(!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            /// Raises the PropertyChanged event.
            protected virtual void raise_PropertyChanged(System.Object value0, PropertyChangedEventArgs value1)
            {
                // With no subscribers the event is null, so raising it would throw.
                if(this.PropertyChanged != null)
                {
                    (this.PropertyChanged)(value0, value1);
                }
            }

            /// Raises the ErrorsChanged event.
            protected virtual void raise_ErrorsChanged(System.Object value0, DataErrorsChangedEventArgs value1)
            {
                // Same null guard as raise_PropertyChanged, for the case with no error
                // subscribers.
                if(this.ErrorsChanged != null)
                {
                    (this.ErrorsChanged)(value0, value1);
                }
            }
        #endregion Private Members
        }

        /// <summary>
        /// The state flags and Value are plain storage and raise no change notification; only
        /// EnterKeyCommand notifies.
        /// </summary>
        public abstract partial class RectangularAnchorViewModel : RectangularAnchorModelBase, IDisposable
        {
            private ICommand m_EnterKeyCommand;
            private JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.RectangularStockAnchorType m_Value;

            #region Model Interface Members
            /// <summary>
            /// Gets the command enter key.
            /// </summary>
            [DisplayName("EnterKey")]
            public ICommand EnterKeyCommand
            {
                get { return m_EnterKeyCommand; }
                private set
                {
                    // Each non-null assignment registers another destroyer, so assigning a command
                    // repeatedly makes dispose run the setter several times with null.
                    if (value != null)
                        RegisterCommandDestroyer(command => EnterKeyCommand = command);
                    if (m_EnterKeyCommand != value)
                    {
                        // The old command is captured before the swap so that it can be disposed
                        // only after listeners have seen the new value.
                        var disposable = m_EnterKeyCommand as IDisposable;
                        m_EnterKeyCommand = value;
                        RaisePropertyChanged("EnterKeyCommand");
                        // Disposal comes after the notification, so bindings are already moved off
                        // the old command when it is torn down.
                        if (disposable != null)
                            disposable.Dispose();
                    }
                    GC.KeepAlive(this);
                }
            }

            #region Asserted Expressions
            /// <summary>
            /// Value
            /// </summary>
            public virtual JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.RectangularStockAnchorType Value
            {
                get { return m_Value; }
                set { m_Value = value; }
            }

            /// <summary>
            /// IsEnabled
            /// </summary>
            public Boolean IsEnabled
            {
                get;
                set;
            }

            /// <summary>
            /// IsHardLocked
            /// </summary>
            public Boolean IsHardLocked
            {
                get;
                set;
            }

            /// <summary>
            /// IsSoftLocked
            /// </summary>
            public Boolean IsSoftLocked
            {
                get;
                set;
            }

            /// <summary>
            /// HasSyntaxError
            /// </summary>
            public bool HasSyntaxError
            {
                get;
                set;
            }

            /// <summary>
            /// HasValue
            /// </summary>
            public Boolean HasValue
            {
                get;
                set;
            }
            #endregion Asserted Expressions
            #endregion Model Interface Members

            #region Native Interface Members
            /// <summary>
            /// Both branches only forward to the base class; the empty try blocks mean the base
            /// call always runs.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
            #endregion Native Interface Members
        }
    }
