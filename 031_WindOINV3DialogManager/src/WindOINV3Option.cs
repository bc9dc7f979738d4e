/*
 * Options dialog form that builds its controls, then sends both the title-bar help button and the
 * F1 key to the same HelpBtnClicked handler.
 */
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;
using System.ComponentModel;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// WindO/I-NV3 Options Dialog
    /// </summary>
    public partial class WindOINV3Option : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WindOINV3Option()
        {
            InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey
            (ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // F1 is reported as handled, so it goes no further; every other key is passed on to
            // the base form's processing.
            bool _Handled = true;
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                _Handled = base.ProcessCmdKey(ref msg, keyData);
            }
            return _Handled;
        }
    }
}
