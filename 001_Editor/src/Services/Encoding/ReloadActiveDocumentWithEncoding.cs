namespace Editor.Services.Encoding
{
    using MastercamExtensions.Infrastructure.Services;

    /// <summary>
    /// Reloads the active document in an encoding that the user chooses, when the document can be
    /// reloaded that way.
    /// </summary>
    public class ReloadActiveDocumentWithEncoding : IReloadActiveDocumentWithEncoding
    {
        private readonly IDocumentWorkspaceManager documentWorkspaceManager;
        private readonly IEncodingSelector encodingSelector;

        public ReloadActiveDocumentWithEncoding(IDocumentWorkspaceManager documentWorkspaceManager, IEncodingSelector encodingSelector)
        {
            this.documentWorkspaceManager = documentWorkspaceManager;
            this.encodingSelector = encodingSelector;
        }

        public bool CanReloadActiveDocument()
        {
            return this.documentWorkspaceManager.ActiveDocument is ICanReloadWithEncoding;
        }

        /// <summary>
        /// A cancelled selection reloads nothing.
        /// </summary>
        public void ReloadActiveDocument()
        {
            if (this.documentWorkspaceManager.ActiveDocument is ICanReloadWithEncoding document)
            {
                var encoding = this.encodingSelector.SelectEncoding(new EncodingSelectorOptions { Encoding = System.Text.Encoding.Default });
                if (encoding != null)
                {
                    document.CreateReloadAction()(encoding);
                }
            }
        }
    }
}
