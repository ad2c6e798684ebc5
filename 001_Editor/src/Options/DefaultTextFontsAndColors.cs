/*
 * Applies the shared fonts-and-colors behaviour of FontsAndColorsBase to the default-text
 * language, tagging styles, font family and font size with option identifiers while storage stays
 * in the base class.
 */
using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using System.Collections.ObjectModel;

namespace Editor.Options
{
    public class DefaultTextFontsAndColors : FontsAndColorsBase
    {
        public override LanguageKey LanguageKey => LanguageKey.DefaultText;

        /// <summary>
        /// Read-only here; the collection comes from the base, and its items can still be added or
        /// removed.
        /// </summary>
        [OptionId("09E1FF1A-6F12-409D-AE8F-F132594E55FB")]
        public override ObservableCollection<ClassificationHighlightingStyle> Styles => base.Styles;

        [OptionId("5D9148F5-557F-49D7-A720-0F1CF8B1C21B")]
        public override sealed string FontFamilyName { get => base.FontFamilyName; set => base.FontFamilyName = value; }

        [OptionId("EC15A58E-A613-4036-97AF-2B25283C4812")]
        public override sealed float FontSize { get => base.FontSize; set => base.FontSize = value; }

        public DefaultTextFontsAndColors() { }
    }
}
