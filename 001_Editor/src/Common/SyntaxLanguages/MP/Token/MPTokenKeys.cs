/*
 * String keys that name MP token kinds, string and comment delimiters, and the region preprocessor
 * directives. Several values, such as stringtext and the end delimiter keys, are identical to ones
 * in PostTokenKeys, so a token key compared against either class matches the same text.
 */
namespace Editor.Common.SyntaxLanguages.MP.Token
{
  public static class MPTokenKeys
  {
    public const string MPPostblock = "Postblock";
    public const string MPString = "String";
    public const string MPVariable = "Variable";
    public const string MPOperator = "Operator";
    public const string MPFunction = "Function";
    public const string StringText = "stringtext";
    public const string PrimaryStringText = "primarystringtext";
    public const string PrimaryStringEndDelimiter = "primarystringenddelimiter";
    public const string CommentEndDelimiter = "commentenddelimiter";
    public const string StringEndDelimiter = "stringenddelimiter";
    public const string SingleLineCommentEndDelimiter = "singlelinecommentenddelimiter";
    public const string RegionBegin = "RegionPreprocessorDirective";
    public const string RegionEnd = "EndRegionPreprocessorDirective";
    public const string PreprocessorDirectiveEndDelimiter = "preprocessordirectiveenddelimiter";
  }
}
