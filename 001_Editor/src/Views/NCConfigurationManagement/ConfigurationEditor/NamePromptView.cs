using System.Windows;

namespace Editor.Views.NCConfigurationManagement.ConfigurationEditor
{
    /// <summary>
    /// Interaction logic for NamePromptView.xaml
    /// </summary>
    public partial class NamePromptView : Window
    {
        public NamePromptView()
        {
            InitializeComponent();
        }
    }
}
