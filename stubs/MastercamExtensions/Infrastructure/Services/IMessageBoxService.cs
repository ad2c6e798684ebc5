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
}
