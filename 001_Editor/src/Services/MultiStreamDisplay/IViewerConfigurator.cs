/*
 * Declares the editing steps for a file list and a choice of NC configuration, ending in a
 * three-way validation result.
 */
namespace Editor.Services.MultiStreamDisplay
{
    using System.Collections.Generic;

    using Editor.NCConfiguration;

    internal interface IViewerConfigurator
    {
        ICollection<NCConfiguration> GetAvailableNCConfigurations();

        bool WarnIfNewFileSelectionsGoOverMaximum(IEnumerable<string> newFiles);

        void RemoveFiles(IEnumerable<string> files);

        void RemoveAllFiles();

        void MoveUpFile(string file);

        void MoveDownFile(string file);

        void BrowseForFiles();

        void SelectOpenFiles();

        void PreviewFile(string file);

        void SelectNCConfiguration(NCConfiguration ncconfiguration);

        /// <summary>
        /// Returns one of the three ValidationResult outcomes declared below.
        /// </summary>
        ValidationResult ValidateConfigurationForAcceptance();

        void ShowHelp();
    }

    /// <summary>
    /// Separates a valid configuration from invalid ones, where the caller either continues or
    /// cancels.
    /// </summary>
    internal enum ValidationResult
    {
        Valid,
        InvalidContinue,
        InvalidCancel
    }
}
