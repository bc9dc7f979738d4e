/*
 * Defines a panel of eight push buttons in three rows: Stop/Start, left/right scroll, and
 * left/right page plus leftmost/rightmost page. The buttons are public fields with no handlers
 * attached here, so the hosting code wires their clicks.
 */
namespace WindOINV3.DialogManager
{
    using System.Drawing;
    using System.Windows.Forms;

    public class KeyBrowser_LineChartAutoScroll : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.ButtonX btn329;
        public DevComponents.DotNetBar.ButtonX btn330;
        public DevComponents.DotNetBar.ButtonX btn331;
        public DevComponents.DotNetBar.ButtonX btn332;
        public DevComponents.DotNetBar.ButtonX btn333;
        public DevComponents.DotNetBar.ButtonX btn334;
        public DevComponents.DotNetBar.ButtonX btn336;
        public DevComponents.DotNetBar.ButtonX btn335;

        public KeyBrowser_LineChartAutoScroll()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and sizes are hex literals; for example, Size(0x6c, 0x1d) is 108 by 29 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn329 = new DevComponents.DotNetBar.ButtonX();
            this.btn330 = new DevComponents.DotNetBar.ButtonX();
            this.btn331 = new DevComponents.DotNetBar.ButtonX();
            this.btn332 = new DevComponents.DotNetBar.ButtonX();
            this.btn333 = new DevComponents.DotNetBar.ButtonX();
            this.btn334 = new DevComponents.DotNetBar.ButtonX();
            this.btn336 = new DevComponents.DotNetBar.ButtonX();
            this.btn335 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.btn329.AccessibleRole = AccessibleRole.PushButton;
            this.btn329.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn329.Location = new Point(0x11, 0x10);
            this.btn329.Name = "btn329";
            this.btn329.Size = new Size(0x6c, 0x1d);
            this.btn329.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn329.TabIndex = 0;
            this.btn329.Tag = "TXT=WNV_KB_TREND_329";
            this.btn329.Text = "Stop";
            this.btn329.ThemeAware = true;
            this.btn330.AccessibleRole = AccessibleRole.PushButton;
            this.btn330.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn330.Location = new Point(0x83, 0x10);
            this.btn330.Name = "btn330";
            this.btn330.Size = new Size(0x6c, 0x1d);
            this.btn330.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn330.TabIndex = 1;
            this.btn330.Tag = "TXT=WNV_KB_TREND_330";
            this.btn330.Text = "Start";
            this.btn330.ThemeAware = true;
            this.btn331.AccessibleRole = AccessibleRole.PushButton;
            this.btn331.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn331.Location = new Point(0x83, 0x33);
            this.btn331.Name = "btn331";
            this.btn331.Size = new Size(0x6c, 0x1d);
            this.btn331.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn331.TabIndex = 3;
            this.btn331.Tag = "TXT=WNV_KB_TREND_331";
            this.btn331.Text = "Right Scroll";
            this.btn331.ThemeAware = true;
            this.btn332.AccessibleRole = AccessibleRole.PushButton;
            this.btn332.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn332.Location = new Point(0x11, 0x33);
            this.btn332.Name = "btn332";
            this.btn332.Size = new Size(0x6c, 0x1d);
            this.btn332.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn332.TabIndex = 2;
            this.btn332.Tag = "TXT=WNV_KB_TREND_332";
            this.btn332.Text = "Left Scroll";
            this.btn332.ThemeAware = true;
            this.btn333.AccessibleRole = AccessibleRole.PushButton;
            this.btn333.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn333.Location = new Point(0x83, 0x56);
            this.btn333.Name = "btn333";
            this.btn333.Size = new Size(0x6c, 0x1d);
            this.btn333.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn333.TabIndex = 5;
            this.btn333.Tag = "TXT=WNV_KB_TREND_333";
            this.btn333.Text = "Right Page";
            this.btn333.ThemeAware = true;
            this.btn334.AccessibleRole = AccessibleRole.PushButton;
            this.btn334.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn334.Location = new Point(0x11, 0x56);
            this.btn334.Name = "btn334";
            this.btn334.Size = new Size(0x6c, 0x1d);
            this.btn334.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn334.TabIndex = 4;
            this.btn334.Tag = "TXT=WNV_KB_TREND_334";
            this.btn334.Text = "Left Page";
            this.btn334.ThemeAware = true;
            this.btn336.AccessibleRole = AccessibleRole.PushButton;
            this.btn336.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn336.Location = new Point(0xf5, 0x56);
            this.btn336.Name = "btn336";
            this.btn336.Size = new Size(0x6c, 0x1d);
            this.btn336.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn336.TabIndex = 6;
            this.btn336.Tag = "TXT=WNV_KB_TREND_336";
            this.btn336.Text = "Left Most Page";
            this.btn336.ThemeAware = true;
            this.btn335.AccessibleRole = AccessibleRole.PushButton;
            this.btn335.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn335.Location = new Point(0x167, 0x56);
            this.btn335.Name = "btn335";
            this.btn335.Size = new Size(0x6c, 0x1d);
            this.btn335.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.btn335.TabIndex = 7;
            this.btn335.Tag = "TXT=WNV_KB_TREND_335";
            this.btn335.Text = "Right Most Page";
            this.btn335.ThemeAware = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btn336);
            base.Controls.Add(this.btn335);
            base.Controls.Add(this.btn334);
            base.Controls.Add(this.btn333);
            base.Controls.Add(this.btn329);
            base.Controls.Add(this.btn330);
            base.Controls.Add(this.btn331);
            base.Controls.Add(this.btn332);
            base.Name = "KeyBrowser_LineChartAutoScroll";
            base.Size = new Size(0x209, 0x86);
            this.ResumeLayout(false);
        }
    }
}
