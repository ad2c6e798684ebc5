// The part's own half of ToolpathToolReferenceViewModel: the constructor over the native model.

namespace ZalvoBex.Interop.Toolpath
{
    public partial class ToolpathToolReferenceViewModel
    {
        public unsafe ToolpathToolReferenceViewModel(global::IToolpathToolReference* model)
            : base(model)
        {
        }
    }
}
