/*
 * Builds parse data for the post language by copying keyword collections from the debugger
 * manager's edit-time behaviour into a fresh PostParseData on each parse request. The constructor
 * registers a purple highlighting style for the other-error classification in the shared ambient
 * registry. It also keeps the debugger manager, which Parse reads every time it runs, so each
 * result reflects the keyword sets as they stand at that moment.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Models;
using System.Windows.Media;

namespace Editor.Common.SyntaxLanguages.MPNET.Parser
{
  public class PostParser : ParserBase
  {

    #region // Fields ...
    private readonly DebuggerManager debuggerManager;
    #endregion

    #region // Constructors ...
    public PostParser(DebuggerManager debuggerManager) :
      base(LanguageKey.PostParser.ToString())
    {
      // The ambient registry is a shared singleton, so this style is registered for every user of
      // that registry, not only for this parser's output.
      AmbientHighlightingStyleRegistry.Instance.Register(ClassificationTypes.OtherError,
         new HighlightingStyle(Colors.Purple));
      this.debuggerManager = debuggerManager;
    }
    #endregion

    #region Overrides of ParserBase

    public override IParseData Parse(IParseRequest request)
    {
      // A new data object per call means that later additions to the edit-time collections do not
      // change lists in data that was already returned.
      var data = new PostParseData();
      
      foreach (var keyword in debuggerManager.EditTimeBehavior.LineKeywords)
      {
        data.LineKeywords.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.OverrideKeywords)
      {
        data.OverrideKeywords.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.OperatorKeywords)
      {
        data.OperatorKeywords.Add(keyword);
      }

      // Logic and boolean operator keywords are appended to OperatorKeywords after the plain
      // operators, so that one list ends up holding all three groups in that order.
      foreach (var keyword in debuggerManager.EditTimeBehavior.LogicOperatorKeywords)
      {
        data.OperatorKeywords.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.BooleanOperatorKeywords)
      {
        data.OperatorKeywords.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.ApiKeywords)
      {
        data.ApiKeywords.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.ApiJobSetupParameterKeywords)
      {
        data.ApiJobSetupParameterKeywords.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.PythonMathKeywords)
      {
        data.PythonMathKeywords.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.Tokens)
      {
        data.Tokens.Add(keyword);
      }

      foreach (var keyword in debuggerManager.EditTimeBehavior.PostBlocks)
      {
        data.PostBlocks.Add(keyword);
      }

      return data;
    }

    #endregion
  }
}
