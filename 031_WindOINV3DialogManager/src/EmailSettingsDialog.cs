/*
 * Builds the e-mail settings form and sends both the title-bar help button and F1 to the same
 * HelpBtnClicked handler.
 */
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
  public partial class EmailSettingsDialog : Form
  {
    public EmailSettingsDialog()
    {
      InitializeComponent();

      // Register HelpBtnClicked
      this.HelpButtonClicked += HelpBtnClicked.Invoke;
    }
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      bool iProcessCmdKey = true;
      string strControlName = this.ActiveControl.Name;

      // F1 returns true without reaching the base, so no other handling sees it.
      if (keyData == Keys.F1)
      {
        HelpBtnClicked.Invoke(this, null);
      }
      else
      {
        iProcessCmdKey = base.ProcessCmdKey(ref msg, keyData);
      }

      return iProcessCmdKey;
    }
  }
}
