/*
 * Defines a VBScript editing language for the Actipro SyntaxEditor by wiring a lexer, token
 * tagger, parser, completion, quick info and outliner into one language object. The constructor
 * first builds a private highlighting registry and its classification types, then fills the shared
 * IntellisenseManager's Functions, Constants and Classes lists from hard-coded item tables. Only
 * after those steps does it register the language services, so the parser receives a manager whose
 * lists are already populated. At edit time the editor calls back into NotifyDocumentTextChanged,
 * which chooses between opening a completion list and showing a call prototype. The prototype tip
 * finds the word before a typed '(' and looks it up in the same IntellisenseManager that
 * BuildIntellisense filled.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Common.SyntaxLanguages.MastercamVBScript.CodeOutlining;
using Editor.Common.SyntaxLanguages.MastercamVBScript.CompletionProvider;
using Editor.Common.SyntaxLanguages.MastercamVBScript.QuickInfoproviders;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Parser;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Token;
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript
{
    /// <summary>
    /// Language object that the editor consults for every per-language service. Besides being the
    /// service container, it registers itself as the text-change sink, so one instance both
    /// supplies the services and reacts to typing. The state it shares with its services is the
    /// IntellisenseManager passed in and the classification provider created in the constructor.
    /// </summary>
    public class MastercamVBScriptSyntaxLanguage : SyntaxLanguageBase
    {
        /// <summary>
        /// Shared description for the six pocket-style constants in BuildIntellisense, which use
        /// this literal instead of a VBScriptAPI member. The text is passed through unchanged as
        /// the item description.
        /// </summary>
        private const string StringConstantDescription = "/s:String";
        /// <summary>
        /// When true, NotifyDocumentTextChanged asks for a completion list as soon as a new word
        /// starts. It is an auto-property, so it starts false; until a caller sets it, completion
        /// is requested only on Backspace. The value is read on every text change, so flipping it
        /// takes effect on the next keystroke without rebuilding anything.
        /// </summary>
        public bool CanShowCompletionListForNewWords { get; set; }
        /// <summary>
        /// Supplied by the caller and never replaced. BuildIntellisense appends to its Functions,
        /// Constants and Classes lists, the parser receives the same instance, and
        /// ShowFunctionPrototype reads from it through FindTextToken. Each constructor call appends
        /// a full set of entries, and nothing in this class clears or deduplicates them, so several
        /// languages built on one manager each add their own copy.
        /// </summary>
        public IntellisenseManager IntellisenseManager { get; }
        /// <summary>
        /// Owns the highlighting registry that this language hands to the editor. The same instance
        /// is given to the lexer and the token tagger, so the classification types those services
        /// emit resolve to styles in this registry.
        /// </summary>
        public MastercamVBScriptClassificationTypeProvider MastercamVBScriptClassificationTypeProvider { get; }

        /// <summary>
        /// Fills the shared intellisense lists with the VBScript functions, constants, classes,
        /// operators and words, and registers the VBScript lexer, token tagger, parser, completion,
        /// quick info, outlining and itself as the sink of text changes, with classification
        /// styles of the language's own.
        /// </summary>
        public MastercamVBScriptSyntaxLanguage(IntellisenseManager intellisenseManager)
            : base(nameof(LanguageKey.MastercamVBScriptDocument))
        {
            // Stored before BuildIntellisense runs, because that method writes through this
            // property and would otherwise dereference null.
            IntellisenseManager = intellisenseManager;
            // A fresh HighlightingStyleRegistry per language instance keeps this language's styles
            // apart from any other registry. GetHighlightingStyleRegistry later returns this exact
            // registry.
            MastercamVBScriptClassificationTypeProvider = new MastercamVBScriptClassificationTypeProvider(new HighlightingStyleRegistry());
            // Runs before the lexer and the token tagger are created below, so the classification
            // types already exist when those services are handed the provider.
            MastercamVBScriptClassificationTypeProvider.RegisterAll();
            // Fills the manager's lists here, ahead of the parser construction a few lines down.
            // That way the parser is handed a manager that already holds every function, constant,
            // class, operator and word entry.
            BuildIntellisense();

            // The lexer turns text into tokens whose ids RequestIntelliPromptCompletionSession
            // later inspects. It classifies them through the shared provider.
            this.RegisterService<ILexer>(new MastercamVBScriptLexer(MastercamVBScriptClassificationTypeProvider));
            // Registered under the provider's concrete type rather than an interface key, so a
            // lookup must ask for MastercamVBScriptTokenTaggerProvider itself to find it.
            this.RegisterService(typeof(MastercamVBScriptTokenTaggerProvider), new MastercamVBScriptTokenTaggerProvider(MastercamVBScriptClassificationTypeProvider));
            // The parser gets the same IntellisenseManager that was just filled. Whatever it reads
            // from the manager therefore matches the lists used by quick info and by the prototype
            // tip.
            this.RegisterService<IParser>(new XVBScriptParser(intellisenseManager));
            // Completion service used when RequestIntelliPromptCompletionSessionAction runs in
            // RequestIntelliPromptCompletionSession.
            this.RegisterService<ICompletionProvider>(new MastercamVBScriptCompletionProvider());
            this.RegisterService<IQuickInfoProvider>(new MastercamVBScriptQuickInfoProvider());
            // The outliner builds a new VBScriptOutliningSource for each snapshot it is asked
            // about through this factory lambda, so no outlining state carries over between
            // snapshots.
            this.RegisterService<IOutliner>(new TokenOutliner<VBScriptOutliningSource>(snapshot => new VBScriptOutliningSource(snapshot)));
            // Registering this instance as the sink is what makes the editor call
            // NotifyDocumentTextChanged, NotifyDocumentTextChanging and
            // NotifyActiveEditorViewChanged. Without it, none of the typing-driven completion or
            // prototype behaviour below would run.
            this.RegisterService<IEditorDocumentTextChangeEventSink>(this);
        }

        /// <summary>
        /// Makes the editor resolve classification styles from the registry built in the
        /// constructor rather than from a default registry, so the types registered by RegisterAll
        /// get their styles.
        /// </summary>
        public override IHighlightingStyleRegistry GetHighlightingStyleRegistry()
        {
            // The same registry object created in the constructor, so styles added to it after
            // construction are seen here too.
            return MastercamVBScriptClassificationTypeProvider.Registry;
        }

        /// <summary>
        /// Decides what IntelliPrompt does after each edit, and the first branch that matches wins.
        /// With the flag set, a keystroke that starts a word asks for completion and skips the
        /// switch entirely. Otherwise, if the change carries typed text, only "." and "(" act; any
        /// other typed text, such as a plain letter while the flag is off, does nothing. Only when
        /// the change has no typed text does a Backspace ask for completion. Any change with no
        /// typed text that is not a Backspace is ignored.
        /// </summary>
        public override void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            // Short-circuit order matters: IsTypedWordStart is only consulted when the flag is
            // true, and a match here bypasses the "." and "(" handling below.
            if (CanShowCompletionListForNewWords && e.IsTypedWordStart)
                RequestIntelliPromptCompletionSession(editor);
            else if (e.TypedText != null)
            {
                // The switch has only two cases and no default, so any typed text other than "."
                // and "(" leaves open sessions as they are.
                switch (e.TypedText)
                {
                    // A dot only dismisses open popups; no member list is opened for it here.
                    case ".":
                        // Closes every session kind, so an open completion list or quick info tip
                        // disappears as soon as the dot is typed.
                        editor.IntelliPrompt.CloseAllSessions();
                        break;
                    // An opening parenthesis swaps any open popup for the call prototype of the
                    // word before it.
                    case "(":
                        // Closing sessions first means the completion-session guard at the top of
                        // ShowFunctionPrototype finds no completion session on this path and lets
                        // the tip be shown.
                        editor.IntelliPrompt.CloseAllSessions();
                        // Reads the word before the '(' and shows its prototype at the caret, if
                        // the manager knows that word and it has a prototype.
                        ShowFunctionPrototype(editor);
                        break;
                }
            }
            else if (e.TextChange.Type == TextChangeTypes.Backspace)
                RequestIntelliPromptCompletionSession(editor);
        }

        /// <summary>
        /// Required by the sink interface; changes are only acted on after they are applied, in
        /// NotifyDocumentTextChanged.
        /// </summary>
        public override void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
            // Do nothing...
        }

        /// <summary>
        /// Required by the sink interface; switching views starts no IntelliPrompt work.
        /// </summary>
        public override void NotifyActiveEditorViewChanged(SyntaxEditor editor, EditorViewChangedEventArgs e)
        {
            // Do nothing...
        }

        /// <summary>
        /// Walks tokens backward from the caret on the current line and opens completion only when
        /// the nearest non-whitespace token is a word whose id is not one of the three excluded
        /// below. Example: on the line "  Dim x" with the caret after x, the first token read is
        /// "x", it is not whitespace and its id is not excluded, so completion is requested. With
        /// the caret at the start of a line, or after nothing but spaces, no word is found and
        /// nothing opens. It is static because it uses only the editor it is given.
        /// </summary>
        private static void RequestIntelliPromptCompletionSession(SyntaxEditor editor)
        {
            // If a session is already active, don't start another one...
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
                return;

            // Show an IntelliPrompt only if the user is on the same line as a complete, non-whitespace word...
            ITextSnapshotReader reader = editor.ActiveView.GetReader();
            // Set only when a qualifying token is met; staying false means the whole run back to
            // the line start was whitespace.
            bool foundWord = false;
            // The scan never crosses into the previous line: it stops at the line start even when
            // no token has been examined, which is the case when the caret sits in column zero.
            while (!reader.IsAtSnapshotLineStart)
            {
                // Steps the reader back over one whole token, so the check below looks at the
                // character at the reader's new position rather than at the caret.
                IToken token = reader.ReadTokenReverse();
                // Whitespace tokens are skipped and the loop keeps reading further back. The first
                // non-whitespace token decides the outcome on its own.
                if (!reader.IsCharacterWhitespace)
                {
                    // Filters on the lexer's numeric token id, so the outcome depends on the id
                    // values the registered lexer assigns.
                    switch (token.Id)
                    {
                        // Tokens with any of these three ids end the method with no completion
                        // session, even though they are not whitespace.
                        case 26:
                        case 29:
                        case 30:
                            // Returns from the whole method, not just the switch, so foundWord is
                            // never set for these ids.
                            return;
                    }
                    // Any other non-whitespace token counts as a word.
                    foundWord = true;
                    // Leaves the loop after the first non-whitespace token, so only the token
                    // nearest the caret is examined.
                    break;
                }
            }

            // Reached when the loop hit the line start having seen only whitespace, or when it
            // never ran because the caret was already at the line start.
            if (!foundWord)
                return;

            // The editor gets focus before the edit action runs.
            editor.Focus();
            // Completion is started through the editor's edit action rather than by building a
            // session here, so the registered ICompletionProvider supplies the list.
            IEditAction action = new RequestIntelliPromptCompletionSessionAction();
            // If the action reports it cannot run in the active view, the method ends quietly with
            // no session.
            if (action.CanExecute(editor.ActiveView))
                editor.ActiveView.ExecuteEditAction(action);
        }

        /// <summary>
        /// Shows the prototype of the identifier just before a typed '(' as a quick info tip at the
        /// caret. Example: after typing "AskColor(", the reader moves back past the '(' and reads
        /// the token "AskColor". FindTextToken then returns its item, whose prototype "(Color As
        /// Integer) As Boolean" becomes the tip text. Words whose prototype is empty, such as
        /// ClearMenu, any constant, operator or keyword entry, produce no tip.
        /// </summary>
        private void ShowFunctionPrototype(SyntaxEditor editor)
        {
            // If a session is already active, don't start another one...
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
                return;

            // The editor gets focus before the quick info session is opened.
            editor.Focus();
            // The reader starts at the caret in the active view, which sits just after the '('
            // that was typed.
            ITextSnapshotReader reader = editor.ActiveView.GetReader();

            // Moves back through the '(' so the next reverse read returns the token before the
            // parenthesis rather than the parenthesis itself.
            reader.ReadCharacterReverseThrough('(');

            // Null means there is no token before the '(', for example when it is the first
            // character of the document; there is then nothing to look up.
            if (reader.ReadTokenReverse() == null)
                return;

            // The cast with "as" yields null when FindTextToken returns nothing, or returns an
            // object of another type, so both cases take the early return below.
            MastercamVBScriptSyntaxLanguageItem function = IntellisenseManager.FindTextToken(reader.TokenText) as MastercamVBScriptSyntaxLanguageItem;
            // Items built with an empty prototype string have length zero and end here, so no
            // empty tip is shown for them.
            if (function == null || function.Prototype.Length <= 0)
                return;

            // A new session is built on every call and is not stored, so this class keeps no
            // reference to tips it has opened.
            QuickInfoSession quickInfoSession = new QuickInfoSession();
            // Escaping the prototype before wrapping it as HTML content keeps characters in it
            // from being read as markup, so the text appears exactly as written in the item table.
            HtmlContentProvider contentProvider = new HtmlContentProvider(HtmlContentProvider.Escape(function.Prototype));
            quickInfoSession.Content = contentProvider.GetContent();
            // A zero-length range at the caret anchors the tip to the caret position rather than
            // to the word that was looked up.
            quickInfoSession.Open(editor.ActiveView, new TextRange(editor.ActiveView.Selection.CaretOffset));
        }

        /// <summary>
        /// Populates the manager's three lists from five local tables. Functions, operators and
        /// words all go into Functions, constants into Constants, and classes into Classes. Each
        /// entry is re-created from its Name, Description and Prototype rather than added as the
        /// table element itself. Entries are appended in table order and never checked against what
        /// the lists already hold, so calling this twice doubles every list.
        /// </summary>
        private void BuildIntellisense()
        {
            // Function entries: name, description text from a VBScriptAPI member, and the
            // prototype string that ShowFunctionPrototype displays after "(" is typed. An entry
            // with "" as its prototype gets no tip. The prototype text is shown verbatim after
            // HTML escaping, so whatever is written here is exactly what the user sees.
            MastercamVBScriptSyntaxLanguageItem[] functions =
            {
                new MastercamVBScriptSyntaxLanguageItem("AddArcPoint", VBScriptAPI.AddArcPoint, "(Xpos As Double, Ypos As Double, Zpos As Double, ArcRadius As Double, StartAngle As Double, SweepAngle As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("AddCurrentEntToGroup", VBScriptAPI.AddCurrentEntToGroup, "(String GroupName)"),
                new MastercamVBScriptSyntaxLanguageItem("AddDrillPoint", VBScriptAPI.AddDrillPoint, "(X As Double, Y As Double, Z As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("AddDrillPointToDepth", VBScriptAPI.AddDrillPointToDepth, "(X As Double, Y As Double, Z As Double, Depth As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("AskAngle", VBScriptAPI.AskAngle, "Angle As Double As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskColor", VBScriptAPI.AskColor, "(Color As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskExcelString", VBScriptAPI.AskExcelString, "(Cell As String, GetValue As String) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskExcelNumber", VBScriptAPI.AskExcelNumber, "(Cell As String, GetValue As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskExcelValue", VBScriptAPI.AskExcelValue, "(Cell As String, GetValue As Double) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskForChain", VBScriptAPI.AskForChain, "(Prompt As String) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskForEntity", VBScriptAPI.AskForEntity, "(Prompt As String, EntityIds As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskForFileName", VBScriptAPI.AskForFileName, "(Default As String, Access Mode As String, File Name As String) As Bool"),
                new MastercamVBScriptSyntaxLanguageItem("AskLevel", VBScriptAPI.AskLevel, "(Level As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskNumber", VBScriptAPI.AskNumber, "(Prompt As String, LBound As Integer, UBound As Integer, Value As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskPoint", VBScriptAPI.AskPoint, "(Point As McPt) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskString", VBScriptAPI.AskString, "(Prompt As String, Default As String) As String"),
                new MastercamVBScriptSyntaxLanguageItem("AskValue", VBScriptAPI.AskValue, "(Prompt As String,LBound As Double, UBound As Double, Value As Double) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("AskYesNo", VBScriptAPI.AskYesNo, "(Question As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("AskYesNoCancel", VBScriptAPI.AskYesNoCancel, "(Question As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("ChainAll", VBScriptAPI.ChainAll, "(ClosedOnly As Boolean, ZeroOnly As Boolean, LevelNumber As Integer, LevelName As String) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("ChangeMachineType", VBScriptAPI.ChangeMachineType, "(Module Type As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("ClearMenu", VBScriptAPI.ClearMenu, ""),
                new MastercamVBScriptSyntaxLanguageItem("ClearMenuAndPrompts", VBScriptAPI.ClearMenuAndPrompts, ""),
                new MastercamVBScriptSyntaxLanguageItem("ClearParameters", VBScriptAPI.ClearParameters, ""),
                new MastercamVBScriptSyntaxLanguageItem("ClearPromptLines", VBScriptAPI.ClearPromptLines, ""),
                new MastercamVBScriptSyntaxLanguageItem("ClosedOnly", VBScriptAPI.ClosedOnly, ""),
                new MastercamVBScriptSyntaxLanguageItem("CloseExcelFile", VBScriptAPI.CloseExcelFile, ""),
                new MastercamVBScriptSyntaxLanguageItem("CreateArc", VBScriptAPI.CreateArc, "(Arc As McAr, Color As Integer, Level As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("CreateGroup", VBScriptAPI.CreateGroup, "String()"),
                new MastercamVBScriptSyntaxLanguageItem("CreateGroupFromName", VBScriptAPI.CreateGroupFromName, "( Create Group Name As String)"),
                new MastercamVBScriptSyntaxLanguageItem("CreateLine", VBScriptAPI.CreateLine, "(Line As McLn, Color As Integer, Level As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("CreateObject", VBScriptAPI.CreateObject, "(ClassName as Object) As Object Reference"),
                new MastercamVBScriptSyntaxLanguageItem("CreatePoint", VBScriptAPI.CreatePoint, "(Point As McPt, Color As Integer, Level As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("CreateRectangle", VBScriptAPI.CreateRectangle,"(Rectangle As McRe, Color As Integer, Level As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("CreateRectangleWithFillets", VBScriptAPI.CreateRectangleWithFillets, "(Rectangle As McRe, Radius As Double, Color As Integer, Level As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("DefineNewTool", VBScriptAPI.DefineNewTool, "Will it be a drilling tool? As Boolean) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("DeleteAllSelectedEntities", VBScriptAPI.DeleteAllSelectedEntities,"() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("DeleteEntity", VBScriptAPI.DeleteEntity, "(EntityId As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("DeleteGroupFromName", VBScriptAPI.DeleteGroupFromName,"(int Number)"),
                new MastercamVBScriptSyntaxLanguageItem("DeleteGroupFromNumber", VBScriptAPI.DeleteGroupFromNumber, "(Number As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("DoBitmapfile", VBScriptAPI.DoBitmapfile,"(Name of Input As String, Name of Output As String)"),
                new MastercamVBScriptSyntaxLanguageItem("DoMetafile", VBScriptAPI.DoMetafile, "(EMF As string) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("DoNest", VBScriptAPI.DoNest, "(Folder As String, SuppressParamDialog As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("DrillToolExists", VBScriptAPI.DrillToolExists, "(LibraryName As String, ToolDia As Double, DrillTipAngle As Double, DrillNumber As Integer, DrillType As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("EditFile", VBScriptAPI.EditFile, "(File As String)"),
                new MastercamVBScriptSyntaxLanguageItem("EditOperationParameters", VBScriptAPI.EditOperationParameters,"(OpId As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("EditOperationGeometry", VBScriptAPI.EditOperationGeometry,"(OpId As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("EditTool", VBScriptAPI.EditTool, "(Tool ID As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("FitToChains", VBScriptAPI.FitToChains,"(Margin As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("FitToCorners", VBScriptAPI.FitToCorners, "(MinX As Double, MinY As Double, MaxX As Double, MaxY As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("FlatChainDepth", VBScriptAPI.FlatChainDepth, "() As Double"),
                new MastercamVBScriptSyntaxLanguageItem("FlatChainViewNumber", VBScriptAPI.FlatChainViewNumber, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("FormatCurrency", VBScriptAPI.FormatCurrency, "(Number As Double, DecimalPlaces As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("FormatDateTime", VBScriptAPI.FormatDateTime, "(Number As Double, DecimalPlaces As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("FormatNumber", VBScriptAPI.FormatNumber, "(Number As Double, DecimalPlaces As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("FormatPercent", VBScriptAPI.FormatPercent, "(Number As Double, DecimalPlaces As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("FormatValue", VBScriptAPI.FormatValue, "(Number As Double, DecimalPlaces As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("FreeChains", VBScriptAPI.FreeChains,"()"),
                new MastercamVBScriptSyntaxLanguageItem("GetActiveMachine", VBScriptAPI.GetActiveMachine, "(Return Machine Definition As String)"),
                new MastercamVBScriptSyntaxLanguageItem("GetArcData", VBScriptAPI.GetArcData, "(EntityEptr As Integer, Arc As McAr) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetBackGroundColor", VBScriptAPI.GetBackGroundColor, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetBlockDrillLibraryName", VBScriptAPI.GetBlockDrillLibraryName, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetChainFromFile", VBScriptAPI.GetChainFromFile, "(Filename As String, PromptForFile As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetContourOperationSideFromID", VBScriptAPI.GetContourOperationSideFromID, "(DrawingOrOperationsFile As String, OperationId As Integer) As mcCUTTER_COMP"),
                new MastercamVBScriptSyntaxLanguageItem("GetContourOperationSideFromName", VBScriptAPI.GetContourOperationSideFromName,"(DrawingOrOperationsFile As String, OperationName As String) As mcCUTTER_COMP"),
                new MastercamVBScriptSyntaxLanguageItem("GetCPlaneEqualGView", VBScriptAPI.GetCPlaneEqualGView, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetCPlaneNumber", VBScriptAPI.GetCPlaneNumber, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetCurrentFileName", VBScriptAPI.GetCurrentFileName, "(File Name As String)"),
                new MastercamVBScriptSyntaxLanguageItem("GetDrillSortMethod", VBScriptAPI.GetDrillSortMethod, "(DrawingOrOperationsFile As String, OperationName As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetDrillToolPtr", VBScriptAPI.GetDrillToolPtr, "(LibraryName As String, ToolDia As Double, DrillTipAngle As Double, DrillNumber As Integer, DrillType As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetEntityBits", VBScriptAPI.GetEntityBits, "() As Long"),
                new MastercamVBScriptSyntaxLanguageItem("GetEntityColor", VBScriptAPI.GetEntityColor, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetEntityEptr", VBScriptAPI.GetEntityEptr, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetEntityLevel", VBScriptAPI.GetEntityLevel, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetEntityStyle", VBScriptAPI.GetEntityStyle, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetEntityType", VBScriptAPI.GetEntityType, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetFirstOperationID", VBScriptAPI.GetFirstOperationID, "(DrawingOrOperationsFile As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetFirstOperationName", VBScriptAPI.GetFirstOperationName, "(DrawingOrOperationsFile As String) As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetGroupCount", VBScriptAPI.GetGroupCount, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetGroupNameFromNumber", VBScriptAPI.GetGroupNameFromNumber,"(Number As Integer)As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetGroupNumberFromName", VBScriptAPI.GetGroupNumberFromName, "(BSTR name, int Number)"),
                new MastercamVBScriptSyntaxLanguageItem("GetGroupTypeFromNumber", VBScriptAPI.GetGroupTypeFromNumber,"(Number As Integer)As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetGroupTypeFromName", VBScriptAPI.GetGroupTypeFromName, "(BSTR name, int Number)"),
                new MastercamVBScriptSyntaxLanguageItem("GetGViewNumber", VBScriptAPI.GetGViewNumber, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetJobSetupMaterial", VBScriptAPI.GetJobSetupMaterial, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetJobSetupStockOriginX", VBScriptAPI.GetJobSetupStockOriginX, "() As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetJobSetupStockOriginY", VBScriptAPI.GetJobSetupStockOriginY, "() As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetJobSetupStockOriginZ", VBScriptAPI.GetJobSetupStockOriginZ, "() As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetJobSetupStockSizeX", VBScriptAPI.GetJobSetupStockSizeX, "() As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetJobSetupStockSizeY", VBScriptAPI.GetJobSetupStockSizeY, "() As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetJobSetupStockSizeZ", VBScriptAPI.GetJobSetupStockSizeZ, "() As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetLatheToolLibraryName", VBScriptAPI.GetLatheToolLibraryName, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetLevelName", VBScriptAPI.GetLevelName, "(Level As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetLevelNumberFromName", VBScriptAPI.GetLevelNumberFromName, "(LevelName As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetLineData", VBScriptAPI.GetLineData, "(EntityEptr As Integer, Line As McLn) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetLocale", VBScriptAPI.GetLocale, "(EntityEptr As Integer, Line As McLn) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetMillToolPtr", VBScriptAPI.GetMillToolPtr, "(LibraryName As String, ToolDia As Double, ToolRad As Double, ToolNumber As Integer, ToolType As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetNciMaxZFromOperationID", VBScriptAPI.GetNciMaxZFromOperationID, "(DrawingOrOperationsFile As String, OperationId As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetNciMinZFromOperationID", VBScriptAPI.GetNciMinZFromOperationID, "(DrawingOrOperationsFile As String, OperationId As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetNciNameFromOperationID", VBScriptAPI.GetNciNameFromOperationID,"(DrawingOrOperationsFile As String, OperationID As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetNestedSheetCount", VBScriptAPI.GetNestedSheetCount, "(Count As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("GetNextOperationID", VBScriptAPI.GetNextOperationID, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetNextOperationName", VBScriptAPI.GetNextOperationName, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetObject", VBScriptAPI.GetObject, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationCount", VBScriptAPI.GetOperationCount, "(Name As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationDirtyFromID", VBScriptAPI.GetOperationDirtyFromID,"(DrawingOrOperationsFile As String, OperationId As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationGroupFromID", VBScriptAPI.GetOperationGroupFromID,"(ID Number As Integer, Name As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationIDFromSheet", VBScriptAPI.GetOperationIDFromSheet, "(DrawingOrOperationsFile As String, SheetId As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationLockedFromID", VBScriptAPI.GetOperationLockedFromID, "(DrawingOrOperationsFile As String, OperationId As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationNameFromID", VBScriptAPI.GetOperationNameFromID, "(DrawingOrOperationsFile As String, OperationId As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationPostingFromID", VBScriptAPI.GetOperationPostingFromID, "(DrawingOrOperationsFile As String, OperationId As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationSelectedFromID", VBScriptAPI.GetOperationSelectedFromID, "(DrawingOrOperationsFile As String, OperationId As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationToolDisplayFromID", VBScriptAPI.GetOperationToolDisplayFromID, "(DrawingOrOperationsFile As String, OperationId As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationTypeFromID", VBScriptAPI.GetOperationTypeFromID, "(DrawingOrOperationsFile As String, OperationId As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetOperationTypeFromName", VBScriptAPI.GetOperationTypeFromName, "(Name As String, Operation Name As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetPath", VBScriptAPI.GetPath, "(Return String) As String)"),
                new MastercamVBScriptSyntaxLanguageItem("GetPathFromExtension", VBScriptAPI.GetPathFromExtension, "(File Type As String) As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetPathOfThisScript", VBScriptAPI.GetPathOfThisScript, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetPointData", VBScriptAPI.GetPointData, "(EntityEptr As Integer, Point As McPt) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetPostName", VBScriptAPI.GetPostName, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetRectangleData", VBScriptAPI.GetRectangleData, "(EntityEptr As Integer, Rectangle As McRe) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("GetRef", VBScriptAPI.GetRef, "(Return String) As String)"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolComment", VBScriptAPI.GetToolComment, "(ToolNumber As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolCornerRadius", VBScriptAPI.GetToolCornerRadius, "(Tool Number As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolDiameter", VBScriptAPI.GetToolDiameter, "(Tool Number As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolDiameterOffsetNumber", VBScriptAPI.GetToolDiameterOffsetNumber, "(ToolNumber As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolFluteLength", VBScriptAPI.GetToolFluteLength, "(ToolNumber As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolLength", VBScriptAPI.GetToolLength, "(ToolNumber As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolLengthOffsetNumber", VBScriptAPI.GetToolLengthOffsetNumber, "(ToolNumber As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolLibraryName", VBScriptAPI.GetToolLibraryName, "() As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolName", VBScriptAPI.GetToolName, "(ToolNumber As Integer) As String"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolNumber", VBScriptAPI.GetToolNumber, "(Tool Number As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolNumberFromOperationID", VBScriptAPI.GetToolNumberFromOperationID, "(DrawingOrOperationsFile As String, OperationID As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolOffsetNumber", VBScriptAPI.GetToolOffsetNumber, "(ToolNumber As Integer) As Double"),
                new MastercamVBScriptSyntaxLanguageItem("GetToolType", VBScriptAPI.GetToolType, "(Tool Number As Integer)As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetTPlaneNumber", VBScriptAPI.GetTPlaneNumber, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("GetViewCount", VBScriptAPI.GetViewCount, "(View Number As Integer)As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("ImportFile", VBScriptAPI.ImportFile, "(Filename As String)"),
                new MastercamVBScriptSyntaxLanguageItem("ImportNCI", VBScriptAPI.ImportNCI, "(File Name As String)"),
                new MastercamVBScriptSyntaxLanguageItem("InitParameters", VBScriptAPI.InitParameters, ""),
                new MastercamVBScriptSyntaxLanguageItem("IsArray", VBScriptAPI.IsArray, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("IsChainClockwise", VBScriptAPI.IsChainClockwise, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("IsChainClosed", VBScriptAPI.IsChainClosed, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("IsChainFlat", VBScriptAPI.IsChainFlat, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("IsDate", VBScriptAPI.IsDate, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("IsEmpty", VBScriptAPI.IsEmpty, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("IsNull", VBScriptAPI.IsNull, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("IsNumeric", VBScriptAPI.IsNumeric, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("IsObject", VBScriptAPI.IsObject, "() As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeBlockDrill", VBScriptAPI.MakeBlockDrill, "(Comment As String) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeContour", VBScriptAPI.MakeContour, "(Comment As String, ToolDia As Double, ToolRad As Double, ToolNumber As Integer, Tool As Integer, Comp As Integer, CornerType As Integer, FeedPercentage As Double) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeContourWithKnownTool", VBScriptAPI.MakeContourWithKnownTool, "(Comment As String, Tool_Id As Integer, Comp As Integer, CornerType As Integer, FeedPercentage As Double) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeDrill", VBScriptAPI.MakeDrill, "(Operation comment As String, Tool Diameter As Double, Tool Number As Integer, Tool Type As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeDrillWithKnownTool", VBScriptAPI.MakeDrillWithKnownTool, "(Comment As String, DrillId As Integer) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeFilletFromChain", VBScriptAPI.MakeFilletFromChain, "(Radius As Double, Direction As Integer, ReFilletExisting As Boolean, Color As Integer, Level As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("MakeFilletFromTwoCurves", VBScriptAPI.MakeFilletFromTwoCurves,"(Curve1 As long, Curve2 As long, Radius As Double, Direction As Integer, Color As Integer, Level As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("MakeNestedSheetBMP", VBScriptAPI.MakeNestedSheetBMP, "(FileNameForBitmap As String, SheetNumber As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("MakePocket", VBScriptAPI.MakePocket, "(Comment As String, ToolDia As Double, ToolRad As Double, ToolNumber As Integer, Tool As Integer, PocketType As Integer, StepOver As Double, FeedPercentage As Double) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakePocketWithKnownTool", VBScriptAPI.MakePocketWithKnownTool, "(Comment As String, ToolId As Integer, PocketType As Integer, StepOver As Double, FeedPercentage As Double) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeOperationFromID", VBScriptAPI.MakeOperationFromID, "(DrawingOrOperationsFile As String, OperationId As Integer, Comment As String, Overrides As McOverride) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MakeOperationFromName", VBScriptAPI.MakeOperationFromName, "(DrawingOrOperationsFile As String, OperationName As String, Comment As String, Overrides As McOverride) As Integer"),
                new MastercamVBScriptSyntaxLanguageItem("MarkWindow", VBScriptAPI.MarkWindow, "(Prompt As String, EntityIds As Integer, Input As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("MergeMC", VBScriptAPI.MergeMC, "(Path Name of Mastercam file As String)"),
                new MastercamVBScriptSyntaxLanguageItem("MillToolExists", VBScriptAPI.MillToolExists, "(LibraryName As String, ToolDia As Double, ToolRad As Double, ToolNumber As Integer, ToolType As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("Mirror", VBScriptAPI.Mirror, "(x point As Double, y point As Double, z point As Double, Angle As Double, Entities As Bool) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("MoveForwardOnChain", VBScriptAPI.MoveForwardOnChain, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("MoveToNextChain", VBScriptAPI.MoveToNextChain, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("NewMC", VBScriptAPI.NewMC, "(OnlyOpsManager As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("NextDBSearch", VBScriptAPI.NextDBSearch, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("OpenExcelFile", VBScriptAPI.OpenExcelFile, "(Filename As String) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("OpenMC", VBScriptAPI.OpenMC, "(Name As String)As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("ReadDXF", VBScriptAPI.ReadDXF, "(Filename As String)"),
                new MastercamVBScriptSyntaxLanguageItem("RegenOp", VBScriptAPI.RegenOp, "(OpId As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("RemoveCurrentEntFromGroup", VBScriptAPI.RemoveCurrentEntFromGroup, "(GroupName As String, DeleteGroupIfIsLastEntity As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("RepaintScreen", VBScriptAPI.RepaintScreen, "(FitScreen As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("ReverseChain", VBScriptAPI.ReverseChain, "()"),
                new MastercamVBScriptSyntaxLanguageItem("RewindChains", VBScriptAPI.RewindChains, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("Rotate", VBScriptAPI.Rotate, "(x point As Double, y point As Double, z point As Double, Angle As Double Entities As Bool) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("RunChainManager", VBScriptAPI.RunChainManager, "(OpId As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("RunFTCommand", VBScriptAPI.RunFTCommand, "(FunctionTable_Application As String, FunctionTable_Function As String)"),
                new MastercamVBScriptSyntaxLanguageItem("RunMastercamChook", VBScriptAPI.RunMastercamChook, "(CHook As String)"),
                new MastercamVBScriptSyntaxLanguageItem("RunMastercamCommand", VBScriptAPI.RunMastercamCommand, "(FunctionName As String)"),
                new MastercamVBScriptSyntaxLanguageItem("RunPointManager", VBScriptAPI.RunPointManager, "(OpId As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("RunPost", VBScriptAPI.RunPost, "(OperationID As Integer, NcFileName As String, ShowInEditor As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("RunPostAll", VBScriptAPI.RunPostAll, "(NewPath As String, OpenForEditing As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("RunSetupSheet", VBScriptAPI.RunPostAll, "(NewPath As String, OpenForEditing As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("SaveExcelFile", VBScriptAPI.SaveExcelFile, "(Filename As String)"),
                new MastercamVBScriptSyntaxLanguageItem("SaveMC", VBScriptAPI.SaveMC, "(Thumbnail As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("SaveMCAs", VBScriptAPI.SaveMCAs, "(Name As String, Thumbnail As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("Scale", VBScriptAPI.Scale, "(x point As Double, y point As Double, z point As Double, Scale As Double, Entities As Bool) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SelectAll", VBScriptAPI.SelectAll, ""),
                new MastercamVBScriptSyntaxLanguageItem("SetActiveMachine", VBScriptAPI.SetActiveMachine, "Machine Definition Name As String"),
                new MastercamVBScriptSyntaxLanguageItem("SetBackGroundColor", VBScriptAPI.SetBackGroundColor, "(Color As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetBlockDrillLibraryname", VBScriptAPI.SetBlockDrillLibraryname, "(LibraryName As String)"),
                new MastercamVBScriptSyntaxLanguageItem("SetClearancePlane", VBScriptAPI.SetClearancePlane, "(PlaneIsOn As Boolean, IsIncr As Boolean, Height As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("SetContourOperationSideFromID", VBScriptAPI.SetContourOperationSideFromID, "(DrawingOrOperationsFile As String, OperationId As Integer, Comp As mcCUTTER_COMP) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetContourOperationSideFromName", VBScriptAPI.SetContourOperationSideFromName, "(DrawingOrOperationsFile As String, OperationName As String, Comp As mcCUTTER_COMP) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetCPlaneEqualGView", VBScriptAPI.SetCPlaneEqualGView, "(Yes As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("SetCPlaneNumber", VBScriptAPI.SetCPlaneNumber, "(View As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetCurrentFileName", VBScriptAPI.SetCurrentFileName, "(File Name As String) As String"),
                new MastercamVBScriptSyntaxLanguageItem("SetCurrentGroupFromName", VBScriptAPI.SetCurrentGroupFromName, "Group Name As String"),
                new MastercamVBScriptSyntaxLanguageItem("SetCurrentGroupFromNumber", VBScriptAPI.SetCurrentGroupFromNumber, "(Group Number As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetDepth", VBScriptAPI.SetDepth, "(DepthIsIncr As Boolean, Depth As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("SetDepthCuts", VBScriptAPI.SetDepthCuts, "(Depths As McDepthCuts)"),
                new MastercamVBScriptSyntaxLanguageItem("SetDrillBreakThrough", VBScriptAPI.SetDrillBreakThrough, "(Distance As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("SetDrillJumpHeight", VBScriptAPI.SetDrillJumpHeight, "(Height As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("SetDrillSortMethod", VBScriptAPI.SetDrillSortMethod, "(SortMethod As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetEntityColor", VBScriptAPI.SetEntityColor, "(Color As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetEntityFromEptr", VBScriptAPI.SetEntityFromEptr, "(EntityPtr As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetEntityLevel", VBScriptAPI.SetEntityLevel, "(LevelNumber As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetEntityStyle", VBScriptAPI.SetEntityStyle, "(mcLINESTYLE As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetEntry", VBScriptAPI.SetEntry, "(Midpoint As Integer, Overlap As Double, Leads As McLeads)"),
                new MastercamVBScriptSyntaxLanguageItem("SetExit", VBScriptAPI.SetExit, "(Leads As McLeads)"),
                new MastercamVBScriptSyntaxLanguageItem("SetGroupNameFromNumber", VBScriptAPI.SetGroupNameFromNumber,"(Number As Integer, Name As String) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetGViewNumber", VBScriptAPI.SetGViewNumber, "(View As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetLatheToolLibraryname", VBScriptAPI.SetLatheToolLibraryname, "(LibraryName As String)"),
                new MastercamVBScriptSyntaxLanguageItem("SetLevelByName", VBScriptAPI.SetLevelByName, "(LevelName As String) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetLevelByNumber", VBScriptAPI.SetLevelByNumber, "(LevelNumber As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetLevelName", VBScriptAPI.SetLevelName, "(LevelNumber As Integer, NewLevelName As String)"),
                new MastercamVBScriptSyntaxLanguageItem("SetLevelVisibleByName", VBScriptAPI.SetLevelVisibleByName,"(LevelName As String, Show As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("SetLevelVisibleByNumber", VBScriptAPI.SetLevelVisibleByNumber, "(LevelNumber As Integer, Show As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("SetLocale", VBScriptAPI.SetLocale, "(LevelNumber As Integer, Show As Boolean)"),
                new MastercamVBScriptSyntaxLanguageItem("SetNciNameFromOperationID", VBScriptAPI.SetNciNameFromOperationID, "(OperationID As Integer, PathToNCI As String) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetOperationDirtyFromID", VBScriptAPI.SetOperationDirtyFromID, "(DrawingOrOperationsFile As String, OperationId As Integer, Dirty As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetOperationGroupFromID", VBScriptAPI.SetOperationGroupFromID, "(ID Number As Integer, Operation group As Integer, Name As String) As Bool"),
                new MastercamVBScriptSyntaxLanguageItem("SetOperationLockedFromID", VBScriptAPI.SetOperationLockedFromID, "(DrawingOrOperationsFile As String, OperationId As Integer, Locked As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetOperationPostingFromID", VBScriptAPI.SetOperationPostingFromID,"(DrawingOrOperationsFile As String, OperationId As Integer, Posted As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetOperationSelectedFromID", VBScriptAPI.SetOperationSelectedFromID,"(DrawingOrOperationsFile As String, OperationId As Integer, Selected As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetOperationToolDisplayFromID", VBScriptAPI.SetOperationToolDisplayFromID, "(DrawingOrOperationsFile As String, OperationId As Integer, Display As Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("SetPlaneNormal", VBScriptAPI.SetPlaneNormal, "(X As Double, Y As Double, Z As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("SetPostName", VBScriptAPI.SetPostName, "(PostName As String)"),
                new MastercamVBScriptSyntaxLanguageItem("SetRetractPlane", VBScriptAPI.SetRetractPlane, "(PlaneIsOn As Boolean, IsIncr As Boolean, Height As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("SetToolLibraryname", VBScriptAPI.SetToolLibraryname, "(LibraryName As String)"),
                new MastercamVBScriptSyntaxLanguageItem("SetTopOfStock", VBScriptAPI.SetTopOfStock, "(HeightIsIncr As Boolean, Height As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("SetTPlaneNormal", VBScriptAPI.SetTPlaneNormal, "(View As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("SetTPlaneNumber", VBScriptAPI.SetTPlaneNumber, "(View As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("ShellAndWait", VBScriptAPI.ShellAndWait, "(Path and Name As String, Wait for return? As Bool"),
                new MastercamVBScriptSyntaxLanguageItem("ShowValue", VBScriptAPI.ShowValue, "(Display As String, Value As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("ShowDouble", VBScriptAPI.ShowDouble, "(Display As String, Value As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("ShowString", VBScriptAPI.ShowString, "(Display As String)"),
                new MastercamVBScriptSyntaxLanguageItem("StartDBSearch", VBScriptAPI.StartDBSearch, "(EntityBits As Integer, EntityIDs As Integer) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("Translate", VBScriptAPI.Translate, "(From_X as Double, From_Y as Double, From_Z as Double, To_X as Double, To_Y as Double, To_Z as Double, SourceView as Integer, DestinationView as Integer, CopySelected as Boolean) As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("UnlinkCurrentChain", VBScriptAPI.UnlinkCurrentChain, "() As Boolean"),
                new MastercamVBScriptSyntaxLanguageItem("UnselectEntity", VBScriptAPI.UnselectEntity, "()"),
                new MastercamVBScriptSyntaxLanguageItem("UnselectAll", VBScriptAPI.UnselectAll, ""),
                new MastercamVBScriptSyntaxLanguageItem("UpdateOperationParameters", VBScriptAPI.UpdateOperationParameters, ""),
                new MastercamVBScriptSyntaxLanguageItem("WriteDXF", VBScriptAPI.WriteDXF, "(FileName As String)"),
                new MastercamVBScriptSyntaxLanguageItem("WriteExcelNumber", VBScriptAPI.WriteExcelNumber, "(Cell As String, SetValue As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("WriteExcelString", VBScriptAPI.WriteExcelString, "(Cell As String, SetValue As String)"),
                new MastercamVBScriptSyntaxLanguageItem("WriteExcelValue", VBScriptAPI.WriteExcelValue, "(Cell As String, SetValue As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("WriteIGES", VBScriptAPI.WriteIGES, "(Input Name As String)"),
                new MastercamVBScriptSyntaxLanguageItem("WriteNumber", VBScriptAPI.WriteNumber, "(Value As Integer)"),
                new MastercamVBScriptSyntaxLanguageItem("WriteString", VBScriptAPI.WriteString, "(Display As String)"),
                new MastercamVBScriptSyntaxLanguageItem("WriteValue", VBScriptAPI.WriteValue, "(Value As Double)"),
                new MastercamVBScriptSyntaxLanguageItem("ZeroPts", VBScriptAPI.ZeroPts, ""),
            };

            // Copies every function entry into the manager.
            foreach (MastercamVBScriptSyntaxLanguageItem function in functions)
            {
                // A new item is built from the three values instead of adding the table element;
                // the manager ends up holding items with equal field values but separate
                // instances.
                IntellisenseManager.Functions.Add(new MastercamVBScriptSyntaxLanguageItem(function.Name, function.Description, function.Prototype));
            }
            
            // Constant entries: almost all take their description from a VBScriptAPI member, while
            // the six pocket-style entries use StringConstantDescription instead. Every constant's
            // prototype is "", so typing "(" after a constant that FindTextToken resolves to one
            // of these items shows no tip.
            MastercamVBScriptSyntaxLanguageItem[] constants =
            {
                new MastercamVBScriptSyntaxLanguageItem("MC_ALIVE", VBScriptAPI.MC_ALIVE, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_APPLEVEL", VBScriptAPI.MC_APPLEVEL, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_APPMODULE", VBScriptAPI.MC_APPMODULE, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_APPVERSION", VBScriptAPI.MC_APPVERSION, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_ARCTYPE", VBScriptAPI.MC_ARCTYPE, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_ASSOC_ID", VBScriptAPI.MC_ASSOC_ID, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_BLANKED", VBScriptAPI.MC_BLANKED, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_CHAINTOL", VBScriptAPI.MC_CHAINTOL, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_GROUP", VBScriptAPI.MC_GROUP, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_LINETYPE", VBScriptAPI.MC_LINETYPE, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_METRIC", VBScriptAPI.MC_METRIC, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_POINTTYPE", VBScriptAPI.MC_POINTTYPE, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_RECTTYPE", VBScriptAPI.MC_RECTTYPE, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_RESULT", VBScriptAPI.MC_RESULT, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_SELECTED", VBScriptAPI.MC_SELECTED, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_SIMNUMBER", VBScriptAPI.MC_SIMNUMBER, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_TEMPORARY", VBScriptAPI.MC_TEMPORARY, ""),
                new MastercamVBScriptSyntaxLanguageItem("MC_TOL", VBScriptAPI.MC_TOL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcAPPLEVEL_1", VBScriptAPI.mcAPPLEVEL_1, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcAPPLEVEL_2", VBScriptAPI.mcAPPLEVEL_2, ""),   
                new MastercamVBScriptSyntaxLanguageItem("mcAPPLEVEL_3", VBScriptAPI.mcAPPLEVEL_3, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcAPPLEVEL_ENTRY", VBScriptAPI.mcAPPLEVEL_ENTRY, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCCW", VBScriptAPI.mcCCW, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCHAIN_ALL_NAMED_LEVELS", VBScriptAPI.mcCHAIN_ALL_NAMED_LEVELS, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCHAIN_ALL_NUMBERED_LEVELS", VBScriptAPI.mcCHAIN_ALL_NUMBERED_LEVELS, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCHAIN_CCW", VBScriptAPI.mcCHAIN_CCW, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCHAIN_CW", VBScriptAPI.mcCHAIN_CW, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCHAIN_UNCLEAR", VBScriptAPI.mcCHAIN_UNCLEAR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_BLACK", VBScriptAPI.mcCOLOR_BLACK, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_BLUE", VBScriptAPI.mcCOLOR_BLUE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_BROWN", VBScriptAPI.mcCOLOR_BROWN, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_DARKBLUE", VBScriptAPI.mcCOLOR_DARKBLUE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_DARKGREY", VBScriptAPI.mcCOLOR_DARKGREY, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_DARKRED", VBScriptAPI.mcCOLOR_DARKRED, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_GREEN", VBScriptAPI.mcCOLOR_GREEN, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_LIGHTBLUE", VBScriptAPI.mcCOLOR_LIGHTBLUE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_LIGHTGREEN", VBScriptAPI.mcCOLOR_LIGHTGREEN, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_LIGHTGREY", VBScriptAPI.mcCOLOR_LIGHTGREY, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_MAGENTA", VBScriptAPI.mcCOLOR_MAGENTA, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_PURPLE", VBScriptAPI.mcCOLOR_PURPLE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_RED", VBScriptAPI.mcCOLOR_RED, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_TEAL", VBScriptAPI.mcCOLOR_TEAL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_WHITE", VBScriptAPI.mcCOLOR_WHITE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCOLOR_YELLOW", VBScriptAPI.mcCOLOR_YELLOW, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCONSTRUCTION_COLOR_CURRENT", VBScriptAPI.mcCONSTRUCTION_COLOR_CURRENT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCONSTRUCTION_LEVEL_CURRENT", VBScriptAPI.mcCONSTRUCTION_LEVEL_CURRENT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCPLANE_3D", VBScriptAPI.mcCPLANE_3D, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCUTTER_COMP_LEFT", VBScriptAPI.mcCUTTER_COMP_LEFT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCUTTER_COMP_OFF", VBScriptAPI.mcCUTTER_COMP_OFF, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCUTTER_COMP_RIGHT", VBScriptAPI.mcCUTTER_COMP_RIGHT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCUTTER_ROLL_ALL", VBScriptAPI.mcCUTTER_ROLL_ALL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCUTTER_ROLL_NONE", VBScriptAPI.mcCUTTER_ROLL_NONE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCUTTER_ROLL_SHARP", VBScriptAPI.mcCUTTER_ROLL_SHARP, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCW", VBScriptAPI.mcCW, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcCW_AND_CCW", VBScriptAPI.mcCW_AND_CCW, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcDESIGN_EXE", VBScriptAPI.mcDESIGN_EXE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcDRAFT_EXE", VBScriptAPI.mcDRAFT_EXE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcENTITY_INVALID", VBScriptAPI.mcENTITY_INVALID, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcFILE_ACCESS_BINARY", VBScriptAPI.mcFILE_ACCESS_BINARY, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcFILE_ACCESS_READ", VBScriptAPI.mcFILE_ACCESS_READ, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcFILE_ACCESS_TEXT", VBScriptAPI.mcFILE_ACCESS_TEXT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcFILE_ACCESS_WRITE", VBScriptAPI.mcFILE_ACCESS_WRITE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcLATHE_EXE", VBScriptAPI.mcLATHE_EXE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcLINESTYLE_CENTER", VBScriptAPI.mcLINESTYLE_CENTER, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcLINESTYLE_HIDDEN", VBScriptAPI.mcLINESTYLE_HIDDEN, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcLINESTYLE_PHANTOM", VBScriptAPI.mcLINESTYLE_PHANTOM, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcLINESTYLE_SOLID", VBScriptAPI.mcLINESTYLE_SOLID, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcLINESTYLE_ZBREAK", VBScriptAPI.mcLINESTYLE_ZBREAK, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcMILL_EXE", VBScriptAPI.mcMILL_EXE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcMSG_CANCEL", VBScriptAPI.mcMSG_CANCEL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcMSG_NO", VBScriptAPI.mcMSG_NO, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcMSG_YES", VBScriptAPI.mcMSG_YES, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_5AX_CURVE", VBScriptAPI.mcOPERATION_5AX_CURVE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_5AX_DRILL", VBScriptAPI.mcOPERATION_5AX_DRILL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_5AX_MSURF", VBScriptAPI.mcOPERATION_5AX_MSURF, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_5AX_ROLLDIE", VBScriptAPI.mcOPERATION_5AX_ROLLDIE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_5AX_SWARF", VBScriptAPI.mcOPERATION_5AX_SWARF, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_CONTOUR", VBScriptAPI.mcOPERATION_CONTOUR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_DRILL", VBScriptAPI.mcOPERATION_DRILL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_FACE", VBScriptAPI.mcOPERATION_FACE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_INVALID", VBScriptAPI.mcOPERATION_INVALID, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_MERGED_NCI", VBScriptAPI.mcOPERATION_MERGED_NCI, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_POCKET", VBScriptAPI.mcOPERATION_POCKET, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_ROUTER_BLOCK_DRILL", VBScriptAPI.mcOPERATION_ROUTER_BLOCK_DRILL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_ROUTER_CNTR", VBScriptAPI.mcOPERATION_ROUTER_CNTR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_ROUTER_CUTOFF", VBScriptAPI.mcOPERATION_ROUTER_CUTOFF, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_ROUTER_POCK", VBScriptAPI.mcOPERATION_ROUTER_POCK, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_4AX", VBScriptAPI.mcOPERATION_SRF_4AX, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_CONSCALOP", VBScriptAPI.mcOPERATION_SRF_FIN_CONSCALOP, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_CONTOUR", VBScriptAPI.mcOPERATION_SRF_FIN_CONTOUR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_FLOWLINE", VBScriptAPI.mcOPERATION_SRF_FIN_FLOWLINE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_LEFTOVER", VBScriptAPI.mcOPERATION_SRF_FIN_LEFTOVER, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_PARALLEL", VBScriptAPI.mcOPERATION_SRF_FIN_PARALLEL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_PENCIL", VBScriptAPI.mcOPERATION_SRF_FIN_PENCIL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_PROJECT", VBScriptAPI.mcOPERATION_SRF_FIN_PROJECT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_RADIAL", VBScriptAPI.mcOPERATION_SRF_FIN_RADIAL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_SHALLOW", VBScriptAPI.mcOPERATION_SRF_FIN_SHALLOW, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FIN_STEEP", VBScriptAPI.mcOPERATION_SRF_FIN_STEEP, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_FLOW5AX", VBScriptAPI.mcOPERATION_SRF_FLOW5AX, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_RGH_CONTOUR", VBScriptAPI.mcOPERATION_SRF_RGH_CONTOUR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_RGH_FLOWLINE", VBScriptAPI.mcOPERATION_SRF_RGH_FLOWLINE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_RGH_PARALLEL", VBScriptAPI.mcOPERATION_SRF_RGH_PARALLEL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_RGH_PLUNGE", VBScriptAPI.mcOPERATION_SRF_RGH_PLUNGE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_RGH_POCKET", VBScriptAPI.mcOPERATION_SRF_RGH_POCKET, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_RGH_PROJECT", VBScriptAPI.mcOPERATION_SRF_RGH_PROJECT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcOPERATION_SRF_RGH_RADIAL", VBScriptAPI.mcOPERATION_SRF_RGH_RADIAL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOCKET_CONSTOVERLAPSPIRAL", StringConstantDescription, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOCKET_ONEWAY", StringConstantDescription, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOCKET_PARSPIRAL", StringConstantDescription, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOCKET_PARSPIRAL_CLEANCORNERS", StringConstantDescription, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOCKET_TRUESPIRAL", StringConstantDescription, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOCKET_ZIGZAG", StringConstantDescription, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_3DSTAR", VBScriptAPI.mcPOINTSTYLE_3DSTAR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_CIRCLE", VBScriptAPI.mcPOINTSTYLE_CIRCLE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_CROSS", VBScriptAPI.mcPOINTSTYLE_CROSS, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_DOT", VBScriptAPI.mcPOINTSTYLE_DOT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_SQUARE", VBScriptAPI.mcPOINTSTYLE_SQUARE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_WIRECUT", VBScriptAPI.mcPOINTSTYLE_WIRECUT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_WIRETHREAD", VBScriptAPI.mcPOINTSTYLE_WIRETHREAD, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcPOINTSTYLE_X", VBScriptAPI.mcPOINTSTYLE_X, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcROUTER_EXE", VBScriptAPI.mcROUTER_EXE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_INVALID", VBScriptAPI.mcSORT_INVALID, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_PP", VBScriptAPI.mcSORT_PP, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XmYm", VBScriptAPI.mcSORT_XmYm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XmYp", VBScriptAPI.mcSORT_XmYp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XpYm", VBScriptAPI.mcSORT_XpYm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XpYp", VBScriptAPI.mcSORT_XpYp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XzmYm", VBScriptAPI.mcSORT_XzmYm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XzmYp", VBScriptAPI.mcSORT_XzmYp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XzpYm", VBScriptAPI.mcSORT_XzpYm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_XzpYp", VBScriptAPI.mcSORT_XzpYp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YmXm", VBScriptAPI.mcSORT_YmXm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YmXp", VBScriptAPI.mcSORT_YmXp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YpXm", VBScriptAPI.mcSORT_YpXm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YpXp", VBScriptAPI.mcSORT_YpXp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YzmXm", VBScriptAPI.mcSORT_YzmXm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YzmXp", VBScriptAPI.mcSORT_YzmXp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YzpXm", VBScriptAPI.mcSORT_YzpXm, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcSORT_YzpXp", VBScriptAPI.mcSORT_YzpXp, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_BALL", VBScriptAPI.mcTOOL_BALL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_BORINGBAR", VBScriptAPI.mcTOOL_BORINGBAR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_BULL", VBScriptAPI.mcTOOL_BULL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_CENTERDRILL", VBScriptAPI.mcTOOL_CENTERDRILL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_COUNTERBORE", VBScriptAPI.mcTOOL_COUNTERBORE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_COUNTERSINK", VBScriptAPI.mcTOOL_COUNTERSINK, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_DRILL", VBScriptAPI.mcTOOL_DRILL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_FLAT", VBScriptAPI.mcTOOL_FLAT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_LHTAP", VBScriptAPI.mcTOOL_LHTAP, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_REAMER", VBScriptAPI.mcTOOL_REAMER, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_RHTAP", VBScriptAPI.mcTOOL_RHTAP, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_SPOTDRILL", VBScriptAPI.mcTOOL_SPOTDRILL, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTOOL_UNKNOWN", VBScriptAPI.mcTOOL_UNKNOWN, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcTPLANE_OFF", VBScriptAPI.mcTPLANE_OFF, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcVIEW_BACK", VBScriptAPI.mcVIEW_BACK, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcVIEW_BOTTOM", VBScriptAPI.mcVIEW_BOTTOM, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcVIEW_FRONT", VBScriptAPI.mcVIEW_FRONT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcVIEW_ISO", VBScriptAPI.mcVIEW_ISO, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcVIEW_LSIDE", VBScriptAPI.mcVIEW_LSIDE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcVIEW_SIDE", VBScriptAPI.mcVIEW_SIDE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcVIEW_TOP", VBScriptAPI.mcVIEW_TOP, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcWINDOW_INSIDE", VBScriptAPI.mcWINDOW_INSIDE, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcWINDOW_INSIDE_INTR", VBScriptAPI.mcWINDOW_INSIDE_INTR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcWINDOW_INTERSECT", VBScriptAPI.mcWINDOW_INTERSECT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcWINDOW_OUT", VBScriptAPI.mcWINDOW_OUT, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcWINDOW_OUT_INTR", VBScriptAPI.mcWINDOW_OUT_INTR, ""),
                new MastercamVBScriptSyntaxLanguageItem("mcWIRE_EXE", VBScriptAPI.mcWIRE_EXE, ""),
            };

            // Copies every constant into the Constants list, separate from Functions.
            foreach (MastercamVBScriptSyntaxLanguageItem constant in constants)
            {
                // Same rebuild-from-fields copy as for functions, so these entries are new
                // instances too.
                IntellisenseManager.Constants.Add(new MastercamVBScriptSyntaxLanguageItem(constant.Name, constant.Description, constant.Prototype));
            }

            // Class entries put a short label in the description and a descriptive sentence in the
            // third, prototype position rather than a parameter list. If one of them is resolved
            // when "(" is typed, that sentence is what the tip would show.
            MastercamVBScriptSyntaxLanguageItem[] classes =
            {
                new MastercamVBScriptSyntaxLanguageItem("mcAr", "MC Arc Class", "Class to hold an arc's center point X,Y,Z co-ordinates, radius, and angles"),
                new MastercamVBScriptSyntaxLanguageItem("mcLn", "MC Line Class", "Class to hold a Line's endpoints X, Y, Z co-ordinates"),
                new MastercamVBScriptSyntaxLanguageItem("mcPt", "MC Point Class", "Class to hold a Point's X, Y, Z co-ordinates"),
                new MastercamVBScriptSyntaxLanguageItem("mcRe", "MC Rectangle Class", "Class to hold a Rectangle’s corner points and Z co-ordinate"),
                new MastercamVBScriptSyntaxLanguageItem("mcLeads", "MC Leads Class", "Class to hold toolpath Lead-in and Lead-out information"),
                new MastercamVBScriptSyntaxLanguageItem("mcDepthCuts", "MC Depth Class", "Class to hold toolpath Depth Cut information"),
                new MastercamVBScriptSyntaxLanguageItem("mcOverride", "MC Override Class", "Class to hold toolpath generation overrides in MakeOperationFromName() and MakeOperationFromID()")
            };

            // Copies every class entry into the Classes list.
            foreach (MastercamVBScriptSyntaxLanguageItem class1 in classes)
            {
                // Rebuilt from its three fields like the other tables. The loop variable is named
                // class1 because "class" is a reserved word in C#.
                IntellisenseManager.Classes.Add(new MastercamVBScriptSyntaxLanguageItem(class1.Name, class1.Description, class1.Prototype));
            }

            // Operator keywords with empty description and prototype. They have no list of their
            // own and are merged into Functions by the loop below.
            MastercamVBScriptSyntaxLanguageItem[] operators =
            {
                new MastercamVBScriptSyntaxLanguageItem("And", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Eqv", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Imp", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Is", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Mod", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Not", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Or", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Xor", "", ""),
            };

            // Appends operators after the functions already added, so Functions keeps function
            // entries first and operators after them.
            foreach (MastercamVBScriptSyntaxLanguageItem operator1 in operators)
            {
                // Empty prototypes mean an operator resolved by ShowFunctionPrototype is dropped
                // at its length check. The loop variable is named operator1 because "operator" is
                // a reserved word in C#.
                IntellisenseManager.Functions.Add(new MastercamVBScriptSyntaxLanguageItem(operator1.Name, operator1.Description, operator1.Prototype));
            }

            // VBScript keywords and built-in names, all with empty description and prototype. They
            // are appended to Functions as well, after the operators, so that list ends up holding
            // functions, operators and keywords in that order.
            MastercamVBScriptSyntaxLanguageItem[] words =
            {
                new MastercamVBScriptSyntaxLanguageItem("Abs", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Array", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("As", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Asc", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Atn", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Call", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CBool", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CByte", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CCur", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CDate", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CDbl", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Chr", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CInt", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Class", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CLng", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Const", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Cos", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CSng", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("CStr", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Date", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("DateAdd", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("DateDiff", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("DatePart", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("DateSerial", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("DateValue", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Day", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Dim", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Do", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Empty", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("End", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Erase", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Error", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Eval", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Execute", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("ExecuteGlobal", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Exit", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Exp", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Explicit", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Filter", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Fix", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Get", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Goto", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Hex", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Hour", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("InStr", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("InStrRev", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Int", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Join", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("LBound", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("LCase", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Left", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Len", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Let", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Local", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Log", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Loop", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("LTrim", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Mid", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Minute", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Month", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("MonthName", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("MsgBox", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("New", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Next", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Nothing", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Now", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Null", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Oct", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("On", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Option", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Private", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Property", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Public", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Randomize", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("ReDim", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Replace", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Resume", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("RGB", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Right", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Rnd", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Round", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("RTrim", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("ScriptEngine", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("ScriptEngineBuildVersion", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("ScriptEngineMajorVersion", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("ScriptEngineMinorVersion", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Second", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Set", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Sgn", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Sin", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Space", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Split", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Sqr", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("StrComp", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("String", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("StrReverse", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Sub", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Tan", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Time", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Timer", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("TimeSerial", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("TimeValue", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("To", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Trim", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("TypeName", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("UBound", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("UCase", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("VarType", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("WeekDay", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("WeekDayName", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("Wend", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("While", "", ""),
                new MastercamVBScriptSyntaxLanguageItem("With", "", "")
            };

            // Final pass: after it, Functions holds the function, operator and word entries, and
            // the method ends.
            foreach (MastercamVBScriptSyntaxLanguageItem word in words)
            {
                // Empty prototypes here too, so typing "(" after a keyword such as MsgBox yields
                // no tip even when the word is found.
                IntellisenseManager.Functions.Add(new MastercamVBScriptSyntaxLanguageItem(word.Name, word.Description, word.Prototype));
            }
        }
    }
}
