/*
 * Wraps a ClassificationHighlightingStyle model for editing against a SyntaxEditor highlighting
 * style and keeps the two in step. Assigning OriginalStyle first pushes the model's colours and
 * bold/italic flags onto that style. It then observes the style so later edits are written back
 * into the model, and finally builds the font style choices the style permits. FontStyle turns one
 * choice into the style's Bold and Italic flags, which flow back to the model through the
 * observers.
 */
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq.Expressions;
using Editor.Options;

namespace Editor.Common.SyntaxLanguages.Classification
{
	[DebuggerDisplay("Key = {Key}")]
	public class ClassificationHighlightingStyleViewModel : ViewModelBase
	{
		#region Fields

    /// <summary>
    /// Filled only by SetFontStyles and never cleared, so each call appends another set of entries.
    /// </summary>
    readonly ObservableCollection<FontStyle> fontStyles;
		PropertyObserver<IHighlightingStyle> highlightingStyleObserver;
		IHighlightingStyle originalStyle;
	  FontStyle fontStyle;

		#endregion

		#region Constructors

		public ClassificationHighlightingStyleViewModel()
		{
      fontStyles = new ObservableCollection<FontStyle>();
		}

		#endregion

		#region Properties

		public string Key
		{
			get { return ClassificationHighlightingStyleModel.Key; }
			set { ClassificationHighlightingStyleModel.Key = value; }
		}

		public string Description
		{
			get { return ClassificationHighlightingStyleModel.Description; }
			set { ClassificationHighlightingStyleModel.Description = value; }
		}

	  public IHighlightingStyle OriginalStyle
	  {
	    get { return originalStyle; }
	    set {
	      if (originalStyle == value) { return; }
	      originalStyle = value;
	      // Model values are copied onto the style before the observer exists, so this initial
	      // push does not echo back into the model; the handlers registered afterwards carry only
	      // later changes of the style.
	      if (originalStyle != null) {
	        originalStyle.Foreground = ClassificationHighlightingStyleModel.Foreground;
	        originalStyle.Background = ClassificationHighlightingStyleModel.Background;
	        originalStyle.BorderColor = ClassificationHighlightingStyleModel.BorderColor;
	        originalStyle.Bold = ClassificationHighlightingStyleModel.IsBold;
	        originalStyle.Italic = ClassificationHighlightingStyleModel.IsItalic;
	        highlightingStyleObserver = new PropertyObserver<IHighlightingStyle>(originalStyle);
	        Action<IHighlightingStyle> onBackgroundChanged = style => {
	          ClassificationHighlightingStyleModel.Background = style.Background;
	        };
					highlightingStyleObserver.RegisterHandler(style => style.Background, onBackgroundChanged);
	        Action<IHighlightingStyle> onForegroundChanged = style => {
	          this.ClassificationHighlightingStyleModel.Foreground = style.Foreground;
	        };
	        highlightingStyleObserver.RegisterHandler(style => style.Foreground, onForegroundChanged);
	        Action<IHighlightingStyle> onBorderChanged = style => {
						this.ClassificationHighlightingStyleModel.BorderColor= style.BorderColor;
					};
					highlightingStyleObserver.RegisterHandler(style => style.BorderColor, onBorderChanged);
					highlightingStyleObserver.RegisterHandler(style => style.Bold, style => {
						this.ClassificationHighlightingStyleModel.IsBold = style.Bold;
					});
					highlightingStyleObserver.RegisterHandler(style => style.Italic, style => {
						this.ClassificationHighlightingStyleModel.IsItalic = style.Italic;
					});
          SetFontStyles();
        }
	      else {
	        // Clearing OriginalStyle drops the observer reference and leaves the model with the
	        // values last written to it.
	        this.highlightingStyleObserver = null;
	      }
	    }
	  }

	  public ObservableCollection<FontStyle> FontStyles => fontStyles;

    public FontStyle FontStyle {
      get { return fontStyle; }
      set {
        if (fontStyle != value) {
          fontStyle = value;
          // Bold becomes true for Bold or BoldAndItalic; otherwise it becomes false if it held a
          // value and stays null if it was null. For example, Italic on a style with Bold null and
          // Italic false leaves Bold null and sets Italic true. OriginalStyle must be set before
          // this setter runs.
          originalStyle.Bold = value == FontStyle.Bold || value == FontStyle.BoldAndItalic ? true :
                               originalStyle.Bold.HasValue ? (bool?)false : null;
          originalStyle.Italic = value == FontStyle.Italic || value == FontStyle.BoldAndItalic ? true :
                                 originalStyle.Italic.HasValue ? (bool?)false : null;
        }
      }
    }

		#endregion

		#region Internal Properties

		/// <summary>
		/// Null when ModelObject is not a ClassificationHighlightingStyle, in which case Key,
		/// Description and the OriginalStyle setter throw on access.
		/// </summary>
		protected ClassificationHighlightingStyle ClassificationHighlightingStyleModel => ModelObject as ClassificationHighlightingStyle;

		#endregion

    public void SetFontStyles() {
      // Regular is offered whenever either flag is editable, and BoldAndItalic only when both are;
      // with only bold editable the list is Regular, Bold, and with neither editable it stays
      // empty.
      if (originalStyle.IsBoldEditable || originalStyle.IsItalicEditable) {
        fontStyles.Add(FontStyle.Regular);
      }
      if (originalStyle.IsBoldEditable) {
        fontStyles.Add(FontStyle.Bold);
      }
      if (originalStyle.IsItalicEditable) {
        fontStyles.Add(FontStyle.Italic);
      }
      if (originalStyle.IsBoldEditable && originalStyle.IsItalicEditable) {
        fontStyles.Add(FontStyle.BoldAndItalic);
      }
	    // A null flag counts as not set. The backing field is assigned directly, so the FontStyle
	    // setter does not run and the style's flags are not rewritten.
	    var isBold = originalStyle.Bold == true;
	    var isItalic = originalStyle.Italic == true;
      fontStyle = isBold ? isItalic ? FontStyle.BoldAndItalic : FontStyle.Bold :
                   isItalic ? FontStyle.Italic : FontStyle.Regular;
    }
  }
}
