/*
 * Exposes the inherited tab size as an option tied to a fixed identifier, leaving its storage to
 * TabsBase.
 */
using Editor.Options;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class AllLanguageTabs : TabsBase
    {
        [OptionId("E9FEA402-D68E-4DB2-8ABF-B96DFB076430")]
        public override sealed int TabSize { get => base.TabSize; set => base.TabSize = value; }
        public AllLanguageTabs() { }
    }
}
