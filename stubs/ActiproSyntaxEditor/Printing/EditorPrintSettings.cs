// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    /// <summary>
    /// How an editor's text is printed. The stand-in prints the text plainly on one page, without
    /// highlighting or margins' glyphs.
    /// </summary>
    public class EditorPrintSettings
    {
        public Size PageSize { get; set; }

        public Thickness PageMargin { get; set; }

        public string DocumentTitle { get; set; }

        public bool IsDocumentTitleMarginVisible { get; set; }

        public bool IsPageNumberMarginVisible { get; set; }

        public IHighlightingStyleRegistry HighlightingStyleRegistry { get; set; }

        public FixedDocument CreateFixedDocument(SyntaxEditor editor)
        {
            var page = new FixedPage { Width = PageSize.Width, Height = PageSize.Height };
            page.Children.Add(new TextBlock { Text = editor.Text, Margin = PageMargin, FontFamily = editor.FontFamily, FontSize = editor.FontSize });
            var content = new PageContent();
            ((IAddChild)content).AddChild(page);
            var document = new FixedDocument();
            document.Pages.Add(content);
            return document;
        }
    }
}
