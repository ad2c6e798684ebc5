using System;
using System.Collections.ObjectModel;
using System.Linq;
using Editor.Services.MultiStreamDisplay;
using MastercamExtensions.Infrastructure.Collections;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.MultiStreamDisplay.ConfigureViewer
{
    /// <summary>
    /// Dialog view model listing the files that may be added to the viewer, each wrapped so the
    /// user can tick it before pressing OK.
    /// </summary>
    internal class SelectOpenFilesViewModel : ViewModelBase
    {
        private readonly IViewerConfigurator viewConfigurator;

        public SelectOpenFilesViewModel(ObservableCollection<string> selectableFiles,
                                        IViewerConfigurator viewerConfigurator)
        {
            // Both arguments are required; the wrapper collection and every file view model depend
            // on them.
            if (selectableFiles == null) throw new ArgumentNullException(nameof(selectableFiles));
            if (viewerConfigurator == null) throw new ArgumentNullException(nameof(viewerConfigurator));

            this.viewConfigurator = viewerConfigurator;
            this.OkCommand = new DelegateCommand<DialogOkCommandArgs>(this.OnOkCommand);
            // The wrapper mirrors the source collection, so files added to or removed from it
            // later appear here without rebuilding this view model.
            this.SelectableFiles = new ObservableWrapperCollection<string, NCFileViewModel>(selectableFiles, file => new NCFileViewModel(file, viewerConfigurator));
        }

        public DelegateCommand<DialogOkCommandArgs> OkCommand { get; }

        public ReadOnlyObservableCollection<NCFileViewModel> SelectableFiles { get; }

        /// <summary>
        /// Kicks off the validation processes that occur when
        /// the user clicks the OK button.
        /// </summary>
        /// <param name="dialogOkArgs">
        ///  Provides a means for setting the DialogOkResult
        ///  depending on the outcome of the validation operations.
        /// </param>
        private void OnOkCommand(DialogOkCommandArgs dialogOkArgs)
        {
            // Deferred query: the selection is read when the configurator enumerates it, not at
            // this line.
            var newSelectedFilePaths = this.SelectableFiles.Where(f => f.IsSelected)
                                                           .Select(f => f.Path);

            // The need for halting a transition to viewer
            // occurs when selecting too many files to open additionally
            // The ConfigureViewingViewModel handles this case for loading
            // and viewer terminating regular new file selections.
            bool forceHaltTransition = this.viewConfigurator.WarnIfNewFileSelectionsGoOverMaximum(newSelectedFilePaths);

            // ValidAndCancel accepts the dialog but stops the move on to the viewer when the
            // selection went over the maximum.
            dialogOkArgs.Result = forceHaltTransition
                                ? DialogOkResult.ValidAndCancel
                                : DialogOkResult.Valid;
        }
    }
}
