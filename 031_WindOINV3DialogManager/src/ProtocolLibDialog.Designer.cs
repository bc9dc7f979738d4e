using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using WindOINV3.Global;
using static WindOINV3.CDC.Helper;
using WindOINV3.Controls;

namespace WindOINV3.DialogManager
{
    public class ProtocolLibDialog : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region INPUT PARAMETERS
        public ButtonX btnProtocolAdd;
        public ButtonX btnProtocolCopy;
        public ButtonX btnProtocolDelete;
        public ButtonX btnProtocolImport;
        public ButtonX btnProtocolExport;
        public ButtonX btnOk;
        public ButtonX btnCancel;
        #endregion

        #region DESIGN PARAMETERS
        public DataGridViewX grdUserCommunicationList;
        public Panel panelUserCommand;
        public LabelX lblUserCommand;
        public LabelX lblLine1;
        public ButtonX btnUserCommandAdd;
        public ButtonX btnUserCommandEdit;
        public ButtonX btnUserCommandCopy;
        public ButtonX btnUserCommandUp;
        public ButtonX btnUserCommandDown;
        public ButtonX btnUserCommandDelete;
        public ExtendedListView listViewUserCommandList;
        public Panel panelUserData;
        public LabelX lblUserDataList;
        public LabelX lblLine2;
        public ButtonX btnUserDataAdd;
        public ButtonX btnUserDataEdit;
        public ButtonX btnUserDataCopy;
        public ButtonX btnUserDataUp;
        public ButtonX btnUserDataDown;
        public ButtonX btnUserDataDelete;
        public ExtendedListView listViewDataList;
        public WNVTextBoxControl txtInput;
        public ButtonX btnExpendUserCommand;
        public IntegerInput ipReceivingTimeOut;
        public IntegerInput ipInchingInterval;
        public CheckBoxX chkTXDRXD;
        public CheckBoxX chkInching;
        public LabelX lblCommandCountText;
        #endregion

        #region Constructor / Destructor
        public ProtocolLibDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        /// <summary>
        /// 도움말 버튼 연결 (HELP BUTTON)
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bRet = true;
            if (keyData == Keys.F1)
            {
                // <F1>버튼 누른경우
                HelpBtnClicked.Invoke(this, null);
            }
            else if (keyData == Keys.Return && (txtInput.Visible || ipInchingInterval.Visible || ipReceivingTimeOut.Visible))
            {
                grdUserCommunicationList.Focus();
            }
            else
            {
                bRet = base.ProcessCmdKey(ref msg, keyData);
            }

            return bRet;
        }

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
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnProtocolAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnProtocolCopy = new DevComponents.DotNetBar.ButtonX();
            this.btnProtocolDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnProtocolImport = new DevComponents.DotNetBar.ButtonX();
            this.btnProtocolExport = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grdUserCommunicationList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panelUserCommand = new System.Windows.Forms.Panel();
            this.lblUserCommand = new DevComponents.DotNetBar.LabelX();
            this.lblLine1 = new DevComponents.DotNetBar.LabelX();
            this.btnUserCommandAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnUserCommandEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnUserCommandCopy = new DevComponents.DotNetBar.ButtonX();
            this.btnUserCommandUp = new DevComponents.DotNetBar.ButtonX();
            this.btnUserCommandDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUserCommandDelete = new DevComponents.DotNetBar.ButtonX();
            this.listViewUserCommandList = new WindOINV3.Controls.ExtendedListView(true);
            this.panelUserData = new System.Windows.Forms.Panel();
            this.lblUserDataList = new DevComponents.DotNetBar.LabelX();
            this.lblLine2 = new DevComponents.DotNetBar.LabelX();
            this.btnUserDataAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnUserDataEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnUserDataCopy = new DevComponents.DotNetBar.ButtonX();
            this.btnUserDataUp = new DevComponents.DotNetBar.ButtonX();
            this.btnUserDataDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUserDataDelete = new DevComponents.DotNetBar.ButtonX();
            this.listViewDataList = new WindOINV3.Controls.ExtendedListView(true);
            this.btnExpendUserCommand = new DevComponents.DotNetBar.ButtonX();
            this.txtInput = new WindOINV3.Global.WNVTextBoxControl();
            this.ipReceivingTimeOut = new DevComponents.Editors.IntegerInput();
            this.ipInchingInterval = new DevComponents.Editors.IntegerInput();
            this.chkTXDRXD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkInching = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCommandCountText = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.grdUserCommunicationList)).BeginInit();
            this.panelUserCommand.SuspendLayout();
            this.panelUserData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdUserCommunicationList
            // 
            this.grdUserCommunicationList.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.grdUserCommunicationList.AllowUserToAddRows = false;
            this.grdUserCommunicationList.AllowUserToDeleteRows = false;
            this.grdUserCommunicationList.AllowUserToResizeRows = false;
            this.grdUserCommunicationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdUserCommunicationList.AllowUserToOrderColumns = false;
            this.grdUserCommunicationList.AllowUserToResizeColumns = true;
            this.grdUserCommunicationList.RowTemplate.Height = 23;
            this.grdUserCommunicationList.ColumnHeadersHeight = 38;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdUserCommunicationList.DefaultCellStyle = cellStyle;
            this.grdUserCommunicationList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.grdUserCommunicationList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdUserCommunicationList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.grdUserCommunicationList.Location = new System.Drawing.Point(12, 12);
            this.grdUserCommunicationList.MultiSelect = false;
            this.grdUserCommunicationList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.grdUserCommunicationList.Name = "grdUserCommunicationList";
            this.grdUserCommunicationList.ReadOnly = true;
            this.grdUserCommunicationList.RowHeadersVisible = false;
            this.grdUserCommunicationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdUserCommunicationList.Size = new System.Drawing.Size(663, 153);
            this.grdUserCommunicationList.TabIndex = 1;
            this.grdUserCommunicationList.Controls.Add(this.ipReceivingTimeOut);
            this.grdUserCommunicationList.Controls.Add(this.ipInchingInterval);

            // 
            // btnProtocolAdd
            // 
            this.btnProtocolAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProtocolAdd.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnProtocolAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProtocolAdd.Location = new System.Drawing.Point(735, 12);
            this.btnProtocolAdd.Name = "btnProtocolAdd";
            this.btnProtocolAdd.Size = new System.Drawing.Size(150, 24);
            this.btnProtocolAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnProtocolAdd.TabIndex = 2;
            this.btnProtocolAdd.Tag = "TXT=WNV_PROTOCOL_MANAGER_ADD_50";
            this.btnProtocolAdd.Text = "Add P&rocotol…";
            this.btnProtocolAdd.ThemeAware = true;
            // 
            // btnProtocolCopy
            // 
            this.btnProtocolCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProtocolCopy.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnProtocolCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProtocolCopy.Location = new System.Drawing.Point(735, 42);
            this.btnProtocolCopy.Name = "btnProtocolCopy";
            this.btnProtocolCopy.Size = new System.Drawing.Size(150, 24);
            this.btnProtocolCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnProtocolCopy.TabIndex = 3;
            this.btnProtocolCopy.Tag = "TXT=WNV_PROTOCOL_MANAGER_COPY_50";
            this.btnProtocolCopy.Text = "C&opy Protocol";
            this.btnProtocolCopy.ThemeAware = true;
            // 
            // btnProtocolImport
            // 
            this.btnProtocolImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProtocolImport.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnProtocolImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProtocolImport.Location = new System.Drawing.Point(735, 72);
            this.btnProtocolImport.Name = "btnProtocolImport";
            this.btnProtocolImport.Size = new System.Drawing.Size(150, 24);
            this.btnProtocolImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnProtocolImport.TabIndex = 4;
            this.btnProtocolImport.Tag = "TXT=WNV_PROTOCOL_MANAGER_IMPORT_50";
            this.btnProtocolImport.Text = "&Import...";
            this.btnProtocolImport.ThemeAware = true;
            // 
            // btnProtocolExport
            // 
            this.btnProtocolExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProtocolExport.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnProtocolExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProtocolExport.Location = new System.Drawing.Point(735, 102);
            this.btnProtocolExport.Name = "btnProtocolExport";
            this.btnProtocolExport.Size = new System.Drawing.Size(150, 24);
            this.btnProtocolExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnProtocolExport.TabIndex = 5;
            this.btnProtocolExport.Tag = "TXT=WNV_PROTOCOL_MANAGER_EXPORT_50";
            this.btnProtocolExport.Text = "E&xport...";
            this.btnProtocolExport.ThemeAware = true;
            // 
            // btnProtocolDelete
            // 
            this.btnProtocolDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnProtocolDelete.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnProtocolDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProtocolDelete.Location = new System.Drawing.Point(735, 132);
            this.btnProtocolDelete.Name = "btnProtocolDelete";
            this.btnProtocolDelete.Size = new System.Drawing.Size(150, 24);
            this.btnProtocolDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnProtocolDelete.TabIndex = 6;
            this.btnProtocolDelete.Tag = "TXT=WNV_PROTOCOL_MANAGER_DELETE_50";
            this.btnProtocolDelete.Text = "Delete P&rotocol";
            this.btnProtocolDelete.ThemeAware = true;
            // 
            // panelUserCommand
            // 
            this.panelUserCommand.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.panelUserCommand.Controls.Add(this.chkTXDRXD);
            this.panelUserCommand.Controls.Add(this.chkInching);
            this.panelUserCommand.Controls.Add(this.lblUserCommand);
            this.panelUserCommand.Controls.Add(this.lblLine1);
            this.panelUserCommand.Controls.Add(this.btnUserCommandAdd);
            this.panelUserCommand.Controls.Add(this.btnUserCommandEdit);
            this.panelUserCommand.Controls.Add(this.btnUserCommandCopy);
            this.panelUserCommand.Controls.Add(this.btnUserCommandUp);
            this.panelUserCommand.Controls.Add(this.btnUserCommandDown);
            this.panelUserCommand.Controls.Add(this.btnUserCommandDelete);
            this.panelUserCommand.Controls.Add(this.listViewUserCommandList);
            this.panelUserCommand.Controls.Add(this.lblCommandCountText);
            this.panelUserCommand.Location = new System.Drawing.Point(12, 177);
            this.panelUserCommand.Name = "panelUserCommand";
            this.panelUserCommand.Size = new System.Drawing.Size(880, 248);
            this.panelUserCommand.TabIndex = 7;
            // 
            // lblUserCommand
            // 
            this.lblUserCommand.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.lblUserCommand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserCommand.Location = new System.Drawing.Point(0, 0);
            this.lblUserCommand.Name = "lblUserCommand";
            this.lblUserCommand.Size = new System.Drawing.Size(81, 19);
            this.lblUserCommand.TabIndex = 34;
            this.lblUserCommand.Tag = "TXT=WNV_GRPPROTOCOL_50";
            this.lblUserCommand.Text = "Command List";
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lblLine1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLine1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblLine1.Location = new System.Drawing.Point(90, 9);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(782, 1);
            this.lblLine1.TabIndex = 35;
            // 
            // chkTXDRXD
            // 
            this.chkTXDRXD.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            // 
            // 
            // 
            this.chkTXDRXD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTXDRXD.Location = new System.Drawing.Point(8, 22);
            this.chkTXDRXD.Name = "chkTXDRXD";
            this.chkTXDRXD.Size = new System.Drawing.Size(100, 16);
            this.chkTXDRXD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTXDRXD.TabIndex = 8;
            this.chkTXDRXD.Tag = "TXT=WNV_USER_COMM_TXDRXD_50";
            this.chkTXDRXD.Text = "T&XD, RXD";
            this.chkTXDRXD.Checked = true;
            // 
            // chkInching
            // 
            this.chkInching.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            // 
            // 
            // 
            this.chkInching.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkInching.Location = new System.Drawing.Point(114, 22);
            this.chkInching.Name = "chkInching";
            this.chkInching.Size = new System.Drawing.Size(100, 16);
            this.chkInching.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkInching.TabIndex = 9;
            this.chkInching.Tag = "TXT=WNV_USER_COMM_INCHING_50";
            this.chkInching.Text = "Inc&hing";
            this.chkInching.Checked = true;
            // 
            // listViewUserCommandList
            // 
            this.listViewUserCommandList.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right);
            this.listViewUserCommandList.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.listViewUserCommandList.Border.Class = "ListViewBorder";
            this.listViewUserCommandList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewUserCommandList.ColumnWidth = null;
            this.listViewUserCommandList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listViewUserCommandList.ForeColor = System.Drawing.Color.Black;
            this.listViewUserCommandList.FullRowSelect = true;
            this.listViewUserCommandList.IsAcceptsReturn = false;
            this.listViewUserCommandList.HideSelection = false;
            this.listViewUserCommandList.Location = new System.Drawing.Point(8, 44);
            this.listViewUserCommandList.MultiSelect = false;
            this.listViewUserCommandList.Name = "listViewUserCommandList";
            this.listViewUserCommandList.Size = new System.Drawing.Size(769, 179);
            this.listViewUserCommandList.TabIndex = 10;
            this.listViewUserCommandList.UseCompatibleStateImageBehavior = false;
            this.listViewUserCommandList.View = System.Windows.Forms.View.Details;
            this.listViewUserCommandList.GridLines = true;
            // 
            // lblCommandCountText
            // 
            this.lblCommandCountText.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblCommandCountText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommandCountText.Location = new System.Drawing.Point(8, 229);
            this.lblCommandCountText.Name = "lblCommandCountText";
            this.lblCommandCountText.Size = new System.Drawing.Size(300, 19);
            this.lblCommandCountText.TabIndex = 33;
            this.lblCommandCountText.Text = "Number of Command: {0} / 255";
            // 
            // btnUserCommandAdd
            // 
            this.btnUserCommandAdd.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserCommandAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandAdd.Location = new System.Drawing.Point(793, 44);
            this.btnUserCommandAdd.Name = "btnUserCommandAdd";
            this.btnUserCommandAdd.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandAdd.TabIndex = 11;
            this.btnUserCommandAdd.Tag = "TXT=WNV_COMMAND_ADD_50";
            this.btnUserCommandAdd.Text = "&Add…";
            this.btnUserCommandAdd.ThemeAware = true;
            // 
            // btnUserCommandEdit
            // 
            this.btnUserCommandEdit.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserCommandEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandEdit.Location = new System.Drawing.Point(793, 74);
            this.btnUserCommandEdit.Name = "btnUserCommandEdit";
            this.btnUserCommandEdit.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandEdit.TabIndex = 12;
            this.btnUserCommandEdit.Tag = "TXT=WNV_COMMAND_EDIT_50";
            this.btnUserCommandEdit.Text = "&Edit…";
            this.btnUserCommandEdit.ThemeAware = true;
            // 
            // btnUserCommandCopy
            // 
            this.btnUserCommandCopy.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserCommandCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandCopy.Location = new System.Drawing.Point(793, 104);
            this.btnUserCommandCopy.Name = "btnUserCommandCopy";
            this.btnUserCommandCopy.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandCopy.TabIndex = 13;
            this.btnUserCommandCopy.Tag = "TXT=WNV_COMMAND_COPY_50";
            this.btnUserCommandCopy.Text = "&Copy";
            this.btnUserCommandCopy.ThemeAware = true;
            // 
            // btnUserCommandUp
            // 
            this.btnUserCommandUp.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserCommandUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandUp.Location = new System.Drawing.Point(793, 134);
            this.btnUserCommandUp.Name = "btnUserCommandUp";
            this.btnUserCommandUp.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandUp.TabIndex = 14;
            this.btnUserCommandUp.Tag = "TXT=WNV_COMMAND_UP_50";
            this.btnUserCommandUp.Text = "&Up";
            this.btnUserCommandUp.ThemeAware = true;
            // 
            // btnUserCommandDown
            // 
            this.btnUserCommandDown.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserCommandDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandDown.Location = new System.Drawing.Point(793, 164);
            this.btnUserCommandDown.Name = "btnUserCommandDown";
            this.btnUserCommandDown.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandDown.TabIndex = 15;
            this.btnUserCommandDown.Tag = "TXT=WNV_COMMAND_DOWN_50";
            this.btnUserCommandDown.Text = "Do&wn";
            this.btnUserCommandDown.ThemeAware = true;
            // 
            // btnUserCommandDelete
            // 
            this.btnUserCommandDelete.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserCommandDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserCommandDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserCommandDelete.Location = new System.Drawing.Point(793, 194);
            this.btnUserCommandDelete.Name = "btnUserCommandDelete";
            this.btnUserCommandDelete.Size = new System.Drawing.Size(80, 24);
            this.btnUserCommandDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserCommandDelete.TabIndex = 16;
            this.btnUserCommandDelete.Tag = "TXT=WNV_USERCOMM_DELETE_50";
            this.btnUserCommandDelete.Text = "De&lete";
            this.btnUserCommandDelete.ThemeAware = true;
            // 
            // panelUserData
            // 
            this.panelUserData.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panelUserData.Controls.Add(this.lblUserDataList);
            this.panelUserData.Controls.Add(this.lblLine2);
            this.panelUserData.Controls.Add(this.btnUserDataAdd);
            this.panelUserData.Controls.Add(this.btnUserDataEdit);
            this.panelUserData.Controls.Add(this.btnUserDataCopy);
            this.panelUserData.Controls.Add(this.btnUserDataUp);
            this.panelUserData.Controls.Add(this.btnUserDataDown);
            this.panelUserData.Controls.Add(this.btnUserDataDelete);
            this.panelUserData.Controls.Add(this.listViewDataList);
            this.panelUserData.Location = new System.Drawing.Point(12, 431);
            this.panelUserData.Name = "panelUserData";
            this.panelUserData.Size = new System.Drawing.Size(880, 197);
            this.panelUserData.TabIndex = 17;
            // 
            // lblUserDataList
            // 
            this.lblUserDataList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.lblUserDataList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserDataList.Location = new System.Drawing.Point(0, 0);
            this.lblUserDataList.Name = "lblUserDataList";
            this.lblUserDataList.Size = new System.Drawing.Size(81, 19);
            this.lblUserDataList.TabIndex = 18;
            this.lblUserDataList.Tag = "TXT=WNV_USER_COMMUNICATION_COMMAND_50";
            this.lblUserDataList.Text = "Data List";
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblLine2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLine2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblLine2.Location = new System.Drawing.Point(90, 9);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(782, 1);
            this.lblLine2.TabIndex = 19;
            // 
            // listViewDataList
            // 
            this.listViewDataList.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.listViewDataList.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.listViewDataList.Border.Class = "ListViewBorder";
            this.listViewDataList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewDataList.ColumnWidth = null;
            this.listViewDataList.Font = new System.Drawing.Font("Tahoma", 9F);
            this.listViewDataList.ForeColor = System.Drawing.Color.Black;
            this.listViewDataList.FullRowSelect = true;
            this.listViewDataList.MultiSelect = false;
            this.listViewDataList.HideSelection = false;
            this.listViewDataList.IsAcceptsReturn = false;
            this.listViewDataList.Location = new System.Drawing.Point(8, 23);
            this.listViewDataList.Name = "listViewDataList";
            this.listViewDataList.Size = new System.Drawing.Size(769, 170);
            this.listViewDataList.TabIndex = 20;
            this.listViewDataList.UseCompatibleStateImageBehavior = false;
            this.listViewDataList.View = System.Windows.Forms.View.Details;
            this.listViewDataList.GridLines = true;
            // 
            // btnUserDataAdd
            // 
            this.btnUserDataAdd.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserDataAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserDataAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserDataAdd.Location = new System.Drawing.Point(793, 23);
            this.btnUserDataAdd.Name = "btnUserDataAdd";
            this.btnUserDataAdd.Size = new System.Drawing.Size(80, 24);
            this.btnUserDataAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserDataAdd.TabIndex = 21;
            this.btnUserDataAdd.Tag = "TXT=WNV_DATA_ADD_50";
            this.btnUserDataAdd.Text = "A&dd…";
            this.btnUserDataAdd.ThemeAware = true;
            // 
            // btnUserDataEdit
            // 
            this.btnUserDataEdit.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserDataEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserDataEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserDataEdit.Location = new System.Drawing.Point(793, 53);
            this.btnUserDataEdit.Name = "btnUserDataEdit";
            this.btnUserDataEdit.Size = new System.Drawing.Size(80, 24);
            this.btnUserDataEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserDataEdit.TabIndex = 22;
            this.btnUserDataEdit.Tag = "TXT=WNV_DATA_EDIT_50";
            this.btnUserDataEdit.Text = "Ed&it";
            this.btnUserDataEdit.ThemeAware = true;
            // 
            // btnUserDataCopy
            // 
            this.btnUserDataCopy.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserDataCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserDataCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserDataCopy.Location = new System.Drawing.Point(793, 83);
            this.btnUserDataCopy.Name = "btnUserDataCopy";
            this.btnUserDataCopy.Size = new System.Drawing.Size(80, 24);
            this.btnUserDataCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserDataCopy.TabIndex = 23;
            this.btnUserDataCopy.Tag = "TXT=WNV_DATA_COPY_50";
            this.btnUserDataCopy.Text = "Cop&y";
            this.btnUserDataCopy.ThemeAware = true;
            // 
            // btnUserDataUp
            // 
            this.btnUserDataUp.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserDataUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserDataUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserDataUp.Location = new System.Drawing.Point(793, 113);
            this.btnUserDataUp.Name = "btnUserDataUp";
            this.btnUserDataUp.Size = new System.Drawing.Size(80, 24);
            this.btnUserDataUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserDataUp.TabIndex = 24;
            this.btnUserDataUp.Tag = "TXT=WNV_DATA_UP_50";
            this.btnUserDataUp.Text = "U&p";
            this.btnUserDataUp.ThemeAware = true;
            // 
            // btnUserDataDown
            // 
            this.btnUserDataDown.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserDataDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserDataDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserDataDown.Location = new System.Drawing.Point(793, 143);
            this.btnUserDataDown.Name = "btnUserDataDown";
            this.btnUserDataDown.Size = new System.Drawing.Size(80, 24);
            this.btnUserDataDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserDataDown.TabIndex = 25;
            this.btnUserDataDown.Tag = "TXT=WNV_DATA_DOWN_50";
            this.btnUserDataDown.Text = "Dow&n";
            this.btnUserDataDown.ThemeAware = true;
            // 
            // btnUserDataDelete
            // 
            this.btnUserDataDelete.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnUserDataDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUserDataDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUserDataDelete.Location = new System.Drawing.Point(793, 173);
            this.btnUserDataDelete.Name = "btnUserDataDelete";
            this.btnUserDataDelete.Size = new System.Drawing.Size(80, 24);
            this.btnUserDataDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUserDataDelete.TabIndex = 26;
            this.btnUserDataDelete.Tag = "TXT=WNV_DATA_DELETE_50";
            this.btnUserDataDelete.Text = "Dele&te";
            this.btnUserDataDelete.ThemeAware = true;
            // 
            // btnExpendUserCommand
            // 
            this.btnExpendUserCommand.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExpendUserCommand.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExpendUserCommand.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExpendUserCommand.Location = new System.Drawing.Point(705, 633);
            this.btnExpendUserCommand.Name = "btnExpendUserCommand";
            this.btnExpendUserCommand.Size = new System.Drawing.Size(180, 24);
            this.btnExpendUserCommand.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExpendUserCommand.TabIndex = 27;
            this.btnExpendUserCommand.Tag = "TXT=WNV_USER_COMMUNICATION_EXPAND_COMMAND_LIST_50";
            this.btnExpendUserCommand.Text = "Expend Command Li&st";
            this.btnExpendUserCommand.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(719, 664);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 28;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(805, 664);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // txtInput
            // 
            // 
            // 
            // 
            this.txtInput.Border.Class = "TextBoxBorder";
            this.txtInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtInput.EnableTextEncoding = false;
            this.txtInput.Location = new System.Drawing.Point(0, 0);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(1, 1);
            this.txtInput.TabIndex = 30;
            this.txtInput.MaxByteLength = 40;
            this.txtInput.Visible = false;

            // 
            // ipReceivingTimeOut
            // 
            this.ipReceivingTimeOut.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipReceivingTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipReceivingTimeOut.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipReceivingTimeOut.Location = new System.Drawing.Point(0, 0);
            this.ipReceivingTimeOut.MaxValue = 255;
            this.ipReceivingTimeOut.MinValue = 0;
            this.ipReceivingTimeOut.Name = "ipReceivingTimeOut";
            this.ipReceivingTimeOut.ShowUpDown = true;
            this.ipReceivingTimeOut.Size = new System.Drawing.Size(1, 1);
            this.ipReceivingTimeOut.TabIndex = 31;
            this.ipReceivingTimeOut.Visible = false;
            // 
            // ipInchingInterval
            // 
            this.ipInchingInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipInchingInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipInchingInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipInchingInterval.Location = new System.Drawing.Point(0, 0);
            this.ipInchingInterval.MaxValue = 100;
            this.ipInchingInterval.MinValue = 4;
            this.ipInchingInterval.Increment = 2;
            this.ipInchingInterval.Name = "ipInchingInterval";
            this.ipInchingInterval.ShowUpDown = true;
            this.ipInchingInterval.Size = new System.Drawing.Size(1, 1);
            this.ipInchingInterval.TabIndex = 32;
            this.ipInchingInterval.Visible = false;
            // 
            // ProtocolLibDialog
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(896, 700);
            this.Controls.Add(this.btnExpendUserCommand);
            this.Controls.Add(this.panelUserData);
            this.Controls.Add(this.panelUserCommand);
            this.Controls.Add(this.grdUserCommunicationList);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnProtocolAdd);
            this.Controls.Add(this.btnProtocolCopy);
            this.Controls.Add(this.btnProtocolImport);
            this.Controls.Add(this.btnProtocolExport);
            this.Controls.Add(this.btnProtocolDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(912, 739);
            this.Name = "ProtocolLibDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_PROTOCOL_MANAGER_50";
            this.Text = "Protocol Manager";
            ((System.ComponentModel.ISupportInitialize)(this.grdUserCommunicationList)).EndInit();
            this.panelUserCommand.ResumeLayout(false);
            this.panelUserData.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
