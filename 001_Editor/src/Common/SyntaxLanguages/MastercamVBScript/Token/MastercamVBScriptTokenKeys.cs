/*
 * Collects the string keys that name MastercamVBScript token kinds, as compile-time constants
 * usable anywhere a constant string is required, such as switch cases.
 */
namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Token
{
    public static class MastercamVBScriptTokenKeys
    {
        public const string StringText = "stringtext";
        public const string PrimaryStringEndDelimiter = "primarystringenddelimiter";
        public const string CommentEndDelimiter = "commentenddelimiter";
        public const string StringStartDelimiter = "stringstartdelimiter";
        public const string StringEndDelimiter = "stringenddelimiter";
        public const string SingleLineCommentEndDelimiter = "singlelinecommentenddelimiter";
        public const string CommentTextDelimiter = "commenttext";
        public const string CloseParenthesis = "closeparenthesis";

        /// <summary>
        /// Block constructs come in begin/end pairs, with one key for each end of a Sub, Function,
        /// With or Select.
        /// </summary>
        public const string SubBegin = "subbegin";
        public const string SubEnd = "subend";

        public const string FunctionBegin = "functionbegin";
        public const string FunctionEnd = "functionend";

        public const string WithBegin = "withbegin";
        public const string WithEnd = "withend";

        public const string SelectBegin = "selectbegin";
        public const string SelectEnd = "selectend";

        /// <summary>
        /// Unlike the lowercase keys above, these three are capitalized, so case-sensitive
        /// comparisons must use this exact casing.
        /// </summary>
        public const string Functions = "Functions";
        public const string Classes = "Classes";
        public const string Constants = "Constants";
    }
}
