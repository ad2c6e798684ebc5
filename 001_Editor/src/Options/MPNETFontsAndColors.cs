using System.Collections.ObjectModel;
using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;
using Editor.Resources.Strings;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    /// <summary>
    /// Options for the MPNET processor Fonts and Colors options page.
    /// </summary>
    public class MPNETFontsAndColors : FontsAndColorsBase
    {
        /// <summary>
        /// Gets the key identifying the language that these settings apply to.
        /// </summary>
        public override LanguageKey LanguageKey => LanguageKey.MPNETProcessorLanguage;

        /// <summary>
        /// Gets the collection of language styles.
        /// </summary>
        [OptionId("9379A578-8257-432F-8001-BFA2A120C9F6")]
        public override ObservableCollection<ClassificationHighlightingStyle> Styles
        {
            get
            {
                return base.Styles;
            }
        }

        /// <summary>
        /// Gets or sets the font family name.
        /// </summary>
        [OptionId("73154D36-D9F6-451E-BC33-AC78FF312E54")]
        public sealed override string FontFamilyName
        {
            get { return base.FontFamilyName; }
            set {base.FontFamilyName = value; }
        }

        /// <summary>
        /// Font size saved under its own OptionId, separate from the MP and NC font pages.
        /// </summary>
        [OptionId("11B7CB62-9B6E-4875-BFE6-64E716BA9667")]
        public sealed override float FontSize
        {
            get { return base.FontSize; }
            set { base.FontSize = value; }
        }
    }
}
