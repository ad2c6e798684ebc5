using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class AxisCombinationNativeBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe AxisCombinationNativeBase(global::IToolpathAxisCombination* model)
        {
            this.m_PropertyDestroyers = new List<Delegate>();
            this.m_spNativeModel = new AxisCombinationNativeModel(model);
            this.m_spModelObserverImpl = new AxisCombinationModelObserver(NativeMemory.New<global::ModelObserverImpl>());
        }

        /// <summary>
        /// Errors are not kept on this side.
        /// </summary>
        public bool HasErrors => false;

        public IEnumerable GetErrors(string propertyName)
        {
            return Array.Empty<object>();
        }
    }
}
