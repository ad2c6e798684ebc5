// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.Windows;

namespace MastercamExtensions.Infrastructure.Services
{
    /// <summary>
    /// Shows a view modally over its view model.
    /// </summary>
    public interface IModalWindowRunner
    {
        /// <summary>
        /// Returns whether the view was closed with OK.
        /// </summary>
        bool Show<TView>(object viewModel) where TView : Window, new();
    }

    /// <summary>
    /// Shows the view as a dialog with the view model as its data context.
    /// </summary>
    public class ModalWindowRunner : IModalWindowRunner
    {
        public bool Show<TView>(object viewModel) where TView : Window, new()
        {
            var view = new TView { DataContext = viewModel };
            return view.ShowDialog() == true;
        }
    }
}
