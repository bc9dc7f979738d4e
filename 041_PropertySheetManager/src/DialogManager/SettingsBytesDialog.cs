/*
 * Shows a byte array in a two-column grid, one row per byte with its index and two-digit hex
 * value, and copies the edited values back into that same array on OK. The Settings setter fills
 * the grid, so it has to be set before the dialog is shown. The OK handler parses every row before
 * it writes anything. A bad entry therefore leaves the array untouched and the dialog open.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A settings block of the function area settings in its plainest form: one row a byte, its
    /// value in hex. OK writes the values back into the array the dialog was given.
    /// </summary>
    public class SettingsBytesDialog : Form
    {
        private readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// The caller's array. OK copies values into it rather than replacing it, so the caller's
        /// own reference sees the edits.
        /// </summary>
        private byte[] settings;

        public SettingsBytesDialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(360, 480);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Byte", "Byte");
            grid.Columns.Add("Value", "Value (hex)");
            // Only the hex column can be edited. Rows can't be added or deleted, so the row count
            // stays equal to the array length.
            grid.Columns[0].ReadOnly = true;

            // DialogResult.None keeps the click from closing the form. BtnOK_Click sets OK only
            // after every row parses, and Enter reaches it through AcceptButton.
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.None };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The block shown; its bytes are changed in place on OK.
        /// </summary>
        protected byte[] Settings
        {
            get { return settings; }
            set
            {
                settings = value;
                grid.Rows.Clear();
                // A null array leaves the grid empty.
                for (int i = 0; settings != null && i < settings.Length; i++)
                {
                    // For example, the value 10 is shown as "0A" and 255 as "FF".
                    grid.Rows.Add(i.ToString(), settings[i].ToString("X2"));
                }
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            byte[] values = new byte[grid.Rows.Count];
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // An empty cell gives "", which fails to parse. "100" overflows a byte and also
                // fails. " ff " parses to 255, because HexNumber allows surrounding white space
                // but no "0x" prefix.
                if (!byte.TryParse(Convert.ToString(grid.Rows[i].Cells[1].Value), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out values[i]))
                {
                    MessageBox.Show(this, string.Format("Byte {0}: enter a value from 00 to FF.", i), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Moves the cursor to the bad cell. The return keeps the dialog open with the
                    // array unchanged.
                    grid.CurrentCell = grid.Rows[i].Cells[1];
                    return;
                }
            }
            if (settings != null)
            {
                // The copy is bounded by the shorter of the two lengths.
                Array.Copy(values, settings, Math.Min(values.Length, settings.Length));
            }
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
