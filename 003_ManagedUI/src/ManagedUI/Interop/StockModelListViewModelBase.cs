/*
 * A base view model for a native stock model list modal. It provides property-change and
 * data-error notification and owns a list handle plus a list observer handle. Derived classes
 * register property setters with RegisterPropertyDestroyer and feed native reference collections
 * to them through ApplyReferenceCollection. During disposal, each registered setter is called with
 * null so it releases its value, the native list handle is reset, and then the observer and list
 * handles are disposed.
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
    public partial class StockModelListViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// The backing delegate for PropertyChanged. Its add and remove accessors are Synchronized,
        /// so they lock on this instance and concurrent subscriptions cannot overwrite each other's
        /// combined delegate.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly StockModelListHandle m_spNativeModel;
        private readonly ListObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters with possibly different parameter types as plain Delegate. Disposal calls
        /// each one through DynamicInvoke with a single null argument.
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
        public unsafe IStockModelListModal* RawNativeModel
        {
            get
            {
                // Reads the IStockModelListModal pointer from the native holder. KeepAlive keeps
                // this instance reachable until the read is done.
                IStockModelListModal* model = this.m_spNativeModel.@get();
                GC.KeepAlive(this);
                return model;
            }
        }
        /// <summary>
        /// Registrations are added without checking for duplicates, so a setter registered twice is
        /// called twice during disposal.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action<StockModelReferenceCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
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
                    // native list handle, are disposed even if DisposeManaged or the observer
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
            // For example, the StockModelReferences setter registered by
            // StockModelListModalViewModel receives null here and disposes the collection it held.
            // If any destroyer throws, DynamicInvoke wraps the exception in a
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
            // The reset comes after the destroyers, so the native list is still set while they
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
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            // The same local-copy pattern protects ErrorsChanged against concurrent removal.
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
        /// <summary>
        /// Wraps the native collection pointer in a new StockModelReferenceCollection and passes it
        /// to setter. The setter then owns the new collection; the StockModelReferences setter, for
        /// example, disposes the collection it replaces.
        /// </summary>
        protected unsafe void ApplyReferenceCollection(Action<StockModelReferenceCollection> setter, IStockModelReferenceCollection* collection)
        {
            setter(new StockModelReferenceCollection((ReferenceCollectionNative*)collection));
            GC.KeepAlive(this);
        }
    }
}
