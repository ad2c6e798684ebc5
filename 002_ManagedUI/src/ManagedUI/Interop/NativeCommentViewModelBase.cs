/*
 * Base view model that exposes a native IToolpathComment through a NativeCommentPointer and
 * supplies the change-notification, error-notification and teardown plumbing used by derived view
 * models such as ToolpathCommentViewModel. Derived property setters register themselves here. On
 * explicit disposal these setters are replayed with null so each child view model is swapped out
 * and disposed. After that the native model is reset, the observer holder is disposed, and the
 * model holder is disposed last. The disposing-false path does no work in this class.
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
    /// Base ViewModel wrapping the native toolpath comment model
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeCommentViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the native comment model; disposal first resets it in Dispose_DotNet and then
        /// disposes it as the final step of Dispose(bool).
        /// </summary>
        protected readonly NativeCommentPointer m_spNativeModel;
        private readonly CommentObserverPointer m_spModelObserverImpl;
        private Boolean m_IsDisposed;
        /// <summary>
        /// When set, Dispose_DotNet calls this once with null and then clears it, so a second
        /// disposal does not call it again.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Gets one entry per non-null assignment in a derived setter, so a property set twice has
        /// two entries; entries have different delegate types and are stored as Delegate.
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
            // Each entry is a derived setter, invoked with null, that stores null, raises
            // PropertyChanged and disposes the old child. Because null is never registered,
            // nothing is added to this list during the loop, which would otherwise break the
            // enumeration. Duplicates are harmless: for OutputComment set twice, the first call
            // clears and disposes it, and the second finds the field already null and does
            // nothing.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
                propertyDestroyer.DynamicInvoke(new object[] { null });
            // Runs only after every child view model has been released.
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
            // Synchronized locks this instance, so concurrent add and remove calls cannot
            // overwrite each other's Combine or Remove result.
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
            // Reading the field once into a local means a handler removed on another thread after
            // the null test cannot leave a null delegate to be invoked.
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

        public unsafe IToolpathComment* RawNativeModel
        {
            get
            {
                IToolpathComment* model = m_spNativeModel.get();
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Called by derived setters for every non-null value; the stored setter is replayed with
        /// null during Dispose_DotNet.
        /// </summary>
        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter)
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
            // Only the explicit path tears down managed objects; the other branch runs
            // Dispose_Native, which is empty.
            if (disposing)
            {
                try
                {
                    Dispose_DotNet();
                }
                finally
                {
                    // The nested finally blocks dispose the observer holder and then the model
                    // holder even if an earlier step throws.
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
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
