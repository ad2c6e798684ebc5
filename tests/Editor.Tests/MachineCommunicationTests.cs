/*
 * Checks that CanSend and CanReceive follow two programs: the default DNC executable under the
 * host's installation folder, and the program named by Communications options published on the
 * event aggregator. The test creates the default program as an empty file, then publishes an
 * unrelated options object, then the Communications options. Last, it points Communications at a
 * path with no file. Both files are deleted in the finally block.
 */
using System.IO;
using Editor.Options;
using Editor.Services.MachineCommunication;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using Prism.Events;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// Whether files can be sent and received, by the DNC program the host installs or the one
    /// the Communications options name. Starting the program names a WPF message box in its body
    /// and is not run here.
    /// </summary>
    public class MachineCommunicationTests
    {
        [Fact]
        public void SendingNeedsTheProgramAndReceivingOnlyTheDefaultOne()
        {
            var defaultProgram = Path.Combine(MastercamSettings.MastercamInstallationFolder, "common\\editors\\DALRIVOEdit\\DalrivoDNC.exe");
            var otherProgram = Path.GetTempFileName();
            var events = new EventAggregator();
            var communicator = new MachineCommunicator(new FileSystemBrowser(), events, null, null);
            try
            {
                // Neither the default program nor any Communications program exists yet.
                Assert.False(communicator.CanSend());
                Assert.False(communicator.CanReceive());

                File.WriteAllText(defaultProgram, string.Empty);
                Assert.True(communicator.CanSend());
                Assert.True(communicator.CanReceive());

                var options = new CommunicationsOptions { Communications = otherProgram, SendSwitch = "/s", ReceiveSwitch = "/r" };
                // Options of another type leave receiving as it was.
                events.GetEvent<ApplicationOptionsUpdatedEvent>().Publish(new FileCompareOptions { FileCompare = "missing.exe" });
                Assert.True(communicator.CanReceive());
                events.GetEvent<ApplicationOptionsUpdatedEvent>().Publish(options);
                Assert.True(communicator.CanSend());
                // Sending now goes through the named program, while receiving still needs the
                // default one.
                Assert.False(communicator.CanReceive());

                // The published object is changed in place, and CanSend sees it, so the
                // communicator keeps that instance.
                options.Communications = otherProgram + ".missing";
                Assert.False(communicator.CanSend());
            }
            finally
            {
                // The default program is written into the installation folder, so it must be
                // removed for the next run's first asserts to hold.
                File.Delete(defaultProgram);
                File.Delete(otherProgram);
            }
        }
    }
}
