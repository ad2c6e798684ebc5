namespace Editor.Options
{
    /// <summary>
    /// This class contains properties that deal with the interface configurations.
    /// </summary>
    public class InterfaceViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceViewModel"/> class.
        /// </summary>
        public InterfaceViewModel()
            : base(null)
        {
        }
    } // class InterfaceViewModel
} // namespace Editor.Options
