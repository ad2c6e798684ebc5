// The part's own half of ToolpathCommentViewModel: the constructor over the native model.

namespace ZalvoBex.Interop.Toolpath
{
    public partial class ToolpathCommentViewModel
    {
        public unsafe ToolpathCommentViewModel(global::IToolpathComment* model)
            : base(model)
        {
        }
    }
}
