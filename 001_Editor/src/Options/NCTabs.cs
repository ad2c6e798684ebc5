using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.Resources.Strings;

namespace Editor.Options
{
    /// <summary>
    /// Options for the NC Tabs tab settings.
    /// </summary>
    public class NCTabs : TabsBase
    {
        /// <summary>
        /// Gets or sets the size of a tab when displayed.
        /// </summary>
        [OptionId("44056524-F842-41D4-AA79-C6234AE66191")]
        public sealed override int TabSize
        {
            get { return base.TabSize; }
            set { base.TabSize = value;}
        }
    }
}
