using System;
using System.Collections;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class NativeMaterialModalViewModel
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe NativeMaterialModalViewModel(IMaterialModal* model)
        {
            m_spNativeModel = new NativeMaterialModalHandle(model);
            m_spModelObserverImpl = new NativeModalObserver(NativeMemory.New<ManagedUI.Interop.NativeMaterialModalAdapter>());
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
