using System.Linq;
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
    /// managing NC Code that derives from a single file.
    /// </summary>
    internal class SingleFileMultiStreamDocumentViewModel : MultiStreamDocumentViewModel<MultiStreamCodeViewModel>
    {
        /// <summary>
        /// Document view model for streams split from a single file, so block numbering acts on
        /// every stream together.
        /// </summary>
        public SingleFileMultiStreamDocumentViewModel(IMachineCommunicator machineCommunicator,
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
            // All streams are edited together, so one read-only stream disables the command for
            // all.
            return Content.CodeStreams.All(cs => !cs.IsReadOnly);
        }

        protected override void OnInsertBlockNumbersCommand()
        {
            if (CanInsertBlockNumbersCommand())
            {
                var codeStreams = Content.CodeStreams.Select(cs => cs.SyntaxEditor.Document);

                // Every stream is numbered in one call with the active stream's configuration, so
                // numbering can run across the streams as one program.
                BlockNumberingManager.InsertBlockNumbers(codeStreams, Content.ActiveStream.GetCurrentNCConfiguration());
            }
        }

        protected override bool CanRemoveBlockNumbersCommand()
        {
            return Content.CodeStreams.All(cs => !cs.IsReadOnly);
        }

        protected override void OnRemoveBlockNumbersCommand()
        {
            if (CanRemoveBlockNumbersCommand())
            {
                // The NC configuration associated with the active stream
                // is still used even though the single file multi stream
                // see's all streams as the "active" stream.
                foreach (var codeStream in Content.CodeStreams)
                {
                    // Each stream is cleaned in turn, each with the active stream's configuration.
                    var activeDocument = codeStream.SyntaxEditor.Document;

                    BlockNumberingManager.RemoveBlockNumbers(activeDocument, Content.ActiveStream.GetCurrentNCConfiguration());
                }
            }
        }

        protected override void OnMultiStreamCodeChanged()
        {
            // Unlike the multi file case, the base runs before the container is registered.
            base.OnMultiStreamCodeChanged();

            // The multi stream code view represents
            // it's multi stream code as the docuent file
            // being modified. This is obviously due to the
            // fact that this case is the only occurrence where
            // a document file actually exists and has some
            // association with NC Code.
            base.AddDocumentFileContent(Content);
        }
    }
}
