/*
 * Builds an Actipro SyntaxLanguage from the MP lexer, token tagger provider, parser, outliner and
 * structure matcher. Keyword patterns are added to the lexer from four of the
 * IntellisenseManager's lists. The tests check the tags, tokens, outlining nodes, brace matches
 * and parse data each service gives for small post texts. Every test makes its document through
 * CreateDocument, so all of them see the same registrations.
 */
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Common.SyntaxLanguages.MP;
using Editor.Common.SyntaxLanguages.MP.CodeOutlining;
using Editor.Common.SyntaxLanguages.MP.Lexer;
using Editor.Common.SyntaxLanguages.MP.Matcher;
using Editor.Common.SyntaxLanguages.MP.Parser;
using Editor.Common.SyntaxLanguages.MP.Token;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The MP lexer, token tagger, parser, outliner and brace matcher, registered on a language as
    /// <see cref="MPSyntaxLanguage"/> registers them, with the lexer's keyword group filled from
    /// the intellisense lists as the language fills it. MPSyntaxLanguage itself cannot load under
    /// Mono (its base names the WPF editor control), and the real classification type provider
    /// makes WPF colours, so the lexer is handed plain classification types here.
    /// </summary>
    public class MPLanguageTests
    {
        /// <summary>
        /// Each classification type's key is its own property name, so the tagging test can compare
        /// keys as plain strings.
        /// </summary>
        private class PlainClassificationTypes : IMPClassificationTypeProvider
        {
            public IClassificationType Comment { get; } = new ClassificationType("Comment");
            public IClassificationType PreprocessorKeyword { get; } = new ClassificationType("PreprocessorKeyword");
            public IClassificationType MPComment { get; } = new ClassificationType("MPComment");
            public IClassificationType MPCommentTag { get; } = new ClassificationType("MPCommentTag");
            public IClassificationType Identifier { get; } = new ClassificationType("Identifier");
            public IClassificationType Keyword { get; } = new ClassificationType("Keyword");
            public IClassificationType Number { get; } = new ClassificationType("Number");
            public IClassificationType Operator { get; } = new ClassificationType("Operator");
            public IClassificationType Function { get; } = new ClassificationType("Function");
            public IClassificationType String { get; } = new ClassificationType("String");
        }

        /// <summary>
        /// Builds an item with the given name and product; the other arguments are fixed, and its
        /// help text is the name plus " help".
        /// </summary>
        private static MPSyntaxLanguageItem Item(string name, string product = "Mill")
        {
            return new MPSyntaxLanguageItem(name, product, string.Empty, "TYPE", name + " help");
        }

        private static CodeDocument CreateDocument(string text, IntellisenseManager manager)
        {
            var classificationTypes = new PlainClassificationTypes();
            var lexer = new MPLexer(classificationTypes);
            // Single requires exactly one pattern group with the Keyword token key in the lexer's
            // Default state.
            var keywords = lexer.LexicalStates["Default"].LexicalPatternGroups.Single(g => g.TokenKey == "Keyword");
            // Only mill postblocks, mill variables, shared strings and operators become keywords
            // here. The other lists, such as FunctionsForMp, reach only the parser, through the
            // manager handed to MPParser.
            foreach (var item in manager.MillPostblocks.Concat(manager.MillVariables).Concat(manager.SharedStrings).Concat(manager.Operators))
            {
                keywords.Patterns.Add(new DynamicLexicalPattern(item.Name));
            }

            var language = new SyntaxLanguage("MP");
            language.RegisterService<ILexer>(lexer);
            // The tagger provider is registered under its concrete type; the tagging test still
            // finds it as the one ICodeDocumentTaggerProvider service.
            language.RegisterService(typeof(MPTokenTaggerProvider), new MPTokenTaggerProvider(classificationTypes));
            language.RegisterService<IParser>(new MPParser(manager));
            // The outliner makes a new MPOutliningSource for each snapshot it is asked about.
            language.RegisterService<IOutliner>(new TokenOutliner<MPOutliningSource>(snapshot => new MPOutliningSource(snapshot)));
            language.RegisterService<IStructureMatcher>(new MPStructureMatcher());

            var document = new CodeDocument { Language = language };
            document.SetText(text);
            return document;
        }

        private static CodeDocument CreateDocument(string text)
        {
            return CreateDocument(text, new IntellisenseManager());
        }

        [Fact]
        public void APostIsTaggedWithItsClassifications()
        {
            var manager = new IntellisenseManager();
            manager.MillPostblocks.Add(Item("ptlchg$"));
            manager.MillVariables.Add(Item("seqno$"));
            manager.SharedStrings.Add(Item("sprogname$", "Strings"));
            manager.Operators.Add(Item("abs", "Operators"));
            var document = CreateDocument("ptlchg$ # tool change\n  \"M06\", seqno$ = abs(myvar) + 1.5 * sprogname$\n\"open", manager);
            var tagger = document.Language.GetServices<ICodeDocumentTaggerProvider>().Single().GetTagger<ITokenTag>(document);

            // The whole snapshot is tagged at once and whitespace tags are dropped. Each remaining
            // tag becomes "text|token id|token key|classification key", with an empty last field
            // where the tag has no classification.
            var tags = tagger.GetTags(new NormalizedTextSnapshotRangeCollection(document.CurrentSnapshot.SnapshotRange), null)
                .Where(t => t.Tag.Token.Key != "Whitespace")
                .Select(t => t.SnapshotRange.Text + "|" + t.Tag.Token.Id + "|" + t.Tag.Token.Key + "|" + t.Tag.ClassificationType?.Key)
                .ToArray();

            // Names from the manager's lists lex as Keyword (id 14), while myvar, which is in no
            // list, is an Identifier. "#" opens a comment that runs up to and includes the
            // newline, and punctuation and parentheses carry no classification. The string left
            // open on the last line gives a start delimiter and text but no end delimiter. Token
            // keys keep the case the lexer gives them.
            Assert.Equal(new[]
            {
                "ptlchg$|14|Keyword|Keyword", "#|25|CommentStartDelimiter|MPCommentTag", " tool change|30|SingleLineCommentText|MPComment",
                "\n|32|singlelinecommentenddelimiter|MPComment", "\"|28|PrimaryStringStartDelimiter|String", "M06|27|primarystringtext|String",
                "\"|29|primarystringenddelimiter|String", ",|10|Punctuation|", "seqno$|14|Keyword|Keyword", "=|16|Operator|Operator",
                "abs|14|Keyword|Keyword", "(|4|OpenParenthesis|", "myvar|15|Identifier|Identifier", ")|5|CloseParenthesis|",
                "+|16|Operator|Operator", "1.5|17|RealNumber|Number", "*|16|Operator|Operator", "sprogname$|14|Keyword|Keyword",
                "\n|3|LineTerminator|", "\"|28|PrimaryStringStartDelimiter|String", "open|27|primarystringtext|String",
            }, tags);
        }

        /// <summary>
        /// A name that only begins with a keyword, or a keyword run on into a word, is an
        /// identifier.
        /// </summary>
        [Fact]
        public void AKeywordIsReadOnlyAsAWholeWord()
        {
            var manager = new IntellisenseManager();
            manager.Operators.Add(Item("abs", "Operators"));
            manager.Operators.Add(Item("fs", "Operators"));
            // The words cover each case: absx and fs2 run on with a letter or digit, and abs$ adds
            // the "$" that names such as seqno$ end with. Only the bare abs and fs are keywords.
            var document = CreateDocument("abs absx abs$ fs2 fs", manager);

            // These are raw lexer tokens rather than tags, so only keys are checked; each token's
            // text is cut from the snapshot by offset and length.
            var tokens = document.Language.GetService<ILexer>().GetTokens(document.CurrentSnapshot)
                .Where(t => t.Key != "Whitespace")
                .Select(t => document.CurrentSnapshot.Text.Substring(t.StartOffset, t.Length) + "|" + t.Key);

            Assert.Equal(new[] { "abs|Keyword", "absx|Identifier", "abs$|Identifier", "fs2|Identifier", "fs|Keyword" }, tokens);
        }

        /// <summary>
        /// The regions closed inside a region still being typed fold as if it were not there.
        /// </summary>
        [Fact]
        public void RegionDirectivesFoldNestedAndAnUnmatchedEndIsLeftAlone()
        {
            // The text opens with an #endregion that has no #region, followed by an "Open" region
            // that is never closed. Inside it is "Tool change", which holds "Inner".
            var text = "#endregion stray\n#region Open\n#region Tool change\npa\n#region Inner\npb\n#endregion\n#endregion Tool change\n";
            var document = CreateDocument(text);

            var nodes = document.Language.GetService<IOutliner>().GetOutliningSource(document.CurrentSnapshot).Nodes;

            // Only Tool change is expected as a top-level node; neither the stray #endregion nor
            // the unclosed Open makes a node.
            var outer = Assert.Single(nodes);
            // The node ends at the #endregion keyword, so the " Tool change" label after it lies
            // outside the range.
            Assert.Equal("#region Tool change\npa\n#region Inner\npb\n#endregion\n#endregion", outer.SnapshotRange.Text);
            // The collapsed text is the opening line followed by " [...]", and region nodes start
            // collapsed.
            Assert.Equal("#region Tool change [...]", outer.Definition.GetCollapsedContent(outer));
            Assert.True(outer.Definition.IsDefaultCollapsed);
            var inner = Assert.Single(outer.Nodes);
            Assert.Equal("#region Inner\npb\n#endregion", inner.SnapshotRange.Text);
            Assert.Empty(inner.Nodes);
        }

        [Fact]
        public void BracesAreMatchedWithTheirPartners()
        {
            // Offsets: "[" at 0, "(" at 2 and 4, ")" at 6 and 8, "]" at 9, a space at 10, an
            // unmatched "(" at 11, a space at 13 and an unmatched "[" at 14.
            var document = CreateDocument("[a(b(c)d)] (e [f");
            var matcher = document.Language.GetService<IStructureMatcher>();

            // Each result becomes its start offset, with "*" on the one that is the source brace.
            string[] Match(int offset)
            {
                return matcher.Match(new TextSnapshotOffset(document.CurrentSnapshot, offset), null).Results
                    .Select(r => r.SnapshotRange.StartOffset + (r.IsSource ? "*" : string.Empty)).ToArray();
            }

            Assert.Equal(new[] { "0*", "9" }, Match(0));
            Assert.Equal(new[] { "2*", "8" }, Match(2));
            Assert.Equal(new[] { "6*", "4" }, Match(6));
            // Offset 10 is the space after "]", so the brace just before the caret is matched: 9
            // is the source and 0 its partner.
            Assert.Equal(new[] { "9*", "0" }, Match(10));
            // The unmatched "(" at 11 and "[" at 14 give no result, and neither does the space at
            // 13, whose preceding character is a letter.
            Assert.Empty(Match(11));
            Assert.Empty(Match(14));
            Assert.Empty(Match(13));
        }

        [Fact]
        public void TheParserCopiesEachListOfTheManager()
        {
            var manager = new IntellisenseManager();
            // Each entry pairs a manager list with the MPParseData list it is expected to be
            // copied to; FunctionsForMp maps to Functions.
            var lists = new Dictionary<string, Pair>
            {
                { "SharedPostblocks", new Pair(manager.SharedPostblocks, d => d.SharedPostblocks) },
                { "SharedStrings", new Pair(manager.SharedStrings, d => d.SharedStrings) },
                { "SharedVariables", new Pair(manager.SharedVariables, d => d.SharedVariables) },
                { "MillPostblocks", new Pair(manager.MillPostblocks, d => d.MillPostblocks) },
                { "MillVariables", new Pair(manager.MillVariables, d => d.MillVariables) },
                { "MillTurnPostblocks", new Pair(manager.MillTurnPostblocks, d => d.MillTurnPostblocks) },
                { "MillTurnVariables", new Pair(manager.MillTurnVariables, d => d.MillTurnVariables) },
                { "RouterPostblocks", new Pair(manager.RouterPostblocks, d => d.RouterPostblocks) },
                { "RouterVariables", new Pair(manager.RouterVariables, d => d.RouterVariables) },
                { "LathePostblocks", new Pair(manager.LathePostblocks, d => d.LathePostblocks) },
                { "LatheVariables", new Pair(manager.LatheVariables, d => d.LatheVariables) },
                { "WirePostblocks", new Pair(manager.WirePostblocks, d => d.WirePostblocks) },
                { "WireVariables", new Pair(manager.WireVariables, d => d.WireVariables) },
                { "Operators", new Pair(manager.Operators, d => d.Operators) },
                { "FunctionsForMp", new Pair(manager.FunctionsForMp, d => d.Functions) },
            };
            foreach (var list in lists)
            {
                // Each list gets a single item named after its own key, so a list copied into the
                // wrong place shows up as a wrong name.
                list.Value.Source.Add(Item(list.Key));
            }

            var document = CreateDocument("pheader$", manager);
            // ParseData is read straight after the text is set and must be an MPParseData.
            var parseData = Assert.IsType<MPParseData>(document.ParseData);
            // This item is added after parsing. The assertion below expects it to be absent from
            // the parse data, so each list is copied at parse time and not shared.
            manager.MillPostblocks.Add(Item("added later"));

            Assert.All(lists, list => Assert.Equal(new[] { list.Key }, list.Value.Copy(parseData).Select(i => i.Name)));
            // A lone postblock name parses with no errors.
            Assert.Empty(((IParseErrorProvider)parseData).Errors);
        }

        /// <summary>
        /// Holds a manager list together with a function that picks the matching list out of the
        /// parse data.
        /// </summary>
        private class Pair
        {
            public Pair(List<IIntellisenseMPItem> source, System.Func<MPParseData, IList<IIntellisenseMPItem>> copy)
            {
                Source = source;
                Copy = copy;
            }

            public List<IIntellisenseMPItem> Source { get; }

            public System.Func<MPParseData, IList<IIntellisenseMPItem>> Copy { get; }
        }
    }
}
