/*
 * Numbers the token kinds of the Mastercam VBScript language from 1 to 35 and answers questions
 * about them. It provides range checks, a name or description for an id, and which display class
 * an id belongs to. Lookups by id use reflection over the public static fields, so the constant
 * names serve as token keys. The static classification helpers group ids by numeric range, so
 * their results depend on the order of the constants.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using ActiproSoftware.Text.Lexing.Implementation;
namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Token
{
    /// <summary>
    /// Identifies the special tokens used by the Mastercam VBScript provider.
    /// </summary>
    public class MastercamVBScriptTokenId : TokenIdProviderBase
    {
        /// <summary>
        /// Values run without gaps from Whitespace (1) to EndRegionPreprocessorDirective (35).
        /// Several helpers below test ranges, so reordering or inserting values changes which ids
        /// they accept.
        /// </summary>
        public const int Whitespace = 1;
        public const int FunctionBegin = 2;
        public const int LineTerminator = 3;
        public const int OpenParenthesis = 4;
        public const int FunctionEnd = 5;
        public const int SubEnd = 6;
        public const int WithEnd = 7;
        public const int SelectBegin = 8;
        public const int SelectEnd = 9;
        public const int WithBegin = 10;
        public const int SubBegin = 11;
        public const int CloseParenthesis = 12;
        public const int Punctuation = 13;
        public const int NativeType = 14;
        public const int Boolean = 15;
        public const int OperatorKeyword = 16;
        public const int Keyword = 17;
        public const int Identifier = 18;
        public const int Operator = 19;
        public const int RealNumber = 20;
        public const int IntegerNumber = 21;
        public const int HexIntegerNumber = 22;
        public const int MastercamClass = 23;
        public const int MastercamConst = 24;
        public const int StringText = 25;
        public const int StringStartDelimiter = 26;
        public const int StringEndDelimiter = 27;
        public const int StringEscapedCharacter = 28;
        public const int CommentText = 29;
        public const int CommentStartDelimiter = 30;
        public const int CommentEndDelimiter = 31;
        public const int PreprocessorDirectiveText = 32;
        public const int RegionPreprocessorDirective = 33;
        public const int PreprocessorDirectiveEndDelimiter = 34;
        public const int EndRegionPreprocessorDirective = 35;

        public override int MinId
        {
            get { return Whitespace; }
        }

        public override int MaxId
        {
            get { return MastercamVBScriptTokenId.EndRegionPreprocessorDirective; }
        }

        public override bool ContainsId(int id)
        {
            // Example: 0 and 36 fall outside the range, while 1 and 35 fall inside it.
            return (((id >= this.MinId) && (id <= this.MaxId)));
        }

        public override string GetDescription(int id)
        {
            // Only fields are scanned, so the MinId and MaxId properties are never candidates.
            // Because all the constants are distinct, the first match is the only one.
            foreach (FieldInfo info in typeof(MastercamVBScriptTokenId).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // The boxed field value equals id only when it is an int with the same value.
                if (id.Equals(info.GetValue(null)))
                {
                    object[] objArray = info.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    // No constant here carries a DescriptionAttribute, so the field name is
                    // returned; for example, 11 gives "SubBegin".
                    if (objArray.Length == 0)
                    {
                        return info.Name;
                    }
                    return ((DescriptionAttribute)objArray[0]).Description;
                }
            }
            // Returns null for an id with no constant, such as 0.
            return null;
        }

        public override string GetKey(int id)
        {
            foreach (FieldInfo info in typeof(MastercamVBScriptTokenId).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (id.Equals(info.GetValue(null)))
                {
                    return info.Name;
                }
            }
            return null;
        }

        public static bool IsCommentClassificationType(int id)
        {
            return id == CommentText;
        }

        public static bool IsFunctionsClassificationType(int id)
        {
            // Accepts 2 and 5 through 11: FunctionBegin plus the end and begin markers for
            // Function, Sub, With and Select. LineTerminator (3) and OpenParenthesis (4) are
            // excluded.
            return ((((id == FunctionBegin) || (id >= FunctionEnd)) && (id <= SubBegin)));
        }

        public static bool IsIdentifierClassificationType(int id)
        {
            return id == Identifier;
        }

        public static bool IsKeywordClassificationType(int id)
        {
            // Accepts 14 through 17, plus 23 and 24. For example, 20 fails both ranges and 25
            // fails the upper bound.
            return ((((id >= NativeType) && (id <= Keyword)) || (id >= MastercamClass)) && (id <= MastercamConst));
        }

        public static bool IsNumberClassificationType(int id)
        {
            // Covers ids 20, 21 and 22, the three number kinds.
            return ((id >= RealNumber) && (id <= HexIntegerNumber));
        }
        
        public static bool IsOperatorClassificationType(int id)
        {
            return id == Operator;
        }

        public static bool IsPreprocessorKeywordClassificationType(int id)
        {
            // PreprocessorDirectiveEndDelimiter (34) sits between these two and is left out.
            return (id == RegionPreprocessorDirective || id == EndRegionPreprocessorDirective);
        }

        public static bool IsStringClassificationType(int id)
        {
            // Matches only the string body; the delimiters and escaped characters (26 to 28) are
            // not included.
            return id == StringText;
        }

        public MastercamVBScriptTokenId()
        {
        }
    }
}
