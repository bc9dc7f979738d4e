/*
 * Printer settings tab with a form combo box and a reverse-mode checkbox, all created and placed
 * by InitializeComponent.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public partial class PrinterTab : UserControl
    {
        public PrinterTab()
        {
            InitializeComponent();
        }
    }
}
