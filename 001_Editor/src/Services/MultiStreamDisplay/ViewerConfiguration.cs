using Editor.NCConfiguration;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace Editor.Services.MultiStreamDisplay
{
    using Encoding = System.Text.Encoding;

    /// <summary>
    /// Defines the settings required to configure and open a new multi-stream viewer document.
    /// </summary>
    public class ViewerConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewerConfiguration"/> class.
        /// </summary>
        public ViewerConfiguration()
        {
            // The collection is made once here and its setter is private, so bindings to Files
            // keep pointing at the same instance.
            Files = new ObservableCollection<string>();
        }

        /// <summary>
        /// Gets or sets the NC configuration used to parse the NC file documents.
        /// </summary>
        /// <value>
        /// <see cref="Editor.NCConfiguration.NCConfiguration"/> instance containing the configuration parameters
        /// for deserializing the multi-stream viewer documents.
        /// </value>
        public NCConfiguration.NCConfiguration NCConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the character encoding to override the automatically detected character encoding.
        /// </summary>
        /// <value><see cref="Encoding"/> instance used to override the automatically detected character encoding
        /// when loading the input NC files.</value>
        /// <remarks>
        /// If <see langword="null"/>, then NC file character encoding detection will be performed automatically.
        /// </remarks>
        public Encoding Encoding { get; set; }

        /// <summary>
        /// Gets modifiable collection of file paths used to create the NC viewer document.        
        /// </summary>
        /// <value><see cref="ICollection{T}"/> instance containing the file paths to the NC files to display in the
        /// viewer document.</value>
        public ObservableCollection<string> Files { get; private set; }

        /// <summary>
        /// Gets the maximum number of allowed files for a specified <see cref="Editor.NCConfiguration.NCConfiguration"/> instance.
        /// </summary>
        /// <param name="ncconfiguration">NC configuration setting to query.</param>
        /// <returns>Maximum number of allowed files.  Returns a negative integer if there is no set limit.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="ncconfiguration"/> is <see langword="null"/>.
        /// </exception>
        public static int GetMaximumFileCountForNCConfiguration(NCConfiguration.NCConfiguration ncconfiguration)
        {
            if (ncconfiguration == null)
            {
                throw new ArgumentNullException("ncconfiguration");
            }

            // When all streams are posted in one file, only that one file can be loaded, whatever
            // the stream count.
            if (ncconfiguration.PostStreamsAsSeparateFiles == false)
            {
                return 1;
            }

            // This can be negative, which means there is no limit; the count checks below treat
            // it that way.
            return ncconfiguration.MaximumStreamCount;
        }

        /// <summary>
        /// Gets the maximum number of allowed files for the current <see cref="NCConfiguration"/> property setting.
        /// </summary>
        /// <returns>Maximum number of allowed files.  Returns a negative integer if there is no set limit.</returns>
        /// <exception cref="InvalidOperationException">
        /// <see cref="NCConfiguration"/> property is <see langword="null"/>.
        /// </exception>
        public int GetMaximumFileCount()
        {
            if (NCConfiguration == null)
            {
                throw new InvalidOperationException("Maximum number of NC files allowed on this NC viewer configuration is not available because no NC configuration is set.");
            }

            return GetMaximumFileCountForNCConfiguration(NCConfiguration);
        }

        /// <summary>
        /// Used to query if more files can be added to this <see cref="ViewerConfiguration"/> instance.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if more files can be added to the <see cref="Files"/> collection;
        /// otherwise <see langword="false"/>.
        /// </returns>
        public bool CanAddMoreFiles()
        {
            // A negative maximum means there is no limit, so more files can always be added.
            int maximum = this.GetMaximumFileCount();
            return maximum < 0 || this.Files.Count < maximum;
        }

        /// <summary>
        /// Used to query if all files can be removed from from this <see cref="ViewerConfiguration"/> instance.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if there are any files to remove from the <see cref="Files"/> collection;
        /// otherwise <see langword="false"/>.
        /// </returns>
        public bool CanRemoveAllFiles()
        {
            return Files.Count > 0;
        }

        /// <summary>
        /// Used to validate that the current configuration properties are properly defined.
        /// </summary>
        /// <returns><see langword="true"/> if the object is properly configured; <see langword="false"/> otherwise.</returns>
        public bool IsValid()
        {
            // This is the same count check as above, plus the rule that a configuration must be
            // set and at least one file listed; OpenDocument depends on it.
            return NCConfiguration != null &&
                   Files.Count > 0 &&
                   (GetMaximumFileCount() < 0 || Files.Count <= GetMaximumFileCount());
        }
    }
}
