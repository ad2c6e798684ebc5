
/*
 * Builds the toolpath axis combination view model over a native model, passed to its base.
 */
namespace ZalvoBex.Interop.Toolpath
{
    public partial class ToolpathAxisCombinationViewModel
    {
        public unsafe ToolpathAxisCombinationViewModel(global::IToolpathAxisCombination* model)
            : base(model)
        {
        }
    }
}
