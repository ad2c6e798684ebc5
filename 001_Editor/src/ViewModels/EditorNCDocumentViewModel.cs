/*
 * Backs an NC code document tab by wrapping its Content, an NCCodeDocumentViewModel, and exposing
 * ribbon commands for machine communication, block numbering, multi-stream viewing, go-to
 * navigation and tool-change marks. All commands are built once in the constructor as
 * DelegateCommands; the guarded handlers re-check their can-execute predicate before handing work
 * to an injected service, passing the editor's text document and the current NC configuration.
 * Activation, close and configuration-update notifications are forwarded to the content view
 * model. The only state kept here is the tool-change display flag, which the toggle command flips
 * and reports back to a checkable ribbon control.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Windows.Controls.Ribbon.Input;
using Editor.Common.SyntaxLanguages.NC;
using Editor.NCConfiguration;
using Editor.Services;
using Editor.Services.BlockNumbering;
using Editor.Services.GoToNavigation;
using Editor.Services.MachineCommunication;
using Editor.Services.MultiStreamDisplay;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using Microsoft.Win32;
using Prism;
using Prism.Events;
using System;
using System.Linq;
using System.Windows.Input;
using Prism.Regions;
using MastercamExtensions.Infrastructure.Services.ImportExport;

namespace Editor.ViewModels
{
    /// <summary>
    /// Provides the view model for a simple editor document.
    /// </summary>
    public class EditorNCDocumentViewModel : EditorDocumentViewModel, INCDocumentViewModel
    {
        #region Fields
        private readonly IGoToNavigator gotoNavigator;

        private readonly IMachineCommunicator machineCommunicator;
        private readonly IBlockNumberingManager blockNumberingManager;
        private readonly IMultiStreamViewer multiStreamViewer;
        private readonly IDocumentWorkspaceManager documentWorkspaceManager;

        /// <summary>
        /// Starts false, so marks are hidden until the toggle command runs; it also drives the
        /// checked state shown by the ribbon.
        /// </summary>
        private bool displayToolChangeMarks;
        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="EditorNCDocumentViewModel"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="documentFileSerializer">Handles serializing the contents to/from a StreamWriter/StreamReader.</param>
        /// <param name="machineCommunicator">Handles the communication with machines.</param>
        /// <param name="blockNumberingManager">Handles the management of block numbering.</param>
        /// <param name="multiStreamViewer">Handles navigation for multiple streams in a single window.</param>
        /// <param name="printableDocumentFactory">An IPrintableDocumentFactory.</param>
        /// <param name="gotoNavigator">Handles navigation within the document per the 'Goto' feature of Editor.</param>
        /// <param name="importExportOptionProvider">The import/export option provider.</param>
        /// <param name="documentWorkspaceManager">The document workspace manager, used to determine the active document.</param>
        public EditorNCDocumentViewModel(IEventAggregator eventAggregator, IDocumentFileSerializer documentFileSerializer, IMachineCommunicator machineCommunicator,
            IBlockNumberingManager blockNumberingManager, IMultiStreamViewer multiStreamViewer, EditorPrintableDocumentFactory printableDocumentFactory, IGoToNavigator gotoNavigator, IConfigurableImportExportOptionProvider importExportOptionProvider,
            IDocumentWorkspaceManager documentWorkspaceManager)
            : base(eventAggregator, documentFileSerializer, printableDocumentFactory, gotoNavigator, importExportOptionProvider)
        {
            this.machineCommunicator = machineCommunicator;
            this.blockNumberingManager = blockNumberingManager;
            this.multiStreamViewer = multiStreamViewer;
            this.gotoNavigator = gotoNavigator;
            this.documentWorkspaceManager = documentWorkspaceManager;

            // Every open NC document subscribes, so one configuration update reaches them all; the
            // handler lets only the active one react.
            eventAggregator.GetEvent<NCConfigurationUpdatedEvent>().Subscribe(OnNcConfigurationUpdatedEvent);

            // Commands with a can-execute predicate report disabled whenever it returns false; the
            // options, multi-stream and go-to commands have none and are always enabled.
            CommunicationSendExternalFilesCommand = new DelegateCommand(OnCommunicationSendExternalFilesCommand, CanCommunicationSendExternalFilesCommand);
            CommunicationSendCurrentFilesCommand = new DelegateCommand(OnCommunicationSendCurrentFilesCommand, CanCommunicationSendCurrentFilesCommand);
            CommunicationReceiveCommand = new DelegateCommand(OnCommunicationReceiveCommand, CanCommunicationReceiveCommand);
            ShowCommunicationOptionsCommand = new DelegateCommand(OnShowCommunicationOptionsCommand);
            InsertBlockNumbersCommand = new DelegateCommand(OnInsertBlockNumbersCommand, CanInsertBlockNumbersCommand);
            RemoveBlockNumbersCommand = new DelegateCommand(OnRemoveBlockNumbersCommand, CanRemoveBlockNumbersCommand);

            // Typed with ICheckableCommandParameter so the ribbon passes the same parameter object
            // to both the query and the execute callbacks.
            ToggleMarkToolChangeCommand = new DelegateCommand<ICheckableCommandParameter>(OnToggleMarkToolChangeCommand, CanToggleMarkToolChangeCommand);
            LaunchMultiStreamCommand = new DelegateCommand(OnLaunchMultiStreamCommand);
            GoToCommand = new DelegateCommand(OnGoToCommand);
        }
        #endregion

        #region Commands
        /// <summary>
        /// Gets various commands for this window.
        /// </summary>
        public ICommand CommunicationSendExternalFilesCommand { get; private set; }
        public ICommand CommunicationSendCurrentFilesCommand { get; private set; }
        public ICommand CommunicationReceiveCommand { get; private set; }
        public ICommand ShowCommunicationOptionsCommand { get; private set; }

        public ICommand InsertBlockNumbersCommand { get; private set; }
        public ICommand RemoveBlockNumbersCommand { get; private set; }

        public ICommand LaunchMultiStreamCommand { get; private set; }
        public ICommand GoToCommand { get; private set; }
        public ICommand ToggleMarkToolChangeCommand { get; private set; }
        #endregion

        #region Properties
        /// <summary>
        /// Casts Content on every access, so each command handler assumes Content is an
        /// NCCodeDocumentViewModel and throws InvalidCastException otherwise.
        /// </summary>
        protected NCCodeDocumentViewModel NCCodeDocument => (NCCodeDocumentViewModel)Content;
        #endregion

        #region Methods
        /// <summary>
        /// Called when the active tab in the document window group changes to/from the document.
        /// </summary>
        public override void OnActivated()
        {
            // Base activation runs first, then the content view model is told the document became
            // active.
            base.OnActivated();
            NCCodeDocument.OnDocumentActivated();
        }

        /// <summary>
        /// Called when the tab for the document is being closed before it has been closed.
        /// </summary>
        public override void OnClosed()
        {
            // Base closing runs before the content view model is notified.
            base.OnClosed();
            NCCodeDocument.OnDocumentClosed();
        }

        /// <summary>
        /// The event payload is ignored; only the reference comparison with the workspace's active
        /// document decides whether the content reloads its configuration.
        /// </summary>
        private void OnNcConfigurationUpdatedEvent(object value)
        {
            //Just handles the case where the config is updated while this document is open.
            if (documentWorkspaceManager.ActiveDocument == this)
                NCCodeDocument.OnNcConfigurationChanged();
        }

        private bool CanCommunicationSendExternalFilesCommand()
        {
            return this.machineCommunicator.CanSend();
        }

        private void OnCommunicationSendExternalFilesCommand()
        {
            // Re-checks the predicate because Execute can be invoked without the UI having queried
            // CanExecute first.
            if (CanCommunicationSendExternalFilesCommand())
                this.machineCommunicator.PickFilesAndSend();
        }

        private bool CanCommunicationSendCurrentFilesCommand()
        {
            // Sending the current file needs a path on disk, so a document with a null, empty or
            // whitespace FilePath keeps this command disabled even when the communicator can send.
            return machineCommunicator.CanSend() && !string.IsNullOrWhiteSpace(FilePath);
        }

        private void OnCommunicationSendCurrentFilesCommand()
        {
            // Only the file at FilePath is sent, so unsaved edits in the editor are not part of
            // what goes out.
            if (CanCommunicationSendCurrentFilesCommand())
                machineCommunicator.SendFiles(FilePath);
        }

        private bool CanCommunicationReceiveCommand()
        {
            return machineCommunicator.CanReceive();
        }

        private void OnCommunicationReceiveCommand()
        {
            if (CanCommunicationReceiveCommand())
                machineCommunicator.Receive();
        }

        private void OnShowCommunicationOptionsCommand()
        {
            machineCommunicator.ShowOptions();
        }

        private bool CanInsertBlockNumbersCommand()
        {
            // Both block numbering commands edit the text in place, so a read-only document
            // disables insert and remove alike.
            return !NCCodeDocument.IsReadOnly;
        }

        private void OnInsertBlockNumbersCommand()
        {
            // The configuration is fetched at execution time, so numbering follows the document's
            // current configuration rather than one captured earlier.
            if (CanInsertBlockNumbersCommand())
                blockNumberingManager.InsertBlockNumbers(NCCodeDocument.SyntaxEditor.Document, NCCodeDocument.GetCurrentNCConfiguration());
        }

        private bool CanRemoveBlockNumbersCommand()
        {
            return !NCCodeDocument.IsReadOnly;
        }

        private void OnRemoveBlockNumbersCommand()
        {
            if (CanRemoveBlockNumbersCommand())
                blockNumberingManager.RemoveBlockNumbers(NCCodeDocument.SyntaxEditor.Document, NCCodeDocument.GetCurrentNCConfiguration());
        }

        private void OnLaunchMultiStreamCommand()
        {
            // Passes the stored NCConfiguration value together with the file path, not the object
            // returned by GetCurrentNCConfiguration that block numbering uses.
            multiStreamViewer.ConfigureAndOpenDocument(NCCodeDocument.NCConfiguration, FilePath);
        }

        private void OnGoToCommand()
        {
            // Passes Content as-is together with the block numbering settings of the current
            // configuration, so the navigator can interpret targets given as block numbers.
            gotoNavigator.GoTo(Content, NCCodeDocument.GetCurrentNCConfiguration().BlockNumbering);
        }

        private bool CanToggleMarkToolChangeCommand(ICheckableCommandParameter param)
        {
            // When the ribbon queries state it supplies a parameter; the flag is copied into
            // IsChecked and Handled is set so the control takes that checked state. A null
            // parameter is just skipped.
            if (param != null)
            {
                param.IsChecked = displayToolChangeMarks;
                param.Handled = true;
            }
            // Always enabled, including for read-only documents, because marks are display
            // adornments rather than text edits.
            return true;
        }

        private void OnToggleMarkToolChangeCommand(ICheckableCommandParameter parameter)
        {
            // Flag and marks change together: starting from false, the first call sets true and
            // adds marks, and a second call sets false and clears them.
            displayToolChangeMarks = !displayToolChangeMarks;
            if (displayToolChangeMarks)
            {
                NCCodeDocument.AddToolChangeIndicatorMarks();
            }
            else
            {
                NCCodeDocument.ClearToolChangeIndicatorMarks();
            }
        }
        /// <summary>
        /// Returns the same NCConfiguration value that the multi-stream command passes to the
        /// viewer.
        /// </summary>
        public string GetNCConfiguration()
        {
           return  NCCodeDocument.NCConfiguration;
        }
        #endregion
    }
}
