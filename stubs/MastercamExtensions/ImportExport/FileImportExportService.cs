// Stand-in for the host application's import/export service (MastercamExtensions.ImportExport).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MastercamExtensions.Infrastructure.Services.ImportExport;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// Finds the importer or exporter for a model type, by the file's extension where several
    /// fit (a format listing "*" takes any extension that no other names), and runs it; failures come back as <see cref="FileImportException"/> or
    /// <see cref="FileExportException"/>.
    /// </summary>
    public class FileImportExportService : IFileImportExportService
    {
        private readonly List<IFileImporter> importers = new List<IFileImporter>( );
        private readonly List<IFileExporter> exporters = new List<IFileExporter>( );
        private readonly IImportExportOptionProvider defaultOptionProvider;

        /// <summary>
        /// The default option provider is used for every call that passes none.
        /// </summary>
        public FileImportExportService( IConfigurableImportExportOptionProvider defaultOptionProvider )
        {
            this.defaultOptionProvider = defaultOptionProvider;
        }

        public IEnumerable<IFileImporter> FileImporters
        {
            get
            {
                return this.importers;
            }
        }

        public IEnumerable<IFileExporter> FileExporters
        {
            get
            {
                return this.exporters;
            }
        }

        public void RegisterFileImporter( IFileImporter importer )
        {
            this.importers.Add( importer );
        }

        public void UnRegisterFileImporter( IFileImporter importer )
        {
            this.importers.Remove( importer );
        }

        public void RegisterFileExporter( IFileExporter exporter )
        {
            this.exporters.Add( exporter );
        }

        /// <summary>
        /// The first importer registered for exactly this type.
        /// </summary>
        public IFileImporter FindDefaultImporter( Type importType )
        {
            return this.importers.FirstOrDefault( i => i.ImportType == importType );
        }

        /// <summary>
        /// The first exporter registered for exactly this type.
        /// </summary>
        public IFileExporter FindDefaultExporter( Type exportType )
        {
            return this.exporters.FirstOrDefault( e => e.ExportType == exportType );
        }

        public T Import<T>( string filePath, out IFileImporter importer, IImportExportOptionProvider optionProvider = null ) where T : class
        {
            var candidates = this.importers.Where( i => typeof( T ).IsAssignableFrom( i.ImportType ) ).ToList( );
            importer = candidates.FirstOrDefault( i => Matches( i.FileFormat, filePath ) )
                ?? candidates.FirstOrDefault( i => i.FileFormat.Extensions.Contains( "*" ) )
                ?? this.FindDefaultImporter( typeof( T ) );
            if ( importer == null )
                throw new FileImportException( "No importer is registered for " + typeof( T ).Name + ": " + filePath, null );

            return this.Import<T>( filePath, importer, optionProvider );
        }

        public T Import<T>( string filePath, IFileImporter importer, IImportExportOptionProvider optionProvider ) where T : class
        {
            try
            {
                return (T)importer.Import( filePath, optionProvider ?? this.defaultOptionProvider );
            }
            catch ( Exception e ) when ( !( e is FileImportException ) )
            {
                throw new FileImportException( filePath + ": " + e.Message, e );
            }
        }

        /// <summary>
        /// Writes the model with the exporter for its type whose format has the path's extension,
        /// else with the default exporter for its type.
        /// </summary>
        public void Export( object model, string filePath )
        {
            if ( model == null )
                throw new ArgumentNullException( nameof( model ) );

            var exporter = FindExporter( this.exporters, model, filePath );
            if ( exporter == null )
                throw new FileExportException( "No exporter is registered for " + model.GetType( ).Name + ": " + filePath, null );

            try
            {
                exporter.Export( model, filePath );
            }
            catch ( Exception e )
            {
                throw new FileExportException( filePath + ": " + e.Message, e );
            }
        }

        /// <summary>
        /// The exporter that <see cref="Export"/> writes the model to the file with, or null.
        /// </summary>
        internal static IFileExporter FindExporter( IEnumerable<IFileExporter> exporters, object model, string filePath )
        {
            var candidates = exporters.Where( e => e.ExportType == model.GetType( ) ).ToList( );
            return candidates.FirstOrDefault( e => Matches( e.FileFormat, filePath ) ) ?? candidates.FirstOrDefault( );
        }

        private static bool Matches( IFileFormat format, string filePath )
        {
            var extension = Path.GetExtension( filePath ?? string.Empty ).TrimStart( '.' );
            return format.Extensions.Any( x => string.Equals( x, extension, StringComparison.OrdinalIgnoreCase ) );
        }
    }
}
