// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections;
using System.Collections.Generic;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// The text of a document at one moment; a change makes a new snapshot.
    /// </summary>
    public interface ITextSnapshot
    {
        ITextDocument Document { get; }

        string Text { get; }

        int Length { get; }

        ITextSnapshotLineCollection Lines { get; }

        /// <summary>
        /// The whole text as a range.
        /// </summary>
        TextSnapshotRange SnapshotRange { get; }

        TextPosition OffsetToPosition(int offset);

        int PositionToOffset(TextPosition position);

        ITextSnapshotReader GetReader(TextPosition position);

        ITextSnapshotReader GetReader(int offset);

        string GetSubstring(TextRange range);

        /// <summary>
        /// Starts a change of this snapshot; nothing happens until it is applied.
        /// </summary>
        ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options = null);
    }

    /// <summary>
    /// The lines of a snapshot.
    /// </summary>
    public interface ITextSnapshotLineCollection : IReadOnlyList<ITextSnapshotLine>
    {
    }

    /// <summary>
    /// One line of a snapshot, without its line terminator.
    /// </summary>
    public interface ITextSnapshotLine
    {
        ITextSnapshot Snapshot { get; }

        int Index { get; }

        int StartOffset { get; }

        int EndOffset { get; }

        int Length { get; }

        string Text { get; }

        TextRange TextRange { get; }

        bool IsLastLine { get; }

        /// <summary>
        /// The offset of the first character that is not white space; the end offset when there
        /// is none.
        /// </summary>
        int FirstNonWhitespaceCharacterOffset { get; }
    }

    /// <summary>
    /// Line terminators are kept as a single line feed.
    /// </summary>
    internal sealed class TextSnapshot : ITextSnapshot, ITextSnapshotLineCollection
    {
        private readonly List<int> lineStarts = new List<int> { 0 };

        public TextSnapshot(ITextDocument document, string text)
        {
            Document = document;
            Text = text;
            for (var index = text.IndexOf('\n'); index >= 0; index = text.IndexOf('\n', index + 1))
            {
                lineStarts.Add(index + 1);
            }
        }

        public ITextDocument Document { get; }

        public string Text { get; }

        public int Length => Text.Length;

        public ITextSnapshotLineCollection Lines => this;

        public TextSnapshotRange SnapshotRange => new TextSnapshotRange(this, 0, Length);

        public int Count => lineStarts.Count;

        public ITextSnapshotLine this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }

                return new Line(this, index);
            }
        }

        public TextPosition OffsetToPosition(int offset)
        {
            var line = lineStarts.BinarySearch(offset);
            if (line < 0)
            {
                line = ~line - 1;
            }

            return new TextPosition(line, offset - lineStarts[line]);
        }

        public int PositionToOffset(TextPosition position)
        {
            var line = this[Math.Min(Math.Max(position.Line, 0), Count - 1)];
            return Math.Min(line.StartOffset + Math.Max(position.Character, 0), line.EndOffset);
        }

        public ITextSnapshotReader GetReader(TextPosition position)
        {
            return new TextSnapshotReader(this, PositionToOffset(position));
        }

        public ITextSnapshotReader GetReader(int offset)
        {
            return new TextSnapshotReader(this, offset);
        }

        public string GetSubstring(TextRange range)
        {
            return Text.Substring(range.StartOffset, range.EndOffset - range.StartOffset);
        }

        public ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options = null)
        {
            return new TextChange(this, type, options);
        }

        public IEnumerator<ITextSnapshotLine> GetEnumerator()
        {
            for (var index = 0; index < Count; index++)
            {
                yield return this[index];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private sealed class Line : ITextSnapshotLine
        {
            private readonly TextSnapshot snapshot;

            public Line(TextSnapshot snapshot, int index)
            {
                this.snapshot = snapshot;
                Index = index;
                StartOffset = snapshot.lineStarts[index];
                EndOffset = index + 1 < snapshot.Count ? snapshot.lineStarts[index + 1] - 1 : snapshot.Length;
            }

            public ITextSnapshot Snapshot => snapshot;

            public int Index { get; }

            public int StartOffset { get; }

            public int EndOffset { get; }

            public int Length => EndOffset - StartOffset;

            public string Text => snapshot.Text.Substring(StartOffset, Length);

            public TextRange TextRange => new TextRange(StartOffset, EndOffset);

            public bool IsLastLine => Index == snapshot.Count - 1;

            public int FirstNonWhitespaceCharacterOffset
            {
                get
                {
                    var offset = StartOffset;
                    while (offset < EndOffset && char.IsWhiteSpace(snapshot.Text[offset]))
                    {
                        offset++;
                    }

                    return offset;
                }
            }
        }
    }
}
