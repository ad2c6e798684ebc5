/*
 * Lists the classification types an implementing provider exposes for MP tokens: comments and
 * their tags, preprocessor keywords, identifiers, keywords, numbers, operators, functions and
 * strings.
 */
using ActiproSoftware.Text;

namespace Editor.Common.SyntaxLanguages.MP.Lexer
{
  public interface IMPClassificationTypeProvider
  {
    // Properties
    IClassificationType Comment { get; }
    IClassificationType PreprocessorKeyword { get; }
    IClassificationType MPComment { get; }
    IClassificationType MPCommentTag { get; }
    IClassificationType Identifier { get; }
    IClassificationType Keyword { get; }
    IClassificationType Number { get; }
    IClassificationType Operator { get; }
    IClassificationType Function { get; }
    IClassificationType String { get; }
  }
}
