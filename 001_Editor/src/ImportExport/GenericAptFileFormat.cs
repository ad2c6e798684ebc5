/*
 * Format mapped to the NC language key for apt and apt2 files. The default new file path is built
 * from the first extension, giving "document1.apt".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class GenericAptFileFormat : CodeFileFormatBase
    {
        public GenericAptFileFormat( ) : 
            base(LanguageKey.NC)
        {
            this.Name = FileFormatStrings.GenericAPTFileName;
            this.Description = FileFormatStrings.GenericAPTFileDescription;
            this.Extensions.Add("apt");
            this.Extensions.Add("apt2");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
