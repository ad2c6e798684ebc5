namespace Editor.ViewModels
{
    #region Using Directives
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Implementation;
    using ActiproSoftware.Text.Lexing;
    using ActiproSoftware.Text.Searching;
    using ActiproSoftware.Text.Tagging;
    using ActiproSoftware.Text.Tagging.Implementation;
    using ActiproSoftware.Windows.Controls.Ribbon.Input;
    using ActiproSoftware.Windows.Controls.SyntaxEditor;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
    using CodeExpert.Shared.Debugger;
    using MastercamProduct = CodeExpert.Shared.Debugger.MastercamProduct;
    using CodeExpert.Shared.Events;
    using Common.SyntaxLanguages;
    using Common.SyntaxLanguages.NC;
    using Editor.ImportExport;
    using Editor.Models;
    using Editor.Options;
    using Editor.Services;
    using Editor.Services.GoToNavigation;
    using MastercamExtensions.ImportExport;
    using MastercamExtensions.Infrastructure.Commands;
    using MastercamExtensions.Infrastructure.Services;
    using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
    using MastercamExtensions.Infrastructure.Services.DocumentManagement;
    using MastercamExtensions.Infrastructure.Services.FileSystem;
    using MastercamExtensions.Infrastructure.Services.FindReplace;
    using Prism.Events;
    using Services;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading; 
    using CodeDocument = Editor.Models.CodeDocument;
    #endregion

    [DebuggerDisplay("FileName {FileName}")]
    public class CodeDocumentViewModel : MastercamExtensions.Infrastructure.ViewModels.ViewModelBase, IDocumentFileContent, IFindReplaceSource, IGoToTarget
    {
        #region Options Variables
        private AllDocuments optionsAllDocuments;
        private InterfaceColors optionsFontsAndColors;
        private NCTabs optionsNCTabs;
        private MPTabs optionsMPTabs;
        private MPNETTabs optionsMPNetTabs;
        private DefaultTextTabs optionsDefaultTextTabs;
        private MPFontsAndColors optionsMPFontsAndColors;
        private MPNETFontsAndColors optionsMPNetFontsAndColors;
        private DefaultTextFontsAndColors optionsDefaultTextFontsAndColors; 
        #endregion

        #region State Variables
        private MastercamProduct.ProductType productType;
        private IHitTestResult editorHitTestResult;
        #endregion

        #region Ifindreplacesource Members
        private readonly SyntaxEditorFindReplaceSource syntaxEditorSource = new SyntaxEditorFindReplaceSource();
        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="CodeDocumentViewModel"/> class.</summary>
        public CodeDocumentViewModel(
            DebuggerManager debuggerManager,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IntellisenseManager intellisenseManager,
            IDocumentWorkspaceManager documentWorkspaceManager,
            IApplicationOptionsManager applicationOptionsManager,
            ISyntaxLanguageManager languageManager,
            IFileSystemBrowser fileSystemBrowser)
            : base(null, null)
        {
            ContextualTabGroupId = null;
            this.DebuggerManager = debuggerManager;
            this.EventAggregator = eventAggregator;
            this.IntellisenseManager = intellisenseManager;
            this.ApplicationOptionsManager = applicationOptionsManager;
            this.MessageBox = messageBoxService;
            this.DocumentWorkspaceManager = documentWorkspaceManager;
            this.LanguageManager = languageManager;
            this.FileSystemBrowser = fileSystemBrowser;

            // Update Options
            this.optionsAllDocuments = this.ApplicationOptionsManager.Find<AllDocuments>();
            this.optionsFontsAndColors = this.ApplicationOptionsManager.Find<InterfaceColors>();
            this.optionsMPNetTabs = this.ApplicationOptionsManager.Find<MPNETTabs>();
            this.optionsMPTabs = this.ApplicationOptionsManager.Find<MPTabs>();
            this.optionsNCTabs = this.ApplicationOptionsManager.Find<NCTabs>();
            this.optionsDefaultTextTabs = this.ApplicationOptionsManager.Find<DefaultTextTabs>();
            this.optionsMPNetFontsAndColors = this.ApplicationOptionsManager.Find<MPNETFontsAndColors>();
            this.optionsMPFontsAndColors = this.ApplicationOptionsManager.Find<MPFontsAndColors>();
            this.optionsDefaultTextFontsAndColors = this.ApplicationOptionsManager.Find<DefaultTextFontsAndColors>();

            // Commands
            this.InsertFileAsTextCommand = new DelegateCommand(this.OnInsertFileAsTextCommand);
            this.MakeUpperCommand = new DelegateCommand(this.OnMakeUpperCommand);
            this.MakeLowerCommand = new DelegateCommand(this.OnMakeLowerCommand);
            this.CapitalizeCommand = new DelegateCommand(this.OnCapitalizeCommand);
            this.ToggleCaseCommand = new DelegateCommand(this.OnToggleCaseCommand);
            this.CopyFilePathNameCommand = new DelegateCommand(this.OnCopyFilePathNameCommand, this.CanCopyFilePathNameCommand);
            this.DateTimeCommand = new DelegateCommand(this.OnDateTimeCommand);
            this.HideSelectionCommand = new DelegateCommand(this.OnHideSelectionCommand);
            this.ToggleOutliningExpansionCommand = new DelegateCommand(this.OnToggleOutliningExpansion);
            this.ToggleAllOutliningExpansionCommand = new DelegateCommand(this.OnToggleAllOutliningExpansion);
            this.StopOutliningCommand = new DelegateCommand(this.OnStopOutliningCommand);
            this.StartAutomaticOutliningCommand = new DelegateCommand(this.OnStartAutomaticOutlining);
            this.CommentCommand = new DelegateCommand(this.OnCommentCommand, this.CanCommentCommandExecute);
            this.UnCommentCommand = new DelegateCommand(this.OnUnCommentCommand, this.CanCommentCommandExecute);
            this.CutAppendCommand = new DelegateCommand(this.OnCutAppendCommand, this.CanCutCopyAppend);
            this.CopyAppendCommand = new DelegateCommand(this.OnCopyAppendCommand, this.CanCutCopyAppend);
            this.CutCommand = new DelegateCommand(this.OnCutCommand, this.CanCutCopyAppend);
            this.CopyCommand = new DelegateCommand(this.OnCopyCommand, this.CanCutCopyAppend);
            this.GoToDefinitionCommand = new DelegateCommand(this.OnGoToDefinitionCommand, this.CanGoToAddWatchCommandsExecute);
            this.AddWatchCommand = new DelegateCommand(this.OnAddWatchCommand, this.CanGoToAddWatchCommandsExecute);
            this.DeleteBreakPointCommand = new DelegateCommand(this.OnDeleteBreakPointCommand, this.CanDeleteBreakPointCommand);
            this.ToggleBreakPointStateCommand = new DelegateCommand(this.OnToggleBreakPointStateCommand, this.CanToggleBreakPointStateCommand);
            this.ToggleBreakPointCommand = new DelegateCommand(this.OnToggleBreakPointCommand, this.CanToggleBreakPointCommand);
            this.RunToCursorCommand = new DelegateCommand(this.OnRunToCursorCommand, this.CanRunToCursorCommandExecute);
            this.ToggleBookmarkCommand = new DelegateCommand(this.OnToggleBookmarkCommand);
            this.PreviousBookmarkThisDocumentCommand = new DelegateCommand(this.OnPreviousBookmarkThisDocumentCommand, this.CanNavigateBookmarkThisDocumentCommand);
            this.NextBookmarkThisDocumentCommand = new DelegateCommand(this.OnNextBookmarkThisDocumentCommand, this.CanNavigateBookmarkThisDocumentCommand);
            this.ClearBookmarkCommand = new DelegateCommand(this.OnClearBookmarkCommand, this.CanBookmarkCommand);
            this.ViewSplitWindowCommand = new DelegateCommand(this.OnViewSplitWindowCommand);
            this.SetProductTypeCommand = new DelegateCommand<ICheckableCommandParameter>(this.OnSetProductTypeCommand, this.CanSetProductTypeCommand);

            // Property Defaults
            this.Product = MastercamProduct.ProductType.ProductNone;
            this.SetProductTypeCommand.RaiseCanExecuteChanged();

            // Event Aggregator Subscriptions
            this.EventAggregator.GetEvent<ApplicationOptionsUpdatedEvent>().Subscribe(this.OnApplicationOptionsUpdatedEvent);

            // Initialize
            this.InitializeSyntaxEditor();
        }
        #endregion

        #region Modelobject Pass-Through Properties
        /// <summary> Gets or sets a value indicating whether the object has been modified since it was last saved or loaded. </summary>
        public bool IsModified
        {
            get { return this.CodeDocumentModel.IsModified; }
            set { this.CodeDocumentModel.IsModified = value; }
        }

        /// <summary>Gets or sets a value indicating whether the document is read-only.</summary>
        public bool IsReadOnly
        {
            get { return this.CodeDocumentModel.IsReadOnly; }
            set { this.CodeDocumentModel.IsReadOnly = value; }
        }

        /// <summary>Gets or sets the document text.<para/></summary>
        public string Text
        {
            get { return this.CodeDocumentModel.Text; }
            set { this.CodeDocumentModel.Text = value; }
        }

        /// <summary>Gets or sets the file path.<para/></summary>
        public string FilePath
        {
            get { return this.CodeDocumentModel.FilePath; }
            set { this.CodeDocumentModel.FilePath = value; }
        }

        /// <summary>Gets the programming language of the opened document.<para/></summary>
        public LanguageKey LanguageKey
        {
            get { return this.CodeDocumentModel.LanguageKey; }
        }
        #endregion

        #region Public Services
        /// <summary>Gets or sets the debugger manager.<para/></summary>
        public DebuggerManager DebuggerManager { get; set; }

        /// <summary>Gets or sets the intellisense manager.<para/></summary>
        public IntellisenseManager IntellisenseManager { get; set; }

        /// <summary>Gets the identifier of the contextual ribbon tab group for this document.<para/></summary>
        [Browsable(false)]
        public string ContextualTabGroupId { get; protected set; }

        /// <summary>Gets or sets the debugger text services used for go to definition and watches.<para/></summary>
        public IDebuggerTextServices DebuggerTextServices { get; set; }
        #endregion

        #region Editor Property
        /// <summary>Gets this document's editor.<para/></summary>
        public SyntaxEditor SyntaxEditor { get; } = new SyntaxEditor();
        #endregion

        #region Public Enumerations
        /// <summary>Defines the directions that can be navigated for any item in a worksheet.<para/></summary>
        public enum NavigationDirection
        {
            /// <summary>The first.</summary>
            First,

            /// <summary>The next.</summary>
            Next,

            /// <summary>The previous.</summary>
            Previous,

            /// <summary>The last.</summary>
            Last,
        }
        #endregion

        #region Protected Services
        /// <summary>Gets or sets a message box service.<para/></summary>
        protected IMessageBoxService MessageBox { get; set; }

        /// <summary>Gets or sets the event aggregator used to publish and subscribe to various application events.</summary>
        protected IEventAggregator EventAggregator { get; set; }

        /// <summary>Gets a language extensions manager.<para/></summary>
        protected ISyntaxLanguageManager LanguageManager { get; }

        /// <summary>Gets a document manager used to control the placement and listing of opened documents in the application.<para/></summary>
        protected IDocumentWorkspaceManager DocumentWorkspaceManager { get; }

        /// <summary>Gets a service used to simply browse commmon file system locations.<para/></summary>
        protected IFileSystemBrowser FileSystemBrowser { get; }

        /// <summary>Gets an application wide options manager, allowing the creation of individualized option pages.</summary>
        protected IApplicationOptionsManager ApplicationOptionsManager { get; }
        #endregion

        #region Model Interaction
        /// <summary>Gets the model object as a code document.<para/></summary>
        protected CodeDocument CodeDocumentModel
        {
            get { return this.ModelObject as CodeDocument; }
        }
        #endregion

        #region BreakPoints
        /// <summary>Indicates whether the editor wants to display the break point commands in its context menu.<para/></summary>
        public virtual bool IsBreakPointAllowed()
        {
            return false;
        }
        #endregion

        #region Search Navigation
        /// <summary>Searches the document and navigates to the first occurrence of the specified text.<para/></summary>
        /// <param name="pattern">The pattern to search.</param>
        /// <param name="searchWord">The word to look for.</param>
        public void SearchFirst(string pattern, string searchWord)
        {
            SyntaxEditor editor = this.SyntaxEditor;

            // Search in document
            EditorSearchOptions searchOptions = new EditorSearchOptions
            {
                FindText = pattern,
                PatternProvider = SearchPatternProviders.RegularExpression,
                MatchCase = false,
                Scope = EditorSearchScope.EntireDocument,
            };
            if (editor.ActiveView.Searcher.FindNext(searchOptions).Results.Any())
            {
                // Force editor text selection
                editor.Focus();
                editor.ActiveView.Scroller.ScrollLineToVisibleMiddle();

                // FindNext selects the whole regex match; this finds the word inside that match
                // and narrows the selection to it. If the word is not in the match, IndexOf
                // returns -1 and the range starts one column before the match.
                var tokenStartIndex = editor.ActiveView.Selection.StartPosition.Character + editor.ActiveView.Selection.SnapshotRange.Text.IndexOf(searchWord, StringComparison.OrdinalIgnoreCase);
                // Both ends use the caret's current line, so this assumes the match and the word
                // lie on one line.
                editor.ActiveView.Selection.SelectRange(
                    new TextPositionRange(new TextPosition(editor.ActiveView.CurrentSnapshotLine.Index, tokenStartIndex), new TextPosition(editor.ActiveView.CurrentSnapshotLine.Index, tokenStartIndex + searchWord.Length)));
                // Focus is set again once pending input is processed, because focus can be taken
                // back from the editor after this method returns, for example by a find panel.
                editor.Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => editor.Focus()));
            }
        }

        /// <summary>Inserts code at the caret.<para/></summary>
        public void CodeProvider(SyntaxEditor editor, string code)
        {
            if (editor == null)
            {
                editor = this.SyntaxEditor;
            }

            editor.Focus();
            int caretOffset = editor.ActiveView.Selection.CaretOffset;

            // Insert the content
            var textUpdateOptions = new TextChangeOptions { CheckReadOnly = true, RetainSelection = true };
            editor.Document.InsertText(TextChangeTypes.Typing, caretOffset, code, textUpdateOptions);
        }
        #endregion

        #region Csharp Commands
        /// <summary>Executes the on delete break point command.<para/></summary>
        public void OnDeleteBreakPointCommand()
        {
            TextSnapshotRange? snapshotLine = this.GetCurrentSnapshotRangeForCommands();
            if (snapshotLine.HasValue)
            {
                // Each stored breakpoint range is translated to the current snapshot first,
                // because edits since it was placed may have moved its start offset.
                this.SyntaxEditor.Document.IndicatorManager.Breakpoints.RemoveAll(tr => snapshotLine.Value.IntersectsWith(tr.VersionRange.Translate(this.SyntaxEditor.ActiveView.CurrentSnapshot).StartOffset));
            }
        }

        /// <summary>Executes the on toggle break point command.<para/></summary>
        public void OnToggleBreakPointCommand()
        {
            TextSnapshotRange? snapshotLine = this.GetCurrentSnapshotRangeForCommands();
            if (snapshotLine.HasValue)
            {
                var breakpointTag = new BreakpointIndicatorTag
                {
                    IsEnabled = true
                };

                // Toggle needs an IEditorDocument; if the selection's snapshot belongs to another
                // kind of document, nothing happens.
                if (this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot.Document is IEditorDocument document)
                {
                    TextSnapshotRange lineSnapshotRange = new TextSnapshotRange(this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot, snapshotLine.Value.StartOffset, snapshotLine.Value.EndOffset);
                    // Toggle removes a breakpoint already on the range, or adds the given enabled
                    // tag when there is none.
                    document.IndicatorManager.Breakpoints.Toggle(lineSnapshotRange, breakpointTag);
                }
            }
        }

        /// <summary>Executes the on toggle break point state command.<para/></summary>
        public void OnToggleBreakPointStateCommand()
        {
            TextSnapshotRange? snapshotLine = this.GetCurrentSnapshotRangeForCommands();
            if (snapshotLine.HasValue)
            {
                var instances = this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(snapshotLine.Value);
                foreach (var instance in instances)
                {
                    // Every breakpoint instance on the line is flipped on its own, so a line
                    // holding one enabled and one disabled breakpoint ends with the two states
                    // swapped.
                    this.SyntaxEditor.Document.IndicatorManager.Breakpoints.ToggleEnabledState(instance.Tag);
                }
            }
        }

        /// <summary>Selects all.<para/></summary>
        public void SelectAll()
        {
            this.SyntaxEditor.ActiveView.ExecuteEditAction(new SelectAllAction());
        }

        /// <summary>Goes to the result of a selected FindResult clicked in the Output.<para/></summary>
        public void GoToLineResult(int lineNumber)
        {
            SyntaxEditor editor = this.SyntaxEditor;
            editor.ActiveView.Selection.CaretPosition = new TextPosition(lineNumber, 0);
            editor.Focus();
            editor.InvalidateViews();
        }
        #endregion

        #region IGoToNavigationSource Implementation
        /// <summary>Gets the IEditorDocument associated with this navigation source.<para/></summary>
        IEditorDocument IGoToTarget.Document
        {
            get { return this.SyntaxEditor.Document; }
        }

        /// <summary>Gets the IEditorViewSelection associated with this navigation source.<para/></summary>
        IEditorViewSelection IGoToTarget.Selection
        {
            get { return this.SyntaxEditor.ActiveView.Selection; }
        }
        #endregion

        #region Input Manipulation
        /// <summary>Used to write to the end of the current document.<para/></summary>
        public void AppendText(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            this.SyntaxEditor.Document.AppendText(TextChangeTypes.Custom, text);
        } 
        #endregion

        #region Breakpoints and Indicator Support
        /// <summary> Gets SnapshotRange from a line number. </summary>
        /// <param name="lineNumber"> Thee line number of the line to find snapshot range of.</param>
        /// <returns> The TextSnapshot. </returns>
        public TextSnapshotRange? GetSnapshotRangeFromLine(int lineNumber)
        {
            // The indexer throws when lineNumber is outside the current snapshot's lines.
            ITextSnapshotLine line = this.SyntaxEditor.Document.CurrentSnapshot.Lines[lineNumber];

            ITextSnapshotReader lineReader = line.SnapshotRange.Snapshot.GetReader(line.StartOffset);
            // GetReader at a line's start offset normally lands there already; the extra move
            // keeps the token scan starting at the first token of the line.
            if (!lineReader.IsAtSnapshotLineStart)
            {
                lineReader.GoToCurrentSnapshotLineStart();
            }

            // Languages not derived from SyntaxLanguageBase cannot say which tokens allow a
            // breakpoint, so no line in such a document can take one.
            if (!(this.SyntaxEditor.Document.Language is SyntaxLanguageBase syntaxLanguage))
            {
                return default(TextSnapshotRange?);
            }

            // Tokens are scanned left to right on this one line, and the scan stops at the line
            // end, so a breakpoint needs at least one allowed token on that line itself.
            while (!lineReader.IsAtSnapshotEnd)
            {
                var token = lineReader.Token;
                if (syntaxLanguage.IsBreakPointAllowed(token.Key))
                {
                    // A line whose view text ends in an underscore is treated as continuing onto
                    // the next line, so it gets no breakpoint even when it has an allowed token.
                    if (this.SyntaxEditor.ActiveView.GetViewLine(lineReader.Position).Text.EndsWith("_", StringComparison.Ordinal) == false)
                    {
                        // The range is built on the selection's snapshot but takes its offsets
                        // from the reader's line, so both must come from the same document
                        // version.
                        return new TextSnapshotRange(this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot, lineReader.SnapshotLine.TextRange.StartOffset, lineReader.SnapshotLine.TextRange.EndOffset);
                    }
                }

                if (lineReader.IsAtSnapshotLineEnd)
                {
                    break;
                }

                lineReader.GoToNextToken();
            }

            return default(TextSnapshotRange?);
        }

        /// <summary> Gets whether document has breakpoints. </summary>
        /// <returns> True, if document has breakpoints, False otherwise. </returns>
        public bool HasBreakpoints()
        {
            return this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances().Any();
        }

        /// <summary> Checks if the line is a breakpoint. </summary>
        /// <param name="lineNumber"> Line number of the line to check if breakpoint. </param>
        /// <returns> True, if line is a breakpoint, False otherwise. </returns>
        public bool IsBreakPoint(int lineNumber)
        {
            var isBreakPoint = false;
            void Action()
            {
                ITextSnapshotLine line = this.SyntaxEditor.Document.CurrentSnapshot.Lines[lineNumber];
                // A line counts as a breakpoint only when at least one breakpoint on it is
                // enabled; disabled ones are ignored.
                isBreakPoint = this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(line.SnapshotRange).Any(b => b.Tag.IsEnabled);
            }

            // Indicator data belongs to the editor's UI thread; Invoke at Send priority runs the
            // check synchronously there, so this can be called from a debugger thread and still
            // return the result.
            this.SyntaxEditor.Dispatcher.Invoke(DispatcherPriority.Send, new Action(Action));
            return isBreakPoint;
        }

        /// <summary> Builds the breakpoint List. </summary>
        /// <param name="layerName"> Name of the layer. </param>
        public void BuildBreakpointList(string layerName)
        {
            // Clear the current breakpoints
            DebuggerBreakpointCollection breakpoints = this.DebuggerManager.GetBreakPoints(layerName);
            // The debugger's list for this layer is rebuilt from scratch, so breakpoints removed
            // in the editor also disappear from the debugger.
            breakpoints.Clear();

            // Get current snapshot for searching snapshot ranges of breakpoints
            int startOffset = this.SyntaxEditor.ActiveView.CurrentSnapshot.SnapshotRange.StartOffset;
            int endOffset = this.SyntaxEditor.ActiveView.CurrentSnapshot.SnapshotRange.EndOffset;
            TextSnapshotRange range = new TextSnapshotRange(this.SyntaxEditor.ActiveView.CurrentSnapshot, startOffset, endOffset);

            foreach (TagVersionRange<BreakpointIndicatorTag> bp in this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(range))
            {
                // Line numbers come from the translated start of each range, so breakpoints follow
                // lines inserted or deleted above them.
                ITextSnapshotLine charLine = bp.VersionRange.Translate(this.SyntaxEditor.ActiveView.CurrentSnapshot).StartLine;
                var breakpoint = new DebuggerBreakPoint
                {
                    LineNumber = charLine.Index,
                    IsEnabled = bp.Tag.IsEnabled,
                };

                breakpoints.Add(breakpoint);
            }
        }
        #endregion

        #region Save Support
        /// <summary>Called after the document was saved, possibly in another language.<para/></summary>
        /// <param name="saveLanguageKey">The language the document was saved as.</param>
        public void OnSaved(LanguageKey saveLanguageKey)
        {
            // Address characters are cached per document only for NC; when an NC file is saved as
            // another language, its entry is removed before the language is swapped.
            if (this.CodeDocumentModel.LanguageKey == LanguageKey.NC && this.CodeDocumentModel.LanguageKey != saveLanguageKey)
            {
                (this.SyntaxEditor.Document.Language as NCSyntaxLanguage)?.ExtentAddressCharacters.Remove(this.SyntaxEditor.Document);
            }

            this.CodeDocumentModel.LanguageKey = saveLanguageKey;
            // SetupCodeStreams loads the new language, context menu, tab size and styles for the
            // key just saved.
            this.SetupCodeStreams();
        }
        #endregion

        #region IDocumentFile Members
        object IDocumentContent.Content
        {
            get { return this.ModelObject; }
        }

        IFileFormat IDocumentFileContent.FileFormat { get; set; }

        IFileExporter IDocumentFileContent.DefaultExporter { get; set; }

        DateTime IDocumentFileContent.LastSerialized { get; set; }

        void IDocumentContent.ClearIsModified()
        {
            this.IsModified = false;
        }
        #endregion

        #region IFindReplaceSource Members

        /// <summary>Gets a value indicating whether the source can replace.<para/></summary>
        /// <value>The value corresponds to the <see cref="SyntaxEditor.IsReadOnly"/> value.</value>
        public bool CanReplace
        {
            get
            {
                // One shared find/replace source serves every member below, so each member points
                // it at this editor before using it.
                this.syntaxEditorSource.Editor = this.SyntaxEditor;
                return this.syntaxEditorSource.CanReplace;
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents the starting find text.<para/></summary>
        /// <returns>
        /// A <see cref="string"/> that represents the starting text; <see langword="null"/> if none, or if none should be substituted.
        /// </returns>
        public string GetStartingFindText()
        {
            this.syntaxEditorSource.Editor = this.SyntaxEditor;
            return this.syntaxEditorSource.GetStartingFindText();
        }

        /// <summary>Checks whether this instance contains the specified options.<para/></summary>
        /// <param name="options">The options.</param>
        /// <returns><see langword="true"/> if found; <see langword="false"/> otherwise.</returns>
        public bool Contains(FindReplaceOptions options)
        {
            this.syntaxEditorSource.Editor = this.SyntaxEditor;
            return this.syntaxEditorSource.Contains(options);
        }

        /// <summary>Finds the next occurrence of the specified options.<para/></summary>
        /// <param name="options">The options.</param>
        /// <param name="wrapped">
        /// <see langword="true"/> if the search was wrapped.
        /// </param>
        /// <returns><see langword="true"/> if found; <see langword="false"/> otherwise.</returns>
        public bool FindNext(FindReplaceOptions options, out bool wrapped)
        {
            this.syntaxEditorSource.Editor = this.SyntaxEditor;
            return this.syntaxEditorSource.FindNext(options, out wrapped);
        }

        /// <summary>Replaces the next occurrence, using the specified options.<para/></summary>
        /// <param name="options">The options.</param>
        /// <param name="wrapped">
        /// <see langword="true"/> if the search was wrapped.
        /// </param>
        /// <returns><see langword="true"/> if replaced; <see langword="false"/> otherwise.</returns>
        public bool ReplaceNext(FindReplaceOptions options, out bool wrapped)
        {
            this.syntaxEditorSource.Editor = this.SyntaxEditor;
            return this.syntaxEditorSource.ReplaceNext(options, out wrapped);
        }

        /// <summary>Replaces all occurrences using the specified options.<para/></summary>
        /// <param name="options">The options.</param>
        /// <returns>The number of replacements made.</returns>
        /// <exception cref="InvalidOperationException"><c><paramref name="CanReplace"/></c> is <see langword="false"/>.</exception>
        public int ReplaceAll(FindReplaceOptions options)
        {
            this.syntaxEditorSource.Editor = this.SyntaxEditor;
            return this.syntaxEditorSource.ReplaceAll(options);
        }

        /// <summary>Moves the searched object's selection caret to the start.<para/></summary>
        public void MoveToStart()
        {
            this.syntaxEditorSource.Editor = this.SyntaxEditor;
            this.syntaxEditorSource.MoveToStart();
        }

        /// <summary>Moves the searched object's selection caret to the end.<para/></summary>
        public void MoveToEnd()
        {
            this.syntaxEditorSource.Editor = this.SyntaxEditor;
            this.syntaxEditorSource.MoveToEnd();
        }
        #endregion

        #region RaisePropertyChanged Support

        /// <summary>Raises the property changed event.<para/></summary>
        /// <param name="propertyName">Name of the property.</param>
        protected override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The base event is raised first, then the matching value is pushed into the editor
            // document so the view follows the model.
            base.RaisePropertyChanged(propertyName);
            switch (propertyName)
            {
                case "IsReadOnly":
                    // The background depends on the read-only state, so the two must change
                    // together.
                    this.SyntaxEditor.Document.IsReadOnly = this.IsReadOnly;
                    this.SetEditorBackground();
                    break;

                case "FilePath":
                    this.SyntaxEditor.Document.FileName = this.FilePath;
                    break;

                case "Text":
                    // This check stops a loop, because the editor's DocumentTextChanged handler
                    // writes Text back, which would raise this case again.
                    if (this.SyntaxEditor.Document.CurrentSnapshot.Text != this.Text)
                    {
                        this.SyntaxEditor.Document.SetText(TextChangeTypes.Custom, this.Text);
                    }

                    break;

                case "IsModified":
                    {
                        this.SyntaxEditor.Document.IsModified = this.IsModified;
                    }

                    break;
            }
        }

        #endregion

        #region SetupCodeStream
        /// <summary>Sets up code streams.<para/></summary>
        protected void SetupCodeStreams()
        {
            SyntaxEditor editor = this.SyntaxEditor;
            // Outlining mode is set before the language, so outlining starts as soon as the
            // language is attached.
            editor.Document.OutliningMode = OutliningMode.AutomaticAndIndicators;

            // Create a language instance (which can be done only once per document)
            ISyntaxLanguage language = this.LanguageManager.LoadLanguage(this.CodeDocumentModel.LanguageKey);
            editor.Document.Language = language;
            if (language is SyntaxLanguageBase syntaxLanguage)
            {
                editor.HighlightingStyleRegistry = syntaxLanguage.GetHighlightingStyleRegistry();
            }
            else
            {
                // A language that is not a SyntaxLanguageBase has no style registry of its own, so
                // plain text is used in its place. If that also fails, the shared ambient registry
                // gets the default classification types plus a plain current-line style.
                language = this.LanguageManager.LoadLanguage(LanguageKey.PlainText);
                syntaxLanguage = language as SyntaxLanguageBase;

                if (syntaxLanguage != null)
                {
                    editor.HighlightingStyleRegistry = syntaxLanguage.GetHighlightingStyleRegistry();
                }
                else
                {
                    var provider = new DisplayItemClassificationTypeProvider(AmbientHighlightingStyleRegistry.Instance);
                    provider.RegisterAll();
                    AmbientHighlightingStyleRegistry.Instance.Register(provider.CurrentLine, new HighlightingStyle());

                    editor.HighlightingStyleRegistry = AmbientHighlightingStyleRegistry.Instance;
                }
            }

            editor.Document.IsReadOnly = IsFileReadOnly(this.FilePath);

            // Editor properties are applied after the style registry is set, because the style
            // updates inside them write to that registry.
            SetEditorProperties();
            switch (this.CodeDocumentModel.LanguageKey)
            {
                case LanguageKey.MP:
                    editor.SetResourceReference(FrameworkElement.ContextMenuProperty, "mpContextMenu");
                    break;
                case LanguageKey.NC:
                    editor.SetResourceReference(FrameworkElement.ContextMenuProperty, "ncContextMenu");
                    break;
                default:
                    editor.SetResourceReference(FrameworkElement.ContextMenuProperty, "SyntaxEditorContextMenu");
                    break;
            }

            // Only MP files carry the post version header that identifies the product type.
            if (this.CodeDocumentModel.LanguageKey == LanguageKey.MP)
            {
                // Get Mastercam Product Type (may be project specific)
                this.SetProductFromStream(this.CodeDocumentModel.Text);
            }
        }
        #endregion

        #region CommentingUncommenting Support
        /// <summary>Comments the current line.<para/></summary>
        protected void CommentCurrentLine()
        {
            IEditAction a = new CommentLinesAction();
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }

        /// <summary> Uncomments current line. </summary>
        protected void UncommentCurrentLine()
        {
            IEditAction a = new UncommentLinesAction();
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }
        #endregion

        #region RunToCursor
        /// <summary>Determines whether this instance can on run to cursor command execute.<para/></summary>
        /// <returns>
        /// <c>true</c> if this instance can on run to cursor command execute; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanRunToCursorCommandExecute()
        {
            // Virtual method to be overwritten in derived class
            return false;
        }
        #endregion

        #region Private Support Methods
        /// <summary>Determines whether [is file read only] [the specified filename].<para/></summary>
        /// <param name="filename">The filename.</param>
        /// <returns><c>true</c> if [is file read only] [the specified filename]; otherwise, <c>false</c>.</returns>
        private static bool IsFileReadOnly(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }

            var fileInfo = new FileInfo(filename);
            return fileInfo.Exists && fileInfo.IsReadOnly;
        }

        /// <summary>Determines whether the tag of the specifed check command parameter is defined in an enumeration of the specified type.<para/></summary>
        /// <param name="param">The parameter.</param>
        /// <returns><c>true</c>, if the tag of the specifed argument is defined in an enumeration of the specified type; otherwise, <c>false</c>.</returns>
        /// <exception cref="InvalidOperationException">The tag of the specified check command parameter is not defined in an enumeration of the specified type.<para/></exception>
        private static bool IsCheckableCommandParameterValid<T>(ICheckableCommandParameter param)
        {
            // This throws rather than returning false; a command parameter whose Tag is missing or
            // not a ProductType member is a binding error, not a state the command can ignore.
            if (param.Tag == null || !Enum.IsDefined(typeof(T), param.Tag))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Type {0} expected in CheckableCommandParameter.Tag", typeof(T).Name));
            }

            return true;
        }

        /// <summary>Called when [view opened].<para/></summary>
        private static void OnViewOpened(object sender, TextViewEventArgs e)
        {
            if (e.View is IEditorView editorView)
            {
                // This assumes every view has a margin keyed "Word-Wrap Glyph"; if it is missing,
                // the cast or lookup fails.
                var margin = editorView.Margins["Word-Wrap Glyph"];

                ((ITextViewMargin)margin).VisualElement.MinWidth = 10;
            }
        }

        /// <summary> Converts the code stream to product type via finding the post version in the first line of the code. </summary>
        /// <param name="codeStream"> The code stream. </param>
        private void SetProductFromStream(string codeStream)
        {
            if (codeStream == null)
            {
                return;
            }

            // The product is read only from a first line that starts with "[POST_VERSION]",
            // ignoring case; other files keep their current product.
            if (codeStream.StartsWith("[POST_VERSION]", StringComparison.OrdinalIgnoreCase))
            {
                // When the text has no Environment.NewLine, the whole text is taken as the first
                // line; a file with bare '\n' endings is also read as one line.
                int lineEnd = codeStream.IndexOf(Environment.NewLine, StringComparison.OrdinalIgnoreCase);
                var firstLine = lineEnd < 0 ? codeStream : codeStream.Substring(0, lineEnd);
                // Only the first "P" followed by a digit counts. For "[POST_VERSION] v1.0 P3",
                // "P3" gives MillLathe, while "P9" or no match leaves the product as it was.
                var verLine = Regex.Match(firstLine, @"P\d").Value; // P3

                switch (verLine)
                {
                    case "P0":
                        this.Product = MastercamProduct.ProductType.ProductNone;
                        break;
                    case "P1":
                        this.Product = MastercamProduct.ProductType.ProductMill;
                        break;
                    case "P2":
                        this.Product = MastercamProduct.ProductType.ProductLathe;
                        break;
                    case "P3":
                        this.Product = MastercamProduct.ProductType.ProductMillLathe;
                        break;
                    case "P4":
                        this.Product = MastercamProduct.ProductType.ProductWire;
                        break;
                    default:
                        return;
                }

                // The product is also stored on the document, so code that holds only the editor
                // document can read it.
                this.SyntaxEditor.Document.Properties["ProductType"] = this.Product;
            }
        }

        /// <summary>Called when [application options updated event].<para/></summary>
        /// <param name="value">The new options base.</param>
        /// <exception cref="ArgumentNullException">Thrown when a value passed to the event is a null object (i.e. not passed as a valid parameter)</exception>
        private void OnApplicationOptionsUpdatedEvent(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            Type optionType = value.GetType();
            if (optionType == typeof(AllDocuments))
            {
                this.optionsAllDocuments = value as AllDocuments;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(InterfaceColors))
            {
                this.optionsFontsAndColors = value as InterfaceColors;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(MPNETTabs))
            {
                this.optionsMPNetTabs = value as MPNETTabs;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(MPTabs))
            {
                this.optionsMPTabs = value as MPTabs;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(NCTabs))
            {
                this.optionsNCTabs = value as NCTabs;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(DefaultTextTabs))
            {
                this.optionsDefaultTextTabs = value as DefaultTextTabs;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(MPFontsAndColors))
            {
                this.optionsMPFontsAndColors = value as MPFontsAndColors;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(MPNETFontsAndColors))
            {
                this.optionsMPNetFontsAndColors = value as MPNETFontsAndColors;
                this.SetEditorProperties();
            }
            else if (optionType == typeof(DefaultTextFontsAndColors))
            {
                this.optionsDefaultTextFontsAndColors = value as DefaultTextFontsAndColors;
                this.SetEditorProperties();
            }
        }
        #endregion

        #region Copy File Path Name Commands
        /// <summary>Determines whether this instance can copy file path name command.<para/></summary>
        /// <returns><c>true</c> if this instance can copy file path name command; otherwise, <c>false</c>.</returns>
        private bool CanCopyFilePathNameCommand()
        {
            if (string.IsNullOrEmpty(this.FilePath))
            {
                return false;
            }

            return File.Exists(this.FilePath);
        }

        /// <summary>Copies the file path to the clipboard.<para/></summary>
        private void OnCopyFilePathNameCommand()
        {
            Clipboard.SetText(this.FilePath);
        }
        #endregion

        #region EditActions

        #region Copy Commands
        private void OnCopyCommand()
        {
            this.SyntaxEditor.Focus();
            this.SyntaxEditor.ActiveView.CopyToClipboard();
            this.SyntaxEditor.InvalidateViews();
        }

        private void OnCutCommand()
        {
            this.SyntaxEditor.Focus();
            this.SyntaxEditor.ActiveView.CutToClipboard();
            this.SyntaxEditor.InvalidateViews();
        }

        private void OnCutAppendCommand()
        {
            this.SyntaxEditor.Focus();
            this.SyntaxEditor.ActiveView.CutAndAppendToClipboard();
            this.SyntaxEditor.InvalidateViews();
        }
        private void OnCopyAppendCommand()
        {
            this.SyntaxEditor.Focus();
            this.SyntaxEditor.ActiveView.CopyAndAppendToClipboard();
            this.SyntaxEditor.InvalidateViews();
        }
        #endregion

        #region GoToDefinitionCommand

        private void OnGoToDefinitionCommand()
        {
            // The lookup order is selected text, then the word under the mouse, then the word at
            // the caret.
            string findPattern = this.SyntaxEditor.ActiveView.SelectedText;

            // Continue without selectedtext
            if (string.IsNullOrEmpty(findPattern))
            {
                IHitTestResult hitTestResult = this.SyntaxEditor.HitTest(Mouse.GetPosition(this.SyntaxEditor));
                findPattern = this.SyntaxEditor.GetWordUnderCursor(hitTestResult);
            }

            // Attempt to obtain the word under cursor
            if (string.IsNullOrEmpty(findPattern))
            {
                findPattern = this.SyntaxEditor.ActiveView.GetCurrentWordText();
            }

            // Exit if string is still null
            if (string.IsNullOrEmpty(findPattern))
            {
                return;
            }

            // Get current word offset start
            int currentWordOffsetStart = this.SyntaxEditor.ActiveView.FindPreviousWordStart();

            // Get word at offset start, loop backwards until found
            ITextSnapshotReader reader = this.SyntaxEditor.ActiveView.CurrentSnapshot.GetReader(currentWordOffsetStart);
            string searchWord = reader.TokenText;
            while ((findPattern == searchWord || string.IsNullOrWhiteSpace(searchWord)) && !reader.IsAtSnapshotStart)
            {
                reader.ReadTokenReverse();
                searchWord = reader.TokenText;
            }

            // Go-to-definition does nothing until DebuggerTextServices is assigned.
            if (this.DebuggerTextServices != null)
            {
                this.DebuggerTextServices.GoToDefinition(findPattern, searchWord);
            }
        }
        #endregion

        #region CommentCommand

        /// <summary>Comments this instance.<para/></summary>
        private void OnCommentCommand()
        {
            this.SyntaxEditor.Focus();
            this.CommentCurrentLine();
        }

        /// <summary> Uncomments the command. </summary>
        private void OnUnCommentCommand()
        {
            this.SyntaxEditor.Focus();
            this.UncommentCurrentLine();
        }
        #endregion

        #region InsertFileAsTextCommand
        /// <summary>Inserts file as text.<para/></summary>
        private void OnInsertFileAsTextCommand()
        {
            var textFile = new TextFileFormat();
            var fileFilter = new FileFilter(textFile.Name, textFile.Extensions);
            var options = new BrowseFileOpenOptions { AllowMultiple = false };
            options.Filters.Add(fileFilter);

            BrowseFileOpenResult result = this.FileSystemBrowser.BrowseFileOpen(options);
            if (result != null)
            {
                // Only the first file is used; AllowMultiple is false, so no more are expected.
                this.SyntaxEditor.ActiveView.InsertFile(result.Files[0]);
                this.SyntaxEditor.ActiveView.Scroller.ScrollToCaret();
            }
        }
        #endregion

        #region MakeUpperCommand

        /// <summary>Makes the file upper command.<para/></summary>
        private void OnMakeUpperCommand()
        {
            this.SyntaxEditor.Focus();
            IEditAction a = new MakeUppercaseAction();
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }
        #endregion

        #region MakeLowerCommand

        /// <summary>Makes the lower command.<para/></summary>
        private void OnMakeLowerCommand()
        {
            this.SyntaxEditor.Focus();
            IEditAction a = new MakeLowercaseAction();
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }
        #endregion

        #region CapitalizeCommand

        /// <summary>Implements Capitalize selection feature.<para/></summary>
        private void OnCapitalizeCommand()
        {
            this.SyntaxEditor.Focus();
            IEditAction a = new CapitalizeAction();
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }
        #endregion

        #region ToggleCaseCommand

        /// <summary>Toggles the character casing.<para/></summary>
        private void OnToggleCaseCommand()
        {
            this.SyntaxEditor.Focus();
            IEditAction a = new ToggleCharacterCasingAction();
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }
        #endregion

        #region DateTimeCommand
        private void OnDateTimeCommand()
        {
            this.SyntaxEditor.Focus();

            // The date and time use the current culture's format, so the inserted text differs by
            // locale.
            IEditAction a = new TypingAction(DateTime.Now.ToString(CultureInfo.CurrentCulture), true);
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }
        #endregion

        #region HideSelectionCommand

        /// <summary>Hides the selection.<para/></summary>
        private void OnHideSelectionCommand()
        {
            this.SyntaxEditor.Focus();
            IEditAction a = new HideSelectionAction();
            if (a.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(a);
            }
        }
        #endregion

        #region OutliningCommand

        /// <summary>Reverses the outlining expansion.<para/></summary>
        private void OnToggleOutliningExpansion()
        {
            this.ExecuteEditActionInActiveView<ToggleOutliningExpansionAction>();
        }

        /// <summary>Toggles all outlining expansion.<para/></summary>
        private void OnToggleAllOutliningExpansion()
        {
            this.ExecuteEditActionInActiveView<ToggleAllOutliningExpansionAction>();
        }

        /// <summary>Stops the outlining.<para/></summary>
        private void OnStopOutliningCommand()
        {
            this.ExecuteEditActionInActiveView<StopOutliningAction>();
        }

        /// <summary>Starts the automatic outlining.<para/></summary>
        private void OnStartAutomaticOutlining()
        {
            this.ExecuteEditActionInActiveView<StartAutomaticOutliningAction>();
        }

        /// <summary>Executes the edit action.<para/></summary>
        private void ExecuteEditActionInActiveView<T>()
            where T : IEditAction, new()
        {
            this.SyntaxEditor.Focus();
            var action = new T();

            if (action.CanExecute(this.SyntaxEditor.ActiveView))
            {
                this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
            }
        }
        #endregion

        #region AddWatchCommand

        /// <summary>Determines whether this instance can go to definition command execute.<para/></summary>
        /// <returns><c>true</c> if this instance can go to definition command execute; otherwise, <c>false</c>.</returns>
        private bool CanGoToAddWatchCommandsExecute()
        {
            // Check for MP.NET for these commands
            return this.LanguageManager.GetLanguageKey(this.SyntaxEditor.Document.Language) == LanguageKey.MPNET;
        }

        /// <summary>Called when [add watch command].<para/></summary>
        private void OnAddWatchCommand()
        {
            string findPattern = this.SyntaxEditor.ActiveView.SelectedText;
            ITextSnapshotLine snapshotLine = this.SyntaxEditor.ActiveView.GetReader().SnapshotLine;
            if (string.IsNullOrEmpty(findPattern))
            {
                findPattern = this.SyntaxEditor.ActiveView.GetCurrentWordText();
            }

            if (string.IsNullOrEmpty(findPattern))
            {
                return;
            }

            string variableName = findPattern;
            // "arr[i]" is split into the variable "arr" and the index "i"; a name with only one
            // bracket is kept whole.
            if (variableName.Contains('[') && variableName.Contains(']'))
            {
                variableName = findPattern.Remove(findPattern.IndexOf('['));
            }

            // Watches are added only for names the watch behavior knows as post tokens; others are
            // ignored.
            if (this.DebuggerManager.WatchBehavior.FindWatchablePostToken(variableName) != null)
            {
                // Check here for 'array[variable]'
                int offsetIndexStart = findPattern.IndexOf('[');
                int offsetIndexEnd = findPattern.IndexOf(']');
                if (offsetIndexStart > -1 && offsetIndexEnd > offsetIndexStart)
                {
                    // DebuggerTextServices is used here without a null check, unlike in
                    // go-to-definition.
                    this.DebuggerTextServices.AddWatch(variableName, findPattern.Substring(offsetIndexStart + 1, offsetIndexEnd - offsetIndexStart - 1));
                }
                else
                {
                    // Take a look for an offset
                    if (this.SyntaxEditor.ActiveView.SelectedText.Length == 0)
                    {
                        if (snapshotLine != null)
                        {
                            // Look at the current line for a value named offset
                            var regex = new Regex(Regex.Escape(variableName) + "\\[([a-zA-Z0-9]+)\\]", RegexOptions.Singleline);

                            string offset = string.Empty;
                            TextRange variableRange = this.SyntaxEditor.ActiveView.GetCurrentWordTextRange();
                            foreach (Match match in regex.Matches(snapshotLine.Text).Cast<Match>().Where(match => snapshotLine.StartOffset + match.Index >= variableRange.FirstOffset))
                            {
                                offset = match.Groups[1].Value;
                                break;
                            }

                            this.DebuggerTextServices.AddWatch(variableName, offset);
                        }
                    }
                    else
                    {
                        // A selection without brackets adds the watch with a null offset, unlike
                        // the empty offset used for a caret word.
                        this.DebuggerTextServices.AddWatch(variableName, null);
                    }
                }
            }
        }
        #endregion

        #region CommentCommand

        /// <summary>Determines whether this instance can comment command execute.<para/></summary>
        /// <returns><c>true</c> if this instance can comment command execute; otherwise, <c>false</c>.</returns>
        private bool CanCommentCommandExecute()
        {
            // Check the language
            LanguageKey? key = this.LanguageManager.GetLanguageKey(this.SyntaxEditor.Document.Language);
            return key == LanguageKey.MPNET || key == LanguageKey.NC;
        }

        /// <summary>Determines whether this instance can edit command execute.<para/></summary>
        /// <returns><c>true</c> if this instance can edit command execute; otherwise, <c>false</c>.</returns>
        private bool CanCutCopyAppend()
        {
            // Cut, copy and append are enabled only with a non-empty selection.
            return this.SyntaxEditor.ActiveView.SelectedText.Length > 0;
        }
        #endregion

        #region DeleteBreakPointCommand
        private bool CanToggleBreakPointCommand()
        {
            return this.IsBreakPointAllowed();
        }

        private bool CanDeleteBreakPointCommand()
        {
            return this.BreakPointExistsMarginHitTestCommand();
        }
        #endregion

        #region ToggleBreakPointStateCommand
        private bool CanToggleBreakPointStateCommand()
        {
            return this.BreakPointExistsMarginHitTestCommand();
        }

        private bool BreakPointExistsMarginHitTestCommand()
        {
            // Breakpoint state commands are enabled only when the derived editor allows
            // breakpoints and the target line already has one.
            if (this.IsBreakPointAllowed())
            {
                TextSnapshotRange? snapshotLine = this.GetCurrentSnapshotRangeForCommands();
                return snapshotLine.HasValue && this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(snapshotLine.Value).Any();
            }

            return false;
        }
        #endregion

        #region Bookmark Commands
        private bool CanBookmarkCommand()
        {
            return this.SyntaxEditor.Document.IndicatorManager.Bookmarks.GetInstances().Any();
        }

        private bool CanNavigateBookmarkThisDocumentCommand()
        {
            return this.SyntaxEditor.Document.IndicatorManager.Bookmarks.GetInstances().Any();
        }

        private void OnPreviousBookmarkThisDocumentCommand()
        {
            this.BookmarkSearch(searchUp: true);
        }

        private void OnNextBookmarkThisDocumentCommand()
        {
            this.BookmarkSearch();
        }

        /// <summary>Searches for bookmarks.<para/></summary>
        /// <param name="searchUp">Indicates whether to seach upwards</param>
        private void BookmarkSearch(bool searchUp = false)
        {
            var searchOptions = new TagSearchOptions<BookmarkIndicatorTag>
            {
                CanWrap = true,
                SearchUp = searchUp,
            };

            // The search starts at the line of the selection end and wraps, so with a single
            // bookmark both directions return to it.
            TagVersionRange<BookmarkIndicatorTag> result = this.SyntaxEditor.Document.IndicatorManager.Bookmarks.FindNext(this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Line, searchOptions);
            if (result != null)
            {
                this.SyntaxEditor.ActiveView.Selection.CaretOffset = result.VersionRange.Translate(this.SyntaxEditor.ActiveView.CurrentSnapshot).StartOffset;
            }

            this.SyntaxEditor.Focus();
        }
        #endregion

        #region ToggleBookmarkCommand

        /// <summary>Called when [toggle bookmark command].<para/></summary>
        private void OnToggleBookmarkCommand()
        {
            // For Editor
            this.SyntaxEditor.Document.IndicatorManager.Bookmarks.Toggle(this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Line);
        }

        /// <summary>Called when [clear bookmark command].<para/></summary>
        private void OnClearBookmarkCommand()
        {
            this.SyntaxEditor.Document.IndicatorManager.Bookmarks.Clear();
            this.SyntaxEditor.Focus();
        }
        #endregion

        #region RunToCursorCommands

        /// <summary>Called when [run to cursor command].<para/></summary>
        private void OnRunToCursorCommand()
        {
            this.SyntaxEditor.Focus();
            string moduleNameNoExt = Path.GetFileNameWithoutExtension(this.FilePath);
            // The temporary breakpoint is keyed by the file name without its extension, the same
            // module key used when restoring breakpoints.
            this.DebuggerManager.SetTemporaryBreakPoint(moduleNameNoExt, this.GetCurrentLineForCommands());

            var args = new PostEventArgs
            {
                Type = PostEventType.DebugAttached,
                LineNumber = this.SyntaxEditor.ActiveView.CurrentSnapshotLine.Index,
                FilePath = this.FilePath,
            };

            this.EventAggregator.GetEvent<PostEvent>().Publish(args);
        }
        #endregion
        #endregion

        #region Visual Manipulation
        /// <summary>Called when [view split window command].<para/></summary>
        private void OnViewSplitWindowCommand()
        {
            this.SyntaxEditor.HasHorizontalSplit = !this.SyntaxEditor.HasHorizontalSplit;
        }
        #endregion

        #region ProductType Commands

        /// <summary>Gets or sets which product the document is for (NC files only)<para/></summary>
        public MastercamProduct.ProductType Product
        {
            get
            {
                return this.productType;
            }

            set
            {
                // Unchanged values raise nothing, so the ribbon checkmarks refresh only on a real
                // change.
                if (!Equals(this.productType, value))
                {
                    this.productType = value;
                    this.RaisePropertyChanged();
                    this.SetProductTypeCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>Called when [set product type command].<para/></summary>
        /// <exception cref="ArgumentNullException">Thrown when a value passed to the event is a null object (i.e. not passed as a valid parameter)</exception>
        private void OnSetProductTypeCommand(ICheckableCommandParameter param)
        {
            if (param == null)
            {
                throw new ArgumentNullException("param");
            }

            if (IsCheckableCommandParameterValid<MastercamProduct.ProductType>(param))
            {
                this.Product = (MastercamProduct.ProductType)param.Tag;
                // Choosing a product by hand also updates the document property set by header
                // detection, so both sources agree.
                this.SyntaxEditor.Document.Properties["ProductType"] = this.Product;
            }
        }

        /// <summary>Called when [can set product type command].<para/></summary>
        private bool CanSetProductTypeCommand(ICheckableCommandParameter param)
        {
            if (param != null)
            {
                if (IsCheckableCommandParameterValid<MastercamProduct.ProductType>(param))
                {
                    param.Handled = true;
                    // Each checkable ribbon item is checked when its tag equals the current
                    // product, so exactly one product item shows as selected.
                    param.IsChecked = this.Product == (MastercamProduct.ProductType)param.Tag;
                }
            }

            // The command is always enabled; this method only updates the checked state of each
            // item.
            return true;
        }
        #endregion

        #region Editor Commands
        public ICommand RunToCursorCommand { get; }

        public ICommand CopyFilePathNameCommand { get; }

        public ICommand CutAppendCommand { get; }

        public ICommand CopyAppendCommand { get; }

        // Commands
        public ICommand InsertFileAsTextCommand { get; }

        public ICommand CommentCommand { get; }

        public ICommand UnCommentCommand { get; }

        public ICommand MakeUpperCommand { get; }

        public ICommand MakeLowerCommand { get; }

        public ICommand CapitalizeCommand { get; }

        public ICommand ToggleCaseCommand { get; }

        public ICommand DateTimeCommand { get; }

        public ICommand HideSelectionCommand { get; }

        // Outlining
        public ICommand ToggleOutliningExpansionCommand { get; }

        public ICommand ToggleAllOutliningExpansionCommand { get; }

        public ICommand StopOutliningCommand { get; }

        public ICommand StartAutomaticOutliningCommand { get; }

        public ICommand CutCommand { get; }

        public ICommand CopyCommand { get; }

        public ICommand GoToDefinitionCommand { get; }

        public ICommand AddWatchCommand { get; }

        public ICommand ToggleBreakPointCommand { get; }

        public ICommand ToggleBreakPointStateCommand { get; }

        public ICommand ToggleBreakPointStateByKeyCommand { get; }

        public ICommand DeleteBreakPointCommand { get; }

        public ICommand ToggleBookmarkCommand { get; }

        public ICommand ToggleBookmarkCurrentLineCommand { get; }

        public ICommand PreviousBookmarkThisDocumentCommand { get; }

        public ICommand NextBookmarkThisDocumentCommand { get; }

        public ICommand ClearBookmarkCommand { get; }

        // Products
        public DelegateCommand<ICheckableCommandParameter> SetProductTypeCommand { get; }

        // Window Size:
        public ICommand ViewSplitWindowCommand { get; }
        #endregion

        #region Initialize Editor
        /// <summary>Initializes the syntax editor.<para/></summary>
        private void InitializeSyntaxEditor()
        {
            // Set the data context to this view model so that commands and bindings work
            this.SyntaxEditor.DataContext = this;

            // Document
            this.SyntaxEditor.DocumentTextChanged += (sender, args) => this.Text = args.NewSnapshot.Text;
            // The model follows the editor's modified flag, and changing IsModified then pushes
            // the same value back, which leaves it unchanged.
            this.SyntaxEditor.DocumentIsModifiedChanged += (sender, args) => this.IsModified = this.SyntaxEditor.Document.IsModified;

            // Remember where the context menu was opened while it is shown
            this.SyntaxEditor.ContextMenuOpening += (sender, args) => { this.editorHitTestResult = this.SyntaxEditor.HitTest(Mouse.GetPosition(this.SyntaxEditor)); };
            this.SyntaxEditor.ContextMenuClosing += (sender, args) => { this.editorHitTestResult = null; };

            // The first view already exists before ViewOpened is attached, so it is handled here
            // directly; views opened later by splitting go through the event.
            OnViewOpened(this.SyntaxEditor, new TextViewEventArgs(this.SyntaxEditor.ActiveView));
            this.SyntaxEditor.ViewOpened += OnViewOpened;
        }
        #endregion

        #region Editor Support
        /// <summary>Sets the editor background.<para/></summary>
        private void SetEditorBackground()
        {
            // Needs optionsFontsAndColors; if that option page was not found, this throws when
            // IsReadOnly changes.
            this.SyntaxEditor.Background = this.IsReadOnly ? new SolidColorBrush(this.optionsFontsAndColors.ReadOnlyBackground) : new SolidColorBrush(this.optionsFontsAndColors.Background);
        }

        /// <summary>Gets the current line for commands.<para/></summary>
        /// <returns>The current line number from the user perspective </returns>
        /// <remarks>
        /// When the context menu was opened over the line number margin, the hit-tested line is used;
        /// all other commands go to the caret line.
        /// </remarks>
        private int GetCurrentLineForCommands()
        {
            // The hit-test result exists only while the context menu is open, because it is set on
            // ContextMenuOpening and cleared on ContextMenuClosing. Keyboard and ribbon commands
            // therefore always act on the caret line.
            int currentLine = this.editorHitTestResult?.Type == HitTestResultType.LineNumberMargin ? this.editorHitTestResult.GetReader().Position.Line : this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Line.Index;
            return currentLine;
        }

        /// <summary>Gets the snapshot range from line.<para/></summary>
        /// <returns>A TextSnapshotRange from the current Snapshot Line from the user perspective </returns>
        /// <remarks>
        /// When the context menu was opened over the line number margin, the hit-tested line is used;
        /// all other commands go to the caret line.
        /// </remarks>
        private TextSnapshotRange? GetCurrentSnapshotRangeForCommands()
        {
            return this.GetSnapshotRangeFromLine(this.editorHitTestResult?.Type == HitTestResultType.LineNumberMargin ? this.editorHitTestResult.GetReader().Position.Line : this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Line.Index);
        }

        /// <summary>Initializes editor properties from options.<para/></summary>
        private void SetEditorProperties()
        {
            SyntaxEditor editor = this.SyntaxEditor;
            if (this.optionsAllDocuments != null)
            {
                editor.AreLineModificationMarksVisible = this.optionsAllDocuments.AreLineModificationMarksVisible;
                editor.AreWordWrapGlyphsVisible = this.optionsAllDocuments.AreWordWrapGlyphsVisible;
                editor.Document.AutoConvertTabsToSpaces = this.optionsAllDocuments.AutoConvertTabsToSpaces;
                editor.CanCutCopyBlankLineWhenNoSelection = this.optionsAllDocuments.CanCutCopyBlankLineWhenNoSelection;
                editor.CanCutCopyDragWithHtml = this.optionsAllDocuments.CanCutCopyDragWithHtml;
                editor.CanCutCopyDragWithRtf = this.optionsAllDocuments.CanCutCopyDragWithRtf;
                editor.CanScrollPastDocumentEnd = this.optionsAllDocuments.CanScrollPastDocumentEnd;
                editor.IsWhitespaceVisible = this.optionsAllDocuments.IsWhitespaceVisible;
                editor.ScrollToCaretOnSelectAll = this.optionsAllDocuments.ScrollToCaretOnSelectAll;
                editor.Document.WhitespaceTrimModes = this.optionsAllDocuments.WhitespaceTrimModes;
                editor.WordWrapMode = this.optionsAllDocuments.WordWrapMode;
                editor.IsIndicatorMarginVisible = this.optionsAllDocuments.IsIndicatorMarginVisible;
                editor.IsLineNumberMarginVisible = this.optionsAllDocuments.IsLineNumberMarginVisible;
                editor.IsRulerMarginVisible = this.optionsAllDocuments.IsRulerMarginVisible;
                editor.IsSelectionMarginVisible = this.optionsAllDocuments.IsSelectionMarginVisible;
                editor.IsCurrentLineHighlightingEnabled = this.optionsAllDocuments.IsCurrentLineHighlightingEnabled;
                // Delimiter highlighting is always on whatever the options say.
                editor.IsDelimiterHighlightingEnabled = true;
            }

            if (this.optionsFontsAndColors != null)
            {
                editor.SelectedTextBackground = new SolidColorBrush(this.optionsFontsAndColors.SelectionBackgroundActive);
                editor.CaretBrush = new SolidColorBrush(this.optionsFontsAndColors.CaretBrush);
                editor.Foreground = new SolidColorBrush(this.optionsFontsAndColors.Foreground);
                editor.InactiveSelectedTextBackground = new SolidColorBrush(this.optionsFontsAndColors.InactiveSelectionBackground);
                editor.OutliningMarginBackground = new SolidColorBrush(this.optionsFontsAndColors.OutliningMarginBackground);
                editor.SelectionMarginBackground = new SolidColorBrush(this.optionsFontsAndColors.SelectionMarginBackground);

                // Adjust read only background
                this.SetEditorBackground();
            }

            // NC gets only a tab size here, so NC styling is left to its language's own registry.
            switch (this.CodeDocumentModel.LanguageKey)
            {
                case LanguageKey.MPNET:
                    if (this.optionsMPNetTabs != null)
                    {
                        editor.Document.TabSize = this.optionsMPNetTabs.TabSize;
                    }

                    UpdateHighlightingStyleRegistry(this.optionsMPNetFontsAndColors, editor);
                    break;
                case LanguageKey.MP:
                    if (this.optionsMPTabs != null)
                    {
                        editor.Document.TabSize = this.optionsMPTabs.TabSize;
                    }

                    UpdateHighlightingStyleRegistry(this.optionsMPFontsAndColors, editor);
                    break;
                case LanguageKey.NC:
                    if (this.optionsNCTabs != null)
                    {
                        editor.Document.TabSize = this.optionsNCTabs.TabSize;
                    }

                    break;
                default:
                    if (this.optionsDefaultTextTabs != null)
                    {
                        editor.Document.TabSize = this.optionsDefaultTextTabs.TabSize;
                    }

                    UpdateHighlightingStyleRegistry(this.optionsDefaultTextFontsAndColors, editor);
                    break;
            }
        }

        #region Private Support

        /// <summary>Updates the style regesitry based on the new FontsAndColors.<para/></summary>
        protected static void UpdateHighlightingStyleRegistry(FontsAndColorsBase fontsAndColors, SyntaxEditor editor)
        {
            if (fontsAndColors == null)
            {
                return;
            }

            // Apply the configured classification styles
            foreach (Common.SyntaxLanguages.Classification.ClassificationHighlightingStyle styles in fontsAndColors.Styles)
            {
                // Each configured style is looked up by key in the current registry, so a key the
                // language does not register is expected to be missing.
                IClassificationType classificationType = editor.HighlightingStyleRegistry[styles.Key];
                if (classificationType == null)
                {
                    continue;
                }
                IHighlightingStyle highlightingStyle = editor.HighlightingStyleRegistry[classificationType];
                highlightingStyle.Background = styles.Background;
                highlightingStyle.Foreground = styles.Foreground;
                highlightingStyle.BorderColor = styles.BorderColor;
                highlightingStyle.Bold = styles.IsBold;
                highlightingStyle.Italic = styles.IsItalic;
            }

            // The line number margin follows the "LineNumbers" classification only when the
            // language registers it; otherwise the margin keeps its colours and font.
            IClassificationType lineNumbers = editor.HighlightingStyleRegistry["LineNumbers"];
            if (lineNumbers != null)
            {
                editor.LineNumberMarginFontFamily = new FontFamily(fontsAndColors.FontFamilyName);
                editor.LineNumberMarginFontSize = fontsAndColors.FontSize;
                editor.LineNumberMarginBackground = editor.HighlightingStyleRegistry[lineNumbers].Background.HasValue ? new SolidColorBrush(editor.HighlightingStyleRegistry[lineNumbers].Background.Value) : null;
                editor.LineNumberMarginForeground = editor.HighlightingStyleRegistry[lineNumbers].Foreground.HasValue ? new SolidColorBrush(editor.HighlightingStyleRegistry[lineNumbers].Foreground.Value) : null;
            }

            // The editor font always comes from the options for this language, even when there are
            // no line number styles.
            editor.FontFamily = new FontFamily(fontsAndColors.FontFamilyName);
            editor.FontSize = fontsAndColors.FontSize;
        }
        #endregion

        #endregion

        #region OnModelObjectChanged
        /// <summary>Called when model object is changed.<para/></summary>
        protected override void OnModelObjectChanged()
        {
            base.OnModelObjectChanged();

            this.SyntaxEditor.Document.FileName = this.FilePath;
            this.SyntaxEditor.Document.IsModified = this.IsModified;
            this.SyntaxEditor.Document.IsReadOnly = this.IsReadOnly;
            // The text must be in the document before SetupCodeStreams, because that method reads
            // the model text to detect the product type and sets read-only from the file.
            this.SyntaxEditor.Document.SetText(this.Text);
            // This runs after IsReadOnly is copied to the document, and SetupCodeStreams then
            // overwrites it from the file's attribute on disk, so a read-only file wins over the
            // model flag.
            this.SetupCodeStreams();

            // Update break points
            if (!string.IsNullOrEmpty(this.SyntaxEditor.Document.FileName) && !this.HasBreakpoints() && this.IsBreakPointAllowed())
            {
                string moduleName = Path.GetFileNameWithoutExtension(this.FilePath);
                DebuggerBreakpointCollection breakpoints = this.DebuggerManager.GetBreakPoints(moduleName);

                // The index advances only when a breakpoint is added; removing an out-of-range
                // entry shifts the next one into slot i, so i must stay put. With 3 stored
                // breakpoints on lines 2, 50 and 4 in a 10-line file, the one on line 50 is
                // removed and the one on line 4 is then read at index 1.
                for (int i = 0; i < breakpoints.Count;)
                {
                    DebuggerBreakPoint breakpoint = breakpoints[i];
                    var breakpointTag = new BreakpointIndicatorTag
                    {
                        IsEnabled = breakpoint.IsEnabled,
                    };

                    // Stored line numbers are zero-based indexes, so a breakpoint is kept only
                    // when its line is below Lines.Count; a file that shrank since the breakpoints
                    // were stored drops the entries past its end.
                    if (this.SyntaxEditor.Document.CurrentSnapshot.Lines.Count > breakpoint.LineNumber)
                    {
                        ITextSnapshotLine line = this.SyntaxEditor.Document.CurrentSnapshot.Lines[breakpoint.LineNumber];
                        this.SyntaxEditor.Document.IndicatorManager.Breakpoints.Add(line.SnapshotRange, breakpointTag);
                        i++;
                    }
                    else
                    {
                        // Dropping the entry from the debugger's collection makes the stored list
                        // match the indicators actually placed, so the next BuildBreakpointList
                        // and debug run see the same set.
                        breakpoints.Remove(breakpoint);
                    }
                }
            }
        }
        #endregion
    }
}
