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
    /// What is at a point of an editor.
    /// </summary>
    public enum HitTestResultType
    {
        None,
        TextArea,
        ViewMargin,
    }

    /// <summary>
    /// A margin beside a view's text, such as the line numbers or the indicators.
    /// </summary>
    public interface IEditorViewMargin
    {
        string Key { get; }
    }

    /// <summary>
    /// What is at a point of an editor: its kind, and the margin and line there.
    /// </summary>
    public interface IHitTestResult
    {
        HitTestResultType Type { get; }

        IEditorViewMargin ViewMargin { get; }

        ITextViewLine ViewLine { get; }
    }

    /// <summary>
    /// A hit on nothing, which is all that an editor that lays out no views can report.
    /// </summary>
    internal sealed class NoHitTestResult : IHitTestResult
    {
        public HitTestResultType Type => HitTestResultType.None;

        public IEditorViewMargin ViewMargin => null;

        public ITextViewLine ViewLine => null;
    }
}
