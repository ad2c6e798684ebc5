/*
 * Prepares and checks a file comparison held in a FileCompareConfiguration that is passed into
 * each call rather than stored. Initialize clears the selectable list and refills it with the open
 * documents' file paths. The two select methods browse for one file each, and Validate confirms
 * that both files are named and exist before the comparison runs. Validate reports any problem in
 * a warning message box and returns false.
 */
using System.Globalization;
using System.Linq;
using System.Windows;
using Editor.Resources.Strings;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.FileSystem;

namespace Editor.Services.FileCompare
{
    /// <summary>
    /// Offers the open documents' files for a comparison, browses for either file and checks that
    /// both exist before the comparison runs.
    /// </summary>
    internal class FileCompareConfigurationManager : IFileCompareConfigurationManager
    {
        private readonly IDocumentWorkspaceManager documentWorkspaceManager;
        private readonly IFileSystemBrowser fileSystemBrowser;
        private readonly IMessageBoxService messageBoxService;

        public FileCompareConfigurationManager(IDocumentWorkspaceManager documentWorkspaceManager, IFileSystemBrowser fileSystemBrowser, IMessageBoxService messageBoxService)
        {
            this.documentWorkspaceManager = documentWorkspaceManager;
            this.fileSystemBrowser = fileSystemBrowser;
            this.messageBoxService = messageBoxService;
        }

        public void Initialize(FileCompareConfiguration configuration)
        {
            configuration.SelectableFiles.Clear();
            // Documents without a path are skipped, and Distinct compares paths by exact,
            // case-sensitive text, so two spellings of one path both stay in the list.
            foreach (var filePath in documentWorkspaceManager.OpenDocuments.Select(d => d.FilePath).Where(f => !string.IsNullOrEmpty(f)).Distinct())
            {
                configuration.SelectableFiles.Add(filePath);
            }
        }

        public void SelectFirstFile(FileCompareConfiguration configuration)
        {
            // A cancelled browse yields null, so the previous choice is kept.
            configuration.FirstFile = BrowseFile() ?? configuration.FirstFile;
        }

        public void SelectSecondFile(FileCompareConfiguration configuration)
        {
            configuration.SecondFile = BrowseFile() ?? configuration.SecondFile;
        }

        /// <summary>
        /// Both files must be named and exist; otherwise the user is told which is missing.
        /// </summary>
        public bool Validate(FileCompareConfiguration configuration)
        {
            // A whitespace-only path counts as not chosen.
            if (string.IsNullOrWhiteSpace(configuration.FirstFile) || string.IsNullOrWhiteSpace(configuration.SecondFile))
            {
                return ShowWarning(FileCompareStrings.SelectTwoFilesMessage);
            }

            // The first file is checked first, so when both are missing only the first one is
            // named in the warning.
            var missingFile = new[] { configuration.FirstFile, configuration.SecondFile }.FirstOrDefault(f => !fileSystemBrowser.FileExists(f));
            if (missingFile != null)
            {
                return ShowWarning(string.Format(CultureInfo.CurrentCulture, FileCompareStrings.FileNotFoundMessage, missingFile));
            }

            return true;
        }

        private string BrowseFile()
        {
            // Only the first selected file is used; a null browse result gives null through the
            // null-conditional.
            return fileSystemBrowser.BrowseFileOpen(new BrowseFileOpenOptions())?.Files.FirstOrDefault();
        }

        /// <summary>
        /// Tells the user why the comparison cannot run, and returns false.
        /// </summary>
        private bool ShowWarning(string message)
        {
            // The warning uses the module's Compare string as its caption.
            messageBoxService.Show(message, ModuleStrings.Compare, MessageBoxButton.OK, MessageBoxImage.Warning);
            // Always returning false lets Validate return this call's result directly.
            return false;
        }
    }
}
