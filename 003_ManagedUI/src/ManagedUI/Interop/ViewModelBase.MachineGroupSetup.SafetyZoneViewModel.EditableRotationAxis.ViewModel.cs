// The part's own halves of the view-model bases in ViewModelBase.MachineGroupSetup.SafetyZoneViewModel.EditableRotationAxis.cs: their constructors and the
// data-error members.
using System;
using System.Collections;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class ObservableRotationAxisBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe ObservableRotationAxisBase(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableRotationAxis* model)
        {
            m_spNativeModel = new RotationAxisHandle(model);
            m_spModelObserverImpl = new RotationAxisObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeRotationAxisObserverTarget>());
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
