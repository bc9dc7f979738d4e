/*
 * Dialog form that sends both its title-bar help button and the F1 key to the shared
 * HelpBtnClicked handler, while every other command key gets the normal form handling.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class FindReplaceDialog : Form
    {
        public FindReplaceDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
        }
		
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool ret = true;
            // F1 returns true, marking the key as handled so base processing is skipped; the
            // handler receives null instead of CancelEventArgs.
            if (keyData == Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                ret = base.ProcessCmdKey(ref msg, keyData);
            }
			
            return ret;
        }
    }
}
