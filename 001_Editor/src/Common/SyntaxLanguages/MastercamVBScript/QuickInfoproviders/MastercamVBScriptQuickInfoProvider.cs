namespace Editor.Common.SyntaxLanguages.MastercamVBScript.QuickInfoproviders
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Editor.ViewModels;
    using Models;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Utility;
    using ActiproSoftware.Windows.Controls.SyntaxEditor;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
    using CodeExpert.Shared.Debugger;

    /// <summary>
    /// Presents quick info tips on Mastercam VBScript elements.
    /// </summary>
    public class MastercamVBScriptQuickInfoProvider : QuickInfoProviderBase
    {
        /// <summary>
        /// This is re-read from the editor's DataContext on every RequestSession call.
        /// </summary>
        private CodeDocumentViewModel codeDocVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="MastercamVBScriptQuickInfoProvider"/> class.
        /// </summary>
        public MastercamVBScriptQuickInfoProvider()
            : base(LanguageKey.MastercamVBScript.ToString())
        {
        }

        /// <summary>
        /// Property to hold the IntellisenseManager
        /// </summary>
        /// <value>The IntellisenseManager.</value>
        public IntellisenseManager IntellisenseManager
        {
            get; set;
        }

        /// <summary>
        /// Gets a value indicating the types this provider will provide a context for.
        /// </summary>
        /// <value>The context types.</value>
        protected override IEnumerable<Type> ContextTypes
        {
            get
            {
                // Only these two context types are accepted. GetContext must return an instance of
                // one of them, or null for no tip.
                return new[] { typeof(TextRangeContext), typeof(LineNumberMarginContext) };
            }
        }

        /// <summary>
        /// Gets the context for the specified hit test result.
        /// </summary>
        /// <param name="hitTestResult">The hit test result.</param>
        /// <returns>Returns the context for the specified hit test result.</returns>
        /// <remarks>
        /// Context should have an appropriate override for Equals and GetHashCode because it is used
        /// as the key type in a hash table.  A quick info session may be re-used if the context is the
        /// same as the one used to request the session.
        /// </remarks>
        public override object GetContext(IHitTestResult hitTestResult)
        {
            // The base class uses the returned context as a hash key and reuses an open session
            // when an equal context is requested again. This is why both context classes override
            // Equals and GetHashCode.
            switch (hitTestResult.Type)
            {
                case HitTestResultType.Character:
                    return this.GetContext(hitTestResult.View, hitTestResult.Offset);
                case HitTestResultType.ViewMargin:
                    // The string "Line Number" must match the key looked up in view.Margins in
                    // RequestSession. Hovering any other margin gives no context.
                    if (((IKeyedObject)hitTestResult.ViewMargin).Key == "Line Number")
                    {
                        // Position.Line is zero-based. The tip adds 1 when it displays the line.
                        return new LineNumberMarginContext() { LineIndex = hitTestResult.Position.Line };
                    }

                    break;
            }

            return null;
        }

        /// <summary>
        /// Gets the context for the specified cursor position.
        /// </summary>
        /// <param name="view">The <see cref="IEditorView"/>.</param>
        /// <param name="offset">The text offset.</param>
        /// <returns>Returns the context for the specified cursor position.</returns>
        public override object GetContext(IEditorView view, int offset)
        {
            // The range covers the word at the offset. Hovering anywhere inside the same word
            // gives an equal context, so the tip is not reopened.
            return new TextRangeContext() { Range = view.CurrentSnapshot.GetWordTextRange(offset) };
        }

        /// <summary>
        /// Attempts to open a session with the context.
        /// </summary>
        /// <param name="view">The <see cref="IEditorView"/> for the request.</param>
        /// <param name="context">The context for the request.</param>
        /// <returns>Returns <c>true</c> if the session was opened successfully; otherwise <c>false</c>.</returns>
        protected override bool RequestSession(IEditorView view, object context)
        {
            SyntaxEditor syntaxEditor = ((ITextView)view).SyntaxEditor;

            this.codeDocVM = syntaxEditor.DataContext as CodeDocumentViewModel;

            // The manager is taken from the view model only while it is still null. Once set, it
            // is never replaced, even when a later view has a different view model.
            if (this.IntellisenseManager == null && this.codeDocVM != null)
            {
                this.IntellisenseManager = this.codeDocVM.IntellisenseManager;
            }

            // Make sure there is an associated code model
            if (this.IntellisenseManager != null)
            {
                var session = new QuickInfoSession { Context = context };

                // Word Quick Info for Mastercam VBScript tokens
                if (context is TextRangeContext textRangeContext)
                {
                    // The reader is positioned at the start of the word range. Its current token
                    // is what gets looked up.
                    var reader = view.CurrentSnapshot.GetReader(textRangeContext.Range.StartOffset);

                    if (reader.Token != null)
                    {
                        var languageItem = this.IntellisenseManager.FindTextToken(reader.TokenText) as MastercamVBScriptSyntaxLanguageItem;

                        // Do we have any information about this item?
                        if (languageItem == null || languageItem.Description.Length == 0)
                        {
                            return false;
                        }

                        // Escape is applied to the whole composed text, so the item's own angle
                        // brackets and ampersands show literally. The item's text is passed to
                        // string.Format as arguments, so braces in it also show literally.
                        var contentProvider = new HtmlContentProvider(HtmlContentProvider.Escape(string.Format(
                          CultureInfo.InvariantCulture,
                          "{0} {1}\n{2}",
                          languageItem.Name,
                          languageItem.Prototype,
                          languageItem.Description)));

                        session.Content = contentProvider.GetContent();
                        session.Open(view, textRangeContext.Range);

                        return true;
                    }
                }
                else if (context is LineNumberMarginContext context2)
                {
                    // Line number quick info
                    session.Content = new HtmlContentProvider(
                      string.Format(CultureInfo.InvariantCulture, "Line number: <b>{0}</b>", context2.LineIndex + 1)).GetContent();

                    var lineNumberMargin = view.Margins["Line Number"];
                    // The line's bounds come from the text area and are mapped into view
                    // coordinates.
                    var lineNumberMarginsLine = view.GetViewLine(new TextPosition(context2.LineIndex, 0));

                    // If the margin is hidden, or the line is not currently laid out, no session
                    // opens and false is returned.
                    if (lineNumberMargin != null && lineNumberMarginsLine != null)
                    {
                        var bounds = view.TransformFromTextArea(lineNumberMarginsLine.Bounds);
                        // The popup rectangle is moved to X = 0 and narrowed to the margin's
                        // rendered width, so the tip sits under the margin cell rather than the
                        // text.
                        bounds.X = 0;
                        bounds.Width = lineNumberMargin.VisualElement.RenderSize.Width;
                        session.Open(view, System.Windows.Controls.Primitives.PlacementMode.Bottom, view.VisualElement, bounds);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Provides the context for the word quick info request in the editor portion of the document.
        /// </summary>
        private class TextRangeContext
        {
            /// <summary>
            /// Gets or sets the range of the token.
            /// </summary>
            /// <value>The range.</value>
            public TextRange Range { get; set; }

            /// <summary>
            /// Determines whether the specified <see cref="object"/>, is equal to this instance.
            /// </summary>
            /// <param name="obj">The <see cref="Object"/> to compare with this instance.</param>
            /// <returns><c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
            public override bool Equals(object obj)
            {
                if (obj is TextRangeContext context)
                {
                    // Equality is based on the text range alone, matching GetHashCode below as the
                    // session-reuse key requires.
                    return context.Range.Equals(this.Range);
                }

                return false;
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="Object"/>.</returns>
            public override int GetHashCode()
            {
                return this.Range.GetHashCode();
            }
        }

        /// <summary>
        /// Provides the context for the line quick info request in the line number margin.
        /// </summary>
        private class LineNumberMarginContext
        {
            /// <summary>
            /// Gets or sets the index of the line.
            /// </summary>
            /// <value>The index of the line.</value>
            public int LineIndex { get; set; }

            /// <summary>
            /// Determines whether the specified <see cref="object"/>, is equal to this instance.
            /// </summary>
            /// <param name="obj">The <see cref="Object"/> to compare with this instance.</param>
            /// <returns><c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
            public override bool Equals(object obj)
            {
                if (obj is LineNumberMarginContext context)
                {
                    // Two margin contexts are equal when they refer to the same zero-based line,
                    // so hovering the same line keeps the open tip.
                    return context.LineIndex.Equals(this.LineIndex);
                }

                return false;
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="Object"/>.</returns>
            public override int GetHashCode()
            {
                return this.LineIndex.GetHashCode();
            }
        }
    }
}
