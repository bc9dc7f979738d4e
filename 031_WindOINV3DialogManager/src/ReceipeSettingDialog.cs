/*
 * Sends both its title-bar help button and the F1 key to the shared HelpBtnClicked handler, and
 * leaves every other key to default form handling.
 */
using System.ComponentModel;
using System.Windows.Forms;


using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    public partial class ReceipeSettingDialog : Form
    {
        public ReceipeSettingDialog()
        {
            this.InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool processCmdKeyRet = true;
            if (keyData == Keys.F1)
            {
                // Unlike the help-button path, this passes null args; returning true marks F1 as
                // handled.
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                processCmdKeyRet = base.ProcessCmdKey(ref msg, keyData);
            }
            return processCmdKeyRet;
        }
    }
}
