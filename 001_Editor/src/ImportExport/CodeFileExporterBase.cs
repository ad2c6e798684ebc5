/*
 * Writes a CodeDocument's text to a file or stream using the document's own encoding. ExportType
 * comes from the virtual GetExportType, so subclasses can advertise a narrower document type
 * without changing how text is written.
 */
using System;
using System.IO;
using MastercamExtensions.ImportExport;
using Editor.Models;

namespace Editor.ImportExport
{
    public class CodeFileExporterBase : IFileExporter
    {
        public CodeFileExporterBase( IFileFormat fileFormat )
        {
            this.FileFormat = fileFormat;
        }

        protected virtual Type GetExportType( )
        {
            return typeof( CodeDocument );
        }

        public Type ExportType
        {
            get
            {
                return this.GetExportType( );
            }
        }

        public IFileFormat FileFormat { get; 
            protected set; }

        public bool Export( object model, string filePath )
        {
            if ( filePath == null )
                throw new ArgumentNullException( "filePath" );

            // FileMode.Create creates or truncates the file, and FileShare.None blocks other opens
            // while writing.
            using ( var outputStream = new FileStream( filePath, FileMode.Create, FileAccess.Write, FileShare.None ) )
            {
                this.Export( model, outputStream );
            }

            return true;
        }

        public bool Export( object model, Stream outputStream )
        {
            var document = model as CodeDocument;

            if ( document == null )
                return false;

            // Disposing this writer also closes the caller's outputStream, so that stream cannot
            // be reused after export.
            using ( StreamWriter sw = new StreamWriter( outputStream, document.Encoding ) )
            {
                sw.Write( document.Text );
                sw.Flush( );
                sw.Close( );
            }

            return true;
        }
    }
}
