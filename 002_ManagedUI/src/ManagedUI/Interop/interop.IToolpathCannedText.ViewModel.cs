// The part's own halves of the view-model bases in interop.IToolpathCannedText.cs: their constructors and the
// data-error members.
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
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::CannedTextNativeHandle(model);
            m_spModelObserverImpl = new global::CannedTextObserverHandle(NativeMemory.New<CannedTextObserverTarget>());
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
