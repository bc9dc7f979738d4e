/*
 * Edits the first data register and first internal relay of a temperature module. Both values pass
 * through two static fields that every instance shares. OpenDialog copies those fields into the
 * text boxes, uses the given default when the data register field is empty, and titles the window
 * with the slot number. The OK handler converts both entries into allocation number form and
 * validates them. It writes both back to the static fields and closes only when both entries pass.
 * If either fails, it shows an error and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of a temperature (PID) module in its plainest form: the first data register and
    /// internal relay its blocks use. DataRegisterValue and InternalRelayValue carry them in and
    /// out (the caller sets them before OpenDialog and reads them after OK).
    /// </summary>
    public class TemperatureModuleDialog : Form
    {
        /// <summary>
        /// Static, so a value stays from one opening to the next and across all instances. A new
        /// module shows the last module's values unless the caller resets them.
        /// </summary>
        public static string DataRegisterValue = string.Empty;
        public static string InternalRelayValue = string.Empty;

        private readonly ITagProvider tagManager;
        private readonly TextBox txtDataRegister = new TextBox() { Width = 120 };
        private readonly TextBox txtInternalRelay = new TextBox() { Width = 120 };

        public TemperatureModuleDialog(ITagProvider tagManager)
        {
            this.tagManager = tagManager;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // Grows and shrinks the form to fit the layout panel.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Controls fill the two columns row by row. Each label sits left of its text box, and
            // OK and Cancel share the last row.
            TableLayoutPanel layout = new TableLayoutPanel() { ColumnCount = 2, AutoSize = true, Padding = new Padding(12) };
            layout.Controls.Add(new Label() { Text = "Start data register", AutoSize = true });
            layout.Controls.Add(txtDataRegister);
            layout.Controls.Add(new Label() { Text = "Start internal relay", AutoSize = true });
            layout.Controls.Add(txtInternalRelay);
            // No DialogResult, so a click doesn't close the dialog. BtnOK_Click sets OK only after
            // validation passes.
            Button btnOK = new Button() { Text = "OK" };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            layout.Controls.Add(btnOK);
            layout.Controls.Add(btnCancel);
            Controls.Add(layout);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Shows the start devices of the module in a line and slot; true on OK. An empty start
        /// data register starts from defaultDataRegister.
        /// </summary>
        public bool OpenDialog(ITemperatureModuleBlocks blocks, ref MicroSmartExpansionModuleType moduleType, int lineIndex, int slotNo,
            string defaultDataRegister, ref FC6AExpansionModuleTerminalType terminalType)
        {
            Text = string.Format("Temperature module (Slot {0})", slotNo);
            // A null or empty stored value falls back to defaultDataRegister. The internal relay
            // has no fallback.
            txtDataRegister.Text = string.IsNullOrEmpty(DataRegisterValue) ? defaultDataRegister : DataRegisterValue;
            txtInternalRelay.Text = InternalRelayValue;
            // True only when BtnOK_Click accepted both entries.
            return ShowDialog() == DialogResult.OK;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The converted strings, not the typed text, are checked and stored.
            string dataRegister = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtDataRegister.Text.Trim());
            string internalRelay = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(txtInternalRelay.Text.Trim());
            // If either address fails, the static fields keep their old values and the dialog
            // stays open.
            if (!GlobalFunctions.IsValidAllocationNumber(dataRegister) || !GlobalFunctions.IsValidAllocationNumber(internalRelay))
            {
                MessageBox.Show(this, "Enter a valid device address.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataRegisterValue = dataRegister;
            InternalRelayValue = internalRelay;
            DialogResult = DialogResult.OK;
        }
    }
}
