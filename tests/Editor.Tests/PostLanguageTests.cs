/*
 * Builds a plain SyntaxLanguage carrying the post lexer, a token outliner over PostOutliningSource
 * and the ControlLayerStructureMatcher. It then checks the tokens before and after keyword groups
 * are filled, the fold nodes, and the pairs the matcher finds. FillGroup replaces one pattern
 * group in the lexer's Default state, so words that lexed as identifiers relex under that group's
 * key. Tokens formats each visible token as text|id|key|classification for direct comparison. Each
 * test makes its own document, so groups filled in one test do not reach another.
 */
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
using Editor.Common.SyntaxLanguages.MPNET;
using Editor.Common.SyntaxLanguages.MPNET.CodeOutlining;
using Editor.Common.SyntaxLanguages.MPNET.Lexer;
using Editor.Common.SyntaxLanguages.MPNET.Matcher;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The MP.NET post lexer, outliner and block matcher, registered on a language as
    /// <see cref="PostSyntaxLanguage"/> registers them. PostSyntaxLanguage cannot load under Mono
    /// (its base names the WPF editor control), so its handler of the debugger's PostAnalyzed
    /// event cannot run: the tests fill the groups with the debugger's keywords and names
    /// as that handler does. The real classification type provider makes WPF colours, so the
    /// lexer is handed plain classification types.
    /// </summary>
    public class PostLanguageTests
    {
        /// <summary>
        /// Each property returns a ClassificationType keyed by its own name, so classifications
        /// compare as plain strings.
        /// </summary>
        private class PlainClassificationTypes : IPostClassificationTypeProvider
        {
            public IClassificationType Comment { get; } = new ClassificationType("Comment");
            public IClassificationType Delimiter { get; } = new ClassificationType("Delimiter");
            public IClassificationType Identifier { get; } = new ClassificationType("Identifier");
            public IClassificationType KeywordIndexer { get; } = new ClassificationType("KeywordIndexer");
            public IClassificationType KeywordLine { get; } = new ClassificationType("KeywordLine");
            public IClassificationType KeywordOperator { get; } = new ClassificationType("KeywordOperator");
            public IClassificationType KeywordPostBlockStart { get; } = new ClassificationType("KeywordPostBlockStart");
            public IClassificationType KeywordOutputCallBackStart { get; } = new ClassificationType("KeywordOutputCallBackStart");
            public IClassificationType KeywordSetCallBackStart { get; } = new ClassificationType("KeywordSetCallBackStart");
            public IClassificationType KeywordMachineLayerStart { get; } = new ClassificationType("KeywordMachineLayerStart");
            public IClassificationType KeywordBlockEnd { get; } = new ClassificationType("KeywordBlockEnd");
            public IClassificationType KeywordApi { get; } = new ClassificationType("KeywordApi");
            public IClassificationType KeywordBoolean { get; } = new ClassificationType("KeywordBoolean");
            public IClassificationType KeywordBufferParameter { get; } = new ClassificationType("KeywordBufferParameter");
            public IClassificationType KeywordJobSetupParameter { get; } = new ClassificationType("KeywordJobSetupParameter");
            public IClassificationType KeywordLineContinuation { get; } = new ClassificationType("KeywordLineContinuation");
            public IClassificationType KeywordLogic { get; } = new ClassificationType("KeywordLogic");
            public IClassificationType KeywordOverride { get; } = new ClassificationType("KeywordOverride");
            public IClassificationType KeywordPythonMath { get; } = new ClassificationType("KeywordPythonMath");
            public IClassificationType Number { get; } = new ClassificationType("Number");
            public IClassificationType Operator { get; } = new ClassificationType("Operator");
            public IClassificationType Region { get; } = new ClassificationType("Region");
            public IClassificationType KeywordAllTokenState { get; } = new ClassificationType("KeywordAllTokenState");
            public IClassificationType String { get; } = new ClassificationType("String");
            public IClassificationType TokenSystem { get; } = new ClassificationType("TokenSystem");
            public IClassificationType TokenUser { get; } = new ClassificationType("TokenUser");
            public IClassificationType TokensOverrideSystem { get; } = new ClassificationType("TokensOverrideSystem");
            public IClassificationType TokensOverrideUser { get; } = new ClassificationType("TokensOverrideUser");
            public IClassificationType FormatsSystem { get; } = new ClassificationType("FormatsSystem");
            public IClassificationType FormatsUser { get; } = new ClassificationType("FormatsUser");
            public IClassificationType FormatsOverride { get; } = new ClassificationType("FormatsOverride");
            public IClassificationType PostBlocksSystem { get; } = new ClassificationType("PostBlocksSystem");
            public IClassificationType PostBlocksUser { get; } = new ClassificationType("PostBlocksUser");
            public IClassificationType PostBlocksOverrideUser { get; } = new ClassificationType("PostBlocksOverrideUser");
            public IClassificationType PostBlocksOverrideSystem { get; } = new ClassificationType("PostBlocksOverrideSystem");
        }

        /// <summary>
        /// A new lexer is made for each call, so a group filled by FillGroup changes only this
        /// document's language.
        /// </summary>
        private static CodeDocument CreateDocument(string text)
        {
            var language = new SyntaxLanguage("PostText");
            language.RegisterService<ILexer>(new PostLexer(new PlainClassificationTypes()));
            // The outliner builds a new PostOutliningSource for each snapshot it is asked about.
            language.RegisterService<IOutliner>(new TokenOutliner<PostOutliningSource>(snapshot => new PostOutliningSource(snapshot)));
            language.RegisterService<IStructureMatcher>(new ControlLayerStructureMatcher());

            var document = new CodeDocument { Language = language };
            document.SetText(text);
            return document;
        }

        /// <summary>
        /// What the handler of PostAnalyzed does with the debugger's line keywords and names.
        /// </summary>
        private static void FillGroup(CodeDocument document, string tokenKey, params string[] keywords)
        {
            // The cast is needed because only the dynamic lexer exposes lexical states and pattern
            // groups for editing.
            var lexer = (DynamicLexer)document.Language.GetService<ILexer>();
            // The clear and the adds happen inside one change batch, which closes when the using
            // block disposes it.
            using (lexer.CreateChangeBatch())
            {
                // Single throws unless exactly one group in the Default state has this token key.
                var group = lexer.LexicalStates["Default"].LexicalPatternGroups.Single(g => g.TokenKey == tokenKey);
                // The group is cleared first, so the call sets the full keyword list rather than
                // appending to it.
                group.Patterns.Clear();
                foreach (var keyword in keywords)
                {
                    group.Patterns.Add(new DynamicLexicalPattern(keyword));
                }
            }
        }

        private static string[] Tokens(CodeDocument document)
        {
            // Tokens come straight from the lexer, without a tagger, and each token's text is cut
            // from the snapshot by its start offset and length.
            return document.Language.GetService<ILexer>().GetTokens(document.CurrentSnapshot)
                .Where(t => t.Key != "Whitespace" && t.Key != "LineTerminator")
                .Select(t => document.CurrentSnapshot.Text.Substring(t.StartOffset, t.Length) + "|" + t.Id + "|" + t.Key + "|" + t.ClassificationType?.Key)
                .ToArray();
        }

        [Fact]
        public void APostIsHighlightedWithTheDebuggersKeywordsOnceAnalysed()
        {
            var document = CreateDocument("PostBlock pb\n  IF x = \"s\" // note\n  if 1.5\nEnd");

            // Before analysis, "IF", "if", "pb" and "x" all lex as Identifier with id 23. "=" is
            // KeywordMathOperator classified as Operator, and the "//" comment ends at the newline
            // token.
            Assert.Equal(new[]
            {
                "PostBlock|13|KeywordPostBlockStart|KeywordPostBlockStart", "pb|23|Identifier|Identifier", "IF|23|Identifier|Identifier",
                "x|23|Identifier|Identifier", "=|24|KeywordMathOperator|Operator", "\"|30|PrimaryStringStartDelimiter|String",
                "s|29|PrimaryStringText|String", "\"|31|PrimaryStringEndDelimiter|String", "//|38|SingleLineCommentStartDelimiter|Comment",
                " note|37|SingleLineCommentText|Comment", "\n|39|SingleLineCommentEndDelimiter|Comment", "if|23|Identifier|Identifier",
                "1.5|26|RealNumber|Number", "End|17|KeywordBlockEnd|KeywordBlockEnd",
            }, Tokens(document));

            // This is the step that the handler of PostAnalyzed does: it fills the line keyword
            // group with the debugger's keywords.
            FillGroup(document, "KeywordLine", "if", "endif");

            var tokens = Tokens(document);
            // "IF" matches the pattern "if", so the group matches regardless of case, and both
            // occurrences move from id 23 to KeywordLine with id 12.
            Assert.Equal("IF|12|KeywordLine|KeywordLine", tokens[2]);
            Assert.Equal("if|12|KeywordLine|KeywordLine", tokens[11]);
            // "x" is not among the filled keywords, so it stays an identifier.
            Assert.Equal("x|23|Identifier|Identifier", tokens[3]);
        }

        [Fact]
        public void BooleansLogicAndTheDebuggersPostBlocksAreNotIdentifiersOnceAnalysed()
        {
            // "True" and "AND" are built-in keywords, while "pbDrill" is only known once the
            // PostBlocksUser group is filled.
            var document = CreateDocument("if True AND pbDrill\n");
            FillGroup(document, "PostBlocksUser", "pbDrill");

            var tokens = Tokens(document);
            Assert.Equal("True|19|KeywordBoolean|KeywordBoolean", tokens[1]);
            Assert.Equal("AND|20|KeywordLogic|KeywordLogic", tokens[2]);
            // After filling, "pbDrill" takes the group's id, 70, and its key as its
            // classification.
            Assert.Equal("pbDrill|70|PostBlocksUser|PostBlocksUser", tokens[3]);
        }

        [Fact]
        public void RegionsAndBlocksFoldAndAStrayEndIsLeftAlone()
        {
            // The leading "End" has no opening block, and the region wraps one PostBlock.
            var document = CreateDocument("End\n#region Setup\nPostBlock pb\n  x = 1\nEnd\n#endregion\n");

            // The stray "End" creates no node, so the region is the single top-level node.
            var region = Assert.Single(document.Language.GetService<IOutliner>().GetOutliningSource(document.CurrentSnapshot).Nodes);

            // The region's range stops at the end of "#endregion" and leaves out the last newline.
            Assert.Equal("#region Setup\nPostBlock pb\n  x = 1\nEnd\n#endregion", region.SnapshotRange.Text);
            var block = Assert.Single(region.Nodes);
            Assert.Equal("PostBlock pb\n  x = 1\nEnd", block.SnapshotRange.Text);
            // When collapsed, the block shows its first line followed by "[..]".
            Assert.Equal("PostBlock pb[..]", block.Definition.GetCollapsedContent(block));
        }

        [Fact]
        public void ControlBlocksAreMatchedAcrossNestedPairs()
        {
            // Offsets in this text: if at 0, if at 7, endif at 14, endif at 20, while at 26,
            // endwhile at 34, and an unclosed if at 43.
            var document = CreateDocument("if a\n  if b\n  endif\nendif\nwhile c\nendwhile\nif d\n");
            FillGroup(document, "KeywordLine", "if", "endif", "while", "endwhile");
            var matcher = document.Language.GetService<IStructureMatcher>();

            // Each result reads text@start offset, with a star on the token that was asked about.
            string[] Match(int offset)
            {
                return matcher.Match(new TextSnapshotOffset(document.CurrentSnapshot, offset), null).Results
                    .Select(r => r.SnapshotRange.Text + "@" + r.SnapshotRange.StartOffset + (r.IsSource ? "*" : string.Empty)).ToArray();
            }

            // Offset 1 lies inside the outer "if", which pairs with "endif" at 20 and skips the
            // nested pair at 7 and 14.
            Assert.Equal(new[] { "if@0*", "endif@20" }, Match(1));
            Assert.Equal(new[] { "if@7*", "endif@14" }, Match(9));
            // Offset 19 is the newline just after "endif" at 14, and the token ending there is
            // still taken as the source.
            Assert.Equal(new[] { "endif@14*", "if@7" }, Match(19));
            Assert.Equal(new[] { "endif@20*", "if@0" }, Match(22));
            Assert.Equal(new[] { "while@26*", "endwhile@34" }, Match(27));
            // The last "if" has no "endif", so only the source comes back.
            Assert.Equal(new[] { "if@43*" }, Match(44));
        }
    }
}
