using System;
using System.Collections;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ObservableSafetyZoneBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ObservableSafetyZoneBase(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone* model)
        {
            m_spNativeModel = new SafetyZoneHandle(model);
            this.m_spModelObserverImpl = new NativeResourceHandle(NativeMemory.New<ManagedUI.Interop.NativeFeedData>());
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
