using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of one object (function area settings, print settings, operands, subroutine
    /// information) edited in a property grid: the plainest form of the settings dialogs
    /// dialogManager opens. The grid writes to the object itself, so the caller keeps it only on OK.
    /// </summary>
    public class SettingsEditDialog : Form
    {
        private readonly PropertyGrid grid = new PropertyGrid();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public SettingsEditDialog(string title, object settings)
        {
            grid.SetBounds(10, 10, 420, 360);
            grid.SelectedObject = settings;
            btnOK.Text = "OK";
            btnOK.SetBounds(260, 380, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(350, 380, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = title;
            ClientSize = new System.Drawing.Size(440, 415);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { grid, btnOK, btnCancel });
        }

        /// <summary>
        /// Raised for each value changed in the grid.
        /// </summary>
        public event PropertyValueChangedEventHandler SettingChanged
        {
            add { grid.PropertyValueChanged += value; }
            remove { grid.PropertyValueChanged -= value; }
        }

        /// <summary>
        /// Shows the edited object again after it changed outside the grid (a monitor refresh).
        /// </summary>
        public void RefreshSettings()
        {
            grid.Refresh();
        }
    }
}
