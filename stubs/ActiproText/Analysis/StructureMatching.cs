// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Analysis
{
    /// <summary>
    /// Options of a structure match.
    /// </summary>
    public interface IStructureMatchOptions
    {
    }

    /// <summary>
    /// One matched piece of structure, such as a brace.
    /// </summary>
    public interface IStructureMatchResult
    {
        TextSnapshotRange SnapshotRange { get; }

        /// <summary>
        /// Whether this is the piece at the offset that was matched, rather than its partner.
        /// </summary>
        bool IsSource { get; }
    }

    /// <summary>
    /// The pieces of structure that a match found; none when there is no partner.
    /// </summary>
    public interface IStructureMatchResultSet
    {
        IReadOnlyList<IStructureMatchResult> Results { get; }
    }

    /// <summary>
    /// A language's service that finds the partner of a brace or block keyword.
    /// </summary>
    public interface IStructureMatcher
    {
        IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options);
    }
}

namespace ActiproSoftware.Text.Analysis.Implementation
{
    using System.Linq;
    using ActiproSoftware.Text.Lexing;

    public class StructureMatchResult : IStructureMatchResult
    {
        public StructureMatchResult(TextSnapshotRange snapshotRange)
        {
            SnapshotRange = snapshotRange;
        }

        public TextSnapshotRange SnapshotRange { get; }

        public bool IsSource { get; set; }

        /// <summary>
        /// Where the caret goes to reach this piece.
        /// </summary>
        public TextSnapshotOffset NavigationSnapshotOffset { get; set; }
    }

    public class StructureMatchResultCollection : List<IStructureMatchResult>
    {
    }

    public class StructureMatchResultSet : IStructureMatchResultSet
    {
        public StructureMatchResultSet(StructureMatchResultCollection results)
        {
            Results = results;
        }

        public IReadOnlyList<IStructureMatchResult> Results { get; }
    }

    /// <summary>
    /// Matches the braces whose kinds are enabled, by the token ids that the lexer gives them:
    /// the brace at the offset, else the one just before it, is paired with its partner,
    /// counting the nested braces of the same kind in between.
    /// </summary>
    public class StructureMatcher : IStructureMatcher
    {
        public bool CanMatchAngleBraces { get; set; }

        public bool CanMatchCurlyBraces { get; set; }

        public bool CanMatchParentheses { get; set; }

        public bool CanMatchSquareBraces { get; set; }

        public int OpenParenthesisTokenId { get; set; }

        public int CloseParenthesisTokenId { get; set; }

        public int OpenSquareBraceTokenId { get; set; }

        public int CloseSquareBraceTokenId { get; set; }

        public virtual IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options)
        {
            var results = new StructureMatchResultCollection();
            var pairs = new List<int[]>();
            if (CanMatchParentheses)
            {
                pairs.Add(new[] { OpenParenthesisTokenId, CloseParenthesisTokenId });
            }

            if (CanMatchSquareBraces)
            {
                pairs.Add(new[] { OpenSquareBraceTokenId, CloseSquareBraceTokenId });
            }

            var tokens = TextSnapshotReader.GetTokens(snapshotOffset.Snapshot);
            var offset = snapshotOffset.Offset;
            var index = tokens.ToList().FindIndex(t => t.StartOffset <= offset && offset < t.EndOffset && pairs.Any(p => p.Contains(t.Id)));
            if (index < 0)
            {
                index = tokens.ToList().FindIndex(t => t.EndOffset == offset && pairs.Any(p => p.Contains(t.Id)));
            }

            if (index >= 0)
            {
                var pair = pairs.First(p => p.Contains(tokens[index].Id));
                var step = tokens[index].Id == pair[0] ? 1 : -1;
                var depth = 0;
                for (var other = index; other >= 0 && other < tokens.Count; other += step)
                {
                    depth += tokens[other].Id == pair[0] ? step : tokens[other].Id == pair[1] ? -step : 0;
                    if (depth == 0)
                    {
                        results.Add(new StructureMatchResult(Range(snapshotOffset.Snapshot, tokens[index])) { IsSource = true });
                        results.Add(new StructureMatchResult(Range(snapshotOffset.Snapshot, tokens[other])));
                        break;
                    }
                }
            }

            return new StructureMatchResultSet(results);
        }

        private static TextSnapshotRange Range(ITextSnapshot snapshot, IToken token)
        {
            return new TextSnapshotRange(snapshot, token.StartOffset, token.EndOffset);
        }
    }
}
