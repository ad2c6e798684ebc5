/*
 * Code-behind of the preview file window, which only loads its markup.
 */
using System.Windows;

namespace Editor.Views.MultiStreamDisplay.ConfigureViewer
{
    public partial class PreviewFileView : Window
    {
        public PreviewFileView()
        {
            InitializeComponent();
        }
    }
}
