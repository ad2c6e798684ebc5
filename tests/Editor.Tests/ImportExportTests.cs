/*
 * Writes sample files as UTF-8 into a temporary folder for each test. It opens them through
 * FileImportExportService with the module's importers, or through single importers, using an
 * option provider whose encoding option is fixed. It then checks the importer chosen, the document
 * type, text, language key, path and encoding. It also checks the bytes the exporters write, the
 * argument checks of importers and exporters, and the resource names and texts of the file
 * formats.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Editor.ImportExport;
using Editor.Models;
using Editor.Resources.Strings;
using MastercamExtensions.ImportExport;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// Opens and saves files through the module's formats, importers and exporters, called as the
    /// host calls them.
    /// </summary>
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// Shared by the encoding tests: reading the two UTF-8 bytes of "é" with it gives the two
        /// characters "Ã©", which shows which encoding an importer used.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ImportExportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The host's options, with the configured encoding set as the module sets it.
        /// </summary>
        private static IImportExportOptionProvider Options(Encoding encoding)
        {
            // The encoding option is the only option this provider is given.
            var provider = new ImportExportOptionProvider();
            provider.SetOptions<IEncodingOptions>(new FixedEncodingOptions(encoding));
            return provider;
        }

        private string Write(string name, string text)
        {
            var path = Path.Combine(folder, name);
            // GetBytes writes no byte order mark, so no test file carries a preamble an importer
            // could detect.
            File.WriteAllBytes(path, Encoding.UTF8.GetBytes(text));
            return path;
        }

        /// <summary>
        /// Each row gives a file name, the importer the service should choose for it, the document
        /// type and the language key; a .tap file is expected to go to TextFileImporter.
        /// </summary>
        public static IEnumerable<object[]> Formats()
        {
            yield return new object[] { "a.nc", typeof(NCFileImporter), typeof(NCCodeDocument), LanguageKey.NC };
            yield return new object[] { "a.h", typeof(HeidenhainFileImporter), typeof(NCCodeDocument), LanguageKey.NC };
            yield return new object[] { "a.apt", typeof(GenericAptFileImporter), typeof(NCCodeDocument), LanguageKey.NC };
            yield return new object[] { "a.txt", typeof(TextFileImporter), typeof(CodeDocument), LanguageKey.TEXT };
            yield return new object[] { "a.pst", typeof(DorririaPostFileImporter), typeof(CodeDocument), LanguageKey.MP };
            yield return new object[] { "a.vb", typeof(VisualBasicFileImporter), typeof(CodeDocument), LanguageKey.VB };
            yield return new object[] { "a.xml", typeof(XmlFileImporter), typeof(CodeDocument), LanguageKey.XML };
            yield return new object[] { "a.posttext", typeof(PostTextFileImporter), typeof(CodeDocument), LanguageKey.XML };
            yield return new object[] { "a.transfer", typeof(TransferFileImporter), typeof(CodeDocument), LanguageKey.XML };
            yield return new object[] { "a.vbs", typeof(MastercamVBScriptFileImporter), typeof(MastercamVBScriptCodeDocument), LanguageKey.MastercamVBScript };
            yield return new object[] { "part.tap", typeof(TextFileImporter), typeof(CodeDocument), LanguageKey.TEXT };
        }

        /// <summary>
        /// The host's import/export service with the importers registered in the module's order.
        /// </summary>
        private static FileImportExportService Service()
        {
            // The service itself gets an empty option provider; each Import call passes its own
            // options.
            var service = new FileImportExportService(new ImportExportOptionProvider());
            service.RegisterFileImporter(new NCFileImporter(new NCFileFormat()));
            service.RegisterFileImporter(new HeidenhainFileImporter(new HeidenhainFileFormat()));
            service.RegisterFileImporter(new GenericAptFileImporter(new GenericAptFileFormat()));
            service.RegisterFileImporter(new TextFileImporter(new TextFileFormat()));
            service.RegisterFileImporter(new DorririaPostFileImporter(new DorririaPostFileFormat()));
            service.RegisterFileImporter(new LogFileImporter(new LogFileFormat()));
            service.RegisterFileImporter(new VisualBasicFileImporter(new VisualBasicFileFormat()));
            // Unlike the other importers, this one is built without a format object.
            service.RegisterFileImporter(new NCConfigurationStateFileImporter());
            service.RegisterFileImporter(new XmlFileImporter(new XmlFileFormat()));
            service.RegisterFileImporter(new PostTextFileImporter(new PostTextFileFormat()));
            service.RegisterFileImporter(new TransferFileImporter(new TransferFileFormat()));
            service.RegisterFileImporter(new MastercamVBScriptFileImporter(new MastercamVBScriptFileFormat()));
            return service;
        }

        [Theory]
        [MemberData(nameof(Formats))]
        public void OpeningAFileGivesItsDocument(string name, Type importerType, Type documentType, LanguageKey languageKey)
        {
            // The text holds a non-ASCII character and CRLF endings, so the comparison below shows
            // both survive a UTF-8 import unchanged.
            var path = Write(name, "G0 X1.5 (é)\r\nM30\r\n");

            // Import chooses an importer for the file and returns it through the out parameter
            // along with the document it made.
            var document = (CodeDocument)Service().Import<object>(path, out var importer, Options(Encoding.UTF8));

            Assert.IsType(importerType, importer);
            Assert.IsType(documentType, document);
            // The importer's ImportType must be the exact type of the document it produced.
            Assert.Equal(documentType, importer.ImportType);
            Assert.Equal("G0 X1.5 (é)\r\nM30\r\n", document.Text);
            Assert.Equal(languageKey, document.LanguageKey);
            Assert.Equal(path, document.FilePath);
            // A freshly opened document is expected to be unmodified.
            Assert.False(document.IsModified);
        }

        [Fact]
        public void PostAndLogFilesChooseTheirEncoding()
        {
            var options = Options(Latin1);
            var post = new DorririaPostFileImporter(new DorririaPostFileFormat());
            var header = "[POST_VERSION] #DO NOT MOVE OR ALTER THIS LINE# V";

            // A post whose header line ends in V22.00 is read as UTF-8 even though Latin1 is
            // configured, so "é" comes back intact. Only the encoding's WebName is compared, not
            // the instance.
            var current = (CodeDocument)post.Import(Write("new.pst", header + "22.00\né"), options);
            Assert.Equal(header + "22.00\né", current.Text);
            Assert.Equal(Encoding.UTF8.WebName, current.Encoding.WebName);

            var older = (CodeDocument)post.Import(Write("old.pst", header + "21.00\né"), options);
            // With V21.00 the configured Latin1 instance itself is used, so the UTF-8 bytes of "é"
            // read as "Ã©".
            Assert.Equal(header + "21.00\nÃ©", older.Text);
            Assert.Same(Latin1, older.Encoding);

            // Without the header line the configured encoding applies as well.
            var noHeader = (CodeDocument)post.Import(Write("plain.pst", "é"), options);
            Assert.Equal("Ã©", noHeader.Text);

            // An empty file still gets the configured encoding.
            var empty = (CodeDocument)post.Import(Write("empty.pst", string.Empty), options);
            Assert.Equal(string.Empty, empty.Text);
            Assert.Same(Latin1, empty.Encoding);

            // The plain text importer also follows the configured encoding.
            var text = (CodeDocument)new TextFileImporter(new TextFileFormat()).Import(Write("a.txt", "é"), options);
            Assert.Equal("Ã©", text.Text);

            // The log importer is expected to read UTF-8 despite the Latin1 option and to report
            // Encoding.UTF8 itself, with the LOG language key.
            var log = (CodeDocument)new LogFileImporter(new LogFileFormat()).Import(Write("a.log", "é"), options);
            Assert.Equal("é", log.Text);
            Assert.Equal(LanguageKey.LOG, log.LanguageKey);
            Assert.Same(Encoding.UTF8, log.Encoding);
        }

        [Fact]
        public void SavingWritesTheTextInTheDocumentsEncoding()
        {
            // Three encodings with different preambles: Latin1 has none, Encoding.UTF8 adds a
            // three-byte byte order mark and Encoding.Unicode a two-byte one.
            var documents = new List<Tuple<IFileExporter, CodeDocument>>
            {
                Tuple.Create<IFileExporter, CodeDocument>(new NCFileExporter(new NCFileFormat()), new NCCodeDocument { Text = "N10 (é)", Encoding = Latin1 }),
                Tuple.Create<IFileExporter, CodeDocument>(new CodeFileExporterBase(new TextFileFormat()), new CodeDocument { Text = "é", Encoding = Encoding.UTF8 }),
                Tuple.Create<IFileExporter, CodeDocument>(new MastercamVBScriptFileExporter(new MastercamVBScriptFileFormat()), new MastercamVBScriptCodeDocument { Text = "é", Encoding = Encoding.Unicode }),
            };

            foreach (var item in documents)
            {
                // The file is first filled with 100 'x' characters, longer than any saved text.
                // The byte comparison therefore also shows that the export replaces the whole file
                // rather than writing over its start. The name takes the format's first extension.
                var path = Write("saved." + item.Item1.FileFormat.Extensions[0], new string('x', 100));

                Assert.True(item.Item1.Export(item.Item2, path));

                // The expected file is the encoding's preamble followed by the encoded text; for
                // example, "é" in UTF-8 becomes EF BB BF C3 A9.
                var expected = item.Item2.Encoding.GetPreamble().Concat(item.Item2.Encoding.GetBytes(item.Item2.Text));
                Assert.Equal(expected, File.ReadAllBytes(path));
                // ExportType names the document class each exporter writes.
                Assert.Equal(item.Item2.GetType(), item.Item1.ExportType);
            }
        }

        [Fact]
        public void ImportersAndExportersRejectMissingArguments()
        {
            var importer = new NCFileImporter(new NCFileFormat());
            var options = Options(Encoding.UTF8);

            // Each overload names the parameter it rejects: filePath and optionProvider for the
            // path overload, inputStream and optionProvider for the stream overload, and filePath
            // for export.
            Assert.Equal("filePath", Assert.Throws<ArgumentNullException>(() => importer.Import((string)null, options)).ParamName);
            Assert.Equal("optionProvider", Assert.Throws<ArgumentNullException>(() => importer.Import(Write("a.nc", "G0"), null)).ParamName);
            Assert.Equal("inputStream", Assert.Throws<ArgumentNullException>(() => importer.Import((Stream)null, options)).ParamName);
            // Null options are rejected even when a real stream is given.
            Assert.Equal("optionProvider", Assert.Throws<ArgumentNullException>(() => importer.Import(new MemoryStream(), null)).ParamName);
            Assert.Equal("filePath", Assert.Throws<ArgumentNullException>(() => new NCFileExporter(new NCFileFormat()).Export(new NCCodeDocument(), (string)null)).ParamName);
        }

        [Fact]
        public void FormatsTakeTheirTextsFromTheResourceStrings()
        {
            // Compiled resource files are embedded under their namespace-qualified name with a
            // .resources suffix, so a missing or moved resource shows up in these checks.
            var names = typeof(FileFormatStrings).Assembly.GetManifestResourceNames();
            foreach (var strings in new[] { "FileFormatStrings", "ModuleStrings", "MultiStreamViewerStrings", "NCConfigurationManagerStrings", "VBScriptAPI", "VBScriptCodeSnippetStrings", "VBScriptErrorMessages" })
            {
                Assert.Contains("Editor.Resources.Strings." + strings + ".resources", names);
            }

            Assert.Contains("Editor.Common.SyntaxLanguages.NC.Lexer.NCClassificationTypeProviderStrings.resources", names);
            Assert.Contains("Editor.Common.SyntaxLanguages.MP.Lexer.MPClassificationTypeProviderStrings.resources", names);
            Assert.Contains("Editor.Common.SyntaxLanguages.MPNET.Lexer.PostClassificationTypeProviderStrings.resources", names);
            Assert.Contains("Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer.MastercamVBScriptClassificationTypeProviderStrings.resources", names);

            var nc = new NCFileFormat();
            // The NC format's Name holds several names separated by semicolons.
            Assert.Equal("NC;NC1;NC2", nc.Name);
            Assert.Equal("NC File", nc.Description);
            Assert.Equal("document1.nc", nc.DefaultFilePath);
            Assert.Equal("VBScript", new MastercamVBScriptFileFormat().Name);
            Assert.Equal("Mastercam VBScript File", new MastercamVBScriptFileFormat().Description);

            var formats = new FileFormatBase[]
            {
                new HeidenhainFileFormat(), new GenericAptFileFormat(), new TextFileFormat(), new DorririaPostFileFormat(), new LogFileFormat(),
                new VisualBasicFileFormat(), new XmlFileFormat(), new PostTextFileFormat(), new TransferFileFormat(),
            };
            // The remaining formats are only checked for a non-empty name and description, and for
            // a default path made of "document1." and their first extension.
            Assert.All(formats, f => Assert.False(string.IsNullOrEmpty(f.Name) || string.IsNullOrEmpty(f.Description)));
            Assert.All(formats, f => Assert.Equal("document1." + f.Extensions[0], f.DefaultFilePath));
        }
    }
}
