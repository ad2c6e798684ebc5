/*
 * Wraps a CodeDocumentViewModel as a single-file document and forwards editing, find/replace and
 * go-to requests to it. The constructor builds delegate commands whose handlers re-check the
 * content's own command before running it, so the outer commands act as pass-throughs. Each time
 * the content is replaced, a new property observer re-raises the content's FilePath changes as
 * this document's own. Reloading with another encoding reopens the same path through the global
 * open-file command, using a child option provider pinned to that encoding.
 */
using System;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using Editor.ImportExport;
using Editor.Services;
using Editor.Services.Encoding;
using Editor.Services.GoToNavigation;
using MastercamExtensions.ImportExport;
using Prism.Events;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.Services.FindReplace;
using MastercamExtensions.Infrastructure.Services.ImportExport;
using MastercamExtensions.Infrastructure.ViewModels.Document;

namespace Editor.ViewModels
{
    /// <summary>
    /// Represents a document view-model for <see cref="EditorDocumentViewModel"/>.
    /// </summary>
    public class EditorDocumentViewModel
        : SingleFileDocumentViewModel<CodeDocumentViewModel>
        , IFindReplaceSource
        , ITextDocumentViewModel
        , ICanReloadWithEncoding
    {
        // *** Services.
        private readonly IGoToNavigator gotoNavigator;
        private readonly IConfigurableImportExportOptionProvider importExportOptionProvider;

        // *** Observers.
        private PropertyObserver<CodeDocumentViewModel> contentObserver;


        public EditorDocumentViewModel(IEventAggregator eventAggregator, 
            IDocumentFileSerializer documentFileSerializer,
            EditorPrintableDocumentFactory printableDocumentFactory,
            IGoToNavigator gotoNavigator,
            IConfigurableImportExportOptionProvider importExportOptionProvider) 
            : base(eventAggregator, documentFileSerializer)
        {
            PrintableDocumentFactory = printableDocumentFactory;
            HelpTopicId = 10640;
            HasSelectableContent = true;


            this.gotoNavigator = gotoNavigator;
            this.importExportOptionProvider = importExportOptionProvider;

            // GoToCommand gets no can-execute predicate, so it always reports itself enabled; the
            // next four defer to the matching commands on Content.
            GoToCommand         = new DelegateCommand(OnGoToCommand);
            CopyCommand         = new DelegateCommand(OnCopyCommand, CanCopyCommand);
            CutCommand          = new DelegateCommand(OnCutCommand, CanCutCommand);
            CopyAppendCommand   = new DelegateCommand(OnCopyAppendCommand, CanCopyAppendCommand);
            CutAppendCommand    = new DelegateCommand(OnCutAppendCommand, CanCutAppendCommand);
        }

        public ICommand GoToCommand { get; }
        public ICommand CopyCommand { get; }
        public ICommand CutCommand { get; }
        public ICommand CopyAppendCommand { get; }
        public ICommand CutAppendCommand { get; }


        // *** Override methods.

        public override void SelectAll()
        {
            Content.SelectAll();
        }

        protected override void OnContentChanged()
        {
            base.OnContentChanged();

            // The field is overwritten for every new content, so only the observer for the latest
            // Content is held here.
            contentObserver = new PropertyObserver<CodeDocumentViewModel>(Content);
            // Re-raises the content's FilePath change as this view-model's FilePath notification,
            // so bindings to the document follow the content's path.
            contentObserver.RegisterHandler(c => c.FilePath, _ => RaisePropertyChanged(nameof(FilePath)));
        }

        protected override void OnSaved(CodeDocumentViewModel content)
        {
            // Only contents whose file format derives from CodeFileFormatBase are passed a
            // language key; for any other format the save produces no call on the content.
            if (((IDocumentFileContent)content).FileFormat is CodeFileFormatBase format)
            {
                content.OnSaved(format.LanguageKey);
            }
        }
     

        // *** Command methods.

        private void OnGoToCommand() => gotoNavigator.GoTo(Content, null);

        // *** Copy Command Logic.

        private bool CanCopyCommand() => Content.CopyCommand.CanExecute(null);

        /// <summary>
        /// The CanExecute check is repeated because ICommand.Execute can be called directly without
        /// a prior query; when the content's command is disabled the call does nothing.
        /// </summary>
        private void OnCopyCommand()
        {
            if (CanCopyCommand())
                Content.CopyCommand.Execute(null);
        }
     
        // *** Cut Command Logic.
     
        private bool CanCutCommand() => Content.CutCommand.CanExecute(null);

        private void OnCutCommand()
        {
            if (CanCutCommand())
                Content.CutCommand.Execute(null);
        }

        // *** CopyAppend Command Logic.

        private bool CanCopyAppendCommand() => Content.CopyAppendCommand.CanExecute(null);

        private void OnCopyAppendCommand()
        {
            if (CanCopyAppendCommand())
                Content.CopyAppendCommand.Execute(null);
        }

        // *** CutAppend Command Logic.

        private bool CanCutAppendCommand() => Content.CutAppendCommand.CanExecute(null);

        private void OnCutAppendCommand()
        {
            if (CanCutCommand())
                Content.CutAppendCommand.Execute(null);
        }

        // *** Find & Replace.

        public bool CanReplace => ((IFindReplaceSource)Content)?.CanReplace == true;
        public string GetStartingFindText() => ((IFindReplaceSource)Content).GetStartingFindText();
        public bool Contains(FindReplaceOptions options) => ((IFindReplaceSource)Content).Contains(options);
        /// <summary>
        /// Both the match result and the wrapped flag come straight from the content's search.
        /// </summary>
        public bool FindNext(FindReplaceOptions options, out bool wrapped) => ((IFindReplaceSource)Content).FindNext(options, out wrapped);
        public bool ReplaceNext(FindReplaceOptions options, out bool wrapped) => ((IFindReplaceSource)Content).ReplaceNext(options, out wrapped);
        public int ReplaceAll(FindReplaceOptions options) => ((IFindReplaceSource)Content).ReplaceAll(options);
        public void MoveToStart() => ((IFindReplaceSource)Content).MoveToStart();
        public void MoveToEnd() => ((IFindReplaceSource)Content).MoveToEnd();

        /// <summary>
        /// Exposes the content's editor control, so callers reach it without going through Content.
        /// </summary>
        public SyntaxEditor SyntaxEditor => Content.SyntaxEditor;

        // *** (ICanReloadWithEncoding) Defines a method that returns an action that can reload content with a specified encoding.

        Action<System.Text.Encoding> ICanReloadWithEncoding.CreateReloadAction()
        {
            // The action reads Content and the provider when it runs, not when it is created, so
            // it reloads whichever content and path are current at that moment.
            return encoding =>
            {
                // The encoding is set on a child provider rather than on the injected provider
                // itself, and only that child is attached to this open request.
                var provider = importExportOptionProvider.CreateChild();
                provider.SetOptions<IEncodingOptions>(new FixedEncodingOptions(encoding));

                var args = new OpenFileCommandArgs(Content.FilePath, false, true);
                args.OptionProvider = provider;
                // Reloading goes through the global open-file command with the content's path
                // instead of re-reading text in place.
                GlobalCommands.OpenFileCommand.Execute(args);
            };
        }

        /// <summary>
        /// Explicit implementation that hands the interface the same FilePath the base document
        /// exposes.
        /// </summary>
        string ITextDocumentViewModel.FilePath => FilePath;
    }
}
