/*
 * Lists the entries of two device-to-comment dictionaries in a grid, register entries first and
 * relay entries after, with only the comment column editable. On OK, BtnOK_Click walks every row
 * and looks its device up in the symbol table by allocation number. It sets the comment on the
 * symbol found, or adds a new entry for the device when there is none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;

namespace DialogManager
{
    /// <summary>
    /// Comments for the devices a module takes: one row a device with the comment proposed for
    /// it. On OK each comment is written to the symbol table (a device without a symbol gets one).
    /// </summary>
    public class DataRegisterAllocation : Form
    {
        private readonly ISymbolTable symbolTable;
        private readonly DataGridView grid = new DataGridView();

        public DataRegisterAllocation(ISymbolTable symbolTable, object registerRange, object relayRange,
            Dictionary<string, string> registerComments, Dictionary<string, string> relayComments)
        {
            this.symbolTable = symbolTable;
            Text = "Device Allocation";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(480, 420);
            ShowInTaskbar = false;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Device", "Device");
            grid.Columns.Add("Comment", "Comment");
            // The device cell is the key for the symbol lookup on OK, so it is not editable.
            grid.Columns[0].ReadOnly = true;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Rows are added in this order, so a device in both dictionaries gets two rows and its
            // relay row is written after its register row.
            foreach (Dictionary<string, string> comments in new[] { registerComments, relayComments })
            {
                // A null dictionary adds no rows rather than failing.
                if (comments == null)
                    continue;
                foreach (KeyValuePair<string, string> device in comments)
                    grid.Rows.Add(device.Key, device.Value);
            }

            Button btnOK = new Button() { Text = "OK" };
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

        private void BtnOK_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Convert.ToString turns a null cell value into an empty string, so a cleared
                // comment is written as empty.
                string device = Convert.ToString(row.Cells[0].Value);
                string comment = Convert.ToString(row.Cells[1].Value);
                ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(device);
                // With no symbol for the device, a new entry is added with an empty string as its
                // first argument.
                if (symbol == null)
                    symbolTable.Add(string.Empty, comment, device);
                else
                    symbol.SetComment(comment);
            }
            // Nothing reaches the symbol table before this loop, so Cancel leaves it unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
