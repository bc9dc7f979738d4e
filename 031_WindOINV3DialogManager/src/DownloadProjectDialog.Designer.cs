using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using static WindOINV3.CDC.Helper;
namespace WindOINV3.DialogManager
{
	/// <summary>
	/// Summary description for DownloadProjectDialog.	
	/// </summary>
	public class DownloadProjectDialog : System.Windows.Forms.Form
	{
		#region Class Contructor/Destructor		
        public DownloadProjectDialog()	// Performs necessary operations when this form is created.
		{
			InitializeComponent();
			this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Class Contructor/Destructor				

        #region Protected Method
        #region ProcessCmdKey
        /// <summary>
        /// The processCmdKey is called to process a command key.
        /// </summary>
        /// <param name="msg">
        /// The message.
        /// </param>
        /// <param name="keyData">
        /// The key data.
        /// </param>
        /// <returns>
        /// True if CmdKey is processed; False otherwise.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;
            
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                result = base.ProcessCmdKey(ref msg, keyData);
            }

            return result;

        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvTargetList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colNo = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.colIPAddress = new DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn();
            this.colPortNo = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colOIType = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colObmelioAddress = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.btnUpdate = new DevComponents.DotNetBar.ButtonX();
            this.btnReference = new DevComponents.DotNetBar.ButtonX();
            this.btnChange = new DevComponents.DotNetBar.ButtonX();
            this.lblPort = new DevComponents.DotNetBar.LabelX();
            this.lblCommunicateWith = new DevComponents.DotNetBar.LabelX();
            this.lblPortTitle = new DevComponents.DotNetBar.LabelX();
            this.lblCommunicationWithTitle = new DevComponents.DotNetBar.LabelX();
            this.grpDownloadData = new System.Windows.Forms.GroupBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.cbSelectedFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDownloadModifiedData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDownloadAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.clNo = new System.Windows.Forms.ColumnHeader();
            this.clTitle = new System.Windows.Forms.ColumnHeader();
            this.clScreenType = new System.Windows.Forms.ColumnHeader();
            this.clFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDownload = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.chDownloadRuntimesystem = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chDownloadStandardOptionalFonts = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelClearData = new System.Windows.Forms.Panel();
            this.lblClearData = new DevComponents.DotNetBar.LabelX();
            this.cbClearKeepRegister = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbClearAlarmLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbClearDataLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbClearOperationLog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelExternalDevice = new System.Windows.Forms.Panel();
            this.chkDownloadWebPageFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chDownloadSoundFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblExternalDevice = new DevComponents.DotNetBar.LabelX();
            this.chDownloadPictureFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chDownloadRecipeFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelExpansionModule = new System.Windows.Forms.Panel();
            this.btnCustomize = new DevComponents.DotNetBar.ButtonX();
            this.chkExpasionModule = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOSandRuntime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelLinux = new System.Windows.Forms.Panel();
            this.pnlRestriction = new System.Windows.Forms.Panel();
            this.lblOSRestriction2 = new DevComponents.DotNetBar.LabelX();
            this.lblOSRestriction1 = new DevComponents.DotNetBar.LabelX();
            this.chkAutoRunPLC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelItron = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetList)).BeginInit();
            this.grpDownloadData.SuspendLayout();
            this.panelClearData.SuspendLayout();
            this.panelExternalDevice.SuspendLayout();
            this.panelExpansionModule.SuspendLayout();
            this.panelLinux.SuspendLayout();
            this.pnlRestriction.SuspendLayout();
            this.panelItron.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTargetList
            // 
            this.dgvTargetList.AllowUserToAddRows = false;
            this.dgvTargetList.AllowUserToResizeColumns = false;
            this.dgvTargetList.AllowUserToResizeRows = false;
            this.dgvTargetList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTargetList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colIPAddress,
            this.colPortNo,
            this.colOIType,
            this.colObmelioAddress});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTargetList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTargetList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvTargetList.Location = new System.Drawing.Point(12, 59);
            this.dgvTargetList.MultiSelect = false;
            this.dgvTargetList.Name = "dgvTargetList";
            this.dgvTargetList.RowHeadersVisible = false;
            this.dgvTargetList.RowTemplate.Height = 21;
            this.dgvTargetList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dgvTargetList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvTargetList.Size = new System.Drawing.Size(456, 125);
            this.dgvTargetList.TabIndex = 5;
            // 
            // colNo
            // 
            this.colNo.Checked = true;
            this.colNo.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.colNo.CheckValue = null;
            this.colNo.DataPropertyName = "IsSelected";
            this.colNo.HeaderText = "";
            this.colNo.Name = "colNo";
            this.colNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNo.Width = 23;
            // 
            // colIPAddress
            // 
            // 
            // 
            // 
            this.colIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colIPAddress.BackgroundStyle.Class = "DataGridViewIpAddressBorder";
            this.colIPAddress.AutoOverwrite = true;
            this.colIPAddress.BackColor = System.Drawing.SystemColors.Control;
            this.colIPAddress.DataPropertyName = "IPAddress";
            this.colIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colIPAddress.HeaderText = "Target IP Address";
            this.colIPAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.ReadOnly = true;
            this.colIPAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIPAddress.Text = "";
            this.colIPAddress.Width = 100;
            // 
            // colPortNo
            // 
            this.colPortNo.DataPropertyName = "MaintenancePortNumber";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colPortNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPortNo.HeaderText = "Target Port No.";
            this.colPortNo.Name = "colPortNo";
            this.colPortNo.ReadOnly = true;
            this.colPortNo.Width = 102;
            // 
            // colOIType
            // 
            this.colOIType.DataPropertyName = "StrTypeNumber";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colOIType.DefaultCellStyle = dataGridViewCellStyle3;
            this.colOIType.HeaderText = "Type Number";
            this.colOIType.Name = "colOIType";
            this.colOIType.ReadOnly = true;
            this.colOIType.Width = 105;
            // 
            // colObmelioAddress
            // 
            this.colObmelioAddress.DataPropertyName = "StrOBMELIOAddress";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colObmelioAddress.DefaultCellStyle = dataGridViewCellStyle4;
            this.colObmelioAddress.HeaderText = "OBMELIO Address";
            this.colObmelioAddress.Name = "colObmelioAddress";
            this.colObmelioAddress.ReadOnly = true;
            this.colObmelioAddress.Width = 106;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUpdate.Location = new System.Drawing.Point(474, 59);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(99, 24);
            this.btnUpdate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Tag = "TXT=WNV_DOWNLOAD_UPDATE";
            this.btnUpdate.Text = "&Search";
            this.btnUpdate.ThemeAware = true;
            // 
            // btnReference
            // 
            this.btnReference.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReference.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnReference.Location = new System.Drawing.Point(474, 89);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(99, 24);
            this.btnReference.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReference.TabIndex = 7;
            this.btnReference.Tag = "TXT=WNV_DOWNLOAD_REFERENCE";
            this.btnReference.Text = "Target L&ist...";
            this.btnReference.ThemeAware = true;
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChange.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnChange.Location = new System.Drawing.Point(474, 12);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(99, 24);
            this.btnChange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnChange.TabIndex = 4;
            this.btnChange.Tag = "TXT=WNV_CHANGE_50";
            this.btnChange.Text = "&Comm. Settings...";
            this.btnChange.ThemeAware = true;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            // 
            // 
            // 
            this.lblPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPort.Location = new System.Drawing.Point(160, 35);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(49, 17);
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "Ethernet";
            // 
            // lblCommunicateWith
            // 
            this.lblCommunicateWith.AutoSize = true;
            // 
            // 
            // 
            this.lblCommunicateWith.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommunicateWith.Location = new System.Drawing.Point(160, 12);
            this.lblCommunicateWith.Name = "lblCommunicateWith";
            this.lblCommunicateWith.Size = new System.Drawing.Size(99, 17);
            this.lblCommunicateWith.TabIndex = 1;
            this.lblCommunicateWith.Text = "Operator Interface";
            // 
            // lblPortTitle
            // 
            // 
            // 
            // 
            this.lblPortTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortTitle.Location = new System.Drawing.Point(12, 34);
            this.lblPortTitle.Name = "lblPortTitle";
            this.lblPortTitle.Size = new System.Drawing.Size(64, 19);
            this.lblPortTitle.TabIndex = 2;
            this.lblPortTitle.Tag = "TXT=WNV_PORT_1_50";
            this.lblPortTitle.Text = "Port:";
            // 
            // lblCommunicationWithTitle
            // 
            // 
            // 
            // 
            this.lblCommunicationWithTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCommunicationWithTitle.Location = new System.Drawing.Point(12, 12);
            this.lblCommunicationWithTitle.Name = "lblCommunicationWithTitle";
            this.lblCommunicationWithTitle.Size = new System.Drawing.Size(121, 19);
            this.lblCommunicationWithTitle.TabIndex = 0;
            this.lblCommunicationWithTitle.Tag = "TXT=WNV_COMMUNICATE_WITH_1_50";
            this.lblCommunicationWithTitle.Text = "Communication with:";
            // 
            // grpDownloadData
            // 
            this.grpDownloadData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDownloadData.Controls.Add(this.labelX4);
            this.grpDownloadData.Controls.Add(this.btnBrowse);
            this.grpDownloadData.Controls.Add(this.cbSelectedFiles);
            this.grpDownloadData.Controls.Add(this.cbDownloadModifiedData);
            this.grpDownloadData.Controls.Add(this.cbDownloadAll);
            this.grpDownloadData.Location = new System.Drawing.Point(12, 59);
            this.grpDownloadData.Name = "grpDownloadData";
            this.grpDownloadData.Size = new System.Drawing.Size(559, 70);
            this.grpDownloadData.TabIndex = 5;
            this.grpDownloadData.TabStop = false;
            this.grpDownloadData.Tag = "TXT=WNV_DOWNLOAD_DATA_50";
            this.grpDownloadData.Text = "Download Data";
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Enabled = false;
            this.labelX4.Location = new System.Drawing.Point(32, 87);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(114, 19);
            this.labelX4.TabIndex = 4;
            this.labelX4.Tag = "TXT=WNV_SELECT_FILES_1_50";
            this.labelX4.Text = "Selected &Files";
            this.labelX4.Visible = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(170, 60);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 24);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Tag = "TXT=WNV_BROWSE_50";
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.ThemeAware = true;
            this.btnBrowse.Visible = false;
            // 
            // cbSelectedFiles
            // 
            this.cbSelectedFiles.AutoSize = true;
            // 
            // 
            // 
            this.cbSelectedFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSelectedFiles.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbSelectedFiles.Location = new System.Drawing.Point(16, 64);
            this.cbSelectedFiles.Name = "cbSelectedFiles";
            this.cbSelectedFiles.Size = new System.Drawing.Size(86, 17);
            this.cbSelectedFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSelectedFiles.TabIndex = 2;
            this.cbSelectedFiles.TabStop = false;
            this.cbSelectedFiles.Tag = "TXT=WNV_SELECT_FILES_50";
            this.cbSelectedFiles.Text = "Select Files:";
            this.cbSelectedFiles.Visible = false;
            // 
            // cbDownloadModifiedData
            // 
            this.cbDownloadModifiedData.AutoSize = true;
            // 
            // 
            // 
            this.cbDownloadModifiedData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDownloadModifiedData.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbDownloadModifiedData.Location = new System.Drawing.Point(16, 41);
            this.cbDownloadModifiedData.Name = "cbDownloadModifiedData";
            this.cbDownloadModifiedData.Size = new System.Drawing.Size(121, 17);
            this.cbDownloadModifiedData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDownloadModifiedData.TabIndex = 7;
            this.cbDownloadModifiedData.TabStop = false;
            this.cbDownloadModifiedData.Tag = "TXT=WNV_MODIFIED_DATA_ONLY_50";
            this.cbDownloadModifiedData.Text = "Modified Data Only";
            // 
            // cbDownloadAll
            // 
            this.cbDownloadAll.AutoSize = true;
            // 
            // 
            // 
            this.cbDownloadAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDownloadAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbDownloadAll.Location = new System.Drawing.Point(16, 18);
            this.cbDownloadAll.Name = "cbDownloadAll";
            this.cbDownloadAll.Size = new System.Drawing.Size(38, 17);
            this.cbDownloadAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDownloadAll.TabIndex = 6;
            this.cbDownloadAll.TabStop = false;
            this.cbDownloadAll.Tag = "TXT=WNV_ALL_50";
            this.cbDownloadAll.Text = "All";
            // 
            // btnDownload
            // 
            this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDownload.Location = new System.Drawing.Point(400, 647);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(80, 24);
            this.btnDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDownload.TabIndex = 13;
            this.btnDownload.Tag = "TXT=WNV_DOWNLOAD_1_50";
            this.btnDownload.Text = "Download";
            this.btnDownload.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(492, 647);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // panelClearData
            // 
            this.panelClearData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelClearData.Controls.Add(this.lblClearData);
            this.panelClearData.Controls.Add(this.cbClearKeepRegister);
            this.panelClearData.Controls.Add(this.cbClearAlarmLog);
            this.panelClearData.Controls.Add(this.cbClearDataLog);
            this.panelClearData.Controls.Add(this.cbClearOperationLog);
            this.panelClearData.Location = new System.Drawing.Point(12, 415);
            this.panelClearData.Name = "panelClearData";
            this.panelClearData.Size = new System.Drawing.Size(559, 107);
            this.panelClearData.TabIndex = 11;
            // 
            // lblClearData
            // 
            // 
            // 
            // 
            this.lblClearData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClearData.Location = new System.Drawing.Point(0, 0);
            this.lblClearData.Name = "lblClearData";
            this.lblClearData.Size = new System.Drawing.Size(200, 19);
            this.lblClearData.TabIndex = 0;
            this.lblClearData.Tag = "TXT=WNV_CLEAR_DATA_50";
            this.lblClearData.Text = "Clear the following data:";
            // 
            // cbClearKeepRegister
            // 
            // 
            // 
            // 
            this.cbClearKeepRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearKeepRegister.Location = new System.Drawing.Point(16, 25);
            this.cbClearKeepRegister.Name = "cbClearKeepRegister";
            this.cbClearKeepRegister.Size = new System.Drawing.Size(347, 16);
            this.cbClearKeepRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearKeepRegister.TabIndex = 1;
            this.cbClearKeepRegister.Tag = "TXT=WNV_CLEAR_KEEP_REGISTER_VALUE_50";
            this.cbClearKeepRegister.Text = "Values of &Keep Devices";
            // 
            // cbClearAlarmLog
            // 
            // 
            // 
            // 
            this.cbClearAlarmLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearAlarmLog.Location = new System.Drawing.Point(16, 47);
            this.cbClearAlarmLog.Name = "cbClearAlarmLog";
            this.cbClearAlarmLog.Size = new System.Drawing.Size(347, 16);
            this.cbClearAlarmLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearAlarmLog.TabIndex = 2;
            this.cbClearAlarmLog.Tag = "TXT=WNV_CLEAR_AlARM_LOG_50";
            this.cbClearAlarmLog.Text = "A&larm Log Data";
            // 
            // cbClearDataLog
            // 
            // 
            // 
            // 
            this.cbClearDataLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearDataLog.Location = new System.Drawing.Point(16, 69);
            this.cbClearDataLog.Name = "cbClearDataLog";
            this.cbClearDataLog.Size = new System.Drawing.Size(347, 16);
            this.cbClearDataLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearDataLog.TabIndex = 3;
            this.cbClearDataLog.Tag = "TXT=WNV_CLEAR_DATA_LOG_50";
            this.cbClearDataLog.Text = "Data Lo&g Data";
            // 
            // cbClearOperationLog
            // 
            // 
            // 
            // 
            this.cbClearOperationLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbClearOperationLog.Location = new System.Drawing.Point(16, 91);
            this.cbClearOperationLog.Name = "cbClearOperationLog";
            this.cbClearOperationLog.Size = new System.Drawing.Size(347, 16);
            this.cbClearOperationLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClearOperationLog.TabIndex = 4;
            this.cbClearOperationLog.Tag = "TXT=WNV_CLEAR_OPERATION_LOG_50";
            this.cbClearOperationLog.Text = "Op&eration Log Data";
            // 
            // panelExternalDevice
            // 
            this.panelExternalDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExternalDevice.Controls.Add(this.chkDownloadWebPageFiles);
            this.panelExternalDevice.Controls.Add(this.chDownloadSoundFiles);
            this.panelExternalDevice.Controls.Add(this.lblExternalDevice);
            this.panelExternalDevice.Controls.Add(this.chDownloadPictureFiles);
            this.panelExternalDevice.Controls.Add(this.chDownloadRecipeFiles);
            this.panelExternalDevice.Location = new System.Drawing.Point(12, 532);
            this.panelExternalDevice.Name = "panelExternalDevice";
            this.panelExternalDevice.Size = new System.Drawing.Size(559, 107);
            this.panelExternalDevice.TabIndex = 12;
            // 
            // chkDownloadWebPageFiles
            // 
            // 
            // 
            // 
            this.chkDownloadWebPageFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDownloadWebPageFiles.Enabled = false;
            this.chkDownloadWebPageFiles.Location = new System.Drawing.Point(16, 91);
            this.chkDownloadWebPageFiles.Name = "chkDownloadWebPageFiles";
            this.chkDownloadWebPageFiles.Size = new System.Drawing.Size(200, 16);
            this.chkDownloadWebPageFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDownloadWebPageFiles.TabIndex = 3;
            this.chkDownloadWebPageFiles.Tag = "TXT=WNV_DOWNLOAD_UPLOAD_CUSTOM_WEB_PAGE_FILES_50";
            this.chkDownloadWebPageFiles.Text = "Custom &Web Page Files";
            // 
            // chDownloadSoundFiles
            // 
            // 
            // 
            // 
            this.chDownloadSoundFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chDownloadSoundFiles.Enabled = false;
            this.chDownloadSoundFiles.Location = new System.Drawing.Point(16, 69);
            this.chDownloadSoundFiles.Name = "chDownloadSoundFiles";
            this.chDownloadSoundFiles.Size = new System.Drawing.Size(146, 16);
            this.chDownloadSoundFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chDownloadSoundFiles.TabIndex = 2;
            this.chDownloadSoundFiles.Tag = "TXT=WNV_DOWNLOAD_SOUND_FILES_50";
            this.chDownloadSoundFiles.Text = "&Sound Files";
            this.chDownloadSoundFiles.Visible = false;
            // 
            // lblExternalDevice
            // 
            // 
            // 
            // 
            this.lblExternalDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExternalDevice.Location = new System.Drawing.Point(0, 0);
            this.lblExternalDevice.Name = "lblExternalDevice";
            this.lblExternalDevice.Size = new System.Drawing.Size(388, 19);
            this.lblExternalDevice.TabIndex = 19;
            this.lblExternalDevice.Tag = "TXT=WNV_DOWNLOAD_TO_EXTERNAL_MEMORY_DEVICE_50";
            this.lblExternalDevice.Text = "Download following files to External Memory Device";
            // 
            // chDownloadPictureFiles
            // 
            // 
            // 
            // 
            this.chDownloadPictureFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chDownloadPictureFiles.Enabled = false;
            this.chDownloadPictureFiles.Location = new System.Drawing.Point(16, 47);
            this.chDownloadPictureFiles.Name = "chDownloadPictureFiles";
            this.chDownloadPictureFiles.Size = new System.Drawing.Size(146, 16);
            this.chDownloadPictureFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chDownloadPictureFiles.TabIndex = 1;
            this.chDownloadPictureFiles.Tag = "TXT=WNV_DOWNLOAD_PICTURE_FILES_50";
            this.chDownloadPictureFiles.Text = "Download &Picture Files to External Memory";
            // 
            // chDownloadRecipeFiles
            // 
            // 
            // 
            // 
            this.chDownloadRecipeFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chDownloadRecipeFiles.Enabled = false;
            this.chDownloadRecipeFiles.Location = new System.Drawing.Point(16, 25);
            this.chDownloadRecipeFiles.Name = "chDownloadRecipeFiles";
            this.chDownloadRecipeFiles.Size = new System.Drawing.Size(146, 16);
            this.chDownloadRecipeFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chDownloadRecipeFiles.TabIndex = 0;
            this.chDownloadRecipeFiles.Tag = "TXT=WNV_DOWNLOAD_RECEIPE_FILES_50";
            this.chDownloadRecipeFiles.Text = "Download &Recipe Files to External Memory";
            // 
            // chkOSandRuntime
            // 
            // 
            // 
            // 
            this.chkOSandRuntime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkOSandRuntime.Location = new System.Drawing.Point(0, 0);
            this.chkOSandRuntime.Name = "chkOSandRuntime";
            this.chkOSandRuntime.Size = new System.Drawing.Size(312, 16);
            this.chkOSandRuntime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkOSandRuntime.TabIndex = 1;
            this.chkOSandRuntime.Tag = "TXT=WNV_DOWNLOAD_OS_RUNTIME_SYSTEM_50";
            this.chkOSandRuntime.Text = "Download Sys&tem Software and OS forcibly";
            // 
            // panelLinux
            // 
            this.panelLinux.Controls.Add(this.chkOSandRuntime);
            this.panelLinux.Controls.Add(this.pnlRestriction);
            this.panelLinux.Controls.Add(this.chkAutoRunPLC);
            this.panelLinux.Location = new System.Drawing.Point(12, 190);
            this.panelLinux.Name = "panelLinux";
            this.panelLinux.Size = new System.Drawing.Size(531, 84);
            this.panelLinux.TabIndex = 10;
            // 
            // pnlRestriction
            // 
            this.pnlRestriction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRestriction.Controls.Add(this.lblOSRestriction2);
            this.pnlRestriction.Controls.Add(this.lblOSRestriction1);
            this.pnlRestriction.Location = new System.Drawing.Point(16, 22);
            this.pnlRestriction.Name = "pnlRestriction";
            this.pnlRestriction.Size = new System.Drawing.Size(543, 41);
            this.pnlRestriction.TabIndex = 2;
            // 
            // lblOSRestriction2
            // 
            // 
            // 
            // 
            this.lblOSRestriction2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOSRestriction2.Location = new System.Drawing.Point(0, 13);
            this.lblOSRestriction2.Name = "lblOSRestriction2";
            this.lblOSRestriction2.Size = new System.Drawing.Size(530, 28);
            this.lblOSRestriction2.TabIndex = 2;
            this.lblOSRestriction2.Tag = "TXT=WNV_DOWNLOAD_OS_RESTRICTION2_50";
            this.lblOSRestriction2.Text = "Also, the contents set in the \"Target List\" dialog box opened by clicking the \"Ed" +
    "it\" button will be ignored.";
            this.lblOSRestriction2.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // lblOSRestriction1
            // 
            // 
            // 
            // 
            this.lblOSRestriction1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOSRestriction1.Location = new System.Drawing.Point(0, 0);
            this.lblOSRestriction1.Name = "lblOSRestriction1";
            this.lblOSRestriction1.Size = new System.Drawing.Size(415, 19);
            this.lblOSRestriction1.TabIndex = 1;
            this.lblOSRestriction1.Tag = "TXT=WNV_DOWNLOAD_OS_RESTRICTION1_50";
            this.lblOSRestriction1.Text = "When downloading the OS, you cannot download files to external memory.";
            this.lblOSRestriction1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // chkAutoRunPLC
            // 
            // 
            // 
            // 
            this.chkAutoRunPLC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoRunPLC.Checked = true;
            this.chkAutoRunPLC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoRunPLC.CheckValue = "Y";
            this.chkAutoRunPLC.Location = new System.Drawing.Point(0, 68);
            this.chkAutoRunPLC.Name = "chkAutoRunPLC";
            this.chkAutoRunPLC.Size = new System.Drawing.Size(360, 16);
            this.chkAutoRunPLC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutoRunPLC.TabIndex = 3;
            this.chkAutoRunPLC.Tag = "TXT=WNV_DOWNLOAD_AUTO_RUN_PLC";
            this.chkAutoRunPLC.Text = "After dow&nloading, execute the ladder programs automatically";
            // 
            // chDownloadRuntimesystem
            // 
            // 
            // 
            // 
            this.chDownloadRuntimesystem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chDownloadRuntimesystem.Location = new System.Drawing.Point(0, 0);
            this.chDownloadRuntimesystem.Name = "chDownloadRuntimesystem";
            this.chDownloadRuntimesystem.Size = new System.Drawing.Size(312, 16);
            this.chDownloadRuntimesystem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chDownloadRuntimesystem.TabIndex = 0;
            this.chDownloadRuntimesystem.Tag = "TXT=WNV_DOWNLOAD_RUNTIME_SYSTEM_50";
            this.chDownloadRuntimesystem.Text = "Download Sys&tem Software of MICRO/I forcibly";
            // 
            // chDownloadStandardOptionalFonts
            // 
            // 
            // 
            // 
            this.chDownloadStandardOptionalFonts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chDownloadStandardOptionalFonts.Location = new System.Drawing.Point(0, 22);
            this.chDownloadStandardOptionalFonts.Name = "chDownloadStandardOptionalFonts";
            this.chDownloadStandardOptionalFonts.Size = new System.Drawing.Size(312, 16);
            this.chDownloadStandardOptionalFonts.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chDownloadStandardOptionalFonts.TabIndex = 1;
            this.chDownloadStandardOptionalFonts.Tag = "TXT=WNV_DOWNLOAD_STANDARD_OPTIONAL_FONTS_50";
            this.chDownloadStandardOptionalFonts.Text = "Download Standard Fonts and &Optional Fonts";
            // 
            // panelExpansionModule
            // 
            this.panelExpansionModule.Controls.Add(this.btnCustomize);
            this.panelExpansionModule.Controls.Add(this.chkExpasionModule);
            this.panelExpansionModule.Location = new System.Drawing.Point(0, 40);
            this.panelExpansionModule.Name = "panelExpansionModule";
            this.panelExpansionModule.Size = new System.Drawing.Size(414, 24);
            this.panelExpansionModule.TabIndex = 10;
            // 
            // btnCustomize
            // 
            this.btnCustomize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCustomize.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCustomize.Enabled = false;
            this.btnCustomize.Location = new System.Drawing.Point(317, 0);
            this.btnCustomize.Name = "btnCustomize";
            this.btnCustomize.Size = new System.Drawing.Size(80, 24);
            this.btnCustomize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCustomize.TabIndex = 2;
            this.btnCustomize.Tag = "TXT=WNV_EXPANSION_MODULE_DOWNLOAD_CUSTOM_50";
            this.btnCustomize.Text = "S&etting...";
            this.btnCustomize.ThemeAware = true;
            // 
            // chkExpasionModule
            // 
            // 
            // 
            // 
            this.chkExpasionModule.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExpasionModule.Location = new System.Drawing.Point(0, 4);
            this.chkExpasionModule.Name = "chkExpasionModule";
            this.chkExpasionModule.Size = new System.Drawing.Size(311, 16);
            this.chkExpasionModule.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExpasionModule.TabIndex = 0;
            this.chkExpasionModule.Tag = "TXT=WNV_EXPANSION_MODULE_DOWNLOAD_CHECK_ITEM_50";
            this.chkExpasionModule.Text = "Download R&untime System of Expansion Modules";
            // 
            // panelItron
            // 
            this.panelItron.Controls.Add(this.panelExpansionModule);
            this.panelItron.Controls.Add(this.chDownloadStandardOptionalFonts);
            this.panelItron.Controls.Add(this.chDownloadRuntimesystem);
            this.panelItron.Location = new System.Drawing.Point(12, 135);
            this.panelItron.Name = "panelItron";
            this.panelItron.Size = new System.Drawing.Size(531, 66);
            this.panelItron.TabIndex = 10;
            // 
            // DownloadProjectDialog
            // 
            this.AcceptButton = this.btnDownload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 677);
            this.Controls.Add(this.panelItron);
            this.Controls.Add(this.panelLinux);
            this.Controls.Add(this.panelExternalDevice);
            this.Controls.Add(this.panelClearData);
            this.Controls.Add(this.grpDownloadData);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.dgvTargetList);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblCommunicateWith);
            this.Controls.Add(this.lblPortTitle);
            this.Controls.Add(this.lblCommunicationWithTitle);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_DOWNLOAD_50";
            this.Text = "Download";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetList)).EndInit();
            this.grpDownloadData.ResumeLayout(false);
            this.grpDownloadData.PerformLayout();
            this.panelClearData.ResumeLayout(false);
            this.panelExternalDevice.ResumeLayout(false);
            this.panelExpansionModule.ResumeLayout(false);
            this.panelLinux.ResumeLayout(false);
            this.pnlRestriction.ResumeLayout(false);
            this.panelItron.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		
		#region Controls definition
        private System.ComponentModel.IContainer components = null;

        public DevComponents.DotNetBar.ButtonX btnChange;
		
        public DevComponents.DotNetBar.LabelX lblPort;
		public DevComponents.DotNetBar.LabelX lblCommunicateWith;
		public DevComponents.DotNetBar.LabelX lblPortTitle;
		public DevComponents.DotNetBar.LabelX lblCommunicationWithTitle;

        public System.Windows.Forms.GroupBox grpDownloadData;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbSelectedFiles;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbDownloadModifiedData;
		public DevComponents.DotNetBar.Controls.CheckBoxX cbDownloadAll;
        private System.Windows.Forms.ColumnHeader clNo;
        private System.Windows.Forms.ColumnHeader clTitle;
        private System.Windows.Forms.ColumnHeader clScreenType;
        private System.Windows.Forms.ColumnHeader clFileName;

        public DevComponents.DotNetBar.ButtonX btnDownload;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        
        public DevComponents.DotNetBar.ButtonX btnBrowse;

        public DevComponents.DotNetBar.LabelX labelX4;
        
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        
        public DevComponents.DotNetBar.Controls.CheckBoxX chDownloadRuntimesystem;
        
        public DevComponents.DotNetBar.Controls.CheckBoxX chDownloadStandardOptionalFonts;
        
        public System.Windows.Forms.Panel panelClearData;
        public DevComponents.DotNetBar.LabelX lblClearData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearKeepRegister;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkExpasionModule;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearAlarmLog;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearDataLog;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbClearOperationLog;

        public System.Windows.Forms.Panel panelExternalDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkDownloadWebPageFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX chDownloadSoundFiles;
        public DevComponents.DotNetBar.LabelX lblExternalDevice;
        public DevComponents.DotNetBar.Controls.CheckBoxX chDownloadPictureFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX chDownloadRecipeFiles;

        public System.Windows.Forms.Panel panelExpansionModule;
        public DevComponents.DotNetBar.ButtonX btnCustomize;
        
        public DevComponents.DotNetBar.Controls.DataGridViewX dgvTargetList;

        public DevComponents.DotNetBar.ButtonX btnReference;
        public DevComponents.DotNetBar.ButtonX btnUpdate;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkOSandRuntime;

        public System.Windows.Forms.Panel pnlRestriction;
		public DevComponents.DotNetBar.LabelX lblOSRestriction2;
		public DevComponents.DotNetBar.LabelX lblOSRestriction1;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn colNo;
        public DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn colIPAddress;
        public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colPortNo;
        public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colOIType;
        public DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn colObmelioAddress;
        
        public System.Windows.Forms.Panel panelLinux;
        public System.Windows.Forms.Panel panelItron;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkAutoRunPLC;
		#endregion
    }
}
