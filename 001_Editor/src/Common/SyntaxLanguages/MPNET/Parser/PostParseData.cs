/*
 * Holds the result of one parse for the post language: a list of parse errors plus separate lists
 * of intellisense items grouped by kind, such as line, API, operator and token keywords. The
 * parser fills these lists through their Add methods and returns the object, and errors are read
 * through the IParseErrorProvider interface.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using System.Collections.Generic;
using CodeExpert.Shared.Debugger;

namespace Editor.Common.SyntaxLanguages.MPNET.Parser
{
  public class PostParseData : IParseData, IParseErrorProvider
  {
    #region Implement IParseErrorProvider

    /// <summary>
    /// The explicit interface member and the public Errors property return the same backing list,
    /// so errors added through either view appear in both.
    /// </summary>
    IEnumerable<IParseError> IParseErrorProvider.Errors
    {
      get { return this.errors; }
    }

    public ITextSnapshot Snapshot { get; set; }

    public IList<IParseError> Errors
    {
      get
      {
        return errors;
      }
    }
    private readonly List<IParseError> errors = new List<IParseError>();
    /// <summary>
    /// Each keyword list is created empty along with the object and has no setter, so it is never
    /// null and can only be filled, not replaced.
    /// </summary>
    public IList<IIntellisensePostItem> LineKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> ApiKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> PythonMathKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> ApiJobSetupParameterKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> OverrideKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> OperatorKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> MathOperatorKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> LogicOperatorKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> BooleanOperatorKeywords { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> Tokens { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> Formats { get; } = new List<IIntellisensePostItem>();
    public IList<IIntellisensePostItem> PostBlocks { get; } = new List<IIntellisensePostItem>();
    #endregion
  }
}
