using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    partial class ReceipeMemoryCardDriveDialog
    {
        #region Variables
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.ButtonX btnMemoryCard;
        public DevComponents.DotNetBar.Controls.TextBoxX txtMemoryCardFolder;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnNetworkDrive;
        public System.Windows.Forms.ComboBox cmbDrivers;
        public System.Windows.Forms.Panel pnlFileOutput;
        public DevComponents.DotNetBar.LabelX lblFileOutput;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkZNV;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkZNX;
        public DevComponents.DotNetBar.LabelX lblWaring1;
        public DevComponents.DotNetBar.LabelX lblWarning2;
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnNetworkDrive = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnMemoryCard = new DevComponents.DotNetBar.ButtonX();
            this.txtMemoryCardFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.cmbDrivers = new System.Windows.Forms.ComboBox();
            this.pnlFileOutput = new System.Windows.Forms.Panel();
            this.lblWarning2 = new DevComponents.DotNetBar.LabelX();
            this.lblWaring1 = new DevComponents.DotNetBar.LabelX();
            this.chkZNV = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkZNX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblFileOutput = new DevComponents.DotNetBar.LabelX();
            this.pnlFileOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX8
            // 
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(12, 12);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(416, 19);
            this.labelX8.TabIndex = 1;
            this.labelX8.Tag = "TXT=WNV_MEMORYCARD_DRIVE_50";
            this.labelX8.Text = "Please select drive.";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 38);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(82, 19);
            this.labelX1.TabIndex = 2;
            this.labelX1.Tag = "TXT=WNV_DRIVE_50";
            this.labelX1.Text = "&Drive:";
            // 
            // btnNetworkDrive
            // 
            this.btnNetworkDrive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNetworkDrive.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnNetworkDrive.Location = new System.Drawing.Point(265, 37);
            this.btnNetworkDrive.Name = "btnNetworkDrive";
            this.btnNetworkDrive.Size = new System.Drawing.Size(110, 21);
            this.btnNetworkDrive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNetworkDrive.TabIndex = 4;
            this.btnNetworkDrive.Tag = "TXT=WNV_NETWORK_DRIVE_50";
            this.btnNetworkDrive.Text = "Network...";
            this.btnNetworkDrive.ThemeAware = true;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 65);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(177, 19);
            this.labelX2.TabIndex = 5;
            this.labelX2.Tag = "TXT=WNV_MEMORY_CARD_FOLDER_50";
            this.labelX2.Text = "External Memory Device Folder:";
            // 
            // btnMemoryCard
            // 
            this.btnMemoryCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMemoryCard.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnMemoryCard.Location = new System.Drawing.Point(408, 64);
            this.btnMemoryCard.Name = "btnMemoryCard";
            this.btnMemoryCard.Size = new System.Drawing.Size(20, 21);
            this.btnMemoryCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMemoryCard.TabIndex = 7;
            this.btnMemoryCard.Text = "...";
            this.btnMemoryCard.ThemeAware = true;
            // 
            // txtMemoryCardFolder
            // 
            this.txtMemoryCardFolder.Border.Class = "TextBoxBorder";
            this.txtMemoryCardFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMemoryCardFolder.Enabled = false;
            this.txtMemoryCardFolder.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMemoryCardFolder.Location = new System.Drawing.Point(209, 64);
            this.txtMemoryCardFolder.Name = "txtMemoryCardFolder";
            this.txtMemoryCardFolder.ReadOnly = true;
            this.txtMemoryCardFolder.Size = new System.Drawing.Size(200, 21);
            this.txtMemoryCardFolder.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(718, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new System.Drawing.Point(632, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 9;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // cmbDrivers
            // 
            this.cmbDrivers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrivers.FormattingEnabled = true;
            this.cmbDrivers.Location = new System.Drawing.Point(109, 37);
            this.cmbDrivers.Name = "cmbDrivers";
            this.cmbDrivers.Size = new System.Drawing.Size(150, 21);
            this.cmbDrivers.TabIndex = 3;
            this.cmbDrivers.IntegralHeight = false;
            // 
            // pnlFileOutput
            // 
            this.pnlFileOutput.Controls.Add(this.lblWarning2);
            this.pnlFileOutput.Controls.Add(this.lblWaring1);
            this.pnlFileOutput.Controls.Add(this.chkZNV);
            this.pnlFileOutput.Controls.Add(this.chkZNX);
            this.pnlFileOutput.Controls.Add(this.lblFileOutput);
            this.pnlFileOutput.Location = new System.Drawing.Point(12, 91);
            this.pnlFileOutput.Name = "pnlFileOutput";
            this.pnlFileOutput.Size = new System.Drawing.Size(787, 83);
            this.pnlFileOutput.TabIndex = 8;
            // 
            // lblWarning2
            // 
            // 
            // 
            // 
            this.lblWarning2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWarning2.Location = new System.Drawing.Point(116, 64);
            this.lblWarning2.Name = "lblWarning2";
            this.lblWarning2.Size = new System.Drawing.Size(670, 19);
            this.lblWarning2.TabIndex = 4;
            this.lblWarning2.Tag = "TXT=WNV_ZNV_ZNX_WARNING2_50";
            this.lblWarning2.Text = "However, be aware that it cannot be downloaded if the OS of the target device does not support" +
    " the version of the created ZNV file.";
            // 
            // lblWaring1
            // 
            // 
            // 
            // 
            this.lblWaring1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWaring1.Location = new System.Drawing.Point(116, 47);
            this.lblWaring1.Name = "lblWaring1";
            this.lblWaring1.Size = new System.Drawing.Size(670, 19);
            this.lblWaring1.TabIndex = 3;
            this.lblWaring1.Tag = "TXT=WNV_ZNV_ZNX_WARNING1_50";
            this.lblWaring1.Text = "The ZNV file does not include the OS, so it can be downloaded in a short time.";
            // 
            // chkZNV
            // 
            // 
            // 
            // 
            this.chkZNV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkZNV.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkZNV.Checked = true;
            this.chkZNV.Location = new System.Drawing.Point(97, 24);
            this.chkZNV.Name = "chkZNV";
            this.chkZNV.Size = new System.Drawing.Size(319, 17);
            this.chkZNV.TabIndex = 1;
            this.chkZNV.Tag = "TXT=WNV_ZNV_FILE_TYPE_50";
            this.chkZNV.Text = "ZN&V (System Software, User Program)";
            // 
            // chkZNX
            // 
            // 
            // 
            // 
            this.chkZNX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkZNX.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkZNX.Location = new System.Drawing.Point(97, 1);
            this.chkZNX.Name = "chkZNX";
            this.chkZNX.Size = new System.Drawing.Size(319, 17);
            this.chkZNX.TabIndex = 1;
            this.chkZNX.TabStop = false;
            this.chkZNX.Tag = "TXT=WNV_ZNX_FILE_TYPE_50";
            this.chkZNX.Text = "ZN&X (OS, System Software, User Program)";
            // 
            // lblFileOutput
            // 
            // 
            // 
            // 
            this.lblFileOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFileOutput.Location = new System.Drawing.Point(0, 0);
            this.lblFileOutput.Name = "lblFileOutput";
            this.lblFileOutput.Size = new System.Drawing.Size(82, 19);
            this.lblFileOutput.TabIndex = 0;
            this.lblFileOutput.Tag = "TXT=WNV_ZNV_ZNX_FILE_TYPE_50";
            this.lblFileOutput.Text = "File Type:";
            // 
            // ReceipeMemoryCardDriveDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(805, 210);
            this.Controls.Add(this.pnlFileOutput);
            this.Controls.Add(this.txtMemoryCardFolder);
            this.Controls.Add(this.cmbDrivers);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnMemoryCard);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnNetworkDrive);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX8);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceipeMemoryCardDriveDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_RECIPE_MEMORY_CARD_50";
            this.Text = "Select Drive";
            this.pnlFileOutput.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
