using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// An instruction's operands while monitoring (Return on the instruction): a timer or counter with its current
    /// value and preset, a bit device with its state, another device with its word value, each read from the
    /// controller through the monitor manager's read list; a value typed and Return pressed is written to the
    /// controller. The monitor's stop closes it (it listens to UpdateLadderView). The plainest form of the dialog
    /// the main controller opens.
    /// </summary>
    public class MonitorInstructionDialog : Form
    {
        private readonly IMonitorSimulationManager monitorSimulationManager;
        private readonly List<IMonitorOperand> operands = new List<IMonitorOperand>();
        private readonly List<TextBox> valueBoxes = new List<TextBox>();
        private readonly Timer readTimer = new Timer();
        private readonly Button btnClose = new Button();

        public MonitorInstructionDialog(string instructionName, IMonitorSimulationManager monitorSimulationManager, IRungElement rungElement)
        {
            this.monitorSimulationManager = monitorSimulationManager;
            for (int index = 0; index < rungElement.GetNoOfOperands(); index++)
            {
                // Constants and the instruction's own name are no devices the monitor reads.
                string operand = monitorSimulationManager.GetMonitorOperandString(rungElement.GetOperand(index).AllocationNumber);
                if (operand == null)
                    continue;
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operand);
                if (operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter)
                {
                    AddRow(operand + " Current", operand, MonitorTypes.CurrentValue);
                    AddRow(operand + " Preset", operand, MonitorTypes.PresetValue);
                }
                else
                {
                    AddRow(operand, operand, GlobalFunctions.IsBitDevice(operand) ? MonitorTypes.Bit : MonitorTypes.Word);
                }
            }
            Label lblHint = new Label();
            lblHint.Text = "Type a value and press Enter to write it.";
            lblHint.SetBounds(10, 15 + operands.Count * 30, 280, 20);
            btnClose.Text = "Close";
            btnClose.SetBounds(210, 40 + operands.Count * 30, 80, 25);
            btnClose.DialogResult = DialogResult.OK;

            Text = instructionName;
            ClientSize = new System.Drawing.Size(300, 75 + operands.Count * 30);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lblHint, btnClose });

            monitorSimulationManager.AddToReadMonitorList(operands, false);
            monitorSimulationManager.UpdateLadderView += ShowValues;
            readTimer.Interval = 200;
            readTimer.Tick += (s, e) => ShowValues();
            readTimer.Start();
            FormClosed += (s, e) =>
            {
                readTimer.Stop();
                monitorSimulationManager.UpdateLadderView -= ShowValues;
                monitorSimulationManager.RemoveFromReadMonitorList(operands, false);
            };
        }

        private void AddRow(string caption, string operand, int monitorType)
        {
            MonitorOperand monitorOperand = new MonitorOperand(operand);
            monitorOperand.MonitorType = monitorType;
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, 13 + operands.Count * 30, 120, 20);
            TextBox box = new TextBox();
            box.SetBounds(140, 10 + operands.Count * 30, 150, 20);
            box.Tag = false;
            box.KeyPress += (s, e) => box.Tag = true;
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    Write(monitorOperand, box);
                }
            };
            operands.Add(monitorOperand);
            valueBoxes.Add(box);
            Controls.Add(label);
            Controls.Add(box);
        }

        /// <summary>
        /// Writes the value typed to the controller; a value the operand can't take is refused with a message.
        /// </summary>
        private void Write(IMonitorOperand operand, TextBox box)
        {
            if (!monitorSimulationManager.WriteOperandNewValue(operand.OperandString, operand.MonitorType, box.Text.Trim(), true))
            {
                XMLResourceManager resources = XMLResourceManager.Default;
                MessageBox.Show(this, resources.GetMLString("IDS_InvalidData", "Invalid Data"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            box.Tag = false;
        }

        /// <summary>
        /// The values last read, in the boxes not being typed into.
        /// </summary>
        private void ShowValues()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateView(ShowValues));
                return;
            }
            long[] values = monitorSimulationManager.ReadOperandCurrentValue(operands.ToArray());
            for (int index = 0; index < values.Length; index++)
            {
                if (!(bool)valueBoxes[index].Tag && values[index] >= 0)
                    valueBoxes[index].Text = operands[index].MonitorType == MonitorTypes.Bit ? (values[index] & 1).ToString() : ((ushort)values[index]).ToString();
            }
        }
    }
}
