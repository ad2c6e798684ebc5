using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class PositionViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe PositionViewModelBase(ISimulation.IEditablePosition* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativePositionHandle(model);
            m_spModelObserverImpl = new NativePositionObserver(NativeMemory.New<PositionObserverSource>());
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
