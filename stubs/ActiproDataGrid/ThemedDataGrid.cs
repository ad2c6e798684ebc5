// Stand-in for the ActiproSoftware data grid (ActiproSoftware.Windows.Controls.DataGrid).
namespace ActiproSoftware.Windows.Controls.DataGrid
{
    /// <summary>
    /// A data grid drawn in the application's theme; a plain WPF data grid here.
    /// </summary>
    public class ThemedDataGrid : System.Windows.Controls.DataGrid
    {
    }
}
