/*
 * View model for VBScript font and color options; all behavior comes from the base, given the
 * language manager.
 */
using Editor.Models;
using Editor.Services;
using Editor.Common;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class VBScriptFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        public VBScriptFontsAndColorsViewModel(ISyntaxLanguageManager languageManager)
            : base(languageManager) { }
    }
}
