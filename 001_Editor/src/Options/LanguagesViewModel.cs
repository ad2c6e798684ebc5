namespace Editor.Options
{
    /// <summary>
    /// This class is intended to handle all language related configuration strings.
    /// </summary>
    public class LanguagesViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LanguagesViewModel"/> class.
        /// </summary>
        public LanguagesViewModel()
            : base(null)
        {
        }
    } // class LanguagesViewModel
} // namespace Editor.Options
