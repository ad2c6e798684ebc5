using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
    public partial class CylindricalAnchorViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        protected unsafe CylindricalAnchorViewModel(IStockSetup.IEditableCylindricalStockAnchorType* model)
            : base(model)
        {
        }
    }
}
