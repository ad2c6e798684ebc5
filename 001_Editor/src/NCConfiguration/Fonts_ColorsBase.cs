using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Editor.Models;
using Editor.Options;

namespace Editor.NCConfiguration
{
    /// <summary>
    /// Class for FileExtensionsCollection.
    /// </summary>
    [CollectionDataContract(Name = "FileExtensionsCollection", ItemName = "Extension", Namespace = "urn://Mastercam/Extensions/NCConfigurations")]
    public class FileExtensionsCollection : ObservableCollection<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileExtensionsCollection"/> class.
        /// </summary>
        public FileExtensionsCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileExtensionsCollection"/> class.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public FileExtensionsCollection(System.Collections.Generic.IEnumerable<string> collection)
            : base(collection)
        {
        }
    } // class FileExtensionsCollection

    /// <summary>
    /// Class for NC Configuration fonts and colors
    /// </summary>
    [DataContract(Namespace = "urn://Mastercam/Extensions/NCConfigurations")]
    public class NCConfigurationFontsAndColors : FontsAndColorsBase
    {
        /// <summary>
        /// A parameterless constructor for creating an instance without another one to copy.
        /// </summary>
        public NCConfigurationFontsAndColors()
        {
        }

        /// <summary>
        /// The copy work is passed to the FontsAndColorsBase constructor.
        /// </summary>
        public NCConfigurationFontsAndColors(NCConfigurationFontsAndColors other)
            : base(other)
        {
        }

        /// <summary>
        /// This key ties these colour settings to NC machine configurations rather than to an
        /// editor language.
        /// </summary>
        public override LanguageKey LanguageKey => LanguageKey.NCConfigurationFontsAndColors;
    } // class NCConfigurationFontsAndColors
} // namespace Editor.NCConfiguration
