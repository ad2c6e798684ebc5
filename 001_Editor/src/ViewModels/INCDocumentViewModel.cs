/*
 * Exposes a document's NC configuration as a string.
 */
namespace Editor.ViewModels
{
    public interface INCDocumentViewModel
    {
        string GetNCConfiguration();
    }
}
