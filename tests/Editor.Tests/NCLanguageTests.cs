/*
 * Builds a plain SyntaxLanguage that carries the NC lexer, the token tagger provider and the line
 * commenter. It then checks the token tags for a short program, and the text left after line
 * ranges are commented and uncommented. CreateDocument is the shared setup. Each test takes its
 * tagger or commenter back out of the document's language services.
 */
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Tagging;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Common.SyntaxLanguages.NC.Lexer;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The NC lexer, token tagger and line commenter, registered on a language as
    /// <see cref="NCSyntaxLanguage"/> registers them. NCSyntaxLanguage itself cannot load under
    /// Mono (its base names the WPF editor control), and the real classification type provider
    /// makes WPF colours, so the lexer is handed plain classification types here.
    /// </summary>
    public class NCLanguageTests
    {
        /// <summary>
        /// Each property returns a ClassificationType keyed by the property's own name, so tags can
        /// be compared as plain strings such as "Comment" or "XAxisIdentifier".
        /// </summary>
        private class PlainClassificationTypes : INCClassificationTypeProvider
        {
            public IClassificationType AxisIdentifier { get; } = new ClassificationType("AxisIdentifier");
            public IClassificationType Comment { get; } = new ClassificationType("Comment");
            public IClassificationType Default { get; } = new ClassificationType("Default");
            public IClassificationType Delimiter { get; } = new ClassificationType("Delimiter");
            public IClassificationType FeedrateIdentifier { get; } = new ClassificationType("FeedrateIdentifier");
            public IClassificationType Keyword { get; } = new ClassificationType("Keyword");
            public IClassificationType LinearArcIdentifier { get; } = new ClassificationType("LinearArcIdentifier");
            public IClassificationType MCodeIdentifier { get; } = new ClassificationType("MCodeIdentifier");
            public IClassificationType Number { get; } = new ClassificationType("Number");
            public IClassificationType Operator { get; } = new ClassificationType("Operator");
            public IClassificationType Rapid { get; } = new ClassificationType("Rapid");
            public IClassificationType SpindleIdentifier { get; } = new ClassificationType("SpindleIdentifier");
            public IClassificationType SyncPointConnectionLine { get; } = new ClassificationType("SyncPointConnectionLine");
            public IClassificationType SyncPointIdentifier { get; } = new ClassificationType("SyncPointIdentifier");
            public IClassificationType SyncPointMultiStreamLineHighlight { get; } = new ClassificationType("SyncPointMultiStreamLineHighlight");
            public IClassificationType ToolIdentifier { get; } = new ClassificationType("ToolIdentifier");
            public IClassificationType XAxisIdentifier { get; } = new ClassificationType("XAxisIdentifier");
            public IClassificationType YAxisIdentifier { get; } = new ClassificationType("YAxisIdentifier");
            public IClassificationType ZAxisIdentifier { get; } = new ClassificationType("ZAxisIdentifier");
        }

        private static CodeDocument CreateDocument(string text)
        {
            var classificationTypes = new PlainClassificationTypes();
            var language = new SyntaxLanguage("NC");
            // One classification instance feeds both the lexer and the tagger provider, so token
            // and tag classifications agree.
            language.RegisterService<ILexer>(new NCLexer(classificationTypes));
            // The tagger is later found with GetServices<ICodeDocumentTaggerProvider>().Single(),
            // so this must stay the only tagger provider on the language.
            language.RegisterService(typeof(NCTokenTaggerProvider), new NCTokenTaggerProvider(classificationTypes));
            language.RegisterLineCommenter(new NCLineBasedCommenter());

            var document = new CodeDocument { Language = language };
            document.SetText(text);
            return document;
        }

        [Fact]
        public void AnNCProgramIsTaggedWithItsClassifications()
        {
            // Line one carries a parenthesised comment, line two a semicolon comment, and line
            // three a lone percent sign.
            var document = CreateDocument("N10 G0 X1.5 Y-2. Z0.1 (SAFE P5)\nG01 F200. S1000 M03 T1 P12 ; TAIL\n%");
            var tagger = document.Language.GetServices<ICodeDocumentTaggerProvider>().Single().GetTagger<ITokenTag>(document);

            // Tags span the whole snapshot, and whitespace and line terminators are dropped. Each
            // tag reads text|token key|classification key, and the last part is empty when a tag
            // has no classification.
            var tags = tagger.GetTags(new NormalizedTextSnapshotRangeCollection(document.CurrentSnapshot.SnapshotRange), null)
                .Where(t => t.Tag.Token.Key != "Whitespace" && t.Tag.Token.Key != "LineTerminator")
                .Select(t => t.SnapshotRange.Text + "|" + t.Tag.Token.Key + "|" + t.Tag.ClassificationType?.Key)
                .ToArray();

            // "N" alone is Default while "10" is a number. "P5" inside the parentheses stays
            // comment text, while "P12" outside is a SyncPoint. Both comment kinds end with the
            // newline token, so ")" belongs to the comment text.
            Assert.Equal(new[]
            {
                "N|Default|Default", "10|IntegerNumber|Number", "G0|Rapid|Rapid", "X1.5|XAxis|XAxisIdentifier", "Y-2.|YAxis|YAxisIdentifier",
                "Z0.1|ZAxis|ZAxisIdentifier", "(|SingleLineCommentStartDelimiter|Comment", "SAFE P5)|SingleLineCommentText|Comment",
                "\n|SingleLineCommentEndDelimiter|Comment", "G01|LinearArc|LinearArcIdentifier", "F200.|Feedrate|FeedrateIdentifier",
                "S1000|Spindle|SpindleIdentifier", "M03|MCode|MCodeIdentifier", "T1|Tool|ToolIdentifier", "P12|SyncPoint|SyncPointIdentifier",
                ";|SingleLineCommentStartDelimiter|Comment", " TAIL|SingleLineCommentText|Comment", "\n|SingleLineCommentEndDelimiter|Comment",
                "%|Operator|Operator",
            }, tags);
        }

        [Fact]
        public void LinesAreCommentedAndUncommentedWithTheDelimiters()
        {
            var document = CreateDocument("G0 X1\n  G1 X2\nM30");
            // The cast gives access to the settable delimiters used further down.
            var commenter = (NCLineBasedCommenter)document.Language.GetService<ILineCommenter>();
            // A selection that ends at the start of a line leaves that line out.
            var firstTwoLines = new TextPositionRangeCollection(new[] { new TextPositionRange(new TextPosition(2, 0), new TextPosition(0, 3)) });

            commenter.Comment(document.CurrentSnapshot, firstTwoLines, new TextChangeOptions());
            Assert.Equal("(G0 X1)\n(  G1 X2)\nM30", document.CurrentSnapshot.Text);

            // The same range strips exactly the delimiters that Comment added.
            commenter.Uncomment(document.CurrentSnapshot, firstTwoLines, new TextChangeOptions());
            Assert.Equal("G0 X1\n  G1 X2\nM30", document.CurrentSnapshot.Text);

            // A line that is not commented keeps the end of its trailing comment.
            var trailingComment = CreateDocument("G0 X1 (A)");
            var firstLine = new TextPositionRangeCollection(new[] { new TextPositionRange(new TextPosition(0, 0), new TextPosition(0, 0)) });
            commenter.Uncomment(trailingComment.CurrentSnapshot, firstLine, new TextChangeOptions());
            // The line ends with ")" but does not start with "(", so nothing is removed.
            Assert.Equal("G0 X1 (A)", trailingComment.CurrentSnapshot.Text);

            commenter.StartDelimiter = ";";
            commenter.EndDelimiter = string.Empty;
            var lastLine = new TextPositionRangeCollection(new[] { new TextPositionRange(new TextPosition(2, 1), new TextPosition(2, 1)) });
            commenter.Comment(document.CurrentSnapshot, lastLine, new TextChangeOptions());
            Assert.Equal("G0 X1\n  G1 X2\n;M30", document.CurrentSnapshot.Text);

            commenter.Uncomment(document.CurrentSnapshot, firstTwoLines, new TextChangeOptions());
            Assert.Equal("G0 X1\n  G1 X2\n;M30", document.CurrentSnapshot.Text);
        }
    }
}
