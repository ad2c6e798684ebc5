/*
 * Code-behind of the window for selecting open files, which only loads its markup.
 */
using System.Windows;

namespace Editor.Views.MultiStreamDisplay.ConfigureViewer
{
    public partial class SelectOpenFilesView : Window
    {
        public SelectOpenFilesView()
        {
            InitializeComponent();
        }
    }
}
