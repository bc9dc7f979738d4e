using System.Windows.Forms;

namespace GartaVan.Controls.DataGridViewControlLib
{
    /// <summary>
    /// Text box column of the settings grids.
    /// </summary>
    public class DataGridViewTextBoxColumnEx : DataGridViewTextBoxColumn
    {
    }
}
