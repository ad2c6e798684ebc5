using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.Resources.Strings;

namespace Editor.Options
{
    /// <summary>
    /// Options for the MPNET Tabs tab settings.
    /// </summary>
    public class MPNETTabs : TabsBase
    {
        /// <summary>
        /// Gets or sets the size of a tab when displayed.
        /// </summary>
        [OptionId("7DF68822-AF8F-4767-99AD-31963E3499FA")]
        public sealed override  int TabSize
        {
            get { return base.TabSize; }
            set { base.TabSize = value;}
        }
    }
}
