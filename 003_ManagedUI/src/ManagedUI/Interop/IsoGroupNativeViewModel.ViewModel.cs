using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class IsoGroupNativeViewModel
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe IsoGroupNativeViewModel(Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableISOGroupValue* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            this.m_spNativeModel = new NativeISOGroupHandle(model);
            this.m_spModelObserverImpl = new NativeObserverHandle(NativeMemory.New<NativeObserverTarget>());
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
