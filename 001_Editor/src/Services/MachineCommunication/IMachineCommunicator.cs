/*
 * Offers sending files and receiving, each with its own boolean availability check, plus a display
 * of options.
 */
namespace Editor.Services.MachineCommunication
{
    public interface IMachineCommunicator
    {
        bool CanSend();

        void SendFiles(params string[] filePaths);

        void PickFilesAndSend();

        bool CanReceive();

        void Receive();

        void ShowOptions();
    }
}
