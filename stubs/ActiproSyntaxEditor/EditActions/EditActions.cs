// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions
{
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
}
