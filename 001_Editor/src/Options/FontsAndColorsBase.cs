/*
 * An abstract, data-contract-serialized model holding a language's editor font and its list of
 * classification highlighting styles, with each subclass supplying its LanguageKey. The copy
 * constructor and CopyFrom both deep-copy the styles by building a new
 * ClassificationHighlightingStyle from each source item. As a result, the copy and its source
 * share no style instances.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using Editor.Common.SyntaxLanguages;
using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;
using MastercamExtensions.Infrastructure;


namespace Editor.Options
{
    [DataContract(Namespace = "urn://Mastercam/Extensions/NCConfigurations")]
    public abstract class FontsAndColorsBase : ModelBase
    {
        //Constructors
        protected FontsAndColorsBase()
        {
            // New instances default to Courier New at size 12.
            fontFamilyName = "Courier New";
            fontSize = 12f;
        }
        protected FontsAndColorsBase(FontsAndColorsBase other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            fontFamilyName = other.FontFamilyName;
            fontSize = other.FontSize;

            // A null source list stays null here, and the Styles getter creates it lazily.
            if (other.styles != null)
            {
                styles = new ObservableCollection<ClassificationHighlightingStyle>(
                    other.styles.Select(style => new ClassificationHighlightingStyle(style)));
            }
        }

        //Variables
        private ObservableCollection<ClassificationHighlightingStyle> styles;
        private string fontFamilyName;
        private float fontSize;

        //Properties
        [DataMember]
        public virtual ObservableCollection<ClassificationHighlightingStyle> Styles
        {
            // Lazy creation covers both the constructors and deserialization, because
            // DataContractSerializer does not run constructors and the member may be absent from
            // the data.
            get => styles ?? (styles = new ObservableCollection<ClassificationHighlightingStyle>());
            // The private setter lets the serializer assign the deserialized list.
            private set => styles = value;
        }

        [DataMember]
        public virtual string FontFamilyName
        {
            get => fontFamilyName;
            set => SetProperty(ref fontFamilyName, value);
        }

        [DataMember]
        public virtual float FontSize
        {
            get => fontSize;
            set => SetProperty(ref fontSize, value);
        }

        public abstract LanguageKey LanguageKey { get; }

        public void CopyFrom(FontsAndColorsBase options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            FontFamilyName = options.FontFamilyName;
            FontSize = options.FontSize;

            // Clearing and refilling keeps the same collection instance, so anything holding a
            // reference to Styles sees the new contents.
            Styles.Clear();

            Styles.AddRange(options.Styles.Select(style => new ClassificationHighlightingStyle(style)));
        }
    }
}
