// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.IO;

namespace MastercamExtensions.Infrastructure
{
    /// <summary>
    /// The host's settings that the module reads.
    /// </summary>
    public static class MastercamSettings
    {
        private static string runningExtensionsConfigFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".extensions", "config");

        /// <summary>
        /// The folder where running extensions keep their configuration files; by default one
        /// under the user's profile. The host, a test or the example may point it elsewhere. The
        /// folder is created when it is asked for and does not exist yet.
        /// </summary>
        public static string RunningExtensionsConfigFolder
        {
            get
            {
                Directory.CreateDirectory(runningExtensionsConfigFolder);
                return runningExtensionsConfigFolder;
            }

            set => runningExtensionsConfigFolder = value;
        }

        /// <summary>
        /// The user's own folder of the host; by default the user's documents folder.
        /// </summary>
        public static string UserFolder { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// The DNC program that the host installs for machine communication; none until the host
        /// sets it.
        /// </summary>
        public static string DefaultCommunicationsExecutable { get; set; } = string.Empty;

        /// <summary>
        /// The folder the host is installed in; by default the folder of the running program. The
        /// host, a test or the example may point it elsewhere.
        /// </summary>
        public static string MastercamInstallationFolder { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
    }
}
