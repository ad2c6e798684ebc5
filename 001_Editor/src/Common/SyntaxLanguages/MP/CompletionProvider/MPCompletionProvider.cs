/*
 * Fills an IntelliPrompt completion list for MP documents from the parsed document data.
 * RequestSession declines inside strings, comments and directives. Otherwise it adds shared
 * strings, operators and functions, then postblocks and variables for the product type stored in
 * the document properties, tagging each item with its category name. Filter buttons keyed by those
 * same tag strings let the user narrow the list to one category. The editor field must be set
 * before the product lookup, since that lookup reads the document through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Editor.Common.SyntaxLanguages.MP.Parser;
using Editor.Models;
using Editor.Resources.Strings;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using CodeExpert.Shared.Debugger;

namespace Editor.Common.SyntaxLanguages.MP.CompletionProvider
{
	/// <summary>
	/// Provides IntelliPrompt member completion to the MP language.
	/// </summary>
	public class MPCompletionProvider : CompletionProviderBase
	{
		/// <summary>
		/// Set on each RequestSession so GetMastercamProduct can read the current document's
		/// properties.
		/// </summary>
		private SyntaxEditor editor;

		public MPCompletionProvider()
            : base(LanguageKey.MP.ToString())
        {
        }

        public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup)
		{
			// Completion needs MP parse data; before a parse result exists, or for another
			// language, no session opens and false is returned.
			if (view.SyntaxEditor.Document.ParseData is MPParseData pd)
			{
				var reader = view.GetReader();
				var currentToken = reader.Token;
				if (currentToken is null)
					return false;

				// The comparison ignores case, so a token key "StringText" matches "stringtext"
				// and no list opens inside string text. A token with a null key skips this check
				// and completion proceeds.
				if (currentToken.Key != null && new[] {
						"stringtext",
						"primarystringenddelimiter",
						"commentenddelimiter",
                        "stringenddelimiter",
                        "singlelinecommentenddelimiter",
                        "primarystringtext",
						"RegionPreprocessorDirective",
						"EndRegionPreprocessorDirective",
						"SingleLineCommentText",
						"PreprocessorDirectiveText",
						"preprocessordirectiveenddelimiter"
				}.Any(tk => string.Compare(currentToken.Key, tk, StringComparison.OrdinalIgnoreCase) == 0))
					return false;

				view.SyntaxEditor.Focus();

				CompletionSession session = new CompletionSession
				{
					CanCommitWithoutPopup = canCommitWithoutPopup,
					CanFilterUnmatchedItems = true,
					CanHighlightMatchedText = true
				};

				// String Values
				BuildAutoCompleteSession(session, pd.SharedStrings, new CommonImageSourceProvider(CommonImageKind.Paste), "String");
				// The last argument becomes each item's Tag, which the filters built later compare
				// against their keys.
				BuildAutoCompleteSession(session, pd.Operators, new CommonImageSourceProvider(CommonImageKind.Function), "Operator");
				BuildAutoCompleteSession(session, pd.Functions, new CommonImageSourceProvider(CommonImageKind.Math), "Function");

				// Must be assigned before GetMastercamProduct runs on the next line, or it reads
				// the previous view's editor or a null field.
				editor = view.SyntaxEditor;
				// Product Specific
				var product = GetMastercamProduct();
				BuildProductSpecificAutoCompleteSession(pd, session, product);

				// Filters are added after all items, one per category tag used above.
				CreateAllAutoCompleteFilters(session);

                session.SortItems();

                // Add event handlers
                session.Committing += SessionCommitting;

				// Open the session
				session.Open(view);

				return true;
			}

			return false;
		}

        private static void CreateAllAutoCompleteFilters(ICompletionSession session)
        {
            CreateFilter(session, "Postblock",  CommonImageKind.Database, ModuleStrings.Postblocks);
            CreateFilter(session, "String",     CommonImageKind.Paste, ModuleStrings.Strings);
            CreateFilter(session, "Variable", CommonImageKind.O, ModuleStrings.Variables);
            CreateFilter(session, "Operator", CommonImageKind.Function, ModuleStrings.Operators);
            CreateFilter(session, "Function", CommonImageKind.Math, ModuleStrings.Functions);
		}

		/// <summary>
		/// Picks the postblock and variable lists for one product. A product type not listed here
		/// adds neither list, leaving only strings, operators and functions.
		/// </summary>
		private static void BuildProductSpecificAutoCompleteSession(MPParseData parseData, ICompletionSession session, MastercamProduct.ProductType product)
		{
			switch (product)
			{
				case MastercamProduct.ProductType.Mill:
					BuildAutoCompleteSession(session, parseData.MillPostblocks, new CommonImageSourceProvider(CommonImageKind.Database), "Postblock");
					BuildAutoCompleteSession(session, parseData.MillVariables, new CommonImageSourceProvider(CommonImageKind.O), "Variable");
					break;
				case MastercamProduct.ProductType.Mill_Turn:
					BuildAutoCompleteSession(session, parseData.MillTurnPostblocks, new CommonImageSourceProvider(CommonImageKind.Database), "Postblock");
					BuildAutoCompleteSession(session, parseData.MillTurnVariables, new CommonImageSourceProvider(CommonImageKind.O), "Variable");
					break;
				case MastercamProduct.ProductType.Router_2D:
					BuildAutoCompleteSession(session, parseData.RouterPostblocks, new CommonImageSourceProvider(CommonImageKind.Database), "Postblock");
					BuildAutoCompleteSession(session, parseData.RouterVariables, new CommonImageSourceProvider(CommonImageKind.O), "Variable");
					break;
				case MastercamProduct.ProductType.Lathe:
					BuildAutoCompleteSession(session, parseData.LathePostblocks, new CommonImageSourceProvider(CommonImageKind.Database), "Postblock");
					BuildAutoCompleteSession(session, parseData.LatheVariables, new CommonImageSourceProvider(CommonImageKind.O), "Variable");
					break;
				case MastercamProduct.ProductType.Wire_2D:
					BuildAutoCompleteSession(session, parseData.WirePostblocks, new CommonImageSourceProvider(CommonImageKind.Database), "Postblock");
					BuildAutoCompleteSession(session, parseData.WireVariables, new CommonImageSourceProvider(CommonImageKind.O), "Variable");
					break;
			}
		}

		/// <summary>
		/// Adds a completion item to the session for each of the specified items.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="items">The items.</param>
		/// <param name="image">The image.</param>
		/// <param name="tokenkey">The key used as the tag of the completion items.</param>
		private static void BuildAutoCompleteSession(ICompletionSession session, IEnumerable<IIntellisenseMPItem> items, IImageSourceProvider image, string tokenkey)
		{
			// Leading whitespace is trimmed from the type text before it goes into the tooltip.
			foreach (var i in items)
				session.Items.Add(NewCompletionItem(i.Name, image, tokenkey, i.Type.TrimStart(), i.Product, i.Description));
        }


		private static CompletionItem NewCompletionItem(string name, IImageSourceProvider image, object tag, string type, string product, string description = "")
		{
			// The tooltip shows three bold or plain lines: product, type, then description, each
			// HTML-escaped so angle brackets in item text cannot break the markup.
			string tooltip = string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\"><b>{0}</b><br/><b>{1}</b><br/>{2}</span>",
							HtmlContentProvider.Escape(product), HtmlContentProvider.Escape(type), HtmlContentProvider.Escape(description));

			return new CompletionItem(name, image, new HtmlContentProvider(tooltip))
			{
				Tag = tag
			};
		}

		private static void CreateFilter(ICompletionSession session, string key, CommonImageKind image, string tooltip)
		{
			// An item is shown and selectable only when its tag text equals this filter's key; for
			// example, the "Variable" filter hides every item tagged "Operator". Items with a null
			// tag are always hidden.
			session.Filters.Add(new CompletionFilter(key, (mysession, item) => (item.Tag?.ToString() == key) ? CompletionFilterResult.ShowAndSelect : CompletionFilterResult.Hide)
			{
				DisplayMode = CompletionFilterDisplayMode.SelectOnly,
				GroupName = "MP",
				Content = new System.Windows.Controls.Image
				{
					Width = 16,
					Height = 16,
					Source = new CommonImageSourceProvider(image).GetImageSource(),
					ToolTip = tooltip
				}
			});
		}

		private MastercamProduct.ProductType GetMastercamProduct()
		{
			// If the property is missing, or holds something other than a ProductType, the "as"
			// cast yields null and Mill is used.
			if (editor.Document.Properties.TryGetValue("ProductType", out var product))
				return product as MastercamProduct.ProductType? ?? MastercamProduct.ProductType.Mill;
			else
				return MastercamProduct.ProductType.Mill;
		}

		/// <summary>
		/// Called when auto-completion is being committed in the session.
		/// </summary>
		private void SessionCommitting(object sender, CancelEventArgs e)
		{
			(sender as ICompletionSession).Committing -= SessionCommitting;
		}
	}
}
