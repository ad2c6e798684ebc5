/*
 * Each operation acts on a comparison configuration passed in, to initialize it, choose its first
 * or second file, or validate it.
 */
namespace Editor.Services.FileCompare
{
    internal interface IFileCompareConfigurationManager
    {
        void Initialize(FileCompareConfiguration configuration);

        void SelectFirstFile(FileCompareConfiguration configuration);

        void SelectSecondFile(FileCompareConfiguration configuration);

        bool Validate(FileCompareConfiguration configuration);
    }
}
