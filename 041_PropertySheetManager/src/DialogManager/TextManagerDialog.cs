/*
 * Loads the program's text list into a grid of number and text, stripping the trailing NULs from
 * each text. The user can edit the grid only when isEditable is true. On OK, Accept rebuilds a
 * sorted map from the grid rows and compares it with the list read at construction. The program's
 * list is cleared and refilled, and IsModified set, only when the count differs or any number is
 * new or has different text. That comparison ignores trailing NULs in the old texts.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Text manager: the program's text list (text number and text, shown without the NUL the
    /// table ends each text with), one a row. On OK the list is written back to the program when
    /// it was changed, and IsModified tells so.
    /// </summary>
    public class TextManagerDialog : Form
    {
        private readonly DataGridView grdTexts = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly IProgramEditor programEditor;
        /// <summary>
        /// The list as read when the dialog opened. Accept compares the grid against it. It is
        /// empty when there is no editor or text list.
        /// </summary>
        private readonly SortedDictionary<int, string> texts;

        public TextManagerDialog(bool isEditable, IProgramEditor programEditor)
        {
            this.programEditor = programEditor;
            texts = programEditor == null || programEditor.TextList == null ? new SortedDictionary<int, string>() : programEditor.TextList.GetTextList();

            grdTexts.SetBounds(10, 10, 460, 300);
            // In read-only mode, adding and deleting rows are also turned off.
            grdTexts.AllowUserToAddRows = isEditable;
            grdTexts.AllowUserToDeleteRows = isEditable;
            grdTexts.ReadOnly = !isEditable;
            grdTexts.Columns.Add("No", "No.");
            grdTexts.Columns.Add("Text", "Text");
            grdTexts.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (KeyValuePair<int, string> text in texts)
            {
                // Only trailing NULs are removed. For example, "ABC\0\0" is shown as "ABC".
                grdTexts.Rows.Add(text.Key, text.Value.TrimEnd('\0'));
            }

            btnOK.Text = "OK";
            btnOK.SetBounds(300, 320, 80, 25);
            // OK goes through Accept instead of a DialogResult, so the list can be written before
            // the form closes.
            btnOK.Click += (s, e) => Accept();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(390, 320, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Text Manager";
            ClientSize = new System.Drawing.Size(480, 355);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { grdTexts, btnOK, btnCancel });
        }

        /// <summary>
        /// Whether OK wrote a changed text list to the program.
        /// </summary>
        public bool IsModified { get; private set; }

        private void Accept()
        {
            SortedDictionary<int, string> newTexts = new SortedDictionary<int, string>();
            foreach (DataGridViewRow row in grdTexts.Rows)
            {
                int number;
                // Skips the empty placeholder row, rows with no number, and numbers that aren't
                // integers such as "1a". The text of a skipped row is dropped.
                if (row.IsNewRow || row.Cells[0].Value == null || !int.TryParse(row.Cells[0].Value.ToString(), out number))
                {
                    continue;
                }
                // If two rows share a number, the later row wins. An empty text cell becomes "".
                newTexts[number] = row.Cells[1].Value == null ? string.Empty : row.Cells[1].Value.ToString();
            }

            // A changed count alone marks a change, such as one row deleted.
            bool changed = newTexts.Count != texts.Count;
            foreach (KeyValuePair<int, string> text in newTexts)
            {
                string oldText;
                // The old text is trimmed the same way it was shown. For example, old "AB\0" and
                // grid "AB" count as unchanged.
                changed |= !texts.TryGetValue(text.Key, out oldText) || oldText.TrimEnd('\0') != text.Value;
            }
            if (changed && programEditor != null && programEditor.TextList != null)
            {
                // Clears the list, then adds the texts back in ascending number order as typed. No
                // NUL is appended here.
                programEditor.TextList.ClearAllTexts();
                foreach (KeyValuePair<int, string> text in newTexts)
                {
                    programEditor.TextList.AddText(text.Key, text.Value);
                }
                // Set only when the list was written. Without an editor, edits are dropped but the
                // dialog still closes with OK.
                IsModified = true;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
