/*
 * Declares an options type with no settings and only a parameterless constructor.
 */
using Editor.Options;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class DefaultText
    {
        public DefaultText()
        {
        }
    }
}
