/*
 * Base view model that exposes a native IToolpathToolPlaneWorkOffset through a
 * ToolPlaneWorkOffsetHolder and provides the shared event and teardown logic. Derived setters
 * register offset-method and integer destroyers in a list, which is replayed with null on explicit
 * disposal so each child is cleared and disposed. The native model is then reset. After that the
 * observer holder and the model holder are disposed in turn, each step guarded by finally.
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
    /// Base ViewModel wrapping the native toolpath tool plane work offset model
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ToolPlaneWorkOffsetViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Reset during Dispose_DotNet, then disposed as the last step of Dispose(bool).
        /// </summary>
        protected readonly ToolPlaneWorkOffsetHolder m_spNativeModel;
        private readonly ToolPlaneWorkOffsetObserverHolder m_spModelObserverImpl;
        private Boolean m_IsDisposed;
        /// <summary>
        /// Invoked once with null when non-null, then cleared so a later disposal skips it.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Gets an entry for every non-null assignment in a derived setter, so the same property
        /// can appear more than once.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Clears all registered properties and releases the native model
        /// </summary>
        private void Dispose_DotNet()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            // Each delegate is called with a single null argument; since null is never registered,
            // the list does not change during the loop, and repeated entries find their field
            // already null.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            // Follows the release of all child view models.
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
            // Synchronized locks this instance while the combined delegate is rebuilt, so
            // concurrent add and remove calls cannot overwrite each other.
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
            // The local copy protects against a handler being removed between the null test and
            // the call.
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

        public unsafe IToolpathToolPlaneWorkOffset* RawNativeModel
        {
            get
            {
                // Returns the model pointer read from the holder, and KeepAlive holds this view
                // model and its holder alive until the read finishes.
                IToolpathToolPlaneWorkOffset* model = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Stored as Delegate alongside integer destroyers and replayed with null during
        /// Dispose_DotNet.
        /// </summary>
        protected void RegisterOffsetMethodDestroyer(Action<ZalvoBex.Interop.Toolpath.ToolpathToolPlaneWorkOffsetViewModel.EditableOffsetMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Safely disposes data owned/contained within the interop class
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // The disposing-false branch only runs the empty Dispose_Native.
            if (disposing)
            {
                try
                {
                    Dispose_DotNet();
                }
                finally
                {
                    // The nested finally blocks ensure the observer holder and then the model
                    // holder are disposed even if Dispose_DotNet throws.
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
            // disposal.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
