/*
 * Tab settings for VBScript: TabSize only forwards to the base, adding its own OptionId, and is
 * sealed against further overrides.
 */
using Editor.Models;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class VBScriptTabs : TabsBase
    {
        [OptionId("3B1FE077-6953-4D69-B5C7-6A06A701B9B1")]
        public sealed override int TabSize
        {
            get => base.TabSize;
            set => base.TabSize = value;
        }
    }
}
