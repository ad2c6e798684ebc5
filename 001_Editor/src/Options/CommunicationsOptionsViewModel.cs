using System.Windows.Controls;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services.FileSystem;

namespace Editor.Options
{
    /// <summary>
    /// This class contains communications switch configurations.
    /// </summary>
    public class CommunicationsOptionsViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// The control is held so its SelectionChanged handler can be detached when it is replaced.
        /// </summary>
        private TabControl tabcontrol;

        private TabItem activetab;

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="CommunicationsOptionsViewModel" /> class.
        /// </summary>
        /// <param name="fileSystemBrowser">
        ///   The file System Dialog.
        /// </param>
        public CommunicationsOptionsViewModel(IFileSystemBrowser fileSystemBrowser)
            : base(null)
        {
            this.FileSystemBrowser = fileSystemBrowser;
            this.CommunicationCommand = new DelegateCommand(this.OnCommunicationCommand);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the tabcontrol. Hooked up to the tabcontrol SelectionChanged method
        /// </summary>
        /// <value>
        /// The tabcontrol.
        /// </value>
        public TabControl Tabcontrol
        {
            get
            {
                return this.tabcontrol;
            }

            set
            {
                // Reassigning the same control returns early so the handler is never attached
                // twice.
                if (object.Equals(this.tabcontrol, value) == true)
                {
                    return;
                } // if
                // The handler is detached from the old control before the new one is stored, so a
                // replaced control no longer updates this view model.
                if (this.tabcontrol != null)
                {
                    this.tabcontrol.SelectionChanged -= this.Tabcontrol_SelectionChanged;
                } // if
                this.tabcontrol = value;
                if (this.tabcontrol != null)
                {
                    // A null control leaves nothing subscribed.
                    this.tabcontrol.SelectionChanged += this.Tabcontrol_SelectionChanged;
                } // if
            }
        }

        /// <summary>
        /// Gets or sets the ActiveTab. (NC or MPNET)
        /// </summary>
        /// <value>
        /// The ActiveTab.
        /// </value>
        public TabItem ActiveTab
        {
            get
            {
                return this.activetab;
            }

            set
            {
                // Raises ActiveTab only when the tab actually changes.
                if (object.Equals(this.activetab, value) == true)
                {
                    return;
                } // if
                this.activetab = value;
                this.RaisePropertyChanged("ActiveTab");
            }
        }

        /// <summary>
        /// Gets or sets the Communications.
        /// </summary>
        /// <value>
        /// The Communications.
        /// </value>
        public string Communications
        {
            get
            {
                return this.EditorOptions.Communications;
            }

            set
            {
                // The value is checked against the model so an unchanged string triggers no
                // notification.
                if (this.EditorOptions.Communications == value)
                {
                    return;
                } // if

                this.EditorOptions.Communications = value;
                this.RaisePropertyChanged("Communications");
            }
        }

        /// <summary>
        /// Gets or sets the send switch.
        /// </summary>
        /// <value>
        /// The send switch.
        /// </value>
        public string SendSwitch
        {
            get
            {
                return this.EditorOptions.SendSwitch;
            }

            set
            {
                if (this.EditorOptions.SendSwitch == value)
                {
                    return;
                } // if

                this.EditorOptions.SendSwitch = value;
                this.RaisePropertyChanged("SendSwitch");
            }
        }

        /// <summary>
        /// Gets or sets the receive switch.
        /// </summary>
        /// <value>
        /// The receive switch.
        /// </value>
        public string ReceiveSwitch
        {
            get
            {
                return this.EditorOptions.ReceiveSwitch;
            }

            set
            {
                if (this.EditorOptions.ReceiveSwitch == value)
                {
                    return;
                } // if

                this.EditorOptions.ReceiveSwitch = value;
                this.RaisePropertyChanged("ReceiveSwitch");
            }
        }

        /// <summary>
        ///   Gets the command for Communications
        /// </summary>
        public System.Windows.Input.ICommand CommunicationCommand { get; }

        #endregion Properties

        #region Other Properties

        /// <summary> Gets the underlying model object cast to type CommunicationsOptions.
        /// </summary>
        /// <value>
        /// The editor options.
        /// </value>
        protected CommunicationsOptions EditorOptions
        {
            // "as" gives null for a model object of another type, and every property here then
            // throws on access.
            get { return this.ModelObject as CommunicationsOptions; }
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

        private void Tabcontrol_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The sender is checked because SelectionChanged bubbles, so selections in nested
            // selectors can arrive here too.
            TabControl tc = sender as TabControl;

            if (tc != null)
            {
                // The backing field is written directly, so this path raises no ActiveTab change
                // notification, unlike the setter.
                this.activetab = tc.SelectedItem as TabItem;
            }
        }

        /// <summary>
        /// Selects the single file.
        /// </summary>
        /// <param name="fileformat">The fileformat.</param>
        /// <param name="initialDirectory">The initial directory.</param>
        /// <returns></returns>
        private string SelectedFile(IFileFormat fileformat, string initialDirectory = "")
        {
            BrowseFileOpenOptions options = new BrowseFileOpenOptions()
            {
                AllowMultiple = false,
                InitialDirectory = initialDirectory,
            };

            options.Filters.Add(new FileFilter(fileformat.Description, fileformat.Extensions));

            BrowseFileOpenResult dialogResult = this.FileSystemBrowser.BrowseFileOpen(options);

            // On cancel this returns null rather than the empty string the compare page returns,
            // and the caller handles both the same way.
            return dialogResult?.Files[0];
        }

        /// <summary>
        /// Called when CommunicationCommand is executed.
        /// </summary>
        private void OnCommunicationCommand()
        {
            // Open the Files Dialog
            string filePath = this.SelectedFile(new ImportExport.ExeFileFormat(), string.Empty);

            // Cancelling keeps the configured communications program.
            if (!string.IsNullOrEmpty(filePath))
            {
                this.Communications = filePath;
            } // if
        }

        #endregion Private Methods
    } // class CommunicationsOptionsViewModel
} // namespace Editor.Options
