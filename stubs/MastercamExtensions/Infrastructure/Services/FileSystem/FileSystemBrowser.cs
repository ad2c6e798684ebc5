// Stand-in for the host application's file dialogs (MastercamExtensions.Infrastructure).
using System.Collections.Generic;

namespace MastercamExtensions.Infrastructure.Services.FileSystem
{
    /// <summary>
    /// A named set of file extensions offered in a file dialog.
    /// </summary>
    public class FileFilter
    {
        public FileFilter(string description, IEnumerable<string> extensions)
        {
            Description = description;
            Extensions = new List<string>(extensions);
        }

        public string Description { get; }

        public IList<string> Extensions { get; }
    }

    /// <summary>
    /// What a file-open dialog offers.
    /// </summary>
    public class BrowseFileOpenOptions
    {
        public bool AllowMultiple { get; set; }

        public string InitialDirectory { get; set; }

        public IList<FileFilter> Filters { get; } = new List<FileFilter>();
    }

    /// <summary>
    /// The files chosen in a file-open dialog.
    /// </summary>
    public class BrowseFileOpenResult
    {
        public BrowseFileOpenResult(IEnumerable<string> files)
        {
            Files = new List<string>(files);
        }

        public IList<string> Files { get; }
    }

    /// <summary>
    /// The host's file dialogs; the host hands its own in.
    /// </summary>
    public interface IFileSystemBrowser
    {
        /// <summary>
        /// The files the user chose, or null when the dialog was cancelled.
        /// </summary>
        BrowseFileOpenResult BrowseFileOpen(BrowseFileOpenOptions options);
    }
}
