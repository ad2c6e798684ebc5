/*
 * Tab options view model for VBScript, adding nothing to its base.
 */
using Editor.Models;

namespace Editor.Options
{
    public class VBScriptTabsViewModel : TabsBaseViewModel
    {
    }
}
