/*
 * Constructs the print settings form from its designer layout.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class PrintSettingsDialog : Form
    {
        public PrintSettingsDialog()
        {
            InitializeComponent();
            // The title-bar help button reuses the handler that F1 calls.
            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }
    }
}
