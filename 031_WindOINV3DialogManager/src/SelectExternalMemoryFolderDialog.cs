/*
 * Builds a fixed-size folder-picker form with a read-only path box, a folder tree, a drive list
 * with a network button, and OK/Cancel. The controls are public and no event handlers are attached
 * here. The caller therefore fills the tree and drives, sets the path and enables OK, which starts
 * disabled. Help comes through Helper.HelpBtnClicked from both the title-bar help button and F1.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Common;
using WindOINV3.CDC;


namespace WindOINV3.DialogManager
{
    public class SelectExternalMemoryFolderDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblExternalFolder;
        public DevComponents.DotNetBar.Controls.TextBoxX txtExternalFolder;
        private DevComponents.DotNetBar.LabelX lblFolder;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.LabelX lblDrive;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDrive;
        public DevComponents.DotNetBar.ButtonX btnNetwork;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public System.Windows.Forms.TreeView treeFolderView;

        public SelectExternalMemoryFolderDialog()
        {
            InitializeComponent();

            this.HelpButtonClicked += Helper.HelpBtnClicked.Invoke;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,
                                              System.Windows.Forms.Keys keyData)
        {
            bool msgLogged = true;
            // F1 returns true so the key counts as handled and goes no further. Every other key
            // falls through to the base handling and returns its result.
            if (keyData == System.Windows.Forms.Keys.F1)
            {
                Helper.HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                msgLogged = base.ProcessCmdKey(ref msg, keyData);
            }
            return msgLogged;
        }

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
            this.lblExternalFolder = new DevComponents.DotNetBar.LabelX();
            this.txtExternalFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFolder = new DevComponents.DotNetBar.LabelX();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.lblDrive = new DevComponents.DotNetBar.LabelX();
            this.cmbDrive = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnNetwork = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.treeFolderView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // lblExternalFolder
            // 
            this.lblExternalFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalFolder.Location = new System.Drawing.Point(12, 12);
            this.lblExternalFolder.Name = "lblExternalFolder";
            this.lblExternalFolder.Size = new System.Drawing.Size(180, 19);
            this.lblExternalFolder.TabIndex = 0;
            this.lblExternalFolder.Tag = "TXT=WNV_SELECT_EXTERNAL_MEMORY_FOLDER_LABEL_50";
            this.lblExternalFolder.Text = "External Memory Device Folder:";
            // 
            // txtExternalFolder
            // 
            this.txtExternalFolder.Border.Class = "TextBoxBorder";
            this.txtExternalFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtExternalFolder.Enabled = false;
            this.txtExternalFolder.Location = new System.Drawing.Point(198, 12);
            this.txtExternalFolder.Name = "txtExternalFolder";
            this.txtExternalFolder.ReadOnly = true;
            this.txtExternalFolder.Size = new System.Drawing.Size(160, 21);
            this.txtExternalFolder.TabIndex = 1;
            // 
            // lblFolder
            // 
            this.lblFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFolder.Location = new System.Drawing.Point(12, 39);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(108, 19);
            this.lblFolder.TabIndex = 2;
            this.lblFolder.Tag = "TXT=WNV_EXTERNAL_MEMORY_FOLDER_LABEL_50";
            this.lblFolder.Text = "&Folder";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // lblDrive
            // 
            this.lblDrive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDrive.Location = new System.Drawing.Point(12, 282);
            this.lblDrive.Name = "lblDrive";
            this.lblDrive.Size = new System.Drawing.Size(85, 19);
            this.lblDrive.TabIndex = 4;
            this.lblDrive.Tag = "TXT=WNV_EXTERNAL_MEMORY_DRIVE_LABEL_50";
            this.lblDrive.Text = "&Drive:";
            // 
            // cmbDrive
            // 
            this.cmbDrive.DisplayMember = "Text";
            this.cmbDrive.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrive.FormattingEnabled = true;
            this.cmbDrive.ItemHeight = 15;
            this.cmbDrive.Location = new System.Drawing.Point(104, 281);
            this.cmbDrive.Name = "cmbDrive";
            this.cmbDrive.Size = new System.Drawing.Size(171, 21);
            this.cmbDrive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDrive.TabIndex = 5;
            this.cmbDrive.IntegralHeight = false;
            // 
            // btnNetwork
            // 
            this.btnNetwork.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNetwork.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNetwork.Location = new System.Drawing.Point(280, 279);
            this.btnNetwork.Name = "btnNetwork";
            this.btnNetwork.Size = new System.Drawing.Size(100, 24);
            this.btnNetwork.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNetwork.TabIndex = 6;
            this.btnNetwork.Tag = "TXT=WNV_EXTERNAL_MEMORY_NETWORK_BUTTON_50";
            this.btnNetwork.Text = "Net&work…";
            this.btnNetwork.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(272, 309);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 7;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(358, 309);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // treeFolderView
            // 
            this.treeFolderView.Location = new System.Drawing.Point(12, 64);
            this.treeFolderView.Name = "treeFolderView";
            this.treeFolderView.Size = new System.Drawing.Size(426, 209);
            this.treeFolderView.TabIndex = 3;
            // 
            // SelectExternalMemoryFolderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 342);
            this.Controls.Add(this.treeFolderView);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnNetwork);
            this.Controls.Add(this.cmbDrive);
            this.Controls.Add(this.lblDrive);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtExternalFolder);
            this.Controls.Add(this.lblExternalFolder);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectExternalMemoryFolderDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Tag = "TXT=WNV_SELECT_EXTERNAL_MEMORY_FOLDER_DIALOG_50";
            this.Text = "Select External Memory Folder";
            this.ResumeLayout(false);
        }
    }
}
