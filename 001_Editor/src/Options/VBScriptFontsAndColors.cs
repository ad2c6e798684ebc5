/*
 * Font and color settings for the Mastercam VBScript editor, tied to its language key. Each
 * overridden property only forwards to the base class and adds an OptionId attribute with its own
 * fixed identifier.
 */
using Editor.Models;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.Common.SyntaxLanguages.Classification;
using System.Collections.ObjectModel;

namespace Editor.Options
{
    public class VBScriptFontsAndColors : FontsAndColorsBase
    {
        public override LanguageKey LanguageKey => LanguageKey.MastercamVBScriptDocument;

        [OptionId("F2DCD311-C801-4AF1-A802-5891C202DBE2")]
        public override ObservableCollection<ClassificationHighlightingStyle> Styles
        {
            // With no setter here, callers cannot replace Styles, but the returned observable
            // collection itself can still be changed.
            get => base.Styles;
        }

        /// <summary>
        /// The sealed override keeps subclasses from overriding the font settings again.
        /// </summary>
        [OptionId("C943E25A-3AAD-4FCD-99C4-B4A3EE0E4482")]
        public sealed override string FontFamilyName
        {
            get => base.FontFamilyName;
            set => base.FontFamilyName = value;    
        }

        [OptionId("15616A54-B20E-46B8-B328-4857625D1960")]
        public sealed override float FontSize
        {
            get => base.FontSize;
            set => base.FontSize = value;
        }
    }
}
