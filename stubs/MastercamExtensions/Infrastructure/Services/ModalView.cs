// Stand-in for the host application's modal dialogs (MastercamExtensions.Infrastructure).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MastercamExtensions.Infrastructure.Commands;

namespace MastercamExtensions.Infrastructure.Services.ModalView
{
    /// <summary>
    /// Joins a dialog's OK button to its view model's OK command: the command is run with a
    /// <see cref="DialogOkCommandArgs"/>, and the result closes the dialog as accepted (Ok, Valid),
    /// keeps it open (Cancel) or closes it as not accepted (ValidAndCancel).
    /// </summary>
    public static class DialogOk
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(DialogOk), new PropertyMetadata(null, OnCommandChanged));

        public static ICommand GetCommand(DependencyObject element)
        {
            return (ICommand)element.GetValue(CommandProperty);
        }

        public static void SetCommand(DependencyObject element, ICommand value)
        {
            element.SetValue(CommandProperty, value);
        }

        private static void OnCommandChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            var button = (Button)element;
            button.Click -= OnClick;
            button.Click += OnClick;
        }

        private static void OnClick(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            var args = new DialogOkCommandArgs { Result = DialogOkResult.Ok };
            GetCommand(button)?.Execute(args);
            if (args.Result != DialogOkResult.Cancel)
            {
                Window.GetWindow(button).DialogResult = args.Result != DialogOkResult.ValidAndCancel;
            }
        }
    }
}
