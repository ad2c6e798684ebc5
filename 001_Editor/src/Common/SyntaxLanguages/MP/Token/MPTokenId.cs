using System;
using System.Windows.Controls.Primitives;
using ActiproSoftware.Text.Lexing.Implementation;
using em = Editor.Common.SyntaxLanguages.MP.Token.MPTokenId;

namespace Editor.Common.SyntaxLanguages.MP.Token
{
    /// <summary>
    /// Token kinds for the MP language. The numeric values are used in range checks below, so
    /// inserting or renumbering a constant changes which kinds those checks accept.
    /// </summary>
    public class MPTokenId : TokenIdProviderBase
    {
        /// <summary>Identifies whitespace text.</summary>
        public const int Whitespace = 1;
        /// <summary>
        /// Falls inside IsKeywordClassificationType even though its value sits outside the Null to
        /// Keyword range.
        /// </summary>
        public const int NotAddedToIntellisenseToken = 2;
        public const int LineTerminator = 3;
        public const int OpenParenthesis = 4;
        public const int CloseParenthesis = 5;
        public const int OpenCurlyBrace = 6;
        public const int CloseCurlyBrace = 7;
        public const int OpenSquareBrace = 8;
        public const int CloseSquareBrace = 9;
        public const int Punctuation = 10;
        public const int Null = 11;
        public const int NativeType = 12;
        public const int Boolean = 13;
        /// <summary>Identifies keyword text.</summary>
        public const int Keyword = 14;
        /// <summary>Identifies identifier text.</summary>
        public const int Identifier = 15;
        /// <summary>Identifies operator text.</summary>
        public const int Operator = 16;
        /// <summary>Identifies real number text.</summary>
        public const int RealNumber = 17;
        /// <summary>Identifies integer number text.</summary>
        public const int IntegerNumber = 18;
        /// <summary>Identifies hex number text.</summary>
        public const int HexNumber = 19;
        /// <summary>Identifies preprocessor directive text.</summary>
        public const int PreprocessorDirectiveText = 20;
        /// <summary>Identifies the region keyword for a preprocessor directive.</summary>
        public const int RegionPreprocessorDirective = 21;
        /// <summary>Identifies the preprocessor directive end delimiter.</summary>
        public const int PreprocessorDirectiveEndDelimiter = 22;
        /// <summary>Identifies the end keyword for a region preprocessor directive.</summary>
        public const int EndRegionPreprocessorDirective = 23;
        /// <summary>Identifies single line comment text.</summary>
        public const int CommentText = 24;
        /// <summary>Identifies the comment start delimiter.</summary>
        public const int CommentStartDelimiter = 25;
        /// <summary>Identifies default comment text.</summary>
        public const int CommentDefault = 26;
        /// <summary>Identifies primary string text.</summary>
        public const int PrimaryStringText = 27;
        /// <summary>Identifies the primary string start delimiter.</summary>
        public const int PrimaryStringStartDelimiter = 28;
        /// <summary>Identifies the primary string end delimiter.</summary>
        public const int PrimaryStringEndDelimiter = 29;
        /// <summary>Identifies single line comment text.</summary>
        public const int SingleLineCommentText = 30;
        /// <summary>Identifies the comment end delimiter.</summary>
        public const int CommentEndDelimiter = 31;
        /// <summary>Identifies the comment line terminator.</summary>
        public const int CommentLineTerminator = 32;
        /// <summary>Identifies multi line comment text.</summary>
        public const int MultiLineCommentText = 33;

        /// <summary>
        /// Function is the highest id and sets MaxId, so ContainsId reports it as known to this provider.
        /// </summary>
        public const int Function = 34;
        // NOTE: the following are MPTokenId class methods
        public override int MinId
        {
            get
            {
                return em.Whitespace;
            }
        }

        public override int MaxId
        {
            get
            {
                // The upper bound is Function, value 34. Any id added above it is excluded by
                // ContainsId.
                return em.Function;
            }
        }

        /// <summary>
        /// Inclusive range check. With MinId 1 and MaxId 34, the value 0 and the value 35 both
        /// return false.
        /// </summary>
        public override bool ContainsId(int id)
        {
            return (id >= this.MinId) && (id <= this.MaxId);
        }

        /// <summary>
        /// Finds the public static field whose value equals the id and returns its Description
        /// attribute, or the field name if it has none. Returns null when no field matches.
        /// </summary>
        public override string GetDescription(int id)
        {
            foreach (var field in typeof(em).GetFields(
                   System.Reflection.BindingFlags.Static | 
                   System.Reflection.BindingFlags.Public)
                   )
            {
                // The boxed field value is compared by Equals, so only int constants can match the
                // int id.
                if (id.Equals(field.GetValue(null)))
                {
                    object[] attributes = field.GetCustomAttributes(
                typeof(System.ComponentModel.DescriptionAttribute), false);
                    if (attributes.Length == 0)
                        return field.Name;
                    else
                        return ((System.ComponentModel.DescriptionAttribute)attributes[0]).Description;
                }
            }
            return null;
        }

        /// <summary>
        /// Same reflection scan as GetDescription, but always returns the field name, or null when
        /// no field matches.
        /// </summary>
        public override string GetKey(int id)
        {
            foreach (var field in typeof(em).GetFields(
                   System.Reflection.BindingFlags.Static | 
                   System.Reflection.BindingFlags.Public)
                   )
            {
                if (id.Equals(field.GetValue(null)))
                    return field.Name;
            }
            return null;
        }

        /// <summary>
        /// Determines whether a specified identifier represents a comment token type.
        /// </summary>
        /// <param name="id">The identifier to check.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="id" /> is a comment token type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsCommentClassificationType(int id)
        {
            // Only the text kinds count as comment classification; the delimiter and terminator
            // ids do not.
            return 
                (id == CommentText) ||
                (id == SingleLineCommentText) ||
                (id == MultiLineCommentText);
        }

        /// <summary>
        /// Determines whether a specified identifier represents an identifier token type.
        /// </summary>
        /// <param name="id">The identifier to check.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="id" /> is an identifier token type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsIdentifierClassificationType(int id)
        {
            return id == Identifier;
        }

        /// <summary>
        /// Determines whether a specified identifier represents a keyword token type.
        /// </summary>
        /// <param name="id">The identifier to check.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="id" /> is a keyword token type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsKeywordClassificationType(int id)
        {
            // Covers Null, NativeType, Boolean and Keyword (11 through 14), plus
            // NotAddedToIntellisenseToken (2).
            return ((id >= Null) && (id <= Keyword)) || (id == NotAddedToIntellisenseToken);
        }

        /// <summary>
        /// Determines whether a specified identifier represents a number token type.
        /// </summary>
        /// <param name="id">The identifier to check.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="id" /> is a number token type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNumberClassificationType(int id)
        {
            // Covers RealNumber, IntegerNumber and HexNumber (17 through 19).
            return (id >= RealNumber) && (id <= HexNumber);
        }

        /// <summary>
        /// Determines whether a specified identifier represents an operator token type.
        /// </summary>
        /// <param name="id">The identifier to check.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="id" /> is an operator token type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsOperatorClassificationType(int id)
        {
            return id == Operator;
        }

        /// <summary>
        /// Determines whether a specified identifier represents a preprocessor keyword token type.
        /// </summary>
        /// <param name="id">The identifier to check.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="id" /> is a preprocessor keyword token type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsPreprocessorKeywordClassificationType(int id)
        {
            return (id == RegionPreprocessorDirective) || (id == EndRegionPreprocessorDirective);
        }

        /// <summary>
        /// Determines whether a specified identifier represents a string token type.
        /// </summary>
        /// <param name="id">The identifier to check.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="id" /> is a string token type; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsStringClassificationType(int id)
        {
            return id == PrimaryStringText;
        }

    }
}
