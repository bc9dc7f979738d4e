/*
 * User control whose controls are all built by the designer setup.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public partial class AlarmLogDisplayFormatTabPage : UserControl
    {
        public AlarmLogDisplayFormatTabPage()
        {
            // Every public control field stays null until this call creates it.
            InitializeComponent();
        }
    }
}
