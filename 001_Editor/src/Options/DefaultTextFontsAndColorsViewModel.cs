/*
 * A concrete fonts-and-colors view model that adds nothing to its base and only forwards the
 * language manager to it.
 */
using Editor.Common.SyntaxLanguages;
using Editor.Models;
using Editor.Services;

namespace Editor.Options
{
    public class DefaultTextFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        public DefaultTextFontsAndColorsViewModel(ISyntaxLanguageManager languageManager) 
            : base(languageManager)
        {

        }
    }
}
