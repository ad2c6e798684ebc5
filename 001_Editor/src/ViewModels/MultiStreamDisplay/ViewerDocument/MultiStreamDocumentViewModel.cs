/*
 * Base view model for a document that shows several NC code streams together; it forwards editing,
 * find and replace, file path and editor access to whichever stream is active, and runs
 * communication, go-to, sync point and tool change mark commands across the streams. Setting
 * Content attaches observers so that a change of active stream, or of its file path, raises a
 * FilePath change notification. Switching to single-stream view closes this document and, when
 * OnClosed runs, reopens each distinct stream file on its own. Subclasses supply block number
 * insertion and removal.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.Ribbon.Input;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.Services.BlockNumbering;
using Editor.Services.GoToNavigation;
using Editor.Services.MachineCommunication;
using Editor.Services.MultiStreamDisplay;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.Services.FindReplace;
using MastercamExtensions.Infrastructure.ViewModels.Document;
using Microsoft.Practices.ObjectBuilder2;
using Prism.Events;

namespace Editor.ViewModels.MultiStreamDisplay.ViewerDocument
{
  /// <summary>
  /// encapsulates a view of multiple code streams files
  /// </summary>
  /// <remarks>
  /// T is the corresponding multi-stream document 
  /// </remarks>
  internal abstract class MultiStreamDocumentViewModel<T> : MultiFileDocumentViewModel<T>, IFindReplaceSource, ITextDocumentViewModel, INotifyPropertyChanged, INCDocumentViewModel
    where T : class, IDocumentFileContent
  {
    private readonly IMachineCommunicator machineCommunicator;
    private readonly IMultiStreamViewer multiStreamViewer;
    private readonly IGoToNavigator gotoNavigator;
    private readonly IDocumentWorkspaceManager documentWorkspaceManager;

    /// <summary>
    /// Replaced each time Content changes; it watches ActiveStream on the current content.
    /// </summary>
    private PropertyObserver<MultiStreamCodeViewModel> multiStreamCodeObserver;
    /// <summary>
    /// Watches FilePath on the current active stream; its handler is unregistered before a new
    /// observer is made for the next stream.
    /// </summary>
    private PropertyObserver<NCCodeDocumentViewModel> activeStreamObserver;

    private MultiStreamCodeViewModel content;
    /// <summary>
    /// Whether tool change marks are shown; flipped by the toggle command and reported back to the
    /// checkable ribbon control.
    /// </summary>
    private bool displayToolChangeMarks;
    /// <summary>
    /// Set just before closing for a switch to single-stream view so OnClosed knows to reopen the
    /// files; OnClosed resets it.
    /// </summary>
    private bool isChangingToSingleStreamView;

    protected MultiStreamDocumentViewModel(IMachineCommunicator machineCommunicator, IBlockNumberingManager blockNumberingManager, IMultiStreamViewer multiStreamViewer, IDocumentFileSerializer documentFileSerializer, IEventAggregator eventAggregator, IGoToNavigator gotoNavigator, IDocumentWorkspaceManager documentWorkspaceManager)
      : base(eventAggregator, documentFileSerializer)
    {
      this.machineCommunicator = machineCommunicator;
      BlockNumberingManager = blockNumberingManager;
      this.multiStreamViewer = multiStreamViewer;
      this.gotoNavigator = gotoNavigator;
      this.documentWorkspaceManager = documentWorkspaceManager;

      // The handler acts only while this document is the active one in the workspace.
      eventAggregator
        .GetEvent<NCConfiguration.NCConfigurationUpdatedEvent>()
        .Subscribe(OnNcConfigurationUpdatedEvent);

      CommunicationSendExternalFilesCommand = new DelegateCommand(OnCommunicationSendExternalFilesCommand, CanCommunicationSendExternalFilesCommand);
      CommunicationSendCurrentFilesCommand = new DelegateCommand(OnCommunicationSendCurrentFilesCommand, CanCommunicationSendCurrentFilesCommand);
      CommunicationReceiveCommand = new DelegateCommand(OnCommunicationReceiveCommand, CanCommunicationReceiveCommand);

      ShowCommunicationOptionsCommand = new DelegateCommand(OnShowCommunicationOptionsCommand);

      InsertBlockNumbersCommand = new DelegateCommand(OnInsertBlockNumbersCommand, CanInsertBlockNumbersCommand);
      RemoveBlockNumbersCommand = new DelegateCommand(OnRemoveBlockNumbersCommand, CanRemoveBlockNumbersCommand);

      LaunchSingleStreamCommand = new DelegateCommand(OnLaunchSingleStreamCommand);
      LaunchMultiStreamCommand = new DelegateCommand(OnLaunchMultiStreamCommand);

      GoToCommand = new DelegateCommand(OnGoToCommand);

      CopyCommand = new DelegateCommand(OnCopyCommand, CanCopyCommand);
      CutCommand = new DelegateCommand(OnCutCommand, CanCutCommand);
      CopyAppendCommand = new DelegateCommand(OnCopyAppendCommand, CanCopyAppendCommand);
      CutAppendCommand = new DelegateCommand(OnCutAppendCommand, CanCutAppendCommand);

      BringMatchingSyncPointsIntoViewCommand = new DelegateCommand<string>(OnBringMatchingSyncPointsIntoViewCommand, CanBringMatchingSyncPointsIntoViewCommand);

      ToggleMarkToolChangeCommand = new DelegateCommand<ICheckableCommandParameter>(OnToggleMarkToolChangeCommand, CanToggleMarkToolChangeCommand);

      HelpTopicId = 10640;

      HasSelectableContent = true;
    }

    public ICommand CommunicationSendExternalFilesCommand { get; }
    public ICommand CommunicationSendCurrentFilesCommand { get; }
    public ICommand CommunicationReceiveCommand { get; }

    public ICommand ShowCommunicationOptionsCommand { get; }

    public ICommand InsertBlockNumbersCommand { get; }
    public ICommand RemoveBlockNumbersCommand { get; }

    public ICommand LaunchSingleStreamCommand { get; }
    public ICommand LaunchMultiStreamCommand { get; }

    public ICommand GoToCommand { get; }

    public ICommand CopyCommand { get; }
    public ICommand CutCommand { get; }
    public ICommand CopyAppendCommand { get; }
    public ICommand CutAppendCommand { get; }

    public ICommand BringMatchingSyncPointsIntoViewCommand { get; }

    public ICommand ToggleMarkToolChangeCommand { get; }

    public MultiStreamCodeViewModel Content
    {
      get { return content; }
      set
      {
        // The same instance is ignored; a new one rewires the observers before Content notifies,
        // so FilePath has already been refreshed by then.
        if (!ReferenceEquals(content, value))
        {
          content = value;
          OnMultiStreamCodeChanged();
          RaisePropertyChanged(nameof(Content));
        }
      }
    }

    protected IBlockNumberingManager BlockNumberingManager { get; }

    public override void SelectAll()
    {
      Content.ActiveStream.SelectAll();
    }

    public override void OnActivated()
    {
      base.OnActivated();

      // Every stream is notified, not only the active one.
      Content.CodeStreams.ToList().ForEach(cd => { cd.OnDocumentActivated(); });
    }

    public override void OnClosed()
    {
      base.OnClosed();

      // Streams are told of the close before any reopening, which happens only for a single-stream
      // switch.
      Content.CodeStreams.ToList().ForEach(cd => { cd.OnDocumentClosed(); });

      if (isChangingToSingleStreamView)
      {
        isChangingToSingleStreamView = false;

        // Get distinct file paths and open
        var codeStreamPaths = Content.CodeStreams.Select(cs => cs.FilePath).Distinct();
        // Because the paths are distinct, a file shared by several streams is opened only once.
        documentWorkspaceManager.OpenFiles(codeStreamPaths);
      }
    }

    /// <summary>
    /// Called from the Content setter and reads ActiveStream straight away, so the content must not
    /// be null.
    /// </summary>
    protected virtual void OnMultiStreamCodeChanged()
    {
      multiStreamCodeObserver = new PropertyObserver<MultiStreamCodeViewModel>(Content);
      multiStreamCodeObserver.RegisterHandler(c => c.ActiveStream, c => OnActiveStreamChanged());

      // Run once now so the current active stream is hooked up, not only streams that become
      // active later.
      OnActiveStreamChanged();
    }

    protected virtual void OnActiveStreamChanged()
    {
      // Unhooks the previous stream so its path changes no longer raise FilePath for this
      // document.
      activeStreamObserver?.UnregisterHandler(s => s.FilePath);

      Action<NCCodeDocumentViewModel> filePathChangedHandler = s => RaisePropertyChanged(nameof(FilePath));
      activeStreamObserver = new PropertyObserver<NCCodeDocumentViewModel>(Content.ActiveStream);
      activeStreamObserver.RegisterHandler(s => s.FilePath, filePathChangedHandler);
      // Invoked directly so FilePath notifies for the newly active stream even if that stream's
      // path never changes.
      filePathChangedHandler(Content.ActiveStream);
    }

    /// <summary>
    /// Block numbering commands are left to subclasses, which can use BlockNumberingManager for
    /// them.
    /// </summary>
    protected abstract bool CanInsertBlockNumbersCommand();
    protected abstract void OnInsertBlockNumbersCommand();

    protected abstract bool CanRemoveBlockNumbersCommand();
    protected abstract void OnRemoveBlockNumbersCommand();

    /// <summary>
    /// Save All stays enabled for this document whatever its state.
    /// </summary>
    protected override bool IsSaveAllEnabled()
    {
      return true;
    }

    private void OnNcConfigurationUpdatedEvent(object value)
    {
      // Configuration updates are applied only while this document is active in the workspace;
      // each stream then refreshes itself, visible or not.
      if (ReferenceEquals(documentWorkspaceManager.ActiveDocument, this))
      {
        Content.CodeStreams.ForEach(codeStream => { codeStream.OnNcConfigurationChanged(); });
      }
    }

    private bool CanCommunicationSendExternalFilesCommand()
    {
      // Both send commands share the machine communicator's CanSend check.
      return machineCommunicator.CanSend();
    }

    private void OnCommunicationSendExternalFilesCommand()
    {
      // Checked again because the command can be executed without CanExecute having been
      // consulted.
      if (CanCommunicationSendExternalFilesCommand())
      {
        machineCommunicator.PickFilesAndSend();
      }
    }

    private bool CanCommunicationSendCurrentFilesCommand()
    {
      return machineCommunicator.CanSend();
    }

    private void OnCommunicationSendCurrentFilesCommand()
    {
      if (CanCommunicationSendCurrentFilesCommand())
      {
        // Each distinct file behind the streams is sent once: three streams over two files send
        // two files.
        var filePaths = Content.CodeStreams.Select(cs => cs.FilePath).Distinct();
        machineCommunicator.SendFiles(filePaths.ToArray());
      }
    }

    private bool CanCommunicationReceiveCommand()
    {
      return machineCommunicator.CanReceive();
    }

    private void OnCommunicationReceiveCommand()
    {
      if (CanCommunicationReceiveCommand())
      {
        machineCommunicator.Receive();
      }
    }

    private void OnShowCommunicationOptionsCommand()
    {
      machineCommunicator.ShowOptions();
    }

    private void OnLaunchSingleStreamCommand()
    {
      // The flag must be set before Close, since OnClosed reads it during closing to decide
      // whether to reopen the stream files.
      isChangingToSingleStreamView = true;
      documentWorkspaceManager.Close(this);
    }

    private void OnLaunchMultiStreamCommand()
    {
      // Opens a new multi-stream document set up from the active stream's NC configuration.
      multiStreamViewer.ConfigureAndOpenDocument(Content.ActiveStream.NCConfiguration);
    }

    private void OnGoToCommand()
    {
      // Go-to works only on the active stream, using the block numbering from that stream's
      // current NC configuration.
      gotoNavigator.GoTo(Content.ActiveStream, Content.ActiveStream.GetCurrentNCConfiguration().BlockNumbering);
    }

    private bool CanCopyCommand()
    {
      // Clipboard commands mirror the active stream's own commands, so their availability follows
      // whatever that stream's command reports.
      return Content.ActiveStream.CopyCommand.CanExecute(null);
    }

    private void OnCopyCommand()
    {
      if (CanCopyCommand())
      {
        Content.ActiveStream.CopyCommand.Execute(null);
      }
    }

    private bool CanCutCommand()
    {
      return Content.ActiveStream.CutCommand.CanExecute(null);
    }

    private void OnCutCommand()
    {
      if (CanCutCommand())
      {
        Content.ActiveStream.CutCommand.Execute(null);
      }
    }

    private bool CanCopyAppendCommand()
    {
      return Content.ActiveStream.CopyAppendCommand.CanExecute(null);
    }

    private void OnCopyAppendCommand()
    {
      if (CanCopyAppendCommand())
      {
        Content.ActiveStream.CopyAppendCommand.Execute(null);
      }
    }

    private bool CanCutAppendCommand()
    {
      return Content.ActiveStream.CutAppendCommand.CanExecute(null);
    }

    private void OnCutAppendCommand()
    {
      if (CanCutAppendCommand())
      {
        Content.ActiveStream.CutAppendCommand.Execute(null);
      }
    }

    private bool CanBringMatchingSyncPointsIntoViewCommand(string parameter)
    {
      // Any non-null sync point text enables the command.
      return parameter != null;
    }

    private void OnBringMatchingSyncPointsIntoViewCommand(string parameter)
    {
      if (CanBringMatchingSyncPointsIntoViewCommand(parameter))
      {
        // The active stream is left where it is; each other visible stream moves to its first sync
        // point whose text matches.
        foreach (NCCodeDocumentViewModel stream in Content.CodeStreams.Where(cs => cs.IsVisible && !cs.IsActive))
        {
          TextSnapshotRange syncPointSnapshot = stream.GetContainedSyncPoints().FirstOrDefault(sps => sps.Text == parameter);
          // Deleted or empty ranges are skipped, leaving that stream's caret unchanged.
          if (!syncPointSnapshot.IsDeleted && !syncPointSnapshot.IsZeroLength)
          {
            // The caret goes to the start of the sync point, and the view is then centred on it.
            stream.SyntaxEditor.ActiveView.Selection.CaretPosition = syncPointSnapshot.StartPosition;
            stream.SyntaxEditor.CenterRegion();
          }
        }
      }
    }

    private bool CanToggleMarkToolChangeCommand(ICheckableCommandParameter param)
    {
      // The ribbon queries state through this method: the toggle stays enabled, shows the current
      // mark setting as its checked state and marks the query handled.
      if (param != null)
      {
        param.IsChecked = displayToolChangeMarks;
        param.Handled = true;
      }

      return true;
    }

    private void OnToggleMarkToolChangeCommand(ICheckableCommandParameter parameter)
    {
      // The flag is flipped first and then applied to every stream, hidden ones included, so all
      // streams agree with it.
      displayToolChangeMarks = !displayToolChangeMarks;

      if (displayToolChangeMarks)
      {
        Content.CodeStreams.ForEach(s => s.AddToolChangeIndicatorMarks());
      }
      else
      {
        Content.CodeStreams.ForEach(s => s.ClearToolChangeIndicatorMarks());
      }
    }

    #region IFindReplaceSource Implementation

    /// <summary>
    /// Find and replace is delegated wholly to the active stream, so a search never moves into the
    /// other streams.
    /// </summary>
    public bool CanReplace => Content.ActiveStream.CanReplace;

    public string GetStartingFindText()
    {
      return Content.ActiveStream.GetStartingFindText();
    }

    public bool Contains(FindReplaceOptions options)
    {
      return Content.ActiveStream.Contains(options);
    }

    public bool FindNext(FindReplaceOptions options, out bool wrapped)
    {
      return Content.ActiveStream.FindNext(options, out wrapped);
    }

    public bool ReplaceNext(FindReplaceOptions options, out bool wrapped)
    {
      return Content.ActiveStream.ReplaceNext(options, out wrapped);
    }

    public int ReplaceAll(FindReplaceOptions options)
    {
      return Content.ActiveStream.ReplaceAll(options);
    }

    public void MoveToStart()
    {
      Content.ActiveStream.MoveToStart();
    }

    public void MoveToEnd()
    {
      Content.ActiveStream.MoveToEnd();
    }

    #endregion

    #region ITextDocumentViewModel Implementation

    /// <summary>
    /// Tracks the active stream; the observers set up when Content or ActiveStream changes raise
    /// its change notification.
    /// </summary>
    public string FilePath => Content.ActiveStream.FilePath;

    public SyntaxEditor SyntaxEditor => Content.ActiveStream.SyntaxEditor;

    /// <summary>
    /// The active stream's NC configuration is reported as the document's own.
    /// </summary>
    public string GetNCConfiguration()
    {
      return Content.ActiveStream.NCConfiguration;
    }

    #endregion
  }
}
