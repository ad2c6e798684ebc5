/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Editor.Views
{
    public partial class FindExtentsView : UserControl
    {
        public FindExtentsView()
        {
            InitializeComponent();
        }
    }
}
