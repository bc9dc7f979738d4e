/*
 * Builds a two-list picker. The left list holds the tag names of one symbol table, and the right
 * list is the caller's own ListBox. Adding that ListBox to this form moves it here, and this form
 * sets its size and position. The arrow buttons move entries between the lists. OK copies the
 * right list's items as strings, and the byte count, into the two public fields. Cancel never
 * writes those fields. LoadSymbol fills the right list and the spinner from earlier values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;

namespace DialogManager
{
    /// <summary>
    /// Communication data source dialog: the data a communication instruction sends, picked from
    /// the tags of one symbol table into the list box the caller hands in, with the number of bytes.
    /// On OK, numberOfbytes and listOfSelectedString hold what was set.
    /// </summary>
    public class Source : Form
    {
        /// <summary>
        /// Written on OK. LoadSymbol also reads it to set the spinner, so the caller sets it before
        /// calling LoadSymbol.
        /// </summary>
        public int numberOfbytes;
        public List<string> listOfSelectedString = new List<string>();

        private readonly ListBox lstSymbols;
        private readonly ListBox lstTags = new ListBox();
        private readonly NumericUpDown numBytes = new NumericUpDown();

        public Source(ListBox lstSymbols, int cursorType, ITagProvider tagManager, int symbolTableID)
        {
            this.lstSymbols = lstSymbols;

            lstTags.SetBounds(10, 10, 180, 250);
            // The caller's list box is moved and resized here, because it becomes a child of this
            // form.
            lstSymbols.SetBounds(250, 10, 180, 250);
            Button btnAdd = new Button();
            btnAdd.Text = ">";
            btnAdd.SetBounds(200, 100, 40, 25);
            // Appends the selected tag without checking for duplicates, so the same tag can appear
            // twice.
            btnAdd.Click += (s, e) => { if (lstTags.SelectedItem != null) lstSymbols.Items.Add(lstTags.SelectedItem); };
            Button btnRemove = new Button();
            btnRemove.Text = "<";
            btnRemove.SetBounds(200, 135, 40, 25);
            // Removes only the selected entry. With nothing selected the index is -1 and nothing
            // happens.
            btnRemove.Click += (s, e) => { if (lstSymbols.SelectedIndex >= 0) lstSymbols.Items.RemoveAt(lstSymbols.SelectedIndex); };
            Label lblBytes = new Label();
            lblBytes.Text = "Bytes";
            lblBytes.SetBounds(10, 272, 60, 20);
            numBytes.SetBounds(70, 270, 80, 20);
            // The minimum stays at the NumericUpDown default of 0, so the count ranges from 0 to
            // 65535.
            numBytes.Maximum = 65535;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(260, 270, 80, 25);
            btnOK.Click += (s, e) =>
            {
                numberOfbytes = (int)numBytes.Value;
                listOfSelectedString.Clear();
                // Each item becomes a string through ToString, whether it came from the add button
                // or from LoadSymbol.
                foreach (object item in lstSymbols.Items)
                    listOfSelectedString.Add(item.ToString());
                DialogResult = DialogResult.OK;
                Close();
            };
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(350, 270, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            ClientSize = new System.Drawing.Size(440, 305);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstTags, lstSymbols, btnAdd, btnRemove, lblBytes, numBytes, btnOK, btnCancel });

            // With no tag manager, or no table for the ID, the tag list stays empty.
            ISymbolTable symbolTable = tagManager == null ? null : tagManager.GetSymbolTable(symbolTableID);
            if (symbolTable != null)
                foreach (ISymbol symbol in symbolTable.GetSymbolList())
                    lstTags.Items.Add(symbol.GetTagName());
        }

        /// <summary>
        /// Shows the data already chosen and its byte count (set numberOfbytes first).
        /// </summary>
        public void LoadSymbol(List<string> symbols)
        {
            lstSymbols.Items.Clear();
            foreach (string symbol in symbols)
                lstSymbols.Items.Add(symbol);
            // Clamps the count to the spinner's range, because NumericUpDown throws when Value is
            // set outside it. For example, -5 becomes 0 and 70000 becomes 65535.
            numBytes.Value = Math.Min(Math.Max(numberOfbytes, 0), (int)numBytes.Maximum);
        }
    }
}
