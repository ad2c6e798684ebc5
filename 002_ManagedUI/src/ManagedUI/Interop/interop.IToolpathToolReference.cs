/*
 * Base for a WPF-bindable tool-reference view model over a native tool-reference object reached
 * through ToolReferenceNativeHandle. It raises PropertyChanged and ErrorsChanged for bindings, and
 * for teardown it keeps a multicast command destroyer and a list of property destroyers. Disposing
 * with true first runs DestroyViewModels, which invokes each destroyer with null and then resets
 * the native pointer. Only after that are the observer handle and the native handle disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ToolReferenceNativeBase :
        INotifyPropertyChanged,
        INotifyDataErrorInfo,
        IDisposable
    {
        protected readonly global::ToolReferenceNativeHandle m_spNativeModel;
        private readonly global::ToolReferenceObserverHandle m_spModelObserverImpl;

        /// <summary>
        /// Synchronized accessors lock on this while a handler is combined or removed.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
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

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Nothing is raised when nobody has subscribed.
            m_PropertyChanged?.Invoke(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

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

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            m_ErrorsChanged?.Invoke(value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Taken from the handle on each access, not cached.
        /// </summary>
        public unsafe global::IToolpathToolReference* RawNativeModel
        {
            get
            {
                global::IToolpathToolReference* result = m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return result;
            }
        }

        private unsafe void DestroyViewModels()
        {
            object[] args;
            // Calling with null asks each combined command setter to drop its command. The field
            // is then cleared, so a later teardown skips this step.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // Each entry is called with a single null argument through DynamicInvoke, because the
            // entries are stored untyped.
            List<Delegate>.Enumerator propertyDestroyer = this.m_PropertyDestroyers.GetEnumerator();
            if (propertyDestroyer.MoveNext())
            {
                do
                {
                    Delegate delegate1 = (Delegate)propertyDestroyer.Current;
                    args = new object[]{null};
                    delegate1.DynamicInvoke(args);
                }
                while (propertyDestroyer.MoveNext());
            }
            // Runs only if every destroyer returned without throwing.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                // The observer and native handles are disposed in nested finally blocks, so a
                // throw from DestroyViewModels or from the observer still lets the native handle
                // be disposed.
                try
                {
                    this.DestroyViewModels();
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Holds destroyers of varying delegate types, hence List&lt;Delegate&gt;.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
    }
}
