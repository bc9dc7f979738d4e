using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Expansion modules of the controllers that configure them in a dialog, in their plainest
    /// form: a property grid over a copy of the program's expansion module information. OK hands
    /// the copy back through OpenDialog's info.
    /// </summary>
    public class ExpansionModulesMainDialog : Form
    {
        private readonly PropertyGrid grdSettings = new PropertyGrid();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public ExpansionModulesMainDialog()
        {
            grdSettings.SetBounds(10, 10, 400, 350);
            btnOK.Text = "OK";
            btnOK.SetBounds(240, 370, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(330, 370, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Expansion Modules";
            ClientSize = new System.Drawing.Size(420, 405);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { grdSettings, btnOK, btnCancel });
        }

        /// <summary>
        /// OK keeps the dialog open while the quantity of modules is outside 0 to the model's maximum.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            IExpansionModulesInfo copy = grdSettings.SelectedObject as IExpansionModulesInfo;
            int maximum = WindLDR.DataClasses.ExpansionModules.ExpansionModulesInfo.GetMaximumQuantityOfModules();
            if (DialogResult == DialogResult.OK && copy != null && (copy.QuantityOfModules < 0 || copy.QuantityOfModules > maximum))
            {
                MessageBox.Show(this, string.Format("The quantity of modules must be 0 to {0}.", maximum), Text);
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Shows the dialog over a copy of info; on OK info becomes the edited copy and true is
        /// returned.
        /// </summary>
        public bool OpenDialog(ref IExpansionModulesInfo info, ITagProvider tagProvider)
        {
            IExpansionModulesInfo copy = info == null ? null : info.DeepClone();
            grdSettings.SelectedObject = copy;
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            info = copy;
            return true;
        }
    }
}
