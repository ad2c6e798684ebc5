using System;
using System.Collections;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class CylindricalAnchorModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe CylindricalAnchorModelBase(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylindricalStockAnchorType* model)
        {
            m_spNativeModel = new CylindricalAnchorHandle(model);
            m_spModelObserverImpl = new CylindricalAnchorObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeObserverVTable>());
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
