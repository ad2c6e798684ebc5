// The part's own view-model bases that its view models derive from but that were absent:
// change notification, and destroyers that set properties and commands back to null on dispose.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// A view model that, when disposed, sets each registered command and property back to null
    /// through the setter that registered it.
    /// </summary>
    public abstract class DisposableViewModelBase : INotifyPropertyChanged, IDisposable
    {
        private readonly List<Delegate> destroyers = new List<Delegate>();
        private Action<ICommand> commandDestroyer;

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            commandDestroyer = (Action<ICommand>)Delegate.Combine(commandDestroyer, setter);
        }

        protected void RegisterDestroyer<T>(Action<T> setter)
        {
            destroyers.Add(setter);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            var commands = commandDestroyer;
            commandDestroyer = null;
            commands?.Invoke(null);
            foreach (var destroyer in destroyers.ToArray())
            {
                destroyer.DynamicInvoke(new object[] { null });
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A view model of the job setup that is not over a native model of its own.
    /// </summary>
    public abstract class ViewModelBase : DisposableViewModelBase
    {
    }
}
