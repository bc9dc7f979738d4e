/*
 * The constructor lays the controls out from top to bottom by carrying a running top offset, then
 * wires the handlers and sets the defaults. The caller fills and reads the settings through the
 * public properties. The control devices are not stored separately: they are derived on each read
 * from the two control text boxes by Device. The remote device lines are written into the port's
 * list from the program when the box is left and again on OK, and the caller is notified only when
 * that list actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of the Bluetooth communication cartridge in one cartridge port (0-origin), in
    /// their plainest form: device name, protocol, pairing, the control devices, how the
    /// connection is started, and the remote Bluetooth devices it switches between. The control
    /// devices follow the first control register and the first control relay: status in the
    /// register itself, then three words each for the own address, the address of the connected
    /// device and the remote address to connect; connection status in the relay, then the
    /// connection trigger and the disconnection trigger. The remote devices (one address a line)
    /// are written to the program at once and reported through NotificationUpdatingBluetoothSettings.
    /// </summary>
    public class BluetoothCommunicationCartridgeSettingsDialog : Form
    {
        /// <summary>
        /// This is the cartridge port, 0-origin, and it selects which remote device list is read
        /// from and written to the program.
        /// </summary>
        private readonly int port;
        private readonly ILadder ladder;

        private readonly TextBox txtDeviceName = new TextBox();
        private readonly RadioButton rbMaintenance = new RadioButton();
        private readonly RadioButton rbUser = new RadioButton();
        private readonly RadioButton rbPINCode = new RadioButton();
        private readonly TextBox txtPINCode = new TextBox();
        private readonly RadioButton rbSSPJustWorks = new RadioButton();
        private readonly RadioButton rbSSPKeyboard = new RadioButton();
        private readonly RadioButton rbOpen = new RadioButton();
        private readonly TextBox txtControlRegister = new TextBox();
        private readonly TextBox txtControlRelay = new TextBox();
        private readonly Label lblControlDevices = new Label();
        private readonly CheckBox chkStartingConnection = new CheckBox();
        private readonly RadioButton rbDataRegister = new RadioButton();
        private readonly RadioButton rbObmelioAddress = new RadioButton();
        private readonly TextBox txtObmelioAddress = new TextBox();
        private readonly CheckBox chkSwitching = new CheckBox();
        private readonly TextBox txtRemoteDevices = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public BluetoothCommunicationCartridgeSettingsDialog(int port, ITagProvider tagManager, ILadder ladder)
        {
            this.port = port;
            this.ladder = ladder;

            int top = 10;
            AddRow("Device name", txtDeviceName, ref top);
            AddRadioRow("Protocol", new RadioButton[] { rbMaintenance, rbUser }, new string[] { "Maintenance", "User" }, ref top);
            AddRadioRow("Pairing", new RadioButton[] { rbPINCode, rbSSPJustWorks, rbSSPKeyboard, rbOpen },
                new string[] { "PIN code", "SSP (Just Works)", "SSP (Keyboard)", "Open" }, ref top);
            txtPINCode.SetBounds(170, top, 250, 20);
            top += 28;
            AddRow("Control register", txtControlRegister, ref top);
            AddRow("Control relay", txtControlRelay, ref top);
            lblControlDevices.SetBounds(10, top, 410, 48);
            top += 52;
            chkStartingConnection.Text = "Start the connection from the PLC";
            chkStartingConnection.SetBounds(10, top, 410, 20);
            top += 26;
            AddRadioRow("Remote device", new RadioButton[] { rbDataRegister, rbObmelioAddress }, new string[] { "Specified data registers", "Address" }, ref top);
            txtObmelioAddress.SetBounds(170, top, 250, 20);
            top += 28;
            chkSwitching.Text = "Switching by remote Bluetooth device (one address a line)";
            chkSwitching.SetBounds(10, top, 410, 20);
            top += 24;
            txtRemoteDevices.Multiline = true;
            txtRemoteDevices.AcceptsReturn = true;
            txtRemoteDevices.ScrollBars = ScrollBars.Vertical;
            txtRemoteDevices.SetBounds(10, top, 410, 80);
            // The box is filled before the Leave handler is attached, showing the port's list one
            // address a line.
            txtRemoteDevices.Lines = ladder.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(port).ToArray();
            top += 90;
            btnOK.Text = "OK";
            btnOK.SetBounds(250, top, 80, 25);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(340, top, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            // The handlers are attached before the defaults below are set. From then on, checking
            // rbPINCode, rbObmelioAddress or chkSwitching, through these defaults or through the
            // public setters, enables or disables the matching text box.
            rbPINCode.CheckedChanged += (s, e) => txtPINCode.Enabled = rbPINCode.Checked;
            rbObmelioAddress.CheckedChanged += (s, e) => txtObmelioAddress.Enabled = rbObmelioAddress.Checked;
            chkSwitching.CheckedChanged += (s, e) => txtRemoteDevices.Enabled = chkSwitching.Checked;
            txtControlRegister.TextChanged += (s, e) => ShowControlDevices();
            txtControlRelay.TextChanged += (s, e) => ShowControlDevices();
            txtRemoteDevices.Leave += (s, e) => StoreRemoteDevices();
            btnOK.Click += BtnOK_Click;
            rbMaintenance.Checked = true;
            rbOpen.Checked = true;
            rbDataRegister.Checked = true;
            // The defaults check other radio buttons and leave chkSwitching off, so none of the
            // handlers fires for these three boxes; they are disabled here directly.
            txtPINCode.Enabled = false;
            txtObmelioAddress.Enabled = false;
            txtRemoteDevices.Enabled = false;

            // The title counts from 1, so port 0 shows as Cartridge 1.
            Text = "Bluetooth Communication Cartridge Settings (Cartridge " + (port + 1) + ")";
            // At this point top sits at the button row, and the extra 35 pixels leave room for the
            // buttons' 25-pixel height.
            ClientSize = new System.Drawing.Size(430, top + 35);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // AddRow and AddRadioRow have already added the controls they laid out; these are the
            // controls that were placed by hand.
            Controls.AddRange(new Control[] { txtPINCode, lblControlDevices, chkStartingConnection, txtObmelioAddress,
                chkSwitching, txtRemoteDevices, btnOK, btnCancel });
        }

        /// <summary>
        /// Called each time the remote Bluetooth devices of the program change.
        /// </summary>
        public Action NotificationUpdatingBluetoothSettings { get; set; }

        public string BluetoothDeviceNameSetting
        {
            get { return txtDeviceName.Text; }
            set { txtDeviceName.Text = value; }
        }

        public bool MaintenanceProtocol
        {
            get { return rbMaintenance.Checked; }
            set { rbMaintenance.Checked = value; }
        }

        public bool UserProtocol
        {
            get { return rbUser.Checked; }
            set { rbUser.Checked = value; }
        }

        public bool SwitchingByRemoteBluetoothDevice
        {
            get { return chkSwitching.Checked; }
            set { chkSwitching.Checked = value; }
        }

        /// <summary>
        /// The PIN code when PIN code pairing is chosen, else empty; setting it chooses PIN code
        /// pairing.
        /// </summary>
        public string PINCode
        {
            // The value is read through the radio button, so a code still left in the box after
            // another pairing is chosen reads as empty.
            get { return rbPINCode.Checked ? txtPINCode.Text : string.Empty; }
            set
            {
                txtPINCode.Text = value;
                // Setting the code also checks PIN code pairing, which unchecks the other pairing
                // buttons in the same panel and, through the handler, enables the code box.
                // Assigning an empty string still chooses PIN code pairing.
                rbPINCode.Checked = true;
            }
        }

        public bool SSPJustWorks
        {
            get { return rbSSPJustWorks.Checked; }
            set { rbSSPJustWorks.Checked = value; }
        }

        public bool SSPKeyboard
        {
            get { return rbSSPKeyboard.Checked; }
            set { rbSSPKeyboard.Checked = value; }
        }

        public bool Open
        {
            get { return rbOpen.Checked; }
            set { rbOpen.Checked = value; }
        }

        public string ControlRegister
        {
            get { return txtControlRegister.Text; }
            set { txtControlRegister.Text = value; }
        }

        /// <summary>
        /// The first control relay, which holds the connection status.
        /// </summary>
        public string ControlRelay
        {
            // The value comes back through Device in allocation number form, so text that is not a
            // device reads as empty.
            get { return Device(txtControlRelay.Text, 0); }
            set { txtControlRelay.Text = value; }
        }

        public string ControlRegisterStatus
        {
            get { return Device(txtControlRegister.Text, 0); }
        }

        /// <summary>
        /// Offsets count words after the first control register. The status is at 0, followed by
        /// three words each, so the own address starts at 1, the connected device at 4 and the
        /// remote address at 7, with the last one spanning 7 to 9.
        /// </summary>
        public string ControlRegisterOwnOBMELIOAddress
        {
            get { return Device(txtControlRegister.Text, 1); }
        }

        public string ControlRegisterConnectedDeviceMasAddress
        {
            get { return Device(txtControlRegister.Text, 4); }
        }

        public string ControlRegisterConnectRemoteOBMELIOAddress
        {
            get { return Device(txtControlRegister.Text, 7); }
        }

        /// <summary>
        /// The connection trigger and the disconnection trigger are the first and second relays
        /// after ControlRelay.
        /// </summary>
        public string ConnectionTrigger
        {
            get { return Device(txtControlRelay.Text, 1); }
        }

        public string DisconnectionTrigger
        {
            get { return Device(txtControlRelay.Text, 2); }
        }

        public bool StartingConnectionFromPLC
        {
            get { return chkStartingConnection.Checked; }
            set { chkStartingConnection.Checked = value; }
        }

        public bool ValidDataRegister
        {
            get { return rbDataRegister.Checked; }
            set { rbDataRegister.Checked = value; }
        }

        public bool ValidObmelioAddress
        {
            get { return rbObmelioAddress.Checked; }
            set { rbObmelioAddress.Checked = value; }
        }

        /// <summary>
        /// The address of the remote device when it is specified by address, else empty.
        /// </summary>
        public string ObmelioAddress
        {
            // The address is trimmed on read. Unlike PINCode, setting the text does not check the
            // address radio button, so it reads as empty until ValidObmelioAddress is set.
            get { return rbObmelioAddress.Checked ? txtObmelioAddress.Text.Trim() : string.Empty; }
            set { txtObmelioAddress.Text = value; }
        }

        /// <summary>
        /// The device the given number of devices after the first one (empty when the first is
        /// not a device).
        /// </summary>
        private static string Device(string first, uint offset)
        {
            // The text is trimmed and normalised first, so the offsets are applied to the
            // normalised form. A negative allocation number value marks text that is not a device
            // and yields empty for every offset.
            string operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(first.Trim());
            if (GlobalFunctions.GetAllocationNumberValue(operand) < 0)
            {
                return string.Empty;
            }
            // Offset 0 returns the normalised first device itself without calling
            // IncrementOperand.
            return offset == 0 ? operand : GlobalFunctions.IncrementOperand(operand, offset);
        }

        private void ShowControlDevices()
        {
            // The label is rebuilt from the derived properties on every text change in either box,
            // so it shows empty places while a device is only half typed.
            lblControlDevices.Text = string.Format("Status {0}, own address {1}, connected device {2}, remote address {3}\r\nConnection status {4}, connection trigger {5}, disconnection trigger {6}",
                ControlRegisterStatus, ControlRegisterOwnOBMELIOAddress, ControlRegisterConnectedDeviceMasAddress, ControlRegisterConnectRemoteOBMELIOAddress,
                ControlRelay, ConnectionTrigger, DisconnectionTrigger);
        }

        private void StoreRemoteDevices()
        {
            // The list returned for the port is cleared and refilled in place below; it is not
            // replaced.
            List<string> devices = ladder.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(port);
            List<string> entered = new List<string>();
            // Blank lines are dropped and each kept line is trimmed, so the lines "A", "" and " B
            // " give A and B.
            foreach (string line in txtRemoteDevices.Lines)
            {
                if (line.Trim().Length > 0)
                {
                    entered.Add(line.Trim());
                }
            }
            // Order counts here, so the same addresses in a different order are a change. An
            // unchanged list leaves the program alone and sends no notification, which means
            // leaving the box without edits is silent.
            if (entered.SequenceEqual(devices))
            {
                return;
            }
            devices.Clear();
            devices.AddRange(entered);
            // Only a real change reaches the caller, and it does so once per call.
            if (NotificationUpdatingBluetoothSettings != null)
            {
                NotificationUpdatingBluetoothSettings();
            }
        }

        /// <summary>
        /// The control devices are stored as numbers, so both must be devices before the settings
        /// are taken.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Pressing Enter runs this through AcceptButton without the text box losing focus, so
            // Leave may not have fired; storing here keeps the edited list. Because this happens
            // before the check, the list is stored even when OK is refused.
            StoreRemoteDevices();
            // This checks the normalised first devices, and ControlRelay is empty when its text is
            // not a device.
            if (!GlobalFunctions.IsValidDataRegister(ControlRegisterStatus) || GlobalFunctions.GetOperandType(ControlRelay) != EnumOperandTypes.InternalRelay)
            {
                MessageBox.Show(this, "Enter a data register as the control register and a relay as the control relay.", Text);
                // btnOK carries DialogResult.OK, which the button sets on the form before Click is
                // raised. Putting None back keeps the dialog open so the user can make a
                // correction.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Each row is a caption at x 10 and the control at x 170, 28 pixels high, and the method
        /// moves top below it.
        /// </summary>
        private void AddRow(string label, Control control, ref int top)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.SetBounds(10, top + 3, 150, 18);
            control.SetBounds(170, top, 250, 20);
            Controls.Add(caption);
            Controls.Add(control);
            top += 28;
        }

        private void AddRadioRow(string label, RadioButton[] buttons, string[] texts, ref int top)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.SetBounds(10, top + 3, 150, 18);
            // The buttons of a row share their own panel, so WinForms makes them exclusive only
            // within that row, and choosing a pairing does not clear the protocol.
            Panel group = new Panel();
            group.SetBounds(170, top, 250, 22 * buttons.Length);
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Text = texts[i];
                buttons[i].SetBounds(0, 22 * i, 250, 20);
                group.Controls.Add(buttons[i]);
            }
            Controls.Add(caption);
            Controls.Add(group);
            // Each button takes 22 pixels, plus 6 pixels of spacing for the row, so the four
            // pairing buttons move top by 94.
            top += 22 * buttons.Length + 6;
        }
    }
}
