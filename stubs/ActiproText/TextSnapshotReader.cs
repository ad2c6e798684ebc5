// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// Reads a snapshot from an offset.
    /// </summary>
    public interface ITextSnapshotReader
    {
        int Offset { get; set; }

        /// <summary>
        /// The text from the offset, at most the given length, without moving.
        /// </summary>
        string PeekText(int length);

        /// <summary>
        /// The token at the offset (at the snapshot's end, the last one); null when the
        /// document's language has no lexer.
        /// </summary>
        IToken Token { get; }

        string TokenText { get; }
    }

    internal sealed class TextSnapshotReader : ITextSnapshotReader
    {
        private readonly ITextSnapshot snapshot;
        private int offset;

        public TextSnapshotReader(ITextSnapshot snapshot, int offset)
        {
            this.snapshot = snapshot;
            Offset = offset;
        }

        public int Offset
        {
            get => offset;
            set => offset = Math.Min(Math.Max(value, 0), snapshot.Length);
        }

        public string PeekText(int length)
        {
            return snapshot.Text.Substring(offset, Math.Min(length, snapshot.Length - offset));
        }

        public IToken Token
        {
            get
            {
                var tokens = GetTokens(snapshot);
                return tokens.FirstOrDefault(t => t.StartOffset <= offset && offset < t.EndOffset)
                    ?? tokens.LastOrDefault(t => t.EndOffset == offset && offset == snapshot.Length);
            }
        }

        public string TokenText => Token == null ? null : snapshot.Text.Substring(Token.StartOffset, Token.Length);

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
