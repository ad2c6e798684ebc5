/*
 * A base view model for one native stock model reference. It provides property-change and
 * data-error notification and owns a handle to the native model plus a model observer handle.
 * Derived classes use RaisePropertyChanged and RaiseErrorsChanged to notify bindings, and
 * RawNativeModel to reach the native interface. Disposal first runs the command destroyer and
 * every property destroyer with a null argument, so values held by setters are released. It then
 * resets the native model handle, and finally disposes the observer and model handles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Cnc.JobSetup.MachineGroupSetup.Observable;
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ModelViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// The backing delegate for PropertyChanged. Its add and remove accessors are Synchronized,
        /// so they lock on this instance and concurrent subscriptions cannot overwrite each other's
        /// combined delegate.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly StockModelReferenceHandle m_spNativeModel;
        private readonly ModelObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters with different parameter types are stored as plain Delegate, which is why
        /// disposal has to call them through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe IStockModelReference* RawNativeModel
        {
            get
            {
                // Reads the interface pointer out of the native holder. KeepAlive keeps this
                // instance reachable until the read is done.
                IStockModelReference* model = this.m_spNativeModel.@get();
                GC.KeepAlive(this);
                return model;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases anything in this class. A call with false does
            // nothing here.
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    // The nested finally blocks make sure the observer handle, and after it the
                    // native model handle, are disposed even if DisposeManaged or the observer
                    // disposal throws.
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        private void DisposeManaged()
        {
            // The command destroyer is called with null, then the field is cleared, so a second
            // disposal skips it.
            Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // Each destroyer receives one null argument; for example, an Action<T> setter receives
            // null for its T. If one throws, DynamicInvoke wraps the exception in a
            // TargetInvocationException, and the remaining destroyers and the reset below are
            // skipped. Dispose still disposes both handles. The list is not cleared, so a second
            // disposal runs the destroyers again.
            List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    Delegate destroyer = enumerator.Current;
                    object[] array = new object[1];
                    array[0] = null;
                    destroyer.DynamicInvoke(array);
                }
                while (enumerator.MoveNext());
            }
            // The reset comes after the destroyers, so the native model is still set while they
            // run.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this instance.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
