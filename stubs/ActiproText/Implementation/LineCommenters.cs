// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ActiproSoftware.Text.Implementation
{
    /// <summary>
    /// Comments lines by putting the start delimiter at the start of each line of the ranges, and
    /// uncomments them by taking it from before each line's first character that is not white
    /// space.
    /// </summary>
    public class LineBasedLineCommenter : ILineCommenter
    {
        public string StartDelimiter { get; set; }

        public void Comment(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options)
        {
            Change(snapshot, positionRanges, options, TextChangeTypes.CommentLines, (change, line) => change.InsertText(line.StartOffset, StartDelimiter));
        }

        public void Uncomment(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options)
        {
            Change(snapshot, positionRanges, options, TextChangeTypes.UncommentLines, (change, line) =>
            {
                var offset = line.FirstNonWhitespaceCharacterOffset;
                if (string.CompareOrdinal(snapshot.Text, offset, StartDelimiter, 0, StartDelimiter.Length) == 0 && offset + StartDelimiter.Length <= line.EndOffset)
                {
                    change.DeleteText(offset, StartDelimiter.Length);
                }
            });
        }

        private void Change(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options, ITextChangeType type, Action<ITextChange, ITextSnapshotLine> changeLine)
        {
            if (string.IsNullOrEmpty(StartDelimiter))
            {
                return;
            }

            options = options ?? new TextChangeOptions();
            options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
            var change = snapshot.CreateTextChange(type, options);
            foreach (var index in RangeLineCommenter.LinesOf(positionRanges).Distinct())
            {
                changeLine(change, snapshot.Lines[index]);
            }

            change.Apply();
        }
    }

    /// <summary>
    /// Comments the text of each range, or the whole line where the range is empty, by putting it
    /// between the start and end delimiters, and uncomments text that stands between them.
    /// </summary>
    public class RangeLineCommenter : ILineCommenter
    {
        public string StartDelimiter { get; set; }

        public string EndDelimiter { get; set; }

        public void Comment(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options)
        {
            Change(snapshot, positionRanges, options, TextChangeTypes.CommentLines, (change, start, end) =>
            {
                change.InsertText(start, StartDelimiter);
                change.InsertText(end, EndDelimiter);
            });
        }

        public void Uncomment(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options)
        {
            Change(snapshot, positionRanges, options, TextChangeTypes.UncommentLines, (change, start, end) =>
            {
                var text = snapshot.Text.Substring(start, end - start);
                var first = text.Length - text.TrimStart().Length;
                var last = text.TrimEnd().Length;
                if (last - first >= StartDelimiter.Length + EndDelimiter.Length
                    && string.CompareOrdinal(text, first, StartDelimiter, 0, StartDelimiter.Length) == 0
                    && string.CompareOrdinal(text, last - EndDelimiter.Length, EndDelimiter, 0, EndDelimiter.Length) == 0)
                {
                    change.DeleteText(start + first, StartDelimiter.Length);
                    change.DeleteText(start + last - EndDelimiter.Length, EndDelimiter.Length);
                }
            });
        }

        /// <summary>
        /// The indexes of the lines that the ranges cover; a range that ends at the start of a
        /// later line leaves that line out.
        /// </summary>
        internal static IEnumerable<int> LinesOf(ITextPositionRangeCollection positionRanges)
        {
            foreach (var range in positionRanges)
            {
                var start = TextPosition.First(range.StartPosition, range.EndPosition);
                var end = TextPosition.Last(range.StartPosition, range.EndPosition);
                var last = end.Line > start.Line && end.Character == 0 ? end.Line - 1 : end.Line;
                for (var line = start.Line; line <= last; line++)
                {
                    yield return line;
                }
            }
        }

        private void Change(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options, ITextChangeType type, Action<ITextChange, int, int> changeRange)
        {
            if (string.IsNullOrEmpty(StartDelimiter) || string.IsNullOrEmpty(EndDelimiter))
            {
                return;
            }

            options = options ?? new TextChangeOptions();
            options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
            var change = snapshot.CreateTextChange(type, options);
            foreach (var range in positionRanges)
            {
                var start = snapshot.PositionToOffset(TextPosition.First(range.StartPosition, range.EndPosition));
                var end = snapshot.PositionToOffset(TextPosition.Last(range.StartPosition, range.EndPosition));
                if (start == end)
                {
                    var line = snapshot.Lines[range.StartPosition.Line];
                    start = line.StartOffset;
                    end = line.EndOffset;
                }

                changeRange(change, start, end);
            }

            change.Apply();
        }
    }
}
