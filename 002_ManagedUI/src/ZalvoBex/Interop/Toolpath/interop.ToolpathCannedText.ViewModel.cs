
/*
 * Builds the toolpath canned text view model over a native model, passed to its base.
 */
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
