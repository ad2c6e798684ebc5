/*
 * Base view model that exposes a native IToolpathPlaneSelection through a PlaneSelectionHolder and
 * provides property-change and error events plus ordered teardown. Derived setters register
 * property destroyers in a list and command destroyers in one multicast delegate. On explicit
 * disposal commands are cleared first, then properties, and then the native model is reset. After
 * that, in nested finally blocks, the observer holder and the model holder are disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base ViewModel wrapping the native toolpath plane selection model
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class PlaneSelectionViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Reset at the end of Dispose_DotNet and disposed last in Dispose(bool).
        /// </summary>
        protected readonly PlaneSelectionHolder m_spNativeModel;
        private readonly PlaneSelectionObserverHolder m_spModelObserverImpl;
        private Boolean m_IsDisposed;
        /// <summary>
        /// Built by RegisterCommandDestroyer; invoked once with null at disposal and then set to
        /// null so it cannot fire twice.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds one entry per non-null property assignment, including repeated assignments of the
        /// same value.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Clears all registered commands and properties and releases the native model
        /// </summary>
        private void Dispose_DotNet()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // A single call with null reaches every combined command setter, clearing each
                // registered command.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            // Every setter here is called with null, and null values are never registered, so the
            // list is not modified while it is being enumerated.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            // Happens after commands and properties have been cleared.
            m_spNativeModel.reset();
            if (m_IsDisposed == false)
            {
                m_IsDisposed = true;
            }
        }

        private void Dispose_Native()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes a lock on this instance, so concurrent subscriptions cannot lose
            // an update to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Using a local copy keeps a concurrent unsubscribe from turning the delegate null
            // between the test and the call.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe IToolpathPlaneSelection* RawNativeModel
        {
            get
            {
                IToolpathPlaneSelection* model = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Stored in the same list as scalar destroyers and replayed with null during
        /// Dispose_DotNet.
        /// </summary>
        protected void RegisterPlaneReferencesDestroyer(Action<ZalvoBex.Interop.Planes.PlaneReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Command setters are combined into one multicast delegate rather than added to the list;
        /// three commands each set once give three invocation-list entries, all run by one call.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Wraps the native collection pointer in a new PlaneReferenceViewModelCollection and
        /// passes it to the setter; a property setter such as PlaneReferences then registers its
        /// destroyer and disposes any collection it replaces.
        /// </summary>
        protected unsafe void InitializePlaneReferences(Action<ZalvoBex.Interop.Planes.PlaneReferenceViewModelCollection> setter, IPlaneReferenceCollection* collection)
        {
            setter(new ZalvoBex.Interop.Planes.PlaneReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Safely disposes data owned/contained within the interop class
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // Only explicit disposal releases managed and native holders; the other branch calls
            // the empty Dispose_Native.
            if (disposing)
            {
                try
                {
                    Dispose_DotNet();
                }
                finally
                {
                    // The nested finally blocks ensure the observer holder and then the model
                    // holder are disposed even if an earlier step throws.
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
                Dispose_Native();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize asks the runtime not to finalize this instance after explicit
            // teardown.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
