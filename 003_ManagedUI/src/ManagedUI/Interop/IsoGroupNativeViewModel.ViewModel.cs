// The part's own halves of the view-model bases in IsoGroupNativeViewModel.cs: their constructors and the
// data-error members.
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
            m_spNativeModel = new NativeISOGroupHandle(model);
            m_spModelObserverImpl = new NativeObserverHandle(NativeMemory.New<NativeObserverTarget>());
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
