/*
 * Code-behind for a user control that loads its XAML and exposes one bindable property holding the
 * template used for section headers.
 */
using System.Windows;
using System.Windows.Controls;

namespace Editor.Views
{
    public partial class FontsAndColorsView : UserControl
    {
        public FontsAndColorsView()
        {
            InitializeComponent();
        }

        public DataTemplate SectionHeaderTemplate
        {
            get => (DataTemplate)GetValue(SectionHeaderTemplateProperty);
            set => SetValue(SectionHeaderTemplateProperty, value);
        }

        /// <summary>
        /// Registered with no default metadata, so the template stays null until it is set or
        /// bound.
        /// </summary>
        public static readonly DependencyProperty SectionHeaderTemplateProperty =
            DependencyProperty.Register("SectionHeaderTemplate", typeof(DataTemplate), typeof(FontsAndColorsView));
    }
}
