/*
 * Hosts designer-built controls for X- and Y-axis label font, text, text ID and color.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class CommonLabelPropertiesTabPage : UserControl
    {
        public CommonLabelPropertiesTabPage()
        {
            InitializeComponent();
        }
    }
}
