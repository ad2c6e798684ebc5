using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    public partial class CylindricalAnchorEditor
    {
        /// <summary>
        /// Over the native model; each command calls its handler.
        /// </summary>
        public unsafe CylindricalAnchorEditor(IStockSetup.IEditableCylindricalStockAnchorType* model)
            : base(model)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }
    }
}
