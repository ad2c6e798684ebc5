// Stand-in for the host application's document framework (MastercamExtensions.Infrastructure):
// the workspace and the document base keep what they are given and save through the
// import/export service; showing them is the host's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Events;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.ViewModels;
using MastercamExtensions.Infrastructure.ViewModels.Document;
using MastercamExtensions.Infrastructure.Views;
using Prism.Events;
using Prism.Regions;

namespace MastercamExtensions.Infrastructure.Services.DocumentManagement
{
    /// <summary>
    /// What a document shows: its model, and whether it has unsaved changes.
    /// </summary>
    public interface IDocumentContent
    {
        object Content { get; }

        void ClearIsModified();
    }

    /// <summary>
    /// Document content kept in a file, with the format and exporter it is saved with.
    /// </summary>
    public interface IDocumentFileContent : IDocumentContent
    {
        string FilePath { get; set; }

        IFileFormat FileFormat { get; set; }

        IFileExporter DefaultExporter { get; set; }

        DateTime LastSerialized { get; set; }
    }

    /// <summary>
    /// Writes a document's content to its file.
    /// </summary>
    public interface IDocumentFileSerializer
    {
        void Serialize(IDocumentFileContent content, string filePath);
    }

    /// <summary>
    /// Hands the content's model to the import/export service, which writes it with the exporter
    /// for its type and the file's extension; that exporter's format becomes the content's format.
    /// </summary>
    public class DocumentFileSerializer : IDocumentFileSerializer
    {
        private readonly IFileImportExportService importExportService;

        public DocumentFileSerializer(IFileImportExportService importExportService)
        {
            this.importExportService = importExportService;
        }

        public void Serialize(IDocumentFileContent content, string filePath)
        {
            importExportService.Export(content.Content, filePath);
            content.FilePath = filePath;
            content.FileFormat = FileImportExportService.FindExporter(importExportService.FileExporters, content.Content, filePath).FileFormat;
            content.LastSerialized = DateTime.Now;
            content.ClearIsModified();
        }
    }
}

namespace MastercamExtensions.Infrastructure.Services.DocumentManagement
{
    /// <summary>
    /// Makes the view of a document and opens the document in the workspace.
    /// </summary>
    public interface IDocumentViewFactory
    {
        TView CreateAndOpen<TView>(IDocumentViewModel document) where TView : DocumentViewBase;
    }

    /// <summary>
    /// Makes the view over the document with the shell's ribbon region and opens the document in
    /// the workspace; laying the view out in a window is the host's.
    /// </summary>
    public class DocumentViewFactory : IDocumentViewFactory
    {
        private readonly IRegionManager regionManager;
        private readonly DocumentWorkspaceManager workspace;

        public DocumentViewFactory(IRegionManager regionManager, DocumentWorkspaceManager workspace)
        {
            this.regionManager = regionManager;
            this.workspace = workspace;
        }

        public TView CreateAndOpen<TView>(IDocumentViewModel document) where TView : DocumentViewBase
        {
            var view = (TView)Activator.CreateInstance(typeof(TView), regionManager.Regions["RibbonRegion"]);
            view.DataContext = document;
            workspace.Open(document);
            return view;
        }
    }
}

namespace MastercamExtensions.Infrastructure.Services
{
    /// <summary>
    /// The open documents and the one that is active.
    /// </summary>
    public interface IDocumentWorkspaceManager : INotifyPropertyChanged
    {
        IDocumentViewModel ActiveDocument { get; set; }

        IEnumerable<IDocumentViewModel> OpenDocuments { get; }

        /// <summary>
        /// Closes the document; false when it is not open.
        /// </summary>
        bool Close(IDocumentViewModel document);

        /// <summary>
        /// Closes the open documents of the file; false when none is open.
        /// </summary>
        bool Close(string filePath);

        /// <summary>
        /// Opens the files as the host's File Open does.
        /// </summary>
        void OpenFiles(IEnumerable<string> filePaths);

        /// <summary>
        /// The items of the host's status bar.
        /// </summary>
        ICollection<StatusBarItemViewModel> StatusBarItems { get; }

        /// <summary>
        /// What the host runs for a switch of its command line, by the switch's name.
        /// </summary>
        IDictionary<string, Action<CommandLineDelegateArgs>> CommandLineDelegates { get; }
    }

    /// <summary>
    /// A switch of the host's command line, such as <c>/MultiStream:Fanuc Mill</c>: what follows
    /// the colon.
    /// </summary>
    public class CommandLineSwitch
    {
        public CommandLineSwitch(string options)
        {
            Options = options;
        }

        public string Options { get; }
    }

    /// <summary>
    /// Handed to what the host runs for a command-line switch.
    /// </summary>
    public class CommandLineDelegateArgs
    {
        public CommandLineDelegateArgs(CommandLineSwitch commandLineSwitch)
        {
            Switch = commandLineSwitch;
        }

        public CommandLineSwitch Switch { get; }
    }

    /// <summary>
    /// Keeps the documents it is given; the last one opened, or the one set, is active. The
    /// documents are told when they become active and when they are closed. Opening files (also
    /// through the global open-file command) imports each through the import/export service and
    /// publishes it, for the module that shows it; the document of each view a module makes is
    /// opened.
    /// </summary>
    public class DocumentWorkspaceManager : IDocumentWorkspaceManager
    {
        private readonly List<IDocumentViewModel> documents = new List<IDocumentViewModel>();
        private readonly IFileImportExportService importExportService;
        private readonly IEventAggregator eventAggregator;
        private IDocumentViewModel activeDocument;

        public DocumentWorkspaceManager()
        {
        }

        /// <summary>
        /// The views that modules make are shown, so their documents are opened here.
        /// </summary>
        public DocumentWorkspaceManager(IFileImportExportService importExportService, IEventAggregator eventAggregator)
        {
            this.importExportService = importExportService;
            this.eventAggregator = eventAggregator;
            eventAggregator.GetEvent<DocumentViewCreatedEvent>().Subscribe(view => Open((IDocumentViewModel)view.DataContext), true);
            GlobalCommands.OpenFileCommand.RegisterCommand(new DelegateCommand<OpenFileCommandArgs>(OpenFile));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IDocumentViewModel ActiveDocument
        {
            get => activeDocument;
            set
            {
                if (!ReferenceEquals(activeDocument, value))
                {
                    activeDocument = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActiveDocument)));
                    activeDocument?.OnActivated();
                }
            }
        }

        public IEnumerable<IDocumentViewModel> OpenDocuments => documents;

        public ICollection<StatusBarItemViewModel> StatusBarItems { get; } = new List<StatusBarItemViewModel>();

        public IDictionary<string, Action<CommandLineDelegateArgs>> CommandLineDelegates { get; } = new Dictionary<string, Action<CommandLineDelegateArgs>>(StringComparer.OrdinalIgnoreCase);

        public void Open(IDocumentViewModel document)
        {
            documents.Add(document);
            ActiveDocument = document;
        }

        public bool Close(IDocumentViewModel document)
        {
            if (!documents.Remove(document))
            {
                return false;
            }

            document.OnClosed();
            if (ReferenceEquals(ActiveDocument, document))
            {
                ActiveDocument = documents.LastOrDefault();
            }

            return true;
        }

        public bool Close(string filePath)
        {
            var closed = false;
            foreach (var document in documents.Where(d => string.Equals(d.FilePath, filePath, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                closed |= Close(document);
            }

            return closed;
        }

        public void OpenFiles(IEnumerable<string> filePaths)
        {
            foreach (var filePath in filePaths)
            {
                OpenFile(new OpenFileCommandArgs(filePath, true, false));
            }
        }

        /// <summary>
        /// A file that is open already becomes the active document, unless it is to be read again:
        /// then its documents are closed and it is imported with the options given.
        /// </summary>
        private void OpenFile(OpenFileCommandArgs args)
        {
            var open = documents.FirstOrDefault(d => string.Equals(d.FilePath, args.FilePath, StringComparison.OrdinalIgnoreCase));
            if (open != null && !args.Reopen)
            {
                ActiveDocument = open;
                return;
            }

            Close(args.FilePath);
            var model = importExportService.Import<object>(args.FilePath, out var importer, args.OptionProvider);
            eventAggregator.GetEvent<FileOpenedEvent>().Publish(new FileOpenedEventArgs(args.FilePath, model, importer, args.AddToRecentFiles, true));
        }
    }
}

namespace MastercamExtensions.Infrastructure.ViewModels.Document
{
    /// <summary>
    /// A document in the workspace.
    /// </summary>
    public interface IDocumentViewModel : INotifyPropertyChanged
    {
        string FilePath { get; }

        /// <summary>
        /// What the document shows, one content for each file it holds.
        /// </summary>
        IEnumerable<IDocumentContent> Contents { get; }

        void OnActivated();

        void OnClosed();
    }

    /// <summary>
    /// A document over the content of one file: it keeps the content and saves it to the
    /// content's file through the serializer.
    /// </summary>
    public abstract class SingleFileDocumentViewModel<T> : ViewModelBase, IDocumentViewModel where T : class, IDocumentFileContent
    {
        private readonly IEventAggregator eventAggregator;
        private readonly IDocumentFileSerializer documentFileSerializer;
        private T content;

        protected SingleFileDocumentViewModel(IEventAggregator eventAggregator, IDocumentFileSerializer documentFileSerializer)
        {
            this.eventAggregator = eventAggregator;
            this.documentFileSerializer = documentFileSerializer;
        }

        public T Content
        {
            get => content;
            set
            {
                if (!ReferenceEquals(content, value))
                {
                    content = value;
                    OnContentChanged();
                    RaisePropertyChanged(nameof(Content));
                }
            }
        }

        public string FilePath => content?.FilePath;

        public IEnumerable<IDocumentContent> Contents => content == null ? Enumerable.Empty<IDocumentContent>() : new[] { content };

        public object PrintableDocumentFactory { get; protected set; }

        public int HelpTopicId { get; protected set; }

        public bool HasSelectableContent { get; protected set; }

        /// <summary>
        /// Writes the content to the file, or to its own file when none is given.
        /// </summary>
        public void Save(string filePath = null)
        {
            documentFileSerializer.Serialize(content, filePath ?? content.FilePath);
            OnSaved(content);
            RaisePropertyChanged(nameof(FilePath));
            eventAggregator.GetEvent<DocumentSavedEvent>().Publish(this);
        }

        public virtual void SelectAll()
        {
        }

        public virtual void OnActivated()
        {
        }

        public virtual void OnClosed()
        {
        }

        protected virtual void OnContentChanged()
        {
        }

        protected virtual void OnSaved(T content)
        {
        }
    }
}

namespace MastercamExtensions.Infrastructure.ViewModels.Document
{
    /// <summary>
    /// A document over the contents of several files, one of them active: it keeps the contents
    /// and saves them to their files through the serializer.
    /// </summary>
    public abstract class MultiFileDocumentViewModel<T> : ViewModelBase, IDocumentViewModel where T : class, IDocumentFileContent
    {
        private readonly IEventAggregator eventAggregator;
        private readonly IDocumentFileSerializer documentFileSerializer;
        private readonly List<T> contents = new List<T>();
        private T activeDocumentFile;

        protected MultiFileDocumentViewModel(IEventAggregator eventAggregator, IDocumentFileSerializer documentFileSerializer)
        {
            this.eventAggregator = eventAggregator;
            this.documentFileSerializer = documentFileSerializer;
        }

        string IDocumentViewModel.FilePath => activeDocumentFile?.FilePath;

        public IEnumerable<IDocumentContent> Contents => contents;

        public object PrintableDocumentFactory { get; protected set; }

        public int HelpTopicId { get; protected set; }

        public bool HasSelectableContent { get; protected set; }

        /// <summary>
        /// Writes the active content to its file.
        /// </summary>
        public void Save()
        {
            Save(activeDocumentFile);
        }

        public virtual void SelectAll()
        {
        }

        public virtual void OnActivated()
        {
        }

        public virtual void OnClosed()
        {
        }

        protected void AddDocumentFileContent(T content)
        {
            contents.Add(content);
            activeDocumentFile = activeDocumentFile ?? content;
        }

        protected void SetActiveDocumentFile(T content)
        {
            activeDocumentFile = content;
        }

        /// <summary>
        /// Whether the host's Save All is offered for the document; it is the host's command.
        /// </summary>
        protected virtual bool IsSaveAllEnabled()
        {
            return contents.Count > 1;
        }

        private void Save(T content)
        {
            documentFileSerializer.Serialize(content, content.FilePath);
            eventAggregator.GetEvent<DocumentSavedEvent>().Publish(this);
        }
    }
}

namespace MastercamExtensions.Infrastructure.Events
{
    using MastercamExtensions.Infrastructure.ViewModels.Document;

    /// <summary>
    /// Published when a document has been saved.
    /// </summary>
    public class DocumentSavedEvent : PubSubEvent<IDocumentViewModel>
    {
    }

    /// <summary>
    /// A file that has been imported, with the importer that read it; CreateView asks for a
    /// document to show it.
    /// </summary>
    public class FileOpenedEventArgs
    {
        public FileOpenedEventArgs(string filePath, object model, IFileImporter fileImporter, bool addToRecentFiles, bool createView)
        {
            FilePath = filePath;
            Model = model;
            FileImporter = fileImporter;
            AddToRecentFiles = addToRecentFiles;
            CreateView = createView;
        }

        public string FilePath { get; }

        public bool AddToRecentFiles { get; }

        public object Model { get; }

        public IFileImporter FileImporter { get; }

        public bool CreateView { get; }
    }

    /// <summary>
    /// Published when a file has been opened.
    /// </summary>
    public class FileOpenedEvent : PubSubEvent<FileOpenedEventArgs>
    {
    }

    /// <summary>
    /// Published with the model type when the user asks for a new document of that type.
    /// </summary>
    public class FileNewEvent : PubSubEvent<Type>
    {
    }

    /// <summary>
    /// Published when a module has made the view of a document, for the host to show it.
    /// </summary>
    public class DocumentViewCreatedEvent : PubSubEvent<DocumentViewBase>
    {
    }
}
