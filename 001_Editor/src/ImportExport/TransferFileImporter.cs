/*
 * Imports transfer files through the unchanged base CodeDocument import path.
 */
namespace Editor.ImportExport
{
    public class TransferFileImporter : CodeFileImporterBase
    {
        public TransferFileImporter( TransferFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }
    }
}
