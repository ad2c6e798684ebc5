/*
 * Code-behind for a window that only loads its XAML-defined content.
 */
using System.Windows;

namespace Editor.Views.MultiStreamDisplay.ConfigureViewer
{
    public partial class ConfigureViewerSessionView : Window
    {
        public ConfigureViewerSessionView()
        {
            InitializeComponent();
        }
    }
}
