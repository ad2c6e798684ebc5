/*
 * Shows hover popups for the MP editor. Over a word, it looks the token up in the
 * IntellisenseManager for the document's product and shows the matching item's product, type and
 * description. Over the line-number margin, it shows the one-based line number. GetContext turns a
 * hit test into one of two private context types. RequestSession reads that context, gets the view
 * model and manager from the editor, and opens the session at the word range or beside the margin
 * line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.ViewModels;
using Editor.Models;

namespace Editor.Common.SyntaxLanguages.MP.QuickInfoProvider
{
    public class MPQuickInfoProvider : QuickInfoProviderBase
    {
        /// <summary>
        /// Overwritten on every RequestSession call with the current editor's view model; its
        /// Product is passed to FindMPTextToken together with the token text.
        /// </summary>
        private CodeDocumentViewModel codeDocVM;
        public MPQuickInfoProvider() : base(LanguageKey.MasterCamMP.ToString())
        {
            
        }
        #region Public Properties
        /// <summary>
        /// When null, the first request that finds a CodeDocumentViewModel fills it from that view
        /// model; after that, the same manager is reused for every later request, whichever editor
        /// it comes from.
        /// </summary>
        public IntellisenseManager IntellisenseManager { get; set; }
        protected override IEnumerable<Type> ContextTypes
        {
            get
            {
                return new Type[]
                {
                    typeof(TextRangeContext),
                    typeof(LineNumberMarginContext)
                };
            }
        }

        /// <summary>
        /// Text hits become a word-range context; margin hits count only for the margin keyed "Line
        /// Number"; any other hit, including other margins, returns null.
        /// </summary>
        public override object GetContext(IHitTestResult hitTestResult)
        {
            switch (hitTestResult.Type)
            {
                case HitTestResultType.Text:
                    return this.GetContext(hitTestResult.View, hitTestResult.Offset);
                case HitTestResultType.Margin:
                    if (hitTestResult.ViewMargin.Key == "Line Number")
                    {
                        return new LineNumberMarginContext
                        {
                            LineIndex = hitTestResult.Position.Line
                        };
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// GetWordTextRange gives the range of the word at the offset; RequestSession later reads
        /// the token at that range's start.
        /// </summary>
        public override object GetContext(IEditorView view, int offset)
        {
            return new TextRangeContext
            {
                Range = view.CurrentSnapshot.GetWordTextRange(offset)
            };
        }

        protected override bool RequestSession(IEditorView view, object context)
        {
            // If the Intellisense Manager has been set, display quick info 
            SyntaxEditor syntaxEditor = view.SyntaxEditor;
            //Get the CodeDocumentViewModel out of the Syntax Editor
            this.codeDocVM = syntaxEditor.DataContext as CodeDocumentViewModel;
            // Without a CodeDocumentViewModel as DataContext there is no product or manager for
            // the lookup, so no popup opens.
            if (codeDocVM == null)
            {
                return false;
            }
            //Get the Intellisense Manager from the CodeDocumentViewModel if needed
            if (this.IntellisenseManager == null)
            {
                this.IntellisenseManager = this.codeDocVM.IntellisenseManager;
            }

            //If the Manager is not null show Quick Info
            if (this.IntellisenseManager != null)
            {
                QuickInfoSession session = new QuickInfoSession
                {
                    Context = context
                };
                TextRangeContext textRangeContext = context as TextRangeContext;
                if (textRangeContext != null)
                {
                    ITextSnapshotReader textSnapshotReader = view.CurrentSnapshot.GetReader(textRangeContext.Range.StartOffset);
                    if (textSnapshotReader.Token != null)
                    {
                        string tokenText = textSnapshotReader.TokenText;

                        // The lookup result must be an MPSyntaxLanguageItem; any other item type,
                        // or no match, returns false.
                        MPSyntaxLanguageItem info = this.IntellisenseManager.FindMPTextToken(tokenText, codeDocVM.Product) as MPSyntaxLanguageItem;

                        if (info == null)
                        {
                            return false;
                        }
                        // Escaping stops markup characters in descriptions from being read as
                        // HTML; for the fbuf entry the text is "Functions", "FUNCTION" and the
                        // buffer description, joined by newline characters.
                        HtmlContentProvider contentProvider = new HtmlContentProvider(HtmlContentProvider.Escape(string.Format(CultureInfo.InvariantCulture, "{0}\n{1}\n{2}", info.Product, info.Type, info.Description)));

                        session.Content = contentProvider.GetContent();
                        session.Open(view, textRangeContext.Range);
                        return true;
                    }
                }
                else
                {
                    LineNumberMarginContext lineNumberMarginContext = context as LineNumberMarginContext;
                    if (lineNumberMarginContext != null)
                    {
                        // Build a HTML string for the popup window that displays line number.
                        string value = string.Format(CultureInfo.InvariantCulture, "Line number: <b>{0}</b>", lineNumberMarginContext.LineIndex + 1);
                        session.Content = new HtmlContentProvider(value).GetContent();

                        IEditorViewMargin editorViewMargin = view.Margins["Line Number"];
                        ITextViewLine viewLine = view.GetViewLine(new TextPosition(lineNumberMarginContext.LineIndex, 0));
                        if (editorViewMargin != null && viewLine != null)
                        {
                            // The popup is anchored below a rectangle with the visible line's
                            // height and the full margin width, starting at x 0, so it sits under
                            // the line-number margin rather than under the text.
                            Rect rect = view.TransformFromTextArea(viewLine.Bounds);
                            rect.X = 0.0;
                            rect.Width = editorViewMargin.VisualElement.RenderSize.Width;
                            session.Open(view, PlacementMode.Bottom, view.VisualElement, rect);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Value equality on Range makes two contexts for the same word range equal, with matching
        /// hash codes.
        /// </summary>
        private class TextRangeContext
        {
            public TextRange Range { get; set; }
            public override bool Equals(object obj)
            {
                TextRangeContext textRangeContext = obj as TextRangeContext;
                return textRangeContext != null && textRangeContext.Range.Equals(this.Range);
            }
            public override int GetHashCode()
            {
                return this.Range.GetHashCode();
            }
        }

        /// <summary>
        /// Equal whenever the line index matches, so hovers anywhere in the margin beside the same
        /// line give equal contexts.
        /// </summary>
        private class LineNumberMarginContext
        {
            public int LineIndex { get; set; }
            public override bool Equals(object obj)
            {
                LineNumberMarginContext lineNumberMarginContext = obj as LineNumberMarginContext;
                return lineNumberMarginContext != null && lineNumberMarginContext.LineIndex.Equals(this.LineIndex);
            }
            public override int GetHashCode()
            {
                return this.LineIndex.GetHashCode();
            }
        }
        #endregion
    }
}
