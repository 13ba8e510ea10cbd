using System.Windows.Forms;

namespace ManagementToolbox.Components
{
    /// <summary>
    /// DataGridView drawn double-buffered, so large grids scroll and refresh without flicker.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        public CustomDataGridView()
        {
            DoubleBuffered = true;
        }
    }
}
