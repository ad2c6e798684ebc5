namespace Editor.Options
{
    /// <summary>
    /// This class contains properties that deal with the breakpoint configurations.
    /// </summary>
    public class BreakpointOptionsViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BreakpointOptionsViewModel"/> class.
        /// </summary>
        public BreakpointOptionsViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the breakpoints will be saved.
        /// </summary>
        public bool Save
        {
            // Like the printing options, this passes through to the model with no notification of
            // its own.
            get { return this.BreakpointOptions.Save; }
            set { this.BreakpointOptions.Save = value; }
        }

        /// <summary>
        /// Returns the underlying model object cast to type <see cref="BreakpointOptions"/>.
        /// </summary>
        protected BreakpointOptions BreakpointOptions
        {
            // A direct cast, so a wrong model type throws.
            get { return (BreakpointOptions)this.ModelObject; }
        }
    } // class BreakpointOptionsViewModel
} // namespace Editor.Options
