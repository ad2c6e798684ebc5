using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Editor.ImportExport;
using Editor.NCConfiguration;
using Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure;
using Prism.Events;
using Prism.Logging;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// Loads, saves and uses the NC configurations through the manager, with the .ncconfig
    /// importer and exporter registered on the import/export service as the module does, and the
    /// configuration folder in a temporary folder, which the host creates when it is asked for.
    /// </summary>
    public class NCConfigurationTests : IDisposable, ILoggerFacade
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string folder;
        private readonly string previousFolder = MastercamSettings.RunningExtensionsConfigFolder;
        private readonly FileImportExportService importExport;
        private readonly NCConfigurationManager manager;

        public NCConfigurationTests()
        {
            Directory.CreateDirectory(root);
            folder = Path.Combine(root, "config");
            MastercamSettings.RunningExtensionsConfigFolder = folder;

            var options = new ImportExportOptionProvider();
            options.SetOptions<IEncodingOptions>(new FixedEncodingOptions(Encoding.UTF8));
            importExport = new FileImportExportService(options);
            importExport.RegisterFileImporter(new NCConfigurationStateFileImporter());
            importExport.RegisterFileExporter(new NCConfigurationStateFileExporter());

            // No message box, help, language or options service is reached on these paths.
            manager = new NCConfigurationManager(importExport, null, null, null, null, new EventAggregator(), this);
        }

        public void Dispose()
        {
            MastercamSettings.RunningExtensionsConfigFolder = previousFolder;
            Directory.Delete(root, true);
        }

        /// <summary>
        /// The host's log; a save that fails is only logged (under Mono the first start's save
        /// fails on the highlighting styles' WPF colours, so it is not asserted here).
        /// </summary>
        void ILoggerFacade.Log(string message, Category category, Priority priority)
        {
        }

        [Fact]
        public void FirstStartCreatesTheDefaultConfigurations()
        {
            manager.LoadState();
            Assert.True(Directory.Exists(folder));

            var expected = new[]
            {
                "Fanuc Mill", "Haas Mill", "Mori Seiki Mill", "Okuma Mill", "Siemens Mill", "Fadal Mill", "Dynapath Mill", "Heidenhain Mill",
                "Fanuc Lathe", "Haas Lathe", "Mori Seiki Lathe", "Okuma Lathe", "Siemens Lathe", "Heidenhain Lathe",
                "Fanuc Router", "Techno Router", "Makino Wire", "Mitsubishi Wire", "Generic Multi Stream",
            };
            Assert.Equal(expected, manager.Configurations.Select(c => c.Name));

            var siemens = manager.Configurations[4];
            Assert.Equal(";", siemens.CommentStart);
            Assert.Equal(new[] { "mpf" }, siemens.FileExtensions);
            Assert.Equal("T([0-9]+)\\s*(M0?6)?", manager.Configurations[0].ToolCalloutPattern.Text);
        }

        [Fact]
        public void GetConfigurationOrDefaultFindsCreatesOrFallsBack()
        {
            manager.LoadState();
            var count = manager.Configurations.Count;

            Assert.Same(manager.Configurations[1], manager.GetConfigurationOrDefault("HAAS mill"));
            Assert.Same(manager.Configurations[5], manager.GetConfigurationOrDefault(string.Empty));
            Assert.Same(manager.Configurations[5], manager.GetConfigurationOrDefault(null));

            var created = manager.GetConfigurationOrDefault("Shop Lathe");
            Assert.Equal("Shop Lathe", created.Name);
            Assert.Equal("O0*[1-9]", created.StreamStartPattern.Text);
            Assert.Equal(count + 1, manager.Configurations.Count);
            Assert.Same(created, manager.GetConfigurationOrDefault("shop lathe"));
        }

        /// <summary>
        /// The NC Configuration options page starts at the first configuration when none is set.
        /// </summary>
        [Fact]
        public void TheConfigurationPageDefaultsToTheFirstConfiguration()
        {
            manager.LoadState();

            var page = new Editor.Options.NCConfigViewModel(manager) { ModelObject = new Editor.Options.NCConfig() };
            Assert.Equal("Fanuc Mill", page.Name);

            page.ModelObject = new Editor.Options.NCConfig { Name = "Haas Lathe" };
            Assert.Equal("Haas Lathe", page.Name);
        }

        /// <summary>
        /// The configuration editor refuses the pattern before it reaches the model.
        /// </summary>
        [Fact]
        public void AnInvalidRegularExpressionIsRejected()
        {
            var configuration = new Editor.NCConfiguration.NCConfiguration("Broken");
            var viewModel = new CommandPatternViewModel { ModelObject = configuration.SyncPointPattern };
            var error = Assert.Throws<InvalidOperationException>(() => viewModel.Text = "P(");
            Assert.Equal("'P(' is not a valid regular expression. Please modify your pattern.", error.Message);
            Assert.Equal("P([1-9][0-9]{0,2})", configuration.SyncPointPattern.Text);
        }

        /// <summary>
        /// The configuration editor works on copies, which are put in place when it closes with OK.
        /// </summary>
        [Fact]
        public void ACopiedConfigurationKeepsItsMultiStreamFiles()
        {
            var configuration = new Editor.NCConfiguration.NCConfiguration("Twin") { MultiStreamNCFilePaths = new[] { "upper.nc", "lower.nc" } };
            Assert.Equal(new[] { "upper.nc", "lower.nc" }, new Editor.NCConfiguration.NCConfiguration(configuration).MultiStreamNCFilePaths);
        }

        [Fact]
        public void EachCommentOnALineIsMatchedAlone()
        {
            var pattern = new Editor.NCConfiguration.NCConfiguration("Comments").GetCommentPattern().Text;
            Assert.Equal(new[] { "(A)", "(B)" }, Regex.Matches("G1 X1. (A) Y2. (B)", pattern).Cast<Match>().Select(m => m.Value));
        }
    }
}
