// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// A document of text, which holds its current snapshot.
    /// </summary>
    public interface ITextDocument
    {
        ITextSnapshot CurrentSnapshot { get; }

        IPropertyDictionary Properties { get; }

        void SetText(string text);

        ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options = null);
    }

    /// <summary>
    /// A document of code in a syntax language, which keeps the language's parse data.
    /// </summary>
    public interface ICodeDocument : ITextDocument, IParseTarget
    {
        ISyntaxLanguage Language { get; set; }

        IParseData ParseData { get; }

        /// <summary>
        /// Has the language's parser parse the current snapshot.
        /// </summary>
        void QueueParseRequest();
    }
}

namespace ActiproSoftware.Text.Implementation
{
    /// <summary>
    /// A text document; line terminators are kept as line feeds.
    /// </summary>
    public class TextDocument : ITextDocument
    {
        public TextDocument()
        {
            CurrentSnapshot = new TextSnapshot(this, string.Empty);
        }

        public ITextSnapshot CurrentSnapshot { get; private set; }

        public IPropertyDictionary Properties { get; } = new PropertyDictionary();

        public void SetText(string text)
        {
            var change = CreateTextChange(TextChangeTypes.Custom);
            change.ReplaceText(0, CurrentSnapshot.Length, text ?? string.Empty);
            change.Apply();
        }

        public ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options = null)
        {
            return CurrentSnapshot.CreateTextChange(type, options);
        }

        /// <summary>
        /// Makes the text the current snapshot; called by an applied change.
        /// </summary>
        internal void SetCurrentText(string text)
        {
            CurrentSnapshot = new TextSnapshot(this, text.Replace("\r\n", "\n").Replace('\r', '\n'));
        }
    }

    /// <summary>
    /// A code document: a text document with a language, parsed on request by the language's
    /// parser.
    /// </summary>
    public class CodeDocument : TextDocument, ICodeDocument
    {
        public ISyntaxLanguage Language { get; set; } = SyntaxLanguage.PlainText;

        public IParseData ParseData { get; private set; }

        /// <summary>
        /// Raised when new parse data has been stored.
        /// </summary>
        public event EventHandler ParseDataChanged;

        /// <summary>
        /// This stand-in parses at once, on the caller's thread.
        /// </summary>
        public void QueueParseRequest()
        {
            var parser = Language?.GetService<IParser>();
            if (parser != null)
            {
                ParseData = parser.Parse(new ParseRequest(Language, CurrentSnapshot, this));
                ParseDataChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
