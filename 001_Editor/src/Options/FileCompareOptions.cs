/*
 * A plain option model holding the file-compare setting string under a fixed OptionId.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class FileCompareOptions
    {
        [OptionId("C5B82B00-D339-4FC0-AA85-2DFEE594ACDF")]
        public string FileCompare { get; set; }
    }
}
