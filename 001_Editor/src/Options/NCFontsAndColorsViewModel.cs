/*
 * Passes the syntax language manager unchanged to the shared fonts and colours base view model.
 */
namespace Editor.Options
{
    public class NCFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        public NCFontsAndColorsViewModel(Services.ISyntaxLanguageManager languageManager)
        : base(languageManager)
        {
        }
    }
}
