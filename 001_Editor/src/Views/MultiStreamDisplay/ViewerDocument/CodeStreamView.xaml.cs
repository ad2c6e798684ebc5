using System.Windows.Controls;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Common.SyntaxLanguages;
using Editor.Common.SyntaxLanguages.NC;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Represents a view for an individual code stream.
    /// </summary>
    internal partial class CodeStreamView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CodeStreamView"/> class.
        /// </summary>
        public CodeStreamView()
        {
            // Loads the XAML markup, which declares no content, so the view starts empty and the
            // class carries no behaviour of its own.
            this.InitializeComponent();
        }
    }
}
