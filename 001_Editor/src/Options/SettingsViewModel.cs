namespace Editor.Options
{
    /// <summary>
    /// This class wraps the settings model.
    /// </summary>
    public class SettingsViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsViewModel"/> class.
        /// </summary>
        public SettingsViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// Returns the underlying model object cast to type <see cref="Editor.Options.Settings"/>.
        /// </summary>
        protected Settings FontsAndColors
        {
            // The property is named FontsAndColors but casts to Settings, which declares no
            // members.
            get { return (Settings)this.ModelObject; }
        }
    } // class SettingsViewModel
} // namespace Editor.Options
