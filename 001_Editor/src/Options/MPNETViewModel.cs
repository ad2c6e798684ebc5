namespace Editor.Options
{
    /// <summary>
    /// This class is intended to handle all language related configuration strings.
    /// </summary>
    public class MPNETViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MPNETViewModel"/> class.
        /// </summary>
        public MPNETViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// This method Returns the underlying model object cast to type <see cref="Editor.Options.MPNET"/>.
        /// </summary>
        protected MPNET MPNET
        {
            // The cast fails for any model object that is not MPNET, and MPNET declares no
            // members.
            get { return (MPNET)this.ModelObject; }
        }
    } // MPNETViewModel
} // namespace Editor.Options
