using System.Collections.ObjectModel;
using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;
using Editor.Resources.Strings;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    /// <summary>
    /// Options for the NC Fonts and Colors options page.
    /// </summary>
    public class NCFontsAndColors : FontsAndColorsBase
    {
        /// <summary>
        /// Gets the key identifying the language that these settings apply to.
        /// </summary>
        public override LanguageKey LanguageKey => LanguageKey.MPNCLanguage;

        /// <summary>
        /// Gets the collection of language styles.
        /// </summary>
        [OptionId("4424384F-61F3-457E-B7E9-25C7E6A2C21C")]
        public override ObservableCollection<ClassificationHighlightingStyle> Styles
        {
            get { return base.Styles; }
        }

        /// <summary>
        /// Gets or sets the font family name.
        /// </summary>
        [OptionId("712D005E-B752-42A0-A8CD-39626B1CA906")]
        public sealed override string FontFamilyName
        {
            get { return base.FontFamilyName; }
            set { base.FontFamilyName = value; }
        }

        /// <summary>
        /// NC font size saved under its own OptionId.
        /// </summary>
        [OptionId("0F66162E-6ED6-4317-8717-C08A2E74BF36")]
        public sealed override float FontSize
        {
            get { return base.FontSize; }
            set { base.FontSize = value; }
        }
    }
}
