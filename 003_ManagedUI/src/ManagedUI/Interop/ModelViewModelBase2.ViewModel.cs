using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ModelViewModelBase2
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ModelViewModelBase2(IStockModelReference* model)
        {
            this.m_PropertyDestroyers = new List<Delegate>();
            this.m_spNativeModel = new StockModelReferenceHandle(model);
            this.m_spModelObserverImpl = new ModelObserverHandle(NativeMemory.New<ModelObserverPointer>());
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
