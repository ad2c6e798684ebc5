using System.Windows;
using System.Windows.Input;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Executes an attached command with the element's DataContext whenever the element, or
    /// anything inside it, receives focus. This lets the view model track which stream is active.
    /// </summary>
    internal static class ActiveStreamBehavior
    {
        #region Attached Properties
        /// <summary>Identifies the StreamFocusedCommand attached dependency property.</summary>
        public static readonly DependencyProperty StreamFocusedCommandProperty = DependencyProperty.RegisterAttached(
            "StreamFocusedCommand", typeof(ICommand), typeof(ActiveStreamBehavior), new PropertyMetadata(default(ICommand), OnStreamFocusedCommandChanged));

        /// <summary>Sets the value of the StreamFocusedCommand attached property for the specified object.</summary>
        /// <param name="element">The object to which to apply the property.</param>
        /// <param name="value">The property value to set.</param>
        public static void SetStreamFocusedCommand(FrameworkElement element, ICommand value)
        { element.SetValue(StreamFocusedCommandProperty, value); }

        /// <summary>Gets the value of the StreamFocusedCommand attached property for the specified object.</summary>
        /// <param name="element">The object from which to read the property value.</param>
        /// <returns>The value of the StreamFocusedCommand attached property.</returns>
        public static ICommand GetStreamFocusedCommand(FrameworkElement element)
        { return (ICommand)element.GetValue(StreamFocusedCommandProperty); }

        /// <summary>
        /// Handles the StreamFocusedCommand attached property changing for the specified element.
        /// </summary>
        /// <param name="sender">The element to participate navigation.</param>
        /// <param name="e">The event parameters that provide the old and new values for the specified control.</param>
        private static void OnStreamFocusedCommandChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var element = (FrameworkElement)sender;
            // Assigning a second non-null command subscribes the handler again. Focus would then
            // run the command twice, because the handler is only unsubscribed when the value
            // becomes null.
            if (e.NewValue != null)
                element.GotFocus += OnStreamElementGotFocus;
            else
                element.GotFocus -= OnStreamElementGotFocus;
        }
        #endregion

        #region Event Handling
        /// <summary>Handles the active code stream view model changing.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private static void OnStreamElementGotFocus(object sender, RoutedEventArgs e)
        {
            var element = (FrameworkElement)sender;
            // The command is read at focus time, so replacing it with another non-null command
            // takes effect without rewiring. The element's DataContext is passed as the parameter.
            GetStreamFocusedCommand(element).Execute(element.DataContext);
        }
        #endregion
    }
}
