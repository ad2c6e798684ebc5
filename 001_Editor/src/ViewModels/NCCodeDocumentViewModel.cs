/*
 * Connects an NC code document's selected NC configuration to the syntax editor's language,
 * highlighting, searches and editing commands. The constructor creates the ribbon commands and
 * subscribes to parse-data changes and to events from the extents result list. Activation, model
 * change and configuration selection all resolve a configuration and push it into the
 * NCSyntaxLanguage. UpdateLanguageFromNCConfiguration also rebuilds the extents rows and the
 * extentsSearchText set, stores that set in the language per document, and queues a reparse. Each
 * new parse result is then copied back into the rows' Minimum and Maximum. The eventsDisabled flag
 * keeps the collection handlers from reacting while the list is rewritten in code.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.Specialized;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Windows.Controls.Ribbon.Input;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Common.SyntaxLanguages.NC.Parser;
using Editor.Common.SyntaxLanguages.NC.Taggers;
using CodeExpert.Shared.Debugger;
using Prism.Events;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Collections;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using MastercamExtensions.Infrastructure.Services.FindReplace;
using Editor.Resources.Strings;
using Editor.Models;
using Editor.Services;
using Editor.Options;
using Editor.NCConfiguration;
using Editor.FindExtents;

namespace Editor.ViewModels
{
    /// <summary>
    /// View model for NC program documents; ModelObject must be an NCCodeDocument, because
    /// NCCodeDocumentModel casts it without a check.
    /// </summary>
    public class NCCodeDocumentViewModel : CodeDocumentViewModel
    {
        public ICommand BlockNumbersRemoveCommand { get; }
        public ICommand ShowBlockNumberingOptions { get; }
        public ICommand RemoveSpacesCommand { get; }
        public ICommand ToolChangeFirstCommand { get; }
        public ICommand ToolChangeNextCommand { get; }
        public ICommand ToolChangePreviousCommand { get; }
        public ICommand ToolChangeLastCommand { get; }
        public ICommand SyncFirstCommand { get; }
        public ICommand SyncNextCommand { get; }
        public ICommand SyncPreviousCommand { get; }
        public ICommand SyncLastCommand { get; }
        public ICommand InsertBlockSkipCommand { get; }
        public ICommand RemoveBlockSkipCommand { get; }
        public ICommand RemoveCommentsCommand { get; }
        public ICommand ResetFindExtentsCommand { get; }
        public ICommand GoToFindExtentsCommand { get; }
        public ICommand CopyFindExtentsCommand { get; }
        public ICommand SetNCConfigurationCommand { get; }

        /// <summary>
        /// Re-queried from the manager on every read, so the list reflects the configurations the
        /// manager holds at that moment.
        /// </summary>
        public IEnumerable<string> NCConfigurationNames
        {
            get { return NCConfigurationManager.Configurations.Select(c => c.Name); }
        }

        /// <summary>
        /// Reads and writes the name stored on the model. The setter neither raises a change
        /// notification nor updates the language, so callers such as OnSetNCConfigurationCommand
        /// follow it with UpdateLanguageFromNCConfiguration.
        /// </summary>
        public string NCConfiguration
        {
            get { return NCCodeDocumentModel.NCConfiguration; }
            set { NCCodeDocumentModel.NCConfiguration = value; }
        }

        private bool isVisible = true;
        /// <summary>
        /// Raises a change notification only when the value actually changes.
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set
            {
                if (isVisible != value)
                {
                    isVisible = value;
                    RaisePropertyChanged("IsVisible");
                }
            }
        }

        private bool isActive;
        /// <summary>
        /// Same pattern as IsVisible: a change notification is raised only for a real change.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive != value)
                {
                    isActive = value;
                    RaisePropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// One row per extent search text. The collection also reports property changes on its
        /// items, which FindResultsItemPropertyChanged uses to catch edits to a row's FindText.
        /// </summary>
        public PropagatingObservableCollection<FindExtentsResult> FindExtentsResults { get; }

        protected NCCodeDocument NCCodeDocumentModel
        {
            get { return (NCCodeDocument)ModelObject; }
        }

        protected INCConfigurationManager NCConfigurationManager { get; }

        /// <summary>
        /// Set to true while this class clears or refills FindExtentsResults itself, so the
        /// collection handlers do not rebuild the search set and queue parses in the middle of the
        /// rewrite.
        /// </summary>
        private bool eventsDisabled = false;
        /// <summary>
        /// Distinct non-empty extent texts. ResetFindExtentsSearchText stores this instance in the
        /// language, and SetExtentsSearchText clears and refills this same instance.
        /// </summary>
        private readonly HashSet<string> extentsSearchText = new HashSet<string>();

        public NCCodeDocumentViewModel(
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            DebuggerManager debuggerManager,
            IntellisenseManager intellisenseManager,
            IDocumentWorkspaceManager documentWorkspaceManager,
            IApplicationOptionsManager applicationOptionsManager,
            ISyntaxLanguageManager languageManager,
            INCConfigurationManager ncconfigurationManager,
            IFileSystemBrowser fileSystemBrowser)
            : base(debuggerManager, messageBoxService, eventAggregator, intellisenseManager, documentWorkspaceManager, applicationOptionsManager, languageManager, fileSystemBrowser)
        {
            ContextualTabGroupId = "NCCodeDocumentContextualTabGroup";
            NCConfigurationManager = ncconfigurationManager;
            // The can-execute callback also sets each menu item's check mark; see
            // CanSetNCConfigurationCommand.
            SetNCConfigurationCommand = new DelegateCommand<ICheckableCommandParameter>(
                OnSetNCConfigurationCommand,
                CanSetNCConfigurationCommand);

            SyncFirstCommand = new DelegateCommand(OnSyncFirstCommand);
            SyncNextCommand = new DelegateCommand(OnSyncNextCommand);
            SyncPreviousCommand = new DelegateCommand(OnSyncPrevCommand);
            SyncLastCommand = new DelegateCommand(OnSyncLastCommand);

            ToolChangeFirstCommand = new DelegateCommand(OnToolChangeFirstCommand);
            ToolChangeNextCommand = new DelegateCommand(OnToolChangeNextCommand);
            ToolChangePreviousCommand = new DelegateCommand(OnToolChangePrevCommand);
            ToolChangeLastCommand = new DelegateCommand(OnToolChangeLastCommand);

            // Only the four text-editing commands have a can-execute check, which disables them on
            // read-only documents; the navigation commands are always enabled.
            RemoveSpacesCommand = new DelegateCommand(OnRemoveSpacesCommand, CanExecuteNCFunction);
            RemoveCommentsCommand = new DelegateCommand(OnRemoveCommentsCommand, CanExecuteNCFunction);
            InsertBlockSkipCommand = new DelegateCommand(OnInsertBlockSkipCommand, CanExecuteNCFunction);
            RemoveBlockSkipCommand = new DelegateCommand(OnRemoveBlockSkipCommand, CanExecuteNCFunction);

            FindExtentsResults = new PropagatingObservableCollection<FindExtentsResult>();
            // New parse results carry the measured extents, which OnParseDataChanged copies into
            // the displayed rows.
            SyntaxEditor.Document.ParseDataChanged += new EventHandler<ParseDataPropertyChangedEventArgs>(OnParseDataChanged);
            FindExtentsResults.CollectionChanged += FindResultsCollectionChanged;
            FindExtentsResults.CollectionItemPropertyChanged += FindResultsItemPropertyChanged;
            ResetFindExtentsCommand = new DelegateCommand(OnResetFindExtentsCommand);
            CopyFindExtentsCommand = new DelegateCommand(OnCopyFindExtentsCommand);
            GoToFindExtentsCommand = new DelegateCommand<object>(OnGoToFindExtentsCommand);
        }

        /// <summary>
        /// Returns an empty sequence while the document's parse data is missing or is not
        /// NCParseData, for example before the first NC parse has finished.
        /// </summary>
        public IEnumerable<TextSnapshotRange> GetContainedSyncPoints()
        {
            var data = SyntaxEditor.Document.ParseData as NCParseData;
            if (data is null)
                return Enumerable.Empty<TextSnapshotRange>();

            var syncPoints = data.SyncPoints;
            return syncPoints;
        }

        /// <summary>
        /// Looks the configuration up by the model's current name. When this returns null,
        /// AddToolChangeIndicatorMarks returns without doing anything and Navigate throws.
        /// </summary>
        public NCConfiguration.NCConfiguration GetCurrentNCConfiguration()
        {
            return NCConfigurationManager.GetConfigurationOrDefault(NCConfiguration);
        }

        /// <summary>
        /// Searches the whole current snapshot for the tool callout pattern, ignoring case and
        /// treating it as a regex or literal text according to IsRegex. Each match gets one
        /// indicator. Marks already present are not removed first; ClearToolChangeIndicatorMarks
        /// does that.
        /// </summary>
        public void AddToolChangeIndicatorMarks()
        {
            NCConfiguration.NCConfiguration ncConfiguration = GetCurrentNCConfiguration();
            if (ncConfiguration == null)
                return;

            NCConfiguration.CommandPattern pattern = ncConfiguration.ToolCalloutPattern;

            var options = new EditorSearchOptions()
            {
                FindText = pattern.Text,
                PatternProvider = pattern.IsRegex ? SearchPatternProviders.RegularExpression : SearchPatternProviders.Normal,
                MatchCase = false,
                Scope = EditorSearchScope.Document
            };

            foreach (var match in SyntaxEditor.ActiveView.CurrentSnapshot.FindAll(options).Results)
            {
                SyntaxEditor.Document.IndicatorManager.Add<ToolChangeIndicatorTagger, ToolChangeIndicatorTag>(match.FindSnapshotRange, new ToolChangeIndicatorTag());
            }
        }

        /// <summary>
        /// Removes every indicator of the tool-change tagger and tag type from the document.
        /// </summary>
        public void ClearToolChangeIndicatorMarks()
        {
            SyntaxEditor.Document.IndicatorManager.Clear<ToolChangeIndicatorTagger, ToolChangeIndicatorTag>();
        }

        public void OnDocumentActivated()
        {
            UpdateLanguageFromNCConfiguration();
        }

        /// <summary>
        /// Drops this document's entry from the language's per-document extents map, so the
        /// language stops holding the search set of a closed document.
        /// </summary>
        public void OnDocumentClosed()
        {
            if (SyntaxEditor.Document.Language is NCSyntaxLanguage language)
                language.ExtentAddressCharacters.Remove(SyntaxEditor.Document);
        }

        public void OnNcConfigurationChanged()
        {
            UpdateLanguageFromNCConfiguration();
        }

        /// <summary>
        /// SetValidNCConfiguration must run first, so that the following lookup uses a name the
        /// manager actually holds.
        /// </summary>
        protected override void OnModelObjectChanged()
        {
            base.OnModelObjectChanged();
            SetValidNCConfiguration();

            UpdateHighlightingStyleRegistry(GetCurrentNCConfiguration().FontsAndColors, SyntaxEditor);
        }

        /// <summary>
        /// Copies Minimum and Maximum from the parsed extents onto the rows with the same FindText.
        /// For example, a row "X" and a parsed extent "X" with -10 and 25 end up showing -10 and
        /// 25. If several parsed extents share one text, the last one wins. The copy is queued
        /// through BeginInvoke on the editor's dispatcher, so it runs later at Normal priority
        /// instead of inside this handler.
        /// </summary>
        private void OnParseDataChanged(object sender, ParseDataPropertyChangedEventArgs e)
        {
            if (e.NewValue is NCParseData parseData)
            {
                eventsDisabled = true;

                void action()
                {
                    foreach (var displayedExtent in FindExtentsResults)
                    {
                        var extent = displayedExtent;
                        foreach (var parsedExtent in parseData.Extents.Where(parsedExtents => extent.FindText == parsedExtents.FindText))
                        {
                            displayedExtent.Minimum = parsedExtent.Minimum;
                            displayedExtent.Maximum = parsedExtent.Maximum;
                        }
                    }
                }

                var dispatcher = SyntaxEditor.Dispatcher;
                dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)action);
                eventsDisabled = false;
            }
        }

        /// <summary>
        /// Picks a name in this order: the model's name, else the name from the NCConfig options,
        /// else the manager's first configuration when the candidate is blank or unknown. Example:
        /// with no model name, an options name "Mill", and configurations "Lathe" and "Router", the
        /// result is "Lathe". If the manager has no configurations, the result is null.
        /// </summary>
        private void SetValidNCConfiguration()
        {
            var ncconfig = NCConfiguration ?? ApplicationOptionsManager.Find<NCConfig>().Name;
            if (string.IsNullOrWhiteSpace(ncconfig) || NCConfigurationManager.Configurations.All(cfg => cfg.Name != ncconfig))
                ncconfig = NCConfigurationManager.Configurations.Select(cfg => cfg.Name).FirstOrDefault();

            NCConfiguration = ncconfig;

        }

        /// <summary>
        /// The order matters. The language takes the configuration first, then the styles are
        /// updated and the extents are rebuilt, which stores the set in the language. Only then is
        /// a parse queued, so it sees both changes. InvalidateViews redraws the editor with the new
        /// styles. The cast throws if the document's language is not an NCSyntaxLanguage.
        /// </summary>
        private void UpdateLanguageFromNCConfiguration()
        {
            var ncConfiguration = GetCurrentNCConfiguration();
            var language = (NCSyntaxLanguage)SyntaxEditor.Document.Language;

            language.UpdateFromNCConfiguration(ncConfiguration);

            UpdateHighlightingStyleRegistry(ncConfiguration.FontsAndColors, SyntaxEditor);

            ResetFindExtentsSearchText(ncConfiguration, language);

            SyntaxEditor.Document.QueueParseRequest();
            SyntaxEditor.InvalidateViews();
        }

        /// <summary>
        /// Replaces every regex match in the whole document with nothing. Comment text is searched
        /// too, because IgnoreComments is off.
        /// </summary>
        private void Remove(string expression)
        {
            var removeFindOptions = new FindReplaceOptions
            {
                Pattern = SearchPattern.RegularExpression,
                FindText = expression,
                ReplaceText = string.Empty,
                Scope = SearchScope.Document,
                IgnoreComments = false,
                CommentPattern = null
            };

            ReplaceAll(removeFindOptions);
        }

        /// <summary>
        /// Adds or removes a leading "/" (block skip) on each affected line. All edits go into one
        /// text change that is applied once at the end. Lines are visited top to bottom, so the
        /// edits are added in ascending offset order, matching the SequentialOnly offset-delta
        /// option.
        /// </summary>
        private void UpdateBlockSkip(bool insert)
        {
            var change = new TextChangeOptions
            {
                OffsetDelta = TextChangeOffsetDelta.SequentialOnly
            };

            ITextChange textChange = SyntaxEditor.Document.CreateTextChange(
                TextChangeTypes.Typing,
                change);

            Action<ITextSnapshotLine> handleLine = delegate (ITextSnapshotLine line)
            {
                if (insert)
                {
                    // Blank or whitespace-only lines are skipped, and so are lines that already
                    // start with "/", so inserting twice does not double the slash.
                    if (!string.IsNullOrWhiteSpace(line.Text) && !line.Text.StartsWith("/", StringComparison.CurrentCulture))
                        textChange.InsertText(line.StartOffset, "/");
                }
                else
                {
                    // Only one leading slash is removed, so "//N10" becomes "/N10".
                    if (line.Text.StartsWith("/", StringComparison.OrdinalIgnoreCase))
                        textChange.DeleteText(line.StartOffset, "/".Length);
                }
            };

            IEditorViewSelection editorViewSelection = SyntaxEditor.ActiveView.Selection;
            if (editorViewSelection != null && editorViewSelection.Length > 0)
            {
                int lastLineToProcess = editorViewSelection.StartPosition.Line > editorViewSelection.EndPosition.Line
                    ? editorViewSelection.StartPosition.Line
                    : editorViewSelection.EndPosition.Line;

                var firstPosition = editorViewSelection.StartPosition.Line > editorViewSelection.EndPosition.Line
                    ? new TextPosition(editorViewSelection.EndPosition.Line, 0)
                    : new TextPosition(editorViewSelection.StartPosition.Line, 0);

                ITextSnapshotReader reader = textChange.Snapshot.GetReader(firstPosition);

                // Treat a partial selected last line as if it is a completely selected line
                while (reader.Position.Line <= lastLineToProcess && !reader.IsAtSnapshotEnd)
                {
                    handleLine(reader.SnapshotLine);
                    reader.GoToNextSnapshotLineStart();
                }
            }
            else
            {
                // With no selection, only the caret's line is changed.
                handleLine(SyntaxEditor.ActiveView.CurrentSnapshotLine);
            }

            textChange.Apply();
        }

        private void NavigateSyncPoints(NavigationDirection direction)
        {
            Navigate(cfg => cfg.SyncPointPattern, direction);
        }

        private void NavigateToolCallouts(NavigationDirection direction)
        {
            Navigate(cfg => cfg.ToolCalloutPattern, direction);
        }

        /// <summary>
        /// First moves the caret to the document start and searches down. Last moves to the end and
        /// searches up. Previous and Next search up or down from the caret. Matches inside text
        /// covered by the configuration's comment pattern are skipped. If nothing is found, the
        /// user gets a message box.
        /// </summary>
        private void Navigate(Func<NCConfiguration.NCConfiguration, CommandPattern> patternFactory, NavigationDirection direction)
        {
            var ncConfiguration = GetCurrentNCConfiguration();
            if (ncConfiguration == null)
                throw new InvalidOperationException($"{nameof(INCConfigurationManager)}.{nameof(NCConfigurationManager.GetConfigurationOrDefault)}(\"{NCConfiguration}\") is null.");

            bool searchUp = false;
            switch (direction)
            {
                case NavigationDirection.First:
                    MoveToStart();
                    break;
                case NavigationDirection.Last:
                    MoveToEnd();
                    searchUp = true;
                    break;
                case NavigationDirection.Previous:
                    searchUp = true;
                    break;
                case NavigationDirection.Next:
                default:
                    searchUp = false;
                    break;
            }

            CommandPattern pattern = patternFactory(ncConfiguration);

            var findOptions = new FindReplaceOptions
            {
                Pattern = pattern.IsRegex ? SearchPattern.RegularExpression : SearchPattern.Normal,
                FindText = pattern.Text,
                Scope = SearchScope.Document,
                SearchUp = searchUp,
                IgnoreComments = true,
                CommentPattern = ncConfiguration.GetCommentPattern().Text,
            };

            if (!FindNext(findOptions, out _))
                ReportNoResults(findOptions.FindText);
        }

        /// <summary>
        /// Inserts the searched text into the localized no-results message and shows it as an
        /// information box.
        /// </summary>
        private void ReportNoResults(string findText)
        {
            string message = string.Format(CultureInfo.CurrentCulture, ModuleStrings.NoResultsMessage, findText);
            string title = ModuleStrings.MessageBoxTitle;

            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Rebuilds the rows and the search set from the configuration's extent address characters.
        /// Clear raises a Reset, which FindResultsCollectionChanged would otherwise handle by
        /// rebuilding the set and queuing a parse partway through. A duplicate entry in the
        /// configuration gives two rows but only one entry in the set.
        /// </summary>
        private void ResetFindExtentsSearchText(
            NCConfiguration.NCConfiguration ncconfiguration,
            NCSyntaxLanguage language)
        {
            eventsDisabled = true;
            FindExtentsResults.Clear();
            extentsSearchText.Clear();

            foreach (string text in ncconfiguration.ExtentAddressCharacters)
            {
                extentsSearchText.Add(text);
                FindExtentsResults.Add(new FindExtentsResult { FindText = text });
            }

            // Registers this document's search set in the language, keyed by the document.
            language
                .ExtentAddressCharacters[SyntaxEditor.Document] = extentsSearchText;
            eventsDisabled = false;
        }


        #region On*Command Methods

        /// <summary>
        /// Does nothing unless the comment pattern is marked as a regex, because Remove always
        /// searches with a regular expression.
        /// </summary>
        private void OnRemoveCommentsCommand()
        {
            if (GetCurrentNCConfiguration().GetCommentPattern().IsRegex)
                Remove(GetCurrentNCConfiguration().GetCommentPattern().Text);
        }

        /// <summary>
        /// Deletes every run of spaces and tabs that is not wholly inside a range matched by the
        /// comment pattern. The pattern is applied in multiline mode, so ^ and $ match per line.
        /// Example: with "(TOOL 1)" matched as a comment, "G01 X1.0 (TOOL 1)" becomes "G01X1.0(TOOL
        /// 1)".
        /// </summary>
        private void OnRemoveSpacesCommand()
        {
            TextRange matchToRange(Match match) => new TextRange(match.Index, match.Index + match.Length);

            // The text is matched with each Environment.NewLine replaced by "\n", so match
            // positions count one character per line end.
            var text = SyntaxEditor.Document.CurrentSnapshot.Text.Replace(Environment.NewLine, "\n");
            var commentPattern = GetCurrentNCConfiguration().GetCommentPattern().Text;
            // ToArray runs the comment regex once, instead of once per whitespace match when Any
            // enumerates the sequence.
            IEnumerable<TextRange> comments = string.IsNullOrEmpty(commentPattern) ?
                Enumerable.Empty<TextRange>() :
                Regex.Matches(text, commentPattern, RegexOptions.Multiline).Cast<Match>().Select(matchToRange).ToArray();

            // All deletions are applied together as one change, and RetainSelection keeps the
            // user's selection.
            ITextChange trimChange = SyntaxEditor.Document.CreateTextChange(TextChangeTypes.ReplaceAll, new TextChangeOptions
            {
                OffsetDelta = TextChangeOffsetDelta.SequentialOnly,
                RetainSelection = true
            });

            foreach (Match v in Regex.Matches(text, @"[ \t]+"))
            {
                var whitespaceRange = matchToRange(v);
                if (!comments.Any(commentMatch => commentMatch.Contains(whitespaceRange)))
                    trimChange.DeleteText(whitespaceRange);
            }

            trimChange.Apply();

        }

        private void OnInsertBlockSkipCommand()
        {
            UpdateBlockSkip(true);
        }

        private void OnRemoveBlockSkipCommand()
        {
            UpdateBlockSkip(false);
        }

        /// <summary>
        /// Always enables the command. When the parameter carries a configuration name, it also
        /// sets the check mark on the menu item for the current configuration and marks the
        /// parameter handled.
        /// </summary>
        private bool CanSetNCConfigurationCommand(ICheckableCommandParameter param)
        {
            string configurationName = param?.Tag as string;
            if (configurationName != null)
            {
                param.IsChecked = NCConfiguration == configurationName;
                param.Handled = true;
            }

            return true;
        }

        /// <summary>
        /// Requires a parameter whose Tag is the configuration name. It stores the name, then
        /// refreshes the language, highlighting and extents.
        /// </summary>
        private void OnSetNCConfigurationCommand(ICheckableCommandParameter param)
        {
            if (param == null)
                throw new ArgumentNullException(nameof(param));
            if (!(param.Tag is string))
                throw new ArgumentException("Checkable parameter must contain a string.", nameof(param));

            NCConfiguration = (string)param.Tag;

            UpdateLanguageFromNCConfiguration();
        }

        private void OnSyncFirstCommand()
        {
            NavigateSyncPoints(NavigationDirection.First);
        }

        private void OnSyncNextCommand()
        {
            NavigateSyncPoints(NavigationDirection.Next);
        }

        private void OnSyncPrevCommand()
        {
            NavigateSyncPoints(NavigationDirection.Previous);
        }

        private void OnSyncLastCommand()
        {
            NavigateSyncPoints(NavigationDirection.Last);
        }

        private void OnToolChangeFirstCommand()
        {
            NavigateToolCallouts(NavigationDirection.First);
        }

        private void OnToolChangeNextCommand()
        {
            NavigateToolCallouts(NavigationDirection.Next);
        }

        private void OnToolChangePrevCommand()
        {
            NavigateToolCallouts(NavigationDirection.Previous);
        }

        private void OnToolChangeLastCommand()
        {
            NavigateToolCallouts(NavigationDirection.Last);
        }

        /// <summary>
        /// The editing commands are unavailable while the editor treats the document as read-only.
        /// </summary>
        private bool CanExecuteNCFunction()
        {
            return !SyntaxEditor.IsDocumentReadOnly;
        }

        /// <summary>
        /// Only Replace, Remove and Reset rebuild the set. An Add alone does not: an added row's
        /// text is included once its FindText changes or at a later rebuild.
        /// </summary>
        private void FindResultsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (eventsDisabled)
                return;

            if (e.Action != NotifyCollectionChangedAction.Replace &&
                e.Action != NotifyCollectionChangedAction.Remove &&
                e.Action != NotifyCollectionChangedAction.Reset)
                return;

            SetExtentsSearchText();
        }

        /// <summary>
        /// Only FindText edits matter. The Minimum and Maximum values written back from parsing are
        /// ignored here, so showing results does not trigger another parse.
        /// </summary>
        private void FindResultsItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (eventsDisabled || !e.PropertyName.Equals("FindText"))
                return;

            SetExtentsSearchText();
        }

        /// <summary>
        /// Refills the same set instance from the rows, skipping empty texts and collapsing
        /// duplicates, then queues a parse so the new texts are measured.
        /// </summary>
        private void SetExtentsSearchText()
        {
            extentsSearchText.Clear();
            foreach (var extent in FindExtentsResults.Where(result => !string.IsNullOrEmpty(result.FindText)))
                extentsSearchText.Add(extent.FindText);

            SyntaxEditor.Document.QueueParseRequest();
        }

        /// <summary>
        /// Restores the extents from the configuration. Unlike UpdateLanguageFromNCConfiguration,
        /// it leaves highlighting and views untouched.
        /// </summary>
        private void OnResetFindExtentsCommand()
        {

            var configuration = GetCurrentNCConfiguration();
            var language = (NCSyntaxLanguage)SyntaxEditor.Document.Language;

            language.UpdateFromNCConfiguration(configuration);
            ResetFindExtentsSearchText(configuration, language);

            SyntaxEditor.Document.QueueParseRequest();
        }

        /// <summary>
        /// Writes one line per row that has text and a Minimum, in the form "text, min, max", for
        /// example "X, -1.5, 4.2". If no row qualifies, an empty string is copied.
        /// </summary>
        private void OnCopyFindExtentsCommand()
        {
            Clipboard.SetText(
            FindExtentsResults.Where(e => !string.IsNullOrEmpty(e.FindText) && e.Minimum != null)
                .Aggregate(
                    string.Empty,
                    (current, e) => $"{current}{e.FindText}, {e.Minimum}, {e.Maximum}{Environment.NewLine}"));
        }

        /// <summary>
        /// The command parameter is the extent text. It is searched literally, downward from the
        /// caret, with comments included. A parameter that is not a string is ignored, and unlike
        /// Navigate no message is shown when nothing is found.
        /// </summary>
        private void OnGoToFindExtentsCommand(object sender)
        {
            string textToFind = sender as string;
            if (textToFind is null)
                return;

            var findOptions = new FindReplaceOptions
            {
                Pattern = SearchPattern.Normal,
                FindText = textToFind,
                Scope = SearchScope.Document,
                SearchUp = false,
                IgnoreComments = false,
                CommentPattern = null,
            };

            FindNext(findOptions, out _);
        }

        #endregion

    }
}
