/*
 * Hosts a headed column of print-content checkboxes that other code reads through public fields.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    public partial class PrinterProjectSettingPage : UserControl
    {
        public PrinterProjectSettingPage()
        {
            // Creates and positions every checkbox; the public fields stay null until this runs.
            InitializeComponent();
        }
    }
}
