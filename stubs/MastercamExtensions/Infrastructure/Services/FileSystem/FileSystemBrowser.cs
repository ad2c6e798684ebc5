// Stand-in for the host application's file dialogs (MastercamExtensions.Infrastructure).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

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

        /// <summary>
        /// When set, the dialog closes only on a choice for which it returns true.
        /// </summary>
        public Func<IEnumerable<string>, bool> FileValidator { get; set; }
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

        bool FileExists(string filePath);

        DateTime GetLastWriteTimeUtc(string filePath);
    }

    /// <summary>
    /// The machine's files, and a plain file-open dialog.
    /// </summary>
    public class FileSystemBrowser : IFileSystemBrowser
    {
        public BrowseFileOpenResult BrowseFileOpen(BrowseFileOpenOptions options)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Multiselect = options.AllowMultiple,
                InitialDirectory = options.InitialDirectory ?? string.Empty,
                Filter = string.Join("|", options.Filters.Select(f => f.Description + "|" + string.Join(";", f.Extensions.Select(e => "*." + e)))),
            };
            dialog.FileOk += (sender, e) => e.Cancel = options.FileValidator?.Invoke(dialog.FileNames) == false;
            return dialog.ShowDialog() == true ? new BrowseFileOpenResult(dialog.FileNames) : null;
        }

        public bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        public DateTime GetLastWriteTimeUtc(string filePath)
        {
            return File.GetLastWriteTimeUtc(filePath);
        }
    }
}
