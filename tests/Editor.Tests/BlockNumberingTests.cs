/*
 * Runs a BlockNumberingManager over Actipro text documents and checks the exact text after
 * inserting and after removing block numbers. It first uses a configuration's default settings
 * capped at 30, then changed settings over two documents that are numbered as one sequence.
 */
using ActiproSoftware.Text.Implementation;
using Editor.Services.BlockNumbering;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// Inserts and removes block numbers by an NC configuration's block numbering settings.
    /// </summary>
    public class BlockNumberingTests
    {
        private static TextDocument Document(string text)
        {
            var document = new TextDocument();
            document.SetText(text);
            return document;
        }

        [Fact]
        public void BlockNumbersAreInsertedByTheSettingsAndRemovedAgain()
        {
            const string program = "%\nO1000\nG0 X1\n\n(CUT)\nG1 X2\n  N5 G1 X3\nM30\n%";
            var configuration = new Editor.NCConfiguration.NCConfiguration("Mill");
            configuration.BlockNumbering.MaximumNumber = 30;
            var document = Document(program);
            var manager = new BlockNumberingManager();

            // The defaults give G0, G1 and the indented line the numbers 10, 20 and 30, and the
            // existing N5 is replaced in place after its indent. The %, O1000, empty and comment
            // lines are left alone. M30 would be 40, which is above MaximumNumber 30, so it is
            // expected as N10 again.
            manager.InsertBlockNumbers(document, configuration);
            Assert.Equal("%\nO1000\nN10 G0 X1\n\n(CUT)\nN20 G1 X2\n  N30 G1 X3\nN10 M30\n%", document.CurrentSnapshot.Text);

            manager.RemoveBlockNumbers(document, configuration);
            // Removal drops each number and the space after it, so the N5 that insertion replaced
            // does not come back.
            Assert.Equal("%\nO1000\nG0 X1\n\n(CUT)\nG1 X2\n  G1 X3\nM30\n%", document.CurrentSnapshot.Text);

            var settings = configuration.BlockNumbering;
            settings.Prefix = "B";
            settings.StartNumber = 1;
            settings.Increment = 0.5;
            settings.MaximumNumber = 100;
            settings.NumberEmptyLines = true;
            settings.NumberCommentedLines = true;
            settings.LineSkipPrefixes.Clear();
            settings.LineSkipPrefixes.Add("M");
            var first = Document("G0 X1\n\n(CUT)");
            var second = Document("G1 X2\nM30");

            // Numbering carries on across the array. With start 1 and step 0.5 the first document
            // takes 1.0, 1.5 and 2.0, and the empty line becomes "B1.5 " with a trailing space.
            // The M line is skipped, and the second document starts at 2.5.
            manager.InsertBlockNumbers(new[] { first, second }, configuration);
            Assert.Equal("B1.0 G0 X1\nB1.5 \nB2.0 (CUT)", first.CurrentSnapshot.Text);
            Assert.Equal("B2.5 G1 X2\nM30", second.CurrentSnapshot.Text);

            manager.RemoveBlockNumbers(first, configuration);
            Assert.Equal("G0 X1\n\n(CUT)", first.CurrentSnapshot.Text);
        }
    }
}
