namespace WindOINV3.DialogManager
{
    partial class CustomColorPicker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomColorPicker));
            this.colorPickerButton1 = new DevComponents.DotNetBar.ColorPickerButton();
            this.SuspendLayout();
            // 
            // colorPickerButton1
            // 
            this.colorPickerButton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerButton1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerButton1.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton1.Image")));
            this.colorPickerButton1.Location = new System.Drawing.Point(0, 0);
            this.colorPickerButton1.Name = "colorPickerButton1";
            this.colorPickerButton1.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerButton1.Size = new System.Drawing.Size(65, 22);
            this.colorPickerButton1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerButton1.TabIndex = 1;
            this.colorPickerButton1.AutoExpandOnClick = true;
            this.colorPickerButton1.PopupOpen += new System.EventHandler(this.colorPickerButton1_PopupOpen);
            // 
            // CustomColorPicker
            // 
            this.Controls.Add(this.colorPickerButton1);
            this.Name = "CustomColorPicker";
            this.Size = new System.Drawing.Size(95, 22);
            this.ResumeLayout(false);
        }

        #endregion

        public DevComponents.DotNetBar.ColorPickerButton colorPickerButton1;
    }
}
