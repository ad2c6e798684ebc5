/*
 * Imports files of the VB format through the unchanged base import path.
 */
namespace Editor.ImportExport
{
    public class VisualBasicFileImporter : CodeFileImporterBase
    {
        public VisualBasicFileImporter( VisualBasicFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }
    }
}
