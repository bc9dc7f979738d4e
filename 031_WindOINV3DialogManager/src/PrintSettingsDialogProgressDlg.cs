/*
 * Constructs the printing progress window, whose bar and label are public fields.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class PrintSettingsDialogProgressDlg : Form
    {
        public PrintSettingsDialogProgressDlg()
        {
            InitializeComponent();
        }
    }
}
