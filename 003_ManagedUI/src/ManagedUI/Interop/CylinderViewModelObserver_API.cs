/*
 * Defines the cylindrical-anchor model base and the abstract view model built on it. The base
 * raises PropertyChanged and ErrorsChanged with itself as sender and keeps a chain of
 * command-clearing setters. On Dispose(true) it clears them, resets the native model, then
 * disposes the observer and native model handles in nested finally blocks. The view model adds an
 * EnterKeyCommand whose setter registers itself for clearing and disposes replaced commands, a
 * Value backed by m_Value, and plain state flags. Its Dispose override passes the flag straight to
 * the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class CylindricalAnchorModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(System.Object value0, PropertyChangedEventArgs value1)
        {
            // Nothing happens when no handler is attached; attached handlers run in subscription
            // order.
            if(this.PropertyChanged != null)
            {
                this.PropertyChanged(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged Members

        #region INotifyDataErrorInfo Members

        public virtual Boolean HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(System.Object value0, DataErrorsChangedEventArgs value1)
        {
            if(this.ErrorsChanged != null)
            {
                this.ErrorsChanged(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion INotifyDataErrorInfo Members

        #region Additional Members
        /// <summary>
        /// Write an action that sets a command to null from inside a viewmodel.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            // Each call adds setter to the multicast chain even if an identical setter is already
            // there; dCore later invokes the whole chain once with null.
            m_CommandDestroyer = m_CommandDestroyer + setter;
            GC.KeepAlive(this);
        }
        #endregion

        #region IDisposable Members
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if(disposing)
            {
                try
                {
                    // dCore runs first; if it throws, the finally blocks below still dispose the
                    // observer handle and then the native model handle.
                    dCore();
                }
                finally
                {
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

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        #region Native Interface Members
        protected readonly CylindricalAnchorHandle m_spNativeModel;

        private readonly CylindricalAnchorObserverHandle m_spModelObserverImpl;

        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylindricalStockAnchorType* RawNativeModel
        { get { var tmp = m_spNativeModel.GetNativeModel(); GC.KeepAlive(this); return tmp; } }
        #endregion Native Interface Members

        #region Private Members
        bool m_IsDisposed;
        System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        readonly System.Collections.Generic.List<Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<Delegate>();

        private void dCore()
        {
            if(m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);

                m_CommandDestroyer = null;
            }

            foreach(Delegate d in m_PropertyDestroyers)
            {
                // Each entry is invoked with a single null argument, so a delegate with any other
                // parameter count makes DynamicInvoke throw.
                d.DynamicInvoke(new object[] { null });
            }

            m_spNativeModel.reset();

            // The flag is set only here, after the native reset, so it records that dCore has
            // completed.
            if(!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion Private Members
    } //end of class

    public abstract partial class CylindricalAnchorViewModel : CylindricalAnchorModelBase, IDisposable
    {
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        private JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylindricalStockAnchorType m_Value;

        #region Model Interface Members
        /// <summary>
        /// Gets the command enter key.
        /// </summary>
        [DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
            private set
            {
                // Every non-null assignment registers a setter that writes back through this
                // property; at dispose dCore calls it with null, which clears the field, raises
                // the notification and disposes the last command. Example: assigning command A
                // then B adds two setters; at dispose the first sets null and disposes B, and the
                // second finds the field already null and does nothing.
                if(value != null)
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                System.Windows.Input.ICommand tmp = m_EnterKeyCommand;
                // Reference comparison: reassigning the same command raises no notification and
                // disposes nothing.
                if(m_EnterKeyCommand != value)
                {
                    System.Windows.Input.ICommand oldCommand = tmp;
                    m_EnterKeyCommand = value;
                    // Listeners learn of the new command before the old one is disposed, and the
                    // old command is disposed only if it implements IDisposable.
                    RaisePropertyChanged("EnterKeyCommand");
                    var disposable = oldCommand as IDisposable;
                    if(disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        #region Asserted Expressions
        /// <summary>
        /// Value
        /// </summary>
        public virtual JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylindricalStockAnchorType Value
        {
            get { return m_Value; }
            // Stores the value without raising PropertyChanged, so bound views get no notification
            // from this setter.
            set { m_Value = value; }
        }

        /// <summary>
        /// IsEnabled
        /// </summary>
        public Boolean IsEnabled
        {
            // These auto-properties raise no change notification when set.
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
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if(disposing)
            {
                try
                {
                }
                finally
                {
                    // The empty try with the base call in finally forwards disposing unchanged;
                    // with false the base releases nothing.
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
    } //End of Class CylindricalAnchorViewModel
} //End of Namespace ManagedUI.Interop
