// The part's own half of ToolpathCannedTextViewModel: the constructor over the native model.

namespace ZalvoBex.Interop.Toolpath
{
    public partial class ToolpathCannedTextViewModel
    {
        public unsafe ToolpathCannedTextViewModel(global::IToolpathCannedText* model)
            : base(model)
        {
        }
    }
}
