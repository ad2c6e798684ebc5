/*
 * Lets the user pick an executable and exposes its path through ExternalApplication, which reads
 * and writes the ExternalApplicationOptions model held in ModelObject. The command opens a
 * single-file browse dialog filtered to the executable format. If a file comes back, it is
 * assigned through the property setter so that a change notification is raised.
 */
using System.Windows.Input;
using Editor.ImportExport;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.FileSystem;

namespace Editor.Options
{
    public class ExternalApplicationViewModel : EditorOptionsViewModel
    {
        public ExternalApplicationViewModel(IFileSystemBrowser fileSystemBrowser)
            : base(null)
        {
            FileSystemBrowser = fileSystemBrowser;

            ExternalApplicationCommand = new DelegateCommand(OnExternalApplicationCommand);
        }

        public ICommand ExternalApplicationCommand { get; }

        public string ExternalApplication
        {
            get =>
                ExternalApplicationOptions.ExternalApplication;
            set
            {
                if (ExternalApplicationOptions.ExternalApplication != value)
                {
                    ExternalApplicationOptions.ExternalApplication = value;
                    RaisePropertyChanged(nameof(ExternalApplication));
                }
            }
        }

        /// <summary>
        /// ExternalApplication needs ModelObject to be an ExternalApplicationOptions; with any
        /// other model, this as-cast yields null and accessing the property throws.
        /// </summary>
        protected ExternalApplicationOptions ExternalApplicationOptions => 
            ModelObject as ExternalApplicationOptions;

        protected IFileSystemBrowser FileSystemBrowser { get; }

        private string SelectedFile(IFileFormat fileformat, string initialDirectory = "")
        {
            var filter = new FileFilter(fileformat.Description, fileformat.Extensions);
            var options = new BrowseFileOpenOptions();
            options.Filters.Add(filter);
            options.AllowMultiple = false;
            options.InitialDirectory = initialDirectory;

            // The dialog accepts one file, uses the format's description and extensions as its
            // only filter, and starts in initialDirectory.
            var result = FileSystemBrowser.BrowseFileOpen(options);

            // A null result from the browser becomes an empty string, so the caller can test it
            // with IsNullOrEmpty.
            if (result == null)
            {
                return string.Empty;
            }

            // AllowMultiple is false, so only the first entry is taken.
            return result.Files[0];
        }

        private void OnExternalApplicationCommand()
        {
            string file = SelectedFile(new ExeFileFormat(), "");

            // An empty path leaves the current setting untouched; otherwise the setter stores it
            // and raises the notification.
            if (!string.IsNullOrEmpty(file))
            {
                ExternalApplication = file;
            }
        }
    }
}
