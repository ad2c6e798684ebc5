/*
 * Format for log files with the LOG language key, which makes CodeFileImporterBase decode them as
 * UTF-8. New files default to "document1.log".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class LogFileFormat : CodeFileFormatBase
    {
        public LogFileFormat( ) : 
            base(LanguageKey.LOG)
        {
            this.Name = FileFormatStrings.LogFileName;
            this.Description = FileFormatStrings.LogFileDescription;
            this.Extensions.Add("log");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
