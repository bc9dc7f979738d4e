/*
 * Builds a DotNetBar-styled user control for one file-transfer setting, with two matching location
 * blocks for source and destination. Each block has a server combo box, a server-manager button
 * and a panel offering "Fixed" or device-address location choices plus an external-memory folder
 * split button. Below them sit copy/move choices, a same-file combo box and two optional path
 * rows. No event handlers are attached here.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3;

using WindOINV3.Common;
using WindOINV3.Global;


namespace WindOINV3.DialogManager
{
    public class FTPIndividualSettingGeneralTabPage : UserControl
    {
        public FTPIndividualSettingGeneralTabPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the three panels and the control before the property settings and
        /// resumed after all children are added, so the control is not repeatedly re-laid out.
        /// Fixed location and Copy start checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTPIndividualSettingGeneralTabPage));
            this.lblSource = new DevComponents.DotNetBar.LabelX();
            this.cmbBoxSource = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnSourceFTPManager = new DevComponents.DotNetBar.ButtonX();
            this.panelSourceFolder = new System.Windows.Forms.Panel();
            this.txtSourceReferAddress = new WindOINV3.Global.WNVTextBoxControl();
            this.lblSourceToAddress = new DevComponents.DotNetBar.LabelX();
            this.btnSourceReferAddress = new DevComponents.DotNetBar.ButtonX();
            this.btnSourceExternal = new DevComponents.DotNetBar.ButtonX();
            this.btnSourceAlarmLogs = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceDataLogs = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceOperationLogs = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceScreenCaptures = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceRecipes = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourcePicture = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceSound = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceNVData = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceLDRData = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceMovie = new DevComponents.DotNetBar.ButtonItem();
            this.btnSourceRecord = new DevComponents.DotNetBar.ButtonItem();
            this.chkBoxSourceReferAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtSourceFixed = new WindOINV3.Global.WNVTextBoxControl();
            this.chkBoxSourceFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSourceLocation = new DevComponents.DotNetBar.LabelX();
            this.btnDestinationReferAddress = new DevComponents.DotNetBar.ButtonX();
            this.txtDestinationReferAddress = new WindOINV3.Global.WNVTextBoxControl();
            this.btnDestExternal = new DevComponents.DotNetBar.ButtonX();
            this.btnDestAlarmLogs = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestDataLogs = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestOperationLogs = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestScreenCaptures = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestRecipes = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestPicture = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestSound = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestNVData = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestLDRData = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestMovie = new DevComponents.DotNetBar.ButtonItem();
            this.btnDestRecord = new DevComponents.DotNetBar.ButtonItem();
            this.txtDestinationFixed = new WindOINV3.Global.WNVTextBoxControl();
            this.panelDestinationFolder = new System.Windows.Forms.Panel();
            this.lblDestToAddress = new DevComponents.DotNetBar.LabelX();
            this.chkBoxDestinationReferAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxDestinationFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDestinationLocation = new DevComponents.DotNetBar.LabelX();
            this.btnDestinationFTPManager = new DevComponents.DotNetBar.ButtonX();
            this.cmbBoxDestination = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDestination = new DevComponents.DotNetBar.LabelX();
            this.lblTransferOption = new DevComponents.DotNetBar.LabelX();
            this.panelTransferOption = new System.Windows.Forms.Panel();
            this.chkBoxMove = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxCopy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSameFile = new DevComponents.DotNetBar.LabelX();
            this.cmbBoxSameFile = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkBoxTransferFailedInfo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTransferFailedInfo = new DevComponents.DotNetBar.ButtonX();
            this.txtTransferFailedInfo = new WindOINV3.Global.WNVTextBoxControl();
            this.btnTransferFinish = new DevComponents.DotNetBar.ButtonX();
            this.txtTransferFinish = new WindOINV3.Global.WNVTextBoxControl();
            this.chkBoxTransferFinish = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelSourceFolder.SuspendLayout();
            this.panelDestinationFolder.SuspendLayout();
            this.panelTransferOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            this.lblSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSource.Location = new System.Drawing.Point(12, 12);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(67, 19);
            this.lblSource.TabIndex = 1;
            this.lblSource.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_SOURCE_50";
            this.lblSource.Text = "S&ource:";
            // 
            // cmbBoxSource
            // 
            this.cmbBoxSource.DisplayMember = "Text";
            this.cmbBoxSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxSource.DropDownWidth = 475;
            this.cmbBoxSource.FormattingEnabled = true;
            this.cmbBoxSource.IntegralHeight = false;
            this.cmbBoxSource.ItemHeight = 15;
            this.cmbBoxSource.Location = new System.Drawing.Point(85, 11);
            this.cmbBoxSource.Name = "cmbBoxSource";
            this.cmbBoxSource.Size = new System.Drawing.Size(265, 21);
            this.cmbBoxSource.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbBoxSource.TabIndex = 2;
            // 
            // btnSourceFTPManager
            // 
            this.btnSourceFTPManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceFTPManager.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceFTPManager.Location = new System.Drawing.Point(356, 9);
            this.btnSourceFTPManager.Name = "btnSourceFTPManager";
            this.btnSourceFTPManager.Size = new System.Drawing.Size(154, 24);
            this.btnSourceFTPManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSourceFTPManager.TabIndex = 3;
            this.btnSourceFTPManager.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_FTP_SOURCE_MANAGER_50";
            this.btnSourceFTPManager.Text = "&FTP Server Manager";
            this.btnSourceFTPManager.ThemeAware = true;
            // 
            // panelSourceFolder
            // 
            this.panelSourceFolder.Controls.Add(this.txtSourceReferAddress);
            this.panelSourceFolder.Controls.Add(this.lblSourceToAddress);
            this.panelSourceFolder.Controls.Add(this.btnSourceReferAddress);
            this.panelSourceFolder.Controls.Add(this.btnSourceExternal);
            this.panelSourceFolder.Controls.Add(this.chkBoxSourceReferAddress);
            this.panelSourceFolder.Controls.Add(this.txtSourceFixed);
            this.panelSourceFolder.Controls.Add(this.chkBoxSourceFixed);
            this.panelSourceFolder.Controls.Add(this.lblSourceLocation);
            this.panelSourceFolder.Location = new System.Drawing.Point(85, 39);
            this.panelSourceFolder.Name = "panelSourceFolder";
            this.panelSourceFolder.Size = new System.Drawing.Size(741, 51);
            this.panelSourceFolder.TabIndex = 4;
            // 
            // txtSourceReferAddress
            // 
            this.txtSourceReferAddress.Border.Class = "TextBoxBorder";
            this.txtSourceReferAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceReferAddress.EnableTextEncoding = false;
            this.txtSourceReferAddress.Location = new System.Drawing.Point(332, 30);
            this.txtSourceReferAddress.MaxByteLength = ((uint)(0u));
            this.txtSourceReferAddress.MaxLength = 247;
            this.txtSourceReferAddress.Name = "txtSourceReferAddress";
            this.txtSourceReferAddress.Size = new System.Drawing.Size(200, 21);
            this.txtSourceReferAddress.TabIndex = 4;
            this.txtSourceReferAddress.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtSourceReferAddress.TextEncoding")));
            // 
            // lblSourceToAddress
            // 
            this.lblSourceToAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSourceToAddress.Location = new System.Drawing.Point(558, 31);
            this.lblSourceToAddress.Name = "lblSourceToAddress";
            this.lblSourceToAddress.Size = new System.Drawing.Size(150, 19);
            this.lblSourceToAddress.TabIndex = 6;
            this.lblSourceToAddress.Tag = "";
            this.lblSourceToAddress.Text = "- {0}";
            this.lblSourceToAddress.Visible = false;
            // 
            // btnSourceReferAddress
            // 
            this.btnSourceReferAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceReferAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceReferAddress.Location = new System.Drawing.Point(531, 30);
            this.btnSourceReferAddress.Name = "btnSourceReferAddress";
            this.btnSourceReferAddress.Size = new System.Drawing.Size(20, 21);
            this.btnSourceReferAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSourceReferAddress.TabIndex = 5;
            this.btnSourceReferAddress.Text = "...";
            this.btnSourceReferAddress.ThemeAware = true;
            // 
            // btnSourceExternal
            // 
            this.btnSourceExternal.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.btnSourceExternal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceExternal.Location = new System.Drawing.Point(558, 0);
            this.btnSourceExternal.Name = "btnSourceExternal";
            this.btnSourceExternal.Size = new System.Drawing.Size(175, 24);
            this.btnSourceExternal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSourceExternal.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSourceAlarmLogs,
            this.btnSourceDataLogs,
            this.btnSourceOperationLogs,
            this.btnSourceScreenCaptures,
            this.btnSourceRecipes,
            this.btnSourcePicture,
            this.btnSourceSound,
            this.btnSourceNVData,
            this.btnSourceLDRData,
            this.btnSourceMovie,
            this.btnSourceRecord});
            this.btnSourceExternal.TabIndex = 3;
            this.btnSourceExternal.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_EXTERNAL_MEMORY_50";
            this.btnSourceExternal.Text = "External Memory Device Folder";
            this.btnSourceExternal.ThemeAware = true;
            // 
            // btnSourceAlarmLogs
            // 
            this.btnSourceAlarmLogs.GlobalItem = false;
            this.btnSourceAlarmLogs.Name = "btnSourceAlarmLogs";
            this.btnSourceAlarmLogs.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_ALARM_LOGS_50";
            this.btnSourceAlarmLogs.Text = "Alarm Logs";
            this.btnSourceAlarmLogs.ThemeAware = true;
            // 
            // btnSourceDataLogs
            // 
            this.btnSourceDataLogs.GlobalItem = false;
            this.btnSourceDataLogs.Name = "btnSourceDataLogs";
            this.btnSourceDataLogs.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_LOGGING_50";
            this.btnSourceDataLogs.Text = "Logging";
            this.btnSourceDataLogs.ThemeAware = true;
            // 
            // btnSourceOperationLogs
            // 
            this.btnSourceOperationLogs.GlobalItem = false;
            this.btnSourceOperationLogs.Name = "btnSourceOperationLogs";
            this.btnSourceOperationLogs.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_OPERATION_LOGS_50";
            this.btnSourceOperationLogs.Text = "Operation Logs";
            this.btnSourceOperationLogs.ThemeAware = true;
            // 
            // btnSourceScreenCaptures
            // 
            this.btnSourceScreenCaptures.GlobalItem = false;
            this.btnSourceScreenCaptures.Name = "btnSourceScreenCaptures";
            this.btnSourceScreenCaptures.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_SCREEN_SNAPSHOTS_50";
            this.btnSourceScreenCaptures.Text = "Screen Snapshots";
            this.btnSourceScreenCaptures.ThemeAware = true;
            // 
            // btnSourceRecipes
            // 
            this.btnSourceRecipes.GlobalItem = false;
            this.btnSourceRecipes.Name = "btnSourceRecipes";
            this.btnSourceRecipes.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_RECIPES_50";
            this.btnSourceRecipes.Text = "Recipes";
            this.btnSourceRecipes.ThemeAware = true;
            // 
            // btnSourcePicture
            // 
            this.btnSourcePicture.GlobalItem = false;
            this.btnSourcePicture.Name = "btnSourcePicture";
            this.btnSourcePicture.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_IMAGE_OI_50";
            this.btnSourcePicture.Text = "Image Files used on the MICRO/I";
            this.btnSourcePicture.ThemeAware = true;
            // 
            // btnSourceSound
            // 
            this.btnSourceSound.GlobalItem = false;
            this.btnSourceSound.Name = "btnSourceSound";
            this.btnSourceSound.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_SOUND_OI_50";
            this.btnSourceSound.Text = "Sound files used on the MICRO/I";
            this.btnSourceSound.ThemeAware = true;
            // 
            // btnSourceNVData
            // 
            this.btnSourceNVData.GlobalItem = false;
            this.btnSourceNVData.Name = "btnSourceNVData";
            this.btnSourceNVData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_50";
            this.btnSourceNVData.Text = "Project files";
            this.btnSourceNVData.ThemeAware = true;
            // 
            // btnSourceLDRData
            // 
            this.btnSourceLDRData.GlobalItem = false;
            this.btnSourceLDRData.Name = "btnSourceLDRData";
            this.btnSourceLDRData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PLC_50";
            this.btnSourceLDRData.Text = "PLC program files";
            this.btnSourceLDRData.ThemeAware = true;
            // 
            // btnSourceMovie
            // 
            this.btnSourceMovie.GlobalItem = false;
            this.btnSourceMovie.Name = "btnSourceMovie";
            this.btnSourceMovie.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_MOVIE_50";
            this.btnSourceMovie.Text = "Movie Files";
            this.btnSourceMovie.ThemeAware = true;
            // 
            // btnSourceRecord
            // 
            this.btnSourceRecord.GlobalItem = false;
            this.btnSourceRecord.Name = "btnSourceRecord";
            this.btnSourceRecord.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_RECORDED_MOVIE_50";
            this.btnSourceRecord.Text = "Recorded movie files";
            this.btnSourceRecord.ThemeAware = true;
            // 
            // chkBoxSourceReferAddress
            // 
            this.chkBoxSourceReferAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSourceReferAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBoxSourceReferAddress.Location = new System.Drawing.Point(57, 32);
            this.chkBoxSourceReferAddress.Name = "chkBoxSourceReferAddress";
            this.chkBoxSourceReferAddress.Size = new System.Drawing.Size(269, 17);
            this.chkBoxSourceReferAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxSourceReferAddress.TabIndex = 0;
            this.chkBoxSourceReferAddress.TabStop = false;
            this.chkBoxSourceReferAddress.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_SOURCE_DEVICE_REFERENCE_50";
            this.chkBoxSourceReferAddress.Text = "Specify the Location by Val&ue of Device Address:";
            // 
            // txtSourceFixed
            // 
            this.txtSourceFixed.Border.Class = "TextBoxBorder";
            this.txtSourceFixed.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceFixed.EnableTextEncoding = false;
            this.txtSourceFixed.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSourceFixed.Location = new System.Drawing.Point(135, 2);
            this.txtSourceFixed.MaxByteLength = ((uint)(0u));
            this.txtSourceFixed.MaxLength = 247;
            this.txtSourceFixed.Name = "txtSourceFixed";
            this.txtSourceFixed.Size = new System.Drawing.Size(416, 21);
            this.txtSourceFixed.TabIndex = 2;
            this.txtSourceFixed.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtSourceFixed.TextEncoding")));
            // 
            // chkBoxSourceFixed
            // 
            this.chkBoxSourceFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSourceFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBoxSourceFixed.Checked = true;
            this.chkBoxSourceFixed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxSourceFixed.CheckValue = "Y";
            this.chkBoxSourceFixed.Location = new System.Drawing.Point(57, 4);
            this.chkBoxSourceFixed.Name = "chkBoxSourceFixed";
            this.chkBoxSourceFixed.Size = new System.Drawing.Size(70, 17);
            this.chkBoxSourceFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxSourceFixed.TabIndex = 0;
            this.chkBoxSourceFixed.TabStop = false;
            this.chkBoxSourceFixed.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_SOURCE_DIRECTLY_ACCESS_50";
            this.chkBoxSourceFixed.Text = "Fixe&d";
            // 
            // lblSourceLocation
            // 
            this.lblSourceLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSourceLocation.Location = new System.Drawing.Point(0, 3);
            this.lblSourceLocation.Name = "lblSourceLocation";
            this.lblSourceLocation.Size = new System.Drawing.Size(64, 19);
            this.lblSourceLocation.TabIndex = 1;
            this.lblSourceLocation.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_SOURCE_LOCATION_50";
            this.lblSourceLocation.Text = "&Location:";
            // 
            // btnDestinationReferAddress
            // 
            this.btnDestinationReferAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationReferAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDestinationReferAddress.Location = new System.Drawing.Point(531, 30);
            this.btnDestinationReferAddress.Name = "btnDestinationReferAddress";
            this.btnDestinationReferAddress.Size = new System.Drawing.Size(20, 21);
            this.btnDestinationReferAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDestinationReferAddress.TabIndex = 5;
            this.btnDestinationReferAddress.Text = "...";
            this.btnDestinationReferAddress.ThemeAware = true;
            // 
            // txtDestinationReferAddress
            // 
            this.txtDestinationReferAddress.Border.Class = "TextBoxBorder";
            this.txtDestinationReferAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationReferAddress.EnableTextEncoding = false;
            this.txtDestinationReferAddress.Location = new System.Drawing.Point(332, 30);
            this.txtDestinationReferAddress.MaxByteLength = ((uint)(0u));
            this.txtDestinationReferAddress.MaxLength = 247;
            this.txtDestinationReferAddress.Name = "txtDestinationReferAddress";
            this.txtDestinationReferAddress.Size = new System.Drawing.Size(200, 21);
            this.txtDestinationReferAddress.TabIndex = 4;
            this.txtDestinationReferAddress.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtDestinationReferAddress.TextEncoding")));
            // 
            // btnDestExternal
            // 
            this.btnDestExternal.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.btnDestExternal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDestExternal.Location = new System.Drawing.Point(558, 0);
            this.btnDestExternal.Name = "btnDestExternal";
            this.btnDestExternal.Size = new System.Drawing.Size(175, 24);
            this.btnDestExternal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDestExternal.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnDestAlarmLogs,
            this.btnDestDataLogs,
            this.btnDestOperationLogs,
            this.btnDestScreenCaptures,
            this.btnDestRecipes,
            this.btnDestPicture,
            this.btnDestSound,
            this.btnDestNVData,
            this.btnDestLDRData,
            this.btnDestMovie,
            this.btnDestRecord});
            this.btnDestExternal.TabIndex = 3;
            this.btnDestExternal.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_EXTERNAL_MEMORY_50";
            this.btnDestExternal.Text = "External Memory Device Folder";
            this.btnDestExternal.ThemeAware = true;
            // 
            // btnDestAlarmLogs
            // 
            this.btnDestAlarmLogs.GlobalItem = false;
            this.btnDestAlarmLogs.Name = "btnDestAlarmLogs";
            this.btnDestAlarmLogs.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_ALARM_LOGS_50";
            this.btnDestAlarmLogs.Text = "Alarm Logs";
            this.btnDestAlarmLogs.ThemeAware = true;
            // 
            // btnDestDataLogs
            // 
            this.btnDestDataLogs.GlobalItem = false;
            this.btnDestDataLogs.Name = "btnDestDataLogs";
            this.btnDestDataLogs.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_LOGGING_50";
            this.btnDestDataLogs.Text = "Logging";
            this.btnDestDataLogs.ThemeAware = true;
            // 
            // btnDestOperationLogs
            // 
            this.btnDestOperationLogs.GlobalItem = false;
            this.btnDestOperationLogs.Name = "btnDestOperationLogs";
            this.btnDestOperationLogs.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_OPERATION_LOGS_50";
            this.btnDestOperationLogs.Text = "Operation Logs";
            this.btnDestOperationLogs.ThemeAware = true;
            // 
            // btnDestScreenCaptures
            // 
            this.btnDestScreenCaptures.GlobalItem = false;
            this.btnDestScreenCaptures.Name = "btnDestScreenCaptures";
            this.btnDestScreenCaptures.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_SCREEN_SNAPSHOTS_50";
            this.btnDestScreenCaptures.Text = "Screen Snapshots";
            this.btnDestScreenCaptures.ThemeAware = true;
            // 
            // btnDestRecipes
            // 
            this.btnDestRecipes.GlobalItem = false;
            this.btnDestRecipes.Name = "btnDestRecipes";
            this.btnDestRecipes.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_RECIPES_50";
            this.btnDestRecipes.Text = "Recipes";
            this.btnDestRecipes.ThemeAware = true;
            // 
            // btnDestPicture
            // 
            this.btnDestPicture.GlobalItem = false;
            this.btnDestPicture.Name = "btnDestPicture";
            this.btnDestPicture.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_IMAGE_OI_50";
            this.btnDestPicture.Text = "Image Files used on the MICRO/I";
            this.btnDestPicture.ThemeAware = true;
            // 
            // btnDestSound
            // 
            this.btnDestSound.GlobalItem = false;
            this.btnDestSound.Name = "btnDestSound";
            this.btnDestSound.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_SOUND_OI_50";
            this.btnDestSound.Text = "Sound files used on the MICRO/I";
            this.btnDestSound.ThemeAware = true;
            // 
            // btnDestNVData
            // 
            this.btnDestNVData.GlobalItem = false;
            this.btnDestNVData.Name = "btnDestNVData";
            this.btnDestNVData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PROJECT_50";
            this.btnDestNVData.Text = "Project files";
            this.btnDestNVData.ThemeAware = true;
            // 
            // btnDestLDRData
            // 
            this.btnDestLDRData.GlobalItem = false;
            this.btnDestLDRData.Name = "btnDestLDRData";
            this.btnDestLDRData.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_PLC_50";
            this.btnDestLDRData.Text = "PLC program files";
            this.btnDestLDRData.ThemeAware = true;
            // 
            // btnDestMovie
            // 
            this.btnDestMovie.GlobalItem = false;
            this.btnDestMovie.Name = "btnDestMovie";
            this.btnDestMovie.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_MOVIE_50";
            this.btnDestMovie.Text = "Movie Files";
            this.btnDestMovie.ThemeAware = true;
            // 
            // btnDestRecord
            // 
            this.btnDestRecord.GlobalItem = false;
            this.btnDestRecord.Name = "btnDestRecord";
            this.btnDestRecord.Tag = "TXT=WNV_FTP_FILE_TRANSFER_SPLIT_RECORDED_MOVIE_50";
            this.btnDestRecord.Text = "Recorded movie files";
            this.btnDestRecord.ThemeAware = true;
            // 
            // txtDestinationFixed
            // 
            this.txtDestinationFixed.Border.Class = "TextBoxBorder";
            this.txtDestinationFixed.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationFixed.EnableTextEncoding = false;
            this.txtDestinationFixed.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDestinationFixed.Location = new System.Drawing.Point(135, 2);
            this.txtDestinationFixed.MaxByteLength = ((uint)(0u));
            this.txtDestinationFixed.MaxLength = 247;
            this.txtDestinationFixed.Name = "txtDestinationFixed";
            this.txtDestinationFixed.Size = new System.Drawing.Size(416, 21);
            this.txtDestinationFixed.TabIndex = 2;
            this.txtDestinationFixed.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtDestinationFixed.TextEncoding")));
            // 
            // panelDestinationFolder
            // 
            this.panelDestinationFolder.Controls.Add(this.txtDestinationReferAddress);
            this.panelDestinationFolder.Controls.Add(this.lblDestToAddress);
            this.panelDestinationFolder.Controls.Add(this.btnDestinationReferAddress);
            this.panelDestinationFolder.Controls.Add(this.btnDestExternal);
            this.panelDestinationFolder.Controls.Add(this.chkBoxDestinationReferAddress);
            this.panelDestinationFolder.Controls.Add(this.txtDestinationFixed);
            this.panelDestinationFolder.Controls.Add(this.chkBoxDestinationFixed);
            this.panelDestinationFolder.Controls.Add(this.lblDestinationLocation);
            this.panelDestinationFolder.Location = new System.Drawing.Point(85, 126);
            this.panelDestinationFolder.Name = "panelDestinationFolder";
            this.panelDestinationFolder.Size = new System.Drawing.Size(741, 51);
            this.panelDestinationFolder.TabIndex = 8;
            // 
            // lblDestToAddress
            // 
            this.lblDestToAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDestToAddress.Location = new System.Drawing.Point(558, 31);
            this.lblDestToAddress.Name = "lblDestToAddress";
            this.lblDestToAddress.Size = new System.Drawing.Size(150, 19);
            this.lblDestToAddress.TabIndex = 6;
            this.lblDestToAddress.Tag = "";
            this.lblDestToAddress.Text = "- {0}";
            this.lblDestToAddress.Visible = false;
            // 
            // chkBoxDestinationReferAddress
            // 
            this.chkBoxDestinationReferAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxDestinationReferAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBoxDestinationReferAddress.Location = new System.Drawing.Point(57, 32);
            this.chkBoxDestinationReferAddress.Name = "chkBoxDestinationReferAddress";
            this.chkBoxDestinationReferAddress.Size = new System.Drawing.Size(269, 17);
            this.chkBoxDestinationReferAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxDestinationReferAddress.TabIndex = 0;
            this.chkBoxDestinationReferAddress.TabStop = false;
            this.chkBoxDestinationReferAddress.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_DEST_DEVICE_REFERENCE_50";
            this.chkBoxDestinationReferAddress.Text = "Specify the Location by Value of Device Add&ress:";
            // 
            // chkBoxDestinationFixed
            // 
            this.chkBoxDestinationFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxDestinationFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBoxDestinationFixed.Checked = true;
            this.chkBoxDestinationFixed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxDestinationFixed.CheckValue = "Y";
            this.chkBoxDestinationFixed.Location = new System.Drawing.Point(57, 4);
            this.chkBoxDestinationFixed.Name = "chkBoxDestinationFixed";
            this.chkBoxDestinationFixed.Size = new System.Drawing.Size(70, 17);
            this.chkBoxDestinationFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxDestinationFixed.TabIndex = 0;
            this.chkBoxDestinationFixed.TabStop = false;
            this.chkBoxDestinationFixed.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_DEST_DIRECTLY_ACCESS_50";
            this.chkBoxDestinationFixed.Text = "F&ixed";
            // 
            // lblDestinationLocation
            // 
            this.lblDestinationLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDestinationLocation.Location = new System.Drawing.Point(0, 3);
            this.lblDestinationLocation.Name = "lblDestinationLocation";
            this.lblDestinationLocation.Size = new System.Drawing.Size(64, 19);
            this.lblDestinationLocation.TabIndex = 1;
            this.lblDestinationLocation.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_DEST_LOCATION_50";
            this.lblDestinationLocation.Text = "Loca&tion:";
            // 
            // btnDestinationFTPManager
            // 
            this.btnDestinationFTPManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationFTPManager.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDestinationFTPManager.Location = new System.Drawing.Point(356, 96);
            this.btnDestinationFTPManager.Name = "btnDestinationFTPManager";
            this.btnDestinationFTPManager.Size = new System.Drawing.Size(154, 24);
            this.btnDestinationFTPManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDestinationFTPManager.TabIndex = 7;
            this.btnDestinationFTPManager.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_FTP_DESTINATION_MANAGER_50";
            this.btnDestinationFTPManager.Text = "FTP &Server Manager";
            this.btnDestinationFTPManager.ThemeAware = true;
            // 
            // cmbBoxDestination
            // 
            this.cmbBoxDestination.DisplayMember = "Text";
            this.cmbBoxDestination.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxDestination.DropDownWidth = 475;
            this.cmbBoxDestination.FormattingEnabled = true;
            this.cmbBoxDestination.IntegralHeight = false;
            this.cmbBoxDestination.ItemHeight = 15;
            this.cmbBoxDestination.Location = new System.Drawing.Point(85, 98);
            this.cmbBoxDestination.Name = "cmbBoxDestination";
            this.cmbBoxDestination.Size = new System.Drawing.Size(265, 21);
            this.cmbBoxDestination.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbBoxDestination.TabIndex = 6;
            // 
            // lblDestination
            // 
            this.lblDestination.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDestination.Location = new System.Drawing.Point(12, 99);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(67, 19);
            this.lblDestination.TabIndex = 5;
            this.lblDestination.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_DESTINATION_50";
            this.lblDestination.Text = "D&estination:";
            // 
            // lblTransferOption
            // 
            this.lblTransferOption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTransferOption.Location = new System.Drawing.Point(12, 183);
            this.lblTransferOption.Name = "lblTransferOption";
            this.lblTransferOption.Size = new System.Drawing.Size(114, 19);
            this.lblTransferOption.TabIndex = 9;
            this.lblTransferOption.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_OPTION_50";
            this.lblTransferOption.Text = "Operation:";
            // 
            // panelTransferOption
            // 
            this.panelTransferOption.Controls.Add(this.chkBoxMove);
            this.panelTransferOption.Controls.Add(this.chkBoxCopy);
            this.panelTransferOption.Location = new System.Drawing.Point(85, 183);
            this.panelTransferOption.Name = "panelTransferOption";
            this.panelTransferOption.Size = new System.Drawing.Size(210, 41);
            this.panelTransferOption.TabIndex = 10;
            // 
            // chkBoxMove
            // 
            this.chkBoxMove.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxMove.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBoxMove.Location = new System.Drawing.Point(0, 24);
            this.chkBoxMove.Name = "chkBoxMove";
            this.chkBoxMove.Size = new System.Drawing.Size(80, 17);
            this.chkBoxMove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxMove.TabIndex = 0;
            this.chkBoxMove.TabStop = false;
            this.chkBoxMove.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_MOVE_50";
            this.chkBoxMove.Text = "&Move";
            // 
            // chkBoxCopy
            // 
            this.chkBoxCopy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxCopy.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBoxCopy.Checked = true;
            this.chkBoxCopy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxCopy.CheckValue = "Y";
            this.chkBoxCopy.Location = new System.Drawing.Point(0, 1);
            this.chkBoxCopy.Name = "chkBoxCopy";
            this.chkBoxCopy.Size = new System.Drawing.Size(80, 17);
            this.chkBoxCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxCopy.TabIndex = 0;
            this.chkBoxCopy.TabStop = false;
            this.chkBoxCopy.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_COPY_50";
            this.chkBoxCopy.Text = "&Copy";
            // 
            // lblSameFile
            // 
            this.lblSameFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSameFile.Location = new System.Drawing.Point(85, 231);
            this.lblSameFile.Name = "lblSameFile";
            this.lblSameFile.Size = new System.Drawing.Size(255, 19);
            this.lblSameFile.TabIndex = 11;
            this.lblSameFile.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_SAMEFILE_50";
            this.lblSameFile.Text = "If the destination file e&xists:";
            // 
            // cmbBoxSameFile
            // 
            this.cmbBoxSameFile.DisplayMember = "Text";
            this.cmbBoxSameFile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxSameFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxSameFile.FormattingEnabled = true;
            this.cmbBoxSameFile.IntegralHeight = false;
            this.cmbBoxSameFile.ItemHeight = 15;
            this.cmbBoxSameFile.Location = new System.Drawing.Point(350, 230);
            this.cmbBoxSameFile.Name = "cmbBoxSameFile";
            this.cmbBoxSameFile.Size = new System.Drawing.Size(90, 21);
            this.cmbBoxSameFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbBoxSameFile.TabIndex = 12;
            // 
            // chkBoxTransferFailedInfo
            // 
            this.chkBoxTransferFailedInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxTransferFailedInfo.Location = new System.Drawing.Point(12, 259);
            this.chkBoxTransferFailedInfo.Name = "chkBoxTransferFailedInfo";
            this.chkBoxTransferFailedInfo.Size = new System.Drawing.Size(328, 16);
            this.chkBoxTransferFailedInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxTransferFailedInfo.TabIndex = 13;
            this.chkBoxTransferFailedInfo.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_ERROR_DIVICE_50";
            this.chkBoxTransferFailedInfo.Text = "Store error i&nformation when transfer is failed:";
            // 
            // btnTransferFailedInfo
            // 
            this.btnTransferFailedInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTransferFailedInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTransferFailedInfo.Location = new System.Drawing.Point(549, 257);
            this.btnTransferFailedInfo.Name = "btnTransferFailedInfo";
            this.btnTransferFailedInfo.Size = new System.Drawing.Size(20, 21);
            this.btnTransferFailedInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTransferFailedInfo.TabIndex = 15;
            this.btnTransferFailedInfo.Text = "...";
            this.btnTransferFailedInfo.ThemeAware = true;
            // 
            // txtTransferFailedInfo
            // 
            this.txtTransferFailedInfo.Border.Class = "TextBoxBorder";
            this.txtTransferFailedInfo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTransferFailedInfo.EnableTextEncoding = false;
            this.txtTransferFailedInfo.Location = new System.Drawing.Point(350, 257);
            this.txtTransferFailedInfo.MaxByteLength = ((uint)(0u));
            this.txtTransferFailedInfo.MaxLength = 247;
            this.txtTransferFailedInfo.Name = "txtTransferFailedInfo";
            this.txtTransferFailedInfo.Size = new System.Drawing.Size(200, 21);
            this.txtTransferFailedInfo.TabIndex = 14;
            this.txtTransferFailedInfo.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtTransferFailedInfo.TextEncoding")));
            // 
            // btnTransferFinish
            // 
            this.btnTransferFinish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTransferFinish.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTransferFinish.Location = new System.Drawing.Point(549, 284);
            this.btnTransferFinish.Name = "btnTransferFinish";
            this.btnTransferFinish.Size = new System.Drawing.Size(20, 21);
            this.btnTransferFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTransferFinish.TabIndex = 18;
            this.btnTransferFinish.Text = "...";
            this.btnTransferFinish.ThemeAware = true;
            // 
            // txtTransferFinish
            // 
            this.txtTransferFinish.Border.Class = "TextBoxBorder";
            this.txtTransferFinish.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTransferFinish.EnableTextEncoding = false;
            this.txtTransferFinish.Location = new System.Drawing.Point(350, 284);
            this.txtTransferFinish.MaxByteLength = ((uint)(0u));
            this.txtTransferFinish.MaxLength = 247;
            this.txtTransferFinish.Name = "txtTransferFinish";
            this.txtTransferFinish.Size = new System.Drawing.Size(200, 21);
            this.txtTransferFinish.TabIndex = 17;
            this.txtTransferFinish.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtTransferFinish.TextEncoding")));
            // 
            // chkBoxTransferFinish
            // 
            this.chkBoxTransferFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxTransferFinish.Location = new System.Drawing.Point(12, 286);
            this.chkBoxTransferFinish.Name = "chkBoxTransferFinish";
            this.chkBoxTransferFinish.Size = new System.Drawing.Size(328, 16);
            this.chkBoxTransferFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxTransferFinish.TabIndex = 16;
            this.chkBoxTransferFinish.Tag = "TXT=WNV_FTP_FILE_TRANSFER_INDIVIDUAL_FINISH_50";
            this.chkBoxTransferFinish.Text = "Alarm &when transfer is finished:";
            // 
            // FTPIndividualSettingGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTransferFinish);
            this.Controls.Add(this.txtTransferFailedInfo);
            this.Controls.Add(this.panelDestinationFolder);
            this.Controls.Add(this.btnTransferFinish);
            this.Controls.Add(this.chkBoxTransferFinish);
            this.Controls.Add(this.btnTransferFailedInfo);
            this.Controls.Add(this.chkBoxTransferFailedInfo);
            this.Controls.Add(this.cmbBoxSameFile);
            this.Controls.Add(this.lblSameFile);
            this.Controls.Add(this.panelTransferOption);
            this.Controls.Add(this.lblTransferOption);
            this.Controls.Add(this.btnDestinationFTPManager);
            this.Controls.Add(this.cmbBoxDestination);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.panelSourceFolder);
            this.Controls.Add(this.btnSourceFTPManager);
            this.Controls.Add(this.cmbBoxSource);
            this.Controls.Add(this.lblSource);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FTPIndividualSettingGeneralTabPage";
            this.Size = new System.Drawing.Size(827, 316);
            this.panelSourceFolder.ResumeLayout(false);
            this.panelDestinationFolder.ResumeLayout(false);
            this.panelTransferOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private LabelX lblSource;
        /// <summary>
        /// Most controls are public so that code outside this class can fill them and read the
        /// user's choices.
        /// </summary>
        public ComboBoxEx cmbBoxSource;
        public ButtonX btnSourceFTPManager;
        private Panel panelSourceFolder;
        public CheckBoxX chkBoxSourceFixed;
        public CheckBoxX chkBoxSourceReferAddress;


        /// <summary>
        /// Each path text box in this control is capped at 247 characters through MaxLength.
        /// </summary>
        public WNVTextBoxControl txtSourceFixed;

        public WNVTextBoxControl txtSourceReferAddress;
        public ButtonX btnSourceReferAddress;

        public CheckBoxX chkBoxDestinationFixed;
        public CheckBoxX chkBoxDestinationReferAddress;


        public WNVTextBoxControl txtDestinationFixed;

        public WNVTextBoxControl txtDestinationReferAddress;
        public ButtonX btnDestinationReferAddress;
        private Panel panelDestinationFolder;
        public ButtonX btnDestinationFTPManager;
        public ComboBoxEx cmbBoxDestination;
        private LabelX lblDestination;
        private LabelX lblTransferOption;
        private Panel panelTransferOption;
        public CheckBoxX chkBoxMove;
        public CheckBoxX chkBoxCopy;
        private LabelX lblSameFile;
        public ComboBoxEx cmbBoxSameFile;
        public CheckBoxX chkBoxTransferFailedInfo;
        public ButtonX btnTransferFailedInfo;

        public WNVTextBoxControl txtTransferFailedInfo;
        public CheckBoxX chkBoxTransferFinish;
        public ButtonX btnTransferFinish;
        public WNVTextBoxControl txtTransferFinish;
        /// <summary>
        /// Each external split button carries eleven ButtonItem entries, listed in the same order
        /// for source and destination.
        /// </summary>
        public ButtonX btnSourceExternal;
        public ButtonItem btnSourceAlarmLogs;
        public ButtonItem btnSourceDataLogs;
        public ButtonItem btnSourceOperationLogs;
        public ButtonItem btnSourceScreenCaptures;
        public ButtonItem btnSourceRecipes;
        public ButtonItem btnSourcePicture;
        public ButtonItem btnSourceSound;
        public ButtonItem btnSourceNVData;
        public ButtonItem btnSourceLDRData;
        public ButtonItem btnSourceMovie;
        public ButtonItem btnSourceRecord;
        public ButtonX btnDestExternal;
        public ButtonItem btnDestAlarmLogs;
        public ButtonItem btnDestDataLogs;
        public ButtonItem btnDestOperationLogs;
        public ButtonItem btnDestScreenCaptures;
        public ButtonItem btnDestRecipes;
        public ButtonItem btnDestPicture;
        public ButtonItem btnDestSound;
        public ButtonItem btnDestNVData;
        public ButtonItem btnDestLDRData;
        public ButtonItem btnDestMovie;
        public ButtonItem btnDestRecord;

        /// <summary>
        /// Both labels start hidden with the text "- {0}". This class never shows them or replaces
        /// the placeholder.
        /// </summary>
        public LabelX lblSourceToAddress;
        public LabelX lblDestToAddress;
        private LabelX lblSourceLocation;
        private LabelX lblDestinationLocation;
    }
}
