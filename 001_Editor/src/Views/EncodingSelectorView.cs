using System.Windows;

namespace Editor.Views
{
    /// <summary>
    /// The dialog in which an encoding is chosen.
    /// </summary>
    internal partial class EncodingSelectorView : Window
    {
        public EncodingSelectorView()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
