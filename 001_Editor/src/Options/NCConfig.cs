/*
 * Stores the name of the selected NC configuration as a single observable option with a fixed
 * identifier.
 */
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.Resources.Strings;

namespace Editor.Options
{
    /// <summary>
    /// Configurations for the NC editor settings.
    /// </summary>
    public class NCConfig : NotifyPropertyChangedBase
    {
        private string name;
       [OptionId("02927035-A73D-4A29-8F1D-AB311AA3D8C4")]
        public string Name
        {
           get {return name; }
           set
            {
                // Strings are compared by value, so assigning the same text, or null over null,
                // raises no notification.
                if (name != value)
                {
                    name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }

        }
    }
}
