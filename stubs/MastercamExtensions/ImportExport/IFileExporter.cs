// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
using System;
using System.IO;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// Writes a model of <see cref="ExportType"/> in one format.
    /// </summary>
    public interface IFileExporter
    {
        Type ExportType { get; }

        IFileFormat FileFormat { get; }

        bool Export( object model, string filePath );

        bool Export( object model, Stream outputStream );
    }
}
