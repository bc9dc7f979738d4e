/*
 * Builds the rotation dialog's controls, then sends title-bar help clicks to the same shared help
 * handler that F1 calls.
 */
namespace WindOINV3.DialogManager
{
    using global::WindOINV3.CDC;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class PictureDisplayDynamicRotationDialog : global::System.Windows.Forms.Form
    {
        public PictureDisplayDynamicRotationDialog()
        {
            this.InitializeComponent();
            // The help button shows in the title bar because the form sets HelpButton with both
            // minimize and maximize boxes off.
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(WindOINV3.CDC.Helper.HelpBtnClicked);
        }
    }
}
