using ActiproSoftware.Text;
using System.CodeDom.Compiler;

namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
  [GeneratedCode("LanguageDesigner", "13.1.582.0")]
  public interface IPostClassificationTypeProvider
  {
    // Properties
    IClassificationType Comment { get; }
    IClassificationType Delimiter { get; }
    IClassificationType Identifier { get; }
    IClassificationType KeywordIndexer { get; }
    IClassificationType KeywordLine { get; }
    IClassificationType KeywordOperator { get; }
    IClassificationType KeywordPostBlockStart { get; }
    IClassificationType KeywordOutputCallBackStart { get; }
    IClassificationType KeywordSetCallBackStart { get; }
    IClassificationType KeywordMachineLayerStart { get; }
    IClassificationType KeywordBlockEnd { get; }
    IClassificationType KeywordApi { get; }
    IClassificationType KeywordBoolean { get; }
    IClassificationType KeywordBufferParameter { get; }
    IClassificationType KeywordJobSetupParameter { get; }
    IClassificationType KeywordLineContinuation { get; }
    IClassificationType KeywordLogic { get; }
    IClassificationType KeywordOverride { get; }
    IClassificationType KeywordPythonMath { get; }
    IClassificationType Number { get; }
    IClassificationType Operator { get; }
    IClassificationType Region { get; }
    IClassificationType KeywordAllTokenState { get; }
    IClassificationType String { get; }
    IClassificationType TokenSystem { get; }
    IClassificationType TokenUser { get; }
    IClassificationType TokensOverrideSystem { get; }
    IClassificationType TokensOverrideUser { get; }
    IClassificationType FormatsSystem { get; }
    IClassificationType FormatsUser { get; }
    IClassificationType FormatsOverride { get; }
    IClassificationType PostBlocksSystem { get; }
    IClassificationType PostBlocksUser { get; }
    IClassificationType PostBlocksOverrideUser { get; }
    IClassificationType PostBlocksOverrideSystem { get; }
  }
}
