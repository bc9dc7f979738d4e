/*
 * Edits the connection control and connection status device addresses held in an MQTT table's
 * BasicSettings. SetDataToUI turns the stored allocation numbers into tag names in two text boxes.
 * GetDataFormUI or GetDeviceFromUI turn the text back into allocation numbers, and
 * ValidateUISettings normalizes and checks the text before that write-back. How many addresses
 * each device occupies depends on the broker type read through the GetBrokerType delegate. That
 * delegate must be assigned before any text changes, because the TextChanged handlers, the range
 * labels and validation all call it, and unlisted broker types throw.
 */
using System;
using System.Windows.Forms;

using GartaVan.Constants;
using GartaVan.MQTT.DataClasses;
using GartaVan.MQTT.Interface;

using DevComponents.DotNetBar.Controls;
using GartaVan;
using System.ComponentModel;
using DevComponents.DotNetBar;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// BasicSettings 画面。
    /// </summary>
    public class UctrlDevices : UctrlSettingBase, IUctrlSettingBase, ISettingInitialize
    {
        #region 变数一覧

        /// <summary>
        /// BrokerType を返却する delegate を設定します。
        /// </summary>
        public Func<MQTTBasicSettings.BrokerTypes> GetBrokerType;

        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化 <see cref="UctrlDevices"/> 类的新实例。
        /// </summary>
        public UctrlDevices()
        {
            // This wires TextChanged handlers that call GetBrokerType, so the delegate must be set
            // before either text box's Text is assigned, for example by SetDataToUI.
            this.InitializeComponent();
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 初始化设定。
        /// </summary>
        /// <param name="mqttTable">设定数据。</param>
        public override void InitializeSettings(IMQTTTable mqttTable)
        {
            // The base call runs first; the two text boxes are then prepared by the manager with
            // the same flags.
            base.InitializeSettings(mqttTable);

            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtConnectionStatus, true, true);
            MQTTManager.Instance.ActionInitializeDeviceTextBox(this, this.txtConnectionControl, true, true);
        }

        /// <summary>
        /// 设定资料写到UI.
        /// </summary>
        public void SetDataToUI()
        {
            // The cast throws if the table is not an MQTTTable.
            MQTTBasicSettings basicSettings = ((MQTTTable)this.mqttTable).BasicSettings;

            // Each Text assignment fires TextChanged, so the range labels refresh and, for
            // SparkPlugB, the grid's first row is updated as a side effect of loading.
            this.txtConnectionControl.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(basicSettings.ConnectionControl);
            this.txtConnectionStatus.Text = MQTTManager.Instance.FuncConvertToTAGNameFromAllocationNo(basicSettings.ConnectionStatus);
        }

        /// <summary>
        /// 从UI取得设定资料.
        /// </summary>
        public void GetDataFormUI()
        {
            MQTTBasicSettings basicSettings = ((MQTTTable)this.mqttTable).BasicSettings;

            // This mirrors SetDataToUI, writing the text boxes back into this control's own table
            // as allocation numbers.
            basicSettings.ConnectionControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtConnectionControl.Text);
            basicSettings.ConnectionStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtConnectionStatus.Text);
        }

        /// <summary>
        /// 从Device设定从UI取得设定资料.
        /// </summary>
        /// <param name="mqttData">MqttData类型实体类.</param>
        public void GetDeviceFromUI(MQTTTable mqttData)
        {
            // This does the same conversion as GetDataFormUI but writes into the table the caller
            // passes, not the one given to InitializeSettings.
            MQTTBasicSettings basicSettings = mqttData.BasicSettings;

            basicSettings.ConnectionControl = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtConnectionControl.Text);
            basicSettings.ConnectionStatus = MQTTManager.Instance.FuncConvertToAllocationNoFromTAG(this.txtConnectionStatus.Text);
        }

        /// <summary>
        /// 校验设定资料.
        /// </summary>
        /// <returns>校验结果.</returns>
        public bool ValidateUISettings()
        {
            // Normalizing rewrites Text and fires TextChanged, so the range labels and the
            // SparkPlugB grid cell change even if validation then fails.
            this.txtConnectionControl.Text = MQTTManager.Instance.FuncProcessTagName(this.txtConnectionControl.Text);
            this.txtConnectionStatus.Text = MQTTManager.Instance.FuncProcessTagName(this.txtConnectionStatus.Text);

            // Control is checked as Internal with its broker-dependent count (1 or 5). On failure
            // this stores a FocusError callback and returns false at once, so status is not
            // checked until control passes.
            if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtConnectionControl.Text, WLRDeviceType.Internal, this.GetConnectionControlRange(), true))
            {
                this.FocusError = delegate()
                {
                    this.txtConnectionControl.Focus();
                };
                return false;
            }

            // Status is checked as NotInternal with its count of 2, 5 or 9; FocusError then points
            // at the status box instead.
            if (!MQTTManager.Instance.FuncIsValidAllocationNoSettingBase(this.txtConnectionStatus.Text, WLRDeviceType.NotInternal, this.GetConnectionStatusRange(), true))
            {
                this.FocusError = delegate()
                {
                    this.txtConnectionStatus.Focus();
                };
                return false;
            }
            return true;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// ConnectionStatusTextBox的Text改变时，处理.
        /// </summary>
        /// <param name="sender">事件原.</param>
        /// <param name="e">事件参数.</param>
        private void txtConnectionStatus_TextChanged(object sender, EventArgs e)
        {
            this.UpdateDeviceRange();
        }

        /// <summary>
        /// ConnectionControlTextBox的Text改变时，处理.
        /// </summary>
        /// <param name="sender">事件原.</param>
        /// <param name="e">事件参数.</param>
        private void txtConnectionControl_TextChanged(object sender, EventArgs e)
        {
            this.UpdateDeviceRange();

            // The && short-circuits, so the three-level Parent walk and MQTTDialog cast run only
            // for SparkPlugB. For that type, the normalized control tag is copied into cell index
            // 3 of the grid's first row. The Rows.Count check skips an empty grid, but the cast
            // throws if this control is not nested exactly three levels under an MQTTDialog.
            if (this.GetBrokerType() == MQTTBasicSettings.BrokerTypes.SparkPlugB
                && ((MQTTDialog)this.Parent.Parent.Parent).
                uctrlDeviceAndTagSetting.
                dgvDeviceAndTagSetting.Rows.Count > 0)
            {
                ((MQTTDialog)this.Parent.Parent.Parent).
                    uctrlDeviceAndTagSetting.
                    dgvDeviceAndTagSetting.Rows[0].Cells[3].Value = MQTTManager.Instance.FuncProcessTagName(this.txtConnectionControl.Text);
            }
        }

        /// <summary>
        /// ConnectionControlButton 点击时，处理.
        /// </summary>
        /// <param name="sender">事件原.</param>
        /// <param name="e">事件参数.</param>
        private void btnConnectionControl_Click(object sender, EventArgs e)
        {
            // The control editor is opened with "BIT_RW", while the status button passes
            // "WORD_RW".
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtConnectionControl, "BIT_RW");
        }

        /// <summary>
        /// ConnectionStatusButton 点击时，处理.
        /// </summary>
        /// <param name="sender">事件原.</param>
        /// <param name="e">事件参数.</param>
        private void btnConnectionStatus_Click(object sender, EventArgs e)
        {
            MQTTManager.Instance.ActionShowTagEditor(this, this.txtConnectionStatus, "WORD_RW");
        }

        /// <summary>
        /// ConnectionControlTextBox失去焦点时，处理.
        /// </summary>
        /// <param name="sender">事件原.</param>
        /// <param name="e">事件参数.</param>
        private void txtConnectionControl_Leave(object sender, EventArgs e)
        {
            // An empty box is left as it is rather than passed to FuncProcessTagName.
            if (string.IsNullOrEmpty(this.txtConnectionControl.Text))
            {
                return;
            }

            // 变为大写。
            this.txtConnectionControl.Text =
                MQTTManager.Instance.FuncProcessTagName(this.txtConnectionControl.Text);
        }

        /// <summary>
        /// ConnectionStatusTextBox失去焦点时，处理.
        /// </summary>
        /// <param name="sender">事件原.</param>
        /// <param name="e">事件参数.</param>
        private void txtConnectionStatus_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtConnectionStatus.Text))
            {
                return;
            }

            // 变为大写。
            this.txtConnectionStatus.Text = MQTTManager.Instance.FuncProcessTagName(this.txtConnectionStatus.Text);
        }
        #endregion

        #region 辅助画面用

        /// <summary>
        /// 更新DeviceTextBox前的Label显示.
        /// </summary>
        public void UpdateDeviceRange()
        {
            // The status range label is always shown. The control label is hidden when its count
            // is 1 (GenericMQTTBroker, SparkPlugB, AWSIoCore) and is shown with a count of 5 for
            // the three AzureIoTHub types.
            this.lblConnectionStatusRange.Text =
                MQTTManager.Instance.FuncGetDeviceAddressRangeString(this.txtConnectionStatus.Text, WLRDeviceType.NotInternal, this.GetConnectionStatusRange());
            uint range = this.GetConnectionControlRange();
            this.lblConnectionControlRange.Visible = range > 1;
            this.lblConnectionControlRange.Text =
                MQTTManager.Instance.FuncGetDeviceAddressRangeString(this.txtConnectionControl.Text, WLRDeviceType.Internal, range);
        }

        /// <summary>
        /// 获取ConnectionControl长度.
        /// </summary>
        /// <returns>1-5长度值.</returns>
        private uint GetConnectionControlRange()
        {
            // Both range helpers run on every text change, so a broker type missing from this
            // switch throws while the user types, not only at validation.
            switch (this.GetBrokerType())
            {
                case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                case MQTTBasicSettings.BrokerTypes.SparkPlugB:
                case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    return 1;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return 5;
                // Any broker type not listed above ends here.
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        /// <summary>
        /// 获取ConnectionStatus长度.
        /// </summary>
        /// <returns>2-9长度值.</returns>
        private uint GetConnectionStatusRange()
        {
            // Status counts are 2 for GenericMQTTBroker and AWSIoCore, 5 for the AzureIoTHub
            // types, and 9 for SparkPlugB.
            switch (this.GetBrokerType())
            {
                case MQTTBasicSettings.BrokerTypes.GenericMQTTBroker:
                case MQTTBasicSettings.BrokerTypes.AWSIoCore:
                    return 2;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubX509:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubSASToken:
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return 5;
                case MQTTBasicSettings.BrokerTypes.SparkPlugB:
                    return 9;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }
        #endregion

        #region 重写事件
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by the base call; only the container is handled here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDevices = new DevComponents.DotNetBar.LabelX();
            this.lblConnectionStatusRange = new DevComponents.DotNetBar.LabelX();
            this.btnConnectionStatus = new DevComponents.DotNetBar.ButtonX();
            this.txtConnectionStatus = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.lblConnectionStatus = new DevComponents.DotNetBar.LabelX();
            this.btnConnectionControl = new DevComponents.DotNetBar.ButtonX();
            this.txtConnectionControl = new GartaVan.Controls.TagControlLib.TagTextBox();
            this.lblConnectionControl = new DevComponents.DotNetBar.LabelX();
            this.lblConnectionControlRange = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblDevices
            // 
            this.lblDevices.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblDevices.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDevices.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDevices.Location = new System.Drawing.Point(0, 0);
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblDevices.Size = new System.Drawing.Size(776, 18);
            this.lblDevices.TabIndex = 0;
            this.lblDevices.Tag = "TXT=MQTT_DEVICES_0;";
            this.lblDevices.Text = "Devices";
            // 
            // lblConnectionStatusRange
            // 
            this.lblConnectionStatusRange.AutoSize = true;
            this.lblConnectionStatusRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionStatusRange.Location = new System.Drawing.Point(460, 76);
            this.lblConnectionStatusRange.Name = "lblConnectionStatusRange";
            this.lblConnectionStatusRange.Size = new System.Drawing.Size(26, 17);
            this.lblConnectionStatusRange.TabIndex = 7;
            this.lblConnectionStatusRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblConnectionStatusRange.Text = "( - )";
            // 
            // btnConnectionStatus
            // 
            this.btnConnectionStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConnectionStatus.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnConnectionStatus.Location = new System.Drawing.Point(415, 73);
            this.btnConnectionStatus.Name = "btnConnectionStatus";
            this.btnConnectionStatus.Size = new System.Drawing.Size(23, 21);
            this.btnConnectionStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConnectionStatus.TabIndex = 6;
            this.btnConnectionStatus.Text = "...";
            this.btnConnectionStatus.Click += new System.EventHandler(this.btnConnectionStatus_Click);
            // 
            // txtConnectionStatus
            // 
            this.txtConnectionStatus.Border.Class = "TextBoxBorder";
            this.txtConnectionStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConnectionStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtConnectionStatus.IsExistAutoCompListData = false;
            this.txtConnectionStatus.IsItemSelectedEnter = false;
            this.txtConnectionStatus.Location = new System.Drawing.Point(280, 73);
            this.txtConnectionStatus.MaxLength = 20;
            this.txtConnectionStatus.Name = "txtConnectionStatus";
            this.txtConnectionStatus.Size = new System.Drawing.Size(136, 21);
            this.txtConnectionStatus.TabIndex = 5;
            this.txtConnectionStatus.TextChanged += new System.EventHandler(this.txtConnectionStatus_TextChanged);
            this.txtConnectionStatus.Leave += new System.EventHandler(this.txtConnectionStatus_Leave);
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.AutoSize = true;
            this.lblConnectionStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionStatus.Location = new System.Drawing.Point(17, 76);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(101, 17);
            this.lblConnectionStatus.TabIndex = 4;
            this.lblConnectionStatus.Tag = "TXT=MQTT_CONNECTION_STATUS_0;";
            this.lblConnectionStatus.Text = "Connection Status:";
            // 
            // btnConnectionControl
            // 
            this.btnConnectionControl.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConnectionControl.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnConnectionControl.Location = new System.Drawing.Point(415, 35);
            this.btnConnectionControl.Name = "btnConnectionControl";
            this.btnConnectionControl.Size = new System.Drawing.Size(23, 21);
            this.btnConnectionControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConnectionControl.TabIndex = 3;
            this.btnConnectionControl.Text = "...";
            this.btnConnectionControl.Click += new System.EventHandler(this.btnConnectionControl_Click);
            // 
            // txtConnectionControl
            // 
            this.txtConnectionControl.Border.Class = "TextBoxBorder";
            this.txtConnectionControl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConnectionControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtConnectionControl.IsExistAutoCompListData = false;
            this.txtConnectionControl.IsItemSelectedEnter = false;
            this.txtConnectionControl.Location = new System.Drawing.Point(280, 35);
            this.txtConnectionControl.MaxLength = 20;
            this.txtConnectionControl.Name = "txtConnectionControl";
            this.txtConnectionControl.Size = new System.Drawing.Size(136, 21);
            this.txtConnectionControl.TabIndex = 2;
            this.txtConnectionControl.TextChanged += new System.EventHandler(this.txtConnectionControl_TextChanged);
            this.txtConnectionControl.Leave += new System.EventHandler(this.txtConnectionControl_Leave);
            // 
            // lblConnectionControl
            // 
            this.lblConnectionControl.AutoSize = true;
            this.lblConnectionControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionControl.Location = new System.Drawing.Point(17, 39);
            this.lblConnectionControl.Name = "lblConnectionControl";
            this.lblConnectionControl.Size = new System.Drawing.Size(105, 17);
            this.lblConnectionControl.TabIndex = 1;
            this.lblConnectionControl.Tag = "TXT=MQTT_CONNECTION_CONTROL_0;";
            this.lblConnectionControl.Text = "Connection Control:";
            // 
            // lblConnectionControlRange
            // 
            this.lblConnectionControlRange.AutoSize = true;
            this.lblConnectionControlRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConnectionControlRange.Location = new System.Drawing.Point(460, 38);
            this.lblConnectionControlRange.Name = "lblConnectionControlRange";
            this.lblConnectionControlRange.Size = new System.Drawing.Size(26, 17);
            this.lblConnectionControlRange.TabIndex = 8;
            this.lblConnectionControlRange.Tag = "TXT=MQTT_OCCUPIED_DEVICE_ADDRESS_3;";
            this.lblConnectionControlRange.Text = "( - )";
            // 
            // UctrlDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblConnectionControlRange);
            this.Controls.Add(this.lblConnectionStatusRange);
            this.Controls.Add(this.btnConnectionStatus);
            this.Controls.Add(this.lblDevices);
            this.Controls.Add(this.txtConnectionStatus);
            this.Controls.Add(this.lblConnectionControl);
            this.Controls.Add(this.lblConnectionStatus);
            this.Controls.Add(this.txtConnectionControl);
            this.Controls.Add(this.btnConnectionControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlDevices";
            this.Size = new System.Drawing.Size(776, 118);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 巨大部品

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #endregion

        #region 部品
        /// <summary>
        /// lblDevices.
        /// </summary>
        public LabelX lblDevices;

        /// <summary>
        /// UpdateDeviceRange fills this label with the span the status device occupies.
        /// </summary>
        private LabelX lblConnectionStatusRange;

        private ButtonX btnConnectionStatus;

        /// <summary>
        /// Text is normalized on Leave and in ValidateUISettings, and converted to an allocation
        /// number by GetDataFormUI and GetDeviceFromUI.
        /// </summary>
        private GartaVan.Controls.TagControlLib.TagTextBox txtConnectionStatus;

        private LabelX lblConnectionStatus;

        private ButtonX btnConnectionControl;

        /// <summary>
        /// txtConnectionControl.
        /// </summary>
        public GartaVan.Controls.TagControlLib.TagTextBox txtConnectionControl;

        private LabelX lblConnectionControl;

        /// <summary>
        /// UpdateDeviceRange hides this label whenever the control count is 1.
        /// </summary>
        private LabelX lblConnectionControlRange;

        #endregion
    }
}
