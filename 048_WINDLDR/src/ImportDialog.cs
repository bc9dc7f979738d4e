/*
 * Shows the programs of another project as a checked list, with every entry ticked at first, and
 * returns the ticked ones once the user confirms. Entries are added in the order of the given
 * list, which lets a checked position map straight back to its ProgramInfo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WINDLDR
{
    /// <summary>
    /// Import: the programs of the other project (main program, subroutines, user-defined macros),
    /// each with a check box; the checked ones are imported (MainController.ImportProgram).
    /// </summary>
    public class ImportDialog : Form
    {
        private readonly CheckedListBox lstPrograms = new CheckedListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly List<ProgramInfo> programInfo;

        public ImportDialog(List<ProgramInfo> programInfo)
        {
            this.programInfo = programInfo;

            lstPrograms.SetBounds(10, 10, 360, 240);
            lstPrograms.CheckOnClick = true;
            foreach (ProgramInfo info in programInfo)
            {
                // The main program gets a fixed label. Any other entry joins its type, old number
                // and name with spaces: type text T, number 3 and name Init give "T 3 Init".
                lstPrograms.Items.Add(info.Type == ProgramInfo.Types.MainProgram ? "Main Program" : info.Type + " " + info.OldNumber + " " + info.Name, true);
            }
            btnOK.Text = "OK";
            btnOK.SetBounds(200, 260, 80, 25);
            // With DialogResult set on the buttons, a click closes a modal ShowDialog with that
            // result. Enter and Esc reach the buttons through AcceptButton and CancelButton.
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(290, 260, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Import";
            ClientSize = new System.Drawing.Size(380, 295);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstPrograms, btnOK, btnCancel });
        }

        /// <summary>
        /// The programs checked.
        /// </summary>
        public List<ProgramInfo> GetProgramInfo()
        {
            // CheckedIndices come in ascending order, so the result keeps the input order. When
            // nothing is checked, the result is an empty list.
            return lstPrograms.CheckedIndices.Cast<int>().Select(index => programInfo[index]).ToList();
        }
    }
}
