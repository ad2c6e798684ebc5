/*
 * Imports XML files through the unchanged base CodeDocument import path.
 */
namespace Editor.ImportExport
{
    public class XmlFileImporter : CodeFileImporterBase
    {
        public XmlFileImporter( XmlFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }
    }
}
