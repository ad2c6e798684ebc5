/*
 * Chooses a post file's text encoding from the version number in its first line. The stream is
 * buffered in memory so it can be read once to find the version and again to decode.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Editor.Models;

namespace Editor.ImportExport
{
    public class DorririaPostFileImporter : CodeFileImporterBase
    {
        public DorririaPostFileImporter( DorririaPostFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }

        protected override void SetTextAndEncoding( CodeDocument codeDocument, Stream inputStream, Encoding defaultEncoding )
        {
            // Post versions above 21 are UTF-8; older versions use the default encoding.
            // The first line of text indicates the version and determines how the file is decoded.
            using ( var memoryStream = new MemoryStream( ) )
            {
                inputStream.CopyTo( memoryStream );
                memoryStream.Position = 0;

                var encoding = new UTF8Encoding( );
                string firstLineOfText;
                // leaveOpen true keeps memoryStream usable after this reader is disposed, so it
                // can be rewound.
                using ( var textReader = new StreamReader( memoryStream, encoding, false, 1024, true ) )
                {
                    firstLineOfText = textReader.ReadLine( );
                }

                // An empty stream yields empty text with the default encoding.
                if ( firstLineOfText == null )
                {
                    codeDocument.Encoding = defaultEncoding;
                    codeDocument.Text = string.Empty;
                    return;
                }

                int buildVersion = 0;
                // For example, a first line ending "V22" gives 22 and UTF-8. "V21" gives 21, and a
                // non-matching line or unparsable number leaves 0; both use the default encoding.
                var match = Regex.Match( firstLineOfText, @"\[POST_VERSION\] #DO NOT MOVE OR ALTER THIS LINE# V(\d+)" );
                if ( match.Success )
                {
                    int.TryParse( match.Groups[1].Value, out buildVersion );

                }

                memoryStream.Position = 0;
                codeDocument.Encoding = buildVersion > 21 ? encoding : defaultEncoding;
                codeDocument.Text = ReadStreamToEnd( memoryStream, codeDocument.Encoding );
            }
        }
    }
}
