/*
 * A classification tagger for "ToolChangeIndicator" tags on a code document, ordered after the
 * "Token" tagger; all behaviour comes from the base class with these arguments.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class ToolChangeIndicatorTagger : IndicatorClassificationTaggerBase<ToolChangeIndicatorTag>
    {
        public ToolChangeIndicatorTagger(ICodeDocument document)
            : base(
                "ToolChangeIndicator",
                new[]
                {
                    new Ordering("Token", OrderPlacement.After),
                }, document, true)
        {
        }
    }
}
