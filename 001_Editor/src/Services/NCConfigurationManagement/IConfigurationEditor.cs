namespace Editor.Services.NCConfigurationManagement
{
    using System.Collections.ObjectModel;
    using Editor.NCConfiguration;

    /// <summary>
    /// Declares create, rename, copy and delete operations over a read-only observable list of NC
    /// configurations, plus a help display; rename and delete return booleans.
    /// </summary>
    internal interface IConfigurationEditor
    {
        ReadOnlyObservableCollection<NCConfiguration> Configurations { get; }

        NCConfiguration CreateConfiguration();

        bool RenameConfiguration(NCConfiguration configuration);

        NCConfiguration CopyConfiguration(NCConfiguration configuration);

        bool DeleteConfiguration(NCConfiguration configuration);

        bool CanDeleteConfiguration();

        void ShowHelp();
    }
}
