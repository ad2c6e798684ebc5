// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
namespace ActiproSoftware.Text.Implementation
{
    /// <summary>
    /// A syntax language identified by its key.
    /// </summary>
    public class SyntaxLanguage : ISyntaxLanguage
    {
        /// <summary>
        /// The language of plain text.
        /// </summary>
        public static ISyntaxLanguage PlainText { get; } = new SyntaxLanguage("PlainText");

        public SyntaxLanguage(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
