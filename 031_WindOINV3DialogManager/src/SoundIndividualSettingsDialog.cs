/*
 * Dialog whose controls and layout are built by InitializeComponent; the constructor and the F1
 * key both route to the shared help handler, and Dispose releases the components container.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System.ComponentModel;

namespace WindOINV3.DialogManager
{
    public partial class SoundIndividualSettingsDialog : Form
    {
        public SoundIndividualSettingsDialog()
        {
            InitializeComponent();

            // for help
            this.HelpButtonClicked += new CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool returnValue = true;

            if (keyData == Keys.F1)
            {
                // F1 calls the help handler directly with null event args, and returnValue stays
                // true so WinForms treats the key as handled.
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                // Keys other than F1 keep normal form handling.
                returnValue = base.ProcessCmdKey(ref msg, keyData);
            }

            return returnValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
