/*
 * Code-behind for a control that exposes a string Label and an object Value as dependency
 * properties, so XAML bindings and styles can set them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Editor.Common.SyntaxLanguages.MPNET.QuickInfoProviders
{
    /// <summary>
    /// Interaction logic for EditTimeQuickInfoPropertyView.xaml
    /// </summary>
    [System.Windows.Localizability(System.Windows.LocalizationCategory.NeverLocalize)]
    public partial class EditTimeQuickInfoPropertyView : UserControl
    {
        /// <summary>
        /// Both properties are registered without metadata, so each defaults to null and raises no
        /// change callback.
        /// </summary>
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(EditTimeQuickInfoPropertyView));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(EditTimeQuickInfoPropertyView));

        public EditTimeQuickInfoPropertyView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue, because WPF bindings and XAML set
        /// the dependency property directly and skip this accessor.
        /// </summary>
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
