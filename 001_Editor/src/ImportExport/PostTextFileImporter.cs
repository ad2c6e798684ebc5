/*
 * Imports posttext files through the unchanged base CodeDocument import path.
 */
namespace Editor.ImportExport
{
    public class PostTextFileImporter : CodeFileImporterBase
    {
        public PostTextFileImporter( PostTextFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }
    }
}
