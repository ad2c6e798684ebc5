// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
using System;
using System.IO;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// Reads a file of one format into a model of <see cref="ImportType"/>.
    /// </summary>
    public interface IFileImporter
    {
        Type ImportType { get; }

        IFileFormat FileFormat { get; }

        object Import( string filePath, IImportExportOptionProvider optionProvider );

        object Import( Stream inputStream, IImportExportOptionProvider optionProvider );
    }
}
