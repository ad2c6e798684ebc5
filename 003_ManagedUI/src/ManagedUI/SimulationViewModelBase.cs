/*
 * Base view model around a native simulation object. It exposes the raw ISimulation pointer,
 * raises property and error notifications, and keeps callbacks that clear derived properties on
 * release. Command setters are combined into one multicast delegate, and the other property
 * setters are kept in a list. ReleaseModel calls all of them with null so each setter disposes
 * what it holds, and then resets the native handle. Explicit disposal runs ReleaseModel, then
 * disposes the observer, then the native handle; the finalizer path releases nothing at this
 * level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using JobSetup.Interop.MachineGroupSetup;

namespace ManagedUI
{
    namespace Interop
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public unsafe partial class SimulationViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
        {
            protected readonly NativeSimulationHandle m_spNativeModel;
            private readonly NativeSimulationObserver m_spModelObserverImpl;
            private bool m_IsDisposed;
            private Action<ICommand> m_CommandDestroyer;
            /// <summary>
            /// Holds setters with differing parameter types as Delegate, which is why ReleaseModel
            /// calls them through DynamicInvoke.
            /// </summary>
            private readonly List<Delegate> m_PropertyDestroyers;

            private void ReleaseModel()
            {
                Action<ICommand> commandDestroyer = m_CommandDestroyer;
                if (commandDestroyer != null)
                {
                    // Invokes every setter combined by RegisterCommandDestroyer, in registration
                    // order. If one throws, the rest are skipped and the field is not cleared.
                    commandDestroyer(null);
                    m_CommandDestroyer = null;
                }

                // A setter run from this loop must not register another destroyer when handed
                // null. Adding to m_PropertyDestroyers during the foreach makes the enumerator
                // throw.
                foreach (Delegate destroyer in m_PropertyDestroyers)
                {
                    // The single null argument matches any reference-typed setter parameter. An
                    // exception from a setter arrives wrapped in TargetInvocationException.
                    destroyer.DynamicInvoke(new object[] { null });
                }

                // The native model is reset only after the managed wrappers have been cleared and
                // disposed.
                m_spNativeModel.reset();
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            public virtual event PropertyChangedEventHandler PropertyChanged;

            public virtual void RaisePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public virtual bool HasErrors { get; }

            public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

            public ISimulation* RawNativeModel
            {
                get
                {
                    return m_spNativeModel.get();
                }
            }

            protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
            {
                m_PropertyDestroyers.Add(setter);
            }

            protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
            {
                m_PropertyDestroyers.Add(setter);
            }

            protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
            {
                m_PropertyDestroyers.Add(setter);
            }

            protected void RegisterMachineReferencePropertyDestroyer(Action<MachineReferenceCollection> setter)
            {
                m_PropertyDestroyers.Add(setter);
            }

            protected void RegisterPositionPropertyDestroyer(Action<SimulationViewModel.EditablePositionViewModel> setter)
            {
                m_PropertyDestroyers.Add(setter);
            }

            protected void RegisterThreadRenderingPropertyDestroyer(Action<SimulationViewModel.EditableThreadRenderingViewModel> setter)
            {
                m_PropertyDestroyers.Add(setter);
            }

            protected void RegisterCommandDestroyer(Action<ICommand> setter)
            {
                m_CommandDestroyer += setter;
            }

            ~SimulationViewModelBase()
            {
                Dispose(false);
            }

            protected virtual void Dispose(bool disposing)
            {
                // Nested finally blocks make sure the observer and the native handle are disposed
                // even if an earlier step throws. The observer is disposed before the handle.
                if (disposing)
                {
                    try
                    {
                        ReleaseModel();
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
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            public void RaiseErrorsChanged(string propertyName)
            {
                EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
                if (handler != null)
                {
                    handler(this, new DataErrorsChangedEventArgs(propertyName));
                }
            }

            protected void RegisterCollectionPropertyDestroyer(Action<MachineReferenceCollection> setter, IMachineReferenceCollection* collection)
            {
                // Adds nothing to m_PropertyDestroyers. It wraps the native collection pointer,
                // reinterpreted as NativeMachineReference*, in a new MachineReferenceCollection
                // and hands it straight to the setter.
                setter(new MachineReferenceCollection((NativeMachineReference*)collection));
            }
        }
    }
}
