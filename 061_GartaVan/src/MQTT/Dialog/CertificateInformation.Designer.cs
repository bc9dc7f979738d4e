using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GartaVan.MQTT.Dialog
{
    partial class CertificateInformation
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnClose = new DevComponents.DotNetBar.ButtonX();
            tabpanelCertificateInformation = new DevComponents.DotNetBar.TabControlPanel();
            tabitemCertificateInformation = new DevComponents.DotNetBar.TabItem(components);
            tabCertificateInformation = new DevComponents.DotNetBar.TabControl();
            uctrlCertificateInformation = new UctrlCertificateInformation();
            tabpanelCertificateInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabCertificateInformation).BeginInit();
            tabCertificateInformation.SuspendLayout();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.AccessibleRole = AccessibleRole.PushButton;
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Location = new System.Drawing.Point(471, 238);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.Style = eDotNetBarStyle.StyleManagerControlled;
            btnClose.TabIndex = 9;
            btnClose.Tag = "TXT=MQTT_CLOSE_0;";
            btnClose.Text = "Close";
            // 
            // tabpanelCertificateInformation
            // 
            tabpanelCertificateInformation.Controls.Add(uctrlCertificateInformation);
            tabpanelCertificateInformation.Dock = DockStyle.Fill;
            tabpanelCertificateInformation.Location = new System.Drawing.Point(0, 25);
            tabpanelCertificateInformation.Name = "tabpanelCertificateInformation";
            tabpanelCertificateInformation.Padding = new Padding(1);
            tabpanelCertificateInformation.Size = new System.Drawing.Size(553, 201);
            tabpanelCertificateInformation.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            tabpanelCertificateInformation.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            tabpanelCertificateInformation.Style.Border = eBorderType.SingleLine;
            tabpanelCertificateInformation.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            tabpanelCertificateInformation.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabpanelCertificateInformation.Style.GradientAngle = 90;
            tabpanelCertificateInformation.TabIndex = 1;
            tabpanelCertificateInformation.TabItem = tabitemCertificateInformation;
            // 
            // tabitemCertificateInformation
            // 
            tabitemCertificateInformation.AttachedControl = tabpanelCertificateInformation;
            tabitemCertificateInformation.Name = "tabitemCertificateInformation";
            tabitemCertificateInformation.Text = " 1 ";
            // 
            // tabCertificateInformation
            // 
            tabCertificateInformation.CanReorderTabs = true;
            tabCertificateInformation.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabBorder = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemBackground2 = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { new BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 230, 249), 0F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 220, 248), 0.45F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(179, 208, 245), 0.45F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 229, 247), 1F) });
            tabCertificateInformation.ColorScheme.TabItemBorder = System.Drawing.SystemColors.ControlDark;
            tabCertificateInformation.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemBorderLight = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemHotBackground = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemHotBackground2 = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { new BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F) });
            tabCertificateInformation.ColorScheme.TabItemHotBorder = System.Drawing.SystemColors.ControlDark;
            tabCertificateInformation.ColorScheme.TabItemHotBorderDark = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemHotBorderLight = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemSelectedBackground2 = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { new BackgroundColorBlend(System.Drawing.Color.White, 0F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F), new BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 1F) });
            tabCertificateInformation.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.ControlDark;
            tabCertificateInformation.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabItemSeparatorShade = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            tabCertificateInformation.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.Control;
            tabCertificateInformation.Controls.Add(tabpanelCertificateInformation);
            tabCertificateInformation.Location = new System.Drawing.Point(4, 12);
            tabCertificateInformation.Name = "tabCertificateInformation";
            tabCertificateInformation.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            tabCertificateInformation.SelectedTabIndex = 0;
            tabCertificateInformation.Size = new System.Drawing.Size(553, 226);
            tabCertificateInformation.Style = eTabStripStyle.Flat;
            tabCertificateInformation.TabIndex = 11;
            tabCertificateInformation.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            tabCertificateInformation.Tabs.Add(tabitemCertificateInformation);
            tabCertificateInformation.TabStop = false;
            // 
            // uctrlCertificateInformation
            // 
            uctrlCertificateInformation.Dock = DockStyle.Fill;
            uctrlCertificateInformation.Location = new System.Drawing.Point(1, 1);
            uctrlCertificateInformation.Name = "uctrlCertificateInformation";
            uctrlCertificateInformation.Size = new System.Drawing.Size(551, 199);
            uctrlCertificateInformation.TabIndex = 0;
            // 
            // CertificateInformation
            // 
            AcceptButton = btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(558, 273);
            Controls.Add(tabCertificateInformation);
            Controls.Add(btnClose);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CertificateInformation";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "TXT=MQTT_CERTIFICATE_INFORMATION_0;";
            Text = "Certificate Information";
            tabpanelCertificateInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tabCertificateInformation).EndInit();
            tabCertificateInformation.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.TabControlPanel tabpanelCertificateInformation;
        private DevComponents.DotNetBar.TabItem tabitemCertificateInformation;
        private DevComponents.DotNetBar.TabControl tabCertificateInformation;
        private UctrlCertificateInformation uctrlCertificateInformation;
    }
}
