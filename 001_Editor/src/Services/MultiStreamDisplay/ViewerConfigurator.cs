/*
 * Edits a viewer configuration that shows several NC files together. The configuration holds an
 * ordered list of file paths and the NC configuration that decides which file extensions are
 * allowed and how many files may be listed. Files are added through a file dialog or from a pick
 * list of open documents, and paths already in the list are skipped, ignoring case. Files can also
 * be reordered, removed or previewed through the import service. Switching the NC configuration
 * first saves the current list into the old one, then either loads the new one's saved list or
 * filters and trims the current list to fit. Accepting the configuration stores the final list in
 * the chosen NC configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Editor.NCConfiguration;
using Editor.Models;
using Strings = Editor.Resources.Strings;
using Editor.ViewModels.MultiStreamDisplay.ConfigureViewer;
using Editor.Views.MultiStreamDisplay.ConfigureViewer;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Extensions;
using MastercamExtensions.Infrastructure.ViewModels.Document;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using MastercamExtensions.Infrastructure.Services.Help;
using MastercamExtensions.ImportExport;

namespace Editor.Services.MultiStreamDisplay
{
   /// <summary>
   ///    Configures a multi-NC-file stream view.
   /// </summary>
   [SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
   internal partial class ViewerConfigurator : IViewerConfigurator
   {
      /// <summary>
      /// The configuration being edited. Its Files list is changed in place by every selection
      /// method, and its NCConfiguration supplies the extensions and the maximum file count.
      /// </summary>
      private readonly ViewerConfiguration                     viewerConfiguration;
      private readonly ICollection<NCConfiguration.NCConfiguration> availableNCConfigurations;

      private readonly IModalWindowRunner               modalWindowRunner;
      private readonly IMessageBoxService               messageBox;
      private readonly IFileSystemBrowser               fileSystemBrowser;
      private readonly IDocumentWorkspaceManager        documentManager;
      private readonly IHelpBrowser                     helpBrowser;
      private readonly IFileImportExportService         importExport;

      public ViewerConfigurator(ViewerConfiguration viewerConfiguration,
                                ICollection<NCConfiguration.NCConfiguration> availableNCConfigurations,
                                IModalWindowRunner modalWindowRunner,
                                IMessageBoxService messageBox,
                                IFileSystemBrowser fileSystemBrowser,
                                IDocumentWorkspaceManager documentManager,
                                IHelpBrowser helpBrowser,
                                IFileImportExportService importExport)
      {
         // Declares the non-null preconditions as contracts; the matching Assume calls after the
         // assignments restate them for the contract checker.
         Contract.Requires(viewerConfiguration != null);
         Contract.Requires(availableNCConfigurations != null);
         Contract.Requires(modalWindowRunner != null);
         Contract.Requires(messageBox != null);
         Contract.Requires(fileSystemBrowser != null);
         Contract.Requires(documentManager != null);
         Contract.Requires(helpBrowser != null);
         Contract.Requires(importExport != null);
         
         this.viewerConfiguration = viewerConfiguration;
         this.availableNCConfigurations = availableNCConfigurations;
         this.modalWindowRunner = modalWindowRunner;
         this.messageBox = messageBox;
         this.fileSystemBrowser = fileSystemBrowser;
         this.documentManager = documentManager;
         this.helpBrowser = helpBrowser;
         this.importExport = importExport;

         Contract.Assume(viewerConfiguration != null);
         Contract.Assume(availableNCConfigurations != null);
         Contract.Assume(modalWindowRunner != null);
         Contract.Assume(messageBox != null);
         Contract.Assume(fileSystemBrowser != null);
         Contract.Assume(documentManager != null);
         Contract.Assume(helpBrowser != null);
         Contract.Assume(importExport != null);
      }

      #region Utilities

      [Pure]
      private static bool DoesFileMatchAnyExtension(string file, IEnumerable<string> extensions)
      {
         // GetExtension returns the extension with its dot, and the dot is trimmed off, so the
         // configured extensions are compared without dots. For example, part.NC gives NC, which
         // matches nc because the comparison ignores case.
         var fileExtension = Path.GetExtension(file).Trim('.');
         return extensions.Any(ex => string.Compare(ex, fileExtension, StringComparison.OrdinalIgnoreCase) == 0);
      }

      [Pure]
      private IEnumerable<string> GetFilesPathsNotAlreadySelected(IEnumerable<string> newFilePaths)
      {
         Contract.Requires(newFilePaths != null);
         // Lazy query: each new path is kept only if it differs, ignoring case, from every path
         // currently in Files. When AddFilesNotSelectedYet enumerates it while adding, a repeated
         // path later in the same input is therefore dropped.
         return newFilePaths.Where(newFilePath => viewerConfiguration.Files.All(filePath => string.Compare(newFilePath, filePath, StringComparison.OrdinalIgnoreCase) != 0));
      }

      private void AddFilesNotSelectedYet(IEnumerable<string> newFiles)
      {
         Contract.Requires(newFiles != null);

         foreach (var file in GetFilesPathsNotAlreadySelected(newFiles))
            viewerConfiguration.Files.Add(file);
      }

      private void PurgeIncompatibleFiles()
      {
         // Walks backwards so that RemoveAt never shifts an entry that has not been checked yet.
         for (var i = viewerConfiguration.Files.Count - 1; i >= 0; --i)
         if (!DoesFileMatchAnyExtension(viewerConfiguration.Files[i], viewerConfiguration.NCConfiguration.FileExtensions))
            viewerConfiguration.Files.RemoveAt(i);
      }

      private void TrimFileListToMaximumCount()
      {
         // A negative maximum means there is no limit, so nothing is trimmed.
         if (viewerConfiguration.GetMaximumFileCount() < 0)
            return;
         // Converts the count to the last index to keep. For example, a maximum of 3 with 5 files
         // gives 2, so indices 4 and 3 are removed and the first three files stay in order.
         var max = viewerConfiguration.GetMaximumFileCount() - 1;
         for (var i = viewerConfiguration.Files.Count - 1; i > max; --i)
            viewerConfiguration.Files.RemoveAt(i);
      }

      #endregion

      public ICollection<NCConfiguration.NCConfiguration> GetAvailableNCConfigurations()
      {
         Contract.Ensures(availableNCConfigurations != null);
         return availableNCConfigurations;
      }

      /// <summary>
      /// Returns true when the selection should be refused. The count only adds paths not yet in
      /// the list, so reselecting existing files never triggers the warning. The message gets the
      /// maximum, the configuration name and the overflow, for example 7 against 5 gives 2.
      /// </summary>
      public bool WarnIfNewFileSelectionsGoOverMaximum(IEnumerable<string> newFiles)
      {
         Contract.Requires(newFiles != null);
         
         var max = viewerConfiguration.GetMaximumFileCount();
         // Duplicates within newFiles are each counted here, because this counting does not add
         // them to the list in between.
         var count = viewerConfiguration.Files.Count + GetFilesPathsNotAlreadySelected(newFiles).Count();
         // A negative maximum means there is no limit, so the warning is never shown.
         if (max >= 0 && count > max)
         {
            var caption = Strings.MultiStreamViewerStrings.MultiStreamViewCaption;
            var message = string.Format(CultureInfo.CurrentCulture, Strings.MultiStreamViewerStrings.TooManyFilesSelectedMessage, max, viewerConfiguration.NCConfiguration.Name, count - max);
            messageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
            return true;
         }
         return false;
      }

      #region File Selections

      public void RemoveAllFiles()
      {
         viewerConfiguration.Files.Clear();
      }

      public void MoveUpFile(string file)
      {
         Contract.Requires(file != null);
         var index = viewerConfiguration.Files.IndexOf(file);
         // A path that is not found (-1) or is already first (0) leaves the order unchanged.
         if (index > 0)
            viewerConfiguration.Files.Move(index, index - 1);
      }

      public void MoveDownFile(string file)
      {
         Contract.Requires(file != null);
         var index = viewerConfiguration.Files.IndexOf(file);
         // Not-found paths and the last entry are ignored, so the move never passes the end of the
         // list.
         if (index != -1 && index < viewerConfiguration.Files.Count - 1)
            viewerConfiguration.Files.Move(index, index + 1);
      }

      public void RemoveFiles(IEnumerable<string> files)
      {
         if (files == null)
            throw new ArgumentNullException(nameof(files));

         Contract.EndContractBlock();
         
         // Each call removes only the first matching entry; paths that are not in the list are
         // ignored.
         foreach (var file in files)
            viewerConfiguration.Files.Remove(file);
      }

      /// <summary>
      /// Multiple selection is only offered when at least two more slots are free or there is no
      /// limit; the validator lets the dialog reject a selection that would exceed the maximum
      /// before it closes.
      /// </summary>
      public void BrowseForFiles()
      {
         if (!viewerConfiguration.CanAddMoreFiles())
            return;

         var options = new BrowseFileOpenOptions();
            options.Filters.Add(new FileFilter(Strings.MultiStreamViewerStrings.SelectFilesNCFileFilterName, viewerConfiguration.NCConfiguration.FileExtensions));
            // For example, with a maximum of 5 and 3 files listed, two slots are free and multiple
            // selection is enabled; with 4 files listed, only a single file can be picked.
            options.AllowMultiple = viewerConfiguration.GetMaximumFileCount() < 0 || viewerConfiguration.GetMaximumFileCount() - viewerConfiguration.Files.Count > 1;
            options.FileValidator = files => !WarnIfNewFileSelectionsGoOverMaximum(files);
         var result    = fileSystemBrowser.BrowseFileOpen(options);
         
         // On a null result the list is left as it was; otherwise only paths not already listed
         // are added.
         if (result != null)
            AddFilesNotSelectedYet(result.Files);
      }

      public void SelectOpenFiles()
      {
         if (!viewerConfiguration.CanAddMoreFiles())
            return;

         var openFiles = GetOpenFilesThatMatchExtensions(viewerConfiguration.NCConfiguration.FileExtensions);
         
         // When no open document matches the current extensions, an information message is shown
         // instead of the pick dialog.
         if (openFiles.Count == 0)
         {
            var caption = Strings.MultiStreamViewerStrings.MultiStreamViewCaption;
            var message = Strings.MultiStreamViewerStrings.NoOpenFilesMatchExtensionsMessage;
            messageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
            return;
         }

         var viewModel = new SelectOpenFilesViewModel(new ObservableCollection<string>(openFiles), this);
         var result    = modalWindowRunner.Show<SelectOpenFilesView>(viewModel);
         
         if (result)
         {
            // The query is lazy and is read by AddFilesNotSelectedYet only after the dialog has
            // closed with a true result.
            var selectedUnselected = viewModel.SelectableFiles.Where(f => f.IsSelected).Select(f => f.Path);
            AddFilesNotSelectedYet(selectedUnselected);
         }
      }

      public void PreviewFile(string file)
      {
         if (file == null)
            throw new ArgumentNullException(nameof(file));

         Contract.EndContractBlock();
         
         string previewText = null;
         // The cursor scope covers only the import, so the preview window opens after the cursor
         // has been released.
         using (new QueueCursor())
         {
            try
            {
               IFileImporter importer;
               // Only FileImportException is handled: its message is shown and previewText stays
               // null, so no preview opens. Any other exception propagates to the caller.
               previewText = importExport.Import<NCCodeDocument>(file, out importer).ToString();
            }
            catch (FileImportException ex)
            {
               var caption = Strings.MultiStreamViewerStrings.MultiStreamViewCaption;
               messageBox.Show(ex.Message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
            }
         }
         if (previewText != null)
         {
            var options   = new PreviewFileViewModel(previewText);
            modalWindowRunner.Show<PreviewFileView>(options);
         }
      }

      #endregion

      #region Other Configurataion Settings

      public void SelectNCConfiguration(NCConfiguration.NCConfiguration ncconfiguration)
      {
         if (ncconfiguration == null)
            throw new ArgumentNullException(nameof(ncconfiguration));

         // Membership is both declared as a contract and enforced by the explicit check that
         // follows, which throws InvalidOperationException.
         Contract.Requires(GetAvailableNCConfigurations().Contains(ncconfiguration));

         if (!GetAvailableNCConfigurations().Contains(ncconfiguration))
            throw new InvalidOperationException("Only an NC configuration which is available with this NC viewer configuration can be selected.");

         Contract.EndContractBlock();

         // Must run before the switch so that the outgoing configuration keeps the list that was
         // being edited for it.
         PersistCurrentFileListToNCConfiguration();

         viewerConfiguration.NCConfiguration = ncconfiguration;
         // A saved list replaces the current one even when it is empty. Only a null list keeps the
         // current files, after they are filtered by the new extensions and cut down to the new
         // maximum.
         if (ncconfiguration.MultiStreamNCFilePaths != null)
         {
            viewerConfiguration.Files.Clear();
            viewerConfiguration.Files.AddRange(ncconfiguration.MultiStreamNCFilePaths);
         }
         else
         {
            PurgeIncompatibleFiles();
            TrimFileListToMaximumCount();
         }
      }

      #endregion

      #region Configuration Acceptance

      public ValidationResult ValidateConfigurationForAcceptance()
      {
         // Promises a result made only of the Valid and InvalidContinue flags.
         Contract.Ensures((Contract.Result<ValidationResult>() & ~(ValidationResult.Valid | ValidationResult.InvalidContinue)) == 0);
         // With no files listed the user is asked Yes or No. No returns InvalidContinue, while Yes
         // falls through, saves the empty list and accepts it as Valid.
         if (viewerConfiguration.Files.Count == 0)
         {
            var message = string.Format(CultureInfo.CurrentCulture, Strings.MultiStreamViewerStrings.SelectAtLeastOneFileMessage);
            var caption = Strings.MultiStreamViewerStrings.MultiStreamViewCaption;
            if (messageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.No)
               return ValidationResult.InvalidContinue;
         }
         PersistCurrentFileListToNCConfiguration();
         return ValidationResult.Valid;
      }

      #endregion

      #region GetHelp

      public void ShowHelp()
      {
         helpBrowser.Show(10670);
      }

      #endregion

      private void PersistCurrentFileListToNCConfiguration()
      {
         // The null checks let a configuration without an NC configuration skip saving.
         if (viewerConfiguration?.NCConfiguration != null)
            viewerConfiguration.NCConfiguration.MultiStreamNCFilePaths = viewerConfiguration.Files.ToList();
      }
   }
}
