using System.Windows.Controls;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Common.SyntaxLanguages;
using Editor.Common.SyntaxLanguages.NC;
using Editor.CoreApplication.SyntaxLanguages.NC;
using Editor.CoreApplication.SyntaxLanguages.NC.SemanticModel.Symbols.ControllerFeatures;
using Editor.CoreApplication.SyntaxLanguages.NC.UI.ViewModels;
using Editor.Models.Parsing.Core;
using Editor.Models.Parsing.Core.Visitors.Semantics;
using Editor.NCSourceCode;
using Editor.Shared.Editor.Themes;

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
