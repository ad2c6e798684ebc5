using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.FileSystem;

namespace Editor.Options
{
    /// <summary>
    /// This class contains compare file configurations.
    /// </summary>
    public class FileCompareOptionsViewModel : EditorOptionsViewModel
    {
        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="FileCompareOptionsViewModel" /> class.
        /// </summary>
        /// <param name="fileSystemBrowser">
        ///   The file System Dialog.
        /// </param>
        public FileCompareOptionsViewModel(IFileSystemBrowser fileSystemBrowser)
            : base(null)
        {
            // The browser is stored without a null check, so a null one fails only when the
            // command runs.
            this.FileSystemBrowser = fileSystemBrowser;
            this.FileCompareCommand = new DelegateCommand(this.OnFileCompareCommand);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///   Gets or sets the path to run .exe for comparing files
        /// </summary>
        public string FileCompare
        {
            get
            {
                // EditorOptions uses "as", so when the model object is not a FileCompareOptions
                // this throws NullReferenceException instead of InvalidCastException.
                return this.EditorOptions.FileCompare;
            }

            set
            {
                // Equal strings leave the model untouched and raise no PropertyChanged.
                if (this.EditorOptions.FileCompare != value)
                {
                    this.EditorOptions.FileCompare = value;
                    this.RaisePropertyChanged("FileCompare");
                }
            }
        }

        /// <summary>
        ///   Gets the command for FileCompare
        /// </summary>
        public System.Windows.Input.ICommand FileCompareCommand { get; }

        #endregion Properties

        #region Other Properties

        /// <summary> Gets the underlying model object cast to type FileCompareOptions.
        /// </summary>
        /// <value>
        /// The editor options.
        /// </value>
        protected FileCompareOptions EditorOptions
        {
            get { return this.ModelObject as FileCompareOptions; }
        }

        /// <summary>
        /// Gets the file system browser.
        /// </summary>
        /// <value>
        /// The file system browser.
        /// </value>
        protected IFileSystemBrowser FileSystemBrowser { get; }

        #endregion Other Properties

        #region Private Methods

        /// <summary>
        /// Selects the single file.
        /// </summary>
        /// <param name="fileformat">The fileformat.</param>
        /// <param name="initialDirectory">The initial directory.</param>
        /// <returns></returns>
        private string SelectedFile(IFileFormat fileformat, string initialDirectory = "")
        {
            // The dialog shows only the extensions of the given format, here executables.
            FileFilter filter = new FileFilter(fileformat.Description, fileformat.Extensions);

            BrowseFileOpenOptions options = new BrowseFileOpenOptions();
            options.Filters.Add(filter);
            options.AllowMultiple = false;
            options.InitialDirectory = initialDirectory;

            BrowseFileOpenResult dialogResult = this.FileSystemBrowser.BrowseFileOpen(options);

            // A null result means the dialog was cancelled, and it becomes an empty string so the
            // caller can test it with IsNullOrEmpty.
            if (dialogResult == null)
            {
                return string.Empty;
            }

            // AllowMultiple is false, so only the first path is used.
            return dialogResult.Files[0];
        }

        private void OnFileCompareCommand()
        {
            // Open the Files Dialog
            string filePath = this.SelectedFile(new ImportExport.ExeFileFormat(), string.Empty);

            // A cancelled dialog keeps the existing path instead of clearing it.
            if (!string.IsNullOrEmpty(filePath))
            {
                this.FileCompare = filePath;
            } // if
        }

        #endregion Private Methods
    } // class FileCompareOptionsViewModel
} // namespace Editor.Options
