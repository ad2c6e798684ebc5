/*
 * Gathers shared string constants: control-structure words, token keys used by outlining, keyword
 * and name-list keys, and a few property names. Most Keyword values match property names on
 * IPostClassificationTypeProvider. PostOutliningSource switches on the block-start, block-end and
 * region keys to decide where folds open and close.
 */
namespace Editor
{
  public static class EditorConstants
  {
    public const string WhileStructure = "while";
    public const string EndWhileStructure = "endwhile";
    public const string IfStructure = "if";
    public const string EndIfStructure = "endif";
    /// <summary>
    /// These four start keys and BlockEnd are the exact token key strings PostOutliningSource
    /// matches; a token whose key differs in any character opens or closes no fold.
    /// </summary>
    public const string PostBlock = "KeywordPostBlockStart";
    public const string SetCallBack = "KeywordSetCallBackStart";
    public const string OutputCallBack = "KeywordOutputCallBackStart";
    public const string MachineLayer = "KeywordMachineLayerStart";
    public const string BlockEnd = "KeywordBlockEnd";
    /// <summary>
    /// These two hold key names, not the literal #region text found in PostTokenKeys.
    /// </summary>
    public const string RegionCommentStartDelimiter = "RegionCommentStartDelimiter";
    public const string EndRegionCommentStartDelimiter = "EndRegionCommentStartDelimiter";
    public const string ProductType = "ProductType";
    public const string IsDebugging = "IsDebugging";
    public const string CurrentDebugLine = "CurrentDebugLine";
    public const string PostBlocksSystem = "PostBlocksSystem";
    public const string PostBlocksUser = "PostBlocksUser";
    public const string PostBlocksOverrideUser = "PostBlocksOverrideUser";
    public const string PostBlocksOverrideSystem = "PostBlocksOverrideSystem";
    public const string AllTokenStateKeyword = "KeywordAllTokenState";
    public const string TokensSystem = "TokensSystem";
    public const string TokensUser = "TokensUser"; 
    public const string TokensOverrideSystem = "TokensOverrideSystem";
    public const string TokensOverrideUser = "TokensOverrideUser";
    public const string OperatorKeyword = "KeywordOperator";
    public const string LineKeyword = "KeywordLine"; 
    public const string OverrideKeyword = "KeywordOverride";
    public const string CallBackBlocksSystem = "CallBackBlocksSystem";
    public const string CallBackBlocksUser = "CallBackBlocksUser";
    public const string CallBackBlocksOverride = "CallBackBlocksOverride";
    public const string MachineLayerBlocksSystem = "MachineLayerBlocksSystem";
    public const string MachineLayerBlocksUser = "MachineLayerBlocksUser";
    public const string MachineLayerBlocksOverride = "MachineLayerBlocksOverride";
    public const string FormatsSystem = "FormatsSystem";
    public const string FormatsUser = "FormatsUser";
    public const string FormatsOverride = "FormatsOverride";
    public const string ApiKeyword = "KeywordApi";
    public const string PythonMathKeyword = "KeywordPythonMath";
    /// <summary>
    /// Unlike most keyword keys, these two values differ from the provider properties
    /// KeywordJobSetupParameter and KeywordBufferParameter.
    /// </summary>
    public const string ApiJobSetupParameterKeyword = "KeywordApiJobSetupParameter";
    public const string ApiBufferParameterKeyword = "KeywordApiBufferParameter";
    public const string MathOperatorKeyword = "KeywordMathOperator";
    public const string LogicOperatorKeyword = "KeywordLogic";
    public const string BooleanOperatorKeyword = "KeywordBoolean";
    /// <summary>
    /// A one-character string holding a double quote.
    /// </summary>
    public const string EscapedQuote = "\"";
    public const string Identifier = "Identifier";
  }
}
