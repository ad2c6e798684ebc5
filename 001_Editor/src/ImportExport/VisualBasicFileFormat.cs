/*
 * Format using the VB language key for vb, cls, bas, frm and vdp files. The default new file path
 * is "document1.vb" because vb is listed first.
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class VisualBasicFileFormat : CodeFileFormatBase
    {
        public VisualBasicFileFormat( ) : 
            base(LanguageKey.VB)
        {
            this.Name = FileFormatStrings.MicrosoftVBFileName;
            this.Description = FileFormatStrings.MicrosoftVBFileDescription;
            this.Extensions.Add("vb");
            this.Extensions.Add("cls");
            this.Extensions.Add("bas");
            this.Extensions.Add("frm");
            this.Extensions.Add("vdp");

            this.DefaultFilePath = "document1." + this.Extensions[0];
        }
    }
}
