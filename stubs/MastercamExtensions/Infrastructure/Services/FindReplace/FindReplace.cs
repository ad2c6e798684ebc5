// Stand-in for the host application's find and replace (MastercamExtensions.Infrastructure).
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;

namespace MastercamExtensions.Infrastructure.Services.FindReplace
{
    /// <summary>
    /// How the find text is read.
    /// </summary>
    public enum SearchPattern
    {
        Normal,
        RegularExpression,
    }

    /// <summary>
    /// Where a search looks.
    /// </summary>
    public enum SearchScope
    {
        Document,
    }

    /// <summary>
    /// What the host's find and replace looks for, ignoring case, and what it replaces it with.
    /// </summary>
    public class FindReplaceOptions
    {
        public SearchPattern Pattern { get; set; }

        public string FindText { get; set; }

        public string ReplaceText { get; set; }

        public SearchScope Scope { get; set; }

        public bool SearchUp { get; set; }

        /// <summary>
        /// Whether matches that start in a comment are passed over.
        /// </summary>
        public bool IgnoreComments { get; set; }

        /// <summary>
        /// The regular expression of a comment, used with <see cref="IgnoreComments"/>.
        /// </summary>
        public string CommentPattern { get; set; }
    }

    /// <summary>
    /// A document that the host's find and replace works in.
    /// </summary>
    public interface IFindReplaceSource
    {
        bool CanReplace { get; }

        string GetStartingFindText();

        bool Contains(FindReplaceOptions options);

        bool FindNext(FindReplaceOptions options, out bool wrapped);

        bool ReplaceNext(FindReplaceOptions options, out bool wrapped);

        int ReplaceAll(FindReplaceOptions options);

        void MoveToStart();

        void MoveToEnd();
    }

    /// <summary>
    /// Finds and replaces in an editor's document, from the selection of its active view.
    /// </summary>
    public class SyntaxEditorFindReplaceSource : IFindReplaceSource
    {
        public SyntaxEditor Editor { get; set; }

        public bool CanReplace => !Editor.Document.IsReadOnly;

        private IEditorView View => Editor.ActiveView;

        /// <summary>
        /// The selected text when it is on one line, else the word at the caret.
        /// </summary>
        public string GetStartingFindText()
        {
            var selected = View.SelectedText;
            return selected.Length > 0 && !selected.Contains('\n') ? selected : View.GetCurrentWordText();
        }

        public bool Contains(FindReplaceOptions options)
        {
            return Matches(options).Any();
        }

        /// <summary>
        /// Selects the next match after the selection (before it, searching up), going round the
        /// document when there is none that way.
        /// </summary>
        public bool FindNext(FindReplaceOptions options, out bool wrapped)
        {
            var matches = Matches(options).ToList();
            var selection = View.Selection.SnapshotRange;
            var match = options.SearchUp
                ? matches.LastOrDefault(m => m.Index < selection.StartOffset)
                : matches.FirstOrDefault(m => m.Index >= selection.EndOffset);
            wrapped = match == null && matches.Count > 0;
            if (wrapped)
            {
                match = options.SearchUp ? matches.Last() : matches.First();
            }

            if (match == null)
            {
                return false;
            }

            View.Selection.SelectRange(match.Index, match.Length);
            return true;
        }

        /// <summary>
        /// Replaces the selection when it is a match, then finds the next one.
        /// </summary>
        public bool ReplaceNext(FindReplaceOptions options, out bool wrapped)
        {
            var selection = View.Selection.SnapshotRange;
            var match = Matches(options).FirstOrDefault(m => m.Index == selection.StartOffset && m.Length == selection.Length);
            if (match != null && CanReplace)
            {
                var replacement = Replacement(match, options);
                var change = Editor.Document.CreateTextChange(TextChangeTypes.Typing);
                change.ReplaceText(match.Index, match.Length, replacement);
                change.Apply();
                View.Selection.CaretOffset = match.Index + replacement.Length;
            }

            return FindNext(options, out wrapped);
        }

        public int ReplaceAll(FindReplaceOptions options)
        {
            var matches = Matches(options).ToList();
            if (matches.Count == 0 || !CanReplace)
            {
                return 0;
            }

            var change = Editor.Document.CreateTextChange(TextChangeTypes.Typing, new TextChangeOptions { OffsetDelta = TextChangeOffsetDelta.SequentialOnly });
            foreach (var match in matches)
            {
                change.ReplaceText(match.Index, match.Length, Replacement(match, options));
            }

            change.Apply();
            return matches.Count;
        }

        public void MoveToStart()
        {
            View.Selection.CaretOffset = 0;
        }

        public void MoveToEnd()
        {
            View.Selection.CaretOffset = Editor.Document.CurrentSnapshot.Length;
        }

        private static string Replacement(Match match, FindReplaceOptions options)
        {
            var text = options.ReplaceText ?? string.Empty;
            return options.Pattern == SearchPattern.RegularExpression ? match.Result(text) : text;
        }

        /// <summary>
        /// The matches in the document, without those that start in a comment when comments are
        /// ignored.
        /// </summary>
        private IEnumerable<Match> Matches(FindReplaceOptions options)
        {
            if (string.IsNullOrEmpty(options.FindText))
            {
                return Enumerable.Empty<Match>();
            }

            var text = Editor.Document.CurrentSnapshot.Text;
            var pattern = options.Pattern == SearchPattern.RegularExpression ? options.FindText : Regex.Escape(options.FindText);
            var matches = Regex.Matches(text, pattern, RegexOptions.IgnoreCase).Cast<Match>().Where(m => m.Length > 0);
            if (!options.IgnoreComments || string.IsNullOrEmpty(options.CommentPattern))
            {
                return matches;
            }

            var comments = Regex.Matches(text, options.CommentPattern).Cast<Match>().Where(c => c.Length > 0).ToList();
            return matches.Where(m => !comments.Any(c => m.Index >= c.Index && m.Index < c.Index + c.Length));
        }
    }
}
