// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MastercamExtensions.ImportExport;

namespace MastercamExtensions.Infrastructure.Commands
{
    /// <summary>
    /// A command that runs every command registered with it; it can run when all of them can.
    /// </summary>
    public class CompositeCommand : ICommand
    {
        private readonly List<ICommand> commands = new List<ICommand>();

        public event EventHandler CanExecuteChanged;

        public void RegisterCommand(ICommand command)
        {
            commands.Add(command);
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool CanExecute(object parameter)
        {
            return commands.Count > 0 && commands.All(command => command.CanExecute(parameter));
        }

        public void Execute(object parameter)
        {
            foreach (var command in commands.ToList())
            {
                command.Execute(parameter);
            }
        }
    }

    /// <summary>
    /// The host's application-wide commands, which the host and its modules register with.
    /// </summary>
    public static class GlobalCommands
    {
        public static CompositeCommand OpenFileCommand { get; } = new CompositeCommand();

        /// <summary>
        /// Opens an NC program the host has posted (an <c>EditorParametersObject</c>).
        /// </summary>
        public static CompositeCommand OpenNCStreamCommand { get; } = new CompositeCommand();

        public static CompositeCommand RunExternalApplicationCommand { get; } = new CompositeCommand();
    }

    /// <summary>
    /// What the open-file command opens, and the options it reads the file with.
    /// </summary>
    public class OpenFileCommandArgs
    {
        public OpenFileCommandArgs(string filePath, bool addToRecentFiles, bool reopen)
        {
            FilePath = filePath;
            AddToRecentFiles = addToRecentFiles;
            Reopen = reopen;
        }

        public string FilePath { get; }

        public bool AddToRecentFiles { get; }

        /// <summary>
        /// Whether a file that is already open is read again.
        /// </summary>
        public bool Reopen { get; }

        public IImportExportOptionProvider OptionProvider { get; set; }
    }
}
