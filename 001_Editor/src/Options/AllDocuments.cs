/*
 * Holds the editor settings that apply to every open document as observable properties, each
 * tagged with a fixed option identifier. Every setter compares the new value with its backing
 * field and calls RaisePropertyChanged with the property's own name only when they differ, so
 * listeners hear once per real change. The default encoding is stored as a code page number, with
 * SystemDefaultEncoding (-1) meaning the system default. Its getter falls back to -1 for any code
 * page the runtime does not list, and ResolveDefaultEncoding turns the checked number into an
 * Encoding object.
 */
using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Resources.Strings;
using Editor.Models;
using System.Linq;

namespace Editor.Options
{
    /// <summary>
    /// Option for all documents.
    /// </summary>
    public class AllDocuments : ModelBase
    {
        /// <summary>
        /// Marker indicating the current encoding should be the system default encoding.
        /// </summary>
        public const int SystemDefaultEncoding = -1;

        /// <summary>
        /// Starting values: modification marks, RTF and HTML clipboard data, the selection,
        /// indicator and line number margins, and current line highlighting begin enabled; every
        /// other flag begins false.
        /// </summary>
        private bool areLineModificationMarksVisible = true;
        private bool areWordWrapGlyphsVisible;
        private bool canCutCopyBlankLineWhenNoSelection;
        private bool canCutCopyDragWithRtf = true;
        private bool canCutCopyDragWithHtml = true;
        private bool canScrollPastDocumentEnd;
        private bool isWhitespaceVisible;
        /// <summary>
        /// Word wrapping starts off.
        /// </summary>
        private WordWrapMode wordWrapMode = WordWrapMode.None;
        private bool scrollToCaretOnSelectAll;
        private bool autoConvertTabsToSpaces;
        /// <summary>
        /// Left at default(WhitespaceTrimModes), the zero value of the bitmask, so no trim bits are
        /// set until a value is assigned.
        /// </summary>
        private WhitespaceTrimModes whitespaceTrimModes;
        /// <summary>
        /// These margin fields are named differently from the properties that expose them:
        /// showSelectionMargin, showIndicatorMargin, showLineNumbers and showruler back
        /// IsSelectionMarginVisible, IsIndicatorMarginVisible, IsLineNumberMarginVisible and
        /// IsRulerMarginVisible.
        /// </summary>
        private bool showSelectionMargin = true;
        private bool showIndicatorMargin = true;
        private bool showLineNumbers = true;
        private bool showruler;
        /// <summary>
        /// Backs IsCurrentLineHighlightingEnabled.
        /// </summary>
        private bool iscurrentlinehighlighting = true;
        /// <summary>
        /// Starts at the -1 marker, so a new instance resolves to Encoding.Default until a code
        /// page is assigned.
        /// </summary>
        private int defaultEncoding = SystemDefaultEncoding;

        /// <summary>
        /// Determines whether line modification marks are visible.
        /// </summary>
        [OptionId("CF905D38-E975-47DF-8750-E9E1AB7595AC")]
        public bool AreLineModificationMarksVisible
        {
            get
            {
                return areLineModificationMarksVisible;
            }

            set
            {
                // Assigning the value already held returns without notifying, so a binding that
                // writes back what it just read does not start another round of change handling.
                if (areLineModificationMarksVisible != value)
                {
                    areLineModificationMarksVisible = value;
                    // nameof keeps the notified name tied to the property, so renaming the
                    // property keeps notifications matching.
                    RaisePropertyChanged(nameof(AreLineModificationMarksVisible));
                }
            }
        }

        /// <summary>
        /// Determines whether word wrap glyphs are visible.
        /// </summary>
        [OptionId("289A4FFF-3FA0-483B-BD0D-9D824DE9C786")]
        public bool AreWordWrapGlyphsVisible
        {
            get
            {
                return areWordWrapGlyphsVisible;
            }

            set
            {
                if (areWordWrapGlyphsVisible != value)
                {
                    areWordWrapGlyphsVisible = value;
                    RaisePropertyChanged(nameof(AreWordWrapGlyphsVisible));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether cut, copy and drag should occur on a blank line when the current line is empty when the selection is empty.
        /// </summary>
        [OptionId("29C61FE8-C387-4CFD-8675-FA99445F74BA")]
        public bool CanCutCopyBlankLineWhenNoSelection
        {
            get => this.canCutCopyBlankLineWhenNoSelection;

            set
            {
                if (this.canCutCopyBlankLineWhenNoSelection != value)
                {
                    this.canCutCopyBlankLineWhenNoSelection = value;
                    RaisePropertyChanged(nameof(CanCutCopyBlankLineWhenNoSelection));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether cut and copy operations also include RTF data.
        /// </summary>
        [OptionId("C838449F-6C49-47A5-B412-1501B597BEB5")]
        public bool CanCutCopyDragWithRtf
        {
            get => this.canCutCopyDragWithRtf;

            set
            {
                if (this.canCutCopyDragWithRtf != value)
                {
                    this.canCutCopyDragWithRtf = value;
                    RaisePropertyChanged(nameof(CanCutCopyDragWithRtf));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether cut and copy operations also include HTML data.
        /// </summary>
        [OptionId("7B8343CE-94B3-498D-B4E0-E947E872EEBC")]
        public bool CanCutCopyDragWithHtml
        {
            get => this.canCutCopyDragWithHtml;

            set
            {
                if (this.canCutCopyDragWithHtml != value)
                {
                    this.canCutCopyDragWithHtml = value;
                    RaisePropertyChanged(nameof(CanCutCopyDragWithHtml));
                }
            }
        }

        /// <summary>
        /// Determines whether the document can be scrolled past where the document normally ends.
        /// </summary>
        [OptionId("68D4C0E9-C252-4A44-A36E-C04FAC96E8D7")]
        public bool CanScrollPastDocumentEnd
        {
            get
            {
                return canScrollPastDocumentEnd;
            }

            set
            {
                if (canScrollPastDocumentEnd != value)
                {
                    canScrollPastDocumentEnd = value;
                    RaisePropertyChanged(nameof(CanScrollPastDocumentEnd));
                }
            }
        }

        /// <summary>
        /// Determines whether whitespace is displayed.
        /// </summary>
        [OptionId("4BE8A77F-88B1-4B3C-A1A6-887019BCBB52")]
        public bool IsWhitespaceVisible
        {
            get
            {
                return isWhitespaceVisible;
            }

            set
            {
                if (isWhitespaceVisible != value)
                {
                    isWhitespaceVisible = value;
                    RaisePropertyChanged(nameof(IsWhitespaceVisible));
                }
            }
        }

        /// <summary>
        /// Determines whether current line highlighting is enabled.
        /// </summary>
        [OptionId("C911CBAA-7815-4634-807A-9541928CB5C0")]
        public bool IsCurrentLineHighlightingEnabled
        {
            get
            {
                return iscurrentlinehighlighting;
            }

            set
            {
                if (iscurrentlinehighlighting != value)
                {
                    iscurrentlinehighlighting = value;
                    RaisePropertyChanged(nameof(IsCurrentLineHighlightingEnabled));
                }
            }
        }

        /// <summary>
        /// Determines whether word wrapping is enabled.
        /// </summary>
        [OptionId("4D776CCD-B5C6-4A99-B0A4-E737FA295571")]
        public WordWrapMode WordWrapMode
        {
            get
            {
                return wordWrapMode;
            }

            set
            {
                // WordWrapMode is compared as an enum value, so assigning the mode already in
                // effect raises nothing.
                if (wordWrapMode != value)
                {
                    wordWrapMode = value;
                    RaisePropertyChanged(nameof(WordWrapMode));
                }
            }
        }

        /// <summary>
        /// Determines whether the viewport scrolls to the caret when all text is selected.
        /// </summary>
        [OptionId("CE1DF9B9-FD63-4659-9734-359522E29099")]
        public bool ScrollToCaretOnSelectAll
        {
            get
            {
                return scrollToCaretOnSelectAll;
            }

            set
            {
                if (scrollToCaretOnSelectAll != value)
                {
                    scrollToCaretOnSelectAll = value;
                    RaisePropertyChanged(nameof(ScrollToCaretOnSelectAll));
                }
            }
        }

        /// <summary>
        /// Determines whether tabs are automatically converted to spaces when pressed.
        /// </summary>
        [OptionId("EFB64358-9547-43FC-A6F2-D03D2C58AB05")]
        public bool AutoConvertTabsToSpaces
        {
            get
            {
                return autoConvertTabsToSpaces;
            }

            set
            {
                if (autoConvertTabsToSpaces != value)
                {
                    autoConvertTabsToSpaces = value;
                    RaisePropertyChanged(nameof(AutoConvertTabsToSpaces));
                }
            }
        }

        /// <summary>
        /// Gets a bitmask indicating how the editor trims whitespace when typing.
        /// </summary>
        [OptionId("A2FA6FCB-D3CF-413F-9E80-E38AFBECCC39")]
        public WhitespaceTrimModes WhitespaceTrimModes
        {
            get
            {
                return this.whitespaceTrimModes;
            }

            set
            {
                // The whole bitmask is compared at once: assigning a combination of several trim
                // flags raises a single notification, and assigning the same combination again
                // raises none.
                if (whitespaceTrimModes != value)
                {
                    whitespaceTrimModes = value;
                    RaisePropertyChanged(nameof(WhitespaceTrimModes));
                }
            }
        }

        #region Margin Properties

        /// <summary>
        /// Determines whether the selection margin is visible.
        /// </summary>
        [OptionId("1E3E9513-F2AB-4916-804C-264CDA303FC7")]
        public bool IsSelectionMarginVisible
        {
            get
            {
                return showSelectionMargin;
            }

            set
            {
                if (showSelectionMargin != value)
                {
                    showSelectionMargin = value;
                    RaisePropertyChanged(nameof(IsSelectionMarginVisible));
                }
            }
        }

        /// <summary>
        /// Determines whether the indicator margin is visible.
        /// </summary>
        [OptionId("C74791BF-B902-468E-9E73-9BEC98F55BCA")]
        public bool IsIndicatorMarginVisible
        {
            get
            {
                return showIndicatorMargin;
            }

            set
            {
                if (showIndicatorMargin != value)
                {
                    showIndicatorMargin = value;
                    RaisePropertyChanged(nameof(IsIndicatorMarginVisible));
                }
            }
        }

        /// <summary>
        /// Determines whether the line number margin is visible.
        /// </summary>
        [OptionId("47DFCF53-1065-4506-89BB-1425BD3FAEB0")]
        public bool IsLineNumberMarginVisible
        {
            get
            {
                return showLineNumbers;
            }

            set
            {
                if (showLineNumbers != value)
                {
                    showLineNumbers = value;
                    RaisePropertyChanged(nameof(IsLineNumberMarginVisible));
                }
            }
        }

        /// <summary>
        /// Determines whether the ruler margin is visible.
        /// </summary>
        [OptionId("20E578FB-00EB-4299-98B8-393510ADEDCE")]
        public bool IsRulerMarginVisible
        {
            get
            {
                return showruler;
            }

            set
            {
                if (showruler != value)
                {
                    showruler = value;
                    RaisePropertyChanged(nameof(IsRulerMarginVisible));
                }
            }
        }

        /// <summary>
        /// Holds a code page number, or SystemDefaultEncoding for the system default.
        /// </summary>
        [OptionId("02B05EB8-CDAC-4E5C-AE15-536799D93F1B")]
        public int DefaultEncoding
        {
            // Reports the stored code page only if it is above -1 and some entry from
            // Encoding.GetEncodings has that CodePage; otherwise it reports -1. For example, a
            // stored 65001 comes back as 65001 when the list holds code page 65001, while a stored
            // -5, or a code page the list lacks, comes back as -1. The list is enumerated again on
            // every read.
            get => defaultEncoding > SystemDefaultEncoding && System.Text.Encoding.GetEncodings().Any(e => e.CodePage == defaultEncoding) ? defaultEncoding : SystemDefaultEncoding;
            set
            {
                // The comparison uses the raw field, not the checked getter. Storing an unlisted
                // code page therefore raises a notification even though readers keep seeing -1,
                // and assigning -1 afterwards raises another.
                if (defaultEncoding != value)
                {
                    defaultEncoding = value;
                    RaisePropertyChanged(nameof(DefaultEncoding));
                }
            }
        }

        /// <summary>
        /// Converts the setting into an Encoding object for callers that read or write document
        /// text.
        /// </summary>
        public System.Text.Encoding ResolveDefaultEncoding()
        {
            // Reads the checked property, not the field, so GetEncoding receives only a code page
            // that Encoding.GetEncodings listed; an unlisted stored value takes the
            // Encoding.Default branch.
            if (DefaultEncoding != SystemDefaultEncoding)
            {
                return System.Text.Encoding.GetEncoding(DefaultEncoding);
            }

            return System.Text.Encoding.Default;
        }

        #endregion
    }
}
