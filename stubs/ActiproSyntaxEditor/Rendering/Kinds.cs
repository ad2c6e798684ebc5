// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
namespace ActiproSoftware.Windows.Controls.Rendering
{
    /// <summary>
    /// How a line is drawn.
    /// </summary>
    public enum LineKind
    {
        None,
        Solid,
        Dot,
        Dash,
        Wave,
    }

    /// <summary>
    /// How thick a line is drawn.
    /// </summary>
    public enum LineWeight
    {
        Thin,
        Bold,
    }

    /// <summary>
    /// How the corners of a border are drawn.
    /// </summary>
    public enum CornerKind
    {
        Square,
        Round,
    }
}
