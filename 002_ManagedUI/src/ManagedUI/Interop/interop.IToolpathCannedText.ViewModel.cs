using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class CannedTextNativeBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe CannedTextNativeBase(global::IToolpathCannedText* model)
        {
            this.m_PropertyDestroyers = new List<Delegate>();
            this.m_spNativeModel = new global::CannedTextNativeHandle(model);
            this.m_spModelObserverImpl = new global::CannedTextObserverHandle(NativeMemory.New<CannedTextObserverTarget>());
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
