// Stand-in for the ActiproSoftware Ribbon (ActiproSoftware.Windows.Controls.Ribbon.Controls).
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace ActiproSoftware.Windows.Controls.Ribbon.Controls
{
    /// <summary>
    /// An editable list of the system's font families.
    /// </summary>
    public class FontFamilyComboBox : ComboBox
    {
        public FontFamilyComboBox()
        {
            IsEditable = true;
            ItemsSource = Fonts.SystemFontFamilies.Select(family => family.Source).OrderBy(name => name).ToList();
        }
    }

    /// <summary>
    /// An editable font size.
    /// </summary>
    public class FontSizeComboBox : ComboBox
    {
        public FontSizeComboBox()
        {
            IsEditable = true;
        }
    }
}
