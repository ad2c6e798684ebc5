/*
 * Tracks the active document to show its file size in the status bar. A PropertyObserver on the
 * workspace manager reacts to ActiveDocument changes. For a text document, a second observer
 * watches FilePath, and a DocumentSavedEvent subscription refreshes the size after any save. Any
 * other document sets IsTextDocument to false and clears FileSize. All updates go through
 * UpdateDocumentInformation, which reads the length through IFileSystem.
 */
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Events;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.ViewModels;
using MastercamExtensions.Infrastructure.ViewModels.Document;
using MastercamExtensions.ImportExport;
using System;
using System.IO;
using Prism.Events;

namespace Editor.ViewModels.StatusBar
{
  public class StatusBarTextFileSizeViewModel : StatusBarItemViewModel
  {
    private readonly IDocumentWorkspaceManager documentManager;

    private readonly IFileSystem fileSystem;

    private readonly PropertyObserver<IDocumentWorkspaceManager> documentManagerObserver;

    /// <summary>
    /// This observer is replaced each time the active document changes, so at most one text
    /// document's FilePath is watched at a time.
    /// </summary>
    private PropertyObserver<ITextDocumentViewModel> activeDocumentObserver;

    private bool isTextDocument;

    private long? fileSize;

    public StatusBarTextFileSizeViewModel(IDocumentWorkspaceManager documentManager, IFileSystem fileSystem, IEventAggregator eventAggregator)
    {
      this.documentManager = documentManager;
      this.fileSystem = fileSystem;

      this.documentManagerObserver = new PropertyObserver<IDocumentWorkspaceManager>(documentManager);
      this.documentManagerObserver.RegisterHandler(d => d.ActiveDocument, d => this.OnActiveDocumentChanged());

      // Any save refreshes the active text document, whichever document the event names.
      eventAggregator.GetEvent<DocumentSavedEvent>().Subscribe(this.OnDocumentSaved);
    }

    public bool IsTextDocument
    {
      get
      {
        return this.isTextDocument;
      }
      private set
      {
        if (this.isTextDocument != value)
        {
          this.isTextDocument = value;
          this.RaisePropertyChanged("IsTextDocument");
        }
      }
    }

    public long? FileSize
    {
      get
      {
        return this.fileSize;
      }
      private set
      {
        if (this.fileSize != value)
        {
          this.fileSize = value;
          this.RaisePropertyChanged("FileSize");
        }
      }
    }

    private void OnDocumentSaved(IDocumentViewModel document)
    {
      if (this.documentManager.ActiveDocument is ITextDocumentViewModel activeDocument)
      {
        this.UpdateDocumentInformation(activeDocument);
      }
    }

    private void OnActiveDocumentChanged()
    {
      if (activeDocumentObserver != null)
      {
        // The old handler is removed first, so later path changes on the previous document no
        // longer update the display.
        this.activeDocumentObserver.UnregisterHandler(d => d.FilePath);
        this.activeDocumentObserver = null;
      }
      
      ITextDocumentViewModel textDoc = this.documentManager.ActiveDocument as ITextDocumentViewModel;
      if (textDoc != null)
      {
        this.activeDocumentObserver = new PropertyObserver<ITextDocumentViewModel>(textDoc);
        this.activeDocumentObserver.RegisterHandler(d => d.FilePath, this.UpdateDocumentInformation);
        this.UpdateDocumentInformation(textDoc);
      }
      else
      {
        this.IsTextDocument = false;
        this.FileSize = null;
      }
    }

    /// <summary>
    /// FileSize stays null when the path is empty or whitespace, or when reading the length throws
    /// IOException. IsTextDocument is still set to true, so a text document is reported with no
    /// known size.
    /// </summary>
    private void UpdateDocumentInformation(ITextDocumentViewModel textDocumentViewModel)
    {
      long? fileSize = null;
      if (!string.IsNullOrWhiteSpace(textDocumentViewModel.FilePath))
      {
        try
        {
          // Only IOException is caught; any other exception from the file system goes to the
          // caller.
          fileSize = this.fileSystem.GetFileLength(textDocumentViewModel.FilePath);
        }
        catch (IOException)
        {
          //ignore any file errors
        }
      }
      
      this.IsTextDocument = true;
      this.FileSize = fileSize;
    }
  }
}
