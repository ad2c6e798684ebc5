
/*
 * Builds the toolpath comment view model over a native model, passed to its base.
 */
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
