/*
 * Imports log files entirely through the base CodeDocument import path.
 */
namespace Editor.ImportExport
{
    public class LogFileImporter : CodeFileImporterBase
    {
        public LogFileImporter( LogFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }
    }
}
