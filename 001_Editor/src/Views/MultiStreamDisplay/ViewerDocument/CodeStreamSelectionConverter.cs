using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// A two-way converter for a stream's selected flag. It derives from Freezable so that
    /// ListBoxToValidate can be bound in XAML resources, where a plain object gets no inheritance
    /// context.
    /// </summary>
    internal class CodeStreamSelectionConverter : Freezable, IValueConverter
    {
        #region Dependency Propeties
        /// <summary>Identifies the ListBoxToValidate dependency property.</summary>
        public static readonly DependencyProperty ListBoxToValidateProperty = DependencyProperty.Register(
            "ListBoxToValidate", typeof(ListBox), typeof(CodeStreamSelectionConverter));

        /// <summary>Gets or sets the ListBoxToValidate for this converter.</summary>
        public ListBox ListBoxToValidate
        {
            get { return (ListBox)GetValue(ListBoxToValidateProperty); }
            set { SetValue(ListBoxToValidateProperty, value); }
        }
        #endregion

        #region IValueConverter Members
        /// <summary>Handles conversion from source value to binding target value.</summary>
        /// <param name="value">The original source value.</param>
        /// <param name="targetType">The type of the binding target value.</param>
        /// <param name="parameter">A parameter or null.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The source-to-target direction passes the value through unchanged.
            return value;
        }

        /// <summary>Handles conversion from binding target value to source value.</summary>
        /// <param name="value">The value coming out of the target to be converted to the source.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">A parameter or null.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// Some object value that is converted from the target to the source.
        /// This returns the binding target value; however, it prevents deselection when exactly one stream is selected.
        /// </returns>
        /// <exception cref="T:System.InvalidOperationException">This is thrown if the ListBox to validate has not been set.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var listBox = ListBoxToValidate;
            if (listBox == null)
                throw new InvalidOperationException("List box must be set before this converter can be used.");

            // A true value always passes through, as does any deselection while zero or two or
            // more items are selected. Only clearing the one remaining selection is turned back
            // into true, so at least one stream stays selected.
            if ((bool)value || listBox.SelectedItems.Count != 1)
                return value;

            return true;
        }
        #endregion

        #region Freezable Subclass Members
        /// <summary>
        /// This is a required override for Freezable subclasses.
        /// </summary>
        /// <returns>The new converter.</returns>
        protected override Freezable CreateInstanceCore()
        {
            // Freezable requires this override for cloning. Bound property values are carried over
            // by Freezable's own copy, not by this constructor.
            return new CodeStreamSelectionConverter();
        }
        #endregion
    }
}
