using Editor.Models;

namespace Editor.Common.SyntaxLanguages.Debug
{
    /// <summary>
    /// The language of the debug output documents; plain text under its own key.
    /// </summary>
    public class DebugSyntaxLanguage : SyntaxLanguageBase
    {
        public DebugSyntaxLanguage()
            : base(nameof(LanguageKey.Debug))
        {
        }
    }
}
