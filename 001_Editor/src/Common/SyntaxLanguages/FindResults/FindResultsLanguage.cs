using Editor.Models;

namespace Editor.Common.SyntaxLanguages.FindResults
{
    /// <summary>
    /// The language of the find results documents; plain text under its own key.
    /// </summary>
    public class FindResultsLanguage : SyntaxLanguageBase
    {
        public FindResultsLanguage()
            : base(nameof(LanguageKey.FindResults))
        {
        }
    }
}
