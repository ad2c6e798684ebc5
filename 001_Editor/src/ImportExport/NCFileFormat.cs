/*
 * Format mapped to the NC language key for ten NC program extensions, from nc to spf. New files
 * default to "document1.nc" because nc is listed first. NCFileImporter takes this format to build
 * NC documents.
 */
using Editor.Resources.Strings;
using Editor.Models;

namespace Editor.ImportExport
{
    public class NCFileFormat : CodeFileFormatBase
    {
        public NCFileFormat( ) : 
            base(LanguageKey.NC)
        {
            this.Name = FileFormatStrings.NCFileName;
            this.Description = FileFormatStrings.NCFileDescription;
            this.Extensions.Add("nc");
            this.Extensions.Add("ncf");
            this.Extensions.Add("ncl");
            this.Extensions.Add("iso");
            this.Extensions.Add("anc");
            this.Extensions.Add("eia");
            this.Extensions.Add("cnc");
            this.Extensions.Add("min");
            this.Extensions.Add("mpf");
            this.Extensions.Add("spf");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
