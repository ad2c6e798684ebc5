/*
 * Creates new post code and NC code document view models.
 */
namespace Editor.Services
{
    using Editor.ViewModels;

    public interface ICodeDocumentFactory
    {
        PostCodeDocumentViewModel CreatePostCodeDocument();

        NCCodeDocumentViewModel CreateNCCodeDocument();
    }
}
