/*
 * Base for a WPF-bindable canned-text view model that sits on a native canned-text object held
 * through CannedTextNativeHandle. It raises PropertyChanged and ErrorsChanged for bindings.
 * Derived properties register destroyer delegates whenever they receive a non-null collection or
 * command. Teardown runs in a fixed order: DestroyViewModels invokes every destroyer with null,
 * which clears and disposes the child view models, and then resets the native pointer. The
 * observer handle and then the native handle are disposed after that.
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
    public partial class CannedTextNativeBase :
        INotifyPropertyChanged,
        INotifyDataErrorInfo,
        IDisposable
    {
        protected readonly global::CannedTextNativeHandle m_spNativeModel;
        private readonly global::CannedTextObserverHandle m_spModelObserverImpl;

        /// <summary>
        /// Subscriber chain; add and remove lock on this through MethodImplOptions.Synchronized, so
        /// concurrent subscriptions don't overwrite each other.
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
            // When nobody has subscribed the field is null and nothing is raised.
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
        /// Read from the handle on every access rather than cached.
        /// </summary>
        public unsafe global::IToolpathCannedText* RawNativeModel
        {
            get
            {
                global::IToolpathCannedText* result = m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Adds one entry per call with no duplicate check; derived setters call this on every
        /// non-null assignment.
        /// </summary>
        protected void RegisterCannedTextDestroyer(Action<ZalvoBex.Interop.Toolpath.CannedTextReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCannedTextOptionDestroyer(Action<ZalvoBex.Interop.Toolpath.CannedTextOptionReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Commands share one multicast delegate, so a single null invocation in DestroyViewModels
        /// reaches every registered command setter.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        protected unsafe void AssignCannedText(Action<ZalvoBex.Interop.Toolpath.CannedTextReferenceViewModelCollection> setter, global::ICannedTextReferenceCollection* collection)
        {
            // Wraps the native collection in a new view-model collection and passes it to the
            // setter, which disposes the collection it replaces.
            setter(new ZalvoBex.Interop.Toolpath.CannedTextReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        protected unsafe void AssignCannedTextOptions(Action<ZalvoBex.Interop.Toolpath.CannedTextOptionReferenceViewModelCollection> setter, global::ICannedTextOptionReferenceCollection* collection)
        {
            setter(new ZalvoBex.Interop.Toolpath.CannedTextOptionReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        private unsafe void DestroyViewModels()
        {
            object[] args;
            // The field is cleared after the call, so a repeated teardown does not invoke the
            // command setters again.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // The list does not change during this loop: setters add entries only for non-null
            // values, and each destroyer here passes null. This matters because a List enumerator
            // throws if the list is modified while it is being enumerated.
            List<Delegate>.Enumerator propertyDestroyer = this.m_PropertyDestroyers.GetEnumerator();
            if (propertyDestroyer.MoveNext())
            {
                do
                {
                    Delegate delegate1 = (Delegate)propertyDestroyer.Current;
                    args = new object[]{null};
                    // DynamicInvoke is used because the list stores destroyers of different
                    // collection types as plain Delegate.
                    delegate1.DynamicInvoke(args);
                }
                while (propertyDestroyer.MoveNext());
            }
            // Reached only if every destroyer returned normally; an exception from a destroyer
            // skips this, but Dispose still goes on to the handles.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Nested finally blocks dispose the observer and then the native handle even when an
            // earlier step throws; a false argument does nothing.
            if (A_0)
            {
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
        /// Typed List&lt;Delegate&gt; so that destroyers for both collection types fit in one list.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
    }
}
