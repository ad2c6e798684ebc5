// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System;
using System.Globalization;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions
{
    /// <summary>
    /// Base of the edit actions: they can run in a view whose document can be edited.
    /// </summary>
    public abstract class EditActionBase : IEditAction
    {
        public virtual bool CanExecute(IEditorView view)
        {
            return !view.SyntaxEditor.Document.IsReadOnly;
        }

        public abstract void Execute(IEditorView view);

        /// <summary>
        /// Replaces the selected text with what the function makes of it, keeping it selected.
        /// </summary>
        protected static void TransformSelection(IEditorView view, Func<string, string> transform)
        {
            var range = view.Selection.SnapshotRange;
            var text = transform(range.Text);
            var change = view.CurrentSnapshot.CreateTextChange(TextChangeTypes.Typing);
            change.ReplaceText(range.StartOffset, range.Length, text);
            change.Apply();
            view.Selection.SelectRange(range.StartOffset, text.Length);
        }
    }

    /// <summary>
    /// Asks the language of the view's document to open its completion list.
    /// </summary>
    public class RequestIntelliPromptCompletionSessionAction : IEditAction
    {
        public bool CanExecute(IEditorView view)
        {
            return view.SyntaxEditor.Document.Language?.GetService<ICompletionProvider>() != null;
        }

        public void Execute(IEditorView view)
        {
            view.SyntaxEditor.Document.Language?.GetService<ICompletionProvider>()?.RequestSession(view, false);
        }
    }

    /// <summary>
    /// Selects the whole document.
    /// </summary>
    public class SelectAllAction : IEditAction
    {
        public bool CanExecute(IEditorView view)
        {
            return true;
        }

        public void Execute(IEditorView view)
        {
            view.Selection.SelectRange(0, view.CurrentSnapshot.Length);
        }
    }

    /// <summary>
    /// Comments the lines of the selection with the language's line commenter.
    /// </summary>
    public class CommentLinesAction : EditActionBase
    {
        public override bool CanExecute(IEditorView view)
        {
            return base.CanExecute(view) && view.SyntaxEditor.Document.Language?.GetService<ILineCommenter>() != null;
        }

        public override void Execute(IEditorView view)
        {
            view.SyntaxEditor.Document.Language.GetService<ILineCommenter>().Comment(view.CurrentSnapshot, Lines(view), new TextChangeOptions());
        }

        internal static ITextPositionRangeCollection Lines(IEditorView view)
        {
            return new TextPositionRangeCollection(new[] { new TextPositionRange(view.Selection.StartPosition, view.Selection.EndPosition) });
        }
    }

    /// <summary>
    /// Uncomments the lines of the selection with the language's line commenter.
    /// </summary>
    public class UncommentLinesAction : CommentLinesAction
    {
        public override void Execute(IEditorView view)
        {
            view.SyntaxEditor.Document.Language.GetService<ILineCommenter>().Uncomment(view.CurrentSnapshot, Lines(view), new TextChangeOptions());
        }
    }

    /// <summary>
    /// Types the text over the selection, as one edit however long it is; the editor tells the
    /// language's text-change sinks what was typed.
    /// </summary>
    public class TypingAction : EditActionBase
    {
        private readonly string text;

        public TypingAction(string text, bool isBulk)
        {
            this.text = text;
        }

        public override void Execute(IEditorView view)
        {
            var range = view.Selection.SnapshotRange;
            view.SyntaxEditor.Type(range, text);
            view.Selection.CaretOffset = range.StartOffset + text.Length;
        }
    }

    /// <summary>
    /// Makes the selected text upper case.
    /// </summary>
    public class MakeUppercaseAction : EditActionBase
    {
        public override void Execute(IEditorView view)
        {
            TransformSelection(view, text => text.ToUpper(CultureInfo.CurrentCulture));
        }
    }

    /// <summary>
    /// Makes the selected text lower case.
    /// </summary>
    public class MakeLowercaseAction : EditActionBase
    {
        public override void Execute(IEditorView view)
        {
            TransformSelection(view, text => text.ToLower(CultureInfo.CurrentCulture));
        }
    }

    /// <summary>
    /// Starts each word of the selected text with a capital and puts the rest in lower case.
    /// </summary>
    public class CapitalizeAction : EditActionBase
    {
        public override void Execute(IEditorView view)
        {
            TransformSelection(view, text => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower(CultureInfo.CurrentCulture)));
        }
    }

    /// <summary>
    /// Swaps the case of each letter of the selected text.
    /// </summary>
    public class ToggleCharacterCasingAction : EditActionBase
    {
        public override void Execute(IEditorView view)
        {
            TransformSelection(view, text =>
            {
                var characters = text.ToCharArray();
                for (var index = 0; index < characters.Length; index++)
                {
                    characters[index] = char.IsUpper(characters[index]) ? char.ToLower(characters[index], CultureInfo.CurrentCulture) : char.ToUpper(characters[index], CultureInfo.CurrentCulture);
                }

                return new string(characters);
            });
        }
    }

    /// <summary>
    /// Base of the actions on how the view shows the text; the stand-in lays out no view, so they
    /// change nothing.
    /// </summary>
    public abstract class ViewActionBase : IEditAction
    {
        public bool CanExecute(IEditorView view)
        {
            return true;
        }

        public void Execute(IEditorView view)
        {
        }
    }

    public class HideSelectionAction : ViewActionBase
    {
    }

    public class ToggleOutliningExpansionAction : ViewActionBase
    {
    }

    public class ToggleAllOutliningExpansionAction : ViewActionBase
    {
    }

    public class StopOutliningAction : ViewActionBase
    {
    }

    public class StartAutomaticOutliningAction : ViewActionBase
    {
    }
}
