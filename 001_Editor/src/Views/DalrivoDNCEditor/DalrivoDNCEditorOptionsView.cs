/*
 * Code-behind of the DNC editor options window, which only loads its markup.
 */
using System.Windows;

namespace Editor.Views.DalrivoDNCEditor
{
    public partial class DalrivoDNCEditorOptionsView : Window
    {
        public DalrivoDNCEditorOptionsView()
        {
            InitializeComponent();
        }
    }
}
