/*
 * Builds and opens a code-completion popup for the MPNET language in a SyntaxEditor view, and
 * swaps in template text when a snippet entry is chosen. RequestSession bails out when the
 * document has no PostParseData, or the caret sits in string or comment text or on a region line.
 * Otherwise it fills a session in a fixed order: post blocks, tokens, keyword lists, then four
 * snippet entries. Post blocks and tokens take their description and override state from the
 * debugger manager's edit-time data, and each category gets a toolbar filter button keyed by the
 * item tag. On commit, SessionCommitting checks the selected item's tag; a snippet tag inserts a
 * template and cancels the normal commit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Editor.Common.SyntaxLanguages.MPNET.Parser;
using Editor.Common.SyntaxLanguages.MPNET.QuickCodeProvider;
using Editor.ViewModels;
using Editor.Models;
using Editor.Resources.Strings;
using Strings = Editor.Resources.Strings;
using CodeExpert.Shared.Debugger;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.Text.Lexing;
using System.Windows.Controls;


namespace Editor.Common.SyntaxLanguages.MPNET.CompletionProvider
{
    /// <summary>
    /// Completion provider registered under the MPNET language key; one instance serves every
    /// session it opens.
    /// </summary>
    public class PostCompletionProvider : CompletionProviderBase
    {
        // Fields
        readonly DebuggerManager debuggerManager;

        // Constructors
        public PostCompletionProvider(DebuggerManager debuggerManager)
                : base(LanguageKey.MPNET.ToString())
        {
            this.debuggerManager = debuggerManager;
        }

        /// <summary>
        /// Returns true only after a session has been opened. It returns false for a
        /// non-PostParseData document, a missing token at the caret, or a string, comment or region
        /// context.
        /// </summary>
        public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup)
        {
            // The as-cast yields null for any other kind of parse data, which falls through to the
            // final return false.
            PostParseData parseData = view.SyntaxEditor.Document.ParseData as PostParseData;
            if (parseData != null)
            {
                ITextSnapshotReader currentReader = view.GetReader();
                ITextSnapshotLine currentLine = currentReader.SnapshotLine;
                IToken currentToken = currentReader.Token;
                // With no token under the caret there is nothing to classify, so no popup is
                // shown.
                if (currentToken == null) return false;
                // Token keys for string and comment bodies and their end delimiters. A caret right
                // after a closing quote or comment end is also treated as inside, so no completion
                // appears there.
                string[] tokenKeyInComments = { "stringtext", "primarystringtext", "alternatestringtext", "commenttext", "singlelinecommenttext", "primarystringenddelimiter", "alternatestringenddelimiter", "commentenddelimiter", "stringenddelimiter", "singlelinecommentenddelimiter" };
                // A token with a null key skips both the string/comment check and the region-line
                // check, so a session opens.
                if (currentToken.Key != null)
                {
                    // Key matching ignores case, so "StringText" and "stringtext" are both
                    // rejected.
                    if (tokenKeyInComments.Any(tk => string.Compare(currentToken.Key, tk, StringComparison.OrdinalIgnoreCase) == 0))
                        return false;
                    if(currentLine != null)
                    {
                        // The whole line is searched, so "#region" anywhere on it, in any case,
                        // blocks completion, not just at the caret.
                        if (currentLine.Text.IndexOf("#region", StringComparison.OrdinalIgnoreCase) >= 0
                            ||
                            currentLine.Text.IndexOf("#endregion", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return false;
                        }
                    }
                    
                }
                view.SyntaxEditor.Focus();
                // Unmatched items are filtered out and matching ignores case, so typing "scb"
                // still finds the "Scb" snippet entry.
                CompletionSession session = new CompletionSession()
                {
                    CanCommitWithoutPopup = canCommitWithoutPopup,
                    CanFilterUnmatchedItems = true,
                    CanHighlightMatchedText = true,
                    MatchOptions = CompletionMatchOptions.IsCaseInsensitive
                };
                // Adds '.' and '\' to the characters the session accepts while typing, so they are
                // allowed in the typed text.
                session.AllowedCharacters.Add('.');
                session.AllowedCharacters.Add('\\');
                // Order matters: BuildCustomSession skips names already present, so post blocks
                // and tokens win over same-named keywords. Snippets come last and are added
                // without a duplicate check.
                BuildPostBlockSession(parseData, session);
                BuildTokenSession(parseData, session);
                BuildCustomSession(parseData, session);
                BuildCodeSnippetSession(session);

                // Sorting after every builder has run makes the display order independent of the
                // insertion order above.
                session.SortItems();
                // Subscribed once per session; SessionCommitting removes it again on the first
                // commit.
                session.Committing += new System.EventHandler<CancelEventArgs>(SessionCommitting);
                session.Open(view);
                return true;
            }
            return false;
        }

        // Private Methods
        static void CreateFilters(ICompletionSession session, ImageSource imageSource, string key, string tooltip)
        {
            // An item passes the filter only when its Tag's string equals this key. Untagged items
            // (the keyword entries) and snippet tags such as "pbkSnippet" match no filter.
            session.Filters.Add(new CompletionFilter(key, (ICompletionSession mysession, ICompletionItem item) => (item.Tag?.ToString() == key) ? CompletionFilterResult.Included : CompletionFilterResult.Excluded)
               {
                   // Each filter shows as a 16x16 icon toggle button with the category tooltip,
                   // all in the "MPNET" group.
                   DisplayMode = CompletionFilterDisplayMode.ToolBarToggleButton, GroupName = "MPNET", Content = (new Image()
                    {
                        Width = 16,
                        Height = 16,
                        Source = new DirectImageSourceProvider(imageSource).ImageSource,
                        ToolTip = tooltip,
                    })
               });

        }

        /// <summary>
        /// The tag is the snippet id that InsertCodeSnippet reads on commit; the description is
        /// HTML-escaped inside a black span.
        /// </summary>
        static CompletionItem NewCodeSnippetItem(string item, string tag, string description = "")
        {
            return new CompletionItem(item,
                new CommonImageSourceProvider(CommonImageKind.Snippet),
                new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\">{0}</span>", HtmlContentProvider.Escape(description))))
            {
                Tag = tag
            };
        }

        /// <summary>
        /// Three shapes: a non-empty title gives a bold title plus description and sets the tag. No
        /// title with an empty description gives a bare item. Otherwise the description alone is
        /// used. The tag is only applied in the titled case, so keyword items from
        /// BuildCustomSession carry no tag.
        /// </summary>
        static CompletionItem NewCompletionItem(string text, IImageSourceProvider image, string description = "", string title = "", object tag = null)
        {
            if (!string.IsNullOrEmpty(title))
            {
                return new CompletionItem(text, image, new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\"><b>{0}</b><br/>{1}</span>", HtmlContentProvider.Escape(title), HtmlContentProvider.Escape(description))))
                {
                    Tag = tag
                };
            }
            if (string.IsNullOrEmpty(description))
            {
                return new CompletionItem(text, image);
            }
            return new CompletionItem(text, image, new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\">{0}</span>", HtmlContentProvider.Escape(description))));
        }

       
        /// <summary>
        /// Adds the six keyword lists in fixed order. A name is added only if no item already has
        /// exactly that text (ordinal, case-sensitive comparison), so the first list holding a name
        /// wins. Each check scans all items added so far.
        /// </summary>
        static void BuildCustomSession(PostParseData parseData, ICompletionSession session)
        {
            // One bitmap is shared by every keyword item; each item wraps it in its own provider.
            var iconSource = new BitmapImage(new Uri("pack://application:,,,/Editor.Core;component/Resources/Icons/16x16/CodeSnippet.png", UriKind.RelativeOrAbsolute));

            foreach (IIntellisensePostItem item in parseData.LineKeywords)
            {
                if (session.Items.All(s => s.Text != item.Name))
                    session.Items.Add(NewCompletionItem(
                        text: item.Name,
                        image: new DirectImageSourceProvider(iconSource),
                        description: item.Description));
            }

            foreach (IIntellisensePostItem item in parseData.OverrideKeywords)
            {
                if (session.Items.All(s => s.Text != item.Name))
                    session.Items.Add(NewCompletionItem(
                        text: item.Name,
                        image: new DirectImageSourceProvider(iconSource),
                        description: item.Description));
            }

            foreach (IIntellisensePostItem item in parseData.OperatorKeywords)
            {
                if (session.Items.All(s => s.Text != item.Name))
                    session.Items.Add(NewCompletionItem(
                        text: item.Name,
                        image: new DirectImageSourceProvider(iconSource),
                        description: item.Description));
            }

            foreach (IIntellisensePostItem item in parseData.MathOperatorKeywords)
            {
                if (session.Items.All(s => s.Text != item.Name))
                    session.Items.Add(NewCompletionItem(
                        text: item.Name,
                        image: new DirectImageSourceProvider(iconSource),
                        description: item.Description));
            }

            foreach (IIntellisensePostItem item in parseData.LogicOperatorKeywords)
            {
                if (session.Items.All(s => s.Text != item.Name))
                    session.Items.Add(NewCompletionItem(
                        text: item.Name,
                        image: new DirectImageSourceProvider(iconSource),
                        description: item.Description));
            }

            foreach (IIntellisensePostItem item in parseData.BooleanOperatorKeywords)
            {
                if (session.Items.All(s => s.Text != item.Name))
                    session.Items.Add(NewCompletionItem(
                        text: item.Name,
                        image: new DirectImageSourceProvider(iconSource),
                        description: item.Description));
            }


        }

        /// <summary>
        /// Four fixed snippet entries. Each description starts with the lowercase abbreviation and
        /// a newline before the localized text, even for the "Scb" entry whose item text is
        /// capitalised.
        /// </summary>
        static void BuildCodeSnippetSession(ICompletionSession session)
        {
            session.Items.Add(NewCodeSnippetItem(
                    item: @"pbk",
                    tag: @"pbkSnippet",
                    description: "pbk \n" + Strings.ModuleStrings.PostBlockSnippetDescription));

            session.Items.Add(NewCodeSnippetItem(
                    item: "ocb",
                    tag: "ocbSnippet",
                    description: "ocb \n" + Strings.ModuleStrings.OutputCallBackSnippetDescription));

            session.Items.Add(NewCodeSnippetItem(
                    item: "mlyr",
                    tag: "mlyrSnippet",
                    description: "mlyr \n" + Strings.ModuleStrings.MachineLayerSnippetDescription));

            session.Items.Add(NewCodeSnippetItem(
                    item: "Scb",
                    tag: "scbSnippet",
                    description: "scb \n" + Strings.ModuleStrings.SetCallBackSnippetDescription));
        }

        /// <summary>
        /// Maps a snippet tag to its template. Any other tag returns false, which leaves the normal
        /// commit in place.
        /// </summary>
        static bool InsertCodeSnippet(string tag, IIntelliPromptSession session)
        {
            string insertString;
            switch (tag)
            {
                case "pbkSnippet":
                    insertString = PostQuickCodeProvider.PbkTemplate;
                    break;
                case "ocbSnippet":
                    insertString = PostQuickCodeProvider.OcbTemplate;
                    break;
                case "mlyrSnippet":
                    insertString = PostQuickCodeProvider.MlyrTemplate;
                    break;
                case "scbSnippet":
                    insertString = PostQuickCodeProvider.ScbTemplate;
                    break;
                default:
                    return false;
            }

            // Without a CodeDocumentViewModel there is nothing to insert through, so it returns
            // false and the item text is committed normally.
            var documentViewModel = session.View.SyntaxEditor.DataContext as CodeDocumentViewModel;
            if (documentViewModel == null) return false;

            // Deletes back to the start of the previous word, removing the typed abbreviation
            // before the template goes in.
            session.View.TextChangeActions.BackspaceToPreviousWord();
            SyntaxEditor editor = (session.View == null) ? documentViewModel.SyntaxEditor : session.View.SyntaxEditor;
            // The view model's CodeProvider receives the target editor and the raw template text.
            documentViewModel.CodeProvider(editor, insertString);

            // True tells SessionCommitting to cancel the commit, so the item text is not inserted
            // on top of the template.
            return true;
        }

        /// <summary>
        /// Lists parsed post blocks with the icon, title and filter tag chosen by their edit-time
        /// override state, then adds the four post block filters.
        /// </summary>
        void BuildPostBlockSession(PostParseData parseData, ICompletionSession session)
        {
            var systemPostBlockIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\SystemPostBlock16.png", UriKind.RelativeOrAbsolute));
            var systemPostBlockOverrideIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\SystemPostBlockOverride16.png", UriKind.RelativeOrAbsolute));
            var userPostBlockIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\UserPostBlock16.png", UriKind.RelativeOrAbsolute));
            var userPostBlockOverrideIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\UserPostBlockOverride16.png", UriKind.RelativeOrAbsolute));

            foreach (IIntellisensePostItem item in parseData.PostBlocks)
            {
                // The lookup uses exact name equality and takes the first match. A parsed post
                // block with no edit-time entry is left out of the list entirely.
                IIntellisensePostItem dbItem = debuggerManager.EditTimeBehavior.PostBlocks.FirstOrDefault(s => s.Name == item.Name);
                if (dbItem != null)
                {
                    string itemDesc = dbItem.Description;
                    // An override state other than these four adds nothing for that name.
                    switch (dbItem.Overrides)
                    {
                        case OverrideStates.System:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(systemPostBlockIconSource), description: itemDesc, title: Strings.ModuleStrings.SystemPostBlock, tag: "SystemPostblocks"));
                            break;
                        case OverrideStates.SystemOverride:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(systemPostBlockOverrideIconSource), description: itemDesc, title: Strings.ModuleStrings.SystemPostblockOverride, tag: "SystemPostblocksOverride"));
                            break;
                        case OverrideStates.User:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(userPostBlockIconSource), description: itemDesc, title: Strings.ModuleStrings.UserPostblock, tag: "UserPostblocks"));
                            break;
                        case OverrideStates.UserOverride:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(userPostBlockOverrideIconSource), description: itemDesc, title: Strings.ModuleStrings.UserPostblockOverride, tag: "UserPostblocksOverride"));
                            break;
                    }
                }
            }

            // The filters are added even when no item carries their tag; a toggle for an empty
            // category then shows nothing.
            CreateFilters(session, systemPostBlockIconSource, "SystemPostblocks", Strings.ModuleStrings.SystemPostBlock);
            CreateFilters(session, systemPostBlockOverrideIconSource, "SystemPostblocksOverride", Strings.ModuleStrings.SystemPostblockOverride);
            CreateFilters(session, userPostBlockIconSource, "UserPostblocks", Strings.ModuleStrings.UserPostblock);
            CreateFilters(session, userPostBlockOverrideIconSource, "UserPostblocksOverride", Strings.ModuleStrings.UserPostblockOverride);
        }
       
        /// <summary>
        /// Same scheme as BuildPostBlockSession, applied to tokens with the token icons, titles and
        /// tags.
        /// </summary>
        void BuildTokenSession(PostParseData parseData, ICompletionSession session)
        {
            var systemTokenIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\SystemToken16.png", UriKind.RelativeOrAbsolute));
            var systemTokenOverrideIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\SystemTokenOverride16.png", UriKind.RelativeOrAbsolute));
            var userTokenIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\UserToken16.png", UriKind.RelativeOrAbsolute));
            var userTokenOverrideIconSource = new BitmapImage(new Uri(@"pack://application:,,,/UXSharedResources;component\Icons\Bitmaps.PostResources\UserTokenOverride16.png", UriKind.RelativeOrAbsolute));

            foreach (IIntellisensePostItem item in parseData.Tokens)
            {
                // The name must match an entry in the edit-time token list, or the token is not
                // offered.
                IIntellisensePostItem dbItem = debuggerManager.EditTimeBehavior.Tokens.FirstOrDefault(s => s.Name == item.Name);
                if (dbItem != null)
                {
                    string itemDesc = dbItem.Description;
                    switch (dbItem.Overrides)
                    {
                        case OverrideStates.System:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(systemTokenIconSource), description: itemDesc, title: Strings.ModuleStrings.SystemToken, tag: "SystemToken"));
                            break;
                        case OverrideStates.SystemOverride:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(systemTokenOverrideIconSource), description: itemDesc, title: Strings.ModuleStrings.SystemTokenOverride, tag: "SystemTokenOverride"));
                            break;
                        case OverrideStates.User:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(userTokenIconSource), description: itemDesc, title: Strings.ModuleStrings.UserToken, tag: "UserToken"));
                            break;
                        case OverrideStates.UserOverride:
                            session.Items.Add(NewCompletionItem(text: item.Name, image: new DirectImageSourceProvider(userTokenOverrideIconSource), description: itemDesc, title: Strings.ModuleStrings.UserTokenOverride, tag: "UserTokenOverride"));
                            break;
                    }
                }
            }

            // Four token filter buttons, keyed by the same tag strings assigned to the items
            // above.
            CreateFilters(session, systemTokenIconSource, "SystemToken", Strings.ModuleStrings.SystemToken);
            CreateFilters(session, systemTokenOverrideIconSource, "SystemTokenOverride", Strings.ModuleStrings.SystemTokenOverride);
            CreateFilters(session, userTokenIconSource, "UserToken", Strings.ModuleStrings.UserToken);
            CreateFilters(session, userTokenOverrideIconSource, "UserTokenOverride", Strings.ModuleStrings.UserTokenOverride);
        }
      

        /// <summary>
        /// Runs when the user commits a selection; the sender is the session that raised the event.
        /// </summary>
        void SessionCommitting(object sender, CancelEventArgs e)
        {
            ICompletionSession session = (ICompletionSession)sender;
            // Unsubscribes immediately so a handler is never left attached to a session that has
            // already committed.
            session.Committing -= new System.EventHandler<CancelEventArgs>(SessionCommitting);
            // If another handler already cancelled the commit, or nothing is selected, the commit
            // is left alone.
            if (e.Cancel || session.Selection == null)
                return;

            var item = session.Selection.Item;
            // Untagged items, the keyword entries, commit their text normally.
            if (item.Tag == null) return;

            string tag = item.Tag.ToString();
            // Cancel becomes true only when a snippet template was inserted. Post block and token
            // tags fall to InsertCodeSnippet's default case and commit normally.
            e.Cancel = InsertCodeSnippet(tag, session);
        }
    }
}
