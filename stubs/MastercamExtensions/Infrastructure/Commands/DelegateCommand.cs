// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.Windows.Input;

namespace MastercamExtensions.Infrastructure.Commands
{
    /// <summary>
    /// A command that calls the given methods.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute()
        {
            return canExecute == null || canExecute();
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        public void Execute(object parameter)
        {
            execute();
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A command with a parameter of <typeparamref name="T"/> that calls the given methods.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            execute((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// What a dialog's OK does: close the dialog as accepted (Ok, Valid), keep it open (Cancel), or
    /// close it without going on to what follows (ValidAndCancel).
    /// </summary>
    public enum DialogOkResult
    {
        Ok,
        Cancel,
        Valid,
        ValidAndCancel,
    }

    /// <summary>
    /// Handed to a dialog's OK command, which sets the result.
    /// </summary>
    public class DialogOkCommandArgs
    {
        public DialogOkResult Result { get; set; }
    }
}
