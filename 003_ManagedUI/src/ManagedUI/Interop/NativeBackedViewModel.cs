/*
 * Base class for view models backed by a native fixture reference: it raises change and error
 * notifications, exposes the native interface pointer and owns the teardown of child view models.
 * Derived classes register a destroyer for each child property as it is assigned. Dispose(true)
 * invokes each destroyer with null, resets the native model, then disposes the observer and
 * finally the native handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using JobSetup.Interop.MachineGroupSetup;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeBackedViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region netwrapper - INotifyPropertyChanged

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            if (PropertyChanged != null)
                PropertyChanged(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is this instance; the name must match the property exactly for WPF
            // bindings to refresh.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region netwrappers - INotifyDataErrorInfo

        public virtual bool HasErrors
        {
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            if (ErrorsChanged != null)
                ErrorsChanged(value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        public unsafe IFixtureReference* RawNativeModel
        {
            // Read from the handle on every access, so it reflects the handle's current contents.
            get { return m_spNativeModel.GetFixtureReference(); }
        }


        /// <summary>
        /// Destroyers are kept as plain Delegate because each child type needs a different
        /// Action&lt;T&gt;; internal_Dispose calls them through DynamicInvoke.
        /// </summary>
        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCollectionPropertyDestroyer(Action<FixtureReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }
               
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Commands share one multicast delegate, so a single call with null reaches every
            // registered command setter.
            m_CommandDestroyer += setter;
        }


        protected unsafe void InitializeCollection(Action<FixtureReferenceViewModelCollection> setter, IFixtureReferenceCollection* collection)
        {
            // The collection goes to the caller's setter rather than being stored here, so a
            // property setter such as FixtureReferences can register its own destroyer and take
            // ownership.
            setter(new FixtureReferenceViewModelCollection(collection));
        }

        protected readonly NativeFixtureReferenceHandle m_spNativeModel;
        private readonly NativeModelObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The nested finally blocks run each step even if an earlier one throws: child
                    // wrappers first, then the observer, then the native handle.
                    internal_Dispose();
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
            else
            {
                finally_Dispose();
            }
        }

        private void internal_Dispose()
        {
            if (m_CommandDestroyer != null)
            {
                // Cleared after the call so a second disposal does not run command setters again;
                // property destroyers need no guard because setting null twice does nothing.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate setter in m_PropertyDestroyers)
            {
                setter.DynamicInvoke(new object[] { null });
            }

            // Runs only after every child wrapper has been cleared.
            m_spNativeModel.reset();

            if (m_IsDisposed == false)
                m_IsDisposed = true;
        }

        private void finally_Dispose()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
