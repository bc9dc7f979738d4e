/*
 * Builds a fixed-layout WinForms panel of fourteen DotNetBar buttons and one wrapped label. Each
 * button's Tag is "TXT=" followed by the same key shown as its Text.
 */
namespace WindOINV3.DialogManager
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class KeyBrowser_Multimedia : UserControl
    {
        private IContainer components;
        /// <summary>
        /// These button fields are public, so code outside this control can read or change them
        /// directly.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX btn0;
        public DevComponents.DotNetBar.ButtonX btn1;
        public DevComponents.DotNetBar.ButtonX btn2;
        public DevComponents.DotNetBar.ButtonX btn5;
        public DevComponents.DotNetBar.ButtonX btn6;
        public DevComponents.DotNetBar.ButtonX btn7;
        public DevComponents.DotNetBar.ButtonX btn8;
        public DevComponents.DotNetBar.ButtonX btn3;
        public DevComponents.DotNetBar.ButtonX btn4;
        public DevComponents.DotNetBar.ButtonX btn9;
        public DevComponents.DotNetBar.ButtonX btn10;
        public DevComponents.DotNetBar.ButtonX btn11;
        public DevComponents.DotNetBar.ButtonX btn12;
        public DevComponents.DotNetBar.ButtonX btn13;
        public DevComponents.DotNetBar.LabelX labelX1;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyBrowser_Multimedia"/> class.
        /// </summary>
        public KeyBrowser_Multimedia()
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call (disposing is true),
            // never from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Tab order follows screen position, not field number: for example, btn5 gets TabIndex 3
        /// and btn3 gets TabIndex 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn0 = new DevComponents.DotNetBar.ButtonX();
            this.btn1 = new DevComponents.DotNetBar.ButtonX();
            this.btn2 = new DevComponents.DotNetBar.ButtonX();
            this.btn5 = new DevComponents.DotNetBar.ButtonX();
            this.btn6 = new DevComponents.DotNetBar.ButtonX();
            this.btn7 = new DevComponents.DotNetBar.ButtonX();
            this.btn8 = new DevComponents.DotNetBar.ButtonX();
            this.btn3 = new DevComponents.DotNetBar.ButtonX();
            this.btn4 = new DevComponents.DotNetBar.ButtonX();
            this.btn9 = new DevComponents.DotNetBar.ButtonX();
            this.btn10 = new DevComponents.DotNetBar.ButtonX();
            this.btn11 = new DevComponents.DotNetBar.ButtonX();
            this.btn12 = new DevComponents.DotNetBar.ButtonX();
            this.btn13 = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // btn0
            // 
            this.btn0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn0.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn0.Location = new System.Drawing.Point(17, 16);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(97, 29);
            this.btn0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn0.TabIndex = 0;
            this.btn0.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_PLAY";
            this.btn0.Text = "WNV_KEY_BROWSER_MULTIMEDIA_PLAY";
            this.btn0.ThemeAware = true;
            // 
            // btn1
            // 
            this.btn1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn1.Location = new System.Drawing.Point(120, 16);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(97, 29);
            this.btn1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn1.TabIndex = 1;
            this.btn1.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_STOP";
            this.btn1.Text = "WNV_KEY_BROWSER_MULTIMEDIA_STOP";
            this.btn1.ThemeAware = true;
            // 
            // btn2
            // 
            this.btn2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn2.Location = new System.Drawing.Point(223, 16);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(97, 29);
            this.btn2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn2.TabIndex = 2;
            this.btn2.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_PAUSE";
            this.btn2.Text = "WNV_KEY_BROWSER_MULTIMEDIA_PAUSE";
            this.btn2.ThemeAware = true;
            // 
            // btn5
            // 
            this.btn5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn5.Location = new System.Drawing.Point(17, 74);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(97, 29);
            this.btn5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn5.TabIndex = 3;
            this.btn5.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_NEXT";
            this.btn5.Text = "WNV_KEY_BROWSER_MULTIMEDIA_NEXT";
            this.btn5.ThemeAware = true;
            // 
            // btn6
            // 
            this.btn6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn6.Location = new System.Drawing.Point(120, 74);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(97, 29);
            this.btn6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn6.TabIndex = 4;
            this.btn6.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_BACK";
            this.btn6.Text = "WNV_KEY_BROWSER_MULTIMEDIA_BACK";
            this.btn6.ThemeAware = true;
            // 
            // btn7
            // 
            this.btn7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn7.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn7.Location = new System.Drawing.Point(17, 112);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(97, 29);
            this.btn7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn7.TabIndex = 5;
            this.btn7.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_FF";
            this.btn7.Text = "WNV_KEY_BROWSER_MULTIMEDIA_FF";
            this.btn7.ThemeAware = true;
            // 
            // btn8
            // 
            this.btn8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn8.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn8.Location = new System.Drawing.Point(120, 112);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(97, 29);
            this.btn8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn8.TabIndex = 6;
            this.btn8.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_REW";
            this.btn8.Text = "WNV_KEY_BROWSER_MULTIMEDIA_REW";
            this.btn8.ThemeAware = true;
            // 
            // btn3
            // 
            this.btn3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn3.Location = new System.Drawing.Point(17, 150);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(97, 29);
            this.btn3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn3.TabIndex = 7;
            this.btn3.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_SLOW";
            this.btn3.Text = "WNV_KEY_BROWSER_MULTIMEDIA_SLOW";
            this.btn3.ThemeAware = true;
            // 
            // btn4
            // 
            this.btn4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn4.Location = new System.Drawing.Point(120, 150);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(97, 29);
            this.btn4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn4.TabIndex = 8;
            this.btn4.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_FRAME_FWD";
            this.btn4.Text = "WNV_KEY_BROWSER_MULTIMEDIA_FRAME_FWD";
            this.btn4.ThemeAware = true;
            // 
            // btn9
            // 
            this.btn9.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn9.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn9.Location = new System.Drawing.Point(17, 212);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(97, 29);
            this.btn9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn9.TabIndex = 9;
            this.btn9.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_REC";
            this.btn9.Text = "WNV_KEY_BROWSER_MULTIMEDIA_REC";
            this.btn9.ThemeAware = true;
            // 
            // btn10
            // 
            this.btn10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn10.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn10.Location = new System.Drawing.Point(17, 274);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(97, 29);
            this.btn10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn10.TabIndex = 10;
            this.btn10.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_FULL_SCREEN";
            this.btn10.Text = "WNV_KEY_BROWSER_MULTIMEDIA_FULL_SCREEN";
            this.btn10.ThemeAware = true;
            // 
            // btn11
            // 
            this.btn11.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn11.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn11.Location = new System.Drawing.Point(120, 274);
            this.btn11.Name = "btn11";
            this.btn11.Size = new System.Drawing.Size(97, 29);
            this.btn11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn11.TabIndex = 11;
            this.btn11.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_RESTORE";
            this.btn11.Text = "WNV_KEY_BROWSER_MULTIMEDIA_RESTORE";
            this.btn11.ThemeAware = true;
            // 
            // btn12
            // 
            this.btn12.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn12.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn12.Location = new System.Drawing.Point(17, 336);
            this.btn12.Name = "btn12";
            this.btn12.Size = new System.Drawing.Size(97, 29);
            this.btn12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn12.TabIndex = 12;
            this.btn12.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_REPEAT_ON";
            this.btn12.Text = "WNV_KEY_BROWSER_MULTIMEDIA_REPEAT_ON";
            this.btn12.ThemeAware = true;
            // 
            // btn13
            // 
            this.btn13.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn13.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn13.Location = new System.Drawing.Point(120, 336);
            this.btn13.Name = "btn13";
            this.btn13.Size = new System.Drawing.Size(97, 29);
            this.btn13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn13.TabIndex = 13;
            this.btn13.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_REPEAT_OFF";
            this.btn13.Text = "WNV_KEY_BROWSER_MULTIMEDIA_REPEAT_OFF";
            this.btn13.ThemeAware = true;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(17, 398);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(337, 40);
            this.labelX1.TabIndex = 14;
            this.labelX1.Tag = "TXT=WNV_KEY_BROWSER_MULTIMEDIA_GOTO_SCREEN_LBL";
            this.labelX1.Text = "Use Goto Screen Button, Multi-Button, Goto Screen Command or Multi-Command to sho" +
    "w Movie File Screen.";
            this.labelX1.WordWrap = true;
            // 
            // KeyBrowser_Multimedia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btn10);
            this.Controls.Add(this.btn11);
            this.Controls.Add(this.btn12);
            this.Controls.Add(this.btn13);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn0);
            this.Name = "KeyBrowser_Multimedia";
            this.Size = new System.Drawing.Size(491, 463);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
