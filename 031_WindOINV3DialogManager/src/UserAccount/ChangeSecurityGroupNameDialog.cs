/*
 * Edits one entry of a group list that the caller owns and keeps. The constructor shows that
 * entry's current name. On OK the typed name is written into the same list object, so the caller
 * sees the change without copying anything back. A refused name leaves the dialog open with the
 * text box focused. Cancel closes it without touching the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.CDC;

namespace WindOINV3.DialogManager.UserAccount
{
    /// <summary>
    /// Renames one security group of a list (written from its callers, UserPasswordDialogHandler and
    /// NewSecurityGroupDialogHandler). The callers
    /// open it with the group's index in their local list and read the list after it closes: OK
    /// stores the typed name in that entry; an empty name, or the name of another group of the list
    /// (compared after trimming, as the new group check does), is refused with the same messages.
    /// </summary>
    public class ChangeSecurityGroupNameDialog : Form
    {
        #region Controls
        private IContainer components = null;
        private LabelX lblGroupName;
        public TextBoxX txtGroupName;
        public ButtonX btnOK;
        public ButtonX btnCancel;
        #endregion Controls

        private readonly int groupIndex;
        private readonly List<GroupPasswordCDC> groups;

        /// <summary>
        /// groupIndex must be a valid index into groups, or reading the current name throws.
        /// InitializeComponent has to run first, because UpdateStrings and the text assignment use
        /// the controls.
        /// </summary>
        public ChangeSecurityGroupNameDialog(int groupIndex, List<GroupPasswordCDC> groups)
        {
            InitializeComponent();
            this.groupIndex = groupIndex;
            this.groups = groups;
            MultiLanguage.Default.UpdateStrings(this);
            txtGroupName.Text = groups[groupIndex].GroupName;
            // The handler is attached here, and btnOK has no DialogResult. Because of this, OK and
            // Enter close the form only when btnOK_Click sets the result itself.
            btnOK.Click += new EventHandler(btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string groupName = txtGroupName.Text;
            // Only a null or zero-length text is refused. Whitespace passes this check.
            if (string.IsNullOrEmpty(groupName))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ADD_NEW_SECURITY_GROUP_NAME_NOT_ENTER_50"),
                                "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtGroupName.Focus();
                return;
            }
            for (int i = 0; i < groups.Count; i++)
            {
                // The entry being renamed is skipped, so keeping its own name is allowed. Stored
                // names are trimmed before the exact, case-sensitive comparison: a stored "Admin
                // " blocks a typed "Admin", but "admin" is accepted.
                if (i != groupIndex && groups[i].GroupName.Trim().Equals(groupName))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ERROR_EXISTED_NAME_50"),
                                    "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtGroupName.Focus();
                    return;
                }
            }
            // The name is stored as typed, untrimmed. Setting DialogResult on a modal form already
            // ends ShowDialog with OK.
            groups[groupIndex].GroupName = groupName;
            DialogResult = DialogResult.OK;
            Close();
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
            this.lblGroupName = new LabelX();
            this.txtGroupName = new TextBoxX();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();
            //
            // lblGroupName
            //
            this.lblGroupName.Location = new System.Drawing.Point(12, 14);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(90, 19);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Tag = "TXT=WNV_SECURITY_SETTINGS_GROUP_NAME_COLUMN_50";
            this.lblGroupName.Text = "Group name:";
            //
            // txtGroupName
            //
            this.txtGroupName.Border.Class = "TextBoxBorder";
            this.txtGroupName.Location = new System.Drawing.Point(108, 12);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(250, 21);
            this.txtGroupName.TabIndex = 1;
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(192, 46);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(278, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            //
            // ChangeSecurityGroupNameDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 82);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeSecurityGroupNameDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_CHANGE_SECURITY_GROUP_NAME_50";
            this.ResumeLayout(false);
        }
    }
}
