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

    /// <summary>
    /// The host's help pages are not here, so no topic is opened.
    /// </summary>
    public class HelpBrowser : IHelpBrowser
    {
        public void Show(int topicId)
        {
        }
    }
}
