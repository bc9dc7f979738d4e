/*
 * Shows a fixed-size, always-on-top window with a message label and a progress bar. The
 * constructor fills in the message and title after the designer layout is built, and callers then
 * move the bar through PercentCompleted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Dialog showing a message and the progress of a data transfer.
    /// </summary>
    public class ProgressDialog : System.Windows.Forms.Form
    {
        #region Members
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblMessage;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbDataTransfer;
        #endregion Members
        #region Events
        /// <summary>
        /// Constructor
        /// </summary>
        public ProgressDialog(string message, string title)
        {
            // This must come first, because the label and progress bar only exist after
            // InitializeComponent. The title set next replaces the designer's default text.
            InitializeComponent();
            this.lblMessage.Text = message;
            this.Text = title;
        }

       
        #endregion Events

        #region Properties
        public int PercentCompleted
        {
            get
            {
                // Reads and writes the bar's value directly, so the accepted range is whatever the
                // progress bar control allows.
                return pbDataTransfer.Value;
            }
            set
            {
                pbDataTransfer.Value = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only when disposing is true; base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.pbDataTransfer = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(13, 13);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(422, 25);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Message ";
            // 
            // pbDataTransfer
            // 
            this.pbDataTransfer.Location = new System.Drawing.Point(11, 44);
            this.pbDataTransfer.Name = "pbDataTransfer";
            this.pbDataTransfer.Size = new System.Drawing.Size(424, 23);
            this.pbDataTransfer.TabIndex = 1;
            this.pbDataTransfer.Text = "progressBarX1";
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 74);
            this.Controls.Add(this.pbDataTransfer);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress Dialog";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
