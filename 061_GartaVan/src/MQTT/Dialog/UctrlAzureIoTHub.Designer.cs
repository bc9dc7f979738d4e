using DevComponents.DotNetBar;
using System.Drawing;
using System.Windows.Forms;

namespace GartaVan.MQTT.Dialog
{
    partial class UctrlAzureIoTHub : UctrlSettingBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabBasicSettingsAzura = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelDPS = new DevComponents.DotNetBar.TabControlPanel();
            this.panelDPS = new DevComponents.DotNetBar.PanelEx();
            this.uctrlDPS = new GartaVan.MQTT.Dialog.UctrlDPS();
            this.tabItemDPS = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCERT = new DevComponents.DotNetBar.TabControlPanel();
            this.panelCERT = new DevComponents.DotNetBar.PanelEx();
            this.uctrlX509certificates = new GartaVan.MQTT.Dialog.UctrlX509certificates();
            this.tabItemX509 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelSAS = new DevComponents.DotNetBar.TabControlPanel();
            this.panelSAS = new DevComponents.DotNetBar.PanelEx();
            this.uctrlSharedAccessSignatures = new GartaVan.MQTT.Dialog.UctrlSharedAccessSignatures();
            this.tabItemSAS = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabBasicSettingsAzura)).BeginInit();
            this.tabBasicSettingsAzura.SuspendLayout();
            this.tabControlPanelDPS.SuspendLayout();
            this.panelDPS.SuspendLayout();
            this.tabControlPanelCERT.SuspendLayout();
            this.panelCERT.SuspendLayout();
            this.tabControlPanelSAS.SuspendLayout();
            this.panelSAS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBasicSettingsAzura
            // 
            this.tabBasicSettingsAzura.BackColor = System.Drawing.Color.White;
            this.tabBasicSettingsAzura.CanReorderTabs = true;
            this.tabBasicSettingsAzura.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabBorder = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabItemBorder = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemHotText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(74)))), ((int)(((byte)(147)))));
            this.tabBasicSettingsAzura.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.ControlDarkDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.ControlDarkDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.ControlDarkDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemSelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(74)))), ((int)(((byte)(147)))));
            this.tabBasicSettingsAzura.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.ColorScheme.TabItemText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(74)))), ((int)(((byte)(147)))));
            this.tabBasicSettingsAzura.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabBasicSettingsAzura.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.ControlDark;
            this.tabBasicSettingsAzura.Controls.Add(this.tabControlPanelDPS);
            this.tabBasicSettingsAzura.Controls.Add(this.tabControlPanelSAS);
            this.tabBasicSettingsAzura.Controls.Add(this.tabControlPanelCERT);
            this.tabBasicSettingsAzura.Location = new System.Drawing.Point(0, 0);
            this.tabBasicSettingsAzura.Margin = new System.Windows.Forms.Padding(0);
            this.tabBasicSettingsAzura.Name = "tabBasicSettingsAzura";
            this.tabBasicSettingsAzura.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabBasicSettingsAzura.SelectedTabIndex = 0;
            this.tabBasicSettingsAzura.Size = new System.Drawing.Size(845, 514);
            this.tabBasicSettingsAzura.Style = DevComponents.DotNetBar.eTabStripStyle.Flat;
            this.tabBasicSettingsAzura.TabIndex = 14;
            this.tabBasicSettingsAzura.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabBasicSettingsAzura.Tabs.Add(this.tabItemSAS);
            this.tabBasicSettingsAzura.Tabs.Add(this.tabItemX509);
            this.tabBasicSettingsAzura.Tabs.Add(this.tabItemDPS);
            this.tabBasicSettingsAzura.TabStop = false;
            this.tabBasicSettingsAzura.TabsVisible = false;
            // 
            // tabControlPanelDPS
            // 
            this.tabControlPanelDPS.Controls.Add(this.panelDPS);
            this.tabControlPanelDPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelDPS.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelDPS.Name = "tabControlPanelDPS";
            this.tabControlPanelDPS.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelDPS.Size = new System.Drawing.Size(845, 490);
            this.tabControlPanelDPS.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelDPS.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelDPS.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelDPS.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelDPS.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelDPS.Style.GradientAngle = 90;
            this.tabControlPanelDPS.TabIndex = 5;
            this.tabControlPanelDPS.TabItem = this.tabItemDPS;
            // 
            // panelDPS
            // 
            this.panelDPS.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDPS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelDPS.Controls.Add(this.uctrlDPS);
            this.panelDPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDPS.Location = new System.Drawing.Point(1, 1);
            this.panelDPS.Name = "panelDPS";
            this.panelDPS.Size = new System.Drawing.Size(843, 488);
            this.panelDPS.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDPS.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelDPS.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelDPS.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarShadow;
            this.panelDPS.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDPS.Style.GradientAngle = 90;
            this.panelDPS.TabIndex = 0;
            // 
            // uctrlDPS
            // 
            this.uctrlDPS.BackColor = System.Drawing.Color.White;
            this.uctrlDPS.FocusError = null;
            this.uctrlDPS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlDPS.Location = new System.Drawing.Point(0, 0);
            this.uctrlDPS.Name = "uctrlDPS";
            this.uctrlDPS.Size = new System.Drawing.Size(845, 670);
            this.uctrlDPS.TabIndex = 0;
            // 
            // tabItemDPS
            // 
            this.tabItemDPS.AttachedControl = this.tabControlPanelDPS;
            this.tabItemDPS.Name = "tabItemDPS";
            this.tabItemDPS.Text = "DSP";
            // 
            // tabControlPanelCERT
            // 
            this.tabControlPanelCERT.Controls.Add(this.panelCERT);
            this.tabControlPanelCERT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCERT.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelCERT.Name = "tabControlPanelCERT";
            this.tabControlPanelCERT.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCERT.Size = new System.Drawing.Size(845, 490);
            this.tabControlPanelCERT.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelCERT.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelCERT.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCERT.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelCERT.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelCERT.Style.GradientAngle = 90;
            this.tabControlPanelCERT.TabIndex = 4;
            this.tabControlPanelCERT.TabItem = this.tabItemX509;
            // 
            // panelCERT
            // 
            this.panelCERT.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelCERT.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelCERT.Controls.Add(this.uctrlX509certificates);
            this.panelCERT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCERT.Location = new System.Drawing.Point(1, 1);
            this.panelCERT.Name = "panelCERT";
            this.panelCERT.Size = new System.Drawing.Size(843, 488);
            this.panelCERT.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelCERT.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelCERT.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelCERT.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarShadow;
            this.panelCERT.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelCERT.Style.GradientAngle = 90;
            this.panelCERT.TabIndex = 0;
            // 
            // uctrlX509certificates
            // 
            this.uctrlX509certificates.BackColor = System.Drawing.Color.White;
            this.uctrlX509certificates.FocusError = null;
            this.uctrlX509certificates.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlX509certificates.Location = new System.Drawing.Point(0, 0);
            this.uctrlX509certificates.Name = "uctrlX509certificates";
            this.uctrlX509certificates.Size = new System.Drawing.Size(845, 521);
            this.uctrlX509certificates.TabIndex = 0;
            // 
            // tabItemX509
            // 
            this.tabItemX509.AttachedControl = this.tabControlPanelCERT;
            this.tabItemX509.Name = "tabItemX509";
            this.tabItemX509.Text = "X509";
            // 
            // tabControlPanelSAS
            // 
            this.tabControlPanelSAS.Controls.Add(this.panelSAS);
            this.tabControlPanelSAS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelSAS.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanelSAS.Name = "tabControlPanelSAS";
            this.tabControlPanelSAS.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelSAS.Size = new System.Drawing.Size(845, 490);
            this.tabControlPanelSAS.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSAS.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanelSAS.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelSAS.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanelSAS.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelSAS.Style.GradientAngle = 90;
            this.tabControlPanelSAS.TabIndex = 0;
            this.tabControlPanelSAS.TabItem = this.tabItemSAS;
            // 
            // panelSAS
            // 
            this.panelSAS.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelSAS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelSAS.Controls.Add(this.uctrlSharedAccessSignatures);
            this.panelSAS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSAS.Location = new System.Drawing.Point(1, 1);
            this.panelSAS.Name = "panelSAS";
            this.panelSAS.Size = new System.Drawing.Size(843, 488);
            this.panelSAS.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSAS.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelSAS.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelSAS.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarShadow;
            this.panelSAS.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSAS.Style.GradientAngle = 90;
            this.panelSAS.TabIndex = 0;
            // 
            // uctrlSharedAccessSignatures
            // 
            this.uctrlSharedAccessSignatures.BackColor = System.Drawing.Color.White;
            this.uctrlSharedAccessSignatures.FocusError = null;
            this.uctrlSharedAccessSignatures.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.uctrlSharedAccessSignatures.Location = new System.Drawing.Point(0, 0);
            this.uctrlSharedAccessSignatures.Name = "uctrlSharedAccessSignatures";
            this.uctrlSharedAccessSignatures.Size = new System.Drawing.Size(845, 419);
            this.uctrlSharedAccessSignatures.TabIndex = 0;
            // 
            // tabItemSAS
            // 
            this.tabItemSAS.AttachedControl = this.tabControlPanelSAS;
            this.tabItemSAS.BorderColor = System.Drawing.Color.Transparent;
            this.tabItemSAS.DarkBorderColor = System.Drawing.Color.Transparent;
            this.tabItemSAS.Name = "tabItemSAS";
            this.tabItemSAS.Text = "SAS";
            // 
            // UctrlAzureIoTHub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabBasicSettingsAzura);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlAzureIoTHub";
            this.Size = new System.Drawing.Size(845, 514);
            this.Load += new System.EventHandler(this.UctrlAzureIoTHub_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabBasicSettingsAzura)).EndInit();
            this.tabBasicSettingsAzura.ResumeLayout(false);
            this.tabControlPanelDPS.ResumeLayout(false);
            this.panelDPS.ResumeLayout(false);
            this.tabControlPanelCERT.ResumeLayout(false);
            this.panelCERT.ResumeLayout(false);
            this.tabControlPanelSAS.ResumeLayout(false);
            this.panelSAS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.TabControl tabBasicSettingsAzura;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelCERT;
        private DevComponents.DotNetBar.TabItem tabItemX509;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelSAS;
        private DevComponents.DotNetBar.TabItem tabItemSAS; 
        private TabControlPanel tabControlPanelDPS;
        private TabItem tabItemDPS;
        private PanelEx panelSAS;
        private PanelEx panelCERT;
        private PanelEx panelDPS;
        private UctrlSharedAccessSignatures uctrlSharedAccessSignatures;
        private UctrlDPS uctrlDPS;
        private UctrlX509certificates uctrlX509certificates;
    }
}
