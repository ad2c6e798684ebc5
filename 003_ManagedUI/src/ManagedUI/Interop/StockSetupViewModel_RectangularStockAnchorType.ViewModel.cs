using System;
using System.Collections;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class RectangularAnchorModelBase
    {
        /// <summary>
        /// Wraps the native model: a holder of the model and one of a new observer of it.
        /// </summary>
        protected unsafe RectangularAnchorModelBase(IStockSetup.IEditableRectangularStockAnchorType* model)
        {
            m_spNativeModel = new RectangularAnchorHandle(model);
            m_spModelObserverImpl = new RectangularAnchorObserverHandle(NativeMemory.New<ManagedUI.Interop.RectangularAnchorNativeArgs>());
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
