/*
 * Reads an NCConfigurationState back from XML written by DataContractSerializer. The path overload
 * opens the file for shared reading and delegates to the stream overload, closing the file once
 * the state is returned.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using MastercamExtensions.ImportExport;
using Editor.NCConfiguration;

namespace Editor.ImportExport
{
    public class NCConfigurationStateFileImporter : IFileImporter
    {
        public NCConfigurationStateFileImporter(  )
        {
            this.FileFormat = new NCConfigurationStateFileFormat( );
        }

        public Type ImportType
        {
            get
            {
                return typeof( NCConfigurationState );
            }
        }

        public IFileFormat FileFormat { get; 
            protected set; }

        public object Import( string filePath, IImportExportOptionProvider optionProvider )
        {
            if ( filePath == null )
                throw new ArgumentNullException( "filePath" );
            if ( optionProvider == null )
                throw new ArgumentNullException( "optionProvider" );

            using ( var inputStream = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
            {
                // Returning inside the using block still disposes the file stream.
                return this.Import( inputStream, optionProvider );
            }
        }

        public object Import( Stream inputStream, IImportExportOptionProvider optionProvider )
        {
            if ( inputStream == null )
                throw new ArgumentNullException( "inputStream" );
            if ( optionProvider == null )
                throw new ArgumentNullException( "optionProvider" );
            NCConfigurationState ncConfigurationState;

            // Creates a text dictionary reader with freshly constructed XmlDictionaryReaderQuotas,
            // so reading is bounded by the default quota limits.
            using ( var reader = XmlDictionaryReader.CreateTextReader( inputStream, new XmlDictionaryReaderQuotas( ) ) )
            {
                var serialier = new DataContractSerializer( typeof( NCConfigurationState ) );
                // A root element that does not match NCConfigurationState makes ReadObject throw.
                // The as cast yields null only if ReadObject returns an object of another type.
                ncConfigurationState = serialier.ReadObject( reader ) as NCConfigurationState;
                reader.Close( );
            }

            return ncConfigurationState;
        }
    }
}
