using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using System.ComponentModel;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// This class is to arrange the position of all components in the Individual Setting
    /// </summary>
    public partial class IndividualSetting : Form
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IndividualSetting()
        {
            InitializeComponent();
            // The title-bar Help button and F1 share this help handler.
            this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked.Invoke);
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Process Command Keys
        /// </summary>
        /// <param name="msg">System.Windows.Forms.Message</param>
        /// <param name="keyData">System.Windows.Forms.Keys</param>
        /// <returns>bool</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool ret = true;
            // F1 goes through the same help handler as the title-bar Help button and returns true,
            // so the key is not passed on. Here the handler receives null event arguments.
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
        #endregion
    }
}
