// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// A zero-based line and character.
    /// </summary>
    public struct TextPosition : IEquatable<TextPosition>, IComparable<TextPosition>
    {
        public TextPosition(int line, int character)
        {
            Line = line;
            Character = character;
        }

        /// <summary>
        /// The last argument is kept for the callers that pass it; it changes nothing.
        /// </summary>
        public TextPosition(int line, int character, bool validate)
            : this(line, character)
        {
        }

        public static TextPosition Zero => new TextPosition(0, 0);

        public int Line { get; }

        public int Character { get; }

        /// <summary>
        /// The line as it is shown, counted from 1.
        /// </summary>
        public int DisplayLine => Line + 1;

        public static TextPosition First(TextPosition a, TextPosition b)
        {
            return a.CompareTo(b) <= 0 ? a : b;
        }

        public static TextPosition Last(TextPosition a, TextPosition b)
        {
            return a.CompareTo(b) >= 0 ? a : b;
        }

        public int CompareTo(TextPosition other)
        {
            return Line != other.Line ? Line.CompareTo(other.Line) : Character.CompareTo(other.Character);
        }

        public bool Equals(TextPosition other)
        {
            return Line == other.Line && Character == other.Character;
        }

        public override bool Equals(object obj)
        {
            return obj is TextPosition other && Equals(other);
        }

        public override int GetHashCode()
        {
            return (Line * 397) ^ Character;
        }

        public override string ToString()
        {
            return "(" + Line + "," + Character + ")";
        }
    }

    /// <summary>
    /// A range between two positions, in either order.
    /// </summary>
    public struct TextPositionRange
    {
        public TextPositionRange(TextPosition startPosition, TextPosition endPosition)
        {
            StartPosition = startPosition;
            EndPosition = endPosition;
        }

        public TextPosition StartPosition { get; }

        public TextPosition EndPosition { get; }
    }

    /// <summary>
    /// The position ranges of a selection.
    /// </summary>
    public interface ITextPositionRangeCollection : IEnumerable<TextPositionRange>
    {
    }

    /// <summary>
    /// A list of position ranges.
    /// </summary>
    public class TextPositionRangeCollection : List<TextPositionRange>, ITextPositionRangeCollection
    {
        public TextPositionRangeCollection(IEnumerable<TextPositionRange> ranges)
            : base(ranges)
        {
        }
    }
}
