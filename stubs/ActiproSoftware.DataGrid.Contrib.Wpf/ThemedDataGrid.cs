// Stand-in for the Actipro themed data grid: the plain WPF DataGrid under the name the views use.
using System.Windows.Controls;

namespace ActiproSoftware.Windows.Controls.DataGrid
{
    public class ThemedDataGrid : System.Windows.Controls.DataGrid
    {
    }
}
