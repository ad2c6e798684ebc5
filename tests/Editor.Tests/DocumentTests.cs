/*
 * Drives GoToExecutor over an editor document and its selection, checking caret positions and
 * bookmark lines. It also drives ReloadActiveDocumentWithEncoding over a DocumentWorkspaceManager.
 * For that it uses a document that records the encoding its reload action receives and a selector
 * that always returns a fixed answer. The file compare tests reuse the Document class as an open
 * workspace document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Services.Encoding;
using Editor.Services.GoToNavigation;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.ViewModels.Document;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The pieces of the code documents that run without the editor control: go-to over a
    /// document and its selection, and reloading the active document in another encoding.
    /// </summary>
    public class DocumentTests
    {
        /// <summary>
        /// Gives GoToExecutor a new document holding the given text and a selection bound to that
        /// same document.
        /// </summary>
        private class GoToTarget : IGoToTarget
        {
            public GoToTarget(string text)
            {
                Document.SetText(text);
                Selection = new EditorViewSelection(Document);
            }

            public IEditorDocument Document { get; } = new EditorDocument();

            public IEditorViewSelection Selection { get; }
        }

        /// <summary>
        /// A document of the workspace that can be reloaded in an encoding.
        /// </summary>
        internal class Document : IDocumentViewModel, ICanReloadWithEncoding
        {
            private string filePath;

            public event PropertyChangedEventHandler PropertyChanged;

            public string FilePath
            {
                get => filePath;
                set
                {
                    filePath = value;
                    // PropertyChanged is raised on every set, even when the path does not change.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FilePath)));
                }
            }

            /// <summary>
            /// The document has no contents, so it serves only as something the workspace can open,
            /// activate and close.
            /// </summary>
            public IEnumerable<IDocumentContent> Contents => Enumerable.Empty<IDocumentContent>();

            public Encoding ReloadedWith { get; private set; }

            public void OnActivated()
            {
            }

            public void OnClosed()
            {
            }

            public Action<Encoding> CreateReloadAction()
            {
                // The returned action only records the encoding it receives, so a test can see
                // whether a reload ran and with what; a null is stored as given.
                return encoding => ReloadedWith = encoding;
            }
        }

        /// <summary>
        /// Answers every request with the encoding given to the constructor and ignores the
        /// options; the tests use a null answer as a cancelled choice.
        /// </summary>
        private class EncodingSelector : IEncodingSelector
        {
            private readonly Encoding answer;

            public EncodingSelector(Encoding answer)
            {
                this.answer = answer;
            }

            public Encoding SelectEncoding(EncodingSelectorOptions options)
            {
                return answer;
            }
        }

        [Fact]
        public void GoToMovesTheCaretWithinTheDocumentAndListsTheBookmarks()
        {
            var target = new GoToTarget("G0 X1\nG1 X2\nM30");
            var executor = new GoToExecutor(target, null);

            Assert.True(executor.GoToLineAndCharacter(2, 3));
            Assert.Equal(new TextPosition(1, 2), target.Selection.CaretPosition);
            Assert.True(executor.GoToLineAndCharacter(500, 99));
            Assert.Equal(new TextPosition(2, 3), target.Selection.CaretPosition);
            Assert.True(executor.GoToLineAndCharacter(0, null));
            Assert.Equal(new TextPosition(0, 0), target.Selection.CaretPosition);
            // With no line and character 4, the call still returns true and the caret is expected
            // at (0, 0).
            Assert.True(executor.GoToLineAndCharacter(null, 4));
            Assert.Equal(new TextPosition(0, 0), target.Selection.CaretPosition);

            target.Document.IndicatorManager.Bookmarks.Toggle(target.Document.CurrentSnapshot.Lines[2]);
            target.Document.IndicatorManager.Bookmarks.Toggle(target.Document.CurrentSnapshot.Lines[1]);
            target.Document.InsertText(TextChangeTypes.Typing, 0, "%\n");
            // The list gives the one-based numbers of the moved lines in the order the bookmarks
            // were set, not sorted.
            Assert.Equal(new[] { 4, 3 }, executor.CreateBookmarkList());

            // GoToBookmark takes the one-based line number and puts the caret at the start of that
            // line.
            Assert.True(executor.GoToBookmark(4));
            Assert.Equal(new TextPosition(3, 0), target.Selection.CaretPosition);
        }

        [Fact]
        public void TheActiveDocumentIsReloadedInTheChosenEncoding()
        {
            var workspace = new DocumentWorkspaceManager();
            var document = new Document();
            workspace.Open(document);

            // The reload is offered because the active document implements ICanReloadWithEncoding;
            // with a null choice, ReloadedWith is expected to stay null.
            var cancelled = new ReloadActiveDocumentWithEncoding(workspace, new EncodingSelector(null));
            Assert.True(cancelled.CanReloadActiveDocument());
            cancelled.ReloadActiveDocument();
            Assert.Null(document.ReloadedWith);

            var latin1 = Encoding.GetEncoding(28591);
            // A second instance is built only to hold a different selector; both read the same
            // workspace.
            new ReloadActiveDocumentWithEncoding(workspace, new EncodingSelector(latin1)).ReloadActiveDocument();
            Assert.Same(latin1, document.ReloadedWith);

            workspace.Close(document);
            // The first instance checks the workspace's active document at each call, so once the
            // only document is closed it offers no reload.
            Assert.False(cancelled.CanReloadActiveDocument());
        }
    }
}
