// The part's own half of PlaneSelectionViewModel: the constructor over the native model.

namespace ZalvoBex.Interop.Planes
{
    public partial class PlaneSelectionViewModel
    {
        public unsafe PlaneSelectionViewModel(global::IPlaneSelection* model)
            : base(model)
        {
        }
    }
}
