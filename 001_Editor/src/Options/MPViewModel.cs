namespace Editor.Options
{
    /// <summary>
    /// This class is intended to handle all language related configuration strings.
    /// </summary>
    public class MPViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MPViewModel"/> class.
        /// </summary>
        public MPViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// This method Returns the underlying model object cast to type <see cref="Editor.Options.MP"/>.
        /// </summary>
        protected MP MP
        {
            // The cast fails for any model object that is not MP, and MP declares no members.
            get { return (MP)this.ModelObject; }
        }
    } // MPViewModel
} // namespace Editor.Options
