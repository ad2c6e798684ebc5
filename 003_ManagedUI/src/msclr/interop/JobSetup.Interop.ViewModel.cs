using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class NativeModelViewModel
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe NativeModelViewModel(Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::PreviewSettingsPointer(model);
            m_spModelObserverImpl = new global::ModelObserverHandle(NativeMemory.New<ManagedUI.Interop.afl>());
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

namespace ManagedUI.Interop
{
    public partial class FixtureNativeViewModel
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe FixtureNativeViewModel(Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* model)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::FixturePreviewPointer(model);
            m_spModelObserverImpl = new global::FixtureObserverHandle(NativeMemory.New<ManagedUI.Interop.bt>());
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
