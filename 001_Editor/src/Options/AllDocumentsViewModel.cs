using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Resources.Strings;
using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using ActiproSoftware.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Editor.Options
{
    /// <summary>
    /// View model for the AllDocuments options page.
    /// </summary>
    public class AllDocumentsViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AllDocumentsViewModel"/> class.
        /// </summary>
        public AllDocumentsViewModel() : base(null)
        {
        }

        /// <summary>
        /// Gets a value indicating whether to show modification marks.
        /// </summary>
        public bool ShowLineModificationMarks
        {
            // Every property here reads and writes straight through to the AllDocuments model, so
            // values change as soon as the page edits them.
            get => this.AllDocuments.AreLineModificationMarksVisible;
            set => this.AllDocuments.AreLineModificationMarksVisible = value;
        }

        /// <summary>
        /// Gets a value indicating whether to show wordwrap glyphs.
        /// </summary>
        public bool ShowWordWrapGlyphs
        {
            get => this.AllDocuments.AreWordWrapGlyphsVisible;
            set => this.AllDocuments.AreWordWrapGlyphsVisible = value;
        }

        /// <summary>
        /// Gets a value indicating whether cut, copy and drag should occur on a blank line when the current line is empty and the selection is empty.
        /// </summary>
        public bool CanCutCopyBlankLineWhenNoSelection
        {
            get => this.AllDocuments.CanCutCopyBlankLineWhenNoSelection;
            set => this.AllDocuments.CanCutCopyBlankLineWhenNoSelection = value;
        }

        /// <summary>
        /// Gets or sets whether cut and copy operations also include RTF data.
        /// </summary>
        public bool CanCutCopyDragWithRtf
        {
            get => this.AllDocuments.CanCutCopyDragWithRtf;
            set => this.AllDocuments.CanCutCopyDragWithRtf = value;
        }

        /// <summary>
        /// Gets or sets whether cut and copy operations also include HTML data.
        /// </summary>
        public bool CanCutCopyDragWithHtml
        {
            get => this.AllDocuments.CanCutCopyDragWithHtml;
            set => this.AllDocuments.CanCutCopyDragWithHtml = value;
        }

        /// <summary>
        /// Gets a value indicating whether the document can be scrolled past where the document normally ends.
        /// </summary>
        public bool CanScrollPastDocumentEnd
        {
            get => this.AllDocuments.CanScrollPastDocumentEnd;
            set => this.AllDocuments.CanScrollPastDocumentEnd = value;
        }

        /// <summary>
        /// Gets or sets whether whitespace is displayed.
        /// </summary>
        public bool DisplayWhitespace
        {
            get => this.AllDocuments.IsWhitespaceVisible;
            set => this.AllDocuments.IsWhitespaceVisible = value;
        }

        /// <summary>
        /// Gets or sets the word wrap mode.
        /// </summary>
        public WordWrapMode WordWrapMode
        {
            get => this.AllDocuments.WordWrapMode;
            set => this.AllDocuments.WordWrapMode = value;
        }

        /// <summary>
        /// Gets or sets whether the viewport scrolls to the caret when all text is selected.
        /// </summary>
        public bool ScrollToCaretOnSelectAll
        {
            get => this.AllDocuments.ScrollToCaretOnSelectAll;
            set => this.AllDocuments.ScrollToCaretOnSelectAll = value;
        }

        /// <summary>
        /// Determines whether tabs are automatically converted to spaces when pressed.
        /// </summary>
        public bool AutoConvertTabsToSpaces
        {
            get => this.AllDocuments.AutoConvertTabsToSpaces;
            set => this.AllDocuments.AutoConvertTabsToSpaces = value;
        }

        /// <summary>
        /// Gets a bitmask indicating how the editor trims whitespace when typing.
        /// </summary>
        public WhitespaceTrimModes WhitespaceTrimModes
        {
            get => this.AllDocuments.WhitespaceTrimModes;
            set => this.AllDocuments.WhitespaceTrimModes = value;
        }

        /// <summary>
        /// Gets or sets whether the selection margin is visible in the editor.
        /// </summary>
        public bool ShowSelectionMargin
        {
            get => this.AllDocuments.IsSelectionMarginVisible;
            set => this.AllDocuments.IsSelectionMarginVisible = value;
        }

        /// <summary>
        /// Gets or sets whether the indicator margin is visible in the editor.
        /// </summary>
        public bool ShowIndicatorMargin
        {
            get => this.AllDocuments.IsIndicatorMarginVisible;
            set => this.AllDocuments.IsIndicatorMarginVisible = value;
        }

        /// <summary>
        /// Gets or sets whether the line number margin is visible in the editor.
        /// </summary>
        public bool ShowLineNumbers
        {
            get => this.AllDocuments.IsLineNumberMarginVisible;
            set => this.AllDocuments.IsLineNumberMarginVisible = value;
        }

        /// <summary>
        /// Gets or sets if the ruler margin is visible in the editor.
        /// </summary>
        public bool ShowRuler
        {
            get => this.AllDocuments.IsRulerMarginVisible;
            set => this.AllDocuments.IsRulerMarginVisible = value;
        }

        /// <summary>
        /// Gets or sets if the Current line Highlighting is to be done on the editor.
        /// </summary>
        public bool CurrentLineHighlighting
        {
            get => this.AllDocuments.IsCurrentLineHighlightingEnabled;
            set => this.AllDocuments.IsCurrentLineHighlightingEnabled = value;
        }

        /// <summary>
        /// Code page bound to the encoding selector; -1 selects the system default entry in
        /// AvailableEncodings.
        /// </summary>
        public int DefaultEncoding
        {
            get => this.AllDocuments.DefaultEncoding;
            set => this.AllDocuments.DefaultEncoding = value;
        }

        /// <summary>
        /// Built once per view model instance; encodings installed later only appear when a new
        /// view model is created.
        /// </summary>
        public IEnumerable<ValueDescriptor<int>> AvailableEncodings { get; } = CreateAvailableEncodings();

        /// <summary>
        /// Gets the model object as a <see cref="AllDocuments"/> instance.
        /// </summary>
        protected AllDocuments AllDocuments => (AllDocuments)this.ModelObject;

        private static IEnumerable<ValueDescriptor<int>> CreateAvailableEncodings()
        {
            var result = new List<ValueDescriptor<int>>
            {
                new ValueDescriptor<int>(OptionsStrings.SystemDefaultCharacterEncodingName, AllDocuments.SystemDefaultEncoding)
            };

            // Sorting by EncodingName keeps the list stable for users; each item stores the
            // CodePage value that the model persists.
            foreach (var encoding in System.Text.Encoding.GetEncodings().Select(info => info.GetEncoding()).OrderBy(encoding => encoding.EncodingName))
            {
                // Display text is built from the localized format string with the encoding's
                // readable name and its web name.
                var customName = string.Format(CultureInfo.CurrentCulture, EncodingStrings.EncodingNameListItem, encoding.EncodingName, encoding.WebName);
                result.Add(new ValueDescriptor<int>(customName, encoding.CodePage));
            }

            // First entry is always the system-default marker (-1), followed by every installed
            // encoding sorted by display name.
            return result;
        }
    }
}
