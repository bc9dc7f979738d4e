/*
 * This dialog asks for a replacement subroutine number and stays open until the number entered is
 * free in the ladder or the user cancels. The OK button has no DialogResult of its own, so both
 * the click and the Enter key (through AcceptButton) go through Accept, and Accept is the only
 * place that sets OK. After OK, the caller reads SelectedSubroutineNumber.
 */
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;

namespace WINDLDR
{
    /// <summary>
    /// Import of a subroutine whose number is taken in this project: says so and asks for another
    /// number, which must be free (MainController import of subroutine files).
    /// </summary>
    public class ErrorMessageDialogForSubroutine : Form
    {
        private readonly Label lblMessage = new Label();
        private readonly NumericUpDown numSubroutine = new NumericUpDown();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// The ladder is used only to check whether a number is free, once for each press of OK.
        /// </summary>
        private readonly ILadder ladder;

        public ErrorMessageDialogForSubroutine(ILadder ladder, int subroutineNumber)
        {
            this.ladder = ladder;

            lblMessage.SetBounds(10, 10, 300, 36);
            lblMessage.Text = string.Format("Subroutine number {0} is already used. Enter another number.", subroutineNumber);
            numSubroutine.SetBounds(10, 50, 120, 21);
            numSubroutine.Minimum = 0;
            // Because the maximum is int.MaxValue, the decimal Value always fits the int cast in
            // SelectedSubroutineNumber.
            numSubroutine.Maximum = int.MaxValue;
            // Setting Value below Minimum would throw an exception, so a negative starting number
            // is clamped first; for example, -3 appears as 0.
            numSubroutine.Value = subroutineNumber < 0 ? 0 : subroutineNumber;
            btnOK.Text = "OK";
            btnOK.SetBounds(140, 85, 80, 25);
            btnOK.Click += (s, e) => Accept();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(230, 85, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Import Subroutine";
            ClientSize = new System.Drawing.Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblMessage, numSubroutine, btnOK, btnCancel });
        }

        /// <summary>
        /// The number entered.
        /// </summary>
        public int SelectedSubroutineNumber
        {
            get { return (int)numSubroutine.Value; }
        }

        private void Accept()
        {
            // When the number is taken, the message names the number just tried and the form stays
            // open, so the user can try again or cancel.
            if (!ladder.IsSubroutineNumberAvailable(SelectedSubroutineNumber))
            {
                lblMessage.Text = string.Format("Subroutine number {0} is already used. Enter another number.", SelectedSubroutineNumber);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
