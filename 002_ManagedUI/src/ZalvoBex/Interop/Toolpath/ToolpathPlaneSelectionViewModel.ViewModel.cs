// The part's own half of ToolpathPlaneSelectionViewModel: the constructor over the native model.

namespace ZalvoBex.Interop.Toolpath
{
    public partial class ToolpathPlaneSelectionViewModel
    {
        public unsafe ToolpathPlaneSelectionViewModel(global::IToolpathPlaneSelection* model)
            : base(model)
        {
        }
    }
}
