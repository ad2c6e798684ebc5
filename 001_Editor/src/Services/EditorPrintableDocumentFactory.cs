/*
 * Builds a printable fixed document from the SyntaxEditor of a text document view model. Page size
 * comes from the print queue's user ticket, and header, footer and margin options come from the
 * page setup service. When only the selection is to be printed, the editor's text is temporarily
 * swapped for the selected text and then restored in a finally block, so the editor gets its prior
 * content back even if document creation throws. Printing uses a copied highlighting style
 * registry so that font settings apply to the printout alone.
 */
using System;
using System.IO;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using Editor.ViewModels;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.PageSetup;
using MastercamExtensions.Infrastructure.ViewModels;
using MastercamExtensions.Infrastructure.ViewModels.Document;

namespace Editor.Services
{
    public class EditorPrintableDocumentFactory : IPrintableDocumentFactory
    {
        /// <summary>
        /// Options are read on every call rather than cached, so changes to header, footer and
        /// margins apply to the next print.
        /// </summary>
        private readonly IPageSetupService pageSetupService;

        public EditorPrintableDocumentFactory(IPageSetupService pageSetupService)
        {
            this.pageSetupService = pageSetupService;
        }

        public FixedDocument CreateFixedDocument(IDocumentViewModel document, PrintQueue printQueue, PartialPageRangeSelection partialPageRangeSelection)
        {
            // Only text documents can be printed here; any other view model type is rejected
            // before any editor state is touched.
            if (!(document is ITextDocumentViewModel textDocumentViewModel))
            {
                throw new InvalidOperationException("Expecting an ITextDocumentViewModel.");
            }

            var syntaxEditor = textDocumentViewModel.SyntaxEditor;
            if (syntaxEditor == null)
            {
                throw new InvalidOperationException("ITextDocumentViewModel has no ActiveEditor.");
            }

            var filePath = textDocumentViewModel.FilePath;
            var priorText = string.Empty;
            var priorSelectionStart = TextPosition.Zero;
            var priorSelectionEnd = TextPosition.Zero;

            // With PrintSelection but an empty selection, this branch is skipped and the whole
            // text is printed.
            if (partialPageRangeSelection == PartialPageRangeSelection.PrintSelection && syntaxEditor.ActiveView.SelectedText.Length > 0)
            {
                // The selection bounds and text are captured before Text is replaced, because they
                // refer to the original content and are needed to restore it.
                priorSelectionStart = syntaxEditor.ActiveView.Selection.FirstPosition;
                priorSelectionEnd = syntaxEditor.ActiveView.Selection.LastPosition;
                var selectedText = syntaxEditor.ActiveView.SelectedText;
                priorText = syntaxEditor.Text;
                syntaxEditor.Text = selectedText;
            }

            FixedDocument fixedDocument;
            try
            {
                var size = new Size();
                // Landscape swaps the media dimensions: media 816 wide and 1056 tall gives a page
                // 1056 wide and 816 tall. A missing dimension becomes 0.
                if (printQueue.UserPrintTicket.PageOrientation == System.Printing.PageOrientation.Portrait)
                {
                    size.Width = printQueue.UserPrintTicket.PageMediaSize.Width ?? 0;
                    size.Height = printQueue.UserPrintTicket.PageMediaSize.Height ?? 0;
                }
                else
                {
                    size.Height = printQueue.UserPrintTicket.PageMediaSize.Width ?? 0;
                    size.Width = printQueue.UserPrintTicket.PageMediaSize.Height ?? 0;
                }

                //Set the PrintSettings PageSize before generating the FixedDocument
                syntaxEditor.PrintSettings.PageSize = size;
                syntaxEditor.PrintSettings.DocumentTitle = Path.GetFileName(filePath);
                syntaxEditor.PrintSettings.IsDocumentTitleMarginVisible = this.pageSetupService.Options.ShowHeader;
                syntaxEditor.PrintSettings.IsPageNumberMarginVisible = this.pageSetupService.Options.ShowFooter;
                // The registry is assigned before the loop below changes fonts on its styles;
                // because those styles are new copies, the editor's own on-screen styles keep
                // their fonts.
                syntaxEditor.PrintSettings.HighlightingStyleRegistry = CreatePrintingHighlightingStyleRegistry(syntaxEditor);

                foreach (var highlightingStyle in syntaxEditor.PrintSettings.HighlightingStyleRegistry.HighlightingStyles)
                {
                    highlightingStyle.FontSize = (float)syntaxEditor.FontSize;
                    highlightingStyle.FontFamilyName = syntaxEditor.FontFamily.Source;
                }

                // Margins are scaled by 96, the WPF device-independent units per inch, so the
                // options are taken as inches: 0.5 becomes 48.
                syntaxEditor.PrintSettings.PageMargin = new Thickness(
                    this.pageSetupService.Options.MarginLeft * 96d,
                    this.pageSetupService.Options.MarginTop * 96d,
                    this.pageSetupService.Options.MarginRight * 96d,
                    this.pageSetupService.Options.MarginBottom * 96d);

                // This call uses every setting assigned above, so all of them must be set before
                // it.
                fixedDocument = syntaxEditor.PrintSettings.CreateFixedDocument(syntaxEditor);
            }
            finally
            {
                // priorText is non-empty only when the selection branch ran, since a non-empty
                // selection implies non-empty text; the full text and the original selection range
                // are then put back.
                if (!string.IsNullOrEmpty(priorText))
                {
                    syntaxEditor.Text = priorText;
                    syntaxEditor.ActiveView.Selection.SelectRange(new TextPositionRange(priorSelectionStart, priorSelectionEnd));
                }
            }

            return fixedDocument;
        }

        /// <summary>
        /// Only fixed-document output is built here; this always returns null.
        /// </summary>
        public FlowDocument CreateFlowDocument(IDocumentViewModel document, PrintQueue printQueue) => null;

        /// <summary>
        /// Copies each classification key and its foreground, background, bold, italic and
        /// underline into new objects. Fonts are not copied, so the caller can apply the editor's
        /// font for printing without changing the editor's registry.
        /// </summary>
        private static HighlightingStyleRegistry CreatePrintingHighlightingStyleRegistry(SyntaxEditor editor)
        {
            var highlightingStyleRegistry = new HighlightingStyleRegistry();
            foreach (var classificationType in editor.HighlightingStyleRegistry.ClassificationTypes)
            {
                var newClassificationType = new ClassificationType(classificationType.Key);
                var editorClassificationType = editor.HighlightingStyleRegistry.GetClassificationType(classificationType.Key);
                var foreground = editor.HighlightingStyleRegistry[editorClassificationType].Foreground;
                var background = editor.HighlightingStyleRegistry[editorClassificationType].Background;
                var bold = editor.HighlightingStyleRegistry[editorClassificationType].Bold;
                var italic = editor.HighlightingStyleRegistry[editorClassificationType].Italic;
                var underlineKind = editor.HighlightingStyleRegistry[editorClassificationType].UnderlineKind;
                var newHighlightingStyle = new HighlightingStyle(foreground, background, bold, italic, underlineKind);
                highlightingStyleRegistry.Register(newClassificationType, newHighlightingStyle, true);
            }

            return highlightingStyleRegistry;
        }
    }
}
