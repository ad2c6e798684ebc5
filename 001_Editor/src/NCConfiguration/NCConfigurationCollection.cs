using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Editor.NCConfiguration
{
	/// <summary>
	/// Class which represents the serializeable collection of NC post NCConfigurations.
	/// </summary>
	[CollectionDataContract(Name = "NCConfigurations", ItemName = "NCConfiguration", Namespace = NCConfigurationState.XmlNamespace)]
	public class NCConfigurationCollection : ObservableCollection<NCConfiguration>
	{
		/// <summary>
		/// Constructor that initializes the collection empty.
		/// </summary>
		public NCConfigurationCollection()
		{
		}

		/// <summary>
		/// Constructor that takes a collection of configurations.
		/// </summary>
		/// <param name="configurations">A collection of NCConfigurations.</param>
		public NCConfigurationCollection(IEnumerable<NCConfiguration> configurations) : base(configurations)
		{
		}
	}
}
