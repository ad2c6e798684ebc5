// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ActiproSoftware.Text.Searching
{
    /// <summary>
    /// How the find text is read: as plain text or as a regular expression.
    /// </summary>
    public interface ISearchPatternProvider
    {
        string GetRegexPattern(string findText);
    }

    /// <summary>
    /// The pattern providers.
    /// </summary>
    public static class SearchPatternProviders
    {
        public static ISearchPatternProvider Normal { get; } = new PatternProvider(false);

        public static ISearchPatternProvider RegularExpression { get; } = new PatternProvider(true);

        private sealed class PatternProvider : ISearchPatternProvider
        {
            private readonly bool isRegex;

            public PatternProvider(bool isRegex)
            {
                this.isRegex = isRegex;
            }

            public string GetRegexPattern(string findText)
            {
                return isRegex ? findText : Regex.Escape(findText);
            }
        }
    }

    /// <summary>
    /// What to find.
    /// </summary>
    public class SearchOptions
    {
        public string FindText { get; set; }

        public ISearchPatternProvider PatternProvider { get; set; } = SearchPatternProviders.Normal;

        public bool MatchCase { get; set; }

        /// <summary>
        /// The matches in the text, in order; an empty find text matches nothing.
        /// </summary>
        public IEnumerable<Match> Matches(string text)
        {
            if (string.IsNullOrEmpty(FindText))
            {
                return Enumerable.Empty<Match>();
            }

            var regex = new Regex(PatternProvider.GetRegexPattern(FindText), MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            return regex.Matches(text).Cast<Match>().Where(match => match.Length > 0);
        }
    }

    /// <summary>
    /// One match.
    /// </summary>
    public interface ISearchResult
    {
        TextSnapshotRange FindSnapshotRange { get; }
    }

    /// <summary>
    /// The matches of a search.
    /// </summary>
    public interface ISearchResultSet
    {
        IReadOnlyList<ISearchResult> Results { get; }
    }

    /// <summary>
    /// A search's matches.
    /// </summary>
    public class SearchResultSet : ISearchResultSet
    {
        public SearchResultSet(IEnumerable<TextSnapshotRange> ranges)
        {
            Results = ranges.Select(range => (ISearchResult)new SearchResult(range)).ToList();
        }

        public IReadOnlyList<ISearchResult> Results { get; }

        private sealed class SearchResult : ISearchResult
        {
            public SearchResult(TextSnapshotRange range)
            {
                FindSnapshotRange = range;
            }

            public TextSnapshotRange FindSnapshotRange { get; }
        }
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    using ActiproSoftware.Text.Searching;

    /// <summary>
    /// Where an editor searches; both spellings are the whole document.
    /// </summary>
    public enum EditorSearchScope
    {
        Document,
        EntireDocument = Document,
    }

    /// <summary>
    /// What to find in an editor.
    /// </summary>
    public class EditorSearchOptions : SearchOptions
    {
        public EditorSearchScope Scope { get; set; }
    }
}
