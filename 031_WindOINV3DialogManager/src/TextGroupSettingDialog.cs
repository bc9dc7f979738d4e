using System.ComponentModel;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Text group settings of the text manager (written from TextGroupSettingDialogHandler): the group number, its name and whether it
    /// is the default group. The handler fills and reads the controls and wires OK and Cancel.
    /// </summary>
    public class TextGroupSettingDialog : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblTextGroup;
        public DevComponents.DotNetBar.LabelX lblTextGroupNo;
        private DevComponents.DotNetBar.LabelX lblTextGroupName;
        public WindOINV3.Global.WNVTextBoxControl txtBoxTextGroupName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxDefaultGroup;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public TextGroupSettingDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool retValue = true;

            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                retValue = base.ProcessCmdKey(ref msg, keyData);
            }

            return retValue;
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
            this.lblTextGroup = new DevComponents.DotNetBar.LabelX();
            this.lblTextGroupNo = new DevComponents.DotNetBar.LabelX();
            this.lblTextGroupName = new DevComponents.DotNetBar.LabelX();
            this.txtBoxTextGroupName = new WindOINV3.Global.WNVTextBoxControl();
            this.chkBoxDefaultGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            //
            // lblTextGroup
            //
            this.lblTextGroup.Location = new System.Drawing.Point(12, 12);
            this.lblTextGroup.Name = "lblTextGroup";
            this.lblTextGroup.Size = new System.Drawing.Size(100, 19);
            this.lblTextGroup.TabIndex = 0;
            this.lblTextGroup.Tag = "TXT=WNV_TXT_MGR_GROUP_50";
            this.lblTextGroup.Text = "Text Group:";
            //
            // lblTextGroupNo
            //
            this.lblTextGroupNo.Location = new System.Drawing.Point(118, 12);
            this.lblTextGroupNo.Name = "lblTextGroupNo";
            this.lblTextGroupNo.Size = new System.Drawing.Size(60, 19);
            this.lblTextGroupNo.TabIndex = 1;
            //
            // lblTextGroupName
            //
            this.lblTextGroupName.Location = new System.Drawing.Point(12, 40);
            this.lblTextGroupName.Name = "lblTextGroupName";
            this.lblTextGroupName.Size = new System.Drawing.Size(100, 19);
            this.lblTextGroupName.TabIndex = 2;
            this.lblTextGroupName.Tag = "TXT=WNV_TXT_MGR_GROUP_NAME_50";
            this.lblTextGroupName.Text = "Name:";
            //
            // txtBoxTextGroupName
            //
            this.txtBoxTextGroupName.Location = new System.Drawing.Point(118, 39);
            this.txtBoxTextGroupName.Name = "txtBoxTextGroupName";
            this.txtBoxTextGroupName.Size = new System.Drawing.Size(160, 21);
            this.txtBoxTextGroupName.TabIndex = 3;
            //
            // chkBoxDefaultGroup
            //
            this.chkBoxDefaultGroup.Location = new System.Drawing.Point(12, 68);
            this.chkBoxDefaultGroup.Name = "chkBoxDefaultGroup";
            this.chkBoxDefaultGroup.Size = new System.Drawing.Size(266, 19);
            this.chkBoxDefaultGroup.TabIndex = 4;
            this.chkBoxDefaultGroup.Tag = "TXT=WNV_TXT_MGR_MARK_AS_DEFAULT_GROUP_50";
            this.chkBoxDefaultGroup.Text = "Default Group";
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(112, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 5;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(198, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // TextGroupSettingDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 134);
            this.Controls.Add(this.lblTextGroup);
            this.Controls.Add(this.lblTextGroupNo);
            this.Controls.Add(this.lblTextGroupName);
            this.Controls.Add(this.txtBoxTextGroupName);
            this.Controls.Add(this.chkBoxDefaultGroup);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextGroupSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TXT_MGR_TEXT_GROUP_SETTINGS_50";
            this.Text = "Text Group Settings";
            this.ResumeLayout(false);
        }
    }
}
