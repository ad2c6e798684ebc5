/*
 * Exposes the inherited tab size under its own OptionId and seals the override so no subclass can
 * replace it.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class DefaultTextTabs : TabsBase
    {
        [OptionId("A46C4752-3C1F-4F3D-9D0F-94360D2B78B6")]
        public override sealed int TabSize
        {
            get => base.TabSize;
            set => base.TabSize = value;
        }
    }
}
