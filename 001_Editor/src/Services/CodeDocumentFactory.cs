/*
 * Creates post and NC code document view models by resolving them from the Unity container, so the
 * container supplies each one's constructor dependencies.
 */
using Editor.ViewModels;
using Unity;

namespace Editor.Services
{
  internal class CodeDocumentFactory : ICodeDocumentFactory
  {
    private readonly IUnityContainer unityContainer;

    public CodeDocumentFactory(IUnityContainer unityContainer)
    {
      this.unityContainer = unityContainer;
    }

    public PostCodeDocumentViewModel CreatePostCodeDocument()
    {
      return unityContainer.Resolve<PostCodeDocumentViewModel>();
    }

    public NCCodeDocumentViewModel CreateNCCodeDocument()
    {
      return unityContainer.Resolve<NCCodeDocumentViewModel>();
    }
  }
}
