using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ToolPlaneWorkOffsetViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ToolPlaneWorkOffsetViewModelBase(global::IToolpathToolPlaneWorkOffset* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new ToolPlaneWorkOffsetHolder(model);
            m_spModelObserverImpl = new ToolPlaneWorkOffsetObserverHolder(NativeMemory.New<ToolPlaneWorkOffsetObserver>());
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
