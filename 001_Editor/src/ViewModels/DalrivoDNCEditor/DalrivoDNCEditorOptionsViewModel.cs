/*
 * Exposes one command that runs an options callback supplied by the creator; the command is
 * disabled when no callback was given.
 */
using System;
using System.Windows.Input;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.DalrivoDNCEditor
{
  public class DalrivoDNCEditorOptionsViewModel : ViewModelBase
  {
    private readonly Action startOptions;

    public DalrivoDNCEditorOptionsViewModel(Action startOptions)
    {
      this.startOptions = startOptions;
      DNCButtonCommand = new DelegateCommand(OnDNCButtonCommand, CanDNCButtonCommand);
    }

    public ICommand DNCButtonCommand { get; private set; }

    private bool CanDNCButtonCommand()
    {
      return startOptions != null;
    }

    private void OnDNCButtonCommand()
    {
      // The callback is checked again here because the command can be executed without CanExecute
      // having been consulted.
      if (CanDNCButtonCommand())
      {
        startOptions();
      }
    }
  }
}
