/*
 * Maps between language keys and syntax languages; the key returned by the reverse lookup is
 * nullable.
 */
namespace Editor.Services
{
    using Editor.Models;

    using ActiproSoftware.Text;

    public interface ISyntaxLanguageManager
    {
        ISyntaxLanguage LoadLanguage(LanguageKey key);

        LanguageKey? GetLanguageKey(ISyntaxLanguage language);
    }
}
