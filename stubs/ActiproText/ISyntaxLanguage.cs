// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
namespace ActiproSoftware.Text
{
    /// <summary>
    /// A language that documents are lexed, parsed and highlighted with.
    /// </summary>
    public interface ISyntaxLanguage
    {
        string Key { get; }
    }

    /// <summary>
    /// A document of text.
    /// </summary>
    public interface ITextDocument
    {
    }

    /// <summary>
    /// A kind of text that is highlighted alike, such as a keyword or a comment.
    /// </summary>
    public interface IClassificationType
    {
        string Key { get; }

        string Description { get; }
    }
}
