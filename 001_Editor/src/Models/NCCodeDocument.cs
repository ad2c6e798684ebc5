namespace Editor.Models
{
    /// <summary>
    /// An NC program, read with the NC configuration of the given name.
    /// </summary>
    public class NCCodeDocument : CodeDocument
    {
        private string ncConfiguration;

        public NCCodeDocument()
        {
        }

        /// <summary>
        /// Copies the other document, its NC configuration included.
        /// </summary>
        public NCCodeDocument(NCCodeDocument other)
            : base(other)
        {
            ncConfiguration = other.NCConfiguration;
        }

        /// <summary>
        /// The name of the NC configuration the program is read with.
        /// </summary>
        public string NCConfiguration
        {
            get => ncConfiguration;
            set => SetProperty(ref ncConfiguration, value);
        }
    }
}
