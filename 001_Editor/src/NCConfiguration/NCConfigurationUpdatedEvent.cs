using Prism.Events;

namespace Editor.NCConfiguration
{
	/// <summary>
	/// Event which signifies that NC Configurations have been updated.
	/// </summary>
	internal class NCConfigurationUpdatedEvent : PubSubEvent<object>
	{

	}
}
