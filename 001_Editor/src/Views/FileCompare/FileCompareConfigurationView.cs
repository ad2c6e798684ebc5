/*
 * Code-behind of the file compare dialog, which only loads its markup.
 */
using System.Windows;

namespace Editor.Views.FileCompare
{
    public partial class FileCompareConfigurationView : Window
    {
        public FileCompareConfigurationView()
        {
            InitializeComponent();
        }
    }
}
