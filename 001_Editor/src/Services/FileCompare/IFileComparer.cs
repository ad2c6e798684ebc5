/*
 * Compares two files, either after a configuration step or directly from given paths.
 */
namespace Editor.Services.FileCompare
{
    public interface IFileComparer
    {
        void ConfigureAndShowComparison();

        void ShowComparison(string firstFile, string secondFile, bool waitForExit);
    }
}
