/*
 * A concrete tabs view model with no members beyond those of TabsBaseViewModel.
 */
namespace Editor.Options
{
    public class DefaultTextTabsViewModel : TabsBaseViewModel
    {

    }
}
