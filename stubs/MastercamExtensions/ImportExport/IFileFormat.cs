// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
using System.Collections.Generic;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// A named file format with its extensions and the default path of a new file.
    /// </summary>
    public interface IFileFormat
    {
        string Name { get; }

        string Description { get; }

        IList<string> Extensions { get; }

        string DefaultFilePath { get; }

        string DefaultFileExtension { get; }
    }
}
