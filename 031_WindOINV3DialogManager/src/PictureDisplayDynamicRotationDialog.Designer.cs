namespace WindOINV3.DialogManager
{
    public partial class PictureDisplayDynamicRotationDialog : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        protected override bool ProcessCmdKey(ref global::System.Windows.Forms.Message msg, global::System.Windows.Forms.Keys keyData)
        {
            bool result = true;

            if (keyData == System.Windows.Forms.Keys.F1)
            {
                WindOINV3.CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return (result);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(global::System.Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblSourceDevice = new global::DevComponents.DotNetBar.LabelX();
            txtSourceDevice = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            btnSourceDevice = new global::DevComponents.DotNetBar.ButtonX();
            lblDataType = new global::DevComponents.DotNetBar.LabelX();
            cmbDataType = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            chkUseCustomSettings = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            lblValueRange = new global::DevComponents.DotNetBar.LabelX();
            lblLine1 = new global::System.Windows.Forms.Label();
            lblValueRangeCom = new global::DevComponents.DotNetBar.LabelX();
            rdValueValue = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            rdValueDevice = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            lblValueMin = new global::DevComponents.DotNetBar.LabelX();
            intInputValueMin = new global::System.Windows.Forms.NumericUpDown();
            integerInputValueMax = new global::System.Windows.Forms.NumericUpDown();
            lblValueMax = new global::DevComponents.DotNetBar.LabelX();
            integerInputEnd = new global::System.Windows.Forms.NumericUpDown();
            lblEnd = new global::DevComponents.DotNetBar.LabelX();
            integerInputStart = new global::System.Windows.Forms.NumericUpDown();
            lblStart = new global::DevComponents.DotNetBar.LabelX();
            rdAngleValue = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            rdAngleDevice = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            lblAngleRangeCom = new global::DevComponents.DotNetBar.LabelX();
            label1 = new global::System.Windows.Forms.Label();
            lblAngleRange = new global::DevComponents.DotNetBar.LabelX();
            lblDegree1 = new global::DevComponents.DotNetBar.LabelX();
            lblDegree2 = new global::DevComponents.DotNetBar.LabelX();
            integerInputY = new global::System.Windows.Forms.NumericUpDown();
            lblY = new global::DevComponents.DotNetBar.LabelX();
            integerInputX = new global::System.Windows.Forms.NumericUpDown();
            lblX = new global::DevComponents.DotNetBar.LabelX();
            rdCenterPtValue = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            rdCenterPtDevice = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            btnSpecifyFromPicture = new global::DevComponents.DotNetBar.ButtonX();
            lblCenterPtCom = new global::DevComponents.DotNetBar.LabelX();
            label2 = new global::System.Windows.Forms.Label();
            lblCenterPt = new global::DevComponents.DotNetBar.LabelX();
            btnCancel = new global::DevComponents.DotNetBar.ButtonX();
            btnOK = new global::DevComponents.DotNetBar.ButtonX();
            txtValueMin = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            btnValueMin = new global::DevComponents.DotNetBar.ButtonX();
            txtValueMax = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            btnValueMax = new global::DevComponents.DotNetBar.ButtonX();
            txtAngleStart = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            btnAngleStart = new global::DevComponents.DotNetBar.ButtonX();
            txtAngleEnd = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            btnAngleEnd = new global::DevComponents.DotNetBar.ButtonX();
            txtCenterY = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            btnCenterY = new global::DevComponents.DotNetBar.ButtonX();
            txtCenterX = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            btnCenterX = new global::DevComponents.DotNetBar.ButtonX();
            pnlValue = new global::System.Windows.Forms.Panel();
            panel1 = new global::System.Windows.Forms.Panel();
            panel2 = new global::System.Windows.Forms.Panel();
            ((global::System.ComponentModel.ISupportInitialize)intInputValueMin).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputValueMax).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputEnd).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputStart).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputY).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputX).BeginInit();
            pnlValue.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lblSourceDevice
            // 
            lblSourceDevice.BackColor = global::System.Drawing.SystemColors.Control;
            lblSourceDevice.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblSourceDevice.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            lblSourceDevice.Location = new global::System.Drawing.Point(12, 12);
            lblSourceDevice.Name = "lblSourceDevice";
            lblSourceDevice.Size = new global::System.Drawing.Size(128, 19);
            lblSourceDevice.TabIndex = 0;
            lblSourceDevice.Tag = "TXT=WNV_DYNAMIC_ROTATION_SOURCE_DEVICE_50";
            lblSourceDevice.Text = "&Source Device Address:";
            // 
            // txtSourceDevice
            // 
            // 
            // 
            // 
            txtSourceDevice.Border.Class = "TextBoxBorder";
            txtSourceDevice.Border.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            txtSourceDevice.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            txtSourceDevice.Location = new global::System.Drawing.Point(148, 12);
            txtSourceDevice.Name = "txtSourceDevice";
            txtSourceDevice.Size = new global::System.Drawing.Size(200, 21);
            txtSourceDevice.TabIndex = 1;
            // 
            // btnSourceDevice
            // 
            btnSourceDevice.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnSourceDevice.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnSourceDevice.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            btnSourceDevice.Location = new global::System.Drawing.Point(347, 12);
            btnSourceDevice.Name = "btnSourceDevice";
            btnSourceDevice.Size = new global::System.Drawing.Size(20, 21);
            btnSourceDevice.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnSourceDevice.TabIndex = 2;
            btnSourceDevice.Text = "...";
            btnSourceDevice.ThemeAware = true;
            // 
            // lblDataType
            // 
            lblDataType.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblDataType.Location = new global::System.Drawing.Point(12, 40);
            lblDataType.Name = "lblDataType";
            lblDataType.Size = new global::System.Drawing.Size(85, 19);
            lblDataType.TabIndex = 3;
            lblDataType.Tag = "TXT=WNV_DYNAMIC_ROTATION_DATATYPE_50";
            lblDataType.Text = "&Data Type:";
            // 
            // cmbDataType
            // 
            cmbDataType.DisplayMember = "DisplayText";
            cmbDataType.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbDataType.DropDownHeight = 150;
            cmbDataType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDataType.FormattingEnabled = true;
            cmbDataType.IntegralHeight = false;
            cmbDataType.ItemHeight = 15;
            cmbDataType.Location = new global::System.Drawing.Point(148, 39);
            cmbDataType.Name = "cmbDataType";
            cmbDataType.Size = new global::System.Drawing.Size(110, 21);
            cmbDataType.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            cmbDataType.TabIndex = 4;
            // 
            // chkUseCustomSettings
            // 
            chkUseCustomSettings.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            chkUseCustomSettings.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            chkUseCustomSettings.Location = new global::System.Drawing.Point(12, 66);
            chkUseCustomSettings.Name = "chkUseCustomSettings";
            chkUseCustomSettings.Size = new global::System.Drawing.Size(200, 16);
            chkUseCustomSettings.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            chkUseCustomSettings.TabIndex = 5;
            chkUseCustomSettings.Tag = "TXT=WNV_DYNAMIC_USE_CUSTOM_SETTINGS_50";
            chkUseCustomSettings.Text = "Use Cust&om Settings";
            // 
            // lblValueRange
            // 
            lblValueRange.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblValueRange.Location = new global::System.Drawing.Point(12, 88);
            lblValueRange.Name = "lblValueRange";
            lblValueRange.Size = new global::System.Drawing.Size(85, 19);
            lblValueRange.TabIndex = 0;
            lblValueRange.Tag = "TXT=WNV_DYNAMIC_ROTATION_RANGE_OF_VALUE_50";
            lblValueRange.Text = "Range of Value";
            // 
            // lblLine1
            // 
            lblLine1.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            lblLine1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            lblLine1.Location = new global::System.Drawing.Point(110, 97);
            lblLine1.Name = "lblLine1";
            lblLine1.Size = new global::System.Drawing.Size(320, 1);
            lblLine1.TabIndex = 20;
            lblLine1.Text = "Line1";
            // 
            // lblValueRangeCom
            // 
            lblValueRangeCom.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblValueRangeCom.Location = new global::System.Drawing.Point(28, 113);
            lblValueRangeCom.Name = "lblValueRangeCom";
            lblValueRangeCom.Size = new global::System.Drawing.Size(373, 19);
            lblValueRangeCom.TabIndex = 6;
            lblValueRangeCom.Tag = "TXT=WNV_DYNAMIC_ROTATION_RANGE_OF_VALUE_EXPLANATION_50";
            lblValueRangeCom.Text = "Specify the range of value read from Source Device Address.";
            // 
            // rdValueValue
            // 
            rdValueValue.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            rdValueValue.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdValueValue.Checked = true;
            rdValueValue.CheckState = global::System.Windows.Forms.CheckState.Checked;
            rdValueValue.CheckValue = "Y";
            rdValueValue.Location = new global::System.Drawing.Point(0, 0);
            rdValueValue.Name = "rdValueValue";
            rdValueValue.Size = new global::System.Drawing.Size(90, 17);
            rdValueValue.TabIndex = 8;
            rdValueValue.Tag = "TXT=WNV_DYNAMIC_ROTATION_VALUE_VALUE_50";
            rdValueValue.Text = "&Value";
            // 
            // rdValueDevice
            // 
            rdValueDevice.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            rdValueDevice.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdValueDevice.Location = new global::System.Drawing.Point(0, 23);
            rdValueDevice.Name = "rdValueDevice";
            rdValueDevice.Size = new global::System.Drawing.Size(182, 17);
            rdValueDevice.TabIndex = 9;
            rdValueDevice.TabStop = false;
            rdValueDevice.Tag = "TXT=WNV_DYNAMIC_ROTATION_VALUE_DEVICE_50";
            rdValueDevice.Text = "D&evice Address";
            // 
            // lblValueMin
            // 
            lblValueMin.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblValueMin.Location = new global::System.Drawing.Point(0, 47);
            lblValueMin.Name = "lblValueMin";
            lblValueMin.Size = new global::System.Drawing.Size(85, 19);
            lblValueMin.TabIndex = 10;
            lblValueMin.Tag = "TXT=WNV_DYNAMIC_ROTATION_RANGE_MINIMUM_50";
            lblValueMin.Text = "&Minimum:";
            // 
            // intInputValueMin
            // 
            intInputValueMin.ForeColor = global::System.Drawing.SystemColors.ControlText;
            intInputValueMin.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
            intInputValueMin.Location = new global::System.Drawing.Point(120, 46);
            intInputValueMin.Name = "intInputValueMin";
            intInputValueMin.Size = new global::System.Drawing.Size(110, 21);
            intInputValueMin.TabIndex = 11;
            intInputValueMin.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // integerInputValueMax
            // 
            integerInputValueMax.ForeColor = global::System.Drawing.SystemColors.ControlText;
            integerInputValueMax.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
            integerInputValueMax.Location = new global::System.Drawing.Point(120, 73);
            integerInputValueMax.Name = "integerInputValueMax";
            integerInputValueMax.Size = new global::System.Drawing.Size(110, 21);
            integerInputValueMax.TabIndex = 14;
            integerInputValueMax.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            integerInputValueMax.Value = new global::System.Decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblValueMax
            // 
            lblValueMax.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblValueMax.Location = new global::System.Drawing.Point(0, 74);
            lblValueMax.Name = "lblValueMax";
            lblValueMax.Size = new global::System.Drawing.Size(85, 19);
            lblValueMax.TabIndex = 13;
            lblValueMax.Tag = "TXT=WNV_DYNAMIC_ROTATION_RANGE_MAXIMUM_50";
            lblValueMax.Text = "M&aximum:";
            // 
            // integerInputEnd
            // 
            integerInputEnd.ForeColor = global::System.Drawing.SystemColors.ControlText;
            integerInputEnd.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
            integerInputEnd.Location = new global::System.Drawing.Point(120, 73);
            integerInputEnd.Maximum = new global::System.Decimal(new int[] { 360, 0, 0, 0 });
            integerInputEnd.Minimum = new global::System.Decimal(new int[] { 360, 0, 0, int.MinValue });
            integerInputEnd.Name = "integerInputEnd";
            integerInputEnd.Size = new global::System.Drawing.Size(110, 21);
            integerInputEnd.TabIndex = 24;
            integerInputEnd.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            integerInputEnd.Value = new global::System.Decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblEnd
            // 
            lblEnd.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblEnd.Location = new global::System.Drawing.Point(0, 74);
            lblEnd.Name = "lblEnd";
            lblEnd.Size = new global::System.Drawing.Size(85, 19);
            lblEnd.TabIndex = 23;
            lblEnd.Tag = "TXT=WNV_DYNAMIC_ROTATION_END_OF_ANGLE_50";
            lblEnd.Text = "E&nd Angle:";
            // 
            // integerInputStart
            // 
            integerInputStart.ForeColor = global::System.Drawing.SystemColors.ControlText;
            integerInputStart.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
            integerInputStart.Location = new global::System.Drawing.Point(120, 46);
            integerInputStart.Maximum = new global::System.Decimal(new int[] { 360, 0, 0, 0 });
            integerInputStart.Minimum = new global::System.Decimal(new int[] { 360, 0, 0, int.MinValue });
            integerInputStart.Name = "integerInputStart";
            integerInputStart.Size = new global::System.Drawing.Size(110, 21);
            integerInputStart.TabIndex = 21;
            integerInputStart.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStart
            // 
            lblStart.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblStart.Location = new global::System.Drawing.Point(0, 47);
            lblStart.Name = "lblStart";
            lblStart.Size = new global::System.Drawing.Size(85, 19);
            lblStart.TabIndex = 20;
            lblStart.Tag = "TXT=WNV_DYNAMIC_ROTATION_START_OF_ANGLE_50";
            lblStart.Text = "S&tart:";
            // 
            // rdAngleValue
            // 
            rdAngleValue.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            rdAngleValue.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdAngleValue.Checked = true;
            rdAngleValue.CheckState = global::System.Windows.Forms.CheckState.Checked;
            rdAngleValue.CheckValue = "Y";
            rdAngleValue.Location = new global::System.Drawing.Point(0, 0);
            rdAngleValue.Name = "rdAngleValue";
            rdAngleValue.Size = new global::System.Drawing.Size(90, 17);
            rdAngleValue.TabIndex = 18;
            rdAngleValue.Tag = "TXT=WNV_DYNAMIC_ROTATION_ANGLE_VALUE_50";
            rdAngleValue.Text = "Va&lue";
            // 
            // rdAngleDevice
            // 
            rdAngleDevice.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            rdAngleDevice.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdAngleDevice.Location = new global::System.Drawing.Point(0, 23);
            rdAngleDevice.Name = "rdAngleDevice";
            rdAngleDevice.Size = new global::System.Drawing.Size(182, 17);
            rdAngleDevice.TabIndex = 19;
            rdAngleDevice.TabStop = false;
            rdAngleDevice.Tag = "TXT=WNV_DYNAMIC_ROTATION_ANGLE_DEVICE_50";
            rdAngleDevice.Text = "Dev&ice Address";
            // 
            // lblAngleRangeCom
            // 
            lblAngleRangeCom.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblAngleRangeCom.Location = new global::System.Drawing.Point(28, 263);
            lblAngleRangeCom.Name = "lblAngleRangeCom";
            lblAngleRangeCom.Size = new global::System.Drawing.Size(373, 20);
            lblAngleRangeCom.TabIndex = 15;
            lblAngleRangeCom.Tag = "TXT=WNV_DYNAMIC_ROTATION_RANGE_OF_ANGLE_EXPLANATION_50";
            lblAngleRangeCom.Text = "Specify the range of angle corresponding to Minimum and Maximum.";
            // 
            // label1
            // 
            label1.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            label1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            label1.Location = new global::System.Drawing.Point(110, 247);
            label1.Name = "label1";
            label1.Size = new global::System.Drawing.Size(320, 1);
            label1.TabIndex = 39;
            label1.Text = "Line1";
            // 
            // lblAngleRange
            // 
            lblAngleRange.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblAngleRange.Location = new global::System.Drawing.Point(12, 238);
            lblAngleRange.Name = "lblAngleRange";
            lblAngleRange.Size = new global::System.Drawing.Size(85, 19);
            lblAngleRange.TabIndex = 0;
            lblAngleRange.Tag = "TXT=WNV_DYNAMIC_ROTATION_RANGE_OF_ANGLE_50";
            lblAngleRange.Text = "Range of Angle";
            // 
            // lblDegree1
            // 
            lblDegree1.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblDegree1.Location = new global::System.Drawing.Point(236, 47);
            lblDegree1.Name = "lblDegree1";
            lblDegree1.Size = new global::System.Drawing.Size(65, 19);
            lblDegree1.TabIndex = 20;
            lblDegree1.Tag = "TXT=WNV_DYNAMIC_ROTATION_ANGLE_UNIT_50";
            lblDegree1.Text = "Degree";
            // 
            // lblDegree2
            // 
            lblDegree2.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblDegree2.Location = new global::System.Drawing.Point(236, 74);
            lblDegree2.Name = "lblDegree2";
            lblDegree2.Size = new global::System.Drawing.Size(65, 19);
            lblDegree2.TabIndex = 23;
            lblDegree2.Tag = "TXT=WNV_DYNAMIC_ROTATION_ANGLE_UNIT_50";
            lblDegree2.Text = "Degree";
            // 
            // integerInputY
            // 
            integerInputY.ForeColor = global::System.Drawing.SystemColors.ControlText;
            integerInputY.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
            integerInputY.Location = new global::System.Drawing.Point(120, 79);
            integerInputY.Maximum = new global::System.Decimal(new int[] { 32767, 0, 0, 0 });
            integerInputY.Minimum = new global::System.Decimal(new int[] { 32768, 0, 0, int.MinValue });
            integerInputY.Name = "integerInputY";
            integerInputY.Size = new global::System.Drawing.Size(110, 21);
            integerInputY.TabIndex = 35;
            integerInputY.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblY
            // 
            lblY.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblY.Location = new global::System.Drawing.Point(0, 80);
            lblY.Name = "lblY";
            lblY.Size = new global::System.Drawing.Size(85, 19);
            lblY.TabIndex = 34;
            lblY.Tag = "";
            lblY.Text = "&Y:";
            // 
            // integerInputX
            // 
            integerInputX.ForeColor = global::System.Drawing.SystemColors.ControlText;
            integerInputX.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
            integerInputX.Location = new global::System.Drawing.Point(120, 52);
            integerInputX.Maximum = new global::System.Decimal(new int[] { 32767, 0, 0, 0 });
            integerInputX.Minimum = new global::System.Decimal(new int[] { 32768, 0, 0, int.MinValue });
            integerInputX.Name = "integerInputX";
            integerInputX.Size = new global::System.Drawing.Size(110, 21);
            integerInputX.TabIndex = 32;
            integerInputX.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblX
            // 
            lblX.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblX.Location = new global::System.Drawing.Point(0, 53);
            lblX.Name = "lblX";
            lblX.Size = new global::System.Drawing.Size(85, 19);
            lblX.TabIndex = 31;
            lblX.Tag = "";
            lblX.Text = "&X:";
            // 
            // rdCenterPtValue
            // 
            rdCenterPtValue.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            rdCenterPtValue.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdCenterPtValue.Checked = true;
            rdCenterPtValue.CheckState = global::System.Windows.Forms.CheckState.Checked;
            rdCenterPtValue.CheckValue = "Y";
            rdCenterPtValue.Location = new global::System.Drawing.Point(0, 3);
            rdCenterPtValue.Name = "rdCenterPtValue";
            rdCenterPtValue.Size = new global::System.Drawing.Size(90, 17);
            rdCenterPtValue.TabIndex = 28;
            rdCenterPtValue.Tag = "TXT=WNV_DYNAMIC_ROTATION_CENTER_POINT_VALUE_50";
            rdCenterPtValue.Text = "Val&ue";
            // 
            // rdCenterPtDevice
            // 
            rdCenterPtDevice.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            rdCenterPtDevice.CheckBoxStyle = global::DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            rdCenterPtDevice.Location = new global::System.Drawing.Point(0, 30);
            rdCenterPtDevice.Name = "rdCenterPtDevice";
            rdCenterPtDevice.Size = new global::System.Drawing.Size(182, 17);
            rdCenterPtDevice.TabIndex = 30;
            rdCenterPtDevice.TabStop = false;
            rdCenterPtDevice.Tag = "TXT=WNV_DYNAMIC_ROTATION_CENTER_POINT_DEVICE_50";
            rdCenterPtDevice.Text = "Devi&ce Address";
            // 
            // btnSpecifyFromPicture
            // 
            btnSpecifyFromPicture.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnSpecifyFromPicture.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnSpecifyFromPicture.Location = new global::System.Drawing.Point(120, 0);
            btnSpecifyFromPicture.Name = "btnSpecifyFromPicture";
            btnSpecifyFromPicture.Size = new global::System.Drawing.Size(130, 24);
            btnSpecifyFromPicture.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnSpecifyFromPicture.TabIndex = 29;
            btnSpecifyFromPicture.Tag = "TXT=WNV_DYNAMIC_ROTATION_FROM_PICTURE_VALUE_50";
            btnSpecifyFromPicture.Text = "Specify &from Picture";
            btnSpecifyFromPicture.ThemeAware = true;
            // 
            // lblCenterPtCom
            // 
            lblCenterPtCom.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblCenterPtCom.Location = new global::System.Drawing.Point(28, 413);
            lblCenterPtCom.Name = "lblCenterPtCom";
            lblCenterPtCom.Size = new global::System.Drawing.Size(398, 19);
            lblCenterPtCom.TabIndex = 26;
            lblCenterPtCom.Tag = "TXT=WNV_DYNAMIC_ROTATION_CENTER_POINT_EXPLANATION_50";
            lblCenterPtCom.Text = "Specify center point of rotation with relative coordinate from center of object.";
            // 
            // label2
            // 
            label2.Anchor = global::System.Windows.Forms.AnchorStyles.None;
            label2.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            label2.Location = new global::System.Drawing.Point(110, 397);
            label2.Name = "label2";
            label2.Size = new global::System.Drawing.Size(320, 1);
            label2.TabIndex = 51;
            label2.Text = "Line1";
            // 
            // lblCenterPt
            // 
            lblCenterPt.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            lblCenterPt.Location = new global::System.Drawing.Point(12, 388);
            lblCenterPt.Name = "lblCenterPt";
            lblCenterPt.Size = new global::System.Drawing.Size(85, 19);
            lblCenterPt.TabIndex = 0;
            lblCenterPt.Tag = "TXT=WNV_DYNAMIC_ROTATION_CENTER_POINT_50";
            lblCenterPt.Text = "Center Point";
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnCancel.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new global::System.Drawing.Point(335, 541);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new global::System.Drawing.Size(80, 24);
            btnCancel.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnCancel.TabIndex = 38;
            btnCancel.Tag = "TXT=WNV_CANCEL_50";
            btnCancel.Text = "Cancel";
            btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            btnOK.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnOK.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnOK.Location = new global::System.Drawing.Point(249, 541);
            btnOK.Name = "btnOK";
            btnOK.Size = new global::System.Drawing.Size(80, 24);
            btnOK.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnOK.TabIndex = 37;
            btnOK.Tag = "TXT=WNV_OK_50";
            btnOK.Text = "OK";
            btnOK.ThemeAware = true;
            // 
            // txtValueMin
            // 
            // 
            // 
            // 
            txtValueMin.Border.Class = "TextBoxBorder";
            txtValueMin.Border.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            txtValueMin.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            txtValueMin.Location = new global::System.Drawing.Point(120, 46);
            txtValueMin.Name = "txtValueMin";
            txtValueMin.Size = new global::System.Drawing.Size(200, 21);
            txtValueMin.TabIndex = 11;
            txtValueMin.Visible = false;
            // 
            // btnValueMin
            // 
            btnValueMin.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnValueMin.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnValueMin.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            btnValueMin.Location = new global::System.Drawing.Point(319, 46);
            btnValueMin.Name = "btnValueMin";
            btnValueMin.Size = new global::System.Drawing.Size(20, 21);
            btnValueMin.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnValueMin.TabIndex = 12;
            btnValueMin.Text = "...";
            btnValueMin.ThemeAware = true;
            btnValueMin.Visible = false;
            // 
            // txtValueMax
            // 
            // 
            // 
            // 
            txtValueMax.Border.Class = "TextBoxBorder";
            txtValueMax.Border.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            txtValueMax.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            txtValueMax.Location = new global::System.Drawing.Point(120, 73);
            txtValueMax.Name = "txtValueMax";
            txtValueMax.Size = new global::System.Drawing.Size(200, 21);
            txtValueMax.TabIndex = 14;
            txtValueMax.Visible = false;
            // 
            // btnValueMax
            // 
            btnValueMax.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnValueMax.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnValueMax.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            btnValueMax.Location = new global::System.Drawing.Point(319, 73);
            btnValueMax.Name = "btnValueMax";
            btnValueMax.Size = new global::System.Drawing.Size(20, 21);
            btnValueMax.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnValueMax.TabIndex = 15;
            btnValueMax.Text = "...";
            btnValueMax.ThemeAware = true;
            btnValueMax.Visible = false;
            // 
            // txtAngleStart
            // 
            // 
            // 
            // 
            txtAngleStart.Border.Class = "TextBoxBorder";
            txtAngleStart.Border.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            txtAngleStart.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            txtAngleStart.Location = new global::System.Drawing.Point(120, 46);
            txtAngleStart.Name = "txtAngleStart";
            txtAngleStart.Size = new global::System.Drawing.Size(200, 21);
            txtAngleStart.TabIndex = 21;
            txtAngleStart.Visible = false;
            // 
            // btnAngleStart
            // 
            btnAngleStart.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnAngleStart.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnAngleStart.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            btnAngleStart.Location = new global::System.Drawing.Point(319, 46);
            btnAngleStart.Name = "btnAngleStart";
            btnAngleStart.Size = new global::System.Drawing.Size(20, 21);
            btnAngleStart.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnAngleStart.TabIndex = 22;
            btnAngleStart.Text = "...";
            btnAngleStart.ThemeAware = true;
            btnAngleStart.Visible = false;
            // 
            // txtAngleEnd
            // 
            // 
            // 
            // 
            txtAngleEnd.Border.Class = "TextBoxBorder";
            txtAngleEnd.Border.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            txtAngleEnd.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            txtAngleEnd.Location = new global::System.Drawing.Point(120, 73);
            txtAngleEnd.Name = "txtAngleEnd";
            txtAngleEnd.Size = new global::System.Drawing.Size(200, 21);
            txtAngleEnd.TabIndex = 24;
            txtAngleEnd.Visible = false;
            // 
            // btnAngleEnd
            // 
            btnAngleEnd.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnAngleEnd.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnAngleEnd.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            btnAngleEnd.Location = new global::System.Drawing.Point(319, 73);
            btnAngleEnd.Name = "btnAngleEnd";
            btnAngleEnd.Size = new global::System.Drawing.Size(20, 21);
            btnAngleEnd.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnAngleEnd.TabIndex = 25;
            btnAngleEnd.Text = "...";
            btnAngleEnd.ThemeAware = true;
            btnAngleEnd.Visible = false;
            // 
            // txtCenterY
            // 
            // 
            // 
            // 
            txtCenterY.Border.Class = "TextBoxBorder";
            txtCenterY.Border.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            txtCenterY.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            txtCenterY.Location = new global::System.Drawing.Point(120, 79);
            txtCenterY.Name = "txtCenterY";
            txtCenterY.Size = new global::System.Drawing.Size(200, 21);
            txtCenterY.TabIndex = 35;
            txtCenterY.Visible = false;
            // 
            // btnCenterY
            // 
            btnCenterY.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnCenterY.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnCenterY.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            btnCenterY.Location = new global::System.Drawing.Point(319, 79);
            btnCenterY.Name = "btnCenterY";
            btnCenterY.Size = new global::System.Drawing.Size(20, 21);
            btnCenterY.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnCenterY.TabIndex = 36;
            btnCenterY.Text = "...";
            btnCenterY.ThemeAware = true;
            btnCenterY.Visible = false;
            // 
            // txtCenterX
            // 
            // 
            // 
            // 
            txtCenterX.Border.Class = "TextBoxBorder";
            txtCenterX.Border.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            txtCenterX.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            txtCenterX.Location = new global::System.Drawing.Point(120, 52);
            txtCenterX.Name = "txtCenterX";
            txtCenterX.Size = new global::System.Drawing.Size(200, 21);
            txtCenterX.TabIndex = 32;
            txtCenterX.Visible = false;
            // 
            // btnCenterX
            // 
            btnCenterX.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            btnCenterX.ColorTable = global::DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnCenterX.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            btnCenterX.Location = new global::System.Drawing.Point(319, 52);
            btnCenterX.Name = "btnCenterX";
            btnCenterX.Size = new global::System.Drawing.Size(20, 21);
            btnCenterX.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnCenterX.TabIndex = 33;
            btnCenterX.Text = "...";
            btnCenterX.ThemeAware = true;
            btnCenterX.Visible = false;
            // 
            // pnlValue
            // 
            pnlValue.Controls.Add(txtValueMax);
            pnlValue.Controls.Add(txtValueMin);
            pnlValue.Controls.Add(rdValueValue);
            pnlValue.Controls.Add(rdValueDevice);
            pnlValue.Controls.Add(lblValueMin);
            pnlValue.Controls.Add(lblValueMax);
            pnlValue.Controls.Add(btnValueMin);
            pnlValue.Controls.Add(btnValueMax);
            pnlValue.Controls.Add(intInputValueMin);
            pnlValue.Controls.Add(integerInputValueMax);
            pnlValue.Location = new global::System.Drawing.Point(28, 138);
            pnlValue.Name = "pnlValue";
            pnlValue.Size = new global::System.Drawing.Size(407, 98);
            pnlValue.TabIndex = 7;
            // 
            // panel1
            // 
            panel1.Controls.Add(txtAngleEnd);
            panel1.Controls.Add(txtAngleStart);
            panel1.Controls.Add(rdAngleValue);
            panel1.Controls.Add(rdAngleDevice);
            panel1.Controls.Add(lblStart);
            panel1.Controls.Add(lblEnd);
            panel1.Controls.Add(btnAngleStart);
            panel1.Controls.Add(btnAngleEnd);
            panel1.Controls.Add(integerInputStart);
            panel1.Controls.Add(integerInputEnd);
            panel1.Controls.Add(lblDegree1);
            panel1.Controls.Add(lblDegree2);
            panel1.Location = new global::System.Drawing.Point(28, 288);
            panel1.Name = "panel1";
            panel1.Size = new global::System.Drawing.Size(407, 98);
            panel1.TabIndex = 17;
            // 
            // panel2
            // 
            panel2.Controls.Add(txtCenterY);
            panel2.Controls.Add(txtCenterX);
            panel2.Controls.Add(rdCenterPtValue);
            panel2.Controls.Add(rdCenterPtDevice);
            panel2.Controls.Add(btnSpecifyFromPicture);
            panel2.Controls.Add(lblX);
            panel2.Controls.Add(lblY);
            panel2.Controls.Add(integerInputY);
            panel2.Controls.Add(btnCenterY);
            panel2.Controls.Add(integerInputX);
            panel2.Controls.Add(btnCenterX);
            panel2.Location = new global::System.Drawing.Point(28, 435);
            panel2.Name = "panel2";
            panel2.Size = new global::System.Drawing.Size(407, 104);
            panel2.TabIndex = 27;
            // 
            // PictureDisplayDynamicRotationDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new global::System.Drawing.Size(449, 573);
            Controls.Add(txtSourceDevice);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(pnlValue);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lblCenterPtCom);
            Controls.Add(label2);
            Controls.Add(lblCenterPt);
            Controls.Add(lblAngleRangeCom);
            Controls.Add(label1);
            Controls.Add(lblAngleRange);
            Controls.Add(lblValueRangeCom);
            Controls.Add(lblLine1);
            Controls.Add(lblValueRange);
            Controls.Add(lblDataType);
            Controls.Add(cmbDataType);
            Controls.Add(chkUseCustomSettings);
            Controls.Add(btnSourceDevice);
            Controls.Add(lblSourceDevice);
            Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PictureDisplayDynamicRotationDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            Tag = "TXT=WNV_DYNAMIC_ROTATION_50";
            Text = "Dynamic Rotation";
            ((global::System.ComponentModel.ISupportInitialize)intInputValueMin).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputValueMax).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputEnd).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputStart).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputY).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)integerInputX).EndInit();
            pnlValue.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblSourceDevice;
        public DevComponents.DotNetBar.Controls.TextBoxX txtSourceDevice;
        public DevComponents.DotNetBar.ButtonX btnSourceDevice;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUseCustomSettings;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.LabelX lblValueRange;
        public System.Windows.Forms.Label lblLine1;
        private DevComponents.DotNetBar.LabelX lblValueRangeCom;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdValueValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdValueDevice;
        public DevComponents.DotNetBar.LabelX lblValueMin;
        public System.Windows.Forms.NumericUpDown intInputValueMin;  
        public System.Windows.Forms.NumericUpDown integerInputValueMax;
        private DevComponents.DotNetBar.LabelX lblValueMax;
        private DevComponents.DotNetBar.LabelX lblEnd;
        public System.Windows.Forms.NumericUpDown integerInputEnd;
        public System.Windows.Forms.NumericUpDown integerInputStart;
        private DevComponents.DotNetBar.LabelX lblStart;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdAngleValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdAngleDevice;
        public DevComponents.DotNetBar.LabelX lblAngleRangeCom;
        public System.Windows.Forms.Label label1;
        public DevComponents.DotNetBar.LabelX lblAngleRange;
        public DevComponents.DotNetBar.LabelX lblDegree1;
        public DevComponents.DotNetBar.LabelX lblDegree2;
        private DevComponents.DotNetBar.LabelX lblY;
        public System.Windows.Forms.NumericUpDown integerInputY;
        public System.Windows.Forms.NumericUpDown integerInputX;
        private DevComponents.DotNetBar.LabelX lblX;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdCenterPtValue;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdCenterPtDevice;
        public DevComponents.DotNetBar.ButtonX btnSpecifyFromPicture;
        public DevComponents.DotNetBar.LabelX lblCenterPtCom;
        public DevComponents.DotNetBar.LabelX lblCenterPt;
        public System.Windows.Forms.Label label2;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.Controls.TextBoxX txtValueMin;
        public DevComponents.DotNetBar.ButtonX btnValueMin;
        public DevComponents.DotNetBar.Controls.TextBoxX txtValueMax;
        public DevComponents.DotNetBar.ButtonX btnValueMax;
        public DevComponents.DotNetBar.Controls.TextBoxX txtAngleStart;
        public DevComponents.DotNetBar.ButtonX btnAngleStart;
        public DevComponents.DotNetBar.Controls.TextBoxX txtAngleEnd;
        public DevComponents.DotNetBar.ButtonX btnAngleEnd;
        public DevComponents.DotNetBar.Controls.TextBoxX txtCenterY;
        public DevComponents.DotNetBar.ButtonX btnCenterY;
        public DevComponents.DotNetBar.Controls.TextBoxX txtCenterX;
        public DevComponents.DotNetBar.ButtonX btnCenterX;
        private global::System.Windows.Forms.Panel pnlValue;
        public global::System.Windows.Forms.Panel panel1;
        public global::System.Windows.Forms.Panel panel2;
    }
}
