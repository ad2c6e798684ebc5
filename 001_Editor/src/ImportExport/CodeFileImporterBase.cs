/*
 * Reads a file or stream into a new CodeDocument. The stream overload creates the document through
 * CreateCodeDocument, copies the format's LanguageKey, picks a default encoding and hands off to
 * SetTextAndEncoding. The path overload then records the file path. Subclasses override these
 * hooks to produce NC documents or to decode differently.
 */
using System;
using System.IO;
using System.Text;
using MastercamExtensions.ImportExport;
using Editor.Models;

namespace Editor.ImportExport
{
    public abstract class CodeFileImporterBase : IFileImporter
    {
        protected CodeFileImporterBase( IFileFormat fileFormat )
        {
            this.FileFormat = fileFormat;
        }

        public Type ImportType
        {
            get
            {
                return this.GetImportType( );
            }
        }

        public IFileFormat FileFormat { get; 
        }

        public object Import( string filePath, IImportExportOptionProvider optionProvider )
        {
            if ( filePath == null )
                throw new ArgumentNullException( "filePath" );
            if ( optionProvider == null )
                throw new ArgumentNullException( "optionProvider" );

            object result;
            using ( var inputStream = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
            {
                result = this.Import( inputStream, optionProvider );
            }

            // Only CodeDocument results get the path. IsModified is cleared again after FilePath
            // is set, so the newly opened file starts unmodified.
            var codeDocument = result as CodeDocument;
            if ( codeDocument != null )
            {
                codeDocument.FilePath = filePath;
                codeDocument.IsModified = false;
            }

            return result;
        }

        public object Import( Stream inputStream, IImportExportOptionProvider optionProvider )
        {
            if ( inputStream == null )
                throw new ArgumentNullException( "inputStream" );
            if ( optionProvider == null )
                throw new ArgumentNullException( "optionProvider" );

            var codeDocument = this.CreateCodeDocument( );

            {
                // The language key must be set before the encoding choice below, which tests it
                // for LOG.
                var cfff = this.FileFormat as CodeFileFormatBase;
                if ( cfff != null )
                {
                    codeDocument.LanguageKey = cfff.LanguageKey;
                }
            }

            // use UTF-8 as default encoding when importing log files
            Encoding defaultEncoding = codeDocument.LanguageKey == LanguageKey.LOG ? Encoding.UTF8 : optionProvider.GetOptions<IEncodingOptions>( ).Encoding;

            this.SetTextAndEncoding( codeDocument, inputStream, defaultEncoding );

            codeDocument.IsModified = false;

            return codeDocument;
        }

        /// <summary>
        /// The StreamReader constructor used here detects byte order marks, so a BOM in the data
        /// overrides the given encoding for decoding. Disposing the reader also disposes
        /// inputStream.
        /// </summary>
        protected static string ReadStreamToEnd( Stream inputStream, Encoding encoding )
        {
            using ( var textReader = new StreamReader( inputStream, encoding ) )
            {
                return textReader.ReadToEnd( );
            }
        }

        protected virtual CodeDocument CreateCodeDocument( )
        {
            return new CodeDocument( );
        }

        protected virtual Type GetImportType( )
        {
            return typeof( CodeDocument );
        }

        /// <summary>
        /// By default the whole stream is decoded with defaultEncoding, and that same encoding is
        /// stored on the document for the exporter to use later.
        /// </summary>
        protected virtual void SetTextAndEncoding( CodeDocument codeDocument, Stream inputStream, Encoding defaultEncoding )
        {
            codeDocument.Text = ReadStreamToEnd( inputStream, defaultEncoding );
            codeDocument.Encoding = defaultEncoding;
        }
    }
}
