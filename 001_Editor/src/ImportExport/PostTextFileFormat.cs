/*
 * Format for posttext files that uses the XML language key, so imported documents get that key.
 * New files default to "document1.posttext".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class PostTextFileFormat : CodeFileFormatBase
    {
        public PostTextFileFormat( ) : 
            base(LanguageKey.XML)
        {
            this.Name = FileFormatStrings.PostTextFileName;
            this.Description = FileFormatStrings.PostTextFileDescription;
            this.Extensions.Add("posttext");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
