namespace Editor.Options
{
    /// <summary>
    /// This class encapsulates the Tab properties.
    /// </summary>
    public class TabsBaseViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TabsBaseViewModel"/> class.
        /// </summary>
        public TabsBaseViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// Gets or sets the tab size.
        /// </summary>
        /// <value>
        /// The size of the tab.
        /// </value>
        public int TabSize
        {
            get
            {
                // The get and set go to the model, which raises TabSize itself, and only on a real
                // change.
                return this.TabsBase.TabSize;
            }

            set
            {
                this.TabsBase.TabSize = value;
            }
        }

        /// <summary>
        /// Returns the underlying model object cast to type <see cref="Editor.Options.TabsBase"/>.
        /// </summary>
        protected TabsBase TabsBase
        {
            // A direct cast, so the model object must be a TabsBase or one of its subclasses.
            get { return (TabsBase)this.ModelObject; }
        }
    } // class TabsBaseViewModel
} // namespace Editor.Options
