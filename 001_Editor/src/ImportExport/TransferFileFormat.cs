/*
 * Format for transfer files that uses the XML language key, so imported documents get that key.
 * New files default to "document1.transfer".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class TransferFileFormat : CodeFileFormatBase
    {
        public TransferFileFormat( ) : 
            base(LanguageKey.XML)
        {
            this.Name = FileFormatStrings.TransferFileName;
            this.Description = FileFormatStrings.TransferFileDescription;
            this.Extensions.Add("transfer");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
