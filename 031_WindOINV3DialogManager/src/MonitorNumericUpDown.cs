/*
 * A 150×19 user control that stacks a TextBoxX over a hexadecimal WNVNumericUpDownControl docked
 * to fill it, with both exposed as public fields. The text box is added first, so it sits in front
 * and covers the left 134 pixels. Pressing Return hides the whole control.
 */
using DevComponents.DotNetBar.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
    public class MonitorNumericUpDown : UserControl
    {
        #region Constructors

        public MonitorNumericUpDown()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Overridden Methods

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool blnKeyPressed = false;

            // Return is consumed here by returning true, so the parent form never sees it.
            if (keyData == Keys.Return)
            {
                Visible = false;
                blnKeyPressed = true;
            }
            else
            {
                blnKeyPressed = base.ProcessCmdKey(ref msg, keyData);
            }

            return blnKeyPressed;
        }

        #endregion Overridden Methods

        #region Component Designer generated code

        /// <summary>
        /// Never assigned, so Dispose skips it.
        /// </summary>
        private IContainer components = null;
        public TextBoxX txtValue;
        /// <summary>
        /// Look-ups by control Name must use "txtBinaryValue" and "BinaryNumericUpDown", which
        /// differ from the field and class names.
        /// </summary>
        public WNVNumericUpDownControl numericUpDown;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.numericUpDown = new WNVNumericUpDownControl();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Border.Class = "TextBoxBorder";
            this.txtValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtValue.Location = new System.Drawing.Point(0, 0);
            this.txtValue.Name = "txtBinaryValue";
            this.txtValue.Size = new System.Drawing.Size(134, 19);
            this.txtValue.TabIndex = 23;
            // 
            // numericUpDown
            // 
            this.numericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown.Hexadecimal = true;
            this.numericUpDown.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Octal = false;
            this.numericUpDown.Size = new System.Drawing.Size(150, 19);
            this.numericUpDown.TabIndex = 22;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MonitorNumericUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.numericUpDown);
            this.Name = "BinaryNumericUpDown";
            this.Size = new System.Drawing.Size(150, 19);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
