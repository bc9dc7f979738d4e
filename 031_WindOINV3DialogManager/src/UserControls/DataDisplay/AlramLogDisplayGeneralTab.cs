/*
 * A user control whose only behavior is building its alarm log settings controls.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    public partial class AlramLogDisplayGeneralTab : UserControl
    {
        public AlramLogDisplayGeneralTab()
        {
            // Creates and lays out every child control; the public control fields stay null until
            // this runs.
            InitializeComponent();
        }
    }
}
