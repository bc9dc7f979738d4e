/*
 * A dialog that collects a batch of device addresses: a name, a data type, a starting address and
 * an item count. The selected data type sets how many consecutive addresses each item spans (one,
 * two, or the string byte size halved and rounded up) and whether the address must be internal. On
 * OK the name is checked against NGNames. Then, starting from the entered address, each item's
 * address is validated and appended to Data, advancing by that span, and the dialog closes with OK
 * only if every address passed. The data type is compared against localized strings from
 * MQTTManager, so the combo items and these comparisons must use the same keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GartaVan.Constants;

namespace GartaVan.MQTT.Dialog
{
    public class Batch : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private GartaVan.Controls.TagControlLib.TagTextBox txtDeviceAddress;
        private DevComponents.DotNetBar.ButtonX btnDeviceAddress;
        private DevComponents.Editors.IntegerInput inputSize;
        private DevComponents.DotNetBar.LabelX lblData;
        private DevComponents.Editors.IntegerInput inputLength;
        private DevComponents.DotNetBar.LabelX lblLength;
        private DevComponents.DotNetBar.LabelX lblDeviceAddressRange;
        private DevComponents.DotNetBar.LabelX lblBytes;
        private DevComponents.DotNetBar.LabelX lblSize;

        public string ItemName
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }

        /// <summary>
        /// Write-only; locks the name box when an existing item is being edited with a fixed name.
        /// </summary>
        public bool NameReadOnly
        {
            set { txtName.ReadOnly = value; }
        }

        public string DataType
        {
            get { return cmbDataType.Text; }
            set { cmbDataType.Text = value; }
        }

        /// <summary>
        /// Number of consecutive addresses one item occupies for the current data type, as computed
        /// by GetDeviceAddressCount.
        /// </summary>
        public uint DeviceAddressCount
        {
            get { return GetDeviceAddressCount(); }
        }

        /// <summary>
        /// The byte size is reported only for the string type; every other type yields 0, even if
        /// inputSize still holds an earlier value.
        /// </summary>
        public int ItemSize
        {
            get
            {
                if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
                {
                    return inputSize.Value;
                }

                return 0;
            }
        }

        /// <summary>
        /// Names that the OK button rejects as duplicates; a null list skips the check.
        /// </summary>
        public List<string> NGNames { get; set; }

        /// <summary>
        /// Cleared at the start of each OK click; after a close with OK it holds one starting
        /// address per item, in increasing order.
        /// </summary>
        public List<string> Data = new List<string>();

        public Batch(int capacity)
        {
            this.InitializeComponent();

            // Returning here keeps the designer from calling into MQTTManager, which needs the
            // running application.
            if (this.DesignMode)
            {
                return;
            }

            MQTTManager.Instance.ActionUpdateFormString(this);

            // The capacity caps the item count one below it, overriding the designer's 200; for
            // example, a capacity of 10 allows at most 9 items.
            inputLength.MaxValue = capacity - 1;

            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, txtDeviceAddress, true, true);

            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"));
            this.cmbDataType.Items.Add(MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"));

            // Word is the default type; Batch_Load later runs ChangeDataType so the size controls
            // and range label match it.
            this.cmbDataType.Text = MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD");
        }

        #region Event Methods

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // OK stays disabled for an empty name or when Payload.CalcString measures the name
            // above 255, independent of the box's 255-character MaxLength.
            if (txtName.Text.Length == 0 || Payload.CalcString(this.txtName.Text) > 255)
            {
                this.btnOK.Enabled = false;
            }
            else
            {
                this.btnOK.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Data.Clear();

            if (this.NGNames != null && this.NGNames.Contains(this.txtName.Text))
            {
                MessageBox.Show(MQTTManager.Instance.FuncGetMLString("MQTT_ERROR_DUPLICATE_NAME_0"), MQTTManager.Instance.FuncGetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtName.Focus();
                return;
            }

            // The address is normalized and written back first, so the box shows the same form
            // that is validated and stored.
            this.txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(this.txtDeviceAddress.Text);
            string deviceAddress = this.txtDeviceAddress.Text;

            // The span is computed once for the whole loop. For example, Double with length 3
            // gives a span of 2, so three addresses are added, each following from the previous
            // one by FuncIncrementOperand(address, 2).
            uint deviceAddressCount = this.GetDeviceAddressCount();
            for (int i = 0; i < this.inputLength.Value; i++)
            {
                // 检查地址合法性。
                if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(deviceAddress, this.GetValidDeviceType(), deviceAddressCount, true))
                {
                    // The first invalid address stops the loop and leaves the dialog open with
                    // focus on the address box.
                    this.txtDeviceAddress.Focus();
                    return;
                }

                this.Data.Add(deviceAddress);

                deviceAddress = MQTTManager.Instance.FuncIncrementOperand(deviceAddress, deviceAddressCount);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ChangeDataType();
        }

        private void txtDeviceAddress_Leave(object sender, EventArgs e)
        {
            // An empty box is left as is so that leaving it blank does not trigger tag processing.
            if (String.IsNullOrEmpty(txtDeviceAddress.Text))
            {
                return;
            }

            txtDeviceAddress.Text = MQTTManager.Instance.FuncProcessTagName(txtDeviceAddress.Text);
        }

        private void btnDeviceAddress_Click(object sender, EventArgs e)
        {
            // The combo is passed along so the tag editor can see the current data type.
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtDeviceAddress, this.cmbDataType);
        }

        private void txtDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            this.UpdateDeviceAddressRange();
        }

        private void Batch_Load(object sender, EventArgs e)
        {
            this.ChangeDataType();
        }

        private void inputSize_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateDeviceAddressRange();
        }

        private void UpdateDeviceAddressRange()
        {
            string endDeviceAddress;

            // When no range can be computed for the text, the label is hidden rather than showing
            // a stale range.
            if (!MQTTManager.Instance.FuncGetDeviceAddressRange(this.txtDeviceAddress.Text, this.GetValidDeviceType(), this.GetDeviceAddressCount(), out endDeviceAddress))
            {
                this.lblDeviceAddressRange.Text = string.Empty;
                this.lblDeviceAddressRange.Visible = false;
                return;
            }

            string startDeviceAddress = MQTTManager.Instance.FormatDeviceWithoutExternalID(this.txtDeviceAddress.Text);

            // 只有一个地址, 只显示一个地址即可.
            if (startDeviceAddress == endDeviceAddress)
            {
                this.lblDeviceAddressRange.Text = "(" + startDeviceAddress + ")";
            }
            else
            {
                this.lblDeviceAddressRange.Text = string.Format("({0} - {1})", startDeviceAddress, endDeviceAddress);
            }

            this.lblDeviceAddressRange.Visible = true;
        }

        /// <summary>
        /// Only the Boolean type requests internal devices; every other type requests non-internal
        /// ones.
        /// </summary>
        private WLRDeviceType GetValidDeviceType()
        {
            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
            {
                return WLRDeviceType.Internal;
            }
            else
            {
                return WLRDeviceType.NotInternal;
            }
        }

        /// <summary>
        /// Word, Integer and Boolean take one address and Double, Long and Float take two. Any
        /// other type, which is string in the combo's list, uses the byte size divided by two and
        /// rounded up.
        /// </summary>
        private uint GetDeviceAddressCount()
        {
            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_WORD")
                || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_INTEGER")
                || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_BOOLEAN_0"))
            {
                return 1;
            }
            else if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_DOUBLE")
                || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_LONG")
                || cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_FLOAT"))
            {
                return 2;
            }
            else
            {
                // For example, 5 bytes gives ceil(2.5) = 3 addresses, 1 byte gives 1, and the
                // maximum of 1023 gives 512.
                return Convert.ToUInt32(Math.Ceiling(this.inputSize.Value / 2.0));
            }
        }

        private void ChangeDataType()
        {
            if (cmbDataType.Text == MQTTManager.Instance.FuncGetMLString("MQTT_DATATYPE_STRING_0"))
            {
                this.lblBytes.Visible = this.lblSize.Visible = this.inputSize.Visible = true;
                // Each switch to string restarts the size at 1, so the span begins at one address.
                this.inputSize.Value = 1;
            }
            else
            {
                this.lblBytes.Visible = this.lblSize.Visible = this.inputSize.Visible = false;
            }

            // 地址范围发生改变当前地址一定不对. 初始化一次.
            if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtDeviceAddress.Text, this.GetValidDeviceType(), this.GetDeviceAddressCount(), false))
            {
                this.txtDeviceAddress.Text = string.Empty;
            }

            // The range label is refreshed last, after the address may have been cleared, so it
            // reflects the final text and span.
            this.UpdateDeviceAddressRange();
        }

        private void Batch_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MQTTManager.Instance.ActionHelpButtonClicked(this, WLRMQTTHelpID.MQTTBatch);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens the same help as the title-bar help button and returns true to consume the
            // key.
            if (keyData == Keys.F1)
            {
                this.Batch_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only components created through the designer container are disposed here; the base
            // call releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnOK is the AcceptButton and btnCancel carries DialogResult.Cancel as
        /// the CancelButton, so Escape closes with Cancel. The multiline name box accepts Return,
        /// so Enter inside it adds a line instead of pressing OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.inputSize = new DevComponents.Editors.IntegerInput();
            this.btnDeviceAddress = new DevComponents.DotNetBar.ButtonX();
            this.lblData = new DevComponents.DotNetBar.LabelX();
            this.inputLength = new DevComponents.Editors.IntegerInput();
            this.lblLength = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddressRange = new DevComponents.DotNetBar.LabelX();
            this.lblBytes = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.txtDeviceAddress = new GartaVan.Controls.TagControlLib.TagTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.inputSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputLength)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName.Location = new System.Drawing.Point(12, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 17);
            this.lblName.TabIndex = 0;
            this.lblName.Tag = "TXT=MQTT_NAME_0;";
            this.lblName.Text = "Name :";
            // 
            // txtName
            // 
            this.txtName.AcceptsReturn = true;
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtName.Location = new System.Drawing.Point(110, 12);
            this.txtName.MaxLength = 255;
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtName.Size = new System.Drawing.Size(279, 50);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(232, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 13;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(12, 76);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(65, 17);
            this.lblDataType.TabIndex = 2;
            this.lblDataType.Tag = "TXT=MQTT_DATATYPE_0;";
            this.lblDataType.Text = "Data Type :";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(110, 74);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(279, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 3;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // inputSize
            // 
            this.inputSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.inputSize.Location = new System.Drawing.Point(161, 135);
            this.inputSize.MaxValue = 1023;
            this.inputSize.MinValue = 1;
            this.inputSize.Name = "inputSize";
            this.inputSize.ShowUpDown = true;
            this.inputSize.Size = new System.Drawing.Size(80, 21);
            this.inputSize.TabIndex = 9;
            this.inputSize.Value = 1;
            this.inputSize.ValueChanged += new System.EventHandler(this.inputSize_ValueChanged);
            // 
            // btnDeviceAddress
            // 
            this.btnDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAddress.Location = new System.Drawing.Point(217, 107);
            this.btnDeviceAddress.Name = "btnDeviceAddress";
            this.btnDeviceAddress.Size = new System.Drawing.Size(23, 21);
            this.btnDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceAddress.TabIndex = 6;
            this.btnDeviceAddress.Text = "...";
            this.btnDeviceAddress.Click += new System.EventHandler(this.btnDeviceAddress_Click);
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblData.Location = new System.Drawing.Point(12, 109);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(30, 17);
            this.lblData.TabIndex = 4;
            this.lblData.Tag = "TXT=MQTT_DATA_1;";
            this.lblData.Text = "Data";
            // 
            // inputLength
            // 
            this.inputLength.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputLength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputLength.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.inputLength.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.inputLength.Location = new System.Drawing.Point(110, 170);
            this.inputLength.MaxValue = 200;
            this.inputLength.MinValue = 1;
            this.inputLength.Name = "inputLength";
            this.inputLength.ShowUpDown = true;
            this.inputLength.Size = new System.Drawing.Size(210, 21);
            this.inputLength.TabIndex = 12;
            this.inputLength.Value = 1;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLength.Location = new System.Drawing.Point(12, 173);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(44, 17);
            this.lblLength.TabIndex = 11;
            this.lblLength.Tag = "TXT=MQTT_BATCH_LENGTH_0;";
            this.lblLength.Text = "Length:";
            // 
            // lblDeviceAddressRange
            // 
            this.lblDeviceAddressRange.AutoSize = true;
            this.lblDeviceAddressRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddressRange.Location = new System.Drawing.Point(247, 109);
            this.lblDeviceAddressRange.Name = "lblDeviceAddressRange";
            this.lblDeviceAddressRange.Size = new System.Drawing.Size(60, 17);
            this.lblDeviceAddressRange.TabIndex = 7;
            this.lblDeviceAddressRange.Text = "({0} - {1})";
            // 
            // lblBytes
            // 
            this.lblBytes.AutoSize = true;
            this.lblBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBytes.Location = new System.Drawing.Point(247, 139);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.Size = new System.Drawing.Size(33, 17);
            this.lblBytes.TabIndex = 10;
            this.lblBytes.Tag = "TXT=MQTT_DATA_BYTES_0;";
            this.lblBytes.Text = "bytes";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSize.Location = new System.Drawing.Point(110, 137);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 17);
            this.lblSize.TabIndex = 8;
            this.lblSize.Tag = "TXT=MQTT_DATA_SIZE_0;";
            this.lblSize.Text = "Size:";
            // 
            // txtDeviceAddress
            // 
            this.txtDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDeviceAddress.IsExistAutoCompListData = false;
            this.txtDeviceAddress.IsItemSelectedEnter = false;
            this.txtDeviceAddress.Location = new System.Drawing.Point(110, 107);
            this.txtDeviceAddress.MaxLength = 20;
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(108, 21);
            this.txtDeviceAddress.TabIndex = 5;
            this.txtDeviceAddress.TextChanged += new System.EventHandler(this.txtDeviceAddress_TextChanged);
            this.txtDeviceAddress.Leave += new System.EventHandler(this.txtDeviceAddress_Leave);
            // 
            // Batch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblBytes);
            this.Controls.Add(this.lblDeviceAddressRange);
            this.Controls.Add(this.inputSize);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.txtDeviceAddress);
            this.Controls.Add(this.btnDeviceAddress);
            this.Controls.Add(this.inputLength);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Batch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=MQTT_BATCH_0;";
            this.Text = "Batch";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Batch_HelpButtonClicked);
            this.Load += new System.EventHandler(this.Batch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.inputSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
