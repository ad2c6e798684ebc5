/*
 * View model for the NC file extensions page; it adds nothing to its base class.
 */
namespace Editor.Options
{
    public class NCFileExtensionsViewModel : FileExtensionsBaseViewModel
    {
        public NCFileExtensionsViewModel()
        {
        }
    }
}
