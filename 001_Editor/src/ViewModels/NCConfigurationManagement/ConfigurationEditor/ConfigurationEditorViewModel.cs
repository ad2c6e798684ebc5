/*
 * Drives the NC configuration editor. The editor service's list of configuration models is wrapped
 * in a read-only observable collection of NCConfigurationViewModel, so changes to the models show
 * up as wrapper items. Create, rename, copy and delete go to the IConfigurationEditor service.
 * Create and copy then find the wrapper whose ModelObject is the returned model and select it, and
 * delete moves the selection to the first wrapper. Rename, copy and delete act on
 * SelectedConfiguration, so they need a selection to be set.
 */
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.Collections;
using MastercamExtensions.Infrastructure.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Editor.NCConfiguration;
using Editor.Services;
using Editor.Services.NCConfigurationManagement;

namespace Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor
{
  internal class ConfigurationEditorViewModel : ViewModelBase
  {
    private readonly IConfigurationEditor configurationEditor;
    private readonly ISyntaxLanguageManager languageManager;
    
    private ReadOnlyObservableCollection<NCConfigurationViewModel> configurations;
    private NCConfigurationViewModel selectedConfiguration;

    public ConfigurationEditorViewModel(IConfigurationEditor configurationEditor, ISyntaxLanguageManager languageManager)
    {
      this.configurationEditor = configurationEditor;
      this.languageManager = languageManager;
      // The factory builds one view model per model and gives it this editor and the language
      // manager. The First lookups in Create and Copy rely on the wrapper already holding an item
      // for a newly added model, and First throws if there is no match.
      this.Configurations = new ObservableWrapperCollection<Editor.NCConfiguration.NCConfiguration, NCConfigurationViewModel>(
        this.configurationEditor.Configurations,
        (configuration) => new NCConfigurationViewModel(this, this.languageManager) { ModelObject = configuration });

      this.CreateConfigurationCommand = new DelegateCommand(this.OnCreateConfigurationCommand);
      this.RenameConfigurationCommand = new DelegateCommand(this.OnRenameConfigurationCommand);
      this.CopyConfigurationCommand = new DelegateCommand(this.OnCopyConfigurationCommand);
      // Only Delete has a CanExecute guard, and that guard asks the editor service; the other
      // commands can always run.
      this.DeleteConfigurationCommand = new DelegateCommand(this.OnDeleteConfigurationCommand, this.CanDeleteConfigurationCommand);
      this.ShowHelpCommand = new DelegateCommand(this.OnShowHelpCommand);
    }

    public ICommand CreateConfigurationCommand { get; private set; }

    public ICommand RenameConfigurationCommand { get; private set; }

    public ICommand CopyConfigurationCommand { get; private set; }

    public ICommand DeleteConfigurationCommand { get; private set; }

    public ICommand ShowHelpCommand { get; private set; }

    public ReadOnlyObservableCollection<NCConfigurationViewModel> Configurations
    {
      get { return this.configurations; }
      private set
      {
        if (this.configurations != value)
        {
          this.configurations = value;
          this.RaisePropertyChanged("Configurations");
        }
      }
    }

    /// <summary>
    /// Rename, Copy and Delete read ModelObject from this value, so with no selection they throw
    /// NullReferenceException.
    /// </summary>
    public NCConfigurationViewModel SelectedConfiguration
    {
      get { return this.selectedConfiguration; }
      set
      {
        if (this.selectedConfiguration != value)
        {
          this.selectedConfiguration = value;
          this.RaisePropertyChanged("SelectedConfiguration");
        }
      }
    }

    private void OnCreateConfigurationCommand()
    {
      NCConfiguration.NCConfiguration configuration = this.configurationEditor.CreateConfiguration();
      // A null result means nothing was created, and the current selection stays as it was.
      if (configuration != null)
      {
        // select the newly-created configuraiton
        var selectedItem = this.Configurations.First(c => c.ModelObject == configuration);
        this.SelectedConfiguration = selectedItem;
      }
    }

    private void OnRenameConfigurationCommand()
    {
      NCConfiguration.NCConfiguration configuration = (NCConfiguration.NCConfiguration)this.SelectedConfiguration.ModelObject;
      this.configurationEditor.RenameConfiguration(configuration);
    }

    private void OnCopyConfigurationCommand()
    {
      NCConfiguration.NCConfiguration configuration = (NCConfiguration.NCConfiguration)this.SelectedConfiguration.ModelObject;
      NCConfiguration.NCConfiguration copiedconfig = this.configurationEditor.CopyConfiguration(configuration);

      // As with Create, a null copy leaves the selection unchanged.
      if (copiedconfig != null)
      {
        var selectedItem = this.Configurations.First(c => c.ModelObject == copiedconfig);
        this.SelectedConfiguration = selectedItem;
      }
    }

    private bool CanDeleteConfigurationCommand()
    {
      return this.configurationEditor.CanDeleteConfiguration();
    }

    private void OnDeleteConfigurationCommand()
    {
      // The guard is checked again here so that running the command directly, without asking
      // CanExecute first, still respects the service's rule.
      if (this.CanDeleteConfigurationCommand())
      {
        NCConfiguration.NCConfiguration configuration = (NCConfiguration.NCConfiguration)this.SelectedConfiguration.ModelObject;
        // When the service reports that nothing was deleted, the selection is left on the same
        // item.
        if (this.configurationEditor.DeleteConfiguration(configuration))
        {
          // select the first configuration in the list, since we deleted that item
          this.SelectedConfiguration = this.Configurations.First();
        }
      }
    }

    private void OnShowHelpCommand()
    {
      this.configurationEditor.ShowHelp();
    }
  }
}
