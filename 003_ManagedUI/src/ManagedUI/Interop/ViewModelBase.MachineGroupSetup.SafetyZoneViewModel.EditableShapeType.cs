/*
 * Wraps a native editable shape type: it raises change and error notifications, exposes the raw
 * native pointer, and tears down in a fixed order. Command setters registered by derived classes
 * are called with null in OnDestroy, followed by any stored property clearers and a reset of the
 * native model. Dispose(true) then disposes the observer handle and last the model handle. Both
 * handle fields are readonly and null by default, so they can only be set in a constructor; while
 * they are null, RawNativeModel and Dispose(true) throw.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ObservableShapeTypeBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        #region Event
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void RaisePropertyChanged(System.String propertyName)
        {
            // The single read of the event field protects against an unsubscribe on another thread
            // between the null test and the invoke.
            var handler = System.Threading.Volatile.Read(ref PropertyChanged);
            if (handler != null)
            {
                handler.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This property has no setter and no initializer, so it is false unless a derived class
        /// overrides it.
        /// </summary>
        public virtual bool HasErrors { get; }
        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        public void RaiseErrorsChanged(System.String propertyName)
        {
            var handler = System.Threading.Volatile.Read(ref ErrorsChanged);
            if (handler != null)
            {
                handler.Invoke(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
            }
        }
        #endregion Event

        #region Member
        /// <summary>
        /// Native shape-type handle: it is read by RawNativeModel, reset by OnDestroy and disposed
        /// last by Dispose(true).
        /// </summary>
        protected readonly ShapeTypeHandle m_spNativeModel = null;
        /// <summary>
        /// Observer handle, released between OnDestroy and the model handle's disposal.
        /// </summary>
        private readonly ShapeTypeObserverHandle m_spModelObserverImpl = null;
        #endregion Member

        #region Property
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableShapeType* RawNativeModel
        {
            get
            {
                var result = m_spNativeModel.GetEditableShapeType();
                // Holds this wrapper alive until GetEditableShapeType has returned.
                System.GC.KeepAlive(this);
                return result;
            }
        }
        #endregion Property

        #region Destroyer
        private void OnDestroy()
        {
            {
                // Invoking the combined delegate with null nulls every registered command
                // property. Clearing the field afterwards means a repeated OnDestroy does not run
                // them again.
                var command_destroyer = m_CommandDestroyer;
                if (command_destroyer != null)
                {
                    command_destroyer.Invoke(null);
                    m_CommandDestroyer = null;
                }
            }
            foreach (var property_destroyer in m_PropertyDestroyers)
            {
                var parameters = new System.Object[] { null };
                // Entries are stored as Delegate, so each is called reflectively with one null
                // argument.
                property_destroyer.DynamicInvoke(parameters);
            }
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
            // Registrations accumulate; the same setter added n times runs n times on destroy.
            m_CommandDestroyer += setter;
            System.GC.KeepAlive(this);
        }
        #endregion Command Destroyer

        #region Property Destroyer
        private readonly List<System.Delegate> m_PropertyDestroyers = new List<System.Delegate>();
        #endregion Property Destroyer

        #region Property Setter
        private bool m_IsDisposed = false;
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // When called with false, this method releases nothing.
            if (disposing)
            {
                // The nested finally blocks keep the release order fixed and make each later step
                // run even if an earlier one throws.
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
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion Property Setter
    }
}    // end namespace ManagedUI.Interop
