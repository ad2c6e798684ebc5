// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
using System;
using System.Collections.Generic;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// The host's registry of importers and exporters, through which files are opened and saved.
    /// </summary>
    public interface IFileImportExportService
    {
        IEnumerable<IFileImporter> FileImporters { get; }

        IEnumerable<IFileExporter> FileExporters { get; }

        void RegisterFileImporter( IFileImporter importer );

        void UnRegisterFileImporter( IFileImporter importer );

        void RegisterFileExporter( IFileExporter exporter );

        IFileImporter FindDefaultImporter( Type importType );

        IFileExporter FindDefaultExporter( Type exportType );

        T Import<T>( string filePath, out IFileImporter importer, IImportExportOptionProvider optionProvider = null ) where T : class;

        T Import<T>( string filePath, IFileImporter importer, IImportExportOptionProvider optionProvider ) where T : class;

        void Export( object model, string filePath );
    }
}
