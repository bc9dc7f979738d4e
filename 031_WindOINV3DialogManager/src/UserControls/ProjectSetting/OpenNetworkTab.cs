/*
 * Lays out an open-network settings tab with BACnet/IP and EtherNet/IP checkboxes, each beside a
 * settings button, plus an MQTT label and settings button. Every control is a public field for the
 * owning dialog to wire and toggle. Each Tag holds a TXT= resource key, while Text holds an
 * English default.
 */
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public class OpenNetworkTab : System.Windows.Forms.UserControl
    {
        private IContainer components;
        public CheckBoxX chkBACnet;
        public ButtonX btnBACSetting;
        public ButtonX btnMQTTSetting;
        public LabelX lblMQTTSettings;
        public CheckBoxX chkEIP;
        public ButtonX btnEIPSetting;

        public OpenNetworkTab()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are stacked at y 8 to 12, 38 to 42 and 68 to 71, with each button at x 178. The
        /// EtherNet/IP settings button starts disabled, while the BACnet one starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            chkBACnet = new CheckBoxX();
            btnBACSetting = new ButtonX();
            btnMQTTSetting = new ButtonX();
            lblMQTTSettings = new LabelX();
            chkEIP = new CheckBoxX();
            btnEIPSetting = new ButtonX();
            SuspendLayout();

            // chkBACnet
            chkBACnet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkBACnet.Font = new Font("Tahoma", 8.25f);
            chkBACnet.Location = new Point(8, 12);
            chkBACnet.Name = "chkBACnet";
            chkBACnet.Size = new Size(150, 16);
            chkBACnet.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            chkBACnet.TabIndex = 1;
            chkBACnet.Tag = "TXT=WNV_PROJECT_SETTINGS_BACNET_USE_50";
            chkBACnet.Text = "Use &Bacnet/IP";
            
            // btnBACSetting
            btnBACSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnBACSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnBACSetting.Location = new Point(178, 8);
            btnBACSetting.Name = "btnBACSetting";
            btnBACSetting.Size = new Size(68, 24);
            btnBACSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnBACSetting.TabIndex = 2;
            btnBACSetting.Tag = "TXT=WNV_PROJECT_SETTINGS_BACNET_SETTING_50";
            btnBACSetting.Text = "Setting…";
            btnBACSetting.ThemeAware = true;
            
            // btnMQTTSetting
            btnMQTTSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnMQTTSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnMQTTSetting.Location = new Point(178, 68);
            btnMQTTSetting.Name = "btnMQTTSetting";
            btnMQTTSetting.Size = new Size(68, 24);
            btnMQTTSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnMQTTSetting.TabIndex = 6;
            btnMQTTSetting.Tag = "TXT=MQTT_SETINGS_0";
            btnMQTTSetting.Text = "Sett&ings…";
            btnMQTTSetting.ThemeAware = true;
            
            // lblMQTTSettings
            lblMQTTSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblMQTTSettings.Font = new Font("Tahoma", 8.25f);
            lblMQTTSettings.Location = new Point(8, 71);
            lblMQTTSettings.Name = "lblMQTTSettings";
            lblMQTTSettings.Size = new Size(113, 21);
            lblMQTTSettings.TabIndex = 5;
            lblMQTTSettings.Tag = "TXT=MQTT_MQTT_SETINGS_0";
            lblMQTTSettings.Text = "MQTT Settings";
            
            // chkEIP
            chkEIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkEIP.Font = new Font("Tahoma", 8.25f);
            chkEIP.Location = new Point(8, 42);
            chkEIP.Name = "chkEIP";
            chkEIP.Size = new Size(160, 16);
            chkEIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            chkEIP.TabIndex = 3;
            chkEIP.Tag = "TXT=WNV_PROJECT_SETTINGS_EIP";
            chkEIP.Text = "Enable &EtherNet/IP";
            
            // btnEIPSetting
            btnEIPSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnEIPSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnEIPSetting.Enabled = false;
            btnEIPSetting.Location = new Point(178, 38);
            btnEIPSetting.Name = "btnEIPSetting";
            btnEIPSetting.Size = new Size(68, 24);
            btnEIPSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnEIPSetting.TabIndex = 4;
            btnEIPSetting.Tag = "TXT=EIP_PROJECT_SETTING_SETTING_BUTTON";
            btnEIPSetting.Text = "Sett&ings…";
            btnEIPSetting.ThemeAware = true;

            // UserControl
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnEIPSetting);
            Controls.Add(chkEIP);
            Controls.Add(btnBACSetting);
            Controls.Add(chkBACnet);
            Controls.Add(lblMQTTSettings);
            Controls.Add(btnMQTTSetting);
            Font = new Font("Tahoma", 8.25f);
            Name = "BacnetTab";
            Size = new Size(593, 270);
            ResumeLayout(false);
        }
    }
}
