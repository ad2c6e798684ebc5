namespace Editor.Options
{
    /// <summary>
    /// This class is intended to handle all language related configuration strings.
    /// </summary>
    public class NCViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NCViewModel"/> class.
        /// </summary>
        public NCViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// This method Returns the underlying model object cast to type <see cref="Editor.Options.NC"/>.
        /// </summary>
        protected NC NC
        {
            // The cast fails for any model object that is not NC, and NC declares no members.
            get { return (NC)this.ModelObject; }
        }
    } // NCViewModel
} // namespace Editor.Options
