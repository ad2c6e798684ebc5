// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Lexing
{
    /// <summary>
    /// A token that a lexer read.
    /// </summary>
    public interface IToken
    {
        int Id { get; }

        string Key { get; }

        int StartOffset { get; }

        int EndOffset { get; }

        int Length { get; }

        /// <summary>
        /// How the token is highlighted; null when it is not.
        /// </summary>
        IClassificationType ClassificationType { get; }
    }

    /// <summary>
    /// Reads a snapshot into tokens.
    /// </summary>
    public interface ILexer
    {
        IReadOnlyList<IToken> GetTokens(ITextSnapshot snapshot);
    }
}
