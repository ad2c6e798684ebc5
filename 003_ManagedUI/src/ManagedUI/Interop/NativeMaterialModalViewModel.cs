/*
 * Base class for material modal view models, built on the same destroyer pattern but around an
 * IMaterialModal pointer. Child properties of string, double, hardness-unit and ISO-group type
 * register destroyers, and disposal calls them with null. After that the native model is reset,
 * and the observer and native handle are disposed in that order.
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
    public partial class NativeMaterialModalViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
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

        public unsafe IMaterialModal* RawNativeModel
        {
            // Dereferences the handle's block again on each read.
            get { return m_spNativeModel.GetMaterialModal(); }
        }


        /// <summary>
        /// All four Register methods feed the same list, so destroyers run in registration order
        /// whatever the child type.
        /// </summary>
        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterHardnessUnitPropertyDestroyer(Action<MaterialModalViewModel.EditableHardnessUnitViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterIsoGroupPropertyDestroyer(Action<MaterialModalViewModel.EditableISOGroupValueViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected readonly NativeMaterialModalHandle m_spNativeModel;
        private readonly NativeModalObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds destroyers of mixed delegate types, which is why internal_Dispose uses
        /// DynamicInvoke with a single null argument; this works because each registered Action
        /// takes one reference-type parameter.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    internal_Dispose();
                }
                finally
                {
                    try
                    {
                        // The inner finally disposes the native handle even if disposing the
                        // observer throws.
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
                // Runs only if some command setter has been attached to this multicast delegate.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate setter in m_PropertyDestroyers)
            {
                // DynamicInvoke checks the null argument against the delegate's parameter type at
                // run time.
                setter.DynamicInvoke(new object[] { null });
            }

            // The reset happens after the child setters have run and before Dispose(bool) disposes
            // the handle itself.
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
            // Suppresses finalization so that a finalizer, if one exists, does not run
            // Dispose(false) after explicit disposal.
            GC.SuppressFinalize(this);
        }
    }
}
