using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class SimulationViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe SimulationViewModelBase(ISimulation* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeSimulationHandle(model);
            m_spModelObserverImpl = new NativeSimulationObserver(NativeMemory.New<SimulationObserverSource>());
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
