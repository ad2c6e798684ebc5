/*
 * Format describing program files with extension exe; it has no language key and no default file
 * path.
 */
using MastercamExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class ExeFileFormat : FileFormatBase
    {
        public ExeFileFormat( )
        {
            this.Name = "Program File";
            this.Description = "Application";
            this.Extensions.Add( "exe" );

            this.DefaultFilePath = string.Empty;
        }
    }
}
