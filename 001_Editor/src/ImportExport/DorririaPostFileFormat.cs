/*
 * Format for post files with the POST language key and five extensions. The default new file path
 * uses the first extension, giving "document1.pst".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class DorririaPostFileFormat : CodeFileFormatBase
    {
        public DorririaPostFileFormat( ) : 
            base(LanguageKey.POST)
        {
            this.Name = FileFormatStrings.PostFileName;
            this.Description = FileFormatStrings.PostFileDescription;
            this.Extensions.Add("pst");
            this.Extensions.Add("set");
            this.Extensions.Add("psm");
            this.Extensions.Add("mcpost");
            this.Extensions.Add("mcdpost");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
