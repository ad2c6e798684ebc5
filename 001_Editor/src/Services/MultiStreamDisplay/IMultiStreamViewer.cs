/*
 * Opens a document from a viewer configuration that is either created first or assembled by the
 * configure overloads, which can be seeded with initial names.
 */
namespace Editor.Services.MultiStreamDisplay
{
    public interface IMultiStreamViewer
    {
        ViewerConfiguration CreateViewerConfiguration();

        void OpenDocument(ViewerConfiguration configuration);

        void ConfigureAndOpenDocument();

        void ConfigureAndOpenDocument(string initialNcConfiguration, params string[] initialFileNames);
    }
}
