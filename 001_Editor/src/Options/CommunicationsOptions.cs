/*
 * Holds three string settings for an external communications program, each tied to its own option
 * identifier; the constructor supplies starting values for two of them.
 */
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class CommunicationsOptions
    {
        [OptionId("6C00D956-2F8F-4ABE-A401-9148396965E1")]
        public string Communications { get; set; }

        [OptionId("18F0D3F1-CAEE-42EB-AC42-1AE5D9AF7C54")]
        public string SendSwitch { get; set; }

        [OptionId("FAC34E39-3C62-4EEF-9F23-98F584D5025B")]
        public string ReceiveSwitch { get; set; }

        public CommunicationsOptions()
        {
            Communications = MastercamSettings.DefaultCommunicationsExecutable;
            // ReceiveSwitch gets no default here and stays null until assigned.
            SendSwitch = "/transmit";
        }
    }
}
