/*
 * Holds the print layout flags as observable properties: the document title, line number, page
 * number and word wrap glyph margins, plus whitespace display. The constructor sets all five flags
 * to true. Each setter stores the new value and raises a change notification under its property
 * name only when the value differs.
 */
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.Resources.Strings;

namespace Editor.Options
{
  public class Printing : NotifyPropertyChangedBase
    {

      /// <summary>
      /// The constructor, not these declarations, sets the starting values.
      /// </summary>
      private bool isDocumentTitleMarginVisible;
      private bool isLineNumberMarginVisible;
      private bool isPageNumberMarginVisible;
      private bool isWhitespaceVisible;
      private bool isWordWrapGlyphMarginVisible;

      /// <summary>
      /// Initializes a new instance of the <see cref="Printing"/> class.
      /// </summary>
      public Printing()
      {
        // Chained assignment gives the rightmost true to each field in turn, so a new instance
        // prints with every margin and with whitespace shown.
        this.isDocumentTitleMarginVisible = this.isLineNumberMarginVisible = this.isPageNumberMarginVisible = true;
        this.isWhitespaceVisible = this.isWordWrapGlyphMarginVisible = true;
      }

      public bool IsDocumentTitleMarginVisible
      {
        get { return this.isDocumentTitleMarginVisible; }
        set
        {
          // Skipping equal values means a bound checkbox that writes back its current state causes
          // no extra notification.
          if (this.isDocumentTitleMarginVisible != value)
          {
            this.isDocumentTitleMarginVisible = value;
            RaisePropertyChanged(nameof(IsDocumentTitleMarginVisible));
          }
        }
      }

      public bool IsLineNumberMarginVisible
      {
        get { return this.isLineNumberMarginVisible; }
        set
        {
          if (this.isLineNumberMarginVisible != value)
          {
            this.isLineNumberMarginVisible = value;
            RaisePropertyChanged(nameof(IsLineNumberMarginVisible));
          }
        }
      }

      public bool IsPageNumberMarginVisible
      {
        get { return this.isPageNumberMarginVisible; }
        set
        {
          if (this.isPageNumberMarginVisible != value)
          {
            this.isPageNumberMarginVisible = value;
            RaisePropertyChanged(nameof(IsPageNumberMarginVisible));
          }
        }
      }

      public bool IsWordWrapGlyphMarginVisible
      {
        get { return this.isWordWrapGlyphMarginVisible; }
        set
        {
          if (this.isWordWrapGlyphMarginVisible != value)
          {
            this.isWordWrapGlyphMarginVisible = value;
            RaisePropertyChanged(nameof(IsWordWrapGlyphMarginVisible));
          }
        }
      }

      public bool IsWhitespaceVisible
      {
        get { return this.isWhitespaceVisible; }
        set
        {
          if (this.isWhitespaceVisible != value)
          {
            this.isWhitespaceVisible = value;
            RaisePropertyChanged(nameof(IsWhitespaceVisible));
          }
        }
      }
    }
}
