/*
 * Passes the syntax language manager unchanged to the shared fonts and colours base view model.
 */
namespace Editor.Options
{
    public class MPFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        public MPFontsAndColorsViewModel(Services.ISyntaxLanguageManager languageManager)
        : base(languageManager)
        {
        }
    }
}
