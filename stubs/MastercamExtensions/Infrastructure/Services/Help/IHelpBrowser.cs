// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
namespace MastercamExtensions.Infrastructure.Services.Help
{
    /// <summary>
    /// Opens a topic of the host's help.
    /// </summary>
    public interface IHelpBrowser
    {
        void Show(int topicId);
    }
}
