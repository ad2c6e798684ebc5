using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class StockModelListViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe StockModelListViewModelBase(IStockModelListModal* model)
        {
            this.m_PropertyDestroyers = new List<Delegate>();
            this.m_spNativeModel = new StockModelListHandle(model);
            this.m_spModelObserverImpl = new ListObserverHandle(NativeMemory.New<ListObserverPointer>());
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
