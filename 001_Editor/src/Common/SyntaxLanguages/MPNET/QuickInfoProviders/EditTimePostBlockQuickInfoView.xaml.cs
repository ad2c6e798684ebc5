/*
 * Code-behind for the quick-info control that PostQuickInfoProvider shows, outside debugging, with
 * the text block found by FindTextBlock as its DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using ActiproSoftware.Windows;
using ActiproSoftware.Windows.Controls;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;

namespace Editor.Common.SyntaxLanguages.MPNET.QuickInfoProviders
{
	/// <summary>
	/// Interaction logic for EditTimePostBlockQuickInfoView.xaml
	/// </summary>
	public partial class EditTimePostBlockQuickInfoView : UserControl
	{
		public EditTimePostBlockQuickInfoView()
		{
			// Loads the control's content from its XAML.
			InitializeComponent();
		}		
	}
}
