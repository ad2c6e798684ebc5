/*
 * Dialog window that asks its view model to perform the go-to and closes only when that succeeds.
 */
using System.Windows;
using System.Windows.Input;
using Editor.ViewModels.GoToNavigation;

namespace Editor.Views.GoToNavigation
{
    /// <summary>
    /// Interaction logic for GoToView.xaml
    /// </summary>
    internal partial class GoToView : Window
    {
        public GoToView()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // DataContext must be a GoToTargetViewModel, or the cast throws; setting DialogResult
            // closes a dialog opened with ShowDialog.
            if (((GoToTargetViewModel) DataContext).Execute())
            {
                DialogResult = true;
            }
            else
            {
                // On failure the dialog stays open and focus moves on from the input field.
                InputContent.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
