/*
 * Base for view models that wrap a native editable hardness unit held through one handle, with a
 * second handle for a native observer. It raises change and data-error notices through locked
 * event accessors. It holds a command-destroyer chain and a list of property destroyers that
 * derived setters register. Dispose(true) runs every destroyer with null, resets the model handle,
 * and marks the object disposed. It then disposes the observer handle and after that the model
 * handle, using nested finally blocks so that a throw cannot skip either step. Dispose(false) does
 * nothing here.
 */
namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        /// <summary>
        /// Commands and properties are cleared before the model handle is reset.
        /// </summary>
        private void ReleaseNativeModel() {
            if (m_CommandDestroyer != null) {
                m_CommandDestroyer(null);
                // Dropping the chain after running it keeps a second release from calling these
                // setters again.
                m_CommandDestroyer = null;
            }
            // The list itself is kept, so a repeated release would invoke these destroyers again.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers) {
                object[] arguments = new object[1];
                arguments[0] = null;
                // Each delegate must take one parameter that accepts null. Any other signature
                // makes DynamicInvoke throw, which skips the reset, although the handles are still
                // disposed by Dispose's finally blocks.
                propertyDestroyer.DynamicInvoke(arguments);
            }
            m_spNativeModel.reset();
            if ((m_IsDisposed == false)) {
                m_IsDisposed = true;
            }
        }
        
        private PropertyChangedEventHandler m_PropertyChanged;
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on this instance, so concurrent subscriptions cannot lose each
            // other's combined delegate.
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
            // The field is read once for the check and again for the call.
            if ((this.m_PropertyChanged != null)) {
                this.m_PropertyChanged(value0, value1);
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
            if ((this.m_ErrorsChanged != null)) {
                this.m_ErrorsChanged(value0, value1);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        protected readonly global::NativeHardnessUnitHandle m_spNativeModel;
        
        private readonly global::NativeObserverHandle m_spModelObserverImpl;
        
        /// <summary>
        /// The pointer is fetched from the handle on each get, and KeepAlive keeps the handle's
        /// owner reachable until the fetch returns.
        /// </summary>
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableHardnessUnit* RawNativeModel {
            get {
                var nativeModel = this.m_spNativeModel.GetEditableHardnessUnit();
                GC.KeepAlive(this);
                return nativeModel;
            }
        }
        
        private bool m_IsDisposed;
        private Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;
        
        protected void RegisterCommandDestroyer(Action<global::System.Windows.Input.ICommand> setter) {
            // Combine appends the setter, so one null call at release runs them all in
            // registration order.
            m_CommandDestroyer = ((Action<global::System.Windows.Input.ICommand>)(Delegate.Combine(m_CommandDestroyer, setter)));
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    // If this throws, the observer handle and then the model handle are still
                    // disposed.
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
            // Finalization is suppressed because the handles were just released explicitly.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
