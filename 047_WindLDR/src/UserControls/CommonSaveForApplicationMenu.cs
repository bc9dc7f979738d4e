/*
 * Implements an editor panel for project save settings: a default folder, an auto-save interval,
 * AutoRecover and Backup options, and a backup folder and file-count limit. InitializeComponent
 * builds two stacked item panels holding these controls and wires the checkbox and button
 * handlers. The two checkbox handlers keep the interval input and its labels enabled while either
 * AutoRecover or Backup is ticked. When the input becomes disabled, they reset it to 5. The Backup
 * handler alone also switches the backup folder and file-count controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace UserControls
{
    /// <summary>
    /// Most controls are public fields, so other code can read and set the chosen values directly
    /// on them.
    /// </summary>
    public class CommonSaveForApplicationMenu : UserControl
    {

        public CommonSaveForApplicationMenu()
        {
            InitializeComponent();
        }

        #region Button Events

        /// <summary>
        /// Unticking disables the interval and puts it back to 5, which is its MinValue.
        /// </summary>
        private void chkAutomaticFileSave_CheckedChanged(object sender, EventArgs e)
        {
            intInputAutomaticFileSaveDuration.Enabled = chkAutomaticFileSave.Checked;

            if (!chkAutomaticFileSave.Checked)

                intInputAutomaticFileSaveDuration.Value = 5;
        }

        /// <summary>
        /// Both browse buttons share folderBrowserDialog1. A cancelled dialog leaves the text box
        /// as it was.
        /// </summary>
        private void btnBrowseDefaultFile_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)

                txtDefaultFileLocation.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnBrowseBackupFile_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)

                txtBackupFileLocation.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// This expression must match the one in chkBackup_CheckedChanged. Otherwise the enabled
        /// state would depend on which box changed last.
        /// </summary>
        private void chkAutoRecoverFile_CheckedChanged(object sender, EventArgs e)
        {
            intInputAutomaticFileSaveDuration.Enabled = (chkBackup.Checked || chkAutoRecoverFile.Checked);

            lblAutomaticFileSave.Enabled = (chkBackup.Checked || chkAutoRecoverFile.Checked);

            lblMinutes.Enabled = (chkBackup.Checked || chkAutoRecoverFile.Checked);

            // Example: with Backup unticked, unticking AutoRecover disables the input, and a value
            // of 30 drops back to 5.
            if (!intInputAutomaticFileSaveDuration.Enabled)

                intInputAutomaticFileSaveDuration.Value = 5;

        }

        /// <summary>
        /// Handles the same interval rule as the AutoRecover handler. It also switches the five
        /// backup-only controls.
        /// </summary>
        private void chkBackup_CheckedChanged(object sender, EventArgs e)
        {

            intInputAutomaticFileSaveDuration.Enabled = (chkBackup.Checked || chkAutoRecoverFile.Checked);

            lblAutomaticFileSave.Enabled = (chkBackup.Checked || chkAutoRecoverFile.Checked);

            lblMinutes.Enabled = (chkBackup.Checked || chkAutoRecoverFile.Checked);

            // The folder and file-count controls depend on Backup alone; the folder controls start
            // disabled because chkBackup starts unticked.
            lblBackupFileLocation.Enabled = chkBackup.Checked;

            txtBackupFileLocation.Enabled = chkBackup.Checked;

            btnBrowseBackupFile.Enabled = chkBackup.Checked;

            lblFilesNumber.Enabled = chkBackup.Checked;

            cmbFilesNumber.Enabled = chkBackup.Checked;

            // This reset only happens once AutoRecover is also unticked, since the input stays
            // enabled while either box is ticked.
            if (!intInputAutomaticFileSaveDuration.Enabled)

                intInputAutomaticFileSaveDuration.Value = 5;

        }

        #endregion


        #region Declarations

        private System.ComponentModel.IContainer components;
        private ItemContainer itemContainer10;
        private LabelItem lblSaveMain;
        private ItemPanel itemPanel1;
        private ItemPanel itemPanel2;
        private ItemPanel SavePanel;
        private ItemPanel AutoSavePanel;
        private ItemContainer itemContainer1;
        private LabelItem labelItem1;
        private LabelItem lblSaveProject;
        private LabelItem lblAutoSaveProject;
        public LabelX lblMinutes;
        public LabelX lblBackupFileLocation;
        public LabelX lblDefaultFileLocation;
        public LabelX lblAutomaticFileSave;
        public TextBoxX txtBackupFileLocation;
        private ButtonX btnBrowseDefaultFile;
        public ButtonX btnBrowseBackupFile;
        private FolderBrowserDialog folderBrowserDialog1;
        public TextBoxX txtDefaultFileLocation;
        public CheckBoxX chkAutomaticFileSave;
        public CheckBoxX chkAutoRecoverFile;
        public CheckBoxX chkBackup;
        public LabelX lblFilesNumber;
        public ComboBoxEx cmbFilesNumber;
        public IntegerInput intInputAutomaticFileSaveDuration;
        public Label lblLineVisible;

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base class
        /// release the child controls.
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

        #region Component Designer generated code

        /// <summary>
        /// Layout is suspended and the integer input's initialization is begun before properties
        /// are set. These calls are resumed and ended at the end in matching order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonSaveForApplicationMenu));
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.lblSaveMain = new DevComponents.DotNetBar.LabelItem();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.SavePanel = new DevComponents.DotNetBar.ItemPanel();
            this.txtDefaultFileLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowseDefaultFile = new DevComponents.DotNetBar.ButtonX();
            this.lblDefaultFileLocation = new DevComponents.DotNetBar.LabelX();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.lblSaveProject = new DevComponents.DotNetBar.LabelItem();
            this.AutoSavePanel = new DevComponents.DotNetBar.ItemPanel();
            this.intInputAutomaticFileSaveDuration = new DevComponents.Editors.IntegerInput();
            this.btnBrowseBackupFile = new DevComponents.DotNetBar.ButtonX();
            this.txtBackupFileLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblBackupFileLocation = new DevComponents.DotNetBar.LabelX();
            this.lblMinutes = new DevComponents.DotNetBar.LabelX();
            this.lblAutomaticFileSave = new DevComponents.DotNetBar.LabelX();
            this.chkAutoRecoverFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBackup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblFilesNumber = new DevComponents.DotNetBar.LabelX();
            this.cmbFilesNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAutoSaveProject = new DevComponents.DotNetBar.LabelItem();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.lblLineVisible = new System.Windows.Forms.Label();
            this.chkAutomaticFileSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.itemPanel1.SuspendLayout();
            this.SavePanel.SuspendLayout();
            this.AutoSavePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAutomaticFileSaveDuration)).BeginInit();
            this.itemPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblSaveMain});
            // 
            // lblSaveMain
            // 
            this.lblSaveMain.Image = ((System.Drawing.Image)(resources.GetObject("lblSaveMain.Image")));
            this.lblSaveMain.Name = "lblSaveMain";
            this.lblSaveMain.Tag = "TXT=HOW_PROJECT_IS_SAVED_0;";
            this.lblSaveMain.Text = "Customize how project is saved.";
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Controls.Add(this.SavePanel);
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(776, 85);
            this.itemPanel1.TabIndex = 0;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // SavePanel
            // 
            this.SavePanel.AutoScroll = true;
            this.SavePanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.SavePanel.BackgroundStyle.BorderBottomWidth = 1;
            this.SavePanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.SavePanel.BackgroundStyle.BorderLeftWidth = 1;
            this.SavePanel.BackgroundStyle.BorderRightWidth = 1;
            this.SavePanel.BackgroundStyle.BorderTopWidth = 1;
            this.SavePanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SavePanel.BackgroundStyle.PaddingBottom = 1;
            this.SavePanel.BackgroundStyle.PaddingLeft = 1;
            this.SavePanel.BackgroundStyle.PaddingRight = 1;
            this.SavePanel.BackgroundStyle.PaddingTop = 1;
            this.SavePanel.ContainerControlProcessDialogKey = true;
            this.SavePanel.Controls.Add(this.txtDefaultFileLocation);
            this.SavePanel.Controls.Add(this.btnBrowseDefaultFile);
            this.SavePanel.Controls.Add(this.lblDefaultFileLocation);
            this.SavePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SavePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SavePanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.lblSaveProject});
            this.SavePanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.SavePanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.SavePanel.Location = new System.Drawing.Point(0, 0);
            this.SavePanel.Name = "SavePanel";
            this.SavePanel.Size = new System.Drawing.Size(776, 85);
            this.SavePanel.TabIndex = 1;
            this.SavePanel.Text = "itemPanel3";
            // 
            // txtDefaultFileLocation
            // 
            this.txtDefaultFileLocation.Border.Class = "TextBoxBorder";
            this.txtDefaultFileLocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDefaultFileLocation.Location = new System.Drawing.Point(132, 60);
            this.txtDefaultFileLocation.Name = "txtDefaultFileLocation";
            this.txtDefaultFileLocation.Size = new System.Drawing.Size(395, 21);
            this.txtDefaultFileLocation.TabIndex = 3;
            // 
            // btnBrowseDefaultFile
            // 
            this.btnBrowseDefaultFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseDefaultFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowseDefaultFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowseDefaultFile.Location = new System.Drawing.Point(527, 59);
            this.btnBrowseDefaultFile.Name = "btnBrowseDefaultFile";
            this.btnBrowseDefaultFile.Size = new System.Drawing.Size(100, 21);
            this.btnBrowseDefaultFile.TabIndex = 4;
            this.btnBrowseDefaultFile.Tag = "TXT=BROWSE_0;";
            this.btnBrowseDefaultFile.Text = "&Browse...";
            this.btnBrowseDefaultFile.ThemeAware = true;
            this.btnBrowseDefaultFile.Click += new System.EventHandler(this.btnBrowseDefaultFile_Click);
            // 
            // lblDefaultFileLocation
            // 
            this.lblDefaultFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultFileLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefaultFileLocation.Location = new System.Drawing.Point(4, 60);
            this.lblDefaultFileLocation.Name = "lblDefaultFileLocation";
            this.lblDefaultFileLocation.Size = new System.Drawing.Size(130, 19);
            this.lblDefaultFileLocation.TabIndex = 2;
            this.lblDefaultFileLocation.Tag = "TXT=DEFAULT_FILE_LOCATION_0;";
            this.lblDefaultFileLocation.Text = "Default file location:";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1});
            // 
            // labelItem1
            // 
            this.labelItem1.Image = ((System.Drawing.Image)(resources.GetObject("labelItem1.Image")));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Tag = "TXT=HOW_PROJECT_IS_SAVED_0;";
            this.labelItem1.Text = "Customize how project is saved.";
            // 
            // lblSaveProject
            // 
            this.lblSaveProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblSaveProject.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblSaveProject.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblSaveProject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveProject.Name = "lblSaveProject";
            this.lblSaveProject.PaddingBottom = 1;
            this.lblSaveProject.PaddingLeft = 8;
            this.lblSaveProject.PaddingRight = 1;
            this.lblSaveProject.PaddingTop = 1;
            this.lblSaveProject.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblSaveProject.Tag = "TXT=SAVE_PROJECT_0;";
            this.lblSaveProject.Text = "Save project";
            // 
            // AutoSavePanel
            // 
            this.AutoSavePanel.AutoScroll = true;
            this.AutoSavePanel.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.AutoSavePanel.BackgroundStyle.BorderBottomWidth = 1;
            this.AutoSavePanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.AutoSavePanel.BackgroundStyle.BorderLeftWidth = 1;
            this.AutoSavePanel.BackgroundStyle.BorderRightWidth = 1;
            this.AutoSavePanel.BackgroundStyle.BorderTopWidth = 1;
            this.AutoSavePanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AutoSavePanel.BackgroundStyle.PaddingBottom = 1;
            this.AutoSavePanel.BackgroundStyle.PaddingLeft = 1;
            this.AutoSavePanel.BackgroundStyle.PaddingRight = 1;
            this.AutoSavePanel.BackgroundStyle.PaddingTop = 1;
            this.AutoSavePanel.ContainerControlProcessDialogKey = true;
            this.AutoSavePanel.Controls.Add(this.intInputAutomaticFileSaveDuration);
            this.AutoSavePanel.Controls.Add(this.btnBrowseBackupFile);
            this.AutoSavePanel.Controls.Add(this.txtBackupFileLocation);
            this.AutoSavePanel.Controls.Add(this.lblBackupFileLocation);
            this.AutoSavePanel.Controls.Add(this.lblMinutes);
            this.AutoSavePanel.Controls.Add(this.lblAutomaticFileSave);
            this.AutoSavePanel.Controls.Add(this.chkAutoRecoverFile);
            this.AutoSavePanel.Controls.Add(this.chkBackup);
            this.AutoSavePanel.Controls.Add(this.lblFilesNumber);
            this.AutoSavePanel.Controls.Add(this.cmbFilesNumber);
            this.AutoSavePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoSavePanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblAutoSaveProject});
            this.AutoSavePanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.AutoSavePanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.AutoSavePanel.Location = new System.Drawing.Point(0, 0);
            this.AutoSavePanel.Name = "AutoSavePanel";
            this.AutoSavePanel.Size = new System.Drawing.Size(776, 438);
            this.AutoSavePanel.TabIndex = 6;
            this.AutoSavePanel.Text = "itemPanel4";
            // 
            // intInputAutomaticFileSaveDuration
            // 
            this.intInputAutomaticFileSaveDuration.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputAutomaticFileSaveDuration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputAutomaticFileSaveDuration.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.intInputAutomaticFileSaveDuration.Location = new System.Drawing.Point(200, 31);
            this.intInputAutomaticFileSaveDuration.MaxValue = 60;
            this.intInputAutomaticFileSaveDuration.MinValue = 5;
            this.intInputAutomaticFileSaveDuration.Name = "intInputAutomaticFileSaveDuration";
            this.intInputAutomaticFileSaveDuration.ShowUpDown = true;
            this.intInputAutomaticFileSaveDuration.Size = new System.Drawing.Size(70, 21);
            this.intInputAutomaticFileSaveDuration.TabIndex = 8;
            this.intInputAutomaticFileSaveDuration.Value = 5;
            // 
            // btnBrowseBackupFile
            // 
            this.btnBrowseBackupFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseBackupFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowseBackupFile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowseBackupFile.Enabled = false;
            this.btnBrowseBackupFile.Location = new System.Drawing.Point(527, 99);
            this.btnBrowseBackupFile.Name = "btnBrowseBackupFile";
            this.btnBrowseBackupFile.Size = new System.Drawing.Size(100, 21);
            this.btnBrowseBackupFile.TabIndex = 14;
            this.btnBrowseBackupFile.Tag = "TXT=BROWSE_1;";
            this.btnBrowseBackupFile.Text = "B&rowse...";
            this.btnBrowseBackupFile.ThemeAware = true;
            this.btnBrowseBackupFile.Click += new System.EventHandler(this.btnBrowseBackupFile_Click);
            // 
            // txtBackupFileLocation
            // 
            this.txtBackupFileLocation.Border.Class = "TextBoxBorder";
            this.txtBackupFileLocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBackupFileLocation.Enabled = false;
            this.txtBackupFileLocation.Location = new System.Drawing.Point(245, 100);
            this.txtBackupFileLocation.Name = "txtBackupFileLocation";
            this.txtBackupFileLocation.Size = new System.Drawing.Size(282, 21);
            this.txtBackupFileLocation.TabIndex = 13;
            // 
            // lblBackupFileLocation
            // 
            this.lblBackupFileLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupFileLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBackupFileLocation.Enabled = false;
            this.lblBackupFileLocation.Location = new System.Drawing.Point(64, 100);
            this.lblBackupFileLocation.Name = "lblBackupFileLocation";
            this.lblBackupFileLocation.Size = new System.Drawing.Size(188, 19);
            this.lblBackupFileLocation.TabIndex = 12;
            this.lblBackupFileLocation.Tag = "TXT=BACKUP_FILE_LOCATION_0;";
            this.lblBackupFileLocation.Text = "Backup file location:";
            // 
            // lblMinutes
            // 
            this.lblMinutes.BackColor = System.Drawing.Color.Transparent;
            this.lblMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinutes.Location = new System.Drawing.Point(271, 32);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(54, 19);
            this.lblMinutes.TabIndex = 9;
            this.lblMinutes.Tag = "TXT=MINUTES_0;";
            this.lblMinutes.Text = "minutes";
            // 
            // lblAutomaticFileSave
            // 
            this.lblAutomaticFileSave.BackColor = System.Drawing.Color.Transparent;
            this.lblAutomaticFileSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAutomaticFileSave.Location = new System.Drawing.Point(4, 31);
            this.lblAutomaticFileSave.Name = "lblAutomaticFileSave";
            this.lblAutomaticFileSave.Size = new System.Drawing.Size(195, 19);
            this.lblAutomaticFileSave.TabIndex = 7;
            this.lblAutomaticFileSave.Tag = "TXT=AUTOMATIC_SAVE_FILE_EVERY_0";
            this.lblAutomaticFileSave.Text = "Save the following information every:";
            // 
            // chkAutoRecoverFile
            // 
            this.chkAutoRecoverFile.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoRecoverFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoRecoverFile.Checked = true;
            this.chkAutoRecoverFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoRecoverFile.CheckValue = "Y";
            this.chkAutoRecoverFile.Location = new System.Drawing.Point(41, 56);
            this.chkAutoRecoverFile.Name = "chkAutoRecoverFile";
            this.chkAutoRecoverFile.Size = new System.Drawing.Size(200, 16);
            this.chkAutoRecoverFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAutoRecoverFile.TabIndex = 10;
            this.chkAutoRecoverFile.Tag = "TXT=AUTORECOVER_FILE_0;";
            this.chkAutoRecoverFile.Text = "AutoRecover file";
            this.chkAutoRecoverFile.CheckedChanged += new System.EventHandler(this.chkAutoRecoverFile_CheckedChanged);
            // 
            // chkBackup
            // 
            this.chkBackup.BackColor = System.Drawing.Color.Transparent;
            this.chkBackup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBackup.Location = new System.Drawing.Point(41, 78);
            this.chkBackup.Name = "chkBackup";
            this.chkBackup.Size = new System.Drawing.Size(100, 16);
            this.chkBackup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBackup.TabIndex = 11;
            this.chkBackup.Tag = "TXT=BACKUP_0;";
            this.chkBackup.Text = "Backup";
            this.chkBackup.CheckedChanged += new System.EventHandler(this.chkBackup_CheckedChanged);
            // 
            // lblFilesNumber
            // 
            this.lblFilesNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblFilesNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFilesNumber.Location = new System.Drawing.Point(64, 128);
            this.lblFilesNumber.Name = "lblFilesNumber";
            this.lblFilesNumber.Size = new System.Drawing.Size(320, 19);
            this.lblFilesNumber.TabIndex = 15;
            this.lblFilesNumber.Tag = "TXT=BACKUP_FILES_NUMBER_0";
            this.lblFilesNumber.Text = "&Display Warning Message when the number of files exceeds:";
            // 
            // cmbFilesNumber
            // 
            this.cmbFilesNumber.DisplayMember = "Text";
            this.cmbFilesNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFilesNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilesNumber.FormattingEnabled = true;
            this.cmbFilesNumber.ItemHeight = 15;
            this.cmbFilesNumber.Location = new System.Drawing.Point(507, 127);
            this.cmbFilesNumber.Name = "cmbFilesNumber";
            this.cmbFilesNumber.Size = new System.Drawing.Size(121, 21);
            this.cmbFilesNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbFilesNumber.TabIndex = 16;
            // 
            // lblAutoSaveProject
            // 
            this.lblAutoSaveProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblAutoSaveProject.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblAutoSaveProject.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblAutoSaveProject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoSaveProject.Name = "lblAutoSaveProject";
            this.lblAutoSaveProject.PaddingBottom = 1;
            this.lblAutoSaveProject.PaddingLeft = 8;
            this.lblAutoSaveProject.PaddingRight = 1;
            this.lblAutoSaveProject.PaddingTop = 1;
            this.lblAutoSaveProject.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblAutoSaveProject.Tag = "TXT=AUTO_SAVE_PROJECT_0;";
            this.lblAutoSaveProject.Text = "Auto Save";
            // 
            // itemPanel2
            // 
            this.itemPanel2.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            this.itemPanel2.Controls.Add(this.AutoSavePanel);
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel2.Location = new System.Drawing.Point(0, 85);
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.Size = new System.Drawing.Size(776, 439);
            this.itemPanel2.TabIndex = 5;
            this.itemPanel2.Text = "itemPanel2";
            // 
            // lblLineVisible
            // 
            this.lblLineVisible.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLineVisible.Location = new System.Drawing.Point(5, 91);
            this.lblLineVisible.Name = "lblLineVisible";
            this.lblLineVisible.Size = new System.Drawing.Size(590, 1);
            this.lblLineVisible.TabIndex = 10012;
            this.lblLineVisible.Visible = false;
            // 
            // chkAutomaticFileSave
            // 
            this.chkAutomaticFileSave.BackColor = System.Drawing.Color.Transparent;
            this.chkAutomaticFileSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutomaticFileSave.Location = new System.Drawing.Point(4, 81);
            this.chkAutomaticFileSave.Name = "chkAutomaticFileSave";
            this.chkAutomaticFileSave.Size = new System.Drawing.Size(261, 17);
            this.chkAutomaticFileSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAutomaticFileSave.TabIndex = 0;
            this.chkAutomaticFileSave.Tag = "TXT=AUTOMATIC_SAVE_FILE_EVERY_0;";
            this.chkAutomaticFileSave.Text = "Automatic save file every";
            this.chkAutomaticFileSave.Visible = false;
            this.chkAutomaticFileSave.CheckedChanged += new System.EventHandler(this.chkAutomaticFileSave_CheckedChanged);
            // 
            // CommonSaveForApplicationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemPanel1);
            this.Controls.Add(this.itemPanel2);
            this.Name = "CommonSaveForApplicationMenu";
            this.Size = new System.Drawing.Size(776, 566);
            this.itemPanel1.ResumeLayout(false);
            this.SavePanel.ResumeLayout(false);
            this.AutoSavePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputAutomaticFileSaveDuration)).EndInit();
            this.itemPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
