/*
 * Sends help requests from both the title-bar help button and the F1 key to the shared
 * HelpBtnClicked handler, and leaves every other key to normal form processing; the layout comes
 * from InitializeComponent.
 */
using System.ComponentModel;
using System.Windows.Forms;


using DevComponents.DotNetBar;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    public partial class ReceipeMemoryCardDriveDialog : Form
    {
        public bool isStartFromReceipeSettingDialog = true;
        public ReceipeMemoryCardDriveDialog()
        {
            this.InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool processCmdKeyRet = true;
            if (keyData == Keys.F1)
            {
                // The event args are null here, so the handler must accept null; processCmdKeyRet
                // stays true, so F1 never reaches the focused control.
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
