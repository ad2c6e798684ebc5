// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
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

        void SetText(ITextChangeType type, string text);

        bool IsReadOnly { get; set; }

        /// <summary>
        /// Inserts the text at the offset; a read-only document is left as it is when the options
        /// check read-only.
        /// </summary>
        bool InsertText(ITextChangeType type, int offset, string text, ITextChangeOptions options = null);

        bool AppendText(ITextChangeType type, string text);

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

        /// <summary>
        /// Raised when new parse data has been stored.
        /// </summary>
        event EventHandler<ParseDataPropertyChangedEventArgs> ParseDataChanged;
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

        /// <summary>
        /// Replaces all the text, as a load rather than an edit.
        /// </summary>
        public void SetText(string text)
        {
            SetText(TextChangeTypes.SetText, text);
        }

        public void SetText(ITextChangeType type, string text)
        {
            var change = CreateTextChange(type);
            change.ReplaceText(0, CurrentSnapshot.Length, text ?? string.Empty);
            change.Apply();
        }

        public event EventHandler<TextSnapshotChangedEventArgs> TextChanged;

        public bool IsReadOnly { get; set; }

        public bool InsertText(ITextChangeType type, int offset, string text, ITextChangeOptions options = null)
        {
            if ((options as TextChangeOptions)?.CheckReadOnly == true && IsReadOnly)
            {
                return false;
            }

            var change = CreateTextChange(type, options);
            change.InsertText(offset, text);
            return change.Apply();
        }

        public bool AppendText(ITextChangeType type, string text)
        {
            return InsertText(type, CurrentSnapshot.Length, text);
        }

        public ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options = null)
        {
            return CurrentSnapshot.CreateTextChange(type, options);
        }

        /// <summary>
        /// Makes the text the current snapshot; called by an applied change with its
        /// replacements (offset, removed length, inserted text), each in the text the ones before
        /// it left.
        /// </summary>
        internal void SetCurrentText(ITextChange change, string text, IList<Tuple<int, int, string>> replacements)
        {
            var snapshot = new TextSnapshot(this, text.Replace("\r\n", "\n").Replace('\r', '\n'));
            ((TextSnapshot)CurrentSnapshot).Version.Link(snapshot.Version, replacements);
            CurrentSnapshot = snapshot;
            TextChanged?.Invoke(this, new TextSnapshotChangedEventArgs(change));
        }
    }

    /// <summary>
    /// A code document: a text document with a language, parsed by the language's parser when
    /// its text changes, when its language is set and on request.
    /// </summary>
    public class CodeDocument : TextDocument, ICodeDocument
    {
        private ISyntaxLanguage language = SyntaxLanguage.PlainText;

        public CodeDocument()
        {
            TextChanged += (sender, e) => QueueParseRequest();
        }

        /// <summary>
        /// The language; setting it parses the text in it.
        /// </summary>
        public ISyntaxLanguage Language
        {
            get => language;
            set
            {
                language = value;
                QueueParseRequest();
            }
        }

        public IParseData ParseData { get; private set; }

        /// <summary>
        /// Raised when new parse data has been stored.
        /// </summary>
        public event EventHandler<ParseDataPropertyChangedEventArgs> ParseDataChanged;

        /// <summary>
        /// This stand-in parses at once, on the caller's thread; a language without a parser
        /// leaves the parse data as it is.
        /// </summary>
        public void QueueParseRequest()
        {
            var parser = Language?.GetService<IParser>();
            if (parser != null)
            {
                var oldValue = ParseData;
                ParseData = parser.Parse(new ParseRequest(Language, CurrentSnapshot, this));
                ParseDataChanged?.Invoke(this, new ParseDataPropertyChangedEventArgs(oldValue, ParseData));
            }
        }
    }
}
