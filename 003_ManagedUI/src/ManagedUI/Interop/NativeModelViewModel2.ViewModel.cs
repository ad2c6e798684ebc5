using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class NativeModelViewModel2
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe NativeModelViewModel2(IMaterialModal.IEditableHardnessUnit* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            this.m_spNativeModel = new global::NativeHardnessUnitHandle(model);
            this.m_spModelObserverImpl = new global::NativeObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeHardnessUnitAdapter>());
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
