namespace Editor.Services.Encoding
{
    /// <summary>
    /// What the encoding selector shows: the prompt, the help topic and the encoding it starts
    /// from.
    /// </summary>
    public class EncodingSelectorOptions
    {
        public string Prompt { get; set; }

        public int HelpTopicId { get; set; }

        public System.Text.Encoding Encoding { get; set; }
    }
}
