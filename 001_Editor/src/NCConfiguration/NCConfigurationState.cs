using System.Runtime.Serialization;

namespace Editor.NCConfiguration
{
	/// <summary>
	/// Class which represents the NC configuration state.
	/// </summary>
	[DataContract(Name = "NCConfigurations", Namespace = XmlNamespace)]
	public class NCConfigurationState
	{
		#region Constants

		/// <summary>
		/// Shared by every data contract here. Changing it stops existing saved files from
		/// deserializing.
		/// </summary>
		internal const string XmlNamespace = "urn://Mastercam/Extensions/NCConfigurations";

		#endregion // Constants

		#region Properties

		/// <summary>
		/// Gets or sets a list of NC configurations.
		/// </summary>
		[DataMember(Name = "NCConfigurations")]
		public NCConfigurationCollection NCConfigurations { get; set; }
		#endregion // Properties
	}
}
