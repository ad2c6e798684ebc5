using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using ActiproSoftware.Windows;
using ActiproSoftware.Windows.Controls;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using Editor.Models;
using CodeExpert.Shared.Debugger;
using Editor.ViewModels;

namespace Editor.Common.SyntaxLanguages.MPNET.QuickInfoProviders
{
	public class PostQuickInfoProvider : QuickInfoProviderBase
	{
		private class TextRangeContext
		{
			public TextRange Range { get; set; }

			public override bool Equals(object obj)
			{
				TextRangeContext c = obj as TextRangeContext;
				if (c != null)
					return c.Range.Equals(this.Range);
				return false;
			}

			public override int GetHashCode()
			{
				return this.Range.GetHashCode();
			}

		}

		private class LineNumberMarginContext
		{
			public int LineIndex { get; set; }

			public override bool Equals(object obj)
			{
				LineNumberMarginContext c = obj as LineNumberMarginContext;
				if (c != null)
					return c.LineIndex.Equals(this.LineIndex);
				return false;
			}

			public override int GetHashCode()
			{
				return this.LineIndex.GetHashCode();
			}
		}

		public PostQuickInfoProvider() : base(LanguageKey.Post.ToString())
		{
		}

		protected override IEnumerable<Type> ContextTypes
		{
			get
			{
				return new Type[] { typeof(TextRangeContext), typeof(LineNumberMarginContext) };
			}
		}

		public override object GetContext(IHitTestResult hitTestResult)
		{
			switch (hitTestResult.Type)
			{
				case HitTestResultType.TextArea:
					return GetContext(hitTestResult.View, hitTestResult.Offset);
				case HitTestResultType.ViewMargin:
					// Must match the key used below to look up the margin; hovers over any other
					// margin give no context.
					if (hitTestResult.ViewMargin.Key == "Line Number")
						return new LineNumberMarginContext { LineIndex = hitTestResult.Position.Line };
					break;
			}
			return null;
		}

		public override object GetContext(IEditorView view, int offset)
		{
			// Contexts compare by range, so hovering within the same word keeps the open session
			// rather than reopening it.
			return new TextRangeContext { Range = view.CurrentSnapshot.GetWordTextRange(offset) };
		}

		protected override bool RequestSession(IEditorView view, object context)
		{
			
			// Without a CodeDocumentViewModel there is no debugger manager to look tokens up in,
			// so no session opens.
			if (view.SyntaxEditor.DataContext is CodeDocumentViewModel viewModel)
			{
                DebuggerManager debuggerManager = viewModel.DebuggerManager;

                QuickInfoSession session = new QuickInfoSession { Context = context };

				if (context is TextRangeContext range)
				{
					// It's a text range context...
				
					// Get the word surrounding the context offset							
					if (IsViewDocumentInDebuggingMode(view) == false)
					{
						// Display any Doc help / etc. as we are not debugging
						string tokenName = GetTokenFromSnapshotRange(view, range);
						if (string.IsNullOrEmpty(tokenName) == false)
						{
							object textToken = debuggerManager.EditTimeBehavior.FindTextToken(tokenName);
							if (textToken != null)
							{
								session.Content = new EditTimeTokenQuickInfoView
								{
									DataContext = textToken
								};

								session.Open(view, range.Range);
								return true;
							}


							// Tried only when no text token matches, so a token help takes
							// precedence over a block of the same name.
							object textBlock = debuggerManager.EditTimeBehavior.FindTextBlock(tokenName);
							if (textBlock != null)
							{
								session.Content = new EditTimePostBlockQuickInfoView
								{
									DataContext = textBlock
								};

								session.Open(view, range.Range);
								return true;
							}				
						}


					}
					else
					{
						// We are debugging and we can get a value from a token					
						string tokenName = GetTokenFromSnapshotRange(view, range);
						if (string.IsNullOrEmpty(tokenName) == false)
						{
							var lookupResult = debuggerManager.WatchBehavior.FindWatchablePostToken(tokenName);
							if (lookupResult != null)
							{							   
								// Cleared first so a result left over from an earlier token is
								// never shown for this one.
								debuggerManager.WatchToolTipResult = string.Empty;
								debuggerManager.WatchToolTip = tokenName;

								// Gives whatever watches WatchToolTip a short window to fill
								// WatchToolTipResult; if it has not answered within that time, no
								// tooltip is shown.
								System.Threading.Thread.Sleep(5);

								if (string.IsNullOrEmpty(debuggerManager.WatchToolTipResult) == false)
								{
									// We have a valid result !
									Views.QuickInfoProviderView quickView = new Views.QuickInfoProviderView();
									quickView.DataContext = debuggerManager.WatchToolTipResult;

									session.Content = quickView;
									session.Open(view, range.Range);
									return true;
								}
							}								

						}

					}
					
				}
				else if (context is LineNumberMarginContext margin)
				{
					// It's a line number margin context.
					session.Content = new HtmlContentProvider(String.Format(CultureInfo.InvariantCulture, "Line number: <b>{0}</b>", margin.LineIndex + 1)).GetContent();

					var lineNumberMargin = view.Margins["Line Number"];
					// Line indexes are zero-based; the label above adds one, so index 0 shows
					// "Line number: 1".
					var viewLineNumber = view.GetViewLine(new TextPosition(margin.LineIndex, 0));

					if ((lineNumberMargin != null) && (viewLineNumber != null))
					{
						// Uses the line's vertical bounds but spans the margin from x = 0, so the
						// popup opens below the margin cell rather than the text.
						Rect bounds = view.TransformFromTextArea(viewLineNumber.Bounds);
						bounds.X = 0;
						bounds.Width = lineNumberMargin.VisualElement.RenderSize.Width;

						session.Open(view, PlacementMode.Bottom, view.VisualElement, bounds);
						return true;
					}						
				}
			}

			return false;

		}

		private static bool IsViewDocumentInDebuggingMode(IEditorView view)
		{
			// A missing "IsDebugging" property leaves the value false, so the document is treated
			// as not being debugged.
			view.SyntaxEditor.Document.Properties.TryGetValue("IsDebugging", out bool isDebuggingValue);
			return isDebuggingValue;
		}

		private static string GetTokenFromSnapshotRange(IEditorView view, TextRangeContext textRangeContext)
		{
			// Check if the location is valid to retrieve the whole token name (for macro world like [Var_X])
			if (view.CurrentSnapshot.GetReader(textRangeContext.Range.StartOffset).Token != null)
			{
				// Needs at least three characters past the word so the extended range stays inside
				// the snapshot; near the end of the document the word itself is returned.
				if (view.CurrentSnapshot.Length > textRangeContext.Range.EndOffset + 3)
				{
					// Look at the following 3 character to see if the token is in a macro world. (Eg. token name is [Var1]
					TextRange range = new TextRange(textRangeContext.Range.StartOffset, textRangeContext.Range.EndOffset + 3);
					string textRangeFullExtended = view.CurrentSnapshot.GetSubstring(range);

					// Let's see if we have found the whole token
					if (textRangeFullExtended.EndsWith("]", StringComparison.Ordinal) == false)
					{
						// Nope !, we use the current token name
						return view.CurrentSnapshot.GetSubstring(textRangeContext.Range);
					}

					// The extended text is returned as is, so it includes everything up to and
					// including the "]".
					return textRangeFullExtended;
				}				

				return view.CurrentSnapshot.GetSubstring(textRangeContext.Range);
			}

			return null;
		}
	}
}
