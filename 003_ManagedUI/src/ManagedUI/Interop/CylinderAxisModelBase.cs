/*
 * Base for the cylinder-axis view model: it raises data-binding notifications (PropertyChanged,
 * ErrorsChanged) with itself as sender and owns a native model handle and an observer handle.
 * RegisterCommandDestroyer collects setters that Dispose later calls with null to clear command
 * properties. Dispose(true) runs dCore, which clears commands, invokes property destroyers and
 * resets the native model. It then disposes the observer handle and finally the native model
 * handle, each in a finally block, so later steps still run if an earlier one throws.
 * Dispose(false) releases nothing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class CylinderAxisModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(System.Object value0, PropertyChangedEventArgs value1)
        {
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
            // Delegate combination appends setter to the invocation list, and a null list simply
            // yields setter. The same setter can be added more than once, and each copy runs at
            // dispose.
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
        protected readonly CylinderAxisHandle m_spNativeModel;

        private readonly CylinderAxisObserverHandle m_spModelObserverImpl;

        /// <summary>
        /// Reads the model pointer through m_spNativeModel on every access; nothing is cached here.
        /// </summary>
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylinderAxis* RawNativeModel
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
                // Calls every registered setter with null, in registration order; a setter that
                // finds its command already null changes nothing.
                m_CommandDestroyer(null);

                m_CommandDestroyer = null;
            }

            foreach(Delegate d in m_PropertyDestroyers)
            {
                // DynamicInvoke needs each delegate to take exactly one parameter that accepts
                // null; otherwise it throws, skipping the rest of dCore, though the finally blocks
                // in Dispose still run.
                d.DynamicInvoke(new object[] { null });
            }

            // Runs after the managed setters, so commands and properties are cleared before the
            // native model is reset.
            m_spNativeModel.reset();

            if(!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion Private Members
    }
}
