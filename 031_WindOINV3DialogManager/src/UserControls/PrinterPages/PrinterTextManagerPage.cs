/*
 * Hosts designer-built labels, a hidden check box and a text-group grid with check boxes.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    public partial class PrinterTextManagerPage : UserControl
    {
        public PrinterTextManagerPage()
        {
            InitializeComponent();
        }
    }
}
