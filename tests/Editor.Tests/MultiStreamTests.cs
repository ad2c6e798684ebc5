using System;
using Editor.Models;
using Editor.Services.MultiStreamDisplay;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The multi-stream viewer's configuration and the code of its streams. The configurator
    /// cannot be made here: it asserts its modal window runner and message box service, which
    /// name WPF types in their signatures.
    /// </summary>
    public class MultiStreamTests
    {
        private static NCConfiguration.NCConfiguration Configuration(string name, int maximumStreamCount, string extension)
        {
            var configuration = new NCConfiguration.NCConfiguration(name) { MaximumStreamCount = maximumStreamCount, PostStreamsAsSeparateFiles = true };
            configuration.FileExtensions.Add(extension);
            return configuration;
        }

        [Fact]
        public void TheConfigurationAllowsItsStreamsAsFilesOrOneFile()
        {
            var viewerConfiguration = new ViewerConfiguration { NCConfiguration = Configuration("Two Streams", 2, "nc") };
            viewerConfiguration.Files.Add("a.nc");
            Assert.True(viewerConfiguration.CanAddMoreFiles());

            viewerConfiguration.Files.Add("b.nc");
            Assert.False(viewerConfiguration.CanAddMoreFiles());
            Assert.True(viewerConfiguration.IsValid());

            viewerConfiguration.NCConfiguration.PostStreamsAsSeparateFiles = false;
            Assert.Equal(1, viewerConfiguration.GetMaximumFileCount());
            Assert.False(viewerConfiguration.IsValid());
            Assert.False(new ViewerConfiguration().IsValid());
        }

        [Fact]
        public void MultiStreamCodeIsModifiedWhileAnyStreamIs()
        {
            // Each stream is made from the program as the viewer makes it.
            var program = new NCCodeDocument { FilePath = "part.nc" };
            var first = new NCCodeDocument(program) { Text = "O0001 (UPPER)\nN10 M30" };
            var second = new NCCodeDocument(program) { Text = "O0002 (LOWER)\nN10 M30" };
            var code = new MultiStreamCode(new[] { first, second });
            Assert.False(code.IsModified);

            first.IsModified = true;
            second.IsModified = true;
            first.IsModified = false;
            Assert.True(code.IsModified);

            second.IsModified = false;
            Assert.False(code.IsModified);
            Assert.Throws<ArgumentException>(() => new MultiStreamCode(new NCCodeDocument[0]));
        }
    }
}
