/*
 * Sets up the Prism editor module. Initialize registers view models and editor services in the
 * Unity container, then file importers and exporters, syntax languages and the options tree, and
 * then subscribes to file, options and role events and wires the global commands. New and opened
 * code documents pass through the FileNew and FileOpened handlers into AddCodeDocumentViewModel,
 * which resolves view models by the document's runtime type and publishes the finished view. A
 * MultiStream command line switch stores a configuration name, and the next file opened through
 * this module goes to the multistream viewer instead of an editor tab. Option updates and role
 * changes adjust earlier state: extension lists, the cached external application options, and
 * which role-gated importers are registered.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Editor.ImportExport;
using Editor.Models;
using Editor.NCConfiguration;
using Editor.Options;
using Editor.Resources.Strings;
using Editor.Services;
using Editor.Services.BlockNumbering;
using Editor.Services.Encoding;
using Editor.Services.FileCompare;
using Editor.Services.GoToNavigation;
using Editor.Services.MachineCommunication;
using Editor.Services.MultiStreamDisplay;
using Editor.ViewModels;
using Editor.ViewModels.StatusBar;
using Editor.Views;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.EditorParameters;
using MastercamExtensions.Infrastructure.Events;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.Services.ImportExport;
using MastercamExtensions.Infrastructure.Services.ProgressDisplay;
using MastercamExtensions.Infrastructure.ViewModels;
using MastercamExtensions.ImportExport;
using Unity;
using Unity.Lifetime;
using Prism.Events;
using Prism.Logging;
using Prism.Modularity;
using Prism.Regions;
using CodeExpert.Shared.Services;

namespace Editor
{
    /// <summary>
    /// Module for Editor functionality
    /// </summary>
    public class ModuleEditor : IModule
    {
        #region Fields

        /// <summary>
        /// The region manager
        /// </summary>
        private readonly IRegionManager regionManager;

        /// <summary>
        /// The role manager
        /// </summary>
        private readonly IRoleManagementService roleManager;

        /// <summary>
        /// Observes changes of the user role
        /// </summary>
        private readonly PropertyObserver<IRoleManagementService> roleObserver;

        /// <summary>
        /// The license manager
        /// </summary>
        private readonly ILicenseManager licenseManager;

        /// <summary>
        /// The active mode of CodeExpert
        /// </summary>
        private readonly ICodeExpertModeManager codeExpertModeManager;

        /// <summary>
        /// The external application options
        /// </summary>
        private ExternalApplicationOptions externalApplicationOptions;

        /// <summary>
        /// The NC configuration manager
        /// </summary>
        private INCConfigurationManager ncconfigurationManager;

        /// <summary>
        /// The multistream configuration passed on the command line
        /// </summary>
        private string multiStreamConfiguration;

        #endregion // Fields

        #region Public Members

        /// <summary>
        /// Name of Editor Module
        /// </summary>
        public static string ModuleName
        {
            // A fixed string that does not depend on the class name.
            get { return "EditorModule"; }
        }

        /// <summary>
        /// Gets the OpenNCStreamCommand
        /// </summary>
        /// <value>
        /// The OpenNCStreamCommand
        /// </value>
        public ICommand OpenNCStreamCommand { get; private set; }

        /// <summary>
        /// Gets the RunExternalApplicationCommand
        /// </summary>
        /// <value>
        /// The RunExternalApplicationCommand
        /// </value>
        public ICommand RunExternalApplicationCommand { get; private set; }

        /// <summary>
        /// Gets the SyntaxLanguageManager
        /// </summary>
        /// <value>
        /// The SyntaxLanguageManager
        /// </value>
        internal SyntaxLanguageManager SyntaxLanguageManager { get; private set; }

        #endregion // Public Members

        #region IModule Members

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleEditor"/> class.
        /// </summary>
        /// <param name="container">Unity Container.</param>
        /// <param name="eventAggregator">Event Aggregator.</param>
        /// <param name="logger">Logger.</param>
        /// <param name="documentWorkspaceManager">Document workspace manager.</param>
        /// <param name="importExportService">Import export service.</param>
        /// <param name="optionsManager">Application options manager.</param>
        /// <param name="regionManager">Region manager.</param>
        /// <param name="progressDisplay">progress display factory.</param>
        /// <param name="messageBoxService">message box service.</param>
        /// <param name="roleManager">Role Manager</param>
        /// <param name="licenseManager">License Manager</param>
        /// <param name="codeExpertModeManager">The active mode of CodeExpert</param>
        public ModuleEditor(IUnityContainer container,
            IEventAggregator eventAggregator,
            ILoggerFacade logger,
            IDocumentWorkspaceManager documentWorkspaceManager,
            IFileImportExportService importExportService,
            IApplicationOptionsManager optionsManager,
            IRegionManager regionManager,
            IProgressDisplaySessionFactory progressDisplay,
            IMessageBoxService messageBoxService,
            IRoleManagementService roleManager,
            ILicenseManager licenseManager,
            ICodeExpertModeManager codeExpertModeManager)
        {
            // The constructor only stores the injected services. Nothing is registered here, so
            // the editor services that Initialize registers are not yet available from the
            // container.
            this.Container = container;
            this.EventAggregator = eventAggregator;
            this.Logger = logger;
            this.DocumentWorkspaceManager = documentWorkspaceManager;
            this.ImportExportService = importExportService;
            this.OptionsManager = optionsManager;
            this.regionManager = regionManager;
            this.ProgressDisplay = progressDisplay;
            this.MessageBox = messageBoxService;
            this.roleManager = roleManager;
            this.licenseManager = licenseManager;
            this.codeExpertModeManager = codeExpertModeManager;

            // Initialize the index for new text documents to 1
            this.NewTextDocumentIndex = 1;

            // register events
            this.roleObserver = new PropertyObserver<IRoleManagementService>(roleManager);
            // Watches the role manager's Role property and calls OnRoleChanged on every change.
            // The field holds the observer for the life of the module. Because this is set up in
            // the constructor, a role change before Initialize already adds or removes the
            // role-gated importers.
            this.roleObserver.RegisterHandler(r => r.Role, r =>
            {
                this.OnRoleChanged();
            });
        }

        /// <summary>
        /// Initialize Module
        /// </summary>
        public void Initialize()
        {
            // Order matters here. RegisterTypes creates the SyntaxLanguageManager that
            // RegisterSyntaxLanguages uses and the NC configuration manager that later handlers
            // read. RegisterImportExport must come before RegisterApplicationOptions, because
            // GetSystemExtensions reads the registered importers to fill in the NC system
            // extensions.
            this.RegisterTypes();
            // Merges the Editor.Core resource dictionary into the application resources before any
            // editor view is built.
            RegisterApplicationResources();

            this.RegisterImportExport();
            this.RegisterSyntaxLanguages();
            this.RegisterApplicationOptions();

            // NC FILE opened
            this.EventAggregator.GetEvent<FileOpenedEvent>()
                .Subscribe(this.OnFileOpenedEvent, ThreadOption.PublisherThread, true, e => e.CreateView && e.Model is CodeDocument);

            // FILE NEW
            this.EventAggregator.GetEvent<FileNewEvent>()
                .Subscribe(this.OnFileNewEvent<CodeDocument>, ThreadOption.PublisherThread, true, t => t == typeof(CodeDocument));
            // Each FileNew subscription matches the exact Type in the payload. A request for
            // NCCodeDocument runs only OnFileNewEvent<NCCodeDocument>, and other document types
            // are ignored by this module. These and the FileOpened subscription keep strong
            // references and run on the publishing thread. The options subscription below passes
            // false, so Prism keeps only a weak reference to its handler.
            this.EventAggregator.GetEvent<FileNewEvent>()
                .Subscribe(this.OnFileNewEvent<NCCodeDocument>, ThreadOption.PublisherThread, true, t => t == typeof(NCCodeDocument));

            // Listen for changes to global editor options
            this.EventAggregator.GetEvent<ApplicationOptionsUpdatedEvent>()
                .Subscribe(this.OnApplicationOptionsUpdatedEvent, ThreadOption.PublisherThread, false);

            // The encoding options object resolved here is set on the configurable import/export
            // option provider as its IEncodingOptions.
            var optionsService = this.Container.Resolve<ApplicationOptionsEncodingOptions>();
            this.Container.Resolve<IConfigurableImportExportOptionProvider>().SetOptions<IEncodingOptions>(optionsService);

            // Initialize Open NC Command
            this.OpenNCStreamCommand = new DelegateCommand<EditorParametersObject>(this.OnOpenNCStreamCommand);
            // Adds this command to the shared GlobalCommands entry, so executing that entry with
            // an EditorParametersObject reaches OnOpenNCStreamCommand.
            GlobalCommands.OpenNCStreamCommand.RegisterCommand(this.OpenNCStreamCommand);

            // Initialize the run external application command
            this.RunExternalApplicationCommand = new DelegateCommand(this.OnRunExternalApplicationCommand);
            // Same wiring for the external application command, which takes no parameter.
            GlobalCommands.RunExternalApplicationCommand.RegisterCommand(this.RunExternalApplicationCommand);

            var textFileSizeStatusBarItemViewModel = this.Container.Resolve<StatusBarTextFileSizeViewModel>();
            // The file-size item is placed in status bar column 3 of the document workspace.
            textFileSizeStatusBarItemViewModel.Column = 3;
            this.DocumentWorkspaceManager.StatusBarItems.Add(textFileSizeStatusBarItemViewModel);

            // Initialize multistream command line delegate
            this.DocumentWorkspaceManager.CommandLineDelegates["MultiStream"] = this.MultiStreamCommandLineDelegate;

            // Load NC Configurations
            var configurationManager = this.Container.Resolve<INCConfigurationManager>();
            // This resolves the instance registered in RegisterTypes, the same object held in
            // ncconfigurationManager. It loads that instance's saved state, which
            // GetConfigurationOrDefault and the NCConfig default-name fallback later read.
            configurationManager.LoadState();
        }

        #endregion // IModule Members

        #region Protected Members

        /// <summary>
        /// Gets the unity container
        /// </summary>
        protected IUnityContainer Container { get; }

        /// <summary>
        /// Gets the event aggregator
        /// </summary>
        protected IEventAggregator EventAggregator { get; }

        /// <summary>
        /// Gets the logger
        /// </summary>
        protected ILoggerFacade Logger { get; }

        /// <summary>
        /// Gets the service which manages all of the open documents
        /// </summary>
        protected IDocumentWorkspaceManager DocumentWorkspaceManager { get; }

        /// <summary>
        /// Gets the file import export service
        /// </summary>
        protected IFileImportExportService ImportExportService { get; }

        /// <summary>
        /// Gets the application options manager
        /// </summary>
        protected IApplicationOptionsManager OptionsManager { get; }

        /// <summary>
        /// Gets the message box service
        /// </summary>
        protected IMessageBoxService MessageBox { get; set; }

        /// <summary>
        /// Gets the progress display factory
        /// </summary>
        protected IProgressDisplaySessionFactory ProgressDisplay { get; }

        /// <summary>
        /// Gets or sets the current index for new text documents
        /// </summary>
        protected int NewTextDocumentIndex { get; set; }

        #endregion // Protected Members

        #region Private Members

        /// <summary>
        /// Merges file extensions
        /// </summary>
        /// <param name="format">From MastercamExtensions</param>
        /// <param name="options">Editor Options file</param>
        private static void MergeFileExtensions(IFileFormat format, FileExtensionsBase options)
        {
            // Null or empty user extensions leave the format unchanged.
            if (string.IsNullOrEmpty(options.Extensions))
            {
                return;
            }

            // Splits the user list on semicolons, trims each entry and removes duplicates, then
            // drops blanks and extensions the format already lists. For example, ".nc; .tap;;.nc"
            // with ".nc" already present gives ".nc", ".tap" and "" after Distinct, and only
            // ".tap" passes the filter. The whitespace test runs after Trim, so an entry of spaces
            // becomes "" and is dropped.
            var newExtensions = options
                .Extensions
                .Split(';')
                .Select(s => s.Trim())
                .Distinct()
                .Where(extension => !(string.IsNullOrWhiteSpace(extension) || format.Extensions.Contains(extension)));

            // Extensions are only appended. Nothing is ever removed from the format here, so
            // deleting an extension from the options does not take it out of a format that already
            // received it.
            foreach (var newExtension in newExtensions)
            {
                format.Extensions.Add(newExtension);
            }
        }

        /// <summary>
        /// Registers our NC Editor application resources.
        /// </summary>
        private static void RegisterApplicationResources()
        {
            // The pack URI points into the Editor.Core assembly, and the dictionary is added to
            // Application.Current, so this needs a running WPF Application.
            var uri = new Uri(@"pack://application:,,,/Editor.Core;component/Resources/Resources.xaml");
            var resourceDictionary = new ResourceDictionary() { Source = uri };
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
        }

        /// <summary>
        /// Handles multistream command
        /// </summary>
        /// <param name="arguments">Arguments for the command line delegate</param>
        private void MultiStreamCommandLineDelegate(CommandLineDelegateArgs arguments)
        {
            // Only stores the switch options. The next OnFileOpenedEvent consumes and clears the
            // value, and a later MultiStream switch overwrites one that has not been used yet.
            this.multiStreamConfiguration = arguments.Switch.Options;
        }

        /// <summary>
        /// Called when the file new event is published.
        /// </summary>
        /// <typeparam name="T">document type</typeparam>
        /// <param name="e">document type</param>
        private void OnFileNewEvent<T>(Type e)
            where T : CodeDocument, new()
        {
            // The default importer for T supplies the file format that sets the new name's
            // extension, the language key and the format used when saving.
            var importer = this.ImportExportService.FindDefaultImporter(typeof(T));
            if (importer == null)
            {
                throw new InvalidOperationException("No IFileImporter registered for " + typeof(T).Name);
            }

            // New documents are named from one counter shared by every document type. With a
            // default extension of .nc, the first new document is 1.nc and the next is 2.nc, even
            // if one is a CodeDocument and the other an NCCodeDocument. A format that is not a
            // CodeFileFormatBase falls back to LanguageKey.Text, and the encoding comes from the
            // AllDocuments options.
            var fileFormat = importer.FileFormat;

            // Generate a new code document
            var codeDocument = new T()
            {
                FilePath = Path.ChangeExtension((this.NewTextDocumentIndex++).ToString(CultureInfo.InvariantCulture), fileFormat.DefaultFileExtension),
                Text = string.Empty,
                Encoding = this.OptionsManager.Find<AllDocuments>().ResolveDefaultEncoding(),
                LanguageKey = (fileFormat as CodeFileFormatBase)?.LanguageKey ?? LanguageKey.Text,
            };

            // The name is relative and not empty, so AddCodeDocumentViewModel takes its
            // file-timestamp branch for LastSerialized.
            this.AddCodeDocumentViewModel(codeDocument, fileFormat);
        }

        /// <summary>
        /// Called when a NC document gets opened
        /// </summary>
        /// <param name="e">args</param>
        /// <exception cref="ArgumentNullException">Null Arguments</exception>
        /// <exception cref="ArgumentException">Invalid Arguments</exception>
        private void OnFileOpenedEvent(FileOpenedEventArgs e)
        {
            // These checks repeat the conditions of the subscription filter.
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e));
            }

            var codeDocument = e.Model as CodeDocument;
            if (codeDocument == null)
            {
                throw new ArgumentException("Argument is null or not a CodeDocument.", nameof(e));
            }

            // With no pending MultiStream configuration, the document gets an ordinary editor view
            // that uses the importer's file format.
            if (string.IsNullOrEmpty(this.multiStreamConfiguration))
            {
                this.AddCodeDocumentViewModel(codeDocument, e.FileImporter.FileFormat);
                return;
            }

            // Looks up the pending configuration name set from the command line.
            // GetConfigurationOrDefault decides what happens when no configuration has that name.
            // Only the file path is passed to the viewer, not the loaded document model.
            var configuration = this.ncconfigurationManager.GetConfigurationOrDefault(this.multiStreamConfiguration);

            var viewerConfig = new ViewerConfiguration() { NCConfiguration = configuration };
            viewerConfig.Files.Add(codeDocument.FilePath);

            var viewer = this.Container.Resolve<MultiStreamViewer>();
            viewer.OpenDocument(viewerConfig);
            // Clearing the name after use means only the first file opened after the switch goes
            // to the multistream viewer. Later files get normal editor views.
            this.multiStreamConfiguration = string.Empty;
        }

        /// <summary>
        /// Handles a changed options object by its exact runtime type, so subclasses of these
        /// option types are not handled, and any other options type is ignored.
        /// </summary>
        private void OnApplicationOptionsUpdatedEvent(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // Add NC file extensions to importer and exporter file formats
            if (value.GetType() == typeof(NCFileExtensions))
            {
                // Appends the user's NC extensions to both the importer format and the exporter
                // format whose language key matches.
                MergeFileExtensions(value as NCFileExtensions);
            }
            else if (value.GetType() == typeof(ExternalApplicationOptions))
            {
                // Replaces the cached object that OnRunExternalApplicationCommand reads its path
                // from.
                this.externalApplicationOptions = value as ExternalApplicationOptions;
            }
            else if (value.GetType() == typeof(NCConfig))
            {
                var config = (NCConfig)value;
                // An NCConfig with a blank name is changed in place to take the name of the first
                // loaded configuration, or null when none are loaded.
                if (string.IsNullOrWhiteSpace(config.Name))
                {
                    config.Name = this.ncconfigurationManager.Configurations.Select(cfg => cfg.Name).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Runs on each change of Role. Both updates only act when the registered state differs
        /// from what the role calls for, so repeating them with the same role changes nothing.
        /// </summary>
        private void OnRoleChanged()
        {
            this.UpdatePostTextImportType();
            this.UpdateTransferImportType();
        }

        /// <summary>
        /// Called when OpenNCStreamEvent is published.
        /// </summary>
        /// <param name="editorParam">NC Stream editor param</param>
        private void OnOpenNCStreamCommand(EditorParametersObject editorParam)
        {
            // Create a document
            NCFileFormat ncFileFormat = new NCFileFormat();
            // Wraps the stream as an NC document with ASCII encoding and the NC language key. Its
            // text comes from the parameter object, not from disk.
            var ncCodeDocument = new NCCodeDocument()
            {
                FilePath = editorParam.FileName,
                LanguageKey = ncFileFormat.LanguageKey,
                NCConfiguration = editorParam.NCConfiguration,
                Text = editorParam.NCOutput,
                Encoding = System.Text.Encoding.ASCII
            };
            // The importer is looked up by the runtime type NCCodeDocument. Its file format, not
            // ncFileFormat, is what OnFileOpenedEvent hands to the view for saving.
            var fileImporter = this.ImportExportService.FindDefaultImporter(ncCodeDocument.GetType());

            // Close all documents with this name to ensure when we reopen below that we create a new document view
            this.DocumentWorkspaceManager.Close(editorParam.FileName);
            // Publishing FileOpenedEvent sends the document through the same subscribers as a file
            // opened from disk. That includes OnFileOpenedEvent and its multistream branch, when
            // the arguments pass its filter.
            var fileOpenedEventArgs = new FileOpenedEventArgs(ncCodeDocument.FilePath, ncCodeDocument, fileImporter, false, true);
            this.EventAggregator.GetEvent<FileOpenedEvent>().Publish(fileOpenedEventArgs);
        }

        /// <summary>
        /// Called when RunExternalApplicationCommand is published.
        /// </summary>
        private void OnRunExternalApplicationCommand()
        {
            // externalApplicationOptions is first set in RegisterApplicationOptions and replaced
            // when an ExternalApplicationOptions update arrives.
            var appPath = this.externalApplicationOptions.ExternalApplication;
            // A blank path, or one that does not name an existing file, shows a notice and starts
            // nothing. The notice text differs between MillTurn mode and the other modes.
            if (string.IsNullOrEmpty(appPath) || !File.Exists(appPath))
            {
                var errorMessage = (this.codeExpertModeManager.Mode == CodeExpertMode.MillTurn ?
                    ExternalApplicationStrings.MissingApplication_MillTurnOptions :
                    ExternalApplicationStrings.MissingApplication_EditorOptions);

                this.MessageBox.Show(
                    errorMessage,
                    ModuleStrings.Editor,
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            // With UseShellExecute set, the path is started through the shell. Disposing the
            // Process object at the end of the using block only releases its handle, and the
            // started application keeps running.
            using (var externalApplication = new Process())
            {
                externalApplication.StartInfo.FileName = appPath;
                externalApplication.StartInfo.UseShellExecute = true;
                externalApplication.StartInfo.RedirectStandardInput = false;
                externalApplication.Start();
            }
        }

        /// <summary>
        /// Registers module types.
        /// </summary>
        private void RegisterTypes()
        {
            // Register ViewModels
            this.Container.RegisterType<ViewModelBase, CodeDocumentViewModel>(typeof(CodeDocument).AssemblyQualifiedName);
            // Each view model type is registered under the assembly-qualified name of a document
            // type. AddCodeDocumentViewModel resolves by the runtime type's name, so a
            // CodeDocument gets CodeDocumentViewModel, an NCCodeDocument gets
            // NCCodeDocumentViewModel and a PostCodeDocument gets PostCodeDocumentViewModel. A new
            // document type needs entries under its own name, because a subclass does not pick up
            // its base class's entries.
            this.Container.RegisterType<ViewModelBase, NCCodeDocumentViewModel>(typeof(NCCodeDocument).AssemblyQualifiedName);
            this.Container.RegisterType<ViewModelBase, PostCodeDocumentViewModel>(typeof(PostCodeDocument).AssemblyQualifiedName);
            this.Container.RegisterType<CodeDocumentViewModel, CodeDocumentViewModel>(typeof(CodeDocument).AssemblyQualifiedName);
            this.Container.RegisterType<CodeDocumentViewModel, NCCodeDocumentViewModel>(typeof(NCCodeDocument).AssemblyQualifiedName);
            this.Container.RegisterType<CodeDocumentViewModel, PostCodeDocumentViewModel>(typeof(PostCodeDocument).AssemblyQualifiedName);
            // Post documents use the plain EditorDocumentViewModel wrapper. Only NC documents get
            // EditorNCDocumentViewModel.
            this.Container.RegisterType<EditorDocumentViewModel, EditorDocumentViewModel>(typeof(CodeDocument).AssemblyQualifiedName);
            this.Container.RegisterType<EditorDocumentViewModel, EditorNCDocumentViewModel>(typeof(NCCodeDocument).AssemblyQualifiedName);
            this.Container.RegisterType<EditorDocumentViewModel, EditorDocumentViewModel>(typeof(PostCodeDocument).AssemblyQualifiedName);

            // Resolved once and registered as an instance, so every resolve of
            // ISyntaxLanguageManager returns this object, which RegisterSyntaxLanguages then
            // fills.
            this.SyntaxLanguageManager = this.Container.Resolve<SyntaxLanguageManager>();
            this.Container.RegisterInstance<ISyntaxLanguageManager>(this.SyntaxLanguageManager);
            // Kept in a field for OnFileOpenedEvent and the NCConfig options handler, which both
            // run after Initialize.
            this.ncconfigurationManager = this.Container.Resolve<NCConfigurationManager>();
            // Registered under the field's type, INCConfigurationManager, which Initialize and the
            // NC documents resolve.
            this.Container.RegisterInstance(this.ncconfigurationManager);
            // These managers and services are built now and shared as single registered instances.
            var blockNumberingManager = this.Container.Resolve<BlockNumberingManager>();
            this.Container.RegisterInstance<IBlockNumberingManager>(blockNumberingManager);
            this.Container.RegisterInstance<IMachineCommunicator>(this.Container.Resolve<MachineCommunicator>());
            this.Container.RegisterInstance<IGoToNavigator>(this.Container.Resolve<GoToNavigator>());
            this.Container.RegisterInstance<ICodeDocumentFactory>(this.Container.Resolve<CodeDocumentFactory>());
            // The remaining services use a container-controlled lifetime, so each is created on
            // its first resolve and then reused by the container.
            this.Container.RegisterType<IMultiStreamViewer, MultiStreamViewer>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IFileComparer, FileComparer>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IFileCompareConfigurationManager, FileCompareConfigurationManager>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IEncodingSelector, EncodingSelector>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IReloadActiveDocumentWithEncoding, ReloadActiveDocumentWithEncoding>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers file importers and exporters
        /// </summary>
        private void RegisterImportExport()
        {
            // Importers
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<NCFileImporter>());
            // Importers are registered in this order. GetSystemExtensions and MergeFileExtensions
            // take the first importer format that matches a language key, so the order decides
            // which format is used when several share a key.
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<HeidenhainFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<GenericAptFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<TextFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<DorririaPostFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<LogFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<VisualBasicFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<NCConfigurationStateFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<XmlFileImporter>());
            this.ImportExportService.RegisterFileImporter(this.Container.Resolve<MastercamVBScriptFileImporter>());
            // The post text and transfer importers are registered only when the current role is
            // not Viewer, and OnRoleChanged repeats that check whenever the role changes.
            this.UpdatePostTextImportType();
            this.UpdateTransferImportType();

            // Exporters
            this.ImportExportService.RegisterFileExporter(new NCFileExporter(new NCFileFormat()));
            // Each NC exporter gets a new format instance for NC, Heidenhain, generic APT or text
            // files.
            this.ImportExportService.RegisterFileExporter(new NCFileExporter(new HeidenhainFileFormat()));
            this.ImportExportService.RegisterFileExporter(new NCFileExporter(new GenericAptFileFormat()));
            this.ImportExportService.RegisterFileExporter(new NCFileExporter(new TextFileFormat()));

            // TextFileFormat is used both by an NCFileExporter above and by this code exporter.
            // MergeFileExtensions extends only the first exporter format whose language key
            // matches.
            this.ImportExportService.RegisterFileExporter(new CodeFileExporterBase(new TextFileFormat()));
            this.ImportExportService.RegisterFileExporter(new CodeFileExporterBase(new DorririaPostFileFormat()));
            this.ImportExportService.RegisterFileExporter(new CodeFileExporterBase(new LogFileFormat()));
            this.ImportExportService.RegisterFileExporter(new CodeFileExporterBase(new VisualBasicFileFormat()));
            this.ImportExportService.RegisterFileExporter(this.Container.Resolve<NCConfigurationStateFileExporter>());
            this.ImportExportService.RegisterFileExporter(new CodeFileExporterBase(new XmlFileFormat()));
            // The post text and transfer exporters are registered for every role, unlike their
            // importers.
            this.ImportExportService.RegisterFileExporter(new CodeFileExporterBase(new PostTextFileFormat()));
            this.ImportExportService.RegisterFileExporter(new CodeFileExporterBase(new TransferFileFormat()));
            this.ImportExportService.RegisterFileExporter(new MastercamVBScriptFileExporter(new MastercamVBScriptFileFormat()));
        }

        /// <summary>
        /// Called to register application options
        /// </summary>
        private void RegisterApplicationOptions()
        {
            // Without the MT license, every category below hangs directly from the options root.
            // With it, they go under an added Editor category.
            var categoryEditor = this.OptionsManager.RootCategory;
            if (this.licenseManager.IsMTEnabled)
            {
                categoryEditor = this.OptionsManager.CreateOptionsCategory<EditorOptions, EditorOptionsViewModel>(ModuleStrings.Editor);
                this.OptionsManager.RootCategory.Categories.Add(categoryEditor);
            }

            var categoryAll = this.OptionsManager.CreateOptionsCategory<AllDocuments, AllDocumentsViewModel>(ModuleStrings.DocumentSettings);
            categoryEditor.Categories.Add(categoryAll);

            var categorygeneral = this.OptionsManager.CreateOptionsCategory<InterfaceColors, InterfaceColorsViewModel>(ModuleStrings.InterfaceOptionsCategory);
            categoryEditor.Categories.Add(categorygeneral);

            var categoryNc = this.OptionsManager.CreateOptionsCategory<NC, NCViewModel>(ModuleStrings.NC);
            categoryEditor.Categories.Add(categoryNc);

            // The NC extensions page also shows the built-in NC extensions, taken from the
            // registered NC importer format by GetSystemExtensions. This is why import/export
            // registration has to run first.
            var categoryNcFileExtensions = this.OptionsManager.CreateOptionsCategory<NCFileExtensions, NCFileExtensionsViewModel>(ModuleStrings.FileExtensions);
            ((NCFileExtensions)categoryNcFileExtensions.Value).SystemExtensions = this.GetSystemExtensions(LanguageKey.NC, ';');
            categoryNc.Categories.Add(categoryNcFileExtensions);

            var categoryNcCommunicator = this.OptionsManager.CreateOptionsCategory<CommunicationsOptions, CommunicationsOptionsViewModel>(ModuleStrings.Communications);
            categoryNc.Categories.Add(categoryNcCommunicator);

            var categoryNcTabs = this.OptionsManager.CreateOptionsCategory<NCTabs, NCTabsViewModel>(ModuleStrings.Tabs);
            categoryNc.Categories.Add(categoryNcTabs);

            var categoryNcFontsAndColors = this.OptionsManager.CreateOptionsCategory<NCFontsAndColors, NCFontsAndColorsViewModel>(ModuleStrings.FontsAndColors);
            categoryNc.Categories.Add(categoryNcFontsAndColors);

            // This NCConfig options object is the one whose blank Name is filled in by
            // OnApplicationOptionsUpdatedEvent.
            var categoryNcConfiguration = this.OptionsManager.CreateOptionsCategory<NCConfig, NCConfigViewModel>(ModuleStrings.Configuration);
            categoryNc.Categories.Add(categoryNcConfiguration);

            var categoryMPNET = this.OptionsManager.CreateOptionsCategory<MPNET, MPNETViewModel>(ModuleStrings.MPNET);
            categoryEditor.Categories.Add(categoryMPNET);

            var categoryMPNETTabs = this.OptionsManager.CreateOptionsCategory<MPNETTabs, MPNETTabsViewModel>(ModuleStrings.Tabs);
            categoryMPNET.Categories.Add(categoryMPNETTabs);

            var categoryMPNETFontsAndColors = this.OptionsManager.CreateOptionsCategory<MPNETFontsAndColors, MPNETFontsAndColorsViewModel>(ModuleStrings.FontsAndColors);
            categoryMPNET.Categories.Add(categoryMPNETFontsAndColors);

            var categoryMPNETBreakpoints = this.OptionsManager.CreateOptionsCategory<BreakpointOptions, BreakpointOptionsViewModel>(ModuleStrings.Breakpoints);
            categoryMPNET.Categories.Add(categoryMPNETBreakpoints);

            var categoryMp = this.OptionsManager.CreateOptionsCategory<MP, MPViewModel>(ModuleStrings.MP);
            categoryEditor.Categories.Add(categoryMp);

            var categoryMpTabs = this.OptionsManager.CreateOptionsCategory<MPTabs, MPTabsViewModel>(ModuleStrings.Tabs);
            categoryMp.Categories.Add(categoryMpTabs);

            var categoryMpFontsAndColors = this.OptionsManager.CreateOptionsCategory<MPFontsAndColors, MPFontsAndColorsViewModel>(ModuleStrings.FontsAndColors);
            categoryMp.Categories.Add(categoryMpFontsAndColors);

            var categoryDefaultText = this.OptionsManager.CreateOptionsCategory<DefaultText, DefaultTextViewModel>(ModuleStrings.DefaultText);
            categoryEditor.Categories.Add(categoryDefaultText);

            var categoryDefaultTextTabs = this.OptionsManager.CreateOptionsCategory<DefaultTextTabs, DefaultTextTabsViewModel>(ModuleStrings.Tabs);
            categoryDefaultText.Categories.Add(categoryDefaultTextTabs);

            var categoryDefaultTextFontsAndColors = this.OptionsManager.CreateOptionsCategory<DefaultTextFontsAndColors, DefaultTextFontsAndColorsViewModel>(ModuleStrings.FontsAndColors);
            categoryDefaultText.Categories.Add(categoryDefaultTextFontsAndColors);

            var categoryFileCompare = this.OptionsManager.CreateOptionsCategory<FileCompareOptions, FileCompareOptionsViewModel>(ModuleStrings.Compare);
            categoryEditor.Categories.Add(categoryFileCompare);

            var categoryExternalApplications = this.OptionsManager.CreateOptionsCategory<ExternalApplicationOptions, ExternalApplicationViewModel>(ModuleStrings.ExternalApplication);
            categoryEditor.Categories.Add(categoryExternalApplications);

            // The cache starts as the registered options object, so the external application
            // command works before any options update arrives.
            this.externalApplicationOptions = this.OptionsManager.Find<ExternalApplicationOptions>();
        }

        /// <summary>
        /// Gets the system file extensions
        /// </summary>
        /// <param name="language"> from Editor options file</param>
        /// <param name="delimiter">to seperate file extensions</param>
        /// <returns>list of file extensions</returns>
        private string GetSystemExtensions(LanguageKey language, char delimiter)
        {
            // Returns an empty string when no registered importer format has the language, or when
            // its extension list is null.
            string extensions = string.Empty;
            var format = this.ImportExportService.FileImporters.Select(i => i.FileFormat).OfType<CodeFileFormatBase>().FirstOrDefault(f => f.LanguageKey == language);
            if (format == null)
            {
                return extensions;
            }

            if (format.Extensions == null)
            {
                return extensions;
            }

            // Each extension is followed by the delimiter and a space, and TrimEnd removes only
            // the final space. For example, ".nc" and ".tap" with ';' give ".nc; .tap; " and then
            // ".nc; .tap;".
            extensions = format.Extensions.Aggregate(extensions, (current, s) => current + (s + delimiter + " "));

            return extensions.TrimEnd();
        }

        /// <summary>
        /// Registers the syntax languages
        /// </summary>
        private void RegisterSyntaxLanguages()
        {
            // Requires RegisterTypes to have run first, because that is where
            // SyntaxLanguageManager is set.
            this.SyntaxLanguageManager.RegisterLanguageFactories();
        }

        /// <summary>
        /// Does the work of add a code type document to the UI
        /// </summary>
        /// <param name="codeDocument">The code document.</param>
        /// <param name="fileFormat">The file format.</param>
        private void AddCodeDocumentViewModel(CodeDocument codeDocument, IFileFormat fileFormat)
        {
            // The progress session shows an indeterminate message while the view is built. It is
            // disposed when the method returns, also when an exception leaves it.
            using (var session = this.ProgressDisplay.CreateSession())
            {
                session.Title = ModuleStrings.OpenFileProgressTitle;
                session.Message = ModuleStrings.OpenFileProgressInitializeUIMessage;
                session.IsIndeterminate = true;

                // Both view models are resolved by the document's runtime type name, matching the
                // named registrations in RegisterTypes, and the editor view model wraps the
                // content view model.
                var viewModel = this.Container.Resolve<CodeDocumentViewModel>(codeDocument.GetType().AssemblyQualifiedName);
                viewModel.ModelObject = codeDocument;

                var editor = this.Container.Resolve<EditorDocumentViewModel>(codeDocument.GetType().AssemblyQualifiedName);
                // Next, the content view model gets the format it saves with and a LastSerialized
                // time. An empty FilePath takes the current time and any other path takes that
                // file's last write time, so new documents named like 1.nc take the file branch.
                editor.Content = viewModel;

                // initialize fields for saving
                ((IDocumentFileContent)viewModel).FileFormat = fileFormat;
                ((IDocumentFileContent)viewModel).LastSerialized = string.IsNullOrEmpty(codeDocument.FilePath) ? new DateTime(DateTime.Now.Ticks) : File.GetLastWriteTime(codeDocument.FilePath);

                // The view is tied to the ribbon region and the view model's contextual tab group,
                // with the editor view model as its data context.
                var document = new EditorDocumentView(this.regionManager.Regions["RibbonRegion"], viewModel.ContextualTabGroupId)
                {
                    // Set the datacontext to our EditorDocumentView
                    DataContext = editor
                };

                // Publish event for DocumentView created
                this.EventAggregator.GetEvent<DocumentViewCreatedEvent>().Publish(document);
                viewModel.SyntaxEditor.Focus();
            }
        }

        /// <summary>
        /// Merges the editor options file extensions with the system file extensions
        /// </summary>
        /// <param name="options">from Editor options file</param>
        private void MergeFileExtensions(FileExtensionsBase options)
        {
            // Add file extensions to the import file format
            var format = this.ImportExportService.FileImporters.Select(i => i.FileFormat).OfType<CodeFileFormatBase>().FirstOrDefault(f => f.LanguageKey == options.LanguageKey);
            // Importer and exporter formats are looked up and extended separately, each as the
            // first CodeFileFormatBase with the options' language key. A language with no matching
            // format is skipped.
            if (format != null)
            {
                ModuleEditor.MergeFileExtensions(format, options);
            }

            // Add file extensions to the export file format
            format = this.ImportExportService.FileExporters.Select(i => i.FileFormat).OfType<CodeFileFormatBase>().FirstOrDefault(f => f.LanguageKey == options.LanguageKey);
            if (format != null)
            {
                ModuleEditor.MergeFileExtensions(format, options);
            }
        }

        /// <summary>
        /// Keeps PostTextFileImporter registered for every role except Viewer. The lookup compares
        /// exact runtime types, and each branch acts only when the registered state is wrong, so a
        /// second call in a row does nothing.
        /// </summary>
        private void UpdatePostTextImportType()
        {
            IFileImporter importer = this.ImportExportService.FileImporters.FirstOrDefault(i => i.GetType() == typeof(PostTextFileImporter));

            if (importer is null && roleManager.Role != UserLevels.Viewer) // Should have PostTextFileImporter registered
            {
                this.ImportExportService.RegisterFileImporter(this.Container.Resolve<PostTextFileImporter>());
            }
            else if (importer != null && roleManager.Role == UserLevels.Viewer) // Should NOT have PostTextFileImporter registered
            {
                this.ImportExportService.UnRegisterFileImporter(importer);
            }
        }

        /// <summary>
        /// Applies the same rule to TransferFileImporter. Switching to Viewer unregisters both
        /// importers. Switching back to any other role resolves each one from the container again
        /// and registers it.
        /// </summary>
        private void UpdateTransferImportType()
        {
            IFileImporter importer = this.ImportExportService.FileImporters.FirstOrDefault(i => i.GetType() == typeof(TransferFileImporter));

            if (importer is null && roleManager.Role != UserLevels.Viewer) // Should have TransferFileImporter registered
            {
                this.ImportExportService.RegisterFileImporter(this.Container.Resolve<TransferFileImporter>());
            }
            else if (importer != null && roleManager.Role == UserLevels.Viewer) // Should NOT have TransferFileImporter registered
            {
                this.ImportExportService.UnRegisterFileImporter(importer);
            }
        }
        #endregion // Private Members
    }
}
