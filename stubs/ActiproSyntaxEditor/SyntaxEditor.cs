// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System;
using System.Windows.Controls;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    /// <summary>
    /// The code editor control; a plain control here.
    /// </summary>
    public class SyntaxEditor : Control
    {
    }

    /// <summary>
    /// Data of a change of a document's text.
    /// </summary>
    public class EditorSnapshotChangedEventArgs : EventArgs
    {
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
