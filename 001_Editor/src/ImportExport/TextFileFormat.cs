/*
 * Format using the TEXT language key for txt, ini and nci files, plus a "*" entry. The default new
 * file path is "document1.txt", built from the first extension.
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class TextFileFormat : CodeFileFormatBase
    {
        public TextFileFormat( ) : 
            base(LanguageKey.TEXT)
        {
            this.Name = FileFormatStrings.TextFileName;
            this.Description = FileFormatStrings.TextFileDescription;
            this.Extensions.Add("txt");
            this.Extensions.Add("ini");
            this.Extensions.Add("nci");
            this.Extensions.Add("*");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
