using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class NativeCommentViewModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe NativeCommentViewModelBase(global::IToolpathComment* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeCommentPointer(model);
            m_spModelObserverImpl = new CommentObserverPointer(NativeMemory.New<global::ModelObserverImpl>());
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
