/*
 * Format using the XML language key for xml and resx files. New files default to "document1.xml",
 * built from the first extension.
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class XmlFileFormat : CodeFileFormatBase
    {
        public XmlFileFormat( ) : 
            base(LanguageKey.XML)
        {
            this.Name = FileFormatStrings.XmlFileName;
            this.Description = FileFormatStrings.XmlFileDescription;
            this.Extensions.Add("xml");
            this.Extensions.Add("resx");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
