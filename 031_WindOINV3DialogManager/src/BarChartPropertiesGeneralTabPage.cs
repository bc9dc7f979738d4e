/*
 * A user control whose constructor builds the bar chart settings controls for part name, chart
 * type, data type, origin, minimum, maximum and axis reversal.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class BarChartPropertiesGeneralTabPage : UserControl
    {
        public BarChartPropertiesGeneralTabPage()
        {
            // The public control fields stay null until this call creates and lays them out.
            InitializeComponent();
        }
    }
}
