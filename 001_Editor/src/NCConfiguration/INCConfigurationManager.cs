/*
 * Declares the contract for managing NC configurations: holding them in an observable list,
 * looking one up by name, splitting a multi-stream string, and loading, saving or editing them.
 */
namespace Editor.NCConfiguration
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public interface INCConfigurationManager
    {
        /// <summary>
        /// A read-only wrapper, so callers can observe changes to the list but cannot add or remove
        /// items through it.
        /// </summary>
        ReadOnlyObservableCollection<NCConfiguration> Configurations { get; }
        
        NCConfiguration GetConfigurationOrDefault(string name);

        IList<string> SplitMultiStream(NCConfiguration configuration, string multiStream);

        void LoadState();

        void LoadState(string filePath);

        void SaveState();

        void EditConfigurations();

        void EditConfigurations(string initialConfiguration);
    }
}
