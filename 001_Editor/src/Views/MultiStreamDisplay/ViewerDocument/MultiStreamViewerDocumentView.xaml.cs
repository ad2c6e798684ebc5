using ActiproSoftware.Text;
using MastercamExtensions.Infrastructure.Views;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prism.Regions;
using Editor.ViewModels;
using Editor.Common.SyntaxLanguages.NC;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Interaction logic for MultiStreamViewerDocumentView.xaml
    /// </summary>
    internal partial class MultiStreamViewerDocumentView : DocumentViewBase
    {
        /// <summary>
        /// Constructs a new multi-stream viewer document.
        /// </summary>
        /// <param name="ribbonRegion">The ribbon region for showing or hiding ribbon tab groups that contain commands for this document.</param>
        public MultiStreamViewerDocumentView(IRegion ribbonRegion) : base(ribbonRegion, "NCCodeDocumentContextualTabGroup")
        {
            // The ribbon region and the tab-group name passed to the base let the base class show
            // or hide the NC contextual ribbon tabs for this document.
            InitializeComponent();
        }
    }
}
