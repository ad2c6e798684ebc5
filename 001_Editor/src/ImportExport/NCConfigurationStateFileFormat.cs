/*
 * Format for NC configuration files with the single extension ncconfig. Unlike the document
 * formats, it carries no language key, and it defaults to "Default.ncconfig".
 */
using MastercamExtensions.ImportExport;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class NCConfigurationStateFileFormat : FileFormatBase
    {
        public NCConfigurationStateFileFormat( )
        {
            this.Name = FileFormatStrings.NCConfigurationFileName;
            this.Description = FileFormatStrings.NCConfigurationFileDescription;
            this.Extensions.Add( "ncconfig" );

            this.DefaultFilePath = "Default." + this.Extensions[ 0 ];
        }
    }
}
