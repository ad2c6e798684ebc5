/*
 * Imports text files through the unchanged base CodeDocument import path.
 */
namespace Editor.ImportExport
{
    public class TextFileImporter : CodeFileImporterBase
    {
        public TextFileImporter( TextFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }
    }
}
