/*
 * Launches an external communication program to send NC files to a machine or receive them, and
 * opens its options dialog. The program path and the send and receive switches come from the
 * latest CommunicationsOptions delivered by the application options event. Built-in defaults are
 * used whenever one of those options is blank. Every launch goes through
 * ProcessCommunicationCommand, which checks the argument string and the executable and starts the
 * process only when the file has a valid digital signature. Any exception there is turned into an
 * information message box rather than being allowed to escape.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Strings = Editor.Resources.Strings;
using Editor.Options;
using Editor.ViewModels.DalrivoDNCEditor;
using Editor.Views.DalrivoDNCEditor;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using Prism.Events;

namespace Editor.Services.MachineCommunication
{
   internal class MachineCommunicator : IMachineCommunicator
   {
      /// <summary>
      /// Fallback executable location under the Mastercam installation folder. CanReceive also
      /// compares the configured path against it, so receiving works only with this default
      /// program.
      /// </summary>
      private static readonly string DefaultCommunicationPath = Path.Combine(MastercamSettings.MastercamInstallationFolder, "common\\editors\\DALRIVOEdit\\DalrivoDNC.exe");

      private const string DefaultSendSwitch    = "/transmit";
      private const string DefaultReceiveSwitch = "/receive";

      private readonly IFileSystemBrowser          fileSystemBrowser;
      private readonly IMessageBoxService          messageBoxService;
      private readonly IModalWindowRunner          modalWindowRunner;
      /// <summary>
      /// Starts as an empty options object, so the Get* helpers fall back to their defaults until
      /// the first options update arrives. The event handler replaces it as a whole.
      /// </summary>
      private CommunicationsOptions       communicationsOptions = new CommunicationsOptions();

      public MachineCommunicator(IFileSystemBrowser fileSystemBrowser, IEventAggregator eventAggregator, IMessageBoxService messageBoxService,  IModalWindowRunner modalWindowRunner)
      {
         this.fileSystemBrowser = fileSystemBrowser;
         this.messageBoxService = messageBoxService;
         this.modalWindowRunner = modalWindowRunner;
         // Passing false makes Prism keep only a weak reference to the handler, so the
         // subscription on its own does not keep this instance alive.
         eventAggregator.GetEvent<ApplicationOptionsUpdatedEvent>().Subscribe(OnApplicationOptionsUpdatedEvent, false);
      }

      private void OnApplicationOptionsUpdatedEvent(object options)
      {
         // The type comparison is exact, so updates for any other options type, including a
         // subclass of CommunicationsOptions, are ignored.
         if (options.GetType() == typeof(CommunicationsOptions))
            communicationsOptions = (CommunicationsOptions)options;
      }

      private string GetCommunicationPath()
      {
         // A null, empty or whitespace-only setting counts as unset and selects the default; the
         // two switch helpers below follow the same rule.
         if (!string.IsNullOrWhiteSpace(communicationsOptions.Communications))
            return communicationsOptions.Communications;
         return DefaultCommunicationPath;
      }

      private string GetReceiveSwitch()
      {
         if (!string.IsNullOrWhiteSpace(communicationsOptions.ReceiveSwitch))
            return communicationsOptions.ReceiveSwitch;
         return DefaultReceiveSwitch;
      }

      private string GetSendSwitch()
      {
         if (!string.IsNullOrWhiteSpace(communicationsOptions.SendSwitch))
            return communicationsOptions.SendSwitch;
         return DefaultSendSwitch;
      }

      public bool CanSend()
      {
         return fileSystemBrowser.FileExists(GetCommunicationPath());
      }

      public void SendFiles(params string[] filePaths)
      {
         if (filePaths == null)
            throw new ArgumentNullException(nameof(filePaths));
            
         // When the executable file is not found, the method returns without launching anything
         // and without a message.
         if (!CanSend())
            return;

         // Builds the switch followed by each path in double quotes. For example, /transmit with
         // a.nc and b.nc gives /transmit "a.nc" "b.nc", and an empty array yields the switch
         // alone. The string starts with the send switch, which ProcessCommunicationCommand
         // requires.
         var arguments = filePaths.Aggregate(GetSendSwitch(), (current, filePath) => current + " \"" + filePath + "\"");
         ProcessCommunicationCommand(arguments);
      }

      public void PickFilesAndSend()
      {
         var fileFormat = new Editor.ImportExport.NCFileFormat();
         var filter     = new FileFilter(fileFormat.Name, fileFormat.Extensions);
         var options    = new BrowseFileOpenOptions();
            options.Filters.Add(filter);
            options.AllowMultiple = true;
         // Several NC files may be chosen at once; on a null result nothing is sent.
         var result     = fileSystemBrowser.BrowseFileOpen(options);

         if (result != null)
            SendFiles(result.Files.ToArray());
      }

      public bool CanReceive()
      {
         var communicationPath = GetCommunicationPath();
         // Both conditions must hold: the configured path must equal the default path, ignoring
         // case, and that file must exist. A custom program path therefore disables receiving even
         // when the file exists.
         return string.Compare(communicationPath, DefaultCommunicationPath, StringComparison.OrdinalIgnoreCase) == 0 && fileSystemBrowser.FileExists(communicationPath);
      }

      public void Receive()
      {
         if (!CanReceive())
            return;

         ProcessCommunicationCommand(GetReceiveSwitch());
      }

      public void ShowOptions()
      {
         // The launch action is only offered when the path contains "DalrivoDNC"; otherwise null is
         // passed.
         var options = new DalrivoDNCEditorOptionsViewModel(GetCommunicationPath().Contains("DalrivoDNC") ? () => ProcessCommunicationCommand("") : (Action)null);
         modalWindowRunner.Show<DalrivoDNCEditorOptionsView>(options);
      }

      public void ProcessCommunicationCommand(string args = "")
      {
         try
         {
            // The using block disposes only the Process object once Start has been called; the
            // launched program keeps running on its own.
            using (var dalrivo = new System.Diagnostics.Process())
            {
               var    dalrivoEXE       = new FileInfo(GetCommunicationPath());

               // An empty argument string is accepted and just opens the program, as ShowOptions
               // does, while a non-empty one must begin with the current send or receive switch. A
               // missing executable raises the same exception, which the catch below reports.
               if ((!string.IsNullOrEmpty(args) && !args.StartsWith(GetSendSwitch()) && !args.StartsWith(GetReceiveSwitch())) || !dalrivoEXE.Exists)
                  throw new ArgumentException("Invalid communication command or arguments.", nameof(args));

               // ReSharper disable AssignNullToNotNullAttribute
               dalrivo.StartInfo.FileName                                   = dalrivoEXE.FullName;
               // ReSharper restore AssignNullToNotNullAttribute 
               dalrivo.StartInfo.Arguments                                  = args;
               // Shell execution cannot be combined with stream redirection, so
               // RedirectStandardInput must stay false.
               dalrivo.StartInfo.UseShellExecute                            = true;
               dalrivo.StartInfo.RedirectStandardInput                      = false;

               // The process starts only when the file passes the signature check; otherwise the
               // method ends with no process started and no message.
               if (DigitalSignatureVerifier.HasValidSignature(dalrivo.StartInfo.FileName))
                  dalrivo.Start();
            }
         }
         catch (Exception ex)
         {
            // Every failure lands here, whether from the argument check above or from starting the
            // process, and its exception text is inserted into the localized message.
            var message = string.Format(CultureInfo.CurrentCulture, Strings.MachineCommunicationStrings.CommunicationProcessStartFailure, ex.Message);
            var caption = Strings.MachineCommunicationStrings.MessageBoxTitle;
            messageBoxService.Show(message, caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
         }
      }
   }
}
