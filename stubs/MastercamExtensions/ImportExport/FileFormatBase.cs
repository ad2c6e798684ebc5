// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
using System.Collections.Generic;
using System.IO;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// Holds a format's name, description, extensions and default file path.
    /// </summary>
    public abstract class FileFormatBase : IFileFormat
    {
        public string Name { get; protected set; }

        public string Description { get; protected set; }

        public IList<string> Extensions { get; } = new List<string>( );

        public string DefaultFilePath { get; protected set; }

        /// <summary>
        /// The extension of the default file path, without its dot.
        /// </summary>
        public string DefaultFileExtension
        {
            get
            {
                return Path.GetExtension( this.DefaultFilePath ?? string.Empty ).TrimStart( '.' );
            }
        }
    }
}
