/*
 * Builds the data copy form from its designer layout and sends title-bar help clicks to a shared
 * handler.
 */
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public partial class DataCopyDialog : System.Windows.Forms.Form
    {
        public DataCopyDialog()
        {
            InitializeComponent();
            // Fires because the designer sets HelpButton to true.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }
    }
}
