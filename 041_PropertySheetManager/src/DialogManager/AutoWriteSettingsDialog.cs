/*
 * Lets the user set the three recipe auto-write triggers kept in the ladder's AutoWriteSettings.
 * The constructor reads each trigger's on flag, start block and end block into parallel
 * three-element arrays, indexed 0 for power on, 1 for data error and 2 for running. It builds one
 * check box and two number boxes for each index, and BtnOK_Click writes the same indexes back.
 * Cancel closes the dialog without writing anything.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Functions;

namespace DialogManager
{
    /// <summary>
    /// When the PLC writes recipe blocks by itself: at power on, on a data error and while
    /// running, each with the range of blocks written (the program's AutoWriteSettings).
    /// </summary>
    public class AutoWriteSettingsDialog : Form
    {
        private readonly ILadder ladder;
        /// <summary>
        /// These three arrays hold one row of controls per index, in the same order as the arrays
        /// built in the constructor.
        /// </summary>
        private readonly CheckBox[] chkTriggers = new CheckBox[3];
        private readonly NumericUpDown[] numStart = new NumericUpDown[3];
        private readonly NumericUpDown[] numEnd = new NumericUpDown[3];

        public AutoWriteSettingsDialog(ILadder ladder)
        {
            this.ladder = ladder;
            Text = "Auto Write Settings";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var autoWrite = ((Ladder)ladder).AutoWriteSettings;
            bool[] isOn = { autoWrite.IsPLCPoweredOn, autoWrite.IsDataError, autoWrite.IsPLCRunning };
            int[] start = { autoWrite.PlcPoweredStartNo, autoWrite.DataErrorStartNo, autoWrite.PlcRunningStartNo };
            int[] end = { autoWrite.PlcPoweredEndtNo, autoWrite.DataErrorEndNo, autoWrite.PlcRunningEndNo };
            string[] names = { "When the PLC is powered on", "On a data error", "While the PLC is running" };
            // The maximum is floored at 1 so that the number boxes never get a Maximum below their
            // Minimum, even when the PLC type reports no recipes.
            int maxBlock = Math.Max(1, PLC.GetMaxSupportedRecipes(GlobalFunctions.PLCType));

            TableLayoutPanel layout = new TableLayoutPanel() { ColumnCount = 3, AutoSize = true, Padding = new Padding(12) };
            for (int i = 0; i < 3; i++)
            {
                chkTriggers[i] = new CheckBox() { Text = names[i], AutoSize = true, Checked = isOn[i] };
                // The stored number is clamped into 1..maxBlock because NumericUpDown throws when
                // Value is outside its range. With maxBlock 50, a stored 0 shows as 1 and a stored
                // 80 shows as 50. Minimum and Maximum are assigned before Value for the same
                // reason.
                numStart[i] = new NumericUpDown() { Minimum = 1, Maximum = maxBlock, Width = 60, Value = Math.Min(maxBlock, Math.Max(1, start[i])) };
                numEnd[i] = new NumericUpDown() { Minimum = 1, Maximum = maxBlock, Width = 60, Value = Math.Min(maxBlock, Math.Max(1, end[i])) };
                // With three columns, each pass of the loop fills one row. The OK and Cancel
                // buttons added after the loop land in the first two cells of a fourth row.
                layout.Controls.Add(chkTriggers[i]);
                layout.Controls.Add(numStart[i]);
                layout.Controls.Add(numEnd[i]);
            }
            Button btnOK = new Button() { Text = "OK" };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            layout.Controls.Add(btnOK);
            layout.Controls.Add(btnCancel);
            Controls.Add(layout);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Every trigger is written back whether it is checked or not, so an unchecked trigger
            // still keeps the block range shown. OK has no DialogResult of its own, so setting it
            // here is what closes the dialog.
            var autoWrite = ((Ladder)ladder).AutoWriteSettings;
            autoWrite.IsPLCPoweredOn = chkTriggers[0].Checked;
            autoWrite.PlcPoweredStartNo = (int)numStart[0].Value;
            autoWrite.PlcPoweredEndtNo = (int)numEnd[0].Value;
            autoWrite.IsDataError = chkTriggers[1].Checked;
            autoWrite.DataErrorStartNo = (int)numStart[1].Value;
            autoWrite.DataErrorEndNo = (int)numEnd[1].Value;
            autoWrite.IsPLCRunning = chkTriggers[2].Checked;
            autoWrite.PlcRunningStartNo = (int)numStart[2].Value;
            autoWrite.PlcRunningEndNo = (int)numEnd[2].Value;
            DialogResult = DialogResult.OK;
        }
    }
}
