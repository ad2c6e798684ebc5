/*
 * A plain option model holding the external application path under a fixed OptionId.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class ExternalApplicationOptions
    {
        [OptionId("EAE4149A-49F0-4D59-A4CC-6E79FF8C9BEF")]
        public string ExternalApplication { get; set; }
    }
}
