/*
 * Code-behind for a dialog window whose OK handler closes it with a positive result.
 */
using System.Windows;

namespace Editor.Views.NCConfigurationManagement.ConfigurationEditor
{
    /// <summary>
    /// Interaction logic for ConfigurationEditorView.xaml
    /// </summary>
    public partial class ConfigurationEditorView : Window
    {
        public ConfigurationEditorView()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // Closing the dialog in any other way does not set this to true.
            DialogResult = true;
        }
    }
}
