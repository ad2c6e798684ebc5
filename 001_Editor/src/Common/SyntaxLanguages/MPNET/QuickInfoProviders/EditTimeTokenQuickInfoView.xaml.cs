/*
 * Code-behind for the quick-info control that PostQuickInfoProvider shows, outside debugging, with
 * the token found by FindTextToken as its DataContext.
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
	/// Interaction logic for EditTimeTokenQuickInfoView.xaml
	/// </summary>
	public partial class EditTimeTokenQuickInfoView : UserControl
	{
		public EditTimeTokenQuickInfoView()
		{
			InitializeComponent();
		}		
	}
}
