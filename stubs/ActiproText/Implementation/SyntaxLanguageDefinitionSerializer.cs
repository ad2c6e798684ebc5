// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.IO;
using System.Xml.Linq;

namespace ActiproSoftware.Text.Implementation
{
    /// <summary>
    /// Reads a language definition file. This stand-in takes the language's key from the root
    /// element's Key attribute and reads no lexer definition.
    /// </summary>
    public class SyntaxLanguageDefinitionSerializer
    {
        public ISyntaxLanguage LoadFromStream(Stream stream)
        {
            return new SyntaxLanguage((string)XDocument.Load(stream).Root.Attribute("Key"));
        }

        public void InitializeFromStream(ISyntaxLanguage language, Stream stream)
        {
            XDocument.Load(stream);
        }
    }
}
