/*
 * Edits a FontsAndColorsBase model. Whenever the model object changes, it wraps the model's style
 * list in view models and reconciles that list with the classification types the language's
 * registry currently defines. It then gives each style view model a cloned registry default as its
 * OriginalStyle. Font family and size edits are written to the model and copied onto every
 * OriginalStyle, so the defaults show in the chosen font. Styles stays null until a model is
 * assigned.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using Editor.Common.SyntaxLanguages;
using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;
using Editor.Services;
using MastercamExtensions.Infrastructure.Collections;

namespace Editor.Options
{
    public class FontsAndColorsBaseViewModel : EditorOptionsViewModel
    {
        public FontsAndColorsBaseViewModel(ISyntaxLanguageManager languageManager) 
            : base(null)
        {
            LanguageManager = languageManager;
        }

        public ReadOnlyObservableCollection<ClassificationHighlightingStyleViewModel> Styles { get; private set; }

        public LanguageKey LanguageKey => FontsAndColorsBaseModel.LanguageKey;

        public string FontFamilyName
        {
            get => FontsAndColorsBaseModel.FontFamilyName;
            set
            {
                // The comparison avoids rewriting every OriginalStyle when the same family name is
                // set again.
                if (FontsAndColorsBaseModel.FontFamilyName != value)
                {
                    FontsAndColorsBaseModel.FontFamilyName = value;
                    foreach (ClassificationHighlightingStyleViewModel style in Styles)
                    {
                        style.OriginalStyle.FontFamilyName = value;
                    }
                }
            }
        }

        public double FontSize
        {
            get => FontsAndColorsBaseModel.FontSize;
            set
            {
                // The view works with a double while the model stores a float, so Convert.ToSingle
                // narrows the value; for example, 10.123456789 becomes about 10.12346. This setter
                // has no equality check, so every assignment writes to the model and to all
                // styles.
                var dblValue = Convert.ToSingle(value);
                FontsAndColorsBaseModel.FontSize = dblValue;
                foreach (ClassificationHighlightingStyleViewModel style in Styles)
                {
                    style.OriginalStyle.FontSize = dblValue;
                }
            }
        }

        /// <summary>
        /// The members above need ModelObject to be a FontsAndColorsBase; with any other model this
        /// as-cast yields null and they throw.
        /// </summary>
        protected FontsAndColorsBase FontsAndColorsBaseModel => ModelObject as FontsAndColorsBase;

        protected ISyntaxLanguageManager LanguageManager { get; }

        protected override void OnModelObjectChanged()
        {
            base.OnModelObjectChanged();

            // The styles are rebuilt every time the model changes, so they always reflect the
            // current model and language.
            InitializeClassificationHighlightingStyle();
        }

        /// <summary>
        /// Create a new <see cref="IHighlightingStyle"/> from the source provided
        /// </summary>
        /// <param name="source">the base <see cref="IHighlightingStyle"/></param>
        /// <returns>new <see cref="IHighlightingStyle"/></returns>
        private static IHighlightingStyle CloneHighlightingStyle(IHighlightingStyle source)
        {
            // Each listed visual property is copied into a new HighlightingStyle, so later font
            // changes on the clone leave the registry's own style unchanged.
            return new HighlightingStyle
            {
                Background = source.Background,
                BackgroundSpansVirtualSpace = source.BackgroundSpansVirtualSpace,
                Bold = source.Bold,
                BorderColor = source.BorderColor,
                BorderCornerKind = source.BorderCornerKind,
                BorderKind = source.BorderKind,
                FontFamilyName = source.FontFamilyName,
                FontSize = source.FontSize,
                Foreground = source.Foreground,
                IsBackgroundEditable = source.IsBackgroundEditable,
                IsBoldEditable = source.IsBoldEditable,
                IsBorderEditable = source.IsBorderEditable,
                IsForegroundEditable = source.IsForegroundEditable,
                IsItalicEditable = source.IsItalicEditable,
                Italic = source.Italic,
                StrikethroughColor = source.StrikethroughColor,
                StrikethroughKind = source.StrikethroughKind,
                StrikethroughWeight = source.StrikethroughWeight,
                Tag = source.Tag,
                UnderlineColor = source.UnderlineColor,
                UnderlineKind = source.UnderlineKind,
                UnderlineWeight = source.UnderlineWeight
            };
        }

        private void InitializeClassificationHighlightingStyle()
        {
            // This is the model's own collection, so the removals and additions below change the
            // model directly.
            var initialStyles = FontsAndColorsBaseModel.Styles;

            // The wrapper is built over the live model collection before that collection is
            // reconciled.
            Styles = new ObservableWrapperCollection<ClassificationHighlightingStyle, ClassificationHighlightingStyleViewModel>(
                initialStyles,
                style => new ClassificationHighlightingStyleViewModel { ModelObject = style });

            var language = LanguageManager.LoadLanguage(LanguageKey) as SyntaxLanguageBase;
            // If the language cannot be loaded as a SyntaxLanguageBase, the styles remain wrapped
            // but are neither reconciled nor given an OriginalStyle.
            if (language == null)
            {
                return;
            }

            var languageHighlightingStylesRegistry = language.GetHighlightingStyleRegistry();
            // The registry's types are listed once here and reused by every lookup below; the next
            // statement collects the types that have no style with a matching key.
            var currentCultureClassificationTypes = languageHighlightingStylesRegistry.ClassificationTypes.ToList();

            //Get the identifiers in the registry that don't exits in the options
            var updatedClassificationTypes =
                    currentCultureClassificationTypes
                        .Where(classificationType => initialStyles.FirstOrDefault(
                            s => s.Key == classificationType.Key) == null).ToList();

            //Check for remove and update
            for (var i = initialStyles.Count - 1; i >= 0; --i)
            {
                //Get the current identifier
                var current = currentCultureClassificationTypes.FirstOrDefault(s => s.Key == initialStyles[i].Key);
                // Matching is done by key. For example, if the model holds keys A and B and the
                // registry defines B and C, the loop runs from the end: B takes the registry's
                // current description and A is removed. Walking backward keeps RemoveAt from
                // shifting indexes not yet visited. C was collected above and is added next, which
                // leaves B then C.
                if (current != null)
                {
                    //Attempt to update the description
                    initialStyles[i].Description = current.Description;
                }
                else
                {
                    //Stale item, so remove it
                    initialStyles.RemoveAt(i);
                }
            }

            //Add the new identifiers
            foreach (IClassificationType type in updatedClassificationTypes)
            {
                // A new entry takes its key, description, bold, italic, background, foreground and
                // border colour from the registry's default style for that type; the style's other
                // attributes are not copied.
                var newClassification = new ClassificationHighlightingStyle
                {
                    Key = type.Key,
                    Description = type.Description,
                    IsBold = languageHighlightingStylesRegistry[type].Bold,
                    IsItalic = languageHighlightingStylesRegistry[type].Italic,
                    Background = languageHighlightingStylesRegistry[type].Background,
                    Foreground = languageHighlightingStylesRegistry[type].Foreground,
                    BorderColor = languageHighlightingStylesRegistry[type].BorderColor
                };
                initialStyles.Add(newClassification);
            }

            //Initialize the modified style also
            foreach (var vm in Styles)
            {
                // The registry type is found by key again, and its default style is cloned so that
                // the view model keeps a separate copy of the language default.
                var t = languageHighlightingStylesRegistry.ClassificationTypes
                    .FirstOrDefault(item => item.Key == vm.Key);

                //Clone the default values
                vm.OriginalStyle = CloneHighlightingStyle(languageHighlightingStylesRegistry[t]);

                //Initialize default font values
                vm.OriginalStyle.FontFamilyName = FontsAndColorsBaseModel.FontFamilyName;
                // The font comes from the model rather than the registry default, which matches
                // what the FontFamilyName and FontSize setters later keep in step.
                vm.OriginalStyle.FontSize = FontsAndColorsBaseModel.FontSize;
            }
        }
    }
}
