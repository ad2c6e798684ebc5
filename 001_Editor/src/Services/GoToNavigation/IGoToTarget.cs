/*
 * Describes a navigation target as an editor document paired with a view selection.
 */
namespace Editor.Services.GoToNavigation
{
    using ActiproSoftware.Text;
    using ActiproSoftware.Windows.Controls.SyntaxEditor;

    public interface IGoToTarget
    {
        IEditorDocument Document { get; }

        IEditorViewSelection Selection { get; }
    }
}
