using System;
using System.Collections;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ObservableShapeTypeBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ObservableShapeTypeBase(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableShapeType* model)
        {
            m_spNativeModel = new ShapeTypeHandle(model);
            this.m_spModelObserverImpl = new ShapeTypeObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeShapeTypeObserverTarget>());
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
