/*
 * An options view model whose parameterless constructor creates a new DefaultText model and passes
 * it to the base.
 */
namespace Editor.Options
{
    public class DefaultTextViewModel : EditorOptionsViewModel
    {
        public DefaultTextViewModel() 
            : this(new DefaultText())
        {

        }

        public DefaultTextViewModel(DefaultText options) 
            : base(options)
        {

        }
    }
}
