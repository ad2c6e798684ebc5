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
        /// <summary>
        /// The folder where running extensions keep their configuration files; by default one
        /// under the user's profile. The host, a test or the example may point it elsewhere.
        /// </summary>
        public static string RunningExtensionsConfigFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".extensions", "config");
    }
}
