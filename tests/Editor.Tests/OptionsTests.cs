/*
 * Drives two kinds of options pages and reads their values back the way the host would. The first
 * is the Document Settings page, whose encoding is read by ApplicationOptionsEncodingOptions and
 * used by the text importer. The second is the compare-tool and external-application pages, whose
 * browse commands run against a FileSystemBrowser that records each request and answers with fixed
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Input;
using Editor.ImportExport;
using Editor.Models;
using Editor.Options;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The options pages as the module puts them in the host's options tree and reads them back.
    /// </summary>
    public class OptionsTests
    {
        /// <summary>
        /// The host's file dialog, answering with the files given, or cancelled when none are.
        /// </summary>
        private class FileSystemBrowser : IFileSystemBrowser
        {
            /// <summary>
            /// These are the files returned from every call; an empty array makes each call act as
            /// a cancelled dialog.
            /// </summary>
            private readonly string[] files;

            public FileSystemBrowser(params string[] files)
            {
                this.files = files;
            }

            /// <summary>
            /// Records the options of each call in order, so tests can check the filters and the
            /// multiple-selection flag that a page asked for.
            /// </summary>
            public List<BrowseFileOpenOptions> Asked { get; } = new List<BrowseFileOpenOptions>();

            public BrowseFileOpenResult BrowseFileOpen(BrowseFileOpenOptions options)
            {
                Asked.Add(options);
                // A null result is what the pages receive for a cancelled dialog.
                return files.Length == 0 ? null : new BrowseFileOpenResult(files);
            }

            public bool FileExists(string filePath) => File.Exists(filePath);

            public DateTime GetLastWriteTimeUtc(string filePath) => File.GetLastWriteTimeUtc(filePath);
        }

        [Fact]
        public void TheDocumentSettingsEncodingReachesTheNextFileOpened()
        {
            var manager = new ApplicationOptionsManager();
            // The category is added under the root, and the encoding options are built over the
            // same manager, so they read the value the page sets.
            var category = manager.CreateOptionsCategory<AllDocuments, AllDocumentsViewModel>("Document Settings");
            manager.RootCategory.Categories.Add(category);
            var page = new AllDocumentsViewModel { ModelObject = category.Value };
            var encodingOptions = new ApplicationOptionsEncodingOptions(manager);
            var provider = new ImportExportOptionProvider();
            provider.SetOptions<IEncodingOptions>(encodingOptions);
            var path = Path.GetTempFileName();
            try
            {
                // In UTF-8, é is two bytes. Code page 28591 maps each byte to one character, so
                // importing with it yields "Ã©" instead of "é".
                File.WriteAllBytes(path, Encoding.UTF8.GetBytes("é"));

                page.DefaultEncoding = 28591;
                Assert.Equal(28591, encodingOptions.Encoding.CodePage);
                Assert.Equal("Ã©", ((CodeDocument)new TextFileImporter(new TextFileFormat()).Import(path, provider)).Text);

                // An unknown code page such as 99999 is turned back to SystemDefaultEncoding, and
                // the encoding options then give Encoding.Default.
                page.DefaultEncoding = 99999;
                Assert.Equal(AllDocuments.SystemDefaultEncoding, page.DefaultEncoding);
                Assert.Same(Encoding.Default, encodingOptions.Encoding);

                page.DefaultEncoding = AllDocuments.SystemDefaultEncoding;
                Assert.Same(Encoding.Default, encodingOptions.Encoding);
                // The page lists 28591 among its choices, so it can be picked in the page as well
                // as set in code.
                Assert.Contains(page.AvailableEncodings, e => e.Value == 28591);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The compare tool and external application pages take the program chosen in the file
        /// dialog, offered as executables, and keep it when the dialog is then cancelled.
        /// </summary>
        [Fact]
        public void BrowsingSetsTheProgramAndCancellingKeepsIt()
        {
            var compare = new FileCompareOptions();
            // Both runs in Browse build a fresh page over the same model object, so the cancelled
            // second run would show up in the model if it cleared the value.
            Browse(browser => new FileCompareOptionsViewModel(browser) { ModelObject = compare }.FileCompareCommand);
            // The model still holds the chosen tool after the cancelled run.
            Assert.Equal(Tool, compare.FileCompare);

            var external = new ExternalApplicationOptions();
            Browse(browser => new ExternalApplicationViewModel(browser) { ModelObject = external }.ExternalApplicationCommand);
            Assert.Equal(Tool, external.ExternalApplication);
        }

        /// <summary>
        /// This path only comes back from the browser as text; it is never looked up on disk.
        /// </summary>
        private const string Tool = @"C:\Tools\tool.exe";

        /// <summary>
        /// Runs a page's browse command with the tool chosen, then with the dialog cancelled.
        /// </summary>
        private static void Browse(Func<IFileSystemBrowser, ICommand> command)
        {
            var chosen = new FileSystemBrowser(Tool);
            command(chosen).Execute(null);
            // Each page asks for one file, with the first filter limited to exe.
            Assert.False(chosen.Asked[0].AllowMultiple);
            Assert.Equal(new[] { "exe" }, chosen.Asked[0].Filters[0].Extensions);

            // This browser returns null, and the asserts in the caller show that the value already
            // set stays.
            command(new FileSystemBrowser()).Execute(null);
        }
    }
}
