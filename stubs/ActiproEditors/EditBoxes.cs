// Stand-in for the ActiproSoftware Editors controls (ActiproSoftware.Windows.Controls.Editors):
// plain text boxes, so the views that name them build and show.
using System.Windows.Controls;

namespace ActiproSoftware.Windows.Controls.Editors
{
    /// <summary>
    /// A text box for masked input.
    /// </summary>
    public class MaskedTextBox : TextBox
    {
    }

    /// <summary>
    /// A text box for a whole number.
    /// </summary>
    public class Int32EditBox : TextBox
    {
    }

    /// <summary>
    /// A text box for a decimal number.
    /// </summary>
    public class DoubleEditBox : TextBox
    {
    }
}
