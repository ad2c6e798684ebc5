// The part's own half of ToolpathAxisCombinationViewModel: the constructor over the native model.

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
