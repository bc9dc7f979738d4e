/*
 * Dialog that edits the PLC devices behind a BACnet object's present value: a main device, a top
 * device for priority and write trigger, a conversion type and a reducing coefficient. The caller
 * sets Device, TopDevice, ConvType, ObjType, UseCoefficient and fCoefficient before showing it.
 * Load copies them into the controls, and an OK click that passes every check writes the edited
 * values back and closes with DialogResult.OK. InputDeviceReadWrite and InputTopDeviceReadWrite
 * normalize the typed text and fill the read-only read, write, priority and trigger boxes; they
 * run on load, on a conversion change, when a device box loses focus, and again at the start of
 * OK. OK then runs the operand, range and overlap checks, all backed by BACNetManager.Instance,
 * and a failed check shows a message, focuses the box at fault and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GartaVan.BACNet;
using GartaVan.BACNet.Dialog;
using GartaVan.BACNet.DataClasses;
using GartaVan.Constants;
using GartaVan.Controls.TagControlLib;

namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// Dialog that is used to input datainfo for presentvalue
    /// </summary>
    public partial class BACnetIPPresentValueForm : Form
    {
        #region Properties

        /// <summary>
        /// Device text for the present value. Load puts it in textBoxX_Device, and an accepted OK
        /// replaces it with that box's text passed through ConvertAllocationNumber.
        /// </summary>
        public string Device
        {
            get;
            set;
        }
        /// <summary>
        /// Top device text for priority and write trigger. It is checked and editable only for
        /// AnalogValue, BinaryValue and MultiStateValue, but OK writes it back for every object
        /// type.
        /// </summary>
        public string TopDevice
        {
            get;
            set;
        }
        /// <summary>
        /// The constructor defaults this to NoConversion, so a value the caller sets afterwards
        /// wins. The combo handler writes it on every selection change, so it can differ from the
        /// caller's value even after Cancel.
        /// </summary>
        public CONVERSIONTYPE ConvType
        {
            get;
            set;
        }
        /// <summary>
        /// Object type that drives nearly every branch: which boxes are enabled, which operand
        /// kinds are accepted and how read and write addresses are derived. It must be set before
        /// the form loads, because the first refresh in Load already reads it.
        /// </summary>
        public BACnet_DataType ObjType
        {
            get;
            set;
        }
        /// <summary>
        /// Whether the reducing coefficient applies. Load copies it to chkBoxCoefficient, and OK
        /// reads it back from that check box.
        /// </summary>
        public bool UseCoefficient
        {
            get;
            set;
        }
        /// <summary>
        /// Reducing coefficient. Load widens it to double for doubleInputCoefficient, which the
        /// designer limits to -1000000..1000000, and OK narrows the value back to float.
        /// </summary>
        public float fCoefficient
        {
            get;
            set;
        }

        #endregion

        #region Constants

        /// <summary>
        /// Labels for the five conversion items, filled in Load before the items are built. On
        /// HGxG_V machines four of them are fixed literals and only the no-conversion label comes
        /// from the XML resources.
        /// </summary>
        private string cmbWord;
        private string cmbInteger;
        private string cmbDouble;
        private string cmbLong;
        private string cmbNoconv;
        /// <summary>
        /// Localized text shown in a read, write, priority or trigger box that the object type does
        /// not use, or when the device fails a non-value check. Load sets it before anything can
        /// trigger a refresh.
        /// </summary>
        private string strUnavailable;

        #endregion

        #region Fields

        /// <summary>
        /// Symbol table id passed to GetSymbolTable by the instance checks and refreshes; nothing
        /// in this form changes it from -1.
        /// </summary>
        private int symbolTableID = -1;

        #endregion

        #region Construct

        /// <summary>
        /// Constructor
        /// </summary>
        public BACnetIPPresentValueForm()
        {
            InitializeComponent();

            // In the designer, skip the runtime setup that depends on BACNetManager.Instance.
            if (this.DesignMode) return;

            // Multi language support
            BACNetManager.Instance.UpdateMultiLanguage(this);

            // This default lasts only until the caller assigns ConvType; Load then selects
            // whichever value is current.
            ConvType = CONVERSIONTYPE.NoConversion;
        }

        #endregion

        #region User Event Handler

        /// <summary>
        /// Called when form loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BACnetIPPresentValueForm_Load(object sender, EventArgs e)
        {
            // The same designer guard, so the designer never calls into BACNetManager.Instance
            // from Load.
            if (this.DesignMode) return;

            // Loaded first because selecting the combo item below raises SelectedIndexChanged, and
            // its refresh writes this text into the read/write and priority/trigger boxes.
            strUnavailable = BACNetManager.Instance.GetXMLResource("BACNET_UNAVAILABLE_0", "");

            // The machine type decides only where the labels come from; the conversion values
            // behind the items are the same on both paths.
            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                cmbWord = "UBIN16(W)";
                cmbInteger = "BIN16(I)";
                cmbDouble = "UBIN32(D)";
                cmbLong = "BIN32(L)";
                cmbNoconv = BACNetManager.Instance.GetXMLResource("BACNET_NO_CONVERSION_1", "Float32(F) (No conversion)");
            }
            else
            {
                cmbWord = BACNetManager.Instance.GetXMLResource("IDS_Word", "");
                cmbInteger = BACNetManager.Instance.GetXMLResource("IDS_Integer", "");
                cmbDouble = BACNetManager.Instance.GetXMLResource("IDS_DOUBLE_0", "");
                cmbLong = BACNetManager.Instance.GetXMLResource("IDS_Long", "");
                cmbNoconv = BACNetManager.Instance.GetXMLResource("BACNET_NO_CONVERSION", "");
            }

            // Each item pairs a CONVERSIONTYPE value, read back through Id, with its label. They
            // are added in the order Word, Integer, Double, Long, NoConversion, which is the order
            // of the list and of the SelectedIndex values.
            ConvTypeComboBoxItem item;

            item = new ConvTypeComboBoxItem(CONVERSIONTYPE.Word, cmbWord);
            comboBoxEx_ConvType.Items.Add(item);

            item = new ConvTypeComboBoxItem(CONVERSIONTYPE.Integer, cmbInteger);
            comboBoxEx_ConvType.Items.Add(item);

            item = new ConvTypeComboBoxItem(CONVERSIONTYPE.Double, cmbDouble);
            comboBoxEx_ConvType.Items.Add(item);

            item = new ConvTypeComboBoxItem(CONVERSIONTYPE.Long, cmbLong);
            comboBoxEx_ConvType.Items.Add(item);

            item = new ConvTypeComboBoxItem(CONVERSIONTYPE.NoConversion, cmbNoconv);
            comboBoxEx_ConvType.Items.Add(item);

            // Selects the item whose Id equals ConvType. Setting SelectedIndex raises
            // comboBoxEx_ConvType_SelectedIndexChanged, which runs both refreshes while the device
            // boxes are still empty. If no item matches, nothing is selected.
            for (int i = 0; i < comboBoxEx_ConvType.Items.Count; i++)
            {
                item = (ConvTypeComboBoxItem)comboBoxEx_ConvType.Items[i];
                if (item.Id == ConvType)
                {
                    comboBoxEx_ConvType.SelectedIndex = i;
                    break;
                }
            }

            // The caller's values go into the boxes first, and ConvertTagName then rewrites each
            // one through the tag manager for display.
            textBoxX_Device.Text = Device;
            textBoxX_TopDevice.Text = TopDevice;
            textBoxX_Device.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.textBoxX_Device.Text);
            textBoxX_TopDevice.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, this.textBoxX_TopDevice.Text);

            // Set reducing coefficient value.
            chkBoxCoefficient.Checked = UseCoefficient;
            // Setting Checked above raises chkBoxCoefficient_CheckedChanged, which already enabled
            // or disabled this input to match.
            doubleInputCoefficient.Value = fCoefficient;

            // These refreshes run now that the device text is present, so the derived boxes show
            // addresses on first display rather than the blanks left by the earlier combo event.
            InputDeviceReadWrite();

            InputTopDeviceReadWrite();

            // Adjust the width of the conversion type combo box.
            using (Graphics g = comboBoxEx_ConvType.CreateGraphics())
            {
                // The width is the widest item's ToString text measured in the combo's font, plus
                // 25 pixels. For example, a widest text of 120 pixels gives a width of 145.
                int maxwidth = 0;
                for (int i = 0; i < comboBoxEx_ConvType.Items.Count; i++)
                {
                    string itemString = comboBoxEx_ConvType.Items[i].ToString();
                    maxwidth = (int)Math.Max(maxwidth, g.MeasureString(itemString, comboBoxEx_ConvType.Font).Width);
                }

                comboBoxEx_ConvType.Width = maxwidth + 25;
            }
            // Moves the combo left by its extra width so its right edge lines up with
            // textBoxX_Device's. Example: width 145 and text box width 92 shift Left from 261 to
            // 208, and the right edge stays at 353.
            comboBoxEx_ConvType.Left -= (comboBoxEx_ConvType.Width - textBoxX_Device.Width);

            // Runs last, so the enabled and visible states reflect ObjType and the loaded check
            // box state.
            ChangeCtrl();
        }

        private void RdoFixedVal_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCtrl();
        }

        private void RdoDevice_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCtrl();
        }

        /// <summary>
        /// Called when a convert type combo box item is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEx_ConvType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because Load adds only ConvTypeComboBoxItem objects to this combo.
            ConvTypeComboBoxItem selectedItem = (ConvTypeComboBoxItem)comboBoxEx_ConvType.Items[comboBoxEx_ConvType.SelectedIndex];

            // ConvType is written at once, so both refreshes below already use the new conversion.
            ConvType = selectedItem.Id;

            // The conversion type changes the write offset and the range check for the main
            // device, so the derived boxes must be recomputed.
            InputDeviceReadWrite();

            InputTopDeviceReadWrite();
        }

        /// <summary>
        /// Called when the DialogOK button is pushed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDialogOK_Click(object sender, EventArgs e)
        {
            // Refreshes first, which normalizes the text of both device boxes. The checks below
            // and the values saved at the end read that normalized text.
            InputDeviceReadWrite();

            InputTopDeviceReadWrite();

            // devicetxt and topdevicetxt are the forms the checks test. They become WindLDR form
            // below on HGxG_V machines.
            string devicetxt = this.textBoxX_Device.Text;
            string topdevicetxt = this.textBoxX_TopDevice.Text;
            topdevicetxt = BACNetManager.Instance.ConvertAllocationNumber(BACNetManager.Instance.TagManagerWLR, topdevicetxt);
            devicetxt = BACNetManager.Instance.ConvertAllocationNumber(BACNetManager.Instance.TagManagerWLR, devicetxt);

            // currentDevice and currentTopDevice keep the displayed text. The NV4 checks and
            // CreateDeviceErrorMessage use them so that messages can name what the user sees.
            string currentDevice = this.textBoxX_Device.Text;
            string currentTopDevice = this.textBoxX_TopDevice.Text;

            // Check input string whether empty or not.
            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                devicetxt = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(devicetxt, false);
                topdevicetxt = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(topdevicetxt, false);
            }

            // A device is required for every object type.
            if (string.IsNullOrEmpty(devicetxt))
            {
                MessageBox.Show(BACNetManager.Instance.GetXMLResource("IDS_OPERAND_NOT_ASSIGNED", ""), BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBoxX_Device.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }

            // The top device is required only for the three value types, the same types for which
            // ChangeCtrl enables its box.
            if (this.ObjType == BACnet_DataType.AnalogValue ||
                this.ObjType == BACnet_DataType.BinaryValue ||
                this.ObjType == BACnet_DataType.MultiStateValue)
            {
                if (string.IsNullOrEmpty(topdevicetxt))
                {
                    MessageBox.Show(BACNetManager.Instance.GetXMLResource("IDS_OPERAND_NOT_ASSIGNED", ""), BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_TopDevice.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // On HGxG_V machines the displayed text must also be an NV4 allocation number. This
            // runs before the operand-kind checks, so the message names the text as typed.
            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                if (!BACNetManager.Instance.IsAllocationNumberForNV4(currentDevice))
                {
                    MessageBox.Show(
                        string.Format(BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid."), currentDevice),
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_Device.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (this.ObjType == BACnet_DataType.AnalogValue ||
                    this.ObjType == BACnet_DataType.BinaryValue ||
                    this.ObjType == BACnet_DataType.MultiStateValue)
                {
                    if (!BACNetManager.Instance.IsAllocationNumberForNV4(currentTopDevice))
                    {
                        MessageBox.Show(
                            string.Format(BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid."), currentTopDevice),
                            BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.textBoxX_TopDevice.Focus();
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // The operand kind depends on the type. Analog and multi-state types need a data
            // register, BinaryValue an internal relay, BinaryOutput an internal or output relay,
            // and the remaining types, such as BinaryInput, an internal or input relay.
            if (this.ObjType == BACnet_DataType.AnalogInput ||
                this.ObjType == BACnet_DataType.AnalogOutput ||
                this.ObjType == BACnet_DataType.AnalogValue ||
                this.ObjType == BACnet_DataType.MultiStateInput ||
                this.ObjType == BACnet_DataType.MultiStateOutput ||
                this.ObjType == BACnet_DataType.MultiStateValue)
            {
                if (!IsDataRegOperandValid(devicetxt))
                {
                    var format = BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    format = CreateDeviceErrorMessage(format, devicetxt, currentDevice);
                    MessageBox.Show(
                        format,
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_Device.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (this.ObjType == BACnet_DataType.BinaryValue)
            {
                if (!IsInternalRelayOperandValid(devicetxt))
                {
                    var format = BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    format = CreateDeviceErrorMessage(format, devicetxt, currentDevice);
                    MessageBox.Show(
                        format,
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_Device.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (this.ObjType == BACnet_DataType.BinaryOutput)
            {
                bool isValid = false;
                if (IsInternalRelayOperandValid(devicetxt) ||
                    IsOutputOperandValid(devicetxt))
                {
                    isValid = true;
                }

                if (!isValid)
                {
                    var format = BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    format = CreateDeviceErrorMessage(format, devicetxt, currentDevice);
                    MessageBox.Show(
                        format,
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_Device.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            else
            {
                bool isValid = false;
                if (IsInternalRelayOperandValid(devicetxt) ||
                    IsInputOperandValid(devicetxt))
                {
                    isValid = true;
                }

                if (!isValid)
                {
                    var format = BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    format = CreateDeviceErrorMessage(format, devicetxt, currentDevice);
                    MessageBox.Show(
                        format,
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_Device.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // After the kind check, this checks that the block of consecutive devices this type
            // and conversion need fits from the start address; CheckPresentValueOperandValid holds
            // the table of block sizes.
            if (!CheckPresentValueOperandValid(-1, this.ObjType, devicetxt, (int)this.ConvType))
            {
                var format = BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                format = CreateDeviceErrorMessage(format, devicetxt, currentDevice);
                MessageBox.Show(
                    format,
                    BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBoxX_Device.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }

            // The top device must be a data register and pass the range check as an AnalogValue
            // with conversion value 1, the same call InputTopDeviceReadWrite makes.
            if (this.ObjType == BACnet_DataType.AnalogValue ||
                this.ObjType == BACnet_DataType.BinaryValue ||
                this.ObjType == BACnet_DataType.MultiStateValue)
            {
                if (!IsDataRegOperandValid(topdevicetxt))
                {
                    var format = BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    format = CreateDeviceErrorMessage(format, topdevicetxt, currentTopDevice);
                    MessageBox.Show(
                        format,
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_TopDevice.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (!CheckPresentValueOperandValid(-1, BACnet_DataType.AnalogValue, topdevicetxt, 1))
                {
                    var format = BACNetManager.Instance.GetXMLResource("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC", "Device address '{0}' is not valid.");
                    format = CreateDeviceErrorMessage(format, topdevicetxt, currentTopDevice);
                    MessageBox.Show(
                        format,
                        BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_TopDevice.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // Only AnalogValue and MultiStateValue get an overlap check between the main device
            // block and the top device pair. A failure focuses the top device box.
            if (this.ObjType == BACnet_DataType.AnalogValue)
            {
                if (!CheckAnalogValuePresentValueOverlap(devicetxt, topdevicetxt, (int)ConvType))
                {
                    MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_WARNING_0", "'Configured device is duplicated."), BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_TopDevice.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            else if (this.ObjType == BACnet_DataType.MultiStateValue)
            {
                if (!CheckMultiStateValuePresentValueOverlap(devicetxt, topdevicetxt))
                {
                    MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_WARNING_0", "'Configured device is duplicated."), BACNetManager.Instance.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxX_TopDevice.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // Reached only when every check passes. The saved values come from the box text
            // through ConvertAllocationNumber, not from devicetxt, so on HGxG_V machines they are
            // not the WindLDR form used for checking.
            Device = textBoxX_Device.Text;
            Device = BACNetManager.Instance.ConvertAllocationNumber(BACNetManager.Instance.TagManagerWLR, Device);
            TopDevice = textBoxX_TopDevice.Text;
            TopDevice = BACNetManager.Instance.ConvertAllocationNumber(BACNetManager.Instance.TagManagerWLR, TopDevice);
            // Reads the conversion back from the combo; it matches what the combo handler already
            // stored.
            ConvTypeComboBoxItem selectedItem = (ConvTypeComboBoxItem)comboBoxEx_ConvType.Items[comboBoxEx_ConvType.SelectedIndex];
            ConvType = selectedItem.Id;
            // Reducing count.
            this.UseCoefficient = chkBoxCoefficient.Checked;
            // The double from the input is narrowed to float here, so a value such as 0.1 is kept
            // as the nearest float.
            this.fCoefficient = (float)doubleInputCoefficient.Value;

            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Called when the DialogCancel button is pushed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDialogCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes no properties. ConvType may still differ from the caller's value
            // because the combo handler sets it directly.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// This handler and textBoxX_TopDevice_TextChanged do nothing. The derived boxes refresh
        /// only on Leave, on a conversion change and at OK, not on each keystroke.
        /// </summary>
        private void textBoxX_Device_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxX_Device_Leave(object sender, EventArgs e)
        {
            // Leaving the box normalizes its text and recomputes the read and write boxes.
            InputDeviceReadWrite();
        }

        private void textBoxX_TopDevice_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxX_TopDevice_Leave(object sender, EventArgs e)
        {
            // Leaving the box normalizes its text and recomputes the priority and trigger boxes.
            InputTopDeviceReadWrite();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Check whether the operand is valid or not in the case of internal data register type.
        /// </summary>
        /// <param name="devicetxt">operand symbol string.</param>
        /// <returns>if the operand is valid, return true; otherwise false.</returns>
        private bool IsDataRegOperandValid(string devicetxt)
        {
            // Returns true only if the text is a data register or non-retentive data register,
            // whether it is given directly as an allocation number or as a tag name resolved
            // through the symbol table.
            bool isValid = false;

            // The symbol table is fetched so that a tag name can be resolved into an allocation
            // number below.
            Object oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);

            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }

            // The limit is textBoxX_Device's MaxLength, 20 in the designer. The top device text is
            // checked against the same limit, and its box also has MaxLength 20.
            if (devicetxt.Length > this.textBoxX_Device.MaxLength)
            {
                return isValid;
            }

            // Text that is already a valid allocation number is used as is; any other text is
            // treated as a tag name and looked up. An unknown tag gives an empty name and fails
            // the next check.
            string devicename = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(oSymbol, devicetxt);

            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }

            // When control devices are included for NV4, the wider InternalAndControlWord set is
            // allowed; otherwise only InternalWord.
            NVDeviceTypeOfUniversalComProtocol deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
            if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.DataRegister, (int)WindLDROperandTypes.NonRetentiveDataRegister }, deviceOfUniversalComProtocol))
            {
                return isValid;
            }

            isValid = true;
            return isValid;

        }

        /// <summary>
        /// Check whether the operand is valid or not in the case of internal relay type.
        /// </summary>
        /// <param name="devicetxt">oeprand symbol string.</param>
        /// <returns>if the operand is valid, return true; otherwise false.</returns>
        private bool IsInternalRelayOperandValid(string devicetxt)
        {
            // Same steps as IsDataRegOperandValid, but only InternalRelay operands are accepted,
            // with the bit variants of the NV device set.
            bool isValid = false;

            Object oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);

            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }

            if (devicetxt.Length > this.textBoxX_Device.MaxLength)
            {
                return isValid;
            }

            string devicename = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(oSymbol, devicetxt);

            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }

            // With control devices included, InternalAndControlBit is allowed; otherwise only
            // InternalBit.
            NVDeviceTypeOfUniversalComProtocol deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.InternalRelay }, deviceOfUniversalComProtocol))
            {
                return isValid;
            }

            isValid = true;
            return isValid;

        }

        /// <summary>
        /// Check whether the operand is valid or not in the case of output type.
        /// </summary>
        /// <param name="devicetxt">oeprand symbol string.</param>
        /// <returns>if the operand is valid, return true; otherwise false.</returns>
        private bool IsOutputOperandValid(string devicetxt)
        {
            // Same steps as the other operand checks, accepting only OutputRelay operands.
            bool isValid = false;

            Object oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);

            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }

            if (devicetxt.Length > this.textBoxX_Device.MaxLength)
            {
                return isValid;
            }

            string devicename = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(oSymbol, devicetxt);

            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }

            // With control devices included, the set that includes Q devices is used; otherwise
            // InternalBit.
            NVDeviceTypeOfUniversalComProtocol deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeQ : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.OutputRelay }, deviceOfUniversalComProtocol))
            {
                return isValid;
            }

            isValid = true;
            return isValid;

        }

        /// <summary>
        /// Check whether the operand is valid or not in the case of input type.
        /// </summary>
        /// <param name="devicetxt">operand symbol string.</param>
        /// <returns>if the operand is valid, return true; otherwise false.</returns>
        private bool IsInputOperandValid(string devicetxt)
        {
            // Same steps as the other operand checks, accepting only InputRelay operands.
            bool isValid = false;

            Object oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);

            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }

            if (devicetxt.Length > this.textBoxX_Device.MaxLength)
            {
                return isValid;
            }

            string devicename = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(oSymbol, devicetxt);

            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }

            NVDeviceTypeOfUniversalComProtocol deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeI : NVDeviceTypeOfUniversalComProtocol.InternalBit;
            if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.InputRelay }, deviceOfUniversalComProtocol))
            {
                return isValid;
            }

            isValid = true;
            return isValid;

        }

        /// <summary>
        /// Input the target device to text box to reading/writing target device.
        /// </summary>
        private void InputDeviceReadWrite()
        {
            // deviceText becomes the form used for checks, and showtext the form displayed. The
            // result is written to the read and write boxes according to ObjType.
            string deviceText = this.textBoxX_Device.Text;
            string showtext = this.textBoxX_Device.Text;
            Object oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);
            string devicename = BACNetManager.Instance.GetAllocationNumber(oSymbol, this.textBoxX_Device.Text);

            // On HGxG_V machines, deviceText becomes the WindLDR form used for validation, while
            // showtext keeps the NV4 form shown to the user. Text that is not an NV4 allocation
            // number becomes empty, so every check below fails.
            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                deviceText = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, deviceText);

                if (BACNetManager.Instance.IsAllocationNumberForNV4(deviceText))
                {
                    showtext = deviceText;
                    deviceText = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(deviceText, false);
                    deviceText = GetDeviceDataString(deviceText);
                }
                else
                {
                    deviceText = string.Empty;
                }

                // Even when the text is not an NV4 allocation number, the box gets the typed text
                // reformatted for NV4, so the user can still see and correct it.
                showtext = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(showtext);
                this.textBoxX_Device.Text = showtext;
            }
            else
            {
                // The received data is converted to allocation number format.
                deviceText = GetDeviceDataString(deviceText);

                // The box shows the tag name for the resolved address, or GetDisplayTagName's text
                // when the application was started as NV4.
                this.textBoxX_Device.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, deviceText);
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    this.textBoxX_Device.Text = BACNetManager.Instance.GetDisplayTagName(null, deviceText);
                }
            }

            // Default distance from the read address to the write address, used only in the final
            // value-type branch.
            uint offset = 1;

            // If the operand kind is wrong, the value types get blank read and write boxes, and
            // other types get the unavailable text.
            if (this.ObjType == BACnet_DataType.AnalogInput ||
                this.ObjType == BACnet_DataType.AnalogOutput ||
                this.ObjType == BACnet_DataType.AnalogValue ||
                this.ObjType == BACnet_DataType.MultiStateInput ||
                this.ObjType == BACnet_DataType.MultiStateOutput ||
                this.ObjType == BACnet_DataType.MultiStateValue)
            {
                if (!IsDataRegOperandValid(deviceText))
                {
                    if (this.ObjType == BACnet_DataType.AnalogValue || this.ObjType == BACnet_DataType.MultiStateValue)
                    {
                        this.textBoxX_Device_read.Text = "";
                        this.textBoxX_Device_write.Text = "";
                    }
                    else
                    {
                        this.textBoxX_Device_read.Text = strUnavailable;
                        this.textBoxX_Device_write.Text = strUnavailable;
                    }
                    return;
                }
            }
            else if (this.ObjType == BACnet_DataType.BinaryValue)
            {
                if (!IsInternalRelayOperandValid(deviceText))
                {
                    this.textBoxX_Device_read.Text = "";
                    this.textBoxX_Device_write.Text = "";
                    return;
                }
            }
            else if (this.ObjType == BACnet_DataType.BinaryOutput)
            {
                bool isValid = false;
                if (IsInternalRelayOperandValid(deviceText) ||
                    IsOutputOperandValid(deviceText))
                {
                    isValid = true;
                }

                if (!isValid)
                {
                    this.textBoxX_Device_read.Text = strUnavailable;
                    this.textBoxX_Device_write.Text = strUnavailable;
                    return;
                }
            }
            else
            {
                bool isValid = false;
                if (IsInternalRelayOperandValid(deviceText) ||
                    IsInputOperandValid(deviceText))
                {
                    isValid = true;
                }

                if (!isValid)
                {
                    this.textBoxX_Device_read.Text = strUnavailable;
                    this.textBoxX_Device_write.Text = strUnavailable;
                    return;
                }
            }

            // A general operand check after the kind check. A failure shows the unavailable text
            // for every type, including the value types.
            if (!BACNetManager.Instance.IsValidOperand(deviceText))
            {
                this.textBoxX_Device_read.Text = strUnavailable;
                this.textBoxX_Device_write.Text = strUnavailable;
                return;
            }

            // Presentvalue
            if (this.ObjType == BACnet_DataType.AnalogInput ||
                this.ObjType == BACnet_DataType.MultiStateInput)
            {
                this.textBoxX_Device_read.Text = strUnavailable;
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    this.textBoxX_Device_write.Text = showtext;
                }
                else
                {
                    this.textBoxX_Device_write.Text = BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(deviceText);
                }
                if (!CheckPresentValueOperandValid(-1, this.ObjType, deviceText, (int)ConvType))
                {
                    this.textBoxX_Device_write.Text = "";
                }
            }
            else if (this.ObjType == BACnet_DataType.AnalogOutput ||
                  this.ObjType == BACnet_DataType.MultiStateOutput)
            {
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    this.textBoxX_Device_read.Text = showtext;
                }
                else
                {
                    this.textBoxX_Device_read.Text = BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(deviceText);
                }
                this.textBoxX_Device_write.Text = strUnavailable;
                if (!CheckPresentValueOperandValid(-1, this.ObjType, deviceText, (int)ConvType))
                {
                    this.textBoxX_Device_read.Text = "";
                }
            }
            else if (this.ObjType == BACnet_DataType.BinaryInput)
            {
                this.textBoxX_Device_read.Text = strUnavailable;
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    this.textBoxX_Device_write.Text = showtext;
                }
                else
                {
                    this.textBoxX_Device_write.Text = BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(deviceText);
                }
                if (!CheckPresentValueOperandValid(-1, this.ObjType, deviceText, (int)ConvType))
                {
                    this.textBoxX_Device_write.Text = "";
                }
            }
            else if (this.ObjType == BACnet_DataType.BinaryOutput)
            {
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    this.textBoxX_Device_read.Text = showtext;
                }
                else
                {
                    this.textBoxX_Device_read.Text = BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(deviceText);
                }
                this.textBoxX_Device_write.Text = strUnavailable;
                if (!CheckPresentValueOperandValid(-1, this.ObjType, deviceText, (int)ConvType))
                {
                    this.textBoxX_Device_read.Text = "";
                }
            }
            else
            {
                // AnalogValue with NoConversion, Double or Long writes two addresses after the read
                // address, as the write trigger data does. Every other value case writes one after.
                // Example: read 100 gives write 102 with Double and 101 with Word.
                if (this.ObjType == BACnet_DataType.AnalogValue &&
                    (ConvType == CONVERSIONTYPE.NoConversion || ConvType == CONVERSIONTYPE.Double || ConvType == CONVERSIONTYPE.Long))
                {
                    offset = 2;
                }

                // A failed range check blanks both boxes and stops before a write address is
                // derived.
                if (!CheckPresentValueOperandValid(-1, this.ObjType, deviceText, (int)ConvType))
                {
                    this.textBoxX_Device_read.Text = "";
                    this.textBoxX_Device_write.Text = "";
                    return;
                }

                // On HGxG_V machines the write address is computed in WindLDR form with
                // IncrementOperand and converted back to NV4 for display. Other machines use
                // IncreaseDeviceAddress, with the read box showing the range display.
                if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
                {
                    this.textBoxX_Device_read.Text = showtext;
                    string writeDevice = BACNetManager.Instance.IncrementOperand(deviceText, offset);
                    this.textBoxX_Device_write.Text = BACNetManager.Instance.ConvertAllocationNumberToNV4(writeDevice);
                }
                else
                {
                    this.textBoxX_Device_read.Text = BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(deviceText);
                    this.textBoxX_Device_write.Text = BACNetManager.Instance.IncreaseDeviceAddress(deviceText, offset, true, true);
                }
            }


        }

        /// <summary>
        /// Input the top target device to text box to reading/writing the top target device.
        /// </summary>
        private void InputTopDeviceReadWrite()
        {
            // Normalizes the text the same way as InputDeviceReadWrite, then fills the priority
            // and trigger boxes.
            string topDeviceText = this.textBoxX_TopDevice.Text;
            string showtext = this.textBoxX_TopDevice.Text;
            Object oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, this.symbolTableID);
            string devicename = BACNetManager.Instance.GetAllocationNumber(oSymbol, this.textBoxX_TopDevice.Text);

            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                topDeviceText = BACNetManager.Instance.ConvertNV4AllocationNoFromTag(BACNetManager.Instance.TagManagerWLR, topDeviceText);

                if (BACNetManager.Instance.IsAllocationNumberForNV4(topDeviceText))
                {
                    showtext = topDeviceText;
                    topDeviceText = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(topDeviceText, false);
                    topDeviceText = GetDeviceDataString(topDeviceText);
                }
                else
                {
                    topDeviceText = string.Empty;
                }

                showtext = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormatForNV4(showtext);
                this.textBoxX_TopDevice.Text = showtext;
            }
            else
            {
                // The received data is converted to allocation number format.
                topDeviceText = GetDeviceDataString(topDeviceText);

                this.textBoxX_TopDevice.Text = BACNetManager.Instance.ConvertTagName(BACNetManager.Instance.TagManagerWLR, topDeviceText);
                if (BACNetManager.Instance.StartingType == StartType.NV4)
                {
                    this.textBoxX_TopDevice.Text = BACNetManager.Instance.GetDisplayTagName(null, topDeviceText);
                }
            }

            // The top device is always a data register. On failure the value types get blank boxes
            // and other types get the unavailable text.
            if (!IsDataRegOperandValid(topDeviceText))
            {
                if (this.ObjType == BACnet_DataType.AnalogValue ||
                    this.ObjType == BACnet_DataType.BinaryValue ||
                    this.ObjType == BACnet_DataType.MultiStateValue)
                {
                    this.textBoxX_TopDevice_priority.Text = "";
                    this.textBoxX_TopDevice_write.Text = "";
                }
                else
                {
                    this.textBoxX_TopDevice_priority.Text = strUnavailable;
                    this.textBoxX_TopDevice_write.Text = strUnavailable;
                }
                return;
            }

            // The general operand check, with the same blank-or-unavailable choice by type.
            if (!BACNetManager.Instance.IsValidOperand(topDeviceText))
            {
                if (this.ObjType == BACnet_DataType.AnalogValue ||
                    this.ObjType == BACnet_DataType.BinaryValue ||
                    this.ObjType == BACnet_DataType.MultiStateValue)
                {
                    this.textBoxX_TopDevice_priority.Text = "";
                    this.textBoxX_TopDevice_write.Text = "";
                }
                else
                {
                    this.textBoxX_TopDevice_priority.Text = strUnavailable;
                    this.textBoxX_TopDevice_write.Text = strUnavailable;
                }
                return;
            }

            // The range check runs as an AnalogValue with conversion value 1, the same call
            // btnDialogOK_Click makes. A failure blanks both boxes whatever the type.
            if (!CheckPresentValueOperandValid(-1, BACnet_DataType.AnalogValue, topDeviceText, 1))
            {
                this.textBoxX_TopDevice_priority.Text = "";
                this.textBoxX_TopDevice_write.Text = "";
                return;
            }

            // The priority box shows the top device, and the trigger box shows the next address,
            // for example 200 and 201.
            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                this.textBoxX_TopDevice_priority.Text = showtext;
                string writeDevice = BACNetManager.Instance.IncrementOperand(topDeviceText, 1);
                this.textBoxX_TopDevice_write.Text = BACNetManager.Instance.ConvertAllocationNumberToNV4(writeDevice);
            }
            else
            {
                this.textBoxX_TopDevice_priority.Text = BACNetManager.Instance.GetControlDeviceDisplayRangeDevice(topDeviceText);
                this.textBoxX_TopDevice_write.Text = BACNetManager.Instance.IncreaseDeviceAddress(topDeviceText, 1, true, true);
            }
        }

        /// <summary>
        /// Create device error message for the use in the input document.
        /// </summary>
        /// <param name="messageFormat">message format including devicename.</param>
        /// <param name="WindLDRDevice">WindLDR device to be included in the message format.</param>
        /// <param name="NV4Device">NV4 device to be included in the message format.</param>
        /// <returns>created error message for using in the input document.</returns>
        private string CreateDeviceErrorMessage(string messageFormat, string WindLDRDevice, string NV4Device)
        {
            // Picks which spelling of the device goes into the message. NV4 start is tested first,
            // then an HGxG_V machine, and both use the displayed text; otherwise the WindLDR form
            // is used.
            string targetMessage = string.Empty;

            if (BACNetManager.Instance.StartingType == StartType.NV4)
            {
                targetMessage = string.Format(messageFormat, NV4Device);
            }
            else if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                targetMessage = string.Format(messageFormat, NV4Device);
            }
            else
            {
                targetMessage = string.Format(messageFormat, WindLDRDevice);
            }

            return targetMessage;
        }

        /// <summary>
        /// Check whether the device string is valid for present value
        /// </summary>
        /// <param name="type">The present value object type.</param>
        /// <param name="devicetxt">The device string to be checked.</param>
        /// <param name="Device_ConvType">The type of conversion.</param>
        /// <returns></returns>
        public static bool CheckPresentValueOperandValid(int symbolTableID, BACnet_DataType type, string devicetxt, int Device_ConvType)
        {
            // offset is the number of consecutive devices needed from the start address.
            // AnalogValue needs 4 with Word, Integer or NoConversion and 2 otherwise; binary and
            // multi-state inputs and outputs need 1; BinaryValue and MultiStateValue need 2.
            // Remaining types need 1 with Double or Long and 2 otherwise, so an AnalogInput with
            // Word needs 2.
            bool isValid = false;

            uint offset = 2;

            // The limit of 20 matches the MaxLength of the device boxes.
            if (devicetxt.Length > 20)
            {
                return isValid;
            }

            if (type == BACnet_DataType.AnalogValue)
            {
                if ((Device_ConvType == (int)CONVERSIONTYPE.Word) || (Device_ConvType == (int)CONVERSIONTYPE.Integer) || (Device_ConvType == (int)CONVERSIONTYPE.NoConversion))
                {
                    offset = 4;
                }
            }
            else if (type == BACnet_DataType.BinaryInput || type == BACnet_DataType.BinaryOutput || type == BACnet_DataType.MultiStateInput || type == BACnet_DataType.MultiStateOutput)
            {
                offset = 1;
            }
            else if (type == BACnet_DataType.BinaryValue || type == BACnet_DataType.MultiStateValue)
            {
                offset = 2;
            }
            else if ((Device_ConvType == (int)CONVERSIONTYPE.Double) || (Device_ConvType == (int)CONVERSIONTYPE.Long))
            {
                offset = 1;
            }

            // symbolTableID comes from the caller; this form always passes -1.
            Object oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, symbolTableID);

            if (string.IsNullOrEmpty(devicetxt))
            {
                return isValid;
            }

            // On HGxG_V machines the text is converted to WindLDR form before it is resolved.
            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                devicetxt = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(devicetxt, false);
            }

            string devicename = BACNetManager.Instance.IsValidAllocationNumber(devicetxt) ? devicetxt : BACNetManager.Instance.GetAllocationNumber(oSymbol, devicetxt);

            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }

            // ALL stays only for types the switch does not list, and those get no operand-kind
            // check.
            NVDeviceTypeOfUniversalComProtocol deviceOfUniversalComProtocol = NVDeviceTypeOfUniversalComProtocol.ALL;
            switch (type)
            {
                // Analog and multi-state types must be a data register or a non-retentive data
                // register.
                case BACnet_DataType.AnalogInput:
                case BACnet_DataType.AnalogOutput:
                case BACnet_DataType.AnalogValue:
                case BACnet_DataType.MultiStateInput:
                case BACnet_DataType.MultiStateOutput:
                case BACnet_DataType.MultiStateValue:
                    deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.DataRegister, (int)WindLDROperandTypes.NonRetentiveDataRegister }, deviceOfUniversalComProtocol))
                    {
                        return isValid;
                    }
                    break;
                // BinaryInput accepts an internal relay or an input relay.
                case BACnet_DataType.BinaryInput:
                    deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeI : NVDeviceTypeOfUniversalComProtocol.InternalBit;
                    if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.InternalRelay, (int)WindLDROperandTypes.InputRelay }, deviceOfUniversalComProtocol))
                    {
                        return isValid;
                    }
                    break;
                // BinaryOutput accepts an internal relay or an output relay.
                case BACnet_DataType.BinaryOutput:
                    deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeQ : NVDeviceTypeOfUniversalComProtocol.InternalBit;
                    if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.InternalRelay, (int)WindLDROperandTypes.OutputRelay }, deviceOfUniversalComProtocol))
                    {
                        return isValid;
                    }
                    break;
                // BinaryValue accepts only an internal relay.
                case BACnet_DataType.BinaryValue:
                    deviceOfUniversalComProtocol = BACNetManager.Instance.IsIncludingControlDeviceForNV4() ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
                    if (!BACNetManager.Instance.ValidateDevice(devicename, new List<int>() { (int)WindLDROperandTypes.InternalRelay }, deviceOfUniversalComProtocol))
                    {
                        return isValid;
                    }
                    break;
            }

            // An offset of 1 needs only the start address, which is already validated. Larger
            // offsets ask ValidateDeviceByRange whether that many devices fit, counting bit
            // devices as bits.
            if (offset != 1)
            {
                WindLDRDataTypes unitData = BACNetManager.Instance.IsBitDevice(devicename) ? WindLDRDataTypes.Bit : WindLDRDataTypes.NoDataType;
                if (!BACNetManager.Instance.ValidateDeviceByRange(devicename, (int)unitData, offset, true, true))
                {
                    return isValid;
                }

            }

            isValid = true;
            return isValid;
        }

        /// <summary>
        /// Check whether analogvalue present_value is valid or not.
        /// </summary>
        /// <param name="devicetxt">The device to be checked.</param>
        /// <param name="topdevicetxt">The top device to be checked.</param>
        /// <param name="Device_ConvType">The conversion type.</param>
        /// <returns></returns>
        public static bool CheckAnalogValuePresentValueOverlap(string devicetxt, string topdevicetxt, int Device_ConvType)
        {
            // Returns false when either text is empty or when the top device pair lands inside the
            // main device's block; otherwise true.
            bool isValid = false;

            string name1 = string.Empty;
            string name2 = string.Empty;

            int num1st = 0;
            int num2nd_end = 0;
            int numError = 0;

            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                devicetxt = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(devicetxt, false);
                topdevicetxt = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(topdevicetxt, false);
            }

            string devicename = devicetxt;
            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }
            // The returned symbol is compared below, and numError receives the device number
            // through ref.
            name1 = BACNetManager.Instance.GetDeviceSymbolAndDeviceNumber(devicename, ref numError);
            num1st = numError;
            // The block ends 3 past the start for Word, Integer and NoConversion, and 1 past it
            // otherwise. Example: a start of 100 with Word covers 100..103.
            if ((Device_ConvType == (int)CONVERSIONTYPE.Word) || (Device_ConvType == (int)CONVERSIONTYPE.Integer) || (Device_ConvType == (int)CONVERSIONTYPE.NoConversion))
            {
                num2nd_end = numError + 3;
            }
            else
            {
                num2nd_end = numError + 1;
            }

            //PresentValue of the DATA
            devicename = topdevicetxt;
            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }
            // numError is reused, now holding the top device number.
            name2 = BACNetManager.Instance.GetDeviceSymbolAndDeviceNumber(devicename, ref numError);
            // Devices with different symbols never overlap, so only a matching symbol goes through
            // the number test.
            if (name1.Equals(name2))
            {
                // Tests the top device and the one after it. With a main block of 100..103, a top
                // device of 102 fails, 99 fails because 100 is inside the block, and 98 passes
                // because 98 and 99 are both outside.
                for (int i = 0; i < 2; i++)
                {
                    if ((num1st <= numError) && (numError <= num2nd_end))
                    {
                        return isValid;
                    }
                    numError++;
                }
            }

            isValid = true;
            return isValid;
        }

        /// <summary>
        /// Check whether multistatevalue present_value is valid or not.
        /// </summary>
        /// <param name="devicetxt">The device to be checked.</param>
        /// <param name="topdevicetxt">The top device to be checked.</param>
        /// <returns></returns>
        public static bool CheckMultiStateValuePresentValueOverlap(string devicetxt, string topdevicetxt)
        {
            // Same test as CheckAnalogValuePresentValueOverlap, with the main block fixed at two
            // devices.
            bool isValid = false;

            string name1 = string.Empty;
            string name2 = string.Empty;

            int num1st = 0;
            int num2nd_end = 0;
            int numError = 0;


            if (Functions.CommonGlobalFunctions.IsHGxG_VType(BACNetManager.Instance.MachineType))
            {
                devicetxt = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(devicetxt, false);
                topdevicetxt = BACNetManager.Instance.ConvertAllocationNumberToWindLDR(topdevicetxt, false);
            }

            string devicename = devicetxt;
            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }
            name1 = BACNetManager.Instance.GetDeviceSymbolAndDeviceNumber(devicename, ref numError);
            num1st = numError;
            // The block covers the start and the next device. Example: main device 50 covers
            // 50..51, so top devices 49 and 51 fail, and 48 and 52 pass.
            num2nd_end = numError + 1;

            //PresentValue of the DATA
            devicename = topdevicetxt;
            if (string.IsNullOrEmpty(devicename))
            {
                return isValid;
            }
            name2 = BACNetManager.Instance.GetDeviceSymbolAndDeviceNumber(devicename, ref numError);
            if (name1.Equals(name2))
            {
                for (int i = 0; i < 2; i++)
                {
                    if ((num1st <= numError) && (numError <= num2nd_end))
                    {
                        return isValid;
                    }
                    numError++;
                }
            }

            isValid = true;
            return isValid;
        }

        /// <summary>
        /// Change input controls.
        /// </summary>
        private void ChangeCtrl()
        {
            // The main device group is always enabled.
            this.labelX_Device.Enabled = true;
            this.textBoxX_Device.Enabled = true;
            this.labelX_Device_read.Enabled = true;
            this.textBoxX_Device_read.Enabled = true;
            this.labelX_Device_write.Enabled = true;
            this.textBoxX_Device_write.Enabled = true;
            // The top device group is enabled only for the value types. Changing
            // textBoxX_TopDevice.Enabled also toggles btn_TopDevice through its EnabledChanged
            // handler.
            if (this.ObjType == BACnet_DataType.AnalogValue ||
                this.ObjType == BACnet_DataType.BinaryValue ||
                this.ObjType == BACnet_DataType.MultiStateValue)
            {
                this.labelX_TopDevice.Enabled = true;
                this.textBoxX_TopDevice.Enabled = true;
                this.labelX_TopDevice_priority.Enabled = true;
                this.textBoxX_TopDevice_priority.Enabled = true;
                this.labelX_TopDevice_write.Enabled = true;
                this.textBoxX_TopDevice_write.Enabled = true;
            }
            else
            {
                this.labelX_TopDevice.Enabled = false;
                this.textBoxX_TopDevice.Enabled = false;
                this.labelX_TopDevice_priority.Enabled = false;
                this.textBoxX_TopDevice_priority.Enabled = false;
                this.labelX_TopDevice_write.Enabled = false;
                this.textBoxX_TopDevice_write.Enabled = false;
            }

            // The conversion and coefficient controls are shown only for analog types. Hidden ones
            // keep their values, and OK still saves them.
            if (this.ObjType == BACnet_DataType.AnalogInput ||
                this.ObjType == BACnet_DataType.AnalogOutput ||
                this.ObjType == BACnet_DataType.AnalogValue)
            {
                this.labelX_ConvType.Visible = true;
                this.comboBoxEx_ConvType.Visible = true;
                this.chkBoxCoefficient.Visible = true;
                this.doubleInputCoefficient.Visible = true;
                this.chkBoxCoefficient.Enabled = true;
                // The numeric input can be edited only while the check box is checked.
                this.doubleInputCoefficient.Enabled = this.chkBoxCoefficient.Checked;
            }
            else
            {
                this.labelX_ConvType.Visible = false;
                this.comboBoxEx_ConvType.Visible = false;
                this.chkBoxCoefficient.Visible = false;
                this.doubleInputCoefficient.Visible = false;
            }
        }

        /// <summary>
        /// Called when the reducing coefficient check box is checked changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxCoefficient_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the numeric input in step with the check box whenever the user toggles it.
            this.doubleInputCoefficient.Enabled = this.chkBoxCoefficient.Checked;
        }

        /// <summary>
        /// Convert to the target device.
        /// </summary>
        /// <param name="strdevice">set value.</param>
        /// <returns>device.</returns>
        private string GetDeviceDataString(string strdevice)
        {
            // Returns an allocation number for the text when one can be found, and the text
            // unchanged otherwise.
            object oSymbol = null;

            // On a WindLDR start a symbol table is required, and without one the text is returned
            // unchanged. Other start types continue with a null oSymbol.
            if (BACNetManager.Instance.StartingType == StartType.WindLDR)
            {
                oSymbol = BACNetManager.Instance.GetSymbolTable(BACNetManager.Instance.TagManagerWLR, -1);
                if (oSymbol == null)
                {
                    return strdevice;
                }
            }

            string deviceText = strdevice;
            // Text over 20 characters is returned unchanged.
            if (deviceText.Length > 20)
            {
                return strdevice;
            }

            // A result of "0" means the text was not read as an allocation number, so it is looked
            // up as a tag name. An unknown tag leaves the original text.
            string allocationNumber = BACNetManager.Instance.ConvertStringIntoAllocationNumberFormat(deviceText);
            if (allocationNumber == "0")
            {
                string devicename = BACNetManager.Instance.GetAllocationNumber(oSymbol, deviceText);
                if (string.IsNullOrEmpty(devicename))
                {
                    return strdevice;
                }
                else
                {
                    return devicename;
                }
            }

            return allocationNumber;
        }

        /// <summary>
        /// Name of the last clicked "..." button. If a click's sender is not a ButtonX, the
        /// previous name is reused.
        /// </summary>
        private string buttonName;
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            if (sender.GetType().Equals(typeof(DevComponents.DotNetBar.ButtonX)))
            {
                this.buttonName = ((DevComponents.DotNetBar.ButtonX)sender).Name;
            }
            // The editor starts from the matching box's current text and a device filter chosen by
            // GetNVDeviceType. tagcsv comes back through ref with the chosen value.
            string tagcsv = BACNetManager.Instance.GetTCEDialogDevice(GetControlDeviceText(buttonName));
            NVDeviceTypeOfUniversalComProtocol nvDeviceType = GetNVDeviceType(buttonName);
            BACNetManager.Instance.ToShowTagEditor(this, BACNetManager.Instance.TagManagerWLR, -1, nvDeviceType, ref tagcsv);

            // An empty result leaves the box unchanged. Either way the box gets focus, so leaving
            // it later runs the refresh.
            switch (buttonName)
            {
                case "btn_Device":
                    if (!string.IsNullOrEmpty(tagcsv))
                    {
                        this.textBoxX_Device.Text = tagcsv;
                    }
                    this.textBoxX_Device.Focus();
                    break;

                case "btn_TopDevice":
                    if (!string.IsNullOrEmpty(tagcsv))
                    {
                        this.textBoxX_TopDevice.Text = tagcsv;
                    }
                    this.textBoxX_TopDevice.Focus();
                    break;
            }
        }

        /// <summary>
        /// Returns the text of the box that belongs to the button, or an empty string for any other
        /// name.
        /// </summary>
        private string GetControlDeviceText(string buttonName)
        {
            string strControlDevice = string.Empty;
            switch (buttonName)
            {
                case "btn_Device":
                    strControlDevice = this.textBoxX_Device.Text;
                    break;

                case "btn_TopDevice":
                    strControlDevice = this.textBoxX_TopDevice.Text;
                    break;
            }

            return strControlDevice;
        }

        /// <summary>
        /// Chooses the device filter for the tag editor. The top device always uses word sets, and
        /// the main device's filter follows ObjType; other names keep ALL.
        /// </summary>
        private NVDeviceTypeOfUniversalComProtocol GetNVDeviceType(string buttonName)
        {
            NVDeviceTypeOfUniversalComProtocol nvDeviceType = NVDeviceTypeOfUniversalComProtocol.ALL;

            bool isIncluding = BACNetManager.Instance.IsIncludingControlDeviceForNV4();
            switch (buttonName)
            {
                case "btn_TopDevice":
                    nvDeviceType = isIncluding ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    break;

                case "btn_Device":
                    if (this.ObjType == BACnet_DataType.AnalogInput ||
                        this.ObjType == BACnet_DataType.AnalogOutput ||
                        this.ObjType == BACnet_DataType.AnalogValue ||
                        this.ObjType == BACnet_DataType.MultiStateInput ||
                        this.ObjType == BACnet_DataType.MultiStateOutput ||
                        this.ObjType == BACnet_DataType.MultiStateValue)
                    {
                        nvDeviceType = isIncluding ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlWord : NVDeviceTypeOfUniversalComProtocol.InternalWord;
                    }
                    else if (this.ObjType == BACnet_DataType.BinaryInput)
                    {
                        nvDeviceType = isIncluding ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeI : NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit;
                    }
                    else if (this.ObjType == BACnet_DataType.BinaryOutput)
                    {
                        nvDeviceType = isIncluding ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBitIncludeQ : NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit;
                    }
                    else if (this.ObjType == BACnet_DataType.BinaryValue)
                    {
                        nvDeviceType = isIncluding ? NVDeviceTypeOfUniversalComProtocol.InternalAndControlBit : NVDeviceTypeOfUniversalComProtocol.InternalBit;
                    }
                    break;
            }

            return nvDeviceType;
        }

        /// <summary>
        /// Keeps the "..." button's enabled state the same as its text box's, which ChangeCtrl
        /// sets.
        /// </summary>
        private void textBoxX_Device_EnabledChanged(object sender, EventArgs e)
        {
            this.btn_Device.Enabled = this.textBoxX_Device.Enabled;
        }

        /// <summary>
        /// Keeps btn_TopDevice enabled only while the top device box is, so the editor cannot fill
        /// a disabled box.
        /// </summary>
        private void textBoxX_TopDevice_EnabledChanged(object sender, EventArgs e)
        {
            this.btn_TopDevice.Enabled = this.textBoxX_TopDevice.Enabled;
        }

        private void BACnetIPPresentValueForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens help for this dialog. ProcessCmdKey also calls this handler with null
            // arguments, which it does not read.
            BACNetManager.Instance.ShowHelp(this, 12, 918);
        }

        /// <summary>
        /// F1 opens the same help and returns true so the key is not handled further; other keys go
        /// to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                BACnetIPPresentValueForm_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
