using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static WindOINV3.CDC.Helper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.Common;
using WindOINV3.DialogManager.Properties;

namespace WindOINV3.DialogManager
{
    public class EMailAddressBookDialog : Form
    {
        private IContainer components;
        public DataGridViewX emailDataGridView;
        public ButtonX btnCancel;
        public ButtonX btnOK;
        public Panel pnlButton;
        public Panel pnlListView;
        public DataGridViewX emailAddressToDataGridView;
        private DataGridViewTextBoxColumn emailAddressTo;
        public DataGridViewX emailAddressBCCDataGridView;
        private DataGridViewTextBoxColumn emailAddressBCC;
        public DataGridViewX emailAddressCCDataGridView;
        private DataGridViewTextBoxColumn emailAddressCC;
        private LabelX lblTo;
        private LabelX lblBCC;
        private LabelX lblCC;
        public ButtonX btnEmailToBack;
        public ButtonX btnEmailToGo;
        public ButtonX btnEmailBCCBack;
        public ButtonX btnEmailBCCGo;
        public ButtonX btnEmailCCBack;
        public ButtonX btnEmailCCGo;
        private Panel panelMain;
        public DataGridViewLabelXColumn emailAddressName;
        public DataGridViewTextBoxColumn emailAddressComment;
        public ButtonX btnNewEmailAddress;
        private Panel pnlToolStrip;
        public ButtonItem btnNewEmailAddressSub;
        public ButtonItem btnNewEmailGroupSub;
        public ButtonX btnDelete;
        public ButtonX btnEdit;
        public ButtonX btnExport;
        public ButtonX btnImport;
        public TextBoxX txtFind;
        private LabelX lblFind;


        #region Construction & Destruction

        public EMailAddressBookDialog()
        {
            this.InitializeComponent();

            this.HelpButtonClicked += HelpBtnClicked.Invoke;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool rtn = true;

            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                rtn = base.ProcessCmdKey(ref msg, keyData);
            }

            return rtn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Construction & Destruction


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.emailDataGridView = new DataGridViewX();
            this.emailAddressName = new DataGridViewLabelXColumn();
            this.emailAddressComment = new DataGridViewTextBoxColumn();
            this.btnCancel = new ButtonX();
            this.btnOK = new ButtonX();
            this.pnlButton = new Panel();
            this.pnlListView = new Panel();
            this.btnEmailBCCBack = new ButtonX();
            this.btnEmailBCCGo = new ButtonX();
            this.btnEmailCCBack = new ButtonX();
            this.btnEmailCCGo = new ButtonX();
            this.btnEmailToBack = new ButtonX();
            this.btnEmailToGo = new ButtonX();
            this.lblBCC = new LabelX();
            this.lblCC = new LabelX();
            this.lblTo = new LabelX();
            this.emailAddressBCCDataGridView = new DataGridViewX();
            this.emailAddressBCC = new DataGridViewTextBoxColumn();
            this.emailAddressCCDataGridView = new DataGridViewX();
            this.emailAddressCC = new DataGridViewTextBoxColumn();
            this.emailAddressToDataGridView = new DataGridViewX();
            this.emailAddressTo = new DataGridViewTextBoxColumn();
            this.panelMain = new Panel();
            this.btnNewEmailAddress = new ButtonX();
            this.btnNewEmailAddressSub = new ButtonItem();
            this.btnNewEmailGroupSub = new ButtonItem();
            this.pnlToolStrip = new Panel();
            this.txtFind = new TextBoxX();
            this.lblFind = new LabelX();
            this.btnExport = new ButtonX();
            this.btnImport = new ButtonX();
            this.btnDelete = new ButtonX();
            this.btnEdit = new ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.emailDataGridView)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.pnlListView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressBCCDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressCCDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressToDataGridView)).BeginInit();
            this.panelMain.SuspendLayout();
            this.pnlToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // emailDataGridView
            // 
            this.emailDataGridView.AllowUserToAddRows = false;
            this.emailDataGridView.AllowUserToDeleteRows = false;
            this.emailDataGridView.AllowUserToResizeRows = false;
            this.emailDataGridView.AutoGenerateColumns = false;
            this.emailDataGridView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right);
            this.emailDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.emailDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.emailDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.emailDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.emailAddressName,
            this.emailAddressComment});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.emailDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.emailDataGridView.GridColor = Color.FromArgb(208, 215, 229);
            this.emailDataGridView.Location = new Point(0, 0);
            this.emailDataGridView.MinimumSize = new Size(500, 420);
            this.emailDataGridView.Name = "emailDataGridView";
            this.emailDataGridView.ReadOnly = true;
            this.emailDataGridView.RowHeadersVisible = false;
            this.emailDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.emailDataGridView.RowTemplate.Height = 25;
            this.emailDataGridView.ScrollBarAppearance = eScrollBarAppearance.Default;
            this.emailDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.emailDataGridView.Size = new Size(610, 450);
            this.emailDataGridView.StandardTab = true;
            this.emailDataGridView.EnableHeadersVisualStyles = false;
            this.emailDataGridView.TabIndex = 9;
            // 
            // emailAddressName
            // 
            this.emailAddressName.DataPropertyName = "EmailAddress";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.emailAddressName.DefaultCellStyle = dataGridViewCellStyle3;
            this.emailAddressName.HeaderText = "E-mail Address/Group";
            this.emailAddressName.Name = "emailAddressName";
            this.emailAddressName.ReadOnly = true;
            this.emailAddressName.Resizable = DataGridViewTriState.True;
            this.emailAddressName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.emailAddressName.SortMode = DataGridViewColumnSortMode.Automatic;
            this.emailAddressName.TextAlignment = StringAlignment.Center;
            // 
            // emailAddressComment
            // 
            this.emailAddressComment.DataPropertyName = "EmailAddressComment";
            this.emailAddressComment.HeaderText = "Comment";
            this.emailAddressComment.Name = "emailAddressComment";
            this.emailAddressComment.ReadOnly = true;
            this.emailAddressComment.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(111, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new Point(25, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.TabIndex = 24;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // pnlButton
            // 
            this.pnlButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Location = new Point(707, 505);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new Size(200, 30);
            this.pnlButton.TabIndex = 23;
            // 
            // pnlListView
            // 
            this.pnlListView.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.pnlListView.Controls.Add(this.btnEmailBCCBack);
            this.pnlListView.Controls.Add(this.btnEmailBCCGo);
            this.pnlListView.Controls.Add(this.btnEmailCCBack);
            this.pnlListView.Controls.Add(this.btnEmailCCGo);
            this.pnlListView.Controls.Add(this.btnEmailToBack);
            this.pnlListView.Controls.Add(this.btnEmailToGo);
            this.pnlListView.Controls.Add(this.lblBCC);
            this.pnlListView.Controls.Add(this.lblCC);
            this.pnlListView.Controls.Add(this.lblTo);
            this.pnlListView.Controls.Add(this.emailAddressBCCDataGridView);
            this.pnlListView.Controls.Add(this.emailAddressCCDataGridView);
            this.pnlListView.Controls.Add(this.emailAddressToDataGridView);
            this.pnlListView.Location = new Point(614, 0);
            this.pnlListView.Name = "pnlListView";
            this.pnlListView.Size = new Size(275, 450);
            this.pnlListView.TabIndex = 10;
            // 
            // btnEmailBCCBack
            // 
            this.btnEmailBCCBack.AccessibleRole = AccessibleRole.PushButton;
            this.btnEmailBCCBack.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnEmailBCCBack.Location = new Point(10, 350);
            this.btnEmailBCCBack.Name = "btnEmailBCCBack";
            this.btnEmailBCCBack.Size = new Size(45, 21);
            this.btnEmailBCCBack.TabIndex = 22;
            this.btnEmailBCCBack.Text = "<<";
            this.btnEmailBCCBack.ThemeAware = true;
            // 
            // btnEmailBCCGo
            // 
            this.btnEmailBCCGo.AccessibleRole = AccessibleRole.PushButton;
            this.btnEmailBCCGo.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnEmailBCCGo.Location = new Point(10, 323);
            this.btnEmailBCCGo.Name = "btnEmailBCCGo";
            this.btnEmailBCCGo.Size = new Size(45, 21);
            this.btnEmailBCCGo.TabIndex = 21;
            this.btnEmailBCCGo.Text = ">>";
            this.btnEmailBCCGo.ThemeAware = true;
            // 
            // btnEmailCCBack
            // 
            this.btnEmailCCBack.AccessibleRole = AccessibleRole.PushButton;
            this.btnEmailCCBack.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnEmailCCBack.Location = new Point(10, 215);
            this.btnEmailCCBack.Name = "btnEmailCCBack";
            this.btnEmailCCBack.Size = new Size(45, 21);
            this.btnEmailCCBack.TabIndex = 18;
            this.btnEmailCCBack.Text = "<<";
            this.btnEmailCCBack.ThemeAware = true;
            // 
            // btnEmailCCGo
            // 
            this.btnEmailCCGo.AccessibleRole = AccessibleRole.PushButton;
            this.btnEmailCCGo.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnEmailCCGo.Location = new Point(10, 188);
            this.btnEmailCCGo.Name = "btnEmailCCGo";
            this.btnEmailCCGo.Size = new Size(45, 21);
            this.btnEmailCCGo.TabIndex = 17;
            this.btnEmailCCGo.Text = ">>";
            this.btnEmailCCGo.ThemeAware = true;
            // 
            // btnEmailToBack
            // 
            this.btnEmailToBack.AccessibleRole = AccessibleRole.PushButton;
            this.btnEmailToBack.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnEmailToBack.Location = new Point(10, 72);
            this.btnEmailToBack.Name = "btnEmailToBack";
            this.btnEmailToBack.Size = new Size(45, 21);
            this.btnEmailToBack.TabIndex = 14;
            this.btnEmailToBack.Text = "<<";
            this.btnEmailToBack.ThemeAware = true;
            // 
            // btnEmailToGo
            // 
            this.btnEmailToGo.AccessibleRole = AccessibleRole.PushButton;
            this.btnEmailToGo.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnEmailToGo.Location = new Point(10, 45);
            this.btnEmailToGo.Name = "btnEmailToGo";
            this.btnEmailToGo.Size = new Size(45, 21);
            this.btnEmailToGo.TabIndex = 13;
            this.btnEmailToGo.Text = ">>";
            this.btnEmailToGo.ThemeAware = true;
            // 
            // lblBCC
            // 
            this.lblBCC.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblBCC.Location = new Point(4, 280);
            this.lblBCC.Name = "lblBCC";
            this.lblBCC.Size = new Size(61, 19);
            this.lblBCC.TabIndex = 19;
            this.lblBCC.Tag = "TXT=WNV_EMAIL_ADDRESS_BCC_50";
            this.lblBCC.Text = "bcc:";
            this.lblBCC.TextAlignment = StringAlignment.Far;
            // 
            // lblCC
            // 
            this.lblCC.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblCC.Location = new Point(4, 140);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new Size(61, 19);
            this.lblCC.TabIndex = 15;
            this.lblCC.Tag = "TXT=WNV_EMAIL_ADDRESS_CC_50";
            this.lblCC.Text = "Cc:";
            this.lblCC.TextAlignment = StringAlignment.Far;
            // 
            // lblTo
            // 
            this.lblTo.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblTo.Location = new Point(4, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(61, 19);
            this.lblTo.TabIndex = 11;
            this.lblTo.Tag = "TXT=WNV_EMAIL_ADDRESS_TO_50";
            this.lblTo.Text = "To:";
            this.lblTo.TextAlignment = StringAlignment.Far;
            // 
            // emailAddressBCCDataGridView
            // 
            this.emailAddressBCCDataGridView.AllowUserToAddRows = false;
            this.emailAddressBCCDataGridView.AllowUserToDeleteRows = false;
            this.emailAddressBCCDataGridView.AllowUserToResizeColumns = false;
            this.emailAddressBCCDataGridView.AllowUserToResizeRows = false;
            this.emailAddressBCCDataGridView.AutoGenerateColumns = false;
            this.emailAddressBCCDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.emailAddressBCCDataGridView.ColumnHeadersVisible = false;
            this.emailAddressBCCDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.emailAddressBCC});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.emailAddressBCCDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.emailAddressBCCDataGridView.GridColor = Color.FromArgb(208, 215, 229);
            this.emailAddressBCCDataGridView.Location = new Point(71, 280);
            this.emailAddressBCCDataGridView.MinimumSize = new Size(200, 134);
            this.emailAddressBCCDataGridView.Name = "emailAddressBCCDataGridView";
            this.emailAddressBCCDataGridView.ReadOnly = true;
            this.emailAddressBCCDataGridView.RowHeadersVisible = false;
            this.emailAddressBCCDataGridView.RowTemplate.Height = 25;
            this.emailAddressBCCDataGridView.ScrollBarAppearance = eScrollBarAppearance.Default;
            this.emailAddressBCCDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.emailAddressBCCDataGridView.Size = new Size(200, 134);
            this.emailAddressBCCDataGridView.StandardTab = true;
            this.emailAddressBCCDataGridView.TabIndex = 20;
            // 
            // emailAddressBCC
            // 
            this.emailAddressBCC.DataPropertyName = "EmailAddress";
            this.emailAddressBCC.Frozen = true;
            this.emailAddressBCC.HeaderText = "";
            this.emailAddressBCC.Name = "emailAddressBCC";
            this.emailAddressBCC.ReadOnly = true;
            this.emailAddressBCC.Width = 200;
            // 
            // emailAddressCCDataGridView
            // 
            this.emailAddressCCDataGridView.AllowUserToAddRows = false;
            this.emailAddressCCDataGridView.AllowUserToDeleteRows = false;
            this.emailAddressCCDataGridView.AllowUserToResizeColumns = false;
            this.emailAddressCCDataGridView.AllowUserToResizeRows = false;
            this.emailAddressCCDataGridView.AutoGenerateColumns = false;
            this.emailAddressCCDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.emailAddressCCDataGridView.ColumnHeadersVisible = false;
            this.emailAddressCCDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.emailAddressCC});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.emailAddressCCDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.emailAddressCCDataGridView.GridColor = Color.FromArgb(208, 215, 229);
            this.emailAddressCCDataGridView.Location = new Point(71, 140);
            this.emailAddressCCDataGridView.MinimumSize = new Size(200, 134);
            this.emailAddressCCDataGridView.Name = "emailAddressCCDataGridView";
            this.emailAddressCCDataGridView.ReadOnly = true;
            this.emailAddressCCDataGridView.RowHeadersVisible = false;
            this.emailAddressCCDataGridView.RowTemplate.Height = 25;
            this.emailAddressCCDataGridView.ScrollBarAppearance = eScrollBarAppearance.Default;
            this.emailAddressCCDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.emailAddressCCDataGridView.Size = new Size(200, 134);
            this.emailAddressCCDataGridView.StandardTab = true;
            this.emailAddressCCDataGridView.TabIndex = 16;
            // 
            // emailAddressCC
            // 
            this.emailAddressCC.DataPropertyName = "EmailAddress";
            this.emailAddressCC.Frozen = true;
            this.emailAddressCC.HeaderText = "";
            this.emailAddressCC.Name = "emailAddressCC";
            this.emailAddressCC.ReadOnly = true;
            this.emailAddressCC.Width = 200;
            // 
            // emailAddressToDataGridView
            // 
            this.emailAddressToDataGridView.AllowUserToAddRows = false;
            this.emailAddressToDataGridView.AllowUserToDeleteRows = false;
            this.emailAddressToDataGridView.AllowUserToResizeColumns = false;
            this.emailAddressToDataGridView.AllowUserToResizeRows = false;
            this.emailAddressToDataGridView.AutoGenerateColumns = false;
            this.emailAddressToDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.emailAddressToDataGridView.ColumnHeadersVisible = false;
            this.emailAddressToDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.emailAddressTo});
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.emailAddressToDataGridView.DefaultCellStyle = dataGridViewCellStyle6;
            this.emailAddressToDataGridView.GridColor = Color.FromArgb(208, 215, 229);
            this.emailAddressToDataGridView.Location = new Point(71, 0);
            this.emailAddressToDataGridView.MinimumSize = new Size(200, 134);
            this.emailAddressToDataGridView.Name = "emailAddressToDataGridView";
            this.emailAddressToDataGridView.ReadOnly = true;
            this.emailAddressToDataGridView.RowHeadersVisible = false;
            this.emailAddressToDataGridView.RowTemplate.Height = 25;
            this.emailAddressToDataGridView.ScrollBarAppearance = eScrollBarAppearance.Default;
            this.emailAddressToDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.emailAddressToDataGridView.Size = new Size(200, 134);
            this.emailAddressToDataGridView.StandardTab = true;
            this.emailAddressToDataGridView.TabIndex = 12;
            // 
            // emailAddressTo
            // 
            this.emailAddressTo.DataPropertyName = "EmailAddress";
            this.emailAddressTo.Frozen = true;
            this.emailAddressTo.HeaderText = "";
            this.emailAddressTo.Name = "emailAddressTo";
            this.emailAddressTo.ReadOnly = true;
            this.emailAddressTo.Width = 200;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right);
            this.panelMain.Controls.Add(this.emailDataGridView);
            this.panelMain.Controls.Add(this.pnlListView);
            this.panelMain.Location = new Point(12, 42);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(886, 460);
            this.panelMain.TabIndex = 8;
            // 
            // btnNewEmailAddress
            // 
            this.btnNewEmailAddress.AccessibleRole = AccessibleRole.PushButton;
            this.btnNewEmailAddress.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnNewEmailAddress.Image = Resources.NewEmailAddress16;
            this.btnNewEmailAddress.ImeMode = ImeMode.Disable;
            this.btnNewEmailAddress.Location = new Point(0, 0);
            this.btnNewEmailAddress.Margin = new Padding(0, 3, 0, 3);
            this.btnNewEmailAddress.Name = "btnNewEmailAddress";
            this.btnNewEmailAddress.Size = new Size(46, 24);
            this.btnNewEmailAddress.Style = eDotNetBarStyle.Office2010;
            this.btnNewEmailAddress.SubItems.AddRange(new BaseItem[] {
            this.btnNewEmailAddressSub,
            this.btnNewEmailGroupSub});
            this.btnNewEmailAddress.TabIndex = 1;
            this.btnNewEmailAddress.ThemeAware = true;
            // 
            // btnNewEmailAddressSub
            // 
            this.btnNewEmailAddressSub.GlobalItem = false;
            this.btnNewEmailAddressSub.Name = "btnNewEmailAddressSub";
            this.btnNewEmailAddressSub.Tag = "TXT=WNV_EMAIL_ADDRESS_NEW_EMAIL_ADDRESS_50";
            this.btnNewEmailAddressSub.Text = "&New E-mail Address";
            this.btnNewEmailAddressSub.ThemeAware = true;
            this.btnNewEmailAddressSub.Shortcuts.Add(eShortcut.CtrlN);
            // 
            // btnNewEmailGroupSub
            // 
            this.btnNewEmailGroupSub.GlobalItem = false;
            this.btnNewEmailGroupSub.Name = "btnNewEmailGroupSub";
            this.btnNewEmailGroupSub.Tag = "TXT=WNV_EMAIL_ADDRESS_NEW_EMAIL_GROUP_50";
            this.btnNewEmailGroupSub.Text = "New E-mail &Group";
            this.btnNewEmailGroupSub.ThemeAware = true;
            this.btnNewEmailGroupSub.Visible = true;
            this.btnNewEmailGroupSub.Shortcuts.Add(eShortcut.CtrlG);
            // 
            // pnlToolStrip
            // 
            this.pnlToolStrip.Controls.Add(this.txtFind);
            this.pnlToolStrip.Controls.Add(this.lblFind);
            this.pnlToolStrip.Controls.Add(this.btnExport);
            this.pnlToolStrip.Controls.Add(this.btnImport);
            this.pnlToolStrip.Controls.Add(this.btnDelete);
            this.pnlToolStrip.Controls.Add(this.btnEdit);
            this.pnlToolStrip.Controls.Add(this.btnNewEmailAddress);
            this.pnlToolStrip.Location = new Point(12, 12);
            this.pnlToolStrip.Name = "pnlToolStrip";
            this.pnlToolStrip.Size = new Size(450, 24);
            this.pnlToolStrip.TabIndex = 0;
            // 
            // txtFind
            // 
            this.txtFind.Border.Class = "TextBoxBorder";
            this.txtFind.Border.CornerType = eCornerType.Square;
            this.txtFind.ImeMode = ImeMode.Disable;
            this.txtFind.Location = new Point(223, 1);
            this.txtFind.MaxLength = 60;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new Size(200, 21);
            this.txtFind.TabIndex = 7;
            // 
            // lblFind
            // 
            this.lblFind.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblFind.Location = new Point(172, 2);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new Size(45, 19);
            this.lblFind.TabIndex = 6;
            this.lblFind.TextAlignment = StringAlignment.Far;
            this.lblFind.Tag = "TXT=WNV_EMAIL_ADDRESS_FIND_50";
            this.lblFind.Text = "Find:";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = AccessibleRole.PushButton;
            this.btnExport.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnExport.Image = Resources.Export16;
            this.btnExport.ImeMode = ImeMode.Disable;
            this.btnExport.Location = new Point(142, 0);
            this.btnExport.Margin = new Padding(0, 3, 0, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(24, 24);
            this.btnExport.Style = eDotNetBarStyle.Office2010;
            this.btnExport.TabIndex = 5;
            this.btnExport.ThemeAware = true;
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = AccessibleRole.PushButton;
            this.btnImport.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnImport.Image = Resources.Import16;
            this.btnImport.ImeMode = ImeMode.Disable;
            this.btnImport.Location = new Point(112, 0);
            this.btnImport.Margin = new Padding(0, 3, 0, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(24, 24);
            this.btnImport.Style = eDotNetBarStyle.Office2010;
            this.btnImport.TabIndex = 4;
            this.btnImport.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = AccessibleRole.PushButton;
            this.btnDelete.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnDelete.Image = Resources.Delete16;
            this.btnDelete.ImeMode = ImeMode.Disable;
            this.btnDelete.Location = new Point(82, 0);
            this.btnDelete.Margin = new Padding(0, 3, 0, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Shortcuts.Add(eShortcut.CtrlD);
            this.btnDelete.Size = new Size(24, 24);
            this.btnDelete.Style = eDotNetBarStyle.Office2010;
            this.btnDelete.TabIndex = 3;
            this.btnDelete.ThemeAware = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = AccessibleRole.PushButton;
            this.btnEdit.ColorTable = eButtonColor.Office2007WithBackground;
            this.btnEdit.Image = Resources.EmailEdit16;
            this.btnEdit.ImeMode = ImeMode.Disable;
            this.btnEdit.Location = new Point(52, 0);
            this.btnEdit.Margin = new Padding(0, 3, 0, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Shortcuts.Add(eShortcut.CtrlE);
            this.btnEdit.Size = new Size(24, 24);
            this.btnEdit.Style = eDotNetBarStyle.Office2010;
            this.btnEdit.TabIndex = 2;
            this.btnEdit.ThemeAware = true;
            // 
            // EMailAddressBookDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(907, 537);
            this.Controls.Add(this.pnlToolStrip);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.panelMain);
            this.Font = new Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(820, 540);
            this.Name = "EMailAddressBookDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_TXT_MGR_EMAIL_ADDRESS_50";
            this.Text = "E-mail Address Book";
            ((System.ComponentModel.ISupportInitialize)(this.emailDataGridView)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.pnlListView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressBCCDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressCCDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressToDataGridView)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.pnlToolStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
