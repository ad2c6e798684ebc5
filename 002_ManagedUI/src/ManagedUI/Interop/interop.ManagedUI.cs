/*
 * Base for a WPF-bindable axis-combination view model over a native axis-combination object held
 * in AxisCombinationNativeModel. It raises PropertyChanged and ErrorsChanged for bindings.
 * RegisterPropertyDestroyer and AssignCollection let a derived property take a native reference
 * collection wrapped as a view-model collection and get it cleared at teardown. Dispose with true
 * runs DestroyViewModels, which invokes the destroyers with null and resets the native model, and
 * then disposes the observer and the native model in that order.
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
    public partial class AxisCombinationNativeBase :
        INotifyPropertyChanged,
        INotifyDataErrorInfo,
        IDisposable
    {
        protected readonly AxisCombinationNativeModel m_spNativeModel;
        private readonly AxisCombinationModelObserver m_spModelObserverImpl;

        /// <summary>
        /// Add and remove are synchronized on this, so concurrent subscriptions don't lose
        /// handlers.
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
            // A null chain means no subscribers, and nothing is raised.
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

        public unsafe global::IToolpathAxisCombination* RawNativeModel
        {
            get
            {
                // Queried from the model each time, so it reflects the current native pointer.
                global::IToolpathAxisCombination* result = m_spNativeModel.@get();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action<ZalvoBex.Interop.Toolpath.AxisCombinationReferenceViewModelCollection> setter)
        {
            // Every call appends, even for a setter already in the list; repeated entries are
            // harmless because a second null assignment finds the field already null and changes
            // nothing.
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected unsafe void AssignCollection(Action<ZalvoBex.Interop.Toolpath.AxisCombinationReferenceViewModelCollection> setter, global::IAxisCombinationReferenceCollection* collection)
        {
            // The new wrapper goes straight to the setter, which takes ownership and disposes the
            // collection it replaces.
            setter(new ZalvoBex.Interop.Toolpath.AxisCombinationReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        private unsafe void DestroyViewModels()
        {
            object[] args;
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Invoking with null clears every command combined through the multicast delegate;
                // nulling the field afterwards keeps a second teardown from repeating this.
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // The destroyers pass null, and setters append only for non-null values, so the list
            // stays unchanged while it is being enumerated.
            List<Delegate>.Enumerator propertyDestroyer = this.m_PropertyDestroyers.GetEnumerator();
            if (propertyDestroyer.MoveNext())
            {
                do
                {
                    Delegate delegate1 = (Delegate)propertyDestroyer.Current;
                    args = new object[]{null};
                    // The argument array holds one null because each destroyer takes exactly one
                    // collection parameter.
                    delegate1.DynamicInvoke(args);
                }
                while (propertyDestroyer.MoveNext());
            }
            // Follows the destroyers, so the child collections are released before the native
            // object is cleared.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // The nested finally chain still disposes the observer and the native model if
            // DestroyViewModels throws; nothing is done for false.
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

        private readonly List<Delegate> m_PropertyDestroyers;
    }
}
