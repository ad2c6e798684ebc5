/*
 * String keys for post token kinds: string and comment text and their end delimiters, region
 * comment openers, and postblock, token and format names split into system, user and override
 * variants. The two region values are the literal #region and #endregion text, unlike the
 * same-named constants in EditorConstants, which hold key names; PostOutliningSource compares
 * token keys against the EditorConstants values.
 */
namespace Editor.Common.SyntaxLanguages.MPNET.Token
{
  public static class PostTokenKeys
  {
    public const string StringText = "stringtext";
    public const string CommentText = "commenttext";
    public const string SingleLineCommentText = "singlelinecommenttext";
    public const string PrimaryStringEndDelimiter = "primarystringenddelimiter";
    public const string CommentEndDelimiter = "commentenddelimiter";
    public const string StringEndDelimiter = "stringenddelimiter";
    public const string SingleLineCommentEndDelimiter = "singlelinecommentenddelimiter";
    public const string RegionCommentStartDelimiter = "#region";
    public const string EndRegionCommentStartDelimiter = "#endregion";
    public const string SystemPostblocks = "SystemPostblocks";
    public const string SystemPostblocksOverride = "SystemPostblocksOverride";
    public const string UserPostblocks = "UserPostblocks";
    public const string UserPostblocksOverride = "UserPostblocksOverride";
    public const string SystemToken = "SystemToken";
    public const string SystemTokenOverride = "SystemTokenOverride";
    public const string UserToken = "UserToken";
    public const string UserTokenOverride = "UserTokenOverride";
    public const string SystemFormat = "SystemFormat";
    public const string SystemFormatOverride = "SystemFormatOverride";
    public const string UserFormat = "UserFormat";
    public const string UserFormatOverride = "UserFormatOverride";
  }
}
