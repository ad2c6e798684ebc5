using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ReferenceViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ReferenceViewModelBase(IMasterModelReference* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeReferenceHandle(model);
            m_spModelObserverImpl = new ReferenceModelObserver(NativeMemory.New<NativeReferenceObserver>());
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

namespace ManagedUI.Interop
{
    public partial class MasterModelViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe MasterModelViewModelBase(Cnc.JobSetup.MachineGroupSetup.Observable.IMasterModel* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new MasterModelHandle(model);
            m_spModelObserverImpl = new MasterModelObserver(NativeMemory.New<NativeMasterModelObserver>());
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
