using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
    public partial class RectangularAnchorViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        protected unsafe RectangularAnchorViewModel(IStockSetup.IEditableRectangularStockAnchorType* model)
            : base(model)
        {
        }
    }
}
