/*
 * A user control that lays out a reference device box with a "..." button, line type and size
 * lists, and a line color picker, exposing these publicly while nothing here fills or handles
 * them.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WindOINV3.DialogManager
{
    public partial class LineChartPropertiesPenDeviceTabPage : UserControl
    {
        public LineChartPropertiesPenDeviceTabPage()
        {
            InitializeComponent();
        }
    }
}
