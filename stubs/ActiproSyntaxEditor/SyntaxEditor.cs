// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    /// <summary>
    /// The code editor control; a plain control over its document here, with one view that lays
    /// out nothing. Its appearance settings are kept and not drawn. The services of the document's
    /// language that are text-change sinks are told of each change of the text (with what was
    /// typed, when a typing action made it), and its active-view sinks of the view becoming
    /// active when the focus comes into the editor.
    /// </summary>
    public class SyntaxEditor : Control
    {
        private readonly EditorDocument document = new EditorDocument();
        private TextSnapshotRange typedRange;
        private string typedText;

        public SyntaxEditor()
        {
            ActiveView = new EditorView(this);
            document.ParseDataChanged += (sender, e) => DocumentParseDataChanged?.Invoke(this, new RoutedEventArgs());
            document.TextChanged += (sender, e) =>
            {
                // Setting the whole text loads it; any other change is an edit.
                var wasModified = document.IsModified;
                document.IsModified |= e.Change.Type != TextChangeTypes.SetText;
                var args = new EditorSnapshotChangedEventArgs { NewSnapshot = document.CurrentSnapshot, TextChange = e.Change };
                if (typedText != null)
                {
                    // The typed text replaced the range; it ends where the text grew to.
                    var start = typedRange.StartOffset;
                    var end = start + typedRange.Length + document.CurrentSnapshot.Length - e.Change.Snapshot.Length;
                    args.TypedText = typedText;
                    args.ChangedSnapshotRange = new TextSnapshotRange(document.CurrentSnapshot, start, end);
                    args.IsTypedWordStart = typedText.Length == 1 && IsWordCharacter(typedText[0]) && (start == 0 || !IsWordCharacter(document.CurrentSnapshot.Text[start - 1]));
                    typedText = null;
                }

                foreach (var sink in LanguageSinks<IEditorDocumentTextChangeEventSink>())
                {
                    sink.NotifyDocumentTextChanged(this, args);
                }

                DocumentTextChanged?.Invoke(this, args);
                if (document.IsModified != wasModified)
                {
                    DocumentIsModifiedChanged?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        /// <summary>
        /// Raised when the document's parse data changes.
        /// </summary>
        public event RoutedEventHandler DocumentParseDataChanged;

        public event EventHandler<EditorSnapshotChangedEventArgs> DocumentTextChanged;

        public event EventHandler DocumentIsModifiedChanged;

        /// <summary>
        /// Raised when a view is opened by splitting; the stand-in has only its one view.
        /// </summary>
        public event EventHandler<TextViewEventArgs> ViewOpened
        {
            add { }
            remove { }
        }

        public IEditorDocument Document => document;

        /// <summary>
        /// The view that has the focus.
        /// </summary>
        public IEditorView ActiveView { get; }

        public IntelliPrompt.IntelliPromptManager IntelliPrompt { get; } = new IntelliPrompt.IntelliPromptManager();

        public string Text
        {
            get => document.CurrentSnapshot.Text;
            set => document.SetText(value);
        }

        public IHighlightingStyleRegistry HighlightingStyleRegistry { get; set; }

        public bool IsDocumentReadOnly => document.IsReadOnly;

        public EditorPrintSettings PrintSettings { get; } = new EditorPrintSettings();

        public bool HasHorizontalSplit { get; set; }

        public bool CanSplitHorizontally { get; set; } = true;

        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; } = ScrollBarVisibility.Visible;

        /// <summary>
        /// The text's scale; the stand-in does not zoom.
        /// </summary>
        public double ZoomLevel => 1.0;

        public bool AreLineModificationMarksVisible { get; set; }

        public bool AreWordWrapGlyphsVisible { get; set; }

        public bool CanCutCopyBlankLineWhenNoSelection { get; set; }

        public bool CanCutCopyDragWithHtml { get; set; }

        public bool CanCutCopyDragWithRtf { get; set; }

        public bool CanScrollPastDocumentEnd { get; set; }

        public bool IsWhitespaceVisible { get; set; }

        public bool ScrollToCaretOnSelectAll { get; set; }

        public WordWrapMode WordWrapMode { get; set; }

        public bool IsIndicatorMarginVisible { get; set; }

        public bool IsLineNumberMarginVisible { get; set; }

        public bool IsRulerMarginVisible { get; set; }

        public bool IsSelectionMarginVisible { get; set; }

        public bool IsCurrentLineHighlightingEnabled { get; set; }

        public bool IsDelimiterHighlightingEnabled { get; set; }

        public Brush SelectedTextBackground { get; set; }

        public Brush InactiveSelectedTextBackground { get; set; }

        public Brush CaretBrush { get; set; }

        public Brush OutliningMarginBackground { get; set; }

        public Brush SelectionMarginBackground { get; set; }

        public FontFamily LineNumberMarginFontFamily { get; set; }

        public double LineNumberMarginFontSize { get; set; }

        public Brush LineNumberMarginBackground { get; set; }

        public Brush LineNumberMarginForeground { get; set; }

        /// <summary>
        /// What is at the point; this stand-in lays out no views, so nothing is.
        /// </summary>
        public IHitTestResult HitTest(Point point)
        {
            return new NoHitTestResult();
        }

        /// <summary>
        /// Redraws the views; there is nothing to draw in the stand-in.
        /// </summary>
        public void InvalidateViews()
        {
        }

        /// <summary>
        /// Scrolls the caret's line to the middle of the active view.
        /// </summary>
        public void CenterRegion()
        {
            ActiveView.Scroller.ScrollLineToVisibleMiddle();
        }

        /// <summary>
        /// Types the text over the range as one change, telling the text-change sinks what was
        /// typed.
        /// </summary>
        internal void Type(TextSnapshotRange range, string text)
        {
            var change = range.Snapshot.CreateTextChange(TextChangeTypes.Typing);
            change.ReplaceText(range.StartOffset, range.Length, text);
            typedRange = range;
            typedText = text;
            try
            {
                change.Apply();
            }
            finally
            {
                typedText = null;
            }
        }

        /// <summary>
        /// The focus coming into the editor makes its one view the active view.
        /// </summary>
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if ((bool)e.NewValue)
            {
                foreach (var sink in LanguageSinks<IActiveEditorViewChangeEventSink>())
                {
                    sink.NotifyActiveEditorViewChanged(this, new EditorViewChangedEventArgs());
                }
            }
        }

        private static bool IsWordCharacter(char character)
        {
            return char.IsLetterOrDigit(character) || character == '_';
        }

        /// <summary>
        /// The services of the document's language that are sinks of the type, each once.
        /// </summary>
        private IEnumerable<T> LanguageSinks<T>() where T : class
        {
            return document.Language?.GetServices<T>().Distinct() ?? Enumerable.Empty<T>();
        }
    }

    /// <summary>
    /// How long lines are wrapped in a view.
    /// </summary>
    public enum WordWrapMode
    {
        None,
        Word,
        Character,
    }

    /// <summary>
    /// How a document's text is outlined.
    /// </summary>
    public enum OutliningMode
    {
        None,
        Automatic,
        AutomaticAndIndicators,
    }

    /// <summary>
    /// How a new line is indented.
    /// </summary>
    public enum IndentMode
    {
        None,
        Block,
        Smart,
    }

    /// <summary>
    /// The document of an editor.
    /// </summary>
    public interface IEditorDocument : ICodeDocument
    {
        Indicators.IndicatorManager IndicatorManager { get; }

        string FileName { get; set; }

        bool IsModified { get; set; }

        OutliningMode OutliningMode { get; set; }

        bool AutoConvertTabsToSpaces { get; set; }

        WhitespaceTrimModes WhitespaceTrimModes { get; set; }

        int TabSize { get; set; }
    }

    /// <summary>
    /// A code document shown in an editor.
    /// </summary>
    public class EditorDocument : CodeDocument, IEditorDocument
    {
        public EditorDocument()
        {
            IndicatorManager = new Indicators.IndicatorManager(this);
        }

        public Indicators.IndicatorManager IndicatorManager { get; }

        public string FileName { get; set; }

        public bool IsModified { get; set; }

        public OutliningMode OutliningMode { get; set; }

        public bool AutoConvertTabsToSpaces { get; set; }

        public WhitespaceTrimModes WhitespaceTrimModes { get; set; }

        public int TabSize { get; set; } = 4;
    }

    /// <summary>
    /// Data of a change of a document's text.
    /// </summary>
    public class EditorSnapshotChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Whether the change typed the first character of a word.
        /// </summary>
        public bool IsTypedWordStart { get; set; }

        /// <summary>
        /// The text that was typed; null when the change typed none.
        /// </summary>
        public string TypedText { get; set; }

        public TextSnapshotRange ChangedSnapshotRange { get; set; }

        public ITextChange TextChange { get; set; }

        public ITextSnapshot NewSnapshot { get; set; }
    }

    /// <summary>
    /// Data of a change of a document's text that is about to be made.
    /// </summary>
    public class EditorSnapshotChangingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Data of a change of the editor's active view.
    /// </summary>
    public class EditorViewChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A language that is told of text changes in the editors that use it.
    /// </summary>
    public interface IEditorDocumentTextChangeEventSink
    {
        void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e);

        void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e);
    }

    /// <summary>
    /// A language that is told when the active view of an editor that uses it changes.
    /// </summary>
    public interface IActiveEditorViewChangeEventSink
    {
        void NotifyActiveEditorViewChanged(SyntaxEditor editor, EditorViewChangedEventArgs e);
    }
}
