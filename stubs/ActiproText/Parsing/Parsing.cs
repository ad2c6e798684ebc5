// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
namespace ActiproSoftware.Text.Parsing
{
    /// <summary>
    /// What a parser returns for a snapshot.
    /// </summary>
    public interface IParseData
    {
    }

    /// <summary>
    /// An error that a parser found.
    /// </summary>
    public interface IParseError
    {
    }

    /// <summary>
    /// Parse data that lists the errors found.
    /// </summary>
    public interface IParseErrorProvider
    {
        System.Collections.Generic.IEnumerable<IParseError> Errors { get; }
    }

    /// <summary>
    /// What a parse request is made for, such as a document.
    /// </summary>
    public interface IParseTarget
    {
    }

    /// <summary>
    /// A request to parse a snapshot in a language.
    /// </summary>
    public interface IParseRequest
    {
        ISyntaxLanguage Language { get; }

        ITextSnapshot Snapshot { get; }

        IParseTarget Target { get; }
    }

    /// <summary>
    /// Parses snapshots of a language.
    /// </summary>
    public interface IParser
    {
        string Key { get; }

        IParseData Parse(IParseRequest request);
    }
}

namespace ActiproSoftware.Text.Parsing.Implementation
{
    /// <summary>
    /// A parse request.
    /// </summary>
    public class ParseRequest : IParseRequest
    {
        public ParseRequest(ISyntaxLanguage language, ITextSnapshot snapshot, IParseTarget target)
        {
            Language = language;
            Snapshot = snapshot;
            Target = target;
        }

        public ISyntaxLanguage Language { get; }

        public ITextSnapshot Snapshot { get; }

        public IParseTarget Target { get; }
    }

    /// <summary>
    /// Base of parsers: a key and the parse.
    /// </summary>
    public abstract class ParserBase : IParser
    {
        protected ParserBase(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public abstract IParseData Parse(IParseRequest request);
    }
}

namespace ActiproSoftware.Text
{
    using ActiproSoftware.Text.Parsing;

    /// <summary>
    /// Data of a change of a document's parse data.
    /// </summary>
    public class ParseDataPropertyChangedEventArgs : System.EventArgs
    {
        public ParseDataPropertyChangedEventArgs(IParseData oldValue, IParseData newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public IParseData OldValue { get; }

        public IParseData NewValue { get; }
    }
}
