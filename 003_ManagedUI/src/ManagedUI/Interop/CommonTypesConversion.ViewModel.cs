using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class NativeModelViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe NativeModelViewModelBase(Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new WorkholdingHandle(model);
            m_spModelObserverImpl = new WorkholdingObserverHandle(NativeMemory.New<NativeSettingsSource>());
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
