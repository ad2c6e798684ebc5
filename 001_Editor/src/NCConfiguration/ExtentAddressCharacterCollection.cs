using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Editor.NCConfiguration
{
	/// <summary>
	/// Class which represents an observable collection of extent address characters.
	/// </summary>
	[CollectionDataContract(Name = "ExtentAddressCharacters",ItemName = "Character", Namespace = NCConfigurationState.XmlNamespace)]
	public class ExtentAddressCharacterCollection : ObservableCollection<string>
	{
		#region Constructors

		/// <summary>
		/// Constructor that initializes a new collection of extent address characters.
		/// </summary>
		public ExtentAddressCharacterCollection()
		{
		}

		/// <summary>
		/// Constructor that initializes a new collection of extent address characters with a set of values.
		/// </summary>
		/// <param name="collection">A collection of extent address characters.</param>
		public ExtentAddressCharacterCollection(IEnumerable<string> collection) : base(collection)
		{
		}
		#endregion // Constructors
	}
}
