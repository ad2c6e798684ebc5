/*
 * View model over VBScript options; the parameterless constructor supplies a new empty VBScript
 * instance.
 */
using Editor.Models;

namespace Editor.Options
{
    public class VBScriptViewModel : EditorOptionsViewModel
    {
        public VBScriptViewModel()
           : this(new VBScript())
        { }

        public VBScriptViewModel(VBScript options)
           : base(options)
        {
        }
    }
}
