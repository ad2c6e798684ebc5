/*
 * Builds a code document on a bare SyntaxLanguage that carries the VBScript lexer and a token
 * outliner. It then checks the tokens the lexer yields, the fold regions the outliner builds, and
 * that two quick-code templates embed their error message strings. Each test makes its own
 * document through CreateDocument, so the tests share no state.
 */
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
using Editor.Common.SyntaxLanguages.MastercamVBScript;
using Editor.Common.SyntaxLanguages.MastercamVBScript.CodeOutlining;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer;
using Editor.Common.SyntaxLanguages.MastercamVBScript.QuickCodeProvider;
using LanguageKey = Editor.Models.LanguageKey;
using Editor.Resources.Strings;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The VBScript lexer and outliner, registered on a language as
    /// <see cref="MastercamVBScriptSyntaxLanguage"/> registers them (the language itself cannot
    /// load under Mono, and its classification type provider makes WPF colours), and its code
    /// snippets.
    /// </summary>
    public class VBScriptLanguageTests
    {
        /// <summary>
        /// Each classification type is a plain ClassificationType whose key is the property name.
        /// This lets the token test compare keys as text, such as "Comment" or "String".
        /// </summary>
        private class PlainClassificationTypes : IMastercamVBScriptClassificationTypeProvider
        {
            public IClassificationType Comment { get; } = new ClassificationType("Comment");
            public IClassificationType Functions { get; } = new ClassificationType("Functions");
            public IClassificationType Identifier { get; } = new ClassificationType("Identifier");
            public IClassificationType Keyword { get; } = new ClassificationType("Keyword");
            public IClassificationType Number { get; } = new ClassificationType("Number");
            public IClassificationType Operator { get; } = new ClassificationType("Operator");
            public IClassificationType PreprocessorKeyword { get; } = new ClassificationType("PreprocessorKeyword");
            public IClassificationType String { get; } = new ClassificationType("String");
        }

        private static CodeDocument CreateDocument(string text)
        {
            // nameof yields the enum member's name as the language key, not its numeric value.
            var language = new SyntaxLanguage(nameof(LanguageKey.MastercamVBScriptDocument));
            language.RegisterService<ILexer>(new MastercamVBScriptLexer(new PlainClassificationTypes()));
            // The outliner gets a factory, so each snapshot it is asked about gets a fresh
            // VBScriptOutliningSource.
            language.RegisterService<IOutliner>(new TokenOutliner<VBScriptOutliningSource>(snapshot => new VBScriptOutliningSource(snapshot)));

            var document = new CodeDocument { Language = language };
            // Language is assigned before SetText, and the tests read everything afterwards from
            // CurrentSnapshot.
            document.SetText(text);
            return document;
        }

        [Fact]
        public void AScriptIsLexedIntoItsTokens()
        {
            // The script holds a block opener, an apostrophe comment, a REM comment, a string
            // joined to a number with &, and a two-word closer.
            var document = CreateDocument("Sub Main\n  dim x ' note\n  REM remark\n  x = \"a\" & 12\nEnd Sub");

            // Whitespace and line-terminator tokens are dropped. Each remaining token becomes its
            // text, id and classification key joined by "|". The ?. keeps a token without a
            // classification from throwing.
            var tokens = document.Language.GetService<ILexer>().GetTokens(document.CurrentSnapshot)
                .Where(t => t.Key != "Whitespace" && t.Key != "LineTerminator")
                .Select(t => document.CurrentSnapshot.Text.Substring(t.StartOffset, t.Length) + "|" + t.Id + "|" + t.ClassificationType?.Key);

            // Comments split into a marker, a body and the newline that ends them. Strings split
            // into opening quote, content and closing quote. "End Sub" stays one token.
            Assert.Equal(new[]
            {
                "Sub|11|Functions", "Main|18|Identifier", "dim|17|Functions", "x|18|Identifier", "'|30|Comment", " note|29|Comment",
                "\n|31|Comment", "REM|30|Comment", " remark|29|Comment", "\n|31|Comment", "x|18|Identifier", "=|19|Operator",
                "\"|26|String", "a|25|String", "\"|27|String", "&|19|Operator", "12|21|Number", "End Sub|6|Functions",
            }, tokens);
        }

        [Fact]
        public void BlocksFoldNestedAndAnUnmatchedEndIsLeftAlone()
        {
            // The leading End Function has no opener, so it must not open or close a region. The
            // With block sits inside Sub Main.
            var document = CreateDocument("End Function\nSub Main()\n  With o\n  End With\nEnd Sub\n");

            // Assert.Single also proves that the stray End Function made no top-level node of its
            // own.
            var sub = Assert.Single(document.Language.GetService<IOutliner>().GetOutliningSource(document.CurrentSnapshot).Nodes);

            // The region ends at the end of End Sub and leaves out the trailing newline.
            Assert.Equal("Sub Main()\n  With o\n  End With\nEnd Sub", sub.SnapshotRange.Text);
            // Collapsed, the region shows its first line followed by [...].
            Assert.Equal("Sub Main() [...]", sub.Definition.GetCollapsedContent(sub));
            Assert.Equal("With o\n  End With", Assert.Single(sub.Nodes).SnapshotRange.Text);
        }

        [Fact]
        public void SnippetsHoldTheErrorMessageBetweenTheQuotes()
        {
            // The message must sit inside the ShowString call's quotes. The third assert pins the
            // resource text itself.
            Assert.Contains("ShowString(\"" + VBScriptErrorMessages.FileSystemObject + "\")", QuickCodeProvider.FileSystemObjectTemplate);
            Assert.Contains("ShowString(\"" + VBScriptErrorMessages.AutoCAD + "\")", QuickCodeProvider.AutoCADTemplate);
            Assert.Equal("File System Object", VBScriptErrorMessages.FileSystemObject);
        }
    }
}
