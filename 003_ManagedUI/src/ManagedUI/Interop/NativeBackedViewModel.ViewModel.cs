using System;
using System.Collections;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class NativeBackedViewModel
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe NativeBackedViewModel(IFixtureReference* model)
        {
            m_spNativeModel = new NativeFixtureReferenceHandle(model);
            m_spModelObserverImpl = new NativeModelObserver(NativeMemory.New<ManagedUI.Interop.NativeFixtureReferenceAdapter>());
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
