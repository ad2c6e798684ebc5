
/*
 * Builds the toolpath tool reference view model over a native model, passed to its base.
 */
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
