/*
 * Holds the state of a viewer configuration dialog: the NC configurations to choose from and the
 * files to open. Each user action becomes a call on the injected IViewerConfigurator instead of an
 * edit to the model. The configuration list is built once in the constructor. When a
 * ViewerConfiguration model object is assigned, the file list is wrapped again and the selection
 * is pointed at one of the listed view models. Command availability is read from the model, so a
 * ViewerConfiguration must be assigned before the commands are queried.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Editor.NCConfiguration;
using Editor.Services.MultiStreamDisplay;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Collections;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.MultiStreamDisplay.ConfigureViewer
{
    internal class ViewerConfigurationViewModel : ViewModelBase, IDisposable
    {
        private readonly IViewerConfigurator _viewerConfigurator;

        private NCConfigurationViewModel selectedNCConfiguration;

        /// <summary>
        /// The available configurations are built first because OnModelObjectChanged looks up the
        /// selection among them, so the list must exist before any model object is assigned.
        /// </summary>
        public ViewerConfigurationViewModel(IViewerConfigurator viewerConfigurator)
        {
            this._viewerConfigurator = viewerConfigurator;
            this.InitializeAvailableNCConfigurations();

            // Browse and select-open share the model's CanAddMoreFiles limit, while removing
            // selected files, help and OK have no availability predicate.
            this.BrowseForFilesCommand = new DelegateCommand(this.OnBrowseForFilesCommand, CanBrowseForFilesCommandExecute);
            this.SelectOpenFilesCommand = new DelegateCommand(this.OnSelectOpenFilesCommand, this.CanSelectOpenFilesCommandExecute);
            this.RemoveAllFilesCommand = new DelegateCommand(this.OnRemoveAllFilesCommand, this.CanRemoveAllFilesCommandExecute);
            this.RemoveSelectedFilesCommand = new DelegateCommand(this.OnRemoveFilesCommand);
            this.ShowHelpCommand = new DelegateCommand(this.OnShowHelpCommand);
            this.OkCommand = new DelegateCommand<DialogOkCommandArgs>(this.OnOkCommand);
        }

        public DelegateCommand BrowseForFilesCommand { get; }

        public DelegateCommand SelectOpenFilesCommand { get; }

        public DelegateCommand RemoveAllFilesCommand { get; }

        public DelegateCommand RemoveSelectedFilesCommand { get; }

        public DelegateCommand ShowHelpCommand { get; }

        public DelegateCommand<DialogOkCommandArgs> OkCommand { get; }

        /// <summary>
        /// Replaced on every model change, with each path in the model's file collection wrapped in
        /// an NCFileViewModel that shares the same configurator.
        /// </summary>
        public ReadOnlyObservableCollection<NCFileViewModel> Files { get; private set; }

        public NCConfigurationViewModel SelectedNCConfiguration
        {
            get { return this.selectedNCConfiguration; }
            set
            {
                // The inequality guard keeps a repeated selection of the same item from notifying
                // and reconfiguring again.
                if (this.selectedNCConfiguration != value)
                {
                    this.selectedNCConfiguration = value;
                    this.RaisePropertyChanged(nameof(this.SelectedNCConfiguration));

                    // Passes the underlying model to the configurator, and the cast expects the
                    // view model to wrap an NCConfiguration.
                    this._viewerConfigurator.SelectNCConfiguration((NCConfiguration.NCConfiguration) value.ModelObject);
                }
            }
        }

        public ReadOnlyCollection<NCConfigurationViewModel> AvailableNCConfigurations { get; private set; }

        protected ViewerConfiguration ViewerConfigurationModel
        {
            get { return (ViewerConfiguration)this.ModelObject; }
        }

        protected override void OnModelObjectChanged()
        {
            base.OnModelObjectChanged();

            // The lookup below compares model objects with == and throws if no listed view model
            // wraps the model's NCConfiguration. Assigning through the property also forwards the
            // match to the configurator.
            Files = new ObservableWrapperCollection<string, NCFileViewModel>(ViewerConfigurationModel.Files, path => new NCFileViewModel(path, this._viewerConfigurator));

            // Due to incompatible lazy loading the selected configuration
            // must be updated to point at viewmodels available for selection.
            this.SelectedNCConfiguration = AvailableNCConfigurations.First(cfg => cfg.ModelObject == ViewerConfigurationModel.NCConfiguration);
        }

        private bool CanBrowseForFilesCommandExecute()
        {
            return ViewerConfigurationModel.CanAddMoreFiles();
        }

        private void OnBrowseForFilesCommand()
        {
            // Re-checks the same predicate, so a direct execution while the model cannot take more
            // files does nothing.
            if (BrowseForFilesCommand.CanExecute())
            {
                this._viewerConfigurator.BrowseForFiles();
            }
        }

        private bool CanSelectOpenFilesCommandExecute()
        {
            return ViewerConfigurationModel.CanAddMoreFiles();
        }

        private void OnSelectOpenFilesCommand()
        {
            if (this.SelectOpenFilesCommand.CanExecute())
            {
                this._viewerConfigurator.SelectOpenFiles();
            }
        }

        private bool CanRemoveAllFilesCommandExecute()
        {
            return ViewerConfigurationModel.CanRemoveAllFiles();
        }

        private void OnRemoveAllFilesCommand()
        {
            this._viewerConfigurator.RemoveAllFiles();
        }

        private void OnRemoveFilesCommand()
        {
            // ToArray takes a snapshot of the selected paths before RemoveFiles runs, so the
            // removal can change the wrapped collection without disturbing this query. With
            // nothing selected, an empty array is passed.
            string[] filesToRemove = this.Files.Where(f => f.IsSelected)
                                               .Select(f => f.Path)
                                               .ToArray();
            this._viewerConfigurator.RemoveFiles(filesToRemove);
        }

        private void OnShowHelpCommand()
        {
            this._viewerConfigurator.ShowHelp();
        }

        private void OnOkCommand(DialogOkCommandArgs dialogOkArgs)
        {
            // Maps the configurator's verdict onto the dialog result; InvalidContinue keeps the
            // dialog open for editing, InvalidCancel closes it without accepting.
            switch (this._viewerConfigurator.ValidateConfigurationForAcceptance())
            {
                case ValidationResult.Valid:
                    dialogOkArgs.Result = DialogOkResult.Valid;
                    break;

                case ValidationResult.InvalidContinue:
                    dialogOkArgs.Result = DialogOkResult.Cancel;
                    break;

                case ValidationResult.InvalidCancel:
                    dialogOkArgs.Result = DialogOkResult.ValidAndCancel;
                    break;

                default:
                    throw new InvalidOperationException("Invalid enumeration value encountered by " + typeof(ViewerConfigurationViewModel).Name);
            }
        }

        private void InitializeAvailableNCConfigurations()
        {
            // One view model per configuration the configurator returns, kept in its order, and
            // the read-only collection is not replaced afterwards.
            var cfgs = this._viewerConfigurator.GetAvailableNCConfigurations().Select(cfg => new NCConfigurationViewModel() { ModelObject = cfg }).ToArray();
            AvailableNCConfigurations = new ReadOnlyCollection<NCConfigurationViewModel>(cfgs);
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IDisposable reference. Only the
        /// configuration view models are detached, while Files and the selection stay as they are.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Ensure this viewmodel doesn't prevent NCConfiguration
            // models from being removed.
            foreach (var cfg in AvailableNCConfigurations)
            {
                cfg.ModelObject = null;
            }
        }
    }
}
