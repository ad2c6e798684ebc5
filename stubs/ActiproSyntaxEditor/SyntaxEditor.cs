// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System;
using System.Windows;
using System.Windows.Controls;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    /// <summary>
    /// The code editor control; a plain control over its document here.
    /// </summary>
    public class SyntaxEditor : Control
    {
        private readonly EditorDocument document = new EditorDocument();

        public SyntaxEditor()
        {
            document.ParseDataChanged += (sender, e) => DocumentParseDataChanged?.Invoke(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Raised when the document's parse data changes.
        /// </summary>
        public event RoutedEventHandler DocumentParseDataChanged;

        public IEditorDocument Document => document;

        /// <summary>
        /// The view that has the focus; this stand-in lays out no views, so there is none.
        /// </summary>
        public IEditorView ActiveView { get; }

        public IntelliPrompt.IntelliPromptManager IntelliPrompt { get; } = new IntelliPrompt.IntelliPromptManager();

        /// <summary>
        /// What is at the point; this stand-in lays out no views, so nothing is.
        /// </summary>
        public IHitTestResult HitTest(Point point)
        {
            return new NoHitTestResult();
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
    /// The document of an editor.
    /// </summary>
    public interface IEditorDocument : ICodeDocument
    {
        Indicators.IndicatorManager IndicatorManager { get; }
    }

    /// <summary>
    /// A code document shown in an editor.
    /// </summary>
    public class EditorDocument : CodeDocument, IEditorDocument
    {
        public Indicators.IndicatorManager IndicatorManager { get; } = new Indicators.IndicatorManager();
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
