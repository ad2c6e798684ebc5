/*
 * Creates, renames, copies and deletes named NC configurations in a shared collection, asking for
 * names through a modal prompt. Each prompt gets a validator built on ValidateName, which rejects
 * blank names and names matching another configuration once both are trimmed and case is ignored.
 * New configurations take their fonts and colors from the current application options, and copies
 * duplicate an existing configuration under a new name. Deletion asks for confirmation and is
 * refused while only one configuration remains.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Editor.NCConfiguration;
using Editor.Options;
using Strings = Editor.Resources.Strings;
using Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor;
using Editor.Views.NCConfigurationManagement.ConfigurationEditor;
using MastercamExtensions.Infrastructure.Extensions;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;

namespace Editor.Services.NCConfigurationManagement
{
   internal class ConfigurationEditor : IConfigurationEditor
   {
      /// <summary>
      /// The mutable collection that all changes go to. Configurations wraps it read-only, so the
      /// wrapper always reflects additions and removals made here.
      /// </summary>
      private readonly NCConfigurationCollection    configurations;

      private readonly IModalWindowRunner           modalWindowRunner;
      private readonly IMessageBoxService           messageBox;
      private readonly IHelpBrowser                 helpBrowser;
      private readonly IApplicationOptionsManager   applicationOptionsManager;

      public ConfigurationEditor(NCConfigurationCollection configurations,
                                 IModalWindowRunner modalWindowRunner,
                                 IMessageBoxService messageBox,
                                 IHelpBrowser helpBrowser,
                                 IApplicationOptionsManager applicationOptionsManager)
      {
         this.configurations = configurations;
         // The wrapper is built over the field, not the parameter, which are the same object here.
         Configurations      = new ReadOnlyObservableCollection<NCConfiguration.NCConfiguration>(this.configurations);
         this.modalWindowRunner = modalWindowRunner;
         this.messageBox        = messageBox;
         this.helpBrowser       = helpBrowser;
         this.applicationOptionsManager    = applicationOptionsManager;
      }

      /// <summary>
      /// Shows an error message and returns false for a bad name, which lets the prompt keep its
      /// dialog open. The configuration passed as ignored is skipped by reference, so renaming
      /// Lathe to " lathe " passes while a different configuration named LATHE fails.
      /// </summary>
      private bool ValidateName(string name, NCConfiguration.NCConfiguration ignored)
      {
         if (string.IsNullOrWhiteSpace(name))
         {
            var caption = Strings.NCConfigurationManagerStrings.ConfigurationNameCannotBeEmptyCaption;
            var message = Strings.NCConfigurationManagerStrings.ConfigurationNameCannotBeEmptyMessage;
            messageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
         }

         if (Configurations.Where(c => !ReferenceEquals(c, ignored)).Any(c => string.Compare(c.Name.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase) == 0))
         {
            var caption = Strings.NCConfigurationManagerStrings.ConfigurationNameAlreadyTakenCaption;
            var message = string.Format(CultureInfo.CurrentCulture, Strings.NCConfigurationManagerStrings.ConfigurationNameAlreadyTakenMessage, name);
            messageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
         }

         return true;
      }

      public ReadOnlyObservableCollection<NCConfiguration.NCConfiguration> Configurations { get; }

      public NCConfiguration.NCConfiguration CreateConfiguration()
      {
         // With null as the ignored configuration, every existing name counts as taken.
         Predicate<string> validator = name => ValidateName(name, null);
         var viewModel = new NamePromptViewModel(Strings.NCConfigurationManagerStrings.CreateNCConfigurationNamePromptTitle, string.Empty, validator);
         if (modalWindowRunner.Show<NamePromptView>(viewModel))
         {
            var configuration = new NCConfiguration.NCConfiguration(viewModel.Name);

            // Apply default viewer configuration options when created here:
            var fontsAndColors = applicationOptionsManager.Find<NCFontsAndColors>();
            // Copies the defaults into the new configuration's own FontsAndColors object before
            // the configuration becomes visible in the collection.
            configuration.FontsAndColors.CopyFrom(fontsAndColors);
            configurations.Add(configuration);

            return configuration;
         }

         return null;
      }

      public bool RenameConfiguration(NCConfiguration.NCConfiguration configuration)
      {
         if (configuration == null)
            throw new ArgumentNullException(nameof(configuration));

         // Captured before the prompt because it is used both in the title and as the starting
         // text.
         var oldName = configuration.Name;
         Predicate<string> validator = name => ValidateName(name, configuration);
         var viewModel = new NamePromptViewModel(string.Format(CultureInfo.CurrentCulture, Strings.NCConfigurationManagerStrings.RenameNCConfigurationNamePromptTitle, oldName), oldName, validator);
         if (modalWindowRunner.Show<NamePromptView>(viewModel))
         {
            // The name is stored exactly as the prompt returns it; surrounding spaces were ignored
            // only for the duplicate check.
            configuration.Name = viewModel.Name;
            return true;
         }
         return false;
      }

      [SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
      public NCConfiguration.NCConfiguration CopyConfiguration(NCConfiguration.NCConfiguration configuration)
      {
         if (configuration == null)
            throw new ArgumentNullException(nameof(configuration));

         Predicate<string> validator = name => ValidateName(name, null);
         // Formats the copy name with the invariant culture, then passes the existing names and
         // the " {0}" suffix pattern to CreateUnusedVariation to get a default name not yet in
         // use. The validator still checks whatever name the user finally enters.
         var defaultName = string.Format(CultureInfo.InvariantCulture, Strings.NCConfigurationManagerStrings.ConfigurationNameCopyFormat, configuration.Name).CreateUnusedVariation(configurations.Select(cfg => cfg.Name), " {0}");

         var viewModel = new NamePromptViewModel(string.Format(CultureInfo.CurrentCulture, Strings.NCConfigurationManagerStrings.CopyNCConfigurationNamePromptTitle, configuration.Name),	defaultName, validator);
         if (modalWindowRunner.Show<NamePromptView>(viewModel))
         {
            // The copy constructor takes over the source's settings, and the initializer then
            // replaces the name with the one the user confirmed.
            var copyOfConfiguration = new NCConfiguration.NCConfiguration(configuration)
            {
               Name = viewModel.Name
            };
               
            configurations.Add(copyOfConfiguration);

            return copyOfConfiguration;
         }

         return null;
      }

      public bool DeleteConfiguration(NCConfiguration.NCConfiguration configuration)
      {
         if (configuration == null)
            throw new ArgumentNullException(nameof(configuration));

         // Refusing here returns false without showing the confirmation, so the collection always
         // keeps at least one configuration.
         if (!CanDeleteConfiguration())
            return false;

         var caption = Strings.NCConfigurationManagerStrings.ConfirmNCConfigurationDeletionCaption;
         var message = string.Format(CultureInfo.CurrentCulture, Strings.NCConfigurationManagerStrings.ConfirmNCConfigurationDeletionMessage, configuration.Name);
         if (messageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
         {
            // Only a Yes answer removes the configuration; any other answer leaves the collection
            // unchanged and returns false.
            configurations.Remove(configuration);
            return true;
         }
         return false;
      }

      public bool CanDeleteConfiguration()
      {
         return Configurations.Count > 1;
      }

      public void ShowHelp()
      {
         helpBrowser.Show(10665);
      }
   }
}
