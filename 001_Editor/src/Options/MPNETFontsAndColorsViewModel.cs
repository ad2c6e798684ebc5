/*
 * Passes the syntax language manager unchanged to the shared fonts and colours base view model.
 */
namespace Editor.Options
{
    public class MPNETFontsAndColorsViewModel: FontsAndColorsBaseViewModel
    {
        public MPNETFontsAndColorsViewModel(Services.ISyntaxLanguageManager languageManager)
        : base(languageManager)
        {
        }
    }
}
