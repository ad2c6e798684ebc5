/*
 * Serializes an NCConfigurationState to XML with DataContractSerializer, either to a new file or
 * to a caller's stream. The path overload creates the file and delegates to the stream overload,
 * which writes indented UTF-8 XML.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Xml;
using MastercamExtensions.ImportExport;
using Editor.NCConfiguration;
using Editor.Models;

namespace Editor.ImportExport
{
    public class NCConfigurationStateFileExporter : IFileExporter
    {
        public NCConfigurationStateFileExporter(  )
        {
            this.FileFormat = new NCConfigurationStateFileFormat( );
        }

        public Type ExportType
        {
            get
            {
                return typeof( NCConfigurationState );
            }
        }

        public IFileFormat FileFormat { get; 
            protected set; }

        public bool Export( object model, string filePath )
        {
            // Models of any other type throw here, and in the stream overload, instead of
            // returning false.
            if ( !(model is NCConfigurationState ))
                throw new ArgumentNullException( "NCConfigurationState" );

            bool returnValue;
            // FileMode.Create replaces any existing file at filePath.
            using ( var outputStream = new FileStream( filePath, FileMode.Create ) )
            {
                returnValue = this.Export( model, outputStream );
                outputStream.Close( );
            }
            return returnValue;
        }

        public bool Export( object model, Stream outputStream )
        {
            var ncConfigurationState = model as NCConfigurationState;

            if ( ncConfigurationState == null )
                throw new ArgumentNullException( "NCConfigurationState" );

            var serializer = new DataContractSerializer( typeof( NCConfigurationState ) );

            // UTF8Encoding(false) writes no byte order mark, and CloseOutput false leaves
            // outputStream open for the caller. Both writers are disposed, which flushes the XML
            // before returning.
            using ( var textWriter = XmlWriter.Create( outputStream, new XmlWriterSettings
            {
                Encoding = new UTF8Encoding( false ),
                CloseOutput = false,
                Indent = true
            } ) )
            using ( var xmlWriter = XmlDictionaryWriter.CreateDictionaryWriter( textWriter ) )
            {
                serializer.WriteObject( xmlWriter, ncConfigurationState );
            }

            return true;
        }
    }
}
