using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager
{
    public class SimulatorMembraneButtonInfoMessage : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        private Panel panelMessage;
        private TextBox txtMessage;
        private PictureBox pictureMessageIcon;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkText;
        public DevComponents.DotNetBar.ButtonX btnOk;

        public SimulatorMembraneButtonInfoMessage()
        {
            this.InitializeComponent();
        }
        private void SimulatorMembraneButtonInfoMessage_Load(object sender, System.EventArgs e)
        {
            try
            {
                WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
            }
            catch (System.Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("SIMULATORPREFERENCES.INI", "MESSAGE_CHECKBOX", "OperationSwitchDescription", System.Convert.ToInt16(this.chkText.Checked));
                ProjectDB.ConfigurationDataBase.Default.RefreshIniForSimulatorSettings("SIMULATORPREFERENCES.INI");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulatorMembraneButtonInfoMessage));
            this.panelMessage = new System.Windows.Forms.Panel();
            this.pictureMessageIcon = new System.Windows.Forms.PictureBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.chkText = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.panelMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMessageIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMessage
            // 
            this.panelMessage.BackColor = System.Drawing.SystemColors.Window;
            this.panelMessage.Controls.Add(this.pictureMessageIcon);
            this.panelMessage.Controls.Add(this.txtMessage);
            this.panelMessage.Location = new System.Drawing.Point(0, 0);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Size = new System.Drawing.Size(400, 54);
            this.panelMessage.TabIndex = 1;
            // 
            // pictureMessageIcon
            // 
            this.pictureMessageIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureMessageIcon.Image")));
            this.pictureMessageIcon.Location = new System.Drawing.Point(12, 12);
            this.pictureMessageIcon.Name = "pictureMessageIcon";
            this.pictureMessageIcon.Size = new System.Drawing.Size(32, 32);
            this.pictureMessageIcon.TabIndex = 1;
            this.pictureMessageIcon.TabStop = false;
            
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtMessage.Location = new System.Drawing.Point(50, 14);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new System.Drawing.Size(341, 28);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.TabStop = false;
            this.txtMessage.Tag = "TXT=WNV_SIMULATOR_HG1P_MESSAGE_50";
            this.txtMessage.Text = "If membrane switch is right-clicked, action mode can be changed.";
            // 
            // chkText
            // 
            this.chkText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkText.Location = new System.Drawing.Point(12, 62);
            this.chkText.Name = "chkText";
            this.chkText.Size = new System.Drawing.Size(368, 21);
            this.chkText.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.chkText.TabIndex = 2;
            this.chkText.TabStop = false;
            this.chkText.Tag = "TXT=WNV_SIMULATOR_NOT_SHOW_AGAIN_50";
            this.chkText.Text = "Do not show this message again.";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(314, 59);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnOk.TabIndex = 29;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // SimulatorMembraneButtonInfoMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 88);
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkText);
            this.Controls.Add(this.panelMessage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimulatorMembraneButtonInfoMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_MESSAGE_TITLE_50";
            this.Text = "WindO/I-NV4";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SimulatorMembraneButtonInfoMessage_Load);
            this.panelMessage.ResumeLayout(false);
            this.panelMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMessageIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
