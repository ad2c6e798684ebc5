// Stand-in for the ActiproSoftware Ribbon (ActiproSoftware.Windows.Controls.Ribbon.Controls).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.Ribbon.Input;

namespace ActiproSoftware.Windows.Controls.Ribbon.Controls
{
    /// <summary>
    /// The tabs that the ribbon shows for a kind of document while such a document is shown; the
    /// header is its label.
    /// </summary>
    public class ContextualTabGroup : HeaderedItemsControl
    {
    }

    /// <summary>
    /// A ribbon tab holding groups; the header is its label.
    /// </summary>
    public class Tab : HeaderedItemsControl
    {
    }

    /// <summary>
    /// A group of controls on a ribbon tab; the header is its label.
    /// </summary>
    public class Group : HeaderedItemsControl
    {
    }

    /// <summary>
    /// A ribbon button: a click runs its command with its command parameter. It is enabled while
    /// it has a command that can run with that parameter, asked again when the parameter changes.
    /// </summary>
    public class Button : System.Windows.Controls.Button
    {
        static Button()
        {
            CommandParameterProperty.OverrideMetadata(typeof(Button), new FrameworkPropertyMetadata(null, (d, e) => ((Button)d).CoerceValue(IsEnabledProperty)));
        }

        protected override bool IsEnabledCore => Command != null && Command.CanExecute(CommandParameter);
    }

    /// <summary>
    /// A checkable ribbon button whose checked state is its command's. The button hands its command
    /// an <see cref="ICheckableCommandParameter"/> holding its tag: a click runs the command with
    /// one (asking for the other state), and the button asks the command's <c>CanExecute</c> with
    /// one whether it can run and, when the command handles the query, whether it is checked. It
    /// asks again when its command or tag changes, when the command says it may have changed and
    /// when the command manager suggests it (after input, as when another button has run).
    /// </summary>
    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        private readonly EventHandler requerySuggested;
        private bool canExecute;

        static ToggleButton()
        {
            CommandProperty.OverrideMetadata(typeof(ToggleButton), new FrameworkPropertyMetadata(null, OnCommandChanged));
            TagProperty.OverrideMetadata(typeof(ToggleButton), new FrameworkPropertyMetadata(null, (d, e) => ((ToggleButton)d).QueryCommand()));
        }

        public ToggleButton()
        {
            // The command manager holds its handlers weakly; the field keeps this one alive.
            requerySuggested = (sender, e) => QueryCommand();
            CommandManager.RequerySuggested += requerySuggested;
        }

        protected override bool IsEnabledCore => canExecute;

        protected override void OnToggle()
        {
            // The checked state is not flipped here: it is read back from the command.
        }

        protected override void OnClick()
        {
            RaiseEvent(new RoutedEventArgs(ClickEvent, this));
            if (canExecute)
            {
                Command.Execute(new CheckableCommandParameter(Tag) { IsChecked = IsChecked != true });
            }

            QueryCommand();
        }

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (ToggleButton)d;
            if (e.OldValue is ICommand oldCommand)
            {
                CanExecuteChangedEventManager.RemoveHandler(oldCommand, button.OnCanExecuteChanged);
            }

            if (e.NewValue is ICommand newCommand)
            {
                CanExecuteChangedEventManager.AddHandler(newCommand, button.OnCanExecuteChanged);
            }

            button.QueryCommand();
        }

        private void OnCanExecuteChanged(object sender, EventArgs e)
        {
            QueryCommand();
        }

        private void QueryCommand()
        {
            var parameter = new CheckableCommandParameter(Tag);
            canExecute = Command != null && Command.CanExecute(parameter);
            if (parameter.Handled)
            {
                IsChecked = parameter.IsChecked;
            }

            CoerceValue(IsEnabledProperty);
        }
    }

    /// <summary>
    /// A list of checkable buttons that run the list's command: an item that is a
    /// <see cref="ToggleButton"/> is its own button, any other item gets one showing the item and
    /// tagged with it.
    /// </summary>
    public class Menu : ItemsControl
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(Menu));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ToggleButton;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ToggleButton();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var button = (ToggleButton)element;
            if (!ReferenceEquals(button, item))
            {
                button.Tag = item;
            }

            button.SetBinding(ToggleButton.CommandProperty, new Binding(nameof(Command)) { Source = this });
        }
    }
}
