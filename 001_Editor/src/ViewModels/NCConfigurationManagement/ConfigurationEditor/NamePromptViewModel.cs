/*
 * Backs a dialog that asks for a name, with a fixed title and an editable name that starts from
 * the caller's value. The caller's predicate decides, on OK, whether the result is Ok or Cancel,
 * so every naming rule lives with the caller.
 */
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor
{
  internal class NamePromptViewModel : ViewModelBase
  {
    private readonly Predicate<string> validator;
    private string name;

    public NamePromptViewModel(string title, string initialName, Predicate<string> validator)
    {
      if (title == null) { throw new ArgumentNullException("title"); }
      if (initialName == null) { throw new ArgumentNullException("initialName"); }
      // All three arguments are required and null throws ArgumentNullException, so the validator
      // can always be called.
      if (validator == null) { throw new ArgumentNullException("validator"); }

      this.Title = title;
      this.name = initialName;
      this.validator = validator;
      this.OkCommand = new DelegateCommand<DialogOkCommandArgs>(this.OnOKCommand);
    }

    public ICommand OkCommand { get; }

    public string Title { get; }

    public string Name
    {
      get
      {
        return this.name;
      }
      set
      {
        // PropertyChanged is raised only when the text actually changes.
        if (this.name != value)
        {
          this.name = value;
          this.RaisePropertyChanged("Name");
        }
      }
    }

    private void OnOKCommand(DialogOkCommandArgs arguments)
    {
      // The predicate receives whatever Name holds at that moment, including empty text or null if
      // a binding set it, and must handle those cases itself.
      arguments.Result = this.validator(this.Name) ? DialogOkResult.Ok : DialogOkResult.Cancel;
    }
  }
}
