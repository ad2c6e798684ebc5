/*
 * Lets the user pick two files in a modal dialog, or takes two paths directly, and starts the
 * external compare tool named on the Compare options page. ConfigureAndShowComparison hands the
 * chosen paths to ShowComparison. ShowComparison reads the tool path from the options manager
 * again on every call. If no tool is set, it shows an information box and starts nothing.
 */
using System.Diagnostics;
using System.Windows;
using Editor.Options;
using Editor.Resources.Strings;
using Editor.ViewModels.FileCompare;
using Editor.Views.FileCompare;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Services.FileCompare
{
    /// <summary>
    /// Runs the compare tool of the Compare options page over two files, chosen in the file
    /// compare dialog or given.
    /// </summary>
    internal class FileComparer : IFileComparer
    {
        private readonly IFileCompareConfigurationManager configurationManager;
        private readonly IModalWindowRunner modalWindowRunner;
        private readonly IApplicationOptionsManager optionsManager;
        private readonly IMessageBoxService messageBoxService;

        public FileComparer(IFileCompareConfigurationManager configurationManager, IModalWindowRunner modalWindowRunner, IApplicationOptionsManager optionsManager, IMessageBoxService messageBoxService)
        {
            this.configurationManager = configurationManager;
            this.modalWindowRunner = modalWindowRunner;
            this.optionsManager = optionsManager;
            this.messageBoxService = messageBoxService;
        }

        public void ConfigureAndShowComparison()
        {
            var configuration = new FileCompareConfiguration();
            configurationManager.Initialize(configuration);
            var viewModel = new FileCompareConfigurationViewModel(configurationManager) { ModelObject = configuration };
            // The paths are read only when the dialog runner returns true; any other result ends
            // the call with no comparison.
            if (modalWindowRunner.Show<FileCompareConfigurationView>(viewModel))
            {
                // Passing false means this call returns as soon as the tool has started.
                ShowComparison(configuration.FirstFile, configuration.SecondFile, false);
            }
        }

        /// <summary>
        /// The tool gets the two paths, quoted, as its arguments.
        /// </summary>
        public void ShowComparison(string firstFile, string secondFile, bool waitForExit)
        {
            // A missing options page and an empty or whitespace-only path both lead to the message
            // below.
            var tool = optionsManager.Find<FileCompareOptions>()?.FileCompare;
            if (string.IsNullOrWhiteSpace(tool))
            {
                ShowNoToolMessage();
                return;
            }

            // With UseShellExecute off, the path is started as an executable, not opened through a
            // file association. Disposing the Process object does not stop the tool.
            using (var process = Process.Start(new ProcessStartInfo(tool, "\"" + firstFile + "\" \"" + secondFile + "\"") { UseShellExecute = false }))
            {
                if (waitForExit)
                {
                    // Blocks the calling thread until the tool exits.
                    process.WaitForExit();
                }
            }
        }

        private void ShowNoToolMessage()
        {
            messageBoxService.Show(FileCompareStrings.NoFileCompareToolMessage, ModuleStrings.Compare, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
