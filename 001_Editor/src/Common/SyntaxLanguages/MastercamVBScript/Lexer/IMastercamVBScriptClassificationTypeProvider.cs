/*
 * Exposes one read-only Actipro classification type per token category, supplied by an implementer
 * so lexed text can be classified.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer
{
    public interface IMastercamVBScriptClassificationTypeProvider
    {
        IClassificationType Comment { get; }
        IClassificationType Functions { get; }
        IClassificationType Identifier { get; }
        IClassificationType Keyword { get; }
        IClassificationType Number { get; }
        IClassificationType Operator { get; }
        /// <summary>
        /// Kept apart from Keyword so directive words can be classified differently.
        /// </summary>
        IClassificationType PreprocessorKeyword { get; }
        IClassificationType String { get; }
    }
}
