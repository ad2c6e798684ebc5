/*
 * Wraps a native safety zone so it can be bound to: it raises change and error notifications,
 * hands out the raw native pointer, and tears everything down in a fixed order. Derived code
 * registers setters for its command and editable-value properties. Dispose(true) runs OnDestroy,
 * which calls each registered setter with null and resets the native model, and then disposes the
 * observer handle and finally the model handle. Both handle fields are readonly and start null, so
 * only a constructor can set them; while they are null, RawNativeModel and Dispose(true) throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.ComponentModel;
using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ObservableSafetyZoneBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        #region Event
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChanged(System.String propertyName)
        {
            // Copies the delegate once, so a handler removed on another thread between the null
            // check and the call cannot leave a null reference to invoke.
            var handler = System.Threading.Volatile.Read(ref PropertyChanged);
            if (handler != null)
            {
                handler.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// This auto-property has no setter and no initializer, so it reports false unless a
        /// derived class overrides it.
        /// </summary>
        public virtual bool HasErrors { get; }
        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        public void RaiseErrorsChanged(System.String propertyName)
        {
            // This is the same single read as in RaisePropertyChanged, here for ErrorsChanged
            // listeners.
            var handler = System.Threading.Volatile.Read(ref ErrorsChanged);
            if (handler != null)
            {
                handler.Invoke(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
            }
        }
        #endregion Event
        
        #region Member
        /// <summary>
        /// Owns the native zone: OnDestroy resets it, and Dispose(true) disposes it afterwards.
        /// </summary>
        protected readonly SafetyZoneHandle m_spNativeModel = null;
        private readonly NativeResourceHandle m_spModelObserverImpl = null;
        #endregion Member
        
        #region Property
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone* RawNativeModel
        {
            get
            {
                var result = m_spNativeModel.GetZone();
                // Keeps this wrapper reachable until GetZone returns, so a collection cannot
                // reclaim it in the middle of the call.
                System.GC.KeepAlive(this);
                return result;
            }
        }
        #endregion Property
        
        #region Destroyer
        private void OnDestroy()
        {
            {
                // The multicast delegate holds every registered command setter, and invoking it
                // with null clears each command property. Nulling the field afterwards stops a
                // second OnDestroy from calling them again.
                var command_destroyer = m_CommandDestroyer;
                if (command_destroyer != null)
                {
                    command_destroyer.Invoke(null);
                    m_CommandDestroyer = null;
                }
            }
            // Entries are Actions of different view-model types, so they are stored as Delegate
            // and called through DynamicInvoke with a single null argument, which clears the
            // matching property.
            foreach (var property_destroyer in m_PropertyDestroyers)
            {
                var parameters = new System.Object[] { null };
                property_destroyer.DynamicInvoke(parameters);
            }
            // Resets the native model; the handle object itself is disposed later in
            // Dispose(bool).
            m_spNativeModel.reset();
            if (m_IsDisposed == false)
            {
                m_IsDisposed = true;
            }
        }
        #endregion Destroyer
        
        #region Command Destroyer
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer = null;
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            // Uses +=, so registrations stack: a setter added twice is called twice on destroy.
            // The second null assignment finds nothing to change and does nothing.
            m_CommandDestroyer += setter;
            System.GC.KeepAlive(this);
        }
        #endregion Command Destroyer

        #region Property Destroyer
        private readonly List<System.Delegate> m_PropertyDestroyers = new List<System.Delegate>();
        /// <summary>
        /// Each Register*ViewModelDestroyer adds to the same list and differs only in the setter's
        /// parameter type. Properties are cleared in the order their setters were registered.
        /// </summary>
        protected void RegisterBoolViewModelDestroyer(System.Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        protected void RegisterDoubleViewModelDestroyer(System.Action<EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        protected void RegisterShapeTypeViewModelDestroyer(System.Action<global::JobSetup.Interop.MachineGroupSetup.SafetyZoneViewModel.EditableShapeTypeViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        protected void RegisterRotationAxisViewModelDestroyer(System.Action<global::JobSetup.Interop.MachineGroupSetup.SafetyZoneViewModel.EditableRotationAxisViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        #endregion Property Destroyer
        
        #region Property Setter
        private bool m_IsDisposed = false;
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // With disposing set to false, nothing is released here.
            if (disposing)
            {
                // The nested try/finally blocks make the observer handle and then the model handle
                // get disposed even if OnDestroy or the earlier disposal throws.
                try
                {
                    OnDestroy();
                }
                finally
                {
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

        /// <summary>
        /// After the full dispose, finalization is suppressed; KeepAlive holds this object until
        /// the teardown is complete.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion Property Setter
    }
}
