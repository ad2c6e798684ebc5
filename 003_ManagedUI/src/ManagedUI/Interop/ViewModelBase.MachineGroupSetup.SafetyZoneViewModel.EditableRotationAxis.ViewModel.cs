using System;
using System.Collections;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ObservableRotationAxisBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ObservableRotationAxisBase(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableRotationAxis* model)
        {
            m_spNativeModel = new RotationAxisHandle(model);
            this.m_spModelObserverImpl = new RotationAxisObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeRotationAxisObserverTarget>());
        }

        /// <summary>
        /// Errors are not kept on this side.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            return Array.Empty<object>();
        }
    }
}
