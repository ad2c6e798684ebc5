using ActiproSoftware.Windows.Controls.SyntaxEditor;

namespace Editor
{
    /// <summary>
    /// What the module reads off an editor.
    /// </summary>
    public static class SyntaxEditorExtensions
    {
        /// <summary>
        /// The word at the point that was hit in the editor's text, or null when the point is not
        /// over text.
        /// </summary>
        public static string GetWordUnderCursor(this SyntaxEditor editor, IHitTestResult hitTestResult)
        {
            if (hitTestResult?.Type != HitTestResultType.TextArea)
            {
                return null;
            }

            var snapshot = hitTestResult.View.CurrentSnapshot;
            return snapshot.GetSubstring(snapshot.GetWordTextRange(hitTestResult.Offset));
        }
    }
}
