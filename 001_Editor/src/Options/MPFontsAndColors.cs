using System.Collections.ObjectModel;
using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;
using Editor.Resources.Strings;
using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    /// <summary>
    /// Options for the MP processor Fonts and Colors options page.
    /// </summary>
    public class MPFontsAndColors : FontsAndColorsBase
    {
        /// <summary>
        /// Gets the key identifying the language that these settings apply to.
        /// </summary>
        public override LanguageKey LanguageKey => LanguageKey.MPProcessorLanguage;

        /// <summary>
        /// Gets the collection of language styles.
        /// </summary>
        [OptionId("1B820B5A-F2CA-4ED4-8B92-E5D68AD1746F")]
        public override ObservableCollection<ClassificationHighlightingStyle> Styles
        {
            get { return base.Styles; }
        }

        /// <summary>
        /// Gets or sets the font family name.
        /// </summary>
        [OptionId("C72AB108-2471-43F5-A5E5-FDD5AF07FBD7")]
        public sealed override string FontFamilyName
        {
            get { return base.FontFamilyName; }
            set { base.FontFamilyName = value; }
        }

        /// <summary>
        /// Font size saved under an OptionId distinct from the MPNET and NC pages.
        /// </summary>
        [OptionId("9B70A737-D149-4C88-AF59-1ACC728B9E50")]
        public sealed override float FontSize
        {
            get { return base.FontSize; }
            set { base.FontSize = value; }
        }
    }
}
