// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.Windows;

namespace MastercamExtensions.Infrastructure.Services
{
    /// <summary>
    /// Shows the host's message boxes.
    /// </summary>
    public interface IMessageBoxService
    {
        MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image);
    }

    /// <summary>
    /// Shows a plain WPF message box.
    /// </summary>
    public class MessageBoxService : IMessageBoxService
    {
        public MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return MessageBox.Show(message, caption, button, image);
        }
    }
}
