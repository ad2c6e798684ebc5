using System;
using System.Collections;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class CylinderAxisModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe CylinderAxisModelBase(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylinderAxis* model)
        {
            m_spNativeModel = new CylinderAxisHandle(model);
            m_spModelObserverImpl = new CylinderAxisObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeCylinderAxisObserverVTable>());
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
