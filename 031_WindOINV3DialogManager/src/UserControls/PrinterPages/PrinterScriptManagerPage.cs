/*
 * Hosts designer-built controls: a heading label and Basic/Advanced radio-style check boxes.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    public partial class PrinterScriptManagerPage : UserControl
    {
        public PrinterScriptManagerPage()
        {
            InitializeComponent();
        }
    }
}
