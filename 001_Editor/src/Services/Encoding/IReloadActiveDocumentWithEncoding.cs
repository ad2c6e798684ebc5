/*
 * Pairs a can-reload check for the active document with the reload itself.
 */
namespace Editor.Services.Encoding
{
    public interface IReloadActiveDocumentWithEncoding
    {
        bool CanReloadActiveDocument();

        void ReloadActiveDocument();
    }
}
