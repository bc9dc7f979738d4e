/*
 * Builds a small user control holding one orange Metro-style button, whose caption and tag both
 * come from the same localized string lookup at construction. The button is a public field, so any
 * click handling must be attached by code outside this class.
 */
using DevComponents.DotNetBar;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogManager.UserControls.ProjectSetting
{
    public class DeviceApplicationNumber : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.ButtonX configureButton;

        public DeviceApplicationNumber()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check finds it null and skips
            // it; the base class disposes the button through Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.configureButton = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
                        // 
                        // configureButton
                        // 
                        this.configureButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.configureButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.configureButton.Enabled = true;
            this.configureButton.Location = new System.Drawing.Point(0, 2);
            this.configureButton.Name = "configureButton";
            this.configureButton.Size = new System.Drawing.Size(200, 21);
            this.configureButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.configureButton.TabIndex = 8;
            this.configureButton.Tag = string.Format(XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_CONFIGURE_BTN_50"));
            this.configureButton.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_DRAVEVIO_CONFIGURE_BTN_50"));
            this.configureButton.ThemeAware = true;
            // 
            // DeviceApplicationNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(configureButton);
            this.Name = "DeviceApplicationNumber";
            this.Size = new System.Drawing.Size(295, 59);
            this.ResumeLayout(false);
        }
    }
}
