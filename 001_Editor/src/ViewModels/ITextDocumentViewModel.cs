/*
 * A text document view model that exposes its file path and editor control and raises
 * property-change notifications.
 */
namespace Editor.ViewModels
{
    using System.ComponentModel;
    using ActiproSoftware.Windows.Controls.SyntaxEditor;

    public interface ITextDocumentViewModel : INotifyPropertyChanged
    {
        string FilePath { get; }

        SyntaxEditor SyntaxEditor { get; }
    }
}
