// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System;
using System.Windows;

namespace ActiproSoftware.Windows.Input
{
    /// <summary>
    /// Which pointer button was used.
    /// </summary>
    public enum InputPointerButtonKind
    {
        Primary,
        Secondary,
    }

    /// <summary>
    /// Data of a pointer event: where the pointer is, relative to the element it is over.
    /// </summary>
    public class InputPointerEventArgs : EventArgs
    {
        private readonly Point position;

        public InputPointerEventArgs(Point position)
        {
            this.position = position;
        }

        public bool Handled { get; set; }

        /// <summary>
        /// The position; the stand-in keeps one, in the coordinates of the element it was made for.
        /// </summary>
        public Point GetPosition(IInputElement relativeTo)
        {
            return position;
        }
    }

    /// <summary>
    /// Data of a pointer button press or release.
    /// </summary>
    public class InputPointerButtonEventArgs : InputPointerEventArgs
    {
        public InputPointerButtonEventArgs(Point position, InputPointerButtonKind buttonKind)
            : base(position)
        {
            ButtonKind = buttonKind;
        }

        public InputPointerButtonKind ButtonKind { get; }
    }

    /// <summary>
    /// Data of a pointer wheel turn.
    /// </summary>
    public class InputPointerWheelEventArgs : InputPointerEventArgs
    {
        public InputPointerWheelEventArgs(Point position)
            : base(position)
        {
        }
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    using ActiproSoftware.Windows.Input;

    /// <summary>
    /// A language that is told of pointer input in the views of the editors that use it.
    /// </summary>
    public interface IEditorViewPointerInputEventSink
    {
        void NotifyPointerEntered(IEditorView view, InputPointerEventArgs e);

        void NotifyPointerExited(IEditorView view, InputPointerEventArgs e);

        void NotifyPointerHovered(IEditorView view, InputPointerEventArgs e);

        void NotifyPointerMoved(IEditorView view, InputPointerEventArgs e);

        void NotifyPointerPressed(IEditorView view, InputPointerButtonEventArgs e);

        void NotifyPointerReleased(IEditorView view, InputPointerButtonEventArgs e);

        void NotifyPointerWheel(IEditorView view, InputPointerWheelEventArgs e);
    }

    /// <summary>
    /// What is at a point of an editor; the code spells the text area and the margins two ways,
    /// and both spellings are one value.
    /// </summary>
    public enum HitTestResultType
    {
        None,
        TextArea,
        Text = TextArea,
        Character = TextArea,
        ViewMargin,
        Margin = ViewMargin,
        LineNumberMargin,
    }

    /// <summary>
    /// What is at a point of an editor: its kind, the view, margin and line there, and the
    /// offset and position of the text.
    /// </summary>
    public interface IHitTestResult
    {
        HitTestResultType Type { get; }

        IEditorView View { get; }

        IEditorViewMargin ViewMargin { get; }

        ITextViewLine ViewLine { get; }

        int Offset { get; }

        ActiproSoftware.Text.TextPosition Position { get; }

        ActiproSoftware.Text.ITextSnapshotReader GetReader();
    }

    /// <summary>
    /// A hit on nothing, which is all that an editor that lays out no views can report.
    /// </summary>
    internal sealed class NoHitTestResult : IHitTestResult
    {
        public HitTestResultType Type => HitTestResultType.None;

        public IEditorView View => null;

        public IEditorViewMargin ViewMargin => null;

        public ITextViewLine ViewLine => null;

        public int Offset => 0;

        public ActiproSoftware.Text.TextPosition Position => ActiproSoftware.Text.TextPosition.Zero;

        public ActiproSoftware.Text.ITextSnapshotReader GetReader()
        {
            return null;
        }
    }
}
