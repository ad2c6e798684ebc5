using System.Text;

namespace Editor.Models
{
    /// <summary>
    /// The text of a code file with its path, encoding and language.
    /// </summary>
    public class CodeDocument : ModelBase
    {
        private string filePath;
        private string text;
        private Encoding encoding;
        private LanguageKey languageKey;
        private bool isReadOnly;

        public CodeDocument()
        {
        }

        /// <summary>
        /// Copies the other document's path, text, encoding, language and read-only state.
        /// </summary>
        protected CodeDocument(CodeDocument other)
        {
            filePath = other.FilePath;
            text = other.Text;
            encoding = other.Encoding;
            languageKey = other.LanguageKey;
            isReadOnly = other.IsReadOnly;
        }

        public string FilePath
        {
            get => filePath;
            set => SetProperty(ref filePath, value);
        }

        public string Text
        {
            get => text;
            set => SetProperty(ref text, value);
        }

        public Encoding Encoding
        {
            get => encoding;
            set => SetProperty(ref encoding, value);
        }

        public LanguageKey LanguageKey
        {
            get => languageKey;
            set => SetProperty(ref languageKey, value);
        }

        public bool IsReadOnly
        {
            get => isReadOnly;
            set => SetProperty(ref isReadOnly, value);
        }

        /// <summary>
        /// The document's text, as shown in a preview.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
