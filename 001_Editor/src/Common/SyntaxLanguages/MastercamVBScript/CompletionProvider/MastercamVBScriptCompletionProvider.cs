/*
 * Offers IntelliPrompt completion for the Mastercam VBScript language. RequestSession reads the
 * document's XVBScriptParseData and declines when the caret is in a string, a comment, certain
 * block tokens or a line starting with "Dim". Otherwise it fills one session with the Mastercam
 * functions, classes and constants plus a fixed set of code-snippet entries, each tagged with a
 * string. The tags drive three drop-down category filters. On commit, SessionCommitting passes the
 * tag to InsertCodeSnippet: snippet tags swap the typed word for a QuickCodeProvider template, and
 * any other tag lets the normal commit insert the item text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Parser;
using Editor.Models;
using Editor.Resources.Strings;
using Editor.ViewModels;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript.CompletionProvider
{
	/// <summary>
	/// Built on the Actipro CompletionProviderBase, with all list content drawn from the parser's
	/// XVBScriptParseData.
	/// </summary>
	public class MastercamVBScriptCompletionProvider : CompletionProviderBase
	{
		#region Ctor

		/// <summary>
		/// The key is the enum name of LanguageKey.MastercamVBScript, the same string
		/// XVBScriptParser passes to its base.
		/// </summary>
		public MastercamVBScriptCompletionProvider()
			: base(LanguageKey.MastercamVBScript.ToString())
		{
		}

		#endregion

		#region IntelliPrompt and IntelliSense

		/// <summary>
		/// A static property that always returns IndentMode.Block; nothing in this class reads it.
		/// </summary>
		public static IndentMode Mode => IndentMode.Block;

		/// <summary>
		/// The syntax editor calls the RequestSession() method when text is typed into an editor 
		/// view for which we should provide a completion session. The task of the 
		/// CompletionProvider.RequestSession() method is to create and open a completion session 
		/// if it is appropriate to do so based on the current caret position and input tokens.
		/// </summary>
		/// <param name="view"></param>
		/// <param name="canCommitWithoutPopup"></param>
		public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup)
		{
			// The as-cast yields null when the document has no parse data yet or holds another
			// type, and then the method falls through to return false.
			var parseData = view.SyntaxEditor.Document.ParseData as XVBScriptParseData;

			if (parseData != null)
			{
				var reader = view.GetReader();


				// Get the current token under the caret
				var token = reader.Token;
				// Without a token under the caret there is nothing to classify, so no session is
				// opened.
				if (token == null)
				{
					return false;
				}



				// Cancel IntelliPrompt if they are in certain types of tokens
				string[] noIntellisenseTokens =
				{
					"stringtext","primarystringenddelimiter","commentenddelimiter",
					"stringenddelimiter","singlelinecommentenddelimiter","subbegin",
					"selectbegin","selectend","subend",
					"functionbegin","functionend","withbegin",
					"commenttext","withend"
				};

				// A token with a null key is judged by the token before it instead; the string and
				// Dim checks below run only on the other branch.
				if (token.Key == null)
				{
					var prevToken = reader.ReadTokenReverse();

					// The reverse read moves the reader back one token; a null result just lets
					// the session open.
					if (prevToken != null)
					{
						// Make sure it's not the end of a string
						var isString = string.Compare(prevToken.Key, "stringtext", StringComparison.OrdinalIgnoreCase) == 0;
						if (isString)
						{
							return false;
						}
					}
				}
				else
				{
					// Matching ignores case, so a key such as "CommentText" is caught by
					// "commenttext" in the list.
					var cancelIntellisense = noIntellisenseTokens.Any(tk => string.Compare(token.Key, tk, StringComparison.OrdinalIgnoreCase) == 0);
					if (cancelIntellisense)
					{
						return false;
					}


					// Cancel intellisense on the lines with the following keywords
					if (reader.SnapshotLine.Text.StartsWith("Dim", StringComparison.Ordinal))
					{
						// Reached only when the whole line text starts with "Dim" under an
						// ordinal, case-sensitive test, so "dim x" or an indented "  Dim x" does
						// not stop the session.
						return false;
					}
				}


				// Make sure the view is focused, it always should be, but just in case
				view.SyntaxEditor.Focus();


				// Create the session
				var session = new CompletionSession
				{
					CanCommitWithoutPopup = canCommitWithoutPopup,
					CanFilterUnmatchedItems = true,
					CanHighlightMatchedText = true
				};




				// Add allowed characters which will trigger intellisense committing while using them
				session.AllowedCharacters.Add('.');


				// The tag strings passed here must equal the keys given to
				// CreateSessionCategoryFilters below, because each filter includes only items
				// whose Tag text matches its key.
				BuildVBScriptSnippetSession(parseData.MastercamFunctions, session, CommonImageKind.Method, "Functions");
				BuildVBScriptSnippetSession(parseData.MastercamClasses, session, CommonImageKind.Class, "Classes");
				BuildVBScriptSnippetSession(parseData.MastercamConstants, session, CommonImageKind.Constant, "Constants");
				// Snippet items carry tags like "ifSnippet", so none of the three category filters
				// includes them.
				BuildCodeSnippetSession(session);


				// Create the filters
				CreateSessionCategoryFilters(session, CommonImageKind.Method, "Functions", ModuleStrings.Functions);
				CreateSessionCategoryFilters(session, CommonImageKind.Class, "Classes", ModuleStrings.Classes);
				CreateSessionCategoryFilters(session, CommonImageKind.Constant, "Constants", ModuleStrings.Constants);


				//Sort filtered item session items
				session.SortItems();


				// The handler detaches itself on its first call, so each new session gets its own
				// single subscription.
				session.Committing += SessionCommitting;


				// Open the session to give control to IntelliPrompt
				session.Open(view);

				// True tells the editor a session was opened; every declined path above returns
				// false.
				return true;
			}

			return false;
		}

		/// <summary>
		/// Adds one drop-down filter with a 16x16 icon and a tooltip, all grouped under "VBScript".
		/// An item with a null Tag gives null, which never equals key, so it is excluded.
		/// </summary>
		private static void CreateSessionCategoryFilters(ICompletionSession session, CommonImageKind image, string key, string tooltip)
		{
			session.Filters.Add(new CompletionFilter(key, (mysession, item) =>
			{
				if (item.Tag?.ToString() != key)
				{
					return CompletionFilterResult.Exclude;
				}
				return CompletionFilterResult.Include;

			})
			{
				DisplayMode = CompletionFilterDisplayMode.DropDown,
				GroupName = "VBScript",
				Content = new Image
				{
					Width = 16,
					Height = 16,
					Source = new CommonImageSourceProvider(image).GetImageSource(),
					ToolTip = tooltip
				},
			});
		}

		/// <summary>
		/// Create a completion item with the specified information paying specific attention
		/// to populating the item.Description property with formatted HTML content taking
		/// into account the passed in description.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="tag"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		private static CompletionItem NewCodeSnippetItem(string item, string tag, string description = "")
		{


			// Every snippet item uses the Keyword icon. Its tag is set in the initializer, and the
			// description is HTML-escaped inside a black span; the default "" gives an empty span.
			return new CompletionItem(
				item,
				new CommonImageSourceProvider(CommonImageKind.Keyword),
				new HtmlContentProvider(
							string.Format(CultureInfo.InvariantCulture,
							"<span style=\"color: black;\">{0}</span>",
							HtmlContentProvider.Escape(description))))

			{ Tag = tag };



		}

		/// <summary>
		/// Create a completion item with the specified information paying specific attention
		/// to populating the item.Description property with formatted HTML content taking
		/// into account the passed in title and description.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="image"></param>
		/// <param name="description"></param>
		/// <param name="title"></param>
		/// <returns></returns>
		private static CompletionItem NewCompletionItem(string text, IImageSourceProvider image, string description = "", string title = "")
		{

			// With a title, the description has two lines: for example title "Foo(a)" and
			// description "Bar" give "Foo(a)<br/>Bar", both escaped.
			if (!string.IsNullOrEmpty(title))
			{
				return new CompletionItem(
				text,
				image,
				new HtmlContentProvider(
							string.Format(CultureInfo.InvariantCulture,
							"<span style=\"color: black;\">{0}<br/>{1}</span>",
							HtmlContentProvider.Escape(title),
							HtmlContentProvider.Escape(description))));
			}


			// With neither title nor description, the item is built with no description content at
			// all.
			if (string.IsNullOrEmpty(description))
			{
				return new CompletionItem(text, image);
			}


			// Description only: a single escaped line in the same black span.
			return new CompletionItem(
				text,
				image,
				new HtmlContentProvider(
							string.Format(CultureInfo.InvariantCulture,
							"<span style=\"color: black;\">{0}</span>",
							HtmlContentProvider.Escape(description))));



		}

		/// <summary>
		/// Turns each Mastercam item into a completion entry: Name becomes the text, Prototype the
		/// title line and Description the body. Every entry gets the category tag and the icon.
		/// </summary>
		private static void BuildVBScriptSnippetSession(
			IEnumerable<IIntellisenseMastercamVBScriptItem> items, ICompletionSession session,
			CommonImageKind commonImage, string tag)
		{
			// The query is deferred, so items are built one at a time as the foreach below
			// enumerates it, and each gets its Tag before being added.
			var sessionItems =
				from item in items
				select NewCompletionItem(item.Name, new CommonImageSourceProvider(commonImage),
										 item.Description, item.Prototype);

			foreach (var item in sessionItems)
			{
				item.Tag = tag;
				session.Items.Add(item);
			}
		}

		/// <summary>
		/// Adds 27 fixed entries. Each tag must match a case label in InsertCodeSnippet exactly,
		/// because the switch compares ordinally and an unmatched tag falls to its default. Each
		/// description starts with a lowercase shortcut word and a newline.
		/// </summary>
		private static void BuildCodeSnippetSession(ICompletionSession session)
		{
			session.Items.Add(NewCodeSnippetItem("If", "ifSnippet", "if \n" + VBScriptCodeSnippetStrings.IfSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("Else", "elseSnippet", "else \n" + VBScriptCodeSnippetStrings.ElseSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("While", "whileSnippet", "while \n" + VBScriptCodeSnippetStrings.WhileSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("Select", "selectSnippet", "select \n" + VBScriptCodeSnippetStrings.SelectSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("SelectCase", "selectcaseSnippet", "selectcase \n" + VBScriptCodeSnippetStrings.SelectCaseSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("For", "fornextSnippet", "for \n" + VBScriptCodeSnippetStrings.ForSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("Foreach", "foreachSnippet", "foreach \n" + VBScriptCodeSnippetStrings.ForEachSnippetDescription));

			session.Items.Add(NewCodeSnippetItem("mcArc", "arcSnippet", "mcarc \n" + VBScriptCodeSnippetStrings.mcArcSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("mcLine", "lineSnippet", "mcline \n" + VBScriptCodeSnippetStrings.mcLineSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("mcPoint", "pointSnippet", "mcpoint \n" + VBScriptCodeSnippetStrings.mcPointSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("mcRect", "rectangleSnippet", "mcrect \n" + VBScriptCodeSnippetStrings.mcRectSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("mcLeads", "leadsSnippet", "mcleads \n" + VBScriptCodeSnippetStrings.mcLeadsSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("mcDepthCut", "depthSnippet", "mcdepthcut \n" + VBScriptCodeSnippetStrings.mcDepthCutSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("mcOverrides", "overrideSnippet", "mcoverrides \n" + VBScriptCodeSnippetStrings.mcOverridesSnippetDescription));

			session.Items.Add(NewCodeSnippetItem("FSO", "fsoSnippet", "fso \n" + VBScriptCodeSnippetStrings.FSOSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("WSH", "wshSnippet", "wsh \n" + VBScriptCodeSnippetStrings.WSHSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("MSW", "mswSnippet", "word \n" + VBScriptCodeSnippetStrings.MSWSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("MSE", "mseSnippet", "excel \n" + VBScriptCodeSnippetStrings.MSESnippetDescription));
			session.Items.Add(NewCodeSnippetItem("NotePad", "notepadSnippet", "notepad \n" + VBScriptCodeSnippetStrings.NotepadSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("AutoCad", "autocadSnippet", "autocad \n" + VBScriptCodeSnippetStrings.AutoCADSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("ADO", "adoSnippet", "ado \n" + VBScriptCodeSnippetStrings.ADOSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("AddBS", "addbackslashSnippet", "addbs \n" + VBScriptCodeSnippetStrings.AddBSSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("BrwForFile", "browseforfolderSnippet", "bff \n" + VBScriptCodeSnippetStrings.BrwForFileSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("ChkDrw", "checkdrawingSnippet", "ckhdrw \n" + VBScriptCodeSnippetStrings.ChkDrwSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("InitScrn", "initalizescreenSnippet", "initscrn \n" + VBScriptCodeSnippetStrings.InitScrnSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("Include", "includeSnippet", "include \n" + VBScriptCodeSnippetStrings.IncludeSnippetDescription));
			session.Items.Add(NewCodeSnippetItem("ResetAll", "resetallSnippet", "resetall \n" + VBScriptCodeSnippetStrings.ResetAllSnippetDescription));
		}



		/// <summary>
		/// Maps a snippet tag to its template and inserts it. The result becomes e.Cancel in
		/// SessionCommitting: true replaces the normal commit, and false lets the item text be
		/// inserted as usual.
		/// </summary>
		private static bool InsertCodeSnippet(string tag, IIntelliPromptSession session)
		{
			string template;

			switch (tag)
			{
				case "ifSnippet":
					template = QuickCodeProvider.QuickCodeProvider.IfTemplate;
					break;
				// The "Else" entry maps to the If/ElseIf template.
				case "elseSnippet":
					template = QuickCodeProvider.QuickCodeProvider.IfElseIfTemplate;
					break;
				case "whileSnippet":
					template = QuickCodeProvider.QuickCodeProvider.WhileTemplate;
					break;
				case "selectSnippet":
					template = QuickCodeProvider.QuickCodeProvider.SelectTemplate;
					break;
				case "selectcaseSnippet":
					template = QuickCodeProvider.QuickCodeProvider.SelectCaseTemplate;
					break;
				case "fornextSnippet":
					template = QuickCodeProvider.QuickCodeProvider.ForNextTemplate;
					break;
				case "foreachSnippet":
					template = QuickCodeProvider.QuickCodeProvider.ForEachTemplate;
					break;
				// The Mastercam object snippets, offered after Foreach by BuildCodeSnippetSession.
				case "arcSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MastercamArcTemplate;
					break;
				case "lineSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MastercamLineTemplate;
					break;
				case "pointSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MastercamPointTemplate;
					break;
				case "rectangleSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MastercamRectangleTemplate;
					break;
				case "leadsSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MastercamLeadsTemplate;
					break;
				case "depthSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MastercamDepthCutsTemplate;
					break;
				case "overrideSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MastercamOverrideTemplate;
					break;
				case "fsoSnippet":
					template = QuickCodeProvider.QuickCodeProvider.FileSystemObjectTemplate;
					break;
				case "wshSnippet":
					template = QuickCodeProvider.QuickCodeProvider.WScriptTemplate;
					break;
				case "mswSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MSWordTemplate;
					break;
				case "mseSnippet":
					template = QuickCodeProvider.QuickCodeProvider.MSExcelTemplate;
					break;
				case "notepadSnippet":
					template = QuickCodeProvider.QuickCodeProvider.NotepadTemplate;
					break;
				case "autocadSnippet":
					template = QuickCodeProvider.QuickCodeProvider.AutoCADTemplate;
					break;
				case "adoSnippet":
					template = QuickCodeProvider.QuickCodeProvider.ADOConnectionTemplate;
					break;
				case "addbackslashSnippet":
					template = QuickCodeProvider.QuickCodeProvider.AddBackSlashTemplate;
					break;
				case "browseforfolderSnippet":
					template = QuickCodeProvider.QuickCodeProvider.BrowseForFolderTemplate;
					break;
				case "checkdrawingSnippet":
					template = QuickCodeProvider.QuickCodeProvider.IsDrawingTemplate;
					break;
				case "initalizescreenSnippet":
					template = QuickCodeProvider.QuickCodeProvider.InitializeScreenTemplate;
					break;
				case "includeSnippet":
					template = QuickCodeProvider.QuickCodeProvider.IncludeTemplate;
					break;
				case "resetallSnippet":
					template = QuickCodeProvider.QuickCodeProvider.ResetAllTemplate;
					break;
				// Category tags such as "Functions", "Classes" and "Constants" land here, so the
				// default commit inserts the item name.
				default:
					return false;
			}
			// Snippet insertion needs the editor's DataContext to be a CodeDocumentViewModel;
			// without one, false leaves the default commit in place.
			var doc = session.View.SyntaxEditor.DataContext as CodeDocumentViewModel;
			if (doc == null)
			{
				return false;
			}

			// Finally delete the text that prompted this commit
			session.View.TextChangeActions.BackspaceToPreviousWord();

			// Picks the session's own view editor when a view is set, otherwise the view model's
			// SyntaxEditor.
			var editor = session.View == null ? doc.SyntaxEditor : session.View.SyntaxEditor;


			// The template is handed to the view model's CodeProvider together with the chosen
			// editor, after the typed word has been removed above.
			doc.CodeProvider(editor, template);

			// True is assigned to e.Cancel, so the item text is not inserted on top of the
			// template.
			return true;
		}

		/// <summary>
		/// Hooked per session in RequestSession. It detaches first, so it runs at most once for
		/// that session.
		/// </summary>
		private void SessionCommitting(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unhook committing for safety
			var session = (ICompletionSession)sender;
			// Detaching before any early return means the handler is removed even when nothing is
			// committed.
			session.Committing -= SessionCommitting;

			// Do nothing if the user did not commit anything
			if (e.Cancel || session.Selection == null)
			{
				// A commit that is already cancelled or has no selected item is left untouched.
				return;
			}

			// Every item this provider adds has a Tag set, but the null check below still guards
			// the ToString call.
			var item = session.Selection.Item;
			// Do nothing if there is not tag as we'll us that to switch on below
			if (item.Tag == null)
				return;

			// Insert the code snippet and prevent intellisense from continuing on insert
			e.Cancel = InsertCodeSnippet(item.Tag.ToString(), session);
		}

		#endregion
	}
}
