/*
 * Provides an editor language for post text on top of the SyntaxEditor language base. The
 * constructor registers the lexer, token tagger, parser, completion, quick info, outlining and
 * structure matching services, and also registers the language itself to receive document text
 * changes and pointer input. Keyword lists live in the debugger manager's edit-time behaviour.
 * When a post-analysed event arrives through the Prism event aggregator, the handler copies those
 * lists into the dynamic lexer's pattern groups. Typed trigger characters route to completion
 * builders that read backward from the caret and fill a filtering, case-insensitive session from
 * the same lists. A primary click in the indicator margin walks the clicked line's tokens and
 * toggles a breakpoint where IsBreakPointAllowed accepts a token key.
 */
#pragma warning disable 1591

namespace Editor.Common.SyntaxLanguages.MPNET
{
	using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Media.Imaging;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Analysis;
    using ActiproSoftware.Text.Implementation;
    using ActiproSoftware.Text.Lexing;
    using ActiproSoftware.Text.Lexing.Implementation;
    using ActiproSoftware.Text.Parsing;
    using ActiproSoftware.Text.Parsing.Implementation;
    using ActiproSoftware.Text.Tagging.Implementation;
    using ActiproSoftware.Windows.Controls.SyntaxEditor;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Indicators;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
    using ActiproSoftware.Windows.Input;
    using CodeExpert.Shared.Debugger;
    using CodeExpert.Shared.Events;
    using Editor.Common.SyntaxLanguages.MPNET.CodeOutlining;
    using Editor.Common.SyntaxLanguages.MPNET.CompletionProvider;
    using Editor.Common.SyntaxLanguages.MPNET.Lexer;
    using Editor.Common.SyntaxLanguages.MPNET.Matcher;
    using Editor.Common.SyntaxLanguages.MPNET.Parser;
    using Editor.Common.SyntaxLanguages.MPNET.QuickInfoProviders;
    using Editor.Common.SyntaxLanguages.MPNET.Token;
    using Prism.Events;

    /// <summary>
    /// Represents the CodeExpert Post syntax language.
    /// </summary>
    public class PostSyntaxLanguage : SyntaxLanguageBase, IEditorViewPointerInputEventSink
    {
        /// <summary>
        /// Holds the highlighting style registry and the classification types shared by the lexer
        /// and the tagger provider. GetHighlightingStyleRegistry returns this provider's registry,
        /// so all three use one set of styles.
        /// </summary>
        private readonly PostClassificationTypeProvider classificationTypeProvider;
        /// <summary>
        /// Kept in a field so OnPostEvent rewrites the pattern groups of the same lexer instance
        /// that is registered as the ILexer service.
        /// </summary>
        private readonly PostLexer postLexer;
        /// <summary>
        /// Used in the constructor to subscribe OnPostEvent to post events.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// Registers the post lexer, token tagger, parser, completion, quick info, outlining, block
        /// matching and the language's own text change and pointer sinks, with classification
        /// styles of the language's own; the keyword groups are filled each time the host's
        /// debugger reports that it has analysed the post.
        /// </summary>
        public PostSyntaxLanguage(IEventAggregator eventAggregator, DebuggerManager debuggerManager)
            : base("PostText")
        {
            // The debugger manager is stored before any service is built, because the completion
            // builders and the keyword refresh all read from its edit-time behaviour.
            this.eventAggregator = eventAggregator;
            this.DebuggerManager = debuggerManager;
            this.classificationTypeProvider = new PostClassificationTypeProvider(new HighlightingStyleRegistry());
            // Classification types are registered before the lexer and tagger provider receive the
            // provider, so they exist when those two are constructed.
            this.classificationTypeProvider.RegisterAll();
            this.postLexer = new PostLexer(this.classificationTypeProvider);

            // The field instance itself is registered, so the keyword updates made in OnPostEvent
            // change what the editor actually lexes.
            this.RegisterService<ILexer>(this.postLexer);
            // This service is registered under its concrete type as the key, not under an
            // interface.
            this.RegisterService(typeof(PostTokenTaggerProvider), new PostTokenTaggerProvider(this.classificationTypeProvider));
            // The parser and the completion provider both take the debugger manager, the same
            // source the private completion builders below read from.
            this.RegisterService<IParser>(new PostParser(debuggerManager));
            this.RegisterService<ICompletionProvider>(new PostCompletionProvider(debuggerManager));
            this.RegisterService<IQuickInfoProvider>(new PostQuickInfoProvider());
            // The outliner creates a new outlining source for each snapshot through the factory
            // lambda.
            this.RegisterService<IOutliner>(new TokenOutliner<PostOutliningSource>(snapshot => new PostOutliningSource(snapshot)));
            this.RegisterService<IStructureMatcher>(new ControlLayerStructureMatcher());
            // Registering the language as these two sinks routes text changes to
            // NotifyDocumentTextChanged and pointer presses to NotifyPointerPressed for documents
            // that use this language.
            this.RegisterService<IEditorDocumentTextChangeEventSink>(this);
            this.RegisterService<IEditorViewPointerInputEventSink>(this);
            // The lexer's dynamic keyword groups are refreshed only through this subscription,
            // each time a post-analysed event is published.
            this.eventAggregator.GetEvent<PostEvent>().Subscribe(this.OnPostEvent);
        }

        /// <summary>
        /// Gets the Debugger Manager.
        /// </summary>
        public DebuggerManager DebuggerManager { get; }

        /// <summary>
        /// Gets or sets a value indicating whether an IntelliPrompt session can appear for a new word.
        /// </summary>
        public bool CanShowCompletionListForNewWords { get; set; }

        /// <summary>
        /// Gets the Post Classification Type Provider.
        /// </summary>
        public PostClassificationTypeProvider PostClassificationTypeProvider => this.classificationTypeProvider;

        /// <summary>
        /// Returns the highlighting style registry.
        /// </summary>
        /// <returns></returns>
        public override IHighlightingStyleRegistry GetHighlightingStyleRegistry()
        {
            // Returns the registry the provider was created with in the constructor, which is the
            // one its classification types were registered into.
            return this.classificationTypeProvider.Registry;
        }

        /// <summary>
        /// Notifies the document that the text has changed.
        /// </summary>
        /// <param name="editor">The <see cref="SyntaxEditor"/>.</param>
        /// <param name="e">The associated <see cref="EditorSnapshotChangedEventArgs"/> instance containing the event data.</param>
        public override void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            // When the flag is set and a new word begins, only the general completion request
            // runs, and none of the character-specific lists below are considered.
            if (this.CanShowCompletionListForNewWords && e.IsTypedWordStart)
            {
                RequestIntelliPromptCompletionSession(editor);
            }
            else
            {
                // Each trigger character first closes every open IntelliPrompt session. This
                // matters because each Show method returns at once while a completion session is
                // still open.
                switch (e.TypedText)
                {
                    case ".":
                        editor.IntelliPrompt.CloseAllSessions();
                        this.ShowStateCompletionList(editor);
                        break;
                    case "[":
                        editor.IntelliPrompt.CloseAllSessions();
                        this.ShowIndexerCompletionList(editor);
                        break;
                    case "(":
                        editor.IntelliPrompt.CloseAllSessions();
                        this.ShowApiParameterCompletionList(editor);
                        break;
                    case " ":
                        // The whole end line is checked, not the typed text. For example, a space
                        // typed after 'x.Format =' makes the line end in '= ' and opens the list,
                        // but a space typed after 'x.Format' does not.
                        if (e.ChangedSnapshotRange.EndLine.Text.EndsWith("= ", StringComparison.OrdinalIgnoreCase))
                        {
                            editor.IntelliPrompt.CloseAllSessions();
                            this.ShowEqualSignCompletionList(editor);
                        }

                        break;

                    // A typed backslash asks for the general completion session, which still runs
                    // its own backward token check before opening anything.
                    case @"\":
                        RequestIntelliPromptCompletionSession(editor);
                        break;
                }

                // A backspace reports no typed text, so it is recognised by its change type.
                // Deleting a character requests the general completion session again.
                if (e.TypedText == null &&
                    e.TextChange.Type == TextChangeTypes.Backspace)
                {
                    RequestIntelliPromptCompletionSession(editor);
                }
            }
        }

        /// <summary>
        /// Notifies the document that the text is about to change.
        /// </summary>
        /// <param name="editor">The <see cref="SyntaxEditor"/>.</param>
        /// <param name="e">The associated <see cref="EditorSnapshotChangingEventArgs"/> instance containing the event data.</param>
        public override void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
        }

        /// <summary>
        /// Notifies the document when the active view has changed on its editor.
        /// </summary>
        /// <param name="editor">The <see cref="SyntaxEditor"/>.</param>
        /// <param name="e">The associated <see cref="EditorViewChangedEventArgs"/> instance containing the event data.</param>
        public override void NotifyActiveEditorViewChanged(SyntaxEditor editor, EditorViewChangedEventArgs e)
        {
        }

        /// <summary>
        /// Returns a value indicating if a token with the specified key supports breakpoints.
        /// </summary>
        public override bool IsBreakPointAllowed(string key)
        {
            // Matches the token key exactly and case-sensitively. Any key not listed, including
            // null, falls through to false. NotifyPointerPressed uses this to decide which tokens
            // can carry a breakpoint.
            switch (key)
            {
                case "KeywordApi":
                case "TokensUser":
                case "Identifier":
                case "KeywordLine":
                case "KeywordOperator":
                case "KeywordBlockEnd":
                case "TokensSystem":
                case "TokensOverrideSystem":
                case "KeywordAllTokenState":
                case "CallBackBlocksSystem":
                case "TokensOverrideUser":
                case "CallBackBlocksUser":
                case "CallBackBlocksOverride":
                case "PostBlocksOverrideUser":
                case "MachineLayerBlocksUser":
                case "PostBlocksSystem":
                case "PostBlocksUser":
                case "PostBlocksOverrideSystem":
                case "MachineLayerBlocksSystem":
                case "KeywordMachineLayerStart":
                case "MachineLayerBlocksOverride":
                case "KeywordOutputCallBackStart":
                case "KeywordPostBlockStart":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces a pattern group's patterns with one pattern per keyword name. An empty keyword
        /// list returns before Clear, so the group keeps its previous patterns instead of being
        /// emptied.
        /// </summary>
        private static void AssignDynamicLexicalPatternGroup(DynamicLexicalPatternGroup lexicalPatternGroup, IEnumerable<IIntellisensePostItem> keywords)
        {
            // An argument that is already a list is reused. The keywords are therefore enumerated
            // once for the Any check and once for the loop, rather than the source query running
            // twice.
            List<IIntellisensePostItem> tokenList = keywords as List<IIntellisensePostItem> ?? keywords.ToList();

            if (!tokenList.Any())
            {
                return;
            }

            lexicalPatternGroup.Patterns.Clear();

            // The Where filter runs lazily for each item. Each Contains check therefore sees the
            // patterns already added earlier in this same loop.
            foreach (DynamicLexicalPattern pattern in tokenList.Select(keyword => new DynamicLexicalPattern(keyword.Name)).Where(word => !lexicalPatternGroup.Patterns.Contains(word)))
            {
                lexicalPatternGroup.Patterns.Add(pattern);
            }
        }

        /// <summary>
        /// Set's the Lexica Pattern Group list for the coloring and highlighting of Post Language syntax.
        /// </summary>
        /// <param name="lexicalPatternGroup">Lexical Parent Group</param>
        /// <param name="keywords">Tokens to Add</param>
        /// <param name="overRideState">User,System,Other State</param>
        private static void AssignDynamicLexicalPatternGroup(DynamicLexicalPatternGroup lexicalPatternGroup, IEnumerable<IIntellisensePostItem> keywords, OverrideStates overRideState)
        {
            // Works like the overload above but keeps only keywords whose Overrides equals the
            // given state. The emptiness check runs on the whole list before filtering. A
            // non-empty list with no item in that state still clears the group and leaves it
            // empty.
            List<IIntellisensePostItem> tokenList = keywords as List<IIntellisensePostItem> ?? keywords.ToList();

            if (!tokenList.Any())
            {
                return;
            }

            lexicalPatternGroup.Patterns.Clear();

            // Filtering by override state happens before pattern creation, so keywords of other
            // states never reach the group.
            foreach (DynamicLexicalPattern pattern in tokenList.Where(keyword => keyword.Overrides == overRideState).Select(keyword => new DynamicLexicalPattern(keyword.Name)).Where(word => !lexicalPatternGroup.Patterns.Contains(word)))
            {
                lexicalPatternGroup.Patterns.Add(pattern);
            }
        }

        /// <summary>
        /// Creates a Intellisense  List Item Image.
        /// </summary>
        /// <param name="icon">Resource image name</param>
        /// <returns>Direct Image Source Provider for Intelli-Prompt</returns>
        private static DirectImageSourceProvider IntellisenseListItemImage(string icon)
        {
            // Builds a pack URI into the icon folder of the Editor.Core assembly. For example,
            // 'override.png' becomes the 16x16 override.png resource, which is wrapped for use as
            // a completion item image.
            return new DirectImageSourceProvider(new BitmapImage(new Uri("pack://application:,,,/Editor.Core;component/Resources/Icons/16x16/" + icon, UriKind.RelativeOrAbsolute)));
        }

        private static void RequestIntelliPromptCompletionSession(SyntaxEditor editor)
        {
            // Returns at once if a completion session is already open, so repeated triggers do not
            // stack sessions.
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            ITextSnapshotReader reader = editor.ActiveView.GetReader();

            // Determine whether to invoke code completion
            bool isStringState = false;

            // Walks tokens backward from the caret and never goes past the start of the current
            // line. The first token read while the reader is not on whitespace decides the result.
            while (!reader.IsAtSnapshotLineStart)
            {
                IToken currentToken = reader.ReadTokenReverse();

                // Ignore whitespace at the end of a line
                if (!reader.IsCharacterWhitespace)
                {
                    // Token ids are compared as raw numbers from the lexer. Any id in this list
                    // ends the method without completion. Any other id sets the flag that lets
                    // completion open.
                    switch (currentToken.Id)
                    {
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 30:
                        case 34:
                        case 37:
                        case 38:
                        case 69:
                        case 70:
                        case 71:
                        case 72:

                            // Do not invoke default code completion
                            return;

                        default:
                            isStringState = true;
                            break;
                    }
                }

                // The loop stops at the first accepted token. Steps that land on whitespace keep
                // walking backward.
                if (isStringState)
                {
                    break;
                }
            }

            // Do not start code completion if the current or previous token is not the identifier state
            if (!isStringState)
            {
                // Reaching the line start without deciding leaves the flag false. This happens,
                // for example, with the caret at column 0 or after only whitespace.
                return;
            }

            // The editor takes focus before the edit action is executed against its active view.
            editor.Focus();

            // Show default code completion
            IEditAction action = new RequestIntelliPromptCompletionSessionAction();

            // The action runs only if CanExecute allows it for the active view.
            if (action.CanExecute(editor.ActiveView))
            {
                editor.ActiveView.ExecuteEditAction(action);
            }
        }

        private static void SessionOpened(object sender, EventArgs e)
        {
            // Attached to every session made by CreateCompletionSession. A sender that is not a
            // CompletionSession, or a session with no items, is left unchanged.
            CompletionSession session = sender as CompletionSession;

            if (session == null)
            {
                return;
            }

            if (!session.Items.Any())
            {
                return;
            }

            // Auto-select the empty commit string because we don't want the first item selected
            ICompletionItem emptyCommitStringItem = session.Items[0];
            // Whichever item is first when the session opens gets a partial selection. Sorted
            // sessions are sorted before Open, so this is the first item in sorted order.
            session.Selection = new CompletionSelection(emptyCommitStringItem, CompletionSelectionState.Partial);
        }

        private static CompletionSession CreateCompletionSession()
        {
            // Sessions are case-insensitive, filter out items that do not match the typed text and
            // highlight the matched part. With CanCommitWithoutPopup off, a single match is still
            // shown in the popup rather than inserted directly.
            CompletionSession session = new CompletionSession
            {
                CanCommitWithoutPopup = false,
                CanFilterUnmatchedItems = true,
                CanHighlightMatchedText = true,
                MatchOptions = CompletionMatchOptions.IsCaseInsensitive,
            };

            // Every session shares the static SessionOpened handler, which sets the initial
            // selection once the session opens.
            session.Opened += SessionOpened;

            return session;
        }

        private void ShowStateCompletionList(SyntaxEditor editor)
        {
            // Called after a '.' is typed; like the other Show methods, it does nothing while a
            // completion session is already open.
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();
            ITextSnapshotReader reader = editor.ActiveView.GetReader();

            // Make sure the token to the left is an identifier
            IToken identifierToken;
            // If the line contains a dot, the reader moves back through the nearest dot left of
            // the caret and then reads the token before it. For example, in 'Api.' the token read
            // is 'Api'.
            string lineText = reader.SnapshotLine.Text;
            if (lineText.Contains("."))
            {
               reader.ReadCharacterReverseThrough('.');
                identifierToken = reader.ReadTokenReverse();
            }
            else
            {
                identifierToken = reader.ReadTokenReverse();
            }

            if (identifierToken == null)
            {
                return;
            }
            
            CompletionSession session = CreateCompletionSession();

            // TokenText is the text of the token the reader now sits on, which is the token just
            // read backward.
            string tokenText = reader.TokenText;

            PostParseData parseData;

            // The token before the dot picks the list. 'Api' and 'Python' take keyword lists from
            // a parse. Any other text is looked up as a token name in the debugger's edit-time
            // data.
            switch (tokenText)
            {
                case "Api":

                    // Empty text is parsed only to obtain the parse data's keyword lists. A null
                    // result, or one that is not post parse data, opens nothing.
                    parseData = this.Parse(string.Empty) as PostParseData;

                    if (parseData == null)
                    {
                        return;
                    }

                    // Drops any item named 'Api', compared ignoring case, so the list holds only
                    // the members offered after the dot.
                    foreach (IIntellisensePostItem keyWord in parseData.ApiKeywords.Where(item => string.Compare(item.Name, "Api", StringComparison.OrdinalIgnoreCase) != 0))
                    {
                        session.Items.Add(new CompletionItem(keyWord.Name, new CommonImageSourceProvider(CommonImageKind.StaticMethod), new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\">{0}</span>", keyWord.Description))));
                    }

                    break;

                case "Python":

                    parseData = this.Parse(string.Empty) as PostParseData;

                    // Returns when the line already contains 'Api.'. For example, 'Api.Python.'
                    // shows no Python list.
                    if (parseData == null || lineText.Contains("Api."))
                    {
                        return;
                    }

                    foreach (IIntellisensePostItem keyWord in parseData.PythonMathKeywords.Where(item => string.Compare(item.Name, "Python", StringComparison.OrdinalIgnoreCase) != 0))
                    {
                        session.Items.Add(new CompletionItem(keyWord.Name, new CommonImageSourceProvider(CommonImageKind.StaticMethod), new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\">{0}</span>", keyWord.Description))));
                    }

                    break;

                default:

                    // A known token name adds its states as text items. A null states list ends
                    // the method without opening a session, even though override items would
                    // otherwise have been added below.
                    if (this.DebuggerManager.EditTimeBehavior.FindTextToken(reader.TokenText) != null)
                    {
                        IList<IIntellisensePostItem> intellisensePostItems = this.DebuggerManager.EditTimeBehavior.FindTextTokenStates(reader.TokenText);

                        if (intellisensePostItems == null)
                        {
                            return;
                        }

                        if (intellisensePostItems.Count > 0)
                        {
                            foreach (IIntellisensePostItem keyWord in intellisensePostItems)
                            {
                                session.Items.Add(new CompletionItem(keyWord.Name, new CommonImageSourceProvider(CommonImageKind.Text), new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\">{0}</span>", keyWord.Description))));
                            }
                        }
                    }

                    // After ']' (the end of an indexer, as in 'Tok[1].') or after a known token
                    // name, the override keywords are appended, except those named 'description'
                    // or 'function' in any case.
                    if (tokenText == "]" || this.DebuggerManager.EditTimeBehavior.FindTextToken(reader.TokenText) != null)
                    {
                        var overRides = this.DebuggerManager.EditTimeBehavior.OverrideKeywords;
                        var image = IntellisenseListItemImage("override.png");

                        foreach (var item in overRides.Where(item => string.Compare(item.Name, "description", StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(item.Name, "function", StringComparison.OrdinalIgnoreCase) != 0)) 
                        { 
                            // Inserting at Count appends to the end of the list; the final order
                            // is set by SortItems before the session opens.
                            session.Items.Insert(session.Items.Count, new CompletionItem(item.Name, image));
                        }
                    }

                    break;
            }

            // Show the session
            if (session.Items.Count > 0)
            {
                // Sorting happens before Open, so the order items were added in does not matter,
                // and the first sorted item is the one SessionOpened partially selects.
                session.SortItems();
                session.Open(editor.ActiveView);
            }
        }

        private void ShowIndexerCompletionList(SyntaxEditor editor)
        {
            // Called after a '[' is typed, to list the index values known for the token before the
            // bracket.
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();

            ITextSnapshotReader reader = editor.ActiveView.GetReader();

            // Make sure the token to the left is a Token
            reader.ReadCharacterReverseThrough('[');

            // Reads the token before '['. For example, in 'Speed[' the token is 'Speed', and its
            // text is what the debugger is asked about.
            var identifierToken = reader.ReadTokenReverse();
            
            if (identifierToken == null)
            {
                return;
            }
            
            // Continues only when the lookup returns a non-null IList of strings. Any other
            // result, including null, stops here.
            if (!(this.DebuggerManager.EditTimeBehavior.FindIndexerValuesForToken(reader.TokenText) is IList<string> intellisensePostItems))
            {
                return;
            }
            
            CompletionSession session = CreateCompletionSession();

            // Items keep the order the debugger returned, because this list is not sorted before
            // it opens.
            var image = IntellisenseListItemImage("indexer.png");
            foreach (string name in intellisensePostItems)
            {
                session.Items.Add(new CompletionItem(name, image));
            }

            session.Open(editor.ActiveView);
        }

        private void ShowApiParameterCompletionList(SyntaxEditor editor)
        {
            // Called after a '(' is typed, to offer parameters for Api calls.
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();

            ITextSnapshotReader reader = editor.ActiveView.GetReader();
            string lineText = reader.SnapshotLine.Text;
            IToken identifierToken = null;

            // On a line with a dot, the token before the nearest dot left of the caret is taken,
            // for example 'Api' in 'Api.Buffer('. Without a dot, the reader goes back through '('
            // and keeps reading tokens backward until a token has id 2 or 12, or none is left.
            if (lineText.Contains("."))
            {
                reader.ReadCharacterReverseThrough('.');
                identifierToken = reader.ReadTokenReverse();
            }
            else if (lineText.Contains("("))
            {
                reader.ReadCharacterReverseThrough('(');
                identifierToken = reader.ReadTokenReverse();

                while (identifierToken != null && identifierToken.Id != 2)
                {
                    if (identifierToken.Id == 12)
                    {
                        break;
                    }

                    identifierToken = reader.ReadTokenReverse();
                }
            }

            if (identifierToken == null)
            {
                return;
            }
            
            CompletionSession session = CreateCompletionSession();

            // Only 'Api' as the current token text leads to a list. For any other token the
            // session stays empty and is never opened.
            if (reader.TokenText == "Api")
            {
                if (!(this.Parse(string.Empty) is PostParseData parseData))
                {
                    return;
                }

                // The line is tested by substring in this order. A line containing both 'JobSetup'
                // and 'Buffer' therefore gets only the JobSetup list.
                if (lineText.Contains("JobSetup"))
                {
                    // JobSetup items come from the parse data with descriptions. The later
                    // branches read straight from the debugger's edit-time behaviour and show only
                    // names with an icon.
                    foreach (IIntellisensePostItem keyWord in parseData.ApiJobSetupParameterKeywords.Where(item => string.Compare(item.Name, "Api", StringComparison.OrdinalIgnoreCase) != 0))
                    {
                        session.Items.Add(new CompletionItem(keyWord.Name, new CommonImageSourceProvider(CommonImageKind.StaticMethod), new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\">{0}</span>", keyWord.Description))));
                    }
                }
                else if (lineText.Contains("Buffer"))
                {
                    var parameters = this.DebuggerManager.EditTimeBehavior.ApiBufferParameterKeywords;
                    var image = IntellisenseListItemImage("override.png");
                    // Buffer and Subprogram parameters drop entries named 'description' or
                    // 'function', ignoring case.
                    foreach (var item in parameters.Where(item => string.Compare(item.Name, "description", StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(item.Name, "function", StringComparison.OrdinalIgnoreCase) != 0))
                    {
                        session.Items.Insert(session.Items.Count, new CompletionItem(item.Name, image));
                    }
                }
                else if (lineText.Contains("Subprogram"))
                {
                    var parameters = this.DebuggerManager.EditTimeBehavior.ApiSubprogramParameterKeywords;
                    var image = IntellisenseListItemImage("override.png");
                    foreach (var item in parameters.Where(item => string.Compare(item.Name, "description", StringComparison.OrdinalIgnoreCase) != 0 && string.Compare(item.Name, "function", StringComparison.OrdinalIgnoreCase) != 0))
                    {
                        session.Items.Insert(session.Items.Count, new CompletionItem(item.Name, image));
                    }
                }
                else if (lineText.Contains("AxisCombo"))
                {
                    var parameters = this.DebuggerManager.EditTimeBehavior.ApiAxisComboKeywords;
                    var image = IntellisenseListItemImage("override.png");
                    // AxisCombo and component-ID navigation lists are added unfiltered.
                    foreach (var item in parameters)
                    {
                        session.Items.Insert(session.Items.Count, new CompletionItem(item.Name, image));
                    }
                }
                else if (lineText.Contains("GetRelatedComponentID"))
                {
                    var parameters = this.DebuggerManager.EditTimeBehavior.ApiComponentIDNavigationKeywords;
                    var image = IntellisenseListItemImage("override.png");
                    foreach (var item in parameters)
                    {
                        session.Items.Insert(session.Items.Count, new CompletionItem(item.Name, image));
                    }
                }
            }

            if (session.Items.Count > 0)
            {
                session.SortItems();
                session.Open(editor.ActiveView);
            }
        }

        private void ShowEqualSignCompletionList(SyntaxEditor editor)
        {
            // Called after a space that leaves the line ending in '= ', to offer values for the
            // assignment.
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();

            ITextSnapshotReader reader = editor.ActiveView.GetReader();

            // Make sure the token to the left is an identifier
            IToken identifierToken = null;
            string lineText = reader.SnapshotLine.Text;

            // Only lines containing a dot qualify. The reader moves back using the dot and then
            // reads the next token forward. If no token is found, nothing opens.
            if (lineText.Contains("."))
            {
                reader.ReadTextReverse('.');
                identifierToken = reader.ReadToken();
            }

            if (identifierToken == null)
            {
                return;
            }
            
            CompletionSession session = CreateCompletionSession();

            if (!(this.Parse(string.Empty) is PostParseData parseData))
            {
                return;
            }

            // Any line containing 'Format', for example 'x.Format = ', gets the formats list with
            // descriptions. Other lines leave the session empty, and it is not opened.
            if (lineText.Contains("Format"))
            {
                foreach (IIntellisensePostItem keyWord in this.DebuggerManager.EditTimeBehavior.Formats)
                {
                    session.Items.Add(new CompletionItem(keyWord.Name, new CommonImageSourceProvider(CommonImageKind.Text), new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\">{0}</span>", keyWord.Description))));
                }

                // Sorting is applied only in this branch, the only one that adds items.
                session.SortItems();
            }

            // Show the session
            if (session.Items.Count > 0)
            {
                session.Open(editor.ActiveView);
            }
        }

        /// <summary>
        /// Runs the language's parser on the text; the post parser takes its keyword lists from
        /// the debugger, not from the text.
        /// </summary>
        private IParseData Parse(string text)
        {
            // A temporary document using this language is built so the parse request can carry a
            // snapshot. If no parser service is registered, the null-conditional call makes this
            // return null.
            var document = new CodeDocument { Language = this };
            document.SetText(text);
            return this.GetService<IParser>()?.Parse(new ParseRequest(this, document.CurrentSnapshot, document));
        }

        #region Event Aggregator Handlers

        /// <summary>
        /// On the post event handler.
        /// </summary>
        /// <param name="postEventArgs">The <see cref="PostEventArgs"/> instance containing the event data.</param>
        private void OnPostEvent(PostEventArgs postEventArgs)
        {
            try
            {
                // Only PostAnalyzed events change anything; every other event type is ignored.
                if (postEventArgs.Type == PostEventType.PostAnalyzed)
                {
                    // The change batch groups all pattern edits, so the lexer treats them as one
                    // change when the batch is disposed at the end of the using block.
                    using (postLexer.CreateChangeBatch())
                    {
                        foreach (DynamicLexicalState lexicalState in this.postLexer.LexicalStates)
                        {
                            // Only the groups of the 'Default' lexical state are refreshed; other
                            // states keep their patterns.
                            if (lexicalState.Key == "Default")
                            {
                                foreach (DynamicLexicalPatternGroup lexicalPatternGroup in lexicalState.LexicalPatternGroups)
                                {
                                    // Groups are matched by token key, and a key with no case here
                                    // keeps its existing patterns. The token, format and
                                    // post-block lists are each split across several groups by
                                    // every item's override state.
                                    switch (lexicalPatternGroup.TokenKey)
                                    {
                                        case "KeywordLine":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.LineKeywords);
                                            break;

                                        case "KeywordOperator":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.OperatorKeywords);
                                            break;

                                        case "KeywordOverride":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.OverrideKeywords);
                                            break;

                                        case "KeywordMathOperator":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.MathOperatorKeywords);
                                            break;

                                        case "KeywordLogic":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.LogicOperatorKeywords);
                                            break;

                                        case "KeywordBoolean":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.BooleanOperatorKeywords);
                                            break;

                                        case "KeywordApi":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.ApiKeywords);
                                            break;

                                        case "KeywordPythonMath":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.PythonMathKeywords);
                                            break;

                                        case "KeywordApiJobSetupParameter":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.ApiJobSetupParameterKeywords);
                                            break;

                                        case "KeywordApiBufferParameter":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.ApiBufferParameterKeywords);
                                            break;

                                        case "TokensSystem":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.Tokens, OverrideStates.System);
                                            break;

                                        case "TokensUser":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.Tokens, OverrideStates.User);
                                            break;

                                        case "TokensOverrideSystem":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.Tokens, OverrideStates.Override);
                                            break;

                                        case "TokensOverrideUser":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.Tokens, OverrideStates.OverrideUser);
                                            break;

                                        case "FormatsSystem":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.Formats, OverrideStates.System);
                                            break;

                                        case "FormatsUser":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.Formats, OverrideStates.User);
                                            break;

                                        case "FormatsOverride":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.Formats, OverrideStates.Override);
                                            break;

                                        case "PostBlocksSystem":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.PostBlocks, OverrideStates.System);
                                            break;

                                        case "PostBlocksUser":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.PostBlocks, OverrideStates.User);
                                            break;

                                        case "PostBlocksOverrideSystem":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.PostBlocks, OverrideStates.Override);
                                            break;

                                        case "PostBlocksOverrideUser":
                                            AssignDynamicLexicalPatternGroup(lexicalPatternGroup, this.DebuggerManager.EditTimeBehavior.PostBlocks, OverrideStates.OverrideUser);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Event Sink Implementation

        void IEditorViewPointerInputEventSink.NotifyPointerPressed(IEditorView editorView, InputPointerButtonEventArgs e)
        {
            // Only primary-button presses that no other handler has already marked handled are
            // considered.
            if (e == null ||
                e.Handled ||
                e.ButtonKind != InputPointerButtonKind.Primary)
            {
                return;
            }

            // The pointer position is taken relative to the view's visual element before
            // hit-testing the editor.
            IHitTestResult hit = editorView.SyntaxEditor.HitTest(e.GetPosition(editorView.VisualElement));

            // Reacts only to clicks in the margin keyed 'Indicator' that land on a view line.
            if ((hit.Type == HitTestResultType.ViewMargin) &&
                (hit.ViewMargin.Key == "Indicator") &&
                (hit.ViewLine != null))
            {
                ITextViewLine clickedLine = hit.ViewLine;

                if (clickedLine == null)
                {
                    return;
                }

                // The reader starts at the clicked view line and is moved to the start of its
                // snapshot line, because a wrapped view line can begin partway through a snapshot
                // line.
                ITextSnapshotReader reader = clickedLine.SnapshotRange.Snapshot.GetReader(clickedLine.StartOffset);

                if (!reader.IsAtSnapshotLineStart)
                {
                    reader.GoToCurrentSnapshotLineStart();
                }

                // Scans tokens from the line start. Tokens on a view line ending in '_' are
                // skipped, and scanning continues onto the next line. For example, with 'a = 1 +
                // _' followed by '2', the breakpoint lands on the '2' line, provided one of its
                // token keys is allowed.
                while (!reader.IsAtSnapshotEnd)
                {
                    IToken clickedToken = reader.Token;

                    // The view line is looked up at the reader's current position, which changes
                    // as scanning crosses into continued lines.
                    ITextViewLine clickViewLine = editorView.SyntaxEditor.ActiveView.GetViewLine(reader.Position);

                    if (IsBreakPointAllowed(clickedToken.Key) && !clickViewLine.Text.EndsWith("_", StringComparison.OrdinalIgnoreCase))
                    {
                        // The range spans the current snapshot line's text from its start offset
                        // to its end offset, in the active view's snapshot.
                        TextSnapshotRange? range = new TextSnapshotRange(editorView.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot, reader.SnapshotLine.TextRange.StartOffset, reader.SnapshotLine.TextRange.EndOffset);

                        // A breakpoint is toggled only when that snapshot's document is an
                        // IEditorDocument. Toggle adds a breakpoint on a free range and removes
                        // one already there, so a second click clears it.
                        if (editorView.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot.Document is IEditorDocument document)
                        {
                            var tag = new BreakpointIndicatorTag { IsEnabled = true };

                            document.IndicatorManager.Breakpoints.Toggle(new TextSnapshotRange(editorView.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot, range.Value.StartOffset, 
                                range.Value.EndOffset), tag);
                        }

                        // Returns after the first allowed token whether or not the document cast
                        // succeeded, so one click affects at most one line.
                        return;
                    }
                    else
                    {
                        // Moves to the next token while still inside the line, or past the end of
                        // a line ending in '_'.
                        if (!reader.IsAtSnapshotLineEnd ||
                            clickViewLine.Text.EndsWith("_", StringComparison.OrdinalIgnoreCase))
                        {
                            reader.GoToNextToken();
                        }
                        else
                        {
                            // At the end of a line not ending in '_', with no allowed token found,
                            // the scan stops and no breakpoint is set.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The remaining pointer notifications are required by the sink interface and do nothing in
        /// this language.
        /// </summary>
        void IEditorViewPointerInputEventSink.NotifyPointerEntered(IEditorView view, InputPointerEventArgs e)
        {
        }

        void IEditorViewPointerInputEventSink.NotifyPointerHovered(IEditorView view, InputPointerEventArgs e)
        {
        }

        void IEditorViewPointerInputEventSink.NotifyPointerExited(IEditorView view, InputPointerEventArgs e)
        {
        }

        void IEditorViewPointerInputEventSink.NotifyPointerMoved(IEditorView view, InputPointerEventArgs e)
        {
        }

        void IEditorViewPointerInputEventSink.NotifyPointerReleased(IEditorView view, InputPointerButtonEventArgs e)
        {
        }

        void IEditorViewPointerInputEventSink.NotifyPointerWheel(IEditorView view, InputPointerWheelEventArgs e)
        {
        }

        #endregion
    }
}
