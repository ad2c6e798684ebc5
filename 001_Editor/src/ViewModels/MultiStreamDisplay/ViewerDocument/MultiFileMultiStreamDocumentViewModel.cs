using Editor.Models;
using Editor.Services;
using Editor.Services.BlockNumbering;
using Editor.Services.GoToNavigation;
using Editor.Services.MachineCommunication;
using Editor.Services.MultiStreamDisplay;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using Prism.Events;

namespace Editor.ViewModels.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Provides multi stream document functionality when
    /// managing NC Code that derives from multiple files.
    /// </summary>
    internal class MultiFileMultiStreamDocumentViewModel : MultiStreamDocumentViewModel<NCCodeDocumentViewModel>
    {
        /// <summary>
        /// Document view model for streams that each come from their own file, so block numbering
        /// and file tracking act on the active stream alone.
        /// </summary>
        public MultiFileMultiStreamDocumentViewModel(IMachineCommunicator machineCommunicator,
                                                     IBlockNumberingManager blockNumberingManager,
                                                     IMultiStreamViewer multiStreamViewer,
                                                     IDocumentFileSerializer documentFileSerializer,
                                                     IEventAggregator eventAggregator,
                                                     IGoToNavigator gotoNavigator,
                                                     EditorPrintableDocumentFactory printableDocumentFactory,
                                                     IDocumentWorkspaceManager documentWorkspaceManager) :
            base(machineCommunicator, blockNumberingManager, multiStreamViewer, documentFileSerializer, eventAggregator, gotoNavigator, documentWorkspaceManager)
        {
            PrintableDocumentFactory = printableDocumentFactory;
        }

        protected override bool CanInsertBlockNumbersCommand()
        {
            // Only the active stream is edited, so only its read-only state matters.
            return !Content.ActiveStream.IsReadOnly;
        }

        protected override void OnInsertBlockNumbersCommand()
        {
            if (CanInsertBlockNumbersCommand())
            {
                // Both the document and the configuration come from the active stream, so other
                // streams are left unchanged.
                BlockNumberingManager.InsertBlockNumbers(Content.ActiveStream.SyntaxEditor.Document, Content.ActiveStream.GetCurrentNCConfiguration());
            }
        }

        protected override bool CanRemoveBlockNumbersCommand()
        {
            return !Content.ActiveStream.IsReadOnly;
        }

        protected override void OnRemoveBlockNumbersCommand()
        {
            // Although there is no NC configuration that be could
            // confidently applied specifically to the active code
            // stream, given the JS split, the NC configuration associated
            // with the active stream still provides it's language, which
            // is what the block remover uses to modify the current stream.
            if (CanRemoveBlockNumbersCommand())
            {
                var codeStream = Content.ActiveStream.SyntaxEditor.Document;

                BlockNumberingManager.RemoveBlockNumbers(codeStream, Content.ActiveStream.GetCurrentNCConfiguration());
            }
        }

        protected override void OnMultiStreamCodeChanged()
        {
            // DocumentFileContent added to the base for streams
            // since these models each represent a document file
            // and none can be tracked like the MultiStreamCodeViewModel can.
            foreach (var stream in Content.CodeStreams)
            {
                // Each stream is registered as its own document file content, so each one is saved
                // and tracked on its own.
                base.AddDocumentFileContent(stream);
            }

            // Streams are registered before the base reacts, so they are already known when it
            // runs.
            base.OnMultiStreamCodeChanged();
        }

        protected override void OnActiveStreamChanged()
        {
            // The base runs first; the active document file is switched after it.
            base.OnActiveStreamChanged();

            // The active stream represents the active document file content model.
            base.SetActiveDocumentFile(Content.ActiveStream);
        }
    }
}
