using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ToolReferenceNativeBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ToolReferenceNativeBase(global::IToolpathToolReference* model)
        {
            this.m_PropertyDestroyers = new List<Delegate>();
            this.m_spNativeModel = new global::ToolReferenceNativeHandle(model);
            this.m_spModelObserverImpl = new global::ToolReferenceObserverHandle(NativeMemory.New<ToolReferenceObserverTarget>());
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
