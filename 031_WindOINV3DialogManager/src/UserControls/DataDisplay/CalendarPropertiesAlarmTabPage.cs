/*
 * A user control whose constructor builds the alarm ON/OFF time and report device address inputs.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public partial class CalendarPropertiesAlarmTabPage : UserControl
    {
        public CalendarPropertiesAlarmTabPage()
        {
            // The public child control fields stay null until this call creates and places them.
            InitializeComponent();
        }
    }
}
