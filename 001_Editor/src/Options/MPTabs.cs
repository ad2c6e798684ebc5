using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.Resources.Strings;

namespace Editor.Options
{
    /// <summary>
    /// Options for the MP Tabs tab settings.
    /// </summary>
    public class MPTabs : TabsBase
    {
        /// <summary>
        /// Gets or sets the size of a tab when displayed.
        /// </summary>
        [OptionId("8B9DAD91-0CE4-43FA-AB1C-6B896D2BEB0C")]
        public sealed override int TabSize
        {
            get { return base.TabSize; }
            set { base.TabSize = value; }
        }
    }
}
