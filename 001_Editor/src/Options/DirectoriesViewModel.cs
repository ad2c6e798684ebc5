using System.ComponentModel;
using System.IO;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;

namespace Editor.Options
{
    /// <summary>
    /// This class is intended to handle the directory configuration strings.
    /// </summary>
    public class DirectoriesViewModel : EditorOptionsViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoriesViewModel" /> class.
        /// </summary>
        public DirectoriesViewModel() : base(null)
        {
            // Each command resets one folder to a fixed default under the user folder, without a
            // browse dialog.
            this.SetDefaultSaveDirectoryCommand = new DelegateCommand(this.OnSetDefaultSaveDirectoryCommand);
            this.SetDefaultMacroDirectoryCommand = new DelegateCommand(this.OnSetDefaultMacroDirectoryCommand);
            this.SetDefaultOpenDirectoryCommand = new DelegateCommand(this.OnSetDefaultOpenDirectoryCommand);
            this.SetDefaultProjectFileDirectoryCommand = new DelegateCommand(this.OnSetDefaultProjectFileDirectoryCommand);
        }

        #endregion Constructors

        #region Propeties


        /// <summary>
        /// Gets a command that sets the default save directory.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Input.ICommand SetDefaultSaveDirectoryCommand { get; }

        /// <summary>
        /// Gets a command that sets the default macro directory.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Input.ICommand SetDefaultMacroDirectoryCommand { get; }

        /// <summary>
        /// Gets a command that sets the default open directory.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Input.ICommand SetDefaultOpenDirectoryCommand { get; }

        /// <summary>
        /// Gets a command that sets the default project file directory.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Input.ICommand SetDefaultProjectFileDirectoryCommand { get; }

        /// <summary>
        /// Gets or sets the Default Save Directory.
        /// </summary>
        public string DefaultSaveDirectory
        {
            get
            {
                return this.Directories.DefaultSaveDirectory;
            }

            set
            {
                // No equality check or notification happens here, so a binding showing this folder
                // does not refresh when a reset command writes it.
                this.Directories.DefaultSaveDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets the Macro Default Directory.
        /// </summary>
        public string MacroDefaultDirectory
        {
            get
            {
                return this.Directories.MacroDefaultDirectory;
            }

            set
            {
                this.Directories.MacroDefaultDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets the Default Open Directory.
        /// </summary>
        public string DefaultOpenDirectory
        {
            get
            {
                return this.Directories.DefaultOpenDirectory;
            }

            set
            {
                this.Directories.DefaultOpenDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets the Default Project File Directory.
        /// </summary>
        public string DefaultProjectFileDirectory
        {
            get
            {
                return this.Directories.DefaultProjectFileDirectory;
            }

            set
            {
                this.Directories.DefaultProjectFileDirectory = value;
            }
        }

        #endregion Propeties

        /// <summary>
        /// Returns the underlying model object cast to type <see cref="Editor.Options.Directories"/>.
        /// </summary>
        protected Directories Directories
        {
            // A direct cast, so a model object that is not Directories throws.
            get { return (Directories)this.ModelObject; }
        }

        #region Private Methods

        /// <summary>
        /// The on default save directory command.
        /// </summary>
        private void OnSetDefaultSaveDirectoryCommand()
        {
            // Save and open share the same default, the "mcx" subfolder of the user folder.
            this.DefaultSaveDirectory = Path.Combine(MastercamSettings.UserFolder, "mcx");
        }

        /// <summary>
        /// The on default Macro directory command.
        /// </summary>
        private void OnSetDefaultMacroDirectoryCommand()
        {
            // Macro and project folders default to the user folder itself, with no subfolder.
            this.MacroDefaultDirectory = MastercamSettings.UserFolder;
        }

        /// <summary>
        /// The on default open directory command.
        /// </summary>
        private void OnSetDefaultOpenDirectoryCommand()
        {
            this.DefaultOpenDirectory = Path.Combine(MastercamSettings.UserFolder, "mcx");
        }

        /// <summary>
        /// The on Set default Project file directory command.
        /// </summary>
        private void OnSetDefaultProjectFileDirectoryCommand()
        {
            this.DefaultProjectFileDirectory = MastercamSettings.UserFolder;
        }
        #endregion Private Methods
    } // class DirectoriesViewModel
} // namespace Editor.Options
