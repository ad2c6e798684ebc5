// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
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
        /// The range of the word of letters, digits and underscores at the offset, or just before
        /// it; empty where there is none.
        /// </summary>
        TextRange GetWordTextRange(int offset);

        /// <summary>
        /// Every match of the options in the snapshot.
        /// </summary>
        Searching.ISearchResultSet FindAll(Searching.SearchOptions options);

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

        TextSnapshotRange SnapshotRange { get; }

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

        /// <summary>
        /// The version of the document's text that this snapshot holds.
        /// </summary>
        internal TextVersion Version { get; } = new TextVersion();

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

        public TextRange GetWordTextRange(int offset)
        {
            offset = Math.Min(Math.Max(offset, 0), Length);
            var start = offset;
            var end = offset;
            while (start > 0 && IsWordCharacter(Text[start - 1]))
            {
                start--;
            }

            while (end < Length && IsWordCharacter(Text[end]))
            {
                end++;
            }

            return new TextRange(start, end);
        }

        private static bool IsWordCharacter(char character)
        {
            return char.IsLetterOrDigit(character) || character == '_';
        }

        public Searching.ISearchResultSet FindAll(Searching.SearchOptions options)
        {
            return new Searching.SearchResultSet(options.Matches(Text).Select(match => new TextSnapshotRange(this, match.Index, match.Index + match.Length)));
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

            public TextSnapshotRange SnapshotRange => new TextSnapshotRange(snapshot, StartOffset, EndOffset);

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

namespace ActiproSoftware.Text
{
    /// <summary>
    /// A version of a document's text, linked to the next one by the replacements (offset,
    /// removed length, inserted text) that made it, each in the text the ones before it left.
    /// Versions link forward only, so old snapshots are not kept alive by them.
    /// </summary>
    internal sealed class TextVersion
    {
        public TextVersion Next { get; private set; }

        public IList<Tuple<int, int, string>> Replacements { get; private set; }

        public void Link(TextVersion next, IList<Tuple<int, int, string>> replacements)
        {
            Next = next;
            Replacements = replacements;
        }

        /// <summary>
        /// Where an offset of this version is in a later one: text inserted at it goes before it,
        /// and an offset in removed text moves to the replacement's start.
        /// </summary>
        public int Translate(int offset, TextVersion target)
        {
            for (var version = this; version != target && version.Next != null; version = version.Next)
            {
                foreach (var replacement in version.Replacements)
                {
                    if (offset >= replacement.Item1 + replacement.Item2)
                    {
                        offset += replacement.Item3.Length - replacement.Item2;
                    }
                    else if (offset > replacement.Item1)
                    {
                        offset = replacement.Item1;
                    }
                }
            }

            return offset;
        }
    }

    /// <summary>
    /// A range that follows the edits of its document.
    /// </summary>
    public interface ITextVersionRange
    {
        /// <summary>
        /// The range in a later snapshot of the document.
        /// </summary>
        TextSnapshotRange Translate(ITextSnapshot snapshot);
    }

    /// <summary>
    /// A range kept across the edits of its document.
    /// </summary>
    public class TextVersionRange : ITextVersionRange
    {
        private readonly TextVersion version;
        private readonly int startOffset;
        private readonly int endOffset;

        public TextVersionRange(TextSnapshotRange range)
        {
            version = ((TextSnapshot)range.Snapshot).Version;
            startOffset = range.StartOffset;
            endOffset = range.EndOffset;
        }

        public TextSnapshotRange Translate(ITextSnapshot snapshot)
        {
            var target = ((TextSnapshot)snapshot).Version;
            return new TextSnapshotRange(snapshot, Math.Min(version.Translate(startOffset, target), snapshot.Length), Math.Min(version.Translate(endOffset, target), snapshot.Length));
        }
    }
}
