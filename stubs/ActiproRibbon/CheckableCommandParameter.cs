// Stand-in for the ActiproSoftware Ribbon (ActiproSoftware.Windows.Controls.Ribbon.Input).
namespace ActiproSoftware.Windows.Controls.Ribbon.Input
{
    /// <summary>
    /// What a ribbon button hands its command: the button's tag, and the check state that the
    /// command sets when it has handled the query.
    /// </summary>
    public interface ICheckableCommandParameter
    {
        object Tag { get; }

        bool IsChecked { get; set; }

        bool Handled { get; set; }
    }

    /// <summary>
    /// The parameter that a checkable ribbon button hands its command, holding the button's tag.
    /// </summary>
    public class CheckableCommandParameter : ICheckableCommandParameter
    {
        public CheckableCommandParameter(object tag)
        {
            Tag = tag;
        }

        public object Tag { get; }

        public bool IsChecked { get; set; }

        public bool Handled { get; set; }
    }
}
