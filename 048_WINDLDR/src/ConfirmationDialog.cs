using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;

namespace WINDLDR
{
    /// <summary>
    /// Import: some subroutine or user-defined macro numbers to import are taken in this project;
    /// the number each program gets can be changed here (a program imported under a taken number
    /// replaces the one there).
    /// </summary>
    public class ConfirmationDialog : Form
    {
        private readonly DataGridView grdPrograms = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly List<ProgramInfo> programInfo;

        public ConfirmationDialog(ILadder ladder, List<ProgramInfo> programInfo)
        {
            this.programInfo = programInfo;

            grdPrograms.SetBounds(10, 10, 420, 240);
            grdPrograms.AllowUserToAddRows = false;
            grdPrograms.AllowUserToDeleteRows = false;
            grdPrograms.RowHeadersVisible = false;
            grdPrograms.Columns.Add("Type", "Type");
            grdPrograms.Columns.Add("Name", "Name");
            grdPrograms.Columns.Add("OldNumber", "Number");
            grdPrograms.Columns.Add("NewNumber", "New Number");
            grdPrograms.Columns[0].ReadOnly = true;
            grdPrograms.Columns[1].ReadOnly = true;
            grdPrograms.Columns[2].ReadOnly = true;
            foreach (ProgramInfo info in programInfo)
            {
                int row = grdPrograms.Rows.Add(info.Type, info.Name, info.OldNumber, info.NewNumber);
                grdPrograms.Rows[row].ReadOnly = info.Type == ProgramInfo.Types.MainProgram;
            }
            btnOK.Text = "OK";
            btnOK.SetBounds(260, 260, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(350, 260, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Confirm Program Numbers";
            ClientSize = new System.Drawing.Size(440, 295);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { grdPrograms, btnOK, btnCancel });
        }

        /// <summary>
        /// The programs with the numbers entered (a number that is not a whole number keeps the
        /// one it had).
        /// </summary>
        public List<ProgramInfo> GetProgramInfo()
        {
            for (int index = 0; index < programInfo.Count; index++)
            {
                int number;
                if (int.TryParse(System.Convert.ToString(grdPrograms.Rows[index].Cells[3].Value), out number))
                {
                    programInfo[index].NewNumber = number;
                }
            }
            return programInfo;
        }
    }
}
