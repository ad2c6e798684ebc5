/*
 * Opens several NC program streams side by side in one viewer document, either from one file
 * holding several streams or from one file per stream. A configuration dialog first gathers an NC
 * configuration, a file list and an optional encoding into a ViewerConfiguration. OpenDocument
 * then closes any editor tabs already showing those files and imports each file. When the
 * configuration posts every stream into a single file, it splits that file's text into per-stream
 * documents. The streams are wrapped in a MultiStreamCode model and a view model, and a
 * single-file or multi-file document view model is opened in the workspace.
 */
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using MastercamExtensions.Infrastructure.Services.Help;
using MastercamExtensions.Infrastructure.Services.ImportExport;
using MastercamExtensions.Infrastructure.Services.ModalView;
using MastercamExtensions.Infrastructure.Services.ProgressDisplay;
using MastercamExtensions.ImportExport;
using Editor.ImportExport;
using Editor.Models;
using Editor.NCConfiguration;
using Editor.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Windows;
using Editor.Services.MachineCommunication;
using Editor.Services.BlockNumbering;
using Editor.ViewModels.MultiStreamDisplay.ConfigureViewer;
using Editor.ViewModels.MultiStreamDisplay.ViewerDocument;
using Editor.Views.MultiStreamDisplay.ConfigureViewer;
using Editor.Views.MultiStreamDisplay.ViewerDocument;
using Prism.Events;
using Editor.Services.GoToNavigation;
using Editor.Resources.Strings;
using MastercamExtensions.Infrastructure.ViewModels.Document;

namespace Editor.Services.MultiStreamDisplay
{
    class MultiStreamViewer : IMultiStreamViewer
    {
        #region construction & destruction

        /// <summary>
        /// Dependencies are stored as given and are not null-checked here, so a missing one
        /// surfaces only when the member that uses it runs.
        /// </summary>
        private readonly IModalWindowRunner modalWindowRunner;
        private readonly IMessageBoxService messageBox;
        private readonly IFileSystemBrowser fileSystemBrowser;
        private readonly INCConfigurationManager ncconfigurationManager;
        private readonly IHelpBrowser helpBrowser;
        private readonly IDocumentWorkspaceManager documentManager;
        private readonly IApplicationOptionsManager optionsManager;
        private readonly IEventAggregator eventAggregator;
        private readonly ICodeDocumentFactory codeDocumentFactory;
        private readonly IMachineCommunicator machineCommunicator;
        private readonly IBlockNumberingManager blockNumberingManager;
        private readonly IProgressDisplaySessionFactory progressDisplay;
        private readonly IDocumentFileSerializer documentFileSerializer;
        private readonly IFileImportExportService importExport;
        private readonly EditorPrintableDocumentFactory printableDocumentFactory;
        /// <summary>
        /// This has the same type as documentManager but is only passed on to the document view
        /// models; documentManager is the one used to close open tabs and to build the
        /// configurator.
        /// </summary>
        private readonly IDocumentWorkspaceManager documentWorkspaceManager;
        private readonly IGoToNavigator gotoNavigator;
        private readonly IDocumentViewFactory documentViewFactory;
        private readonly IConfigurableImportExportOptionProvider importExportOptionProvider;

        public MultiStreamViewer(IModalWindowRunner modalWindowRunner,
                                 IMessageBoxService messageBox,
                                 IFileSystemBrowser fileSystemBrowser,
                                 INCConfigurationManager ncconfigurationManager,
                                 IHelpBrowser helpBrowser,
                                 IDocumentWorkspaceManager documentManager,
                                 IApplicationOptionsManager optionsManager,
                                 IEventAggregator eventAggregator,
                                 ICodeDocumentFactory codeDocumentFactory,
                                 IMachineCommunicator machineCommunicator,
                                 IBlockNumberingManager blockNumberingManager,
                                 IProgressDisplaySessionFactory progressDisplay,
                                 IDocumentFileSerializer documentFileSerializer,
                                 IFileImportExportService importExport,
                                 IGoToNavigator gotoNavigator,
                                 IDocumentViewFactory documentViewFactory,
                                 IConfigurableImportExportOptionProvider importExportOptionProvider,
                                 EditorPrintableDocumentFactory printableDocumentFactory,
                                 IDocumentWorkspaceManager documentWorkspaceManager)
        {
            this.modalWindowRunner = modalWindowRunner;
            this.messageBox = messageBox;
            this.fileSystemBrowser = fileSystemBrowser;
            this.ncconfigurationManager = ncconfigurationManager;
            this.helpBrowser = helpBrowser;
            this.documentManager = documentManager;
            this.optionsManager = optionsManager;
            this.eventAggregator = eventAggregator;
            this.codeDocumentFactory = codeDocumentFactory;
            this.machineCommunicator = machineCommunicator;
            this.blockNumberingManager = blockNumberingManager;
            this.progressDisplay = progressDisplay;
            this.documentFileSerializer = documentFileSerializer;
            this.importExport = importExport;
            this.gotoNavigator = gotoNavigator;
            this.documentViewFactory = documentViewFactory;
            this.importExportOptionProvider = importExportOptionProvider;
            this.printableDocumentFactory = printableDocumentFactory;
            this.documentWorkspaceManager = documentWorkspaceManager;
        }

        #endregion

        #region implementation helpers

        /// <summary>
        /// Returns the configuration whose name matches the one saved in the NC options, or else
        /// the first entry; the caller must pass a non-empty collection, because First throws on an
        /// empty one.
        /// </summary>
        private NCConfiguration.NCConfiguration SelectDefaultNCConfigurationFromOptions(ICollection<NCConfiguration.NCConfiguration> availableConfigurations)
        {
            var ncconfigurationOptions = optionsManager.Find<NCConfig>();
            if (ncconfigurationOptions == null)
            {
                // The NC options must be registered before a viewer is configured; without them no
                // default can be chosen, so this fails loudly rather than guessing.
                throw new InvalidOperationException("NC configuration options have not been registered with the options manager.");
            }

            return availableConfigurations.FirstOrDefault(cfg => cfg.Name == ncconfigurationOptions.Name) ??
                   availableConfigurations.First();
        }

        /// <summary>
        /// Returns null to abort the whole open when the user declines to close a tab or an import
        /// fails; callers must treat null as 'stop' and not as 'no streams'.
        /// </summary>
        private ICollection<NCCodeDocument> OpenViewerConfigurationFiles(ViewerConfiguration configuration, out IFileFormat fileFormat)
        {
            // fileFormat is overwritten on every successful import, so after the loop it holds the
            // format of the last file read, and that one format is later applied to every stream.
            fileFormat = null;
            var codeStreams = new List<NCCodeDocument>();
            foreach (var file in configuration.Files)
            {
                // close active view of the open file.
                var activeView = documentManager.OpenDocuments.FirstOrDefault(d => 
                    d.Contents.OfType<IDocumentFileContent>().Any(c => String.Compare(c.FilePath, file, StringComparison.OrdinalIgnoreCase) == 0)
                );
                // A file already open in another tab is closed first, matched by path ignoring
                // case; if Close returns false, the open is abandoned with nothing imported.
                if (activeView != null && documentManager.Close(activeView) == false)
                {
                    return null;
                }

                // A null provider lets the import use its default options, including encoding
                // detection; a child provider overrides only the encoding for this import.
                IConfigurableImportExportOptionProvider importExportOptions = null;
                if (configuration.Encoding != null)
                {
                    importExportOptions = importExportOptionProvider.CreateChild();
                    importExportOptions.SetOptions<IEncodingOptions>(new FixedEncodingOptions(configuration.Encoding));
                }
                
                try
                {
                    IFileImporter fileImporter;
                    var document = importExport.Import<NCCodeDocument>(file, out fileImporter, importExportOptions);
                    // Each imported document is tagged with the chosen configuration's name so
                    // that later parsing uses the same settings as the viewer.
                    document.NCConfiguration = configuration.NCConfiguration.Name;
                    codeStreams.Add(document);
                    fileFormat = fileImporter.FileFormat;
                }
                catch (FileImportException ex)
                {
                    var caption = MultiStreamViewerStrings.FileCouldNotBeOpenedForDocumentCaption;
                    // The resource message fills placeholder {0} with the file path, and the
                    // appended "{1}" shows the importer's error text two lines below it.
                    var message = String.Format(CultureInfo.CurrentCulture,
                                                MultiStreamViewerStrings.FileCouldNotBeOpenedForDocumentMessage + Environment.NewLine + Environment.NewLine + "{1}", file, ex.Message);
                    messageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }
            }

            // split up any code streams in a single file
            if (configuration.NCConfiguration.PostStreamsAsSeparateFiles == false)
            {
                // In single-file mode the configuration allows only one file, and IsValid has
                // already required at least one, so index 0 is the only stream to split.
                var codeStream = codeStreams[0];
                var splittedStreams = ncconfigurationManager.SplitMultiStream(configuration.NCConfiguration, codeStream.Text);

                // If the splitter finds no stream sections, the single imported document is kept
                // as it is and shown as one stream.
                if (!splittedStreams.Any()) 
                    return codeStreams;

                codeStreams.Clear();
                foreach (var stream in splittedStreams)
                {
                    // Each split document is built from the original document, carrying over what
                    // that constructor copies, and then gets only its own stream's text; for
                    // example, text split into three sections yields three documents.
                    var document = new NCCodeDocument(codeStream) {Text = stream};
                    codeStreams.Add(document);
                }
            }

            return codeStreams;
        }

        private ViewerConfiguration CreateViewerConfigurationInternal(string initialNcConfiguration,
                                                                      IEnumerable<string> initialFileNames)
        {
            // Only configurations that can hold more than one stream (a negative maximum means no
            // limit) are offered, since a single-stream machine has nothing to synchronize.
            var availableConfigurations = ncconfigurationManager.Configurations
                .Where(c => c.MaximumStreamCount > 1 || c.MaximumStreamCount < 0).ToList();

            if (availableConfigurations.Count < 1)
            {
                var caption = MultiStreamViewerStrings.MultiStreamViewCaption;
                var message = MultiStreamViewerStrings.NoNCConfigurationsDefinedMessage;
                messageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }

            // populate the available multi-stream NC configurations
            var viewerConfiguration = new ViewerConfiguration()
            {
                NCConfiguration = availableConfigurations.FirstOrDefault(cfg => cfg.Name == initialNcConfiguration) ??                    
                                  SelectDefaultNCConfigurationFromOptions(availableConfigurations)
            };
            // The configurator gets its own ModalWindowRunner instance, while the dialog itself is
            // shown through the injected runner.
            var configurator = new ViewerConfigurator(viewerConfiguration,
                                                      availableConfigurations,
                                                      new ModalWindowRunner(),
                                                      messageBox,
                                                      fileSystemBrowser,
                                                      documentManager,
                                                      helpBrowser,
                                                      importExport);
            // Files passed by the caller are added first, then any file paths stored on the
            // selected NC configuration.
            if (initialFileNames != null)
            {
                configurator.AddFiles(initialFileNames);
            }
            if (viewerConfiguration.NCConfiguration.MultiStreamNCFilePaths != null)
            {
                configurator.AddFiles(viewerConfiguration.NCConfiguration.MultiStreamNCFilePaths);
            }

            bool? result;
            // The view model is disposed as soon as the dialog closes; viewerConfiguration, which
            // the dialog edited, stays usable afterwards.
            using (var vm = new ViewerConfigurationViewModel(configurator) { ModelObject = viewerConfiguration })
            {
                result = modalWindowRunner.Show<ConfigureViewerSessionView>(vm);
            }
            // A dialog result of false or null both count as cancelled, so only an explicit OK
            // returns the configuration.
            if (result != true)
            {
                return null;
            }

            return viewerConfiguration;
        }

        /// <summary>
        /// Shows the configuration dialog and, if it is confirmed, opens the viewer for the chosen
        /// files.
        /// </summary>
        private void ConfigureAndOpenDocumentInternal(string initialNcConfiguration, IEnumerable<string> initialFileNames)
        {
            // Null here means either that no multi-stream configuration exists or that the dialog
            // was cancelled; both end without opening anything.
            var configuration = CreateViewerConfigurationInternal(initialNcConfiguration, initialFileNames);
            if (configuration != null)
            {
                // The NC configuration state is saved whenever the dialog is confirmed, even if no
                // file was chosen.
                ncconfigurationManager.SaveState();

                // Opening is skipped when the file list is empty, because OpenDocument would
                // reject such a configuration as invalid and throw.
                if (configuration.Files.Count > 0)
                {
                    OpenDocument(configuration);
                }
            }
        }

        #endregion

        #region IMultiStreamViewer implementation

        /// <inheritdoc />
        public ViewerConfiguration CreateViewerConfiguration()
        {
            // Runs only the dialog with no preset configuration name or files and returns its
            // result (null if cancelled) without opening a document.
            return CreateViewerConfigurationInternal(null, null);
        }

        /// <inheritdoc />
        public void OpenDocument(ViewerConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }
            // IsValid requires an NC configuration, at least one file and no more files than the
            // configuration allows, so later steps may index the first file safely.
            if (configuration.IsValid() == false)
            {
                throw new ArgumentException("Viewer configuration used to open an NC viewer document is not properly defined.", "configuration");
            }
            
            // open all of the specified files
            using (var progress = progressDisplay.CreateSession())
            {
                // Cancelling is allowed only while files are being imported; once the user
                // interface is being built, cancellation is turned off.
                progress.CanCancel = true;
                progress.IsIndeterminate = true;
                progress.Title = MultiStreamViewerStrings.OpeningMultiStreamViewProgressWindowTitle;
                progress.Message = MultiStreamViewerStrings.OpeningStreamFilesProgressWindowMessage;

                IFileFormat fileFormat;
                var codeStreams = OpenViewerConfigurationFiles(configuration, out fileFormat);
                // A cancel request is checked only after every file has been read, so files closed
                // or imported before that point stay as they are.
                if (codeStreams == null || progress.IsCancelled)
                {
                    return;
                }
                progress.CanCancel = false;
                progress.Message = MultiStreamViewerStrings.InitializingUserInterfaceProgressWindowMessage;

                // setup the view
                var documentContent = new MultiStreamCode(codeStreams);
                var view = new MultiStreamCodeViewModel(codeDocumentFactory)
                {
                    ModelObject = documentContent,
                };

                IDocumentViewModel document;
                // The document type follows the posting mode: one file per stream gives a
                // multi-file document, and all streams in one file give a single-file document.
                if (configuration.NCConfiguration.PostStreamsAsSeparateFiles)
                {
                    // configure our operation settings
                    foreach (IDocumentFileContent operation in view.CodeStreams)
                    {
                        operation.FileFormat = fileFormat;
                        // Each stream records its file's last write time, converted from UTC to
                        // local time, as its last-saved time.
                        operation.LastSerialized = fileSystemBrowser.GetLastWriteTimeUtc(operation.FilePath).ToLocalTime();
                    }

                    document = new MultiFileMultiStreamDocumentViewModel(machineCommunicator, blockNumberingManager, this, documentFileSerializer, eventAggregator, gotoNavigator, printableDocumentFactory, documentWorkspaceManager)
                    {
                        Content = view
                    };
                }
                else
                {
                    // In single-file mode the view model itself is the file content, so the format
                    // and timestamp are set once for the shared file instead of per stream.
                    var contents = (IDocumentFileContent)view;
                    contents.FileFormat = fileFormat;
                    contents.LastSerialized = fileSystemBrowser.GetLastWriteTimeUtc(contents.FilePath).ToLocalTime();

                    document = new SingleFileMultiStreamDocumentViewModel(machineCommunicator, blockNumberingManager, this, documentFileSerializer, eventAggregator, gotoNavigator, printableDocumentFactory, documentWorkspaceManager)
                    {
                        Content = view
                    };
                }
                // The document is opened while the progress session is still alive, so the
                // progress window stays up until the view has been created.
                documentViewFactory.CreateAndOpen<MultiStreamViewerDocumentView>(document);
            }
        }

        /// <inheritdoc />
        public void ConfigureAndOpenDocument()
        {
            // Opens the dialog with no preset NC configuration or files, which then uses the
            // default configuration from the options.
            ConfigureAndOpenDocumentInternal(null, null);
        }

        /// <inheritdoc />
        public void ConfigureAndOpenDocument(string initialNcConfiguration, params string[] initialFileNames)
        {
            // A params call with no file names passes an empty array, which adds no files but is
            // otherwise handled like the overload above.
            ConfigureAndOpenDocumentInternal(initialNcConfiguration, initialFileNames);
        }

        #endregion
    }
}
