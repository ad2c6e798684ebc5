// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// A range of a snapshot's text; offsets given in reverse order are kept in order.
    /// </summary>
    public struct TextSnapshotRange
    {
        public TextSnapshotRange(ITextSnapshot snapshot, int startOffset, int endOffset)
        {
            Snapshot = snapshot ?? throw new ArgumentNullException(nameof(snapshot));
            if (Math.Min(startOffset, endOffset) < 0 || Math.Max(startOffset, endOffset) > snapshot.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(startOffset));
            }

            StartOffset = Math.Min(startOffset, endOffset);
            EndOffset = Math.Max(startOffset, endOffset);
        }

        public static TextSnapshotRange FromSpan(ITextSnapshot snapshot, int offset, int length)
        {
            return new TextSnapshotRange(snapshot, offset, offset + length);
        }

        public ITextSnapshot Snapshot { get; }

        public int StartOffset { get; }

        public int EndOffset { get; }

        public int Length => EndOffset - StartOffset;

        /// <summary>
        /// Whether the range belongs to no snapshot, as a default range does.
        /// </summary>
        public bool IsDeleted => Snapshot == null;

        public bool IsZeroLength => Length == 0;

        public string Text => Snapshot.Text.Substring(StartOffset, Length);

        public TextPosition StartPosition => Snapshot.OffsetToPosition(StartOffset);

        public TextPosition EndPosition => Snapshot.OffsetToPosition(EndOffset);

        public ITextSnapshotLine StartLine => Snapshot.Lines[Snapshot.OffsetToPosition(StartOffset).Line];

        public ITextSnapshotLine EndLine => Snapshot.Lines[Snapshot.OffsetToPosition(EndOffset).Line];

        /// <summary>
        /// Whether the offset is in the range, its end included.
        /// </summary>
        public bool IntersectsWith(int offset)
        {
            return offset >= StartOffset && offset <= EndOffset;
        }

        /// <summary>
        /// Whether the ranges share text; an empty range counts where it touches the other.
        /// </summary>
        public bool IntersectsWith(TextSnapshotRange other)
        {
            return StartOffset < other.EndOffset && other.StartOffset < EndOffset
                || (Length == 0 && StartOffset >= other.StartOffset && StartOffset <= other.EndOffset)
                || (other.Length == 0 && other.StartOffset >= StartOffset && other.StartOffset <= EndOffset);
        }
    }

    /// <summary>
    /// Ranges of one snapshot, sorted, with the ones that overlap or touch joined.
    /// </summary>
    public class NormalizedTextSnapshotRangeCollection : List<TextSnapshotRange>
    {
        public NormalizedTextSnapshotRangeCollection(TextSnapshotRange range)
            : this(new[] { range })
        {
        }

        public NormalizedTextSnapshotRangeCollection(IEnumerable<TextSnapshotRange> ranges)
        {
            foreach (var range in ranges.OrderBy(r => r.StartOffset))
            {
                var last = Count - 1;
                if (last >= 0 && range.StartOffset <= this[last].EndOffset)
                {
                    this[last] = new TextSnapshotRange(range.Snapshot, this[last].StartOffset, Math.Max(this[last].EndOffset, range.EndOffset));
                }
                else
                {
                    Add(range);
                }
            }
        }
    }
}

namespace ActiproSoftware.Text
{
    /// <summary>
    /// A range of offsets, apart from any snapshot.
    /// </summary>
    public struct TextRange
    {
        /// <summary>
        /// An empty range at the offset.
        /// </summary>
        public TextRange(int offset)
            : this(offset, offset)
        {
        }

        public TextRange(int startOffset, int endOffset)
        {
            StartOffset = startOffset;
            EndOffset = endOffset;
        }

        public int StartOffset { get; }

        public int EndOffset { get; }

        public int FirstOffset => System.Math.Min(StartOffset, EndOffset);

        public int LastOffset => System.Math.Max(StartOffset, EndOffset);

        /// <summary>
        /// Whether the other range lies wholly within this one.
        /// </summary>
        public bool Contains(TextRange range)
        {
            return range.FirstOffset >= FirstOffset && range.LastOffset <= LastOffset;
        }
    }

    /// <summary>
    /// An offset in a snapshot.
    /// </summary>
    public struct TextSnapshotOffset
    {
        public TextSnapshotOffset(ITextSnapshot snapshot, int offset)
        {
            Snapshot = snapshot;
            Offset = offset;
        }

        public ITextSnapshot Snapshot { get; }

        public int Offset { get; }

        public ITextSnapshotLine Line => Snapshot.Lines[Snapshot.OffsetToPosition(Offset).Line];

        /// <summary>
        /// An offset with no snapshot, as a default value has.
        /// </summary>
        public bool IsDeleted => Snapshot == null;
    }

    /// <summary>
    /// How a tracked range follows text inserted at its edges.
    /// </summary>
    public enum TextRangeTrackingModes
    {
        Default,
        ExpandBothEdges,
    }
}
