/*
 * The editor's shared base for option view models: the public constructor passes a null model, and
 * subclasses can supply one through the protected constructor.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class EditorOptionsViewModel : ApplicationOptionsViewModel
    {
        public EditorOptionsViewModel() 
            : base(null)
        {

        }

        protected EditorOptionsViewModel(object model)
            : base(model)
        {

        }
    }
}
