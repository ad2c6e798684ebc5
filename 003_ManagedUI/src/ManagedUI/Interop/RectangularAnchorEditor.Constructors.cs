using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class RectangularAnchorEditor
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe RectangularAnchorEditor(IStockSetup.IEditableRectangularStockAnchorType* model)
            : base(model)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
