/*
 * Base for view models that wrap a native editable ISO-group value held through one handle, with a
 * second handle for a native observer. It provides change and data-error notification through
 * locked add and remove accessors. It also keeps a chain of command destroyers and a list of
 * property destroyers, which derived setters fill. Dispose(true) first releases: it runs every
 * destroyer with null and then resets the model handle. It then disposes the observer handle and
 * after that the model handle, each inside a finally so that an earlier throw does not skip it.
 * Dispose(false) does nothing here.
 */
namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class IsoGroupNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        private void ReleaseNativeModel() {
            if (m_CommandDestroyer != null) {
                m_CommandDestroyer(null);
                // Setting the chain to null after running it means a second release will not call
                // these setters again.
                m_CommandDestroyer = null;
            }
            // The list is not emptied, so a second release would run these destroyers again.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers) {
                // DynamicInvoke needs each delegate to take exactly one parameter that accepts
                // null. Any other signature throws, which skips the handle reset, although
                // Dispose's finally blocks still dispose both handles.
                object[] arguments = new object[1];
                arguments[0] = null;
                propertyDestroyer.DynamicInvoke(arguments);
            }
            m_spNativeModel.reset();
            // m_IsDisposed only moves from false to true.
            if ((m_IsDisposed == false)) {
                m_IsDisposed = true;
            }
        }
        
        private PropertyChangedEventHandler m_PropertyChanged;
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChanged = ((PropertyChangedEventHandler)(Delegate.Combine(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChanged = ((PropertyChangedEventHandler)(Delegate.Remove(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) {
            // Copying the field to a local makes the null check and the call use the same
            // delegate, even if a handler is removed in between.
            PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public virtual bool HasErrors {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(Delegate.Combine(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(Delegate.Remove(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
            if ((handler != null)) {
                handler(value0, value1);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        protected readonly NativeISOGroupHandle m_spNativeModel;
        
        private readonly NativeObserverHandle m_spModelObserverImpl;
        
        /// <summary>
        /// The pointer is read from the handle on each get; KeepAlive keeps this object, and so its
        /// handle, reachable until the read is done.
        /// </summary>
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableISOGroupValue* RawNativeModel {
            get {
                var nativeModel = this.m_spNativeModel.GetModelPointer();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }
        
        private bool m_IsDisposed;
        private Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;
        
        protected void RegisterCommandDestroyer(Action<global::System.Windows.Input.ICommand> setter) {
            // Delegate.Combine appends, so a single call with null later runs every registered
            // setter in the order they were registered.
            m_CommandDestroyer = ((Action<global::System.Windows.Input.ICommand>)(Delegate.Combine(m_CommandDestroyer, setter)));
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    // If this throws, the finally blocks below still dispose the observer handle
                    // and then the model handle.
                    this.ReleaseNativeModel();
                }
                finally {
                    try {
                        ((IDisposable)(this.m_spModelObserverImpl)).Dispose();
                    }
                    finally {
                        ((IDisposable)(this.m_spNativeModel)).Dispose();
                    }
                }
            }
        }
        
        public void Dispose() {
            this.Dispose(true);
            // Finalization is suppressed because both handles have just been disposed explicitly.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
