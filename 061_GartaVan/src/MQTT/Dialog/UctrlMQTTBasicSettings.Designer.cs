namespace GartaVan.MQTT.Dialog
{
    partial class UctrlMQTTBasicSettings
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabMQTTBasicSettings = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelBasic = new DevComponents.DotNetBar.TabControlPanel();
            this.panelBasic = new DevComponents.DotNetBar.PanelEx();
            this.uctrlBasicSettings = new GartaVan.MQTT.Dialog.UctrlBasicSettings();
            this.tabItemBasic = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelAWS = new DevComponents.DotNetBar.TabControlPanel();
            this.panelAWS = new DevComponents.DotNetBar.PanelEx();
            this.uctrlAWSIoTCore = new GartaVan.MQTT.Dialog.UctrlAWSIoTCore();
            this.tabItemAWS = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelAzura = new DevComponents.DotNetBar.TabControlPanel();
            this.panelAzura = new DevComponents.DotNetBar.PanelEx();
            this.uctrlAzureIoTHub = new GartaVan.MQTT.Dialog.UctrlAzureIoTHub();
            this.tabItemAzura = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnConfigureSDMemoryCard = new DevComponents.DotNetBar.ButtonX();
            this.chkSpecifyWithSDMemoryCard = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblMQTTBasicSettings = new DevComponents.DotNetBar.LabelX();
            this.tabItemSparkPlugB = new DevComponents.DotNetBar.TabItem();
            this.tabControlPanelSparkPlugB = new DevComponents.DotNetBar.TabControlPanel();
            this.panelSparkPlugB = new DevComponents.DotNetBar.PanelEx();
            this.uctrlSparkPlugB = new GartaVan.MQTT.Dialog.UctrlSparkPlugB();
            ((System.ComponentModel.ISupportInitialize)(this.tabMQTTBasicSettings)).BeginInit();
            this.tabMQTTBasicSettings.SuspendLayout();
            this.tabControlPanelBasic.SuspendLayout();
            this.panelBasic.SuspendLayout();
            this.tabControlPanelAWS.SuspendLayout();
            this.panelAWS.SuspendLayout();
            this.tabControlPanelAzura.SuspendLayout();
            this.panelAzura.SuspendLayout();
            this.tabControlPanelSparkPlugB.SuspendLayout();
            this.panelSparkPlugB.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMQTTBasicSettings
            // 
            this.tabMQTTBasicSettings.BackColor = System.Drawing.Color.White;
            this.tabMQTTBasicSettings.CanReorderTabs = true;
            this.tabMQTTBasicSettings.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabBorder = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabItemBorder = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.ControlDarkDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.ControlDarkDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.ControlDarkDark;
            this.tabMQTTBasicSettings.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabMQTTBasicSettings.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.ControlDark;
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanelBasic);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanelAWS);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanelAzura);
            this.tabMQTTBasicSettings.Controls.Add(this.tabControlPanelSparkPlugB);
            this.tabMQTTBasicSettings.Location = new System.Drawing.Point(40, 52);
            this.tabMQTTBasicSettings.Name = "tabMQTTBasicSettings";
            this.tabMQTTBasicSettings.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabMQTTBasicSettings.SelectedTabIndex = 0;
            this.tabMQTTBasicSettings.ShowFocusRectangle = false;
            this.tabMQTTBasicSettings.Size = new System.Drawing.Size(870, 662);
            this.tabMQTTBasicSettings.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabMQTTBasicSettings.TabIndex = 3;
            this.tabMQTTBasicSettings.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemBasic);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemAWS);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemAzura);
            this.tabMQTTBasicSettings.Tabs.Add(this.tabItemSparkPlugB);
            this.tabMQTTBasicSettings.TabStop = false;
            this.tabMQTTBasicSettings.TabsVisible = false;
            // 
            // tabControlPanelBasic
            // 
            this.tabControlPanelBasic.Controls.Add(this.panelBasic);
            this.tabControlPanelBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelBasic.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelBasic.Name = "tabControlPanelBasic";
            this.tabControlPanelBasic.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelBasic.Size = new System.Drawing.Size(870, 638);
            // 
            // 
            // 
            this.tabControlPanelBasic.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelBasic.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelBasic.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelBasic.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelBasic.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelBasic.Style.GradientAngle = 90;
            this.tabControlPanelBasic.TabIndex = 0;
            this.tabControlPanelBasic.TabItem = this.tabItemBasic;
            // 
            // panelBasic
            // 
            this.panelBasic.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBasic.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelBasic.Controls.Add(this.uctrlBasicSettings);
            this.panelBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBasic.Location = new System.Drawing.Point(1, 1);
            this.panelBasic.Name = "panelBasic";
            this.panelBasic.Size = new System.Drawing.Size(868, 636);
            // 
            // 
            // 
            this.panelBasic.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBasic.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelBasic.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelBasic.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBasic.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBasic.Style.GradientAngle = 90;
            this.panelBasic.TabIndex = 0;
            // 
            // uctrlBasicSettings
            // 
            this.uctrlBasicSettings.BackColor = System.Drawing.Color.White;
            this.uctrlBasicSettings.FocusError = null;
            this.uctrlBasicSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlBasicSettings.Location = new System.Drawing.Point(0, 0);
            this.uctrlBasicSettings.Name = "uctrlBasicSettings";
            this.uctrlBasicSettings.Size = new System.Drawing.Size(870, 660);
            this.uctrlBasicSettings.TabIndex = 0;
            // 
            // tabItemBasic
            // 
            this.tabItemBasic.AttachedControl = this.tabControlPanelBasic;
            this.tabItemBasic.Name = "tabItemBasic";
            this.tabItemBasic.Text = "Basic";
            // 
            // tabControlPanelAWS
            // 
            this.tabControlPanelAWS.Controls.Add(this.panelAWS);
            this.tabControlPanelAWS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelAWS.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelAWS.Name = "tabControlPanelAWS";
            this.tabControlPanelAWS.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelAWS.Size = new System.Drawing.Size(870, 638);
            // 
            // 
            // 
            this.tabControlPanelAWS.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelAWS.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelAWS.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelAWS.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelAWS.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelAWS.Style.GradientAngle = 90;
            this.tabControlPanelAWS.TabIndex = 4;
            this.tabControlPanelAWS.TabItem = this.tabItemAWS;
            // 
            // panelAWS
            // 
            this.panelAWS.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelAWS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelAWS.Controls.Add(this.uctrlAWSIoTCore);
            this.panelAWS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAWS.Location = new System.Drawing.Point(1, 1);
            this.panelAWS.Name = "panelAWS";
            this.panelAWS.Size = new System.Drawing.Size(868, 636);
            // 
            // 
            // 
            this.panelAWS.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelAWS.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelAWS.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelAWS.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelAWS.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelAWS.Style.GradientAngle = 90;
            this.panelAWS.TabIndex = 0;
            // 
            // uctrlAWSIoTCore
            // 
            this.uctrlAWSIoTCore.BackColor = System.Drawing.Color.White;
            this.uctrlAWSIoTCore.FocusError = null;
            this.uctrlAWSIoTCore.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlAWSIoTCore.Location = new System.Drawing.Point(0, 0);
            this.uctrlAWSIoTCore.Name = "uctrlAWSIoTCore";
            this.uctrlAWSIoTCore.Size = new System.Drawing.Size(870, 500);
            this.uctrlAWSIoTCore.TabIndex = 0;
            // 
            // tabItemAWS
            // 
            this.tabItemAWS.AttachedControl = this.tabControlPanelAWS;
            this.tabItemAWS.Name = "tabItemAWS";
            this.tabItemAWS.Text = "ASW";
            // 
            // tabControlPanelAzura
            // 
            this.tabControlPanelAzura.Controls.Add(this.panelAzura);
            this.tabControlPanelAzura.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelAzura.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelAzura.Name = "tabControlPanelAzura";
            this.tabControlPanelAzura.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelAzura.Size = new System.Drawing.Size(870, 638);
            // 
            // 
            // 
            this.tabControlPanelAzura.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelAzura.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelAzura.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelAzura.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelAzura.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelAzura.Style.GradientAngle = 90;
            this.tabControlPanelAzura.TabIndex = 5;
            this.tabControlPanelAzura.TabItem = this.tabItemAzura;
            // 
            // panelAzura
            // 
            this.panelAzura.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelAzura.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelAzura.Controls.Add(this.uctrlAzureIoTHub);
            this.panelAzura.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAzura.Location = new System.Drawing.Point(1, 1);
            this.panelAzura.Name = "panelAzura";
            this.panelAzura.Size = new System.Drawing.Size(868, 636);
            // 
            // 
            // 
            this.panelAzura.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelAzura.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelAzura.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelAzura.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelAzura.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelAzura.Style.GradientAngle = 90;
            this.panelAzura.TabIndex = 0;
            // 
            // uctrlAzureIoTHub
            // 
            this.uctrlAzureIoTHub.AutoSize = true;
            this.uctrlAzureIoTHub.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctrlAzureIoTHub.BackColor = System.Drawing.Color.White;
            this.uctrlAzureIoTHub.FocusError = null;
            this.uctrlAzureIoTHub.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlAzureIoTHub.Location = new System.Drawing.Point(0, 0);
            this.uctrlAzureIoTHub.Name = "uctrlAzureIoTHub";
            this.uctrlAzureIoTHub.Size = new System.Drawing.Size(845, 514);
            this.uctrlAzureIoTHub.TabIndex = 1;
            // 
            // tabItemAzura
            // 
            this.tabItemAzura.AttachedControl = this.tabControlPanelAzura;
            this.tabItemAzura.Name = "tabItemAzura";
            this.tabItemAzura.Text = "Azura";
            // 
            // btnConfigureSDMemoryCard
            // 
            this.btnConfigureSDMemoryCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSDMemoryCard.AutoSize = true;
            this.btnConfigureSDMemoryCard.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnConfigureSDMemoryCard.Location = new System.Drawing.Point(280, 28);
            this.btnConfigureSDMemoryCard.Name = "btnConfigureSDMemoryCard";
            this.btnConfigureSDMemoryCard.Size = new System.Drawing.Size(152, 23);
            this.btnConfigureSDMemoryCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConfigureSDMemoryCard.TabIndex = 2;
            this.btnConfigureSDMemoryCard.Tag = "TXT=MQTT_CONFIGURE_SD_CARD_0;";
            this.btnConfigureSDMemoryCard.Text = "Configure SD Memory Card";
            this.btnConfigureSDMemoryCard.Visible = false;
            this.btnConfigureSDMemoryCard.Click += new System.EventHandler(this.btnConfigureSDMemoryCard_Click);
            // 
            // chkSpecifyWithSDMemoryCard
            // 
            this.chkSpecifyWithSDMemoryCard.AutoSize = true;
            // 
            // 
            // 
            this.chkSpecifyWithSDMemoryCard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyWithSDMemoryCard.Location = new System.Drawing.Point(20, 28);
            this.chkSpecifyWithSDMemoryCard.Name = "chkSpecifyWithSDMemoryCard";
            this.chkSpecifyWithSDMemoryCard.Size = new System.Drawing.Size(173, 17);
            this.chkSpecifyWithSDMemoryCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSpecifyWithSDMemoryCard.TabIndex = 1;
            this.chkSpecifyWithSDMemoryCard.Tag = "TXT=MQTT_SPECIFY_WITH_SD_CARD_0;";
            this.chkSpecifyWithSDMemoryCard.Text = "Specify with SD memory card";
            this.chkSpecifyWithSDMemoryCard.CheckedChanged += new System.EventHandler(this.chkSpecifyWithSDMemoryCard_CheckedChanged);
            // 
            // lblMQTTBasicSettings
            // 
            this.lblMQTTBasicSettings.BackColor = System.Drawing.Color.LightSteelBlue;
            // 
            // 
            // 
            this.lblMQTTBasicSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMQTTBasicSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMQTTBasicSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblMQTTBasicSettings.Location = new System.Drawing.Point(0, 0);
            this.lblMQTTBasicSettings.Name = "lblMQTTBasicSettings";
            this.lblMQTTBasicSettings.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblMQTTBasicSettings.Size = new System.Drawing.Size(913, 18);
            this.lblMQTTBasicSettings.TabIndex = 0;
            this.lblMQTTBasicSettings.Tag = "TXT=MQTT_MQTT_BASIC_SETTINGS_0;";
            this.lblMQTTBasicSettings.Text = "MQTT Basic Settings";
            // 
            // tabItemSparkPlugB
            // 
            this.tabItemSparkPlugB.AttachedControl = this.tabControlPanelSparkPlugB;
            this.tabItemSparkPlugB.Name = "tabItemSparkPlugB";
            this.tabItemSparkPlugB.Text = "SparkPlugB";
            // 
            // tabControlPanelSparkPlugB
            // 
            this.tabControlPanelSparkPlugB.Controls.Add(this.panelSparkPlugB);
            this.tabControlPanelSparkPlugB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelSparkPlugB.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelSparkPlugB.Name = "tabControlPanelSparkPlugB";
            this.tabControlPanelSparkPlugB.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelSparkPlugB.Size = new System.Drawing.Size(870, 975);
            // 
            // 
            // 
            this.tabControlPanelSparkPlugB.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSparkPlugB.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSparkPlugB.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelSparkPlugB.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelSparkPlugB.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelSparkPlugB.Style.GradientAngle = 90;
            this.tabControlPanelSparkPlugB.TabIndex = 3;
            this.tabControlPanelSparkPlugB.TabItem = this.tabItemSparkPlugB;
            // 
            // panelSparkPlugB
            // 
            this.panelSparkPlugB.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelSparkPlugB.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelSparkPlugB.Controls.Add(this.uctrlSparkPlugB);
            this.panelSparkPlugB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSparkPlugB.Location = new System.Drawing.Point(1, 1);
            this.panelSparkPlugB.Name = "panelSparkPlugB";
            this.panelSparkPlugB.Size = new System.Drawing.Size(868, 975);
            // 
            // 
            // 
            this.panelSparkPlugB.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSparkPlugB.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelSparkPlugB.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelSparkPlugB.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelSparkPlugB.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSparkPlugB.Style.GradientAngle = 90;
            this.panelSparkPlugB.TabIndex = 0;
            // 
            // uctrlSparkPlugB
            // 
            this.uctrlSparkPlugB.BackColor = System.Drawing.Color.White;
            this.uctrlSparkPlugB.FocusError = null;
            this.uctrlSparkPlugB.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlSparkPlugB.Location = new System.Drawing.Point(0, 0);
            this.uctrlSparkPlugB.Name = "uctrlSparkPlugB";
            this.uctrlSparkPlugB.Size = new System.Drawing.Size(870, 975);
            this.uctrlSparkPlugB.TabIndex = 0;
            // 
            // UctrlMQTTBasicSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabMQTTBasicSettings);
            this.Controls.Add(this.btnConfigureSDMemoryCard);
            this.Controls.Add(this.chkSpecifyWithSDMemoryCard);
            this.Controls.Add(this.lblMQTTBasicSettings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlMQTTBasicSettings";
            this.Size = new System.Drawing.Size(913, 717);
            this.Load += new System.EventHandler(this.UctrlMQTTBasicSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMQTTBasicSettings)).EndInit();
            this.tabMQTTBasicSettings.ResumeLayout(false);
            this.tabControlPanelBasic.ResumeLayout(false);
            this.panelBasic.ResumeLayout(false);
            this.tabControlPanelAWS.ResumeLayout(false);
            this.panelAWS.ResumeLayout(false);
            this.tabControlPanelAzura.ResumeLayout(false);
            this.panelAzura.ResumeLayout(false);
            this.panelAzura.PerformLayout();
            this.tabControlPanelSparkPlugB.ResumeLayout(false);
            this.panelSparkPlugB.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblMQTTBasicSettings;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyWithSDMemoryCard;
        private DevComponents.DotNetBar.ButtonX btnConfigureSDMemoryCard;
        private DevComponents.DotNetBar.TabControl tabMQTTBasicSettings;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelBasic;
        private DevComponents.DotNetBar.TabItem tabItemBasic;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelAWS;
        private DevComponents.DotNetBar.TabItem tabItemAWS;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelAzura;
        private DevComponents.DotNetBar.TabItem tabItemAzura;
        private DevComponents.DotNetBar.PanelEx panelAzura;
        private UctrlAzureIoTHub uctrlAzureIoTHub;
        private DevComponents.DotNetBar.PanelEx panelAWS;
        private DevComponents.DotNetBar.PanelEx panelBasic;
        UctrlBasicSettings uctrlBasicSettings;
        UctrlAWSIoTCore uctrlAWSIoTCore;
        private DevComponents.DotNetBar.TabItem tabItemSparkPlugB;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelSparkPlugB;
        private DevComponents.DotNetBar.PanelEx panelSparkPlugB;
        public UctrlSparkPlugB uctrlSparkPlugB;
    }
}
