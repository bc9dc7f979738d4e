/*
 * Forces single inputs or outputs on or off in the controller while monitoring, and lists the ones
 * forced now. Each button sends one command to the monitor manager, and the list is rebuilt from
 * the manager's ForceData. The list is rebuilt on the dialog's own actions and whenever the
 * manager raises UpdateForceIOTable. Operands are checked by TypedOperand before any force or
 * cross-reference call, so only input and output relays reach the manager. The handler is attached
 * in the constructor and removed on FormClosed, so the manager only calls back into an open form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Online > Forced Monitor (Force I/O) while monitoring: an input or output typed (or picked in the list) is forced
    /// on or off in the controller, released, or all released at once, through the monitor manager; forcing is
    /// suspended and restarted as the manager does it. The list shows the operands forced now (the manager's
    /// ForceData, kept up to date through its UpdateForceIOTable, which also closes this dialog when monitoring
    /// stops). Cross Reference shows where the operand is used, through the delegate the main controller hands in.
    /// The plainest form of the dialog the main controller opens.
    /// </summary>
    public class ForceIODialog : Form
    {
        private readonly ListView lvwForced = new ListView();
        private readonly Label lblOperand = new Label();
        private readonly TextBox txtOperand = new TextBox();
        private readonly Button btnForceOn = new Button();
        private readonly Button btnForceOff = new Button();
        private readonly Button btnRelease = new Button();
        private readonly Button btnReleaseAll = new Button();
        private readonly Button btnSuspend = new Button();
        private readonly Button btnRestart = new Button();
        private readonly Button btnCrossReference = new Button();
        private readonly Button btnClose = new Button();
        /// <summary>
        /// The manager holds the force table and runs every force, release, suspend and restart
        /// command this dialog sends.
        /// </summary>
        private readonly IMonitorSimulationManager monitorSimulationManager;
        /// <summary>
        /// May be null; ShowCrossReference then does nothing.
        /// </summary>
        private readonly DelShowCrossReferenceThruForceIO showCrossReference;

        public ForceIODialog(IMonitorSimulationManager monitorSimulationManager, DelShowCrossReferenceThruForceIO showCrossReference)
        {
            this.monitorSimulationManager = monitorSimulationManager;
            this.showCrossReference = showCrossReference;

            lvwForced.SetBounds(10, 10, 250, 250);
            lvwForced.View = View.Details;
            lvwForced.FullRowSelect = true;
            lvwForced.MultiSelect = false;
            lvwForced.HideSelection = false;
            lvwForced.Columns.Add("Operand", 110);
            lvwForced.Columns.Add("Status", 110);
            // Copies the picked row's operand into the text box, so the buttons act on it without
            // retyping.
            lvwForced.SelectedIndexChanged += (s, e) =>
            {
                if (lvwForced.SelectedItems.Count > 0)
                    txtOperand.Text = lvwForced.SelectedItems[0].Text;
            };
            lvwForced.DoubleClick += (s, e) => ShowCrossReference();
            lblOperand.Text = "Operand";
            lblOperand.SetBounds(270, 13, 80, 20);
            txtOperand.SetBounds(350, 10, 100, 20);
            Button[] buttons = { btnForceOn, btnForceOff, btnRelease, btnReleaseAll, btnSuspend, btnRestart, btnCrossReference };
            string[] captions = { "Force On", "Force Off", "Release", "Release All", "Suspend", "Restart", "Cross Reference" };
            // Lays the seven buttons out two to a row; the seventh, Cross Reference at index 6,
            // sits alone on the fourth row and is 185 wide to span both columns.
            for (int index = 0; index < buttons.Length; index++)
            {
                buttons[index].Text = captions[index];
                buttons[index].SetBounds(270 + (index % 2) * 95, 40 + (index / 2) * 30, index == 6 ? 185 : 90, 25);
            }
            btnForceOn.Click += (s, e) => Force(ForceStatus.ForceON);
            btnForceOff.Click += (s, e) => Force(ForceStatus.ForceOFF);
            btnRelease.Click += (s, e) => Force(ForceStatus.NoForce);
            // Release All takes no operand, so nothing is checked; the list is then rebuilt right
            // away.
            btnReleaseAll.Click += (s, e) =>
            {
                monitorSimulationManager.ForceAllRelease();
                FillList();
            };
            // Suspend and Restart report whether the controller accepted the command, and only a
            // refusal is shown.
            btnSuspend.Click += (s, e) => ShowResult(monitorSimulationManager.SuspendForce());
            btnRestart.Click += (s, e) => ShowResult(monitorSimulationManager.RestartForce());
            btnCrossReference.Click += (s, e) => ShowCrossReference();
            btnClose.Text = "Close";
            btnClose.SetBounds(365, 235, 90, 25);
            // Close is also the CancelButton, so Esc closes the dialog too, and both return OK.
            btnClose.DialogResult = DialogResult.OK;

            Text = "Force I/O";
            ClientSize = new System.Drawing.Size(465, 270);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lvwForced, lblOperand, txtOperand, btnClose });
            Controls.AddRange(buttons);
            // While the form is open, the manager's force changes rebuild the list; the handler is
            // detached on close.
            monitorSimulationManager.UpdateForceIOTable += UpdateForceIOTable;
            FormClosed += (s, e) => monitorSimulationManager.UpdateForceIOTable -= UpdateForceIOTable;
            FillList();
        }

        /// <summary>
        /// Called by the manager when an operand's force changed.
        /// </summary>
        private void UpdateForceIOTable(string operand)
        {
            // The manager may raise the event off the UI thread. The call is then re-posted to the
            // form's thread before the list is touched.
            if (InvokeRequired)
                BeginInvoke(new UpdateForceIODialog(UpdateForceIOTable), operand);
            else
                FillList();
        }

        private void FillList()
        {
            lvwForced.Items.Clear();
            // Only operands forced on or off are shown; NoForce entries are left out. ToList takes
            // a snapshot of ForceData before the rows are added.
            foreach (KeyValuePair<string, ForceStatus> forced in monitorSimulationManager.ForceData.Where(pair => pair.Value == ForceStatus.ForceON || pair.Value == ForceStatus.ForceOFF).ToList())
                lvwForced.Items.Add(new ListViewItem(new[] { forced.Key, forced.Value == ForceStatus.ForceON ? "Force On" : "Force Off" }));
        }

        /// <summary>
        /// The operand typed, as the monitor names it; null (and a message) for one that is no input or output.
        /// </summary>
        private string TypedOperand()
        {
            // Normalizes the typed text into the monitor's operand form; null means the text is no
            // operand the monitor knows.
            string operand = monitorSimulationManager.GetMonitorOperandString(txtOperand.Text.Trim());
            if (operand != null)
            {
                // Any other operand type, such as an internal relay or register, falls through to
                // the error message.
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operand);
                if (operandType == EnumOperandTypes.InputRelay || operandType == EnumOperandTypes.OutputRelay)
                    return operand;
            }
            XMLResourceManager resources = XMLResourceManager.Default;
            MessageBox.Show(this, resources.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), resources.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        /// <summary>
        /// NoForce releases the force on the operand; ForceON and ForceOFF set it.
        /// </summary>
        private void Force(ForceStatus forceStatus)
        {
            string operand = TypedOperand();
            if (operand == null)
                return;
            if (forceStatus == ForceStatus.ForceON)
                monitorSimulationManager.ForceOn(operand);
            else if (forceStatus == ForceStatus.ForceOFF)
                monitorSimulationManager.ForceOff(operand);
            else
                monitorSimulationManager.ForceRelease(operand);
        }

        private void ShowResult(bool accepted)
        {
            if (!accepted)
                MessageBox.Show(this, "The controller did not accept the command.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowCrossReference()
        {
            string operand = TypedOperand();
            // An operand is needed first; an invalid one shows the error and nothing is opened.
            if (operand != null && showCrossReference != null)
                showCrossReference(operand);
        }
    }
}
