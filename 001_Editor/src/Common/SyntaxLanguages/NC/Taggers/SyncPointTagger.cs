/*
 * Finds sync point markers in NC text and tags each occurrence with an empty SyncPointTag. The
 * marker and comment syntax come from the document's NCSyntaxLanguage, and each may be a regular
 * expression or literal text. A marker is reported unless the first comment match in its range
 * fully contains it.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using Editor.Common.SyntaxLanguages.NC;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    /// <summary>
    /// Carries no data; only the tagged range matters.
    /// </summary>
    internal class SyncPointTag : ITag
    {

    }

    internal class SyncPointTagger : TaggerBase<SyncPointTag>
    {
        public SyncPointTagger(ICodeDocument document)
            : base("SyncPointTagger", null, document, true)
        {

        }

        /// <summary>
        /// Because this is an iterator, the language check and its exception happen when the result
        /// is first enumerated, not when GetTags is called.
        /// </summary>
        public override IEnumerable<TagSnapshotRange<SyncPointTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            if (!(this.Document.Language is NCSyntaxLanguage language))
            {
                throw new System.InvalidOperationException("Sync point tagger is only usable with the NC language.");
            }

            if (snapshotRanges == null)
            {
                yield break;
            }

            var syncPointPattern = language.SyncPointPattern;
            var pattern = syncPointPattern.Text;
            foreach (var range in snapshotRanges)
            {
                var text = range.Text;
                // Leading whitespace is removed before matching and trimmedLength adds it back to
                // offsets. Example: a range starting at offset 100 with 4 leading spaces and a
                // match at index 2 of the trimmed text gives a tag starting at 106.
                text = text.TrimStart();
                var trimmedLength = range.Text.Length - text.Length;
                Match commentMatch = Match.Empty;
                // The comment is matched against the same trimmed text so its indices line up with
                // marker indices; a literal comment pattern is not searched, which leaves
                // commentMatch unsuccessful.
                if (language.CommentPattern.IsRegex)
                {
                    commentMatch = Regex.Match(text, language.CommentPattern.Text, RegexOptions.Compiled | RegexOptions.Singleline);
                }
                if (syncPointPattern.IsRegex)
                {
                    MatchCollection matches = Regex.Matches(text, pattern, RegexOptions.Compiled | RegexOptions.Singleline);
                    foreach (Match match in matches)
                    {
                        // Only the first comment match per range is considered; a marker counts
                        // when that comment does not cover it.
                        if (!commentMatch.Success || (commentMatch.Index > match.Index || commentMatch.Index + commentMatch.Length < match.Index + match.Length))
                        {
                            yield return new TagSnapshotRange<SyncPointTag>(TextSnapshotRange.FromSpan(range.Snapshot, range.StartOffset + trimmedLength + match.Index, match.Length), new SyncPointTag());
                        }
                    }
                }
                else
                {
                    // Literal markers are found by ordinal search, and each next search starts
                    // after the end of the previous hit, so occurrences never overlap.
                    var index = text.IndexOf(pattern, System.StringComparison.Ordinal);
                    while (index > -1)
                    {
                        if (!commentMatch.Success || (commentMatch.Index > index || commentMatch.Index + commentMatch.Length < index + pattern.Length))
                        {
                            yield return new TagSnapshotRange<SyncPointTag>(TextSnapshotRange.FromSpan(range.Snapshot, range.StartOffset + trimmedLength + index, pattern.Length), new SyncPointTag());
                        }
                        index = text.IndexOf(pattern, index + pattern.Length, System.StringComparison.Ordinal);
                    }
                }
            }
        }
    }
}
