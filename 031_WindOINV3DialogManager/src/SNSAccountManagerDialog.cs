/*
 * A dialog with a read-only account grid and toolbar buttons, whose title-bar help button and F1
 * key both go to the imported HelpBtnClicked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    public partial class SNSAccountManagerDialog : Form
    {
        public SNSAccountManagerDialog()
        {
            InitializeComponent();

            // HelpButton is enabled in the designer, so this hooks its click.
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        #region Handle Keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool returnVal = true;
            // F1 is consumed here, so the base form never sees it.
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                // Other keys fall through to normal handling.
                returnVal = base.ProcessCmdKey(ref msg, keyData);
            }
            return (returnVal);
        }
        #endregion
    }
}
