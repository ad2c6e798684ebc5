// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// How a reader loads tokens; the stand-in reads all of a snapshot's tokens at once, so the
    /// lengths change nothing.
    /// </summary>
    public class TextSnapshotReaderOptions
    {
        public int DefaultTokenLoadBufferLength { get; set; }

        public int InitialTokenLoadBufferLength { get; set; }
    }

    /// <summary>
    /// Reads a snapshot from an offset, by characters, lines and the tokens that the document's
    /// language lexer reads.
    /// </summary>
    public interface ITextSnapshotReader
    {
        ITextSnapshot Snapshot { get; }

        int Offset { get; set; }

        TextPosition Position { get; }

        TextSnapshotReaderOptions Options { get; }

        ITextSnapshotLine SnapshotLine { get; }

        bool IsAtSnapshotStart { get; }

        bool IsAtSnapshotEnd { get; }

        bool IsAtSnapshotLineStart { get; }

        bool IsAtSnapshotLineEnd { get; }

        /// <summary>
        /// Whether the character at the offset is white space.
        /// </summary>
        bool IsCharacterWhitespace { get; }

        /// <summary>
        /// The token at the offset (at the snapshot's end, the last one); null when the
        /// document's language has no lexer.
        /// </summary>
        IToken Token { get; }

        string TokenText { get; }

        bool IsAtTokenStart { get; }

        /// <summary>
        /// The text from the offset, at most the given length, without moving.
        /// </summary>
        string PeekText(int length);

        /// <summary>
        /// Moves back over at most the given number of characters and returns them.
        /// </summary>
        string ReadTextReverse(int length);

        /// <summary>
        /// Moves back to the character given, before the offset; to the snapshot's start when
        /// there is none. Returns whether it was found.
        /// </summary>
        bool ReadCharacterReverseThrough(char character);

        /// <summary>
        /// Returns the token at the offset and moves to its end.
        /// </summary>
        IToken ReadToken();

        /// <summary>
        /// Moves to the start of the token before the offset and returns it; null at the start.
        /// </summary>
        IToken ReadTokenReverse();

        /// <summary>
        /// Moves to the start of the next token; to the snapshot's end, returning false, when
        /// there is none.
        /// </summary>
        bool GoToNextToken();

        /// <summary>
        /// Moves to the start of the previous token; to the snapshot's start, returning false,
        /// when there is none.
        /// </summary>
        bool GoToPreviousToken();

        /// <summary>
        /// Moves to the first token that has the id and starts at or after the offset; stays,
        /// returning false, when there is none.
        /// </summary>
        bool GoToNextTokenWithId(int id);

        /// <summary>
        /// Moves to the closest token that has the id and starts before the offset; stays,
        /// returning false, when there is none.
        /// </summary>
        bool GoToPreviousTokenWithId(int id);

        void GoToCurrentSnapshotLineStart();

        /// <summary>
        /// Moves to the start of the next line; to the snapshot's end on the last line.
        /// </summary>
        void GoToNextSnapshotLineStart();

        /// <summary>
        /// Moves to the end of the previous line; to the snapshot's start on the first line.
        /// </summary>
        void GoToPreviousSnapshotLineEnd();
    }

    internal sealed class TextSnapshotReader : ITextSnapshotReader
    {
        private readonly ITextSnapshot snapshot;
        private IReadOnlyList<IToken> tokens;
        private int offset;

        public TextSnapshotReader(ITextSnapshot snapshot, int offset)
        {
            this.snapshot = snapshot;
            Offset = offset;
        }

        public ITextSnapshot Snapshot => snapshot;

        public int Offset
        {
            get => offset;
            set => offset = Math.Min(Math.Max(value, 0), snapshot.Length);
        }

        public TextPosition Position => snapshot.OffsetToPosition(offset);

        public TextSnapshotReaderOptions Options { get; } = new TextSnapshotReaderOptions();

        public ITextSnapshotLine SnapshotLine => snapshot.Lines[Position.Line];

        public bool IsAtSnapshotStart => offset == 0;

        public bool IsAtSnapshotEnd => offset == snapshot.Length;

        public bool IsAtSnapshotLineStart => offset == SnapshotLine.StartOffset;

        public bool IsAtSnapshotLineEnd => offset == SnapshotLine.EndOffset;

        public bool IsCharacterWhitespace => offset < snapshot.Length && char.IsWhiteSpace(snapshot.Text[offset]);

        public IToken Token => TokenIndex < 0 ? null : Tokens[TokenIndex];

        public string TokenText => Token == null ? null : snapshot.Text.Substring(Token.StartOffset, Token.Length);

        public bool IsAtTokenStart => Token != null && Token.StartOffset == offset;

        private IReadOnlyList<IToken> Tokens => tokens ?? (tokens = GetTokens(snapshot));

        private int TokenIndex
        {
            get
            {
                var index = Tokens.ToList().FindIndex(t => t.StartOffset <= offset && offset < t.EndOffset);
                return index < 0 && offset == snapshot.Length ? Tokens.Count - 1 : index;
            }
        }

        public string PeekText(int length)
        {
            return snapshot.Text.Substring(offset, Math.Min(length, snapshot.Length - offset));
        }

        public string ReadTextReverse(int length)
        {
            var start = Math.Max(offset - length, 0);
            var text = snapshot.Text.Substring(start, offset - start);
            offset = start;
            return text;
        }

        public bool ReadCharacterReverseThrough(char character)
        {
            var index = offset > 0 ? snapshot.Text.LastIndexOf(character, offset - 1) : -1;
            offset = Math.Max(index, 0);
            return index >= 0;
        }

        public IToken ReadToken()
        {
            var token = Token;
            if (token != null)
            {
                offset = token.EndOffset;
            }

            return token;
        }

        public IToken ReadTokenReverse()
        {
            var token = Tokens.LastOrDefault(t => t.StartOffset < offset);
            if (token != null)
            {
                offset = token.StartOffset;
            }

            return token;
        }

        public bool GoToNextToken()
        {
            var token = Tokens.FirstOrDefault(t => t.StartOffset > offset);
            offset = token?.StartOffset ?? snapshot.Length;
            return token != null;
        }

        public bool GoToPreviousToken()
        {
            var start = Token?.StartOffset ?? offset;
            var token = Tokens.LastOrDefault(t => t.StartOffset < start);
            offset = token?.StartOffset ?? 0;
            return token != null;
        }

        public bool GoToNextTokenWithId(int id)
        {
            var token = Tokens.FirstOrDefault(t => t.Id == id && t.StartOffset >= offset);
            offset = token?.StartOffset ?? offset;
            return token != null;
        }

        public bool GoToPreviousTokenWithId(int id)
        {
            var token = Tokens.LastOrDefault(t => t.Id == id && t.StartOffset < offset);
            offset = token?.StartOffset ?? offset;
            return token != null;
        }

        public void GoToCurrentSnapshotLineStart()
        {
            offset = SnapshotLine.StartOffset;
        }

        public void GoToNextSnapshotLineStart()
        {
            var line = SnapshotLine;
            offset = line.IsLastLine ? snapshot.Length : snapshot.Lines[line.Index + 1].StartOffset;
        }

        public void GoToPreviousSnapshotLineEnd()
        {
            var line = SnapshotLine;
            offset = line.Index == 0 ? 0 : snapshot.Lines[line.Index - 1].EndOffset;
        }

        /// <summary>
        /// The tokens of the snapshot, read by the lexer of its document's language.
        /// </summary>
        internal static IReadOnlyList<IToken> GetTokens(ITextSnapshot snapshot)
        {
            var lexer = (snapshot.Document as ICodeDocument)?.Language?.GetService<ILexer>();
            return lexer == null ? (IReadOnlyList<IToken>)new IToken[0] : lexer.GetTokens(snapshot);
        }
    }
}
