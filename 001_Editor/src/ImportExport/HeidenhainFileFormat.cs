/*
 * Format mapped to the NC language key for the extensions h, hh and hnc. The default new file path
 * is built from the first, giving "document1.h".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class HeidenhainFileFormat : CodeFileFormatBase
    {
        public HeidenhainFileFormat( ) : 
            base(LanguageKey.NC)
        {
            this.Name = FileFormatStrings.HeidenhainFileName;
            this.Description = FileFormatStrings.HeidenhainFileDescription;

            this.Extensions.Add("h");
            this.Extensions.Add("hh");
            this.Extensions.Add("hnc");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
