/*
 * Checks FileCompareConfigurationManager, which fills a configuration's selectable files from the
 * open workspace documents and validates the two chosen files. Also checks FileComparer, which
 * runs the compare tool set in the Compare options category. Each test works in its own temporary
 * folder, made in the constructor and deleted with everything in it by Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using Editor.Options;
using Editor.Services.FileCompare;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// File compare: the files offered and accepted, and the compare tool of the Compare options
    /// run over two files. The paths that tell the user through a message box name WPF types and
    /// are not run here.
    /// </summary>
    public class FileCompareTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps the tests from sharing or overwriting each
        /// other's files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FileCompareTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string CreateFile(string name, string text)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void OpenDocumentsAreOfferedAndTwoExistingFilesAccepted()
        {
            var workspace = new DocumentWorkspaceManager();
            // The document without a path is expected to be left out of SelectableFiles; the two
            // with paths are listed in the order they were opened.
            workspace.Open(new DocumentTests.Document { FilePath = "a.nc" });
            workspace.Open(new DocumentTests.Document());
            workspace.Open(new DocumentTests.Document { FilePath = "b.txt" });
            var manager = new FileCompareConfigurationManager(workspace, new FileSystemBrowser(), null);
            // Both files are written to disk first, so Validate sees two existing files.
            var configuration = new FileCompareConfiguration { FirstFile = CreateFile("1.nc", "G0"), SecondFile = CreateFile("2.nc", "G1") };

            manager.Initialize(configuration);

            Assert.Equal(new[] { "a.nc", "b.txt" }, configuration.SelectableFiles);
            Assert.True(manager.Validate(configuration));
        }

        [Fact]
        public void TheCompareToolRunsOverBothFilesAndIsWaitedFor()
        {
            var output = Path.Combine(folder, "arguments.txt");
            string tool;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The script waits about a second before writing its two arguments, one per line.
                // The assertion reads that file right after ShowComparison, so it passes only if
                // the call with true waits for the tool to exit.
                tool = CreateFile("compare.sh", "#!/bin/sh\nsleep 1\nprintf '%s\\n' \"$1\" \"$2\" > \"" + output + "\"\n");
                // A script written with WriteAllText has no execute permission until chmod runs;
                // WaitForExit lets chmod finish before the tool is started.
                Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();
            }
            else
            {
                // The batch file pauses with two pings and then writes %~1 and %~2, which drop any
                // surrounding quotes.
                tool = CreateFile("compare.cmd", "@ping -n 2 127.0.0.1 > nul\r\n@(echo %~1& echo %~2) > \"" + output + "\"\r\n");
            }

            var options = new ApplicationOptionsManager();
            // The Compare category is added to the root so that Find can return the
            // FileCompareOptions instance set on the next line.
            options.RootCategory.Categories.Add(options.CreateOptionsCategory<FileCompareOptions, FileCompareOptionsViewModel>("Compare"));
            options.Find<FileCompareOptions>().FileCompare = tool;
            var comparer = new FileComparer(null, null, options, null);

            // The first name contains a space, so the expected output also checks that it reaches
            // the tool as one argument.
            comparer.ShowComparison("first file.nc", "second.nc", true);

            Assert.Equal(new[] { "first file.nc", "second.nc" }, File.ReadAllLines(output));
        }
    }
}
