// Stand-in for the WPF Toolkit (WPFToolkit.dll), which no package registry here serves. It holds
// only what alsaTor uses: a DataGrid that is WPF's own System.Windows.Controls.DataGrid, and the
// row details mode, handed on to that grid's own property.
namespace Microsoft.Windows.Controls
{
    public enum DataGridRowDetailsVisibilityMode
    {
        Collapsed = System.Windows.Controls.DataGridRowDetailsVisibilityMode.Collapsed,
        Visible = System.Windows.Controls.DataGridRowDetailsVisibilityMode.Visible,
        VisibleWhenSelected = System.Windows.Controls.DataGridRowDetailsVisibilityMode.VisibleWhenSelected
    }

    public class DataGrid : System.Windows.Controls.DataGrid
    {
        public new DataGridRowDetailsVisibilityMode RowDetailsVisibilityMode
        {
            get { return (DataGridRowDetailsVisibilityMode)base.RowDetailsVisibilityMode; }
            set { base.RowDetailsVisibilityMode = (System.Windows.Controls.DataGridRowDetailsVisibilityMode)value; }
        }
    }
}
