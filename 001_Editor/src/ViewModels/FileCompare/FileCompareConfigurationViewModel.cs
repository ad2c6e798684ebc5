/*
 * Exposes the two files to compare, and the list of files that can be picked, from a
 * FileCompareConfiguration model held in ModelObject. The first and second file values are read
 * from and written to that model directly. The two browse commands hand the same model to the
 * injected manager, which is where file selection happens. The OK command sets the dialog result
 * from the manager's validation of that model.
 */
using System;
using System.Collections.ObjectModel;
using Editor.Services.FileCompare;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.ViewModels;
using System.Windows.Input;

namespace Editor.ViewModels.FileCompare
{
  internal class FileCompareConfigurationViewModel : ViewModelBase
  {
    private readonly IFileCompareConfigurationManager fileCompareConfigurationManager;

    public FileCompareConfigurationViewModel(IFileCompareConfigurationManager fileCompareConfigurationManager)
    {
      this.fileCompareConfigurationManager = fileCompareConfigurationManager;
      this.BrowseFirstFileCommand = new DelegateCommand(this.OnBrowseFirstFileCommand);
      this.BrowseSecondFileCommand = new DelegateCommand(this.OnBrowseSecondFileCommand);
      this.OKCommand = new DelegateCommand<DialogOkCommandArgs>(this.OnOKCommand);
    }

    public ICommand BrowseFirstFileCommand { get; }

    public ICommand BrowseSecondFileCommand { get; }

    public ICommand OKCommand { get; }

    public String FirstFile
    {
      get { return this.FileCompareParametersModel.FirstFile; }
      set { this.FileCompareParametersModel.FirstFile = value; }
    }

    public String SecondFile
    {
      get { return this.FileCompareParametersModel.SecondFile; }
      set { this.FileCompareParametersModel.SecondFile = value; }
    }

    public ObservableCollection<String> SelectableFiles { get { return this.FileCompareParametersModel.SelectableFiles; } }

    /// <summary>
    /// ModelObject must be set to a FileCompareConfiguration before any property or command is
    /// used; a null model makes every member throw NullReferenceException, and a different model
    /// type makes the cast throw InvalidCastException.
    /// </summary>
    protected FileCompareConfiguration FileCompareParametersModel
    {
      get { return (FileCompareConfiguration)base.ModelObject; }
    }

    private void OnBrowseFirstFileCommand()
    {
      this.fileCompareConfigurationManager.SelectFirstFile(this.FileCompareParametersModel);
    }

    private void OnBrowseSecondFileCommand()
    {
      this.fileCompareConfigurationManager.SelectSecondFile(this.FileCompareParametersModel);
    }

    private void OnOKCommand(DialogOkCommandArgs e)
    {
      // Validation decides the outcome: true gives Ok, and false gives Cancel, so a configuration
      // that fails the check is not confirmed.
      e.Result = this.fileCompareConfigurationManager.Validate(this.FileCompareParametersModel)
        ? DialogOkResult.Ok
        : DialogOkResult.Cancel;
    }
  }
}
