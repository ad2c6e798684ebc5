
/*
 * Builds the toolpath plane selection view model over a native model, passed to its base.
 */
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
