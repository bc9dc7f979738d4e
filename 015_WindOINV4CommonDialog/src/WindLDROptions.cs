/*
 * Lays out part of an options dialog: the save, general, resources and FBD preference panels
 * inside a tab control whose tab strip is hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using CommonInterfaces;
using WindOINV3.ProjectDB;

namespace WindOINV4.CommonDialog
{
	public partial class WindLDROptions : Form
	{
		/// <summary>
		/// Only sets properties and wires handlers on existing fields, so every referenced control
		/// must already be constructed.
		/// </summary>
		private void InitializeComponentPart2()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WindLDROptions));
			this.btnBrowseBackupFile.AccessibleRole = AccessibleRole.PushButton;
			this.btnBrowseBackupFile.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnBrowseBackupFile.Location = new Point(466, 82);
			this.btnBrowseBackupFile.Name = "btnBrowseBackupFile";
			this.btnBrowseBackupFile.Size = new Size(100, 19);
			this.btnBrowseBackupFile.TabIndex = 1;
			this.btnBrowseBackupFile.Tag = "TXT=BROWSE_0;";
			this.btnBrowseBackupFile.Text = "&Browse...";
			this.btnBrowseBackupFile.Visible = false;
			this.btnBrowseBackupFile.Click += new System.EventHandler(this.btnBrowseBackupFile_Click);

			this.btnBrowseDefaultFile.AccessibleRole = AccessibleRole.PushButton;
			this.btnBrowseDefaultFile.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnBrowseDefaultFile.Location = new Point(466, 104);
			this.btnBrowseDefaultFile.Name = "btnBrowseDefaultFile";
			this.btnBrowseDefaultFile.Size = new Size(100, 19);
			this.btnBrowseDefaultFile.TabIndex = 2;
			this.btnBrowseDefaultFile.Tag = "TXT=BROWSE_0;";
			this.btnBrowseDefaultFile.Text = "&Browse...";
			this.btnBrowseDefaultFile.Visible = false;
			this.btnBrowseDefaultFile.Click += new System.EventHandler(this.btnBrowseDefaultFile_Click);

			this.itemContainer10.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer10.Name = "itemContainer10";
			this.itemContainer10.SubItems.AddRange(new BaseItem[] { this.lblSaveMain });
			this.lblSaveMain.Image = (Image)resources.GetObject("lblSaveMain.Image");
			this.lblSaveMain.Name = "lblSaveMain";
			this.lblSaveMain.Tag = "TXT=HOW_PROJECT_IS_SAVED_0;";
			this.lblSaveMain.Text = "Customize how project is saved";

			this.lblSaveProject.BackColor = Color.FromArgb(235, 235, 235);
			this.lblSaveProject.BorderSide = eBorderSide.Bottom;
			this.lblSaveProject.BorderType = eBorderType.SingleLine;
			this.lblSaveProject.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblSaveProject.Name = "lblSaveProject";
			this.lblSaveProject.PaddingBottom = 1;
			this.lblSaveProject.PaddingLeft = 8;
			this.lblSaveProject.PaddingRight = 1;
			this.lblSaveProject.PaddingTop = 1;
			this.lblSaveProject.SingleLineColor = Color.FromArgb(197, 197, 197);
			this.lblSaveProject.Tag = "TXT=SAVE_PROJECT_0;";
			this.lblSaveProject.Text = "Save project";

			this.itemContainer12.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer12.LayoutOrientation = eOrientation.Vertical;
			this.itemContainer12.MinimumSize = new Size(0, 200);
			this.itemContainer12.MultiLine = true;
			this.itemContainer12.Name = "itemContainer12";
			this.itemContainer12.SubItems.AddRange(new BaseItem[] { this.itemContainer14, this.itemContainer11, this.itemContainer8 });

			this.itemContainer14.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer14.Name = "itemContainer14";
			this.itemContainer14.SubItems.AddRange(new BaseItem[] { this.chkAutomaticFileSave, this.controlContainerItem3, this.lblMinutes });

			this.chkAutomaticFileSave.Name = "chkAutomaticFileSave";
			this.chkAutomaticFileSave.Tag = "TXT=AUTOMATIC_SAVE_FILE_EVERY_0;";
			this.chkAutomaticFileSave.Text = "Automatic save file every";

			this.chkAutomaticFileSave.CheckedChanged += new CheckBoxChangeEventHandler(this.chkAutomaticFileSave_CheckedChanged);

			this.controlContainerItem3.AllowItemResize = false;
			this.controlContainerItem3.Control = this.intInputAutomaticFileSaveDuration;
			this.controlContainerItem3.MenuVisibility = eMenuVisibility.VisibleAlways;
			this.controlContainerItem3.Name = "controlContainerItem3";

			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.Tag = "TXT=MINUTES_0;";
			this.lblMinutes.Text = "minutes";

			this.itemContainer11.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer11.Name = "itemContainer11";
			this.itemContainer11.SubItems.AddRange(new BaseItem[] { this.lblBackupFileLocation, this.txtBackupFileLocation, this.controlContainerItem4 });
			this.itemContainer11.Visible = false;

			this.lblBackupFileLocation.Name = "lblBackupFileLocation";
			this.lblBackupFileLocation.Tag = "TXT=BACKUP_FILE_LOCATION_0;";
			this.lblBackupFileLocation.Text = "Backup file location:";

			this.txtBackupFileLocation.AlwaysShowCaption = true;
			this.txtBackupFileLocation.Name = "txtBackupFileLocation";
			this.txtBackupFileLocation.TextAlign = HorizontalAlignment.Left;
			this.txtBackupFileLocation.TextBoxWidth = 350;
			this.txtBackupFileLocation.WatermarkColor = SystemColors.GrayText;
			this.txtBackupFileLocation.KeyDown += new KeyEventHandler(this.txtFileLocation_KeyDown);

			this.controlContainerItem4.AllowItemResize = false;
			this.controlContainerItem4.Control = this.btnBrowseBackupFile;
			this.controlContainerItem4.MenuVisibility = eMenuVisibility.VisibleAlways;
			this.controlContainerItem4.Name = "controlContainerItem4";

			this.itemContainer8.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer8.Name = "itemContainer8";
			this.itemContainer8.SubItems.AddRange(new BaseItem[] { this.lblDefaultFileLocation, this.txtDefaultFileLocation, this.controlContainerItem5 });

			this.lblDefaultFileLocation.Name = "lblDefaultFileLocation";
			this.lblDefaultFileLocation.Tag = "TXT=DEFAULT_FILE_LOCATION_0;";
			this.lblDefaultFileLocation.Text = "Default file location:";

			this.txtDefaultFileLocation.AlwaysShowCaption = true;
			this.txtDefaultFileLocation.Name = "txtDefaultFileLocation";
			this.txtDefaultFileLocation.TextAlign = HorizontalAlignment.Left;
			this.txtDefaultFileLocation.TextBoxWidth = 350;
			this.txtDefaultFileLocation.WatermarkColor = SystemColors.GrayText;
			this.txtDefaultFileLocation.KeyDown += new KeyEventHandler(this.txtFileLocation_KeyDown);

			this.controlContainerItem5.AllowItemResize = false;
			this.controlContainerItem5.Control = this.btnBrowseDefaultFile;
			this.controlContainerItem5.MenuVisibility = eMenuVisibility.VisibleAlways;
			this.controlContainerItem5.Name = "controlContainerItem5";

			this.tabSave.AttachedControl = this.tabControlPanel3;
			this.tabSave.Name = "tabSave";
			this.tabSave.Text = "Save";

			this.tabControlPanel1.Controls.Add(this.GeneralPanel);
			this.tabControlPanel1.Dock = DockStyle.Fill;
			this.tabControlPanel1.Location = new Point(0, 25);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new Padding(1);
			this.tabControlPanel1.Size = new Size(661, 423);
			this.tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
			this.tabControlPanel1.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
			this.tabControlPanel1.Style.Border = eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(70, 70, 70);
			this.tabControlPanel1.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 1;
			this.tabControlPanel1.TabItem = this.tabGeneral;

			this.GeneralPanel.AutoScroll = true;
			this.GeneralPanel.BackgroundStyle.BackColor = Color.White;
			this.GeneralPanel.BackgroundStyle.BorderBottomWidth = 1;
			this.GeneralPanel.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
			this.GeneralPanel.BackgroundStyle.BorderLeftWidth = 1;
			this.GeneralPanel.BackgroundStyle.BorderRightWidth = 1;
			this.GeneralPanel.BackgroundStyle.BorderTopWidth = 1;
			this.GeneralPanel.BackgroundStyle.CornerType = eCornerType.Square;
			this.GeneralPanel.BackgroundStyle.PaddingBottom = 1;
			this.GeneralPanel.BackgroundStyle.PaddingLeft = 1;
			this.GeneralPanel.BackgroundStyle.PaddingRight = 1;
			this.GeneralPanel.BackgroundStyle.PaddingTop = 1;
			this.GeneralPanel.ContainerControlProcessDialogKey = true;
			this.GeneralPanel.Dock = DockStyle.Fill;
			this.GeneralPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.GeneralPanel.Items.AddRange(new BaseItem[] { this.itemContainer13, this.lblGeneralTopOptions, this.itemContainer5, this.itemContainer2, this.itemContainerLangauge, this.lblSeperator, this.lblAutocommentimport, this.chkAutoCommentImport, this.itemContainer39, this.itemContainer59, this.itemContainer60 });
			this.GeneralPanel.LayoutOrientation = eOrientation.Vertical;
			this.GeneralPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.GeneralPanel.Location = new Point(1, 1);
			this.GeneralPanel.Name = "GeneralPanel";
			this.GeneralPanel.Size = new Size(659, 421);
			this.GeneralPanel.TabIndex = 4;
			this.GeneralPanel.Text = "itemPanel2";

			this.itemContainer13.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer13.Name = "itemContainer13";
			this.itemContainer13.SubItems.AddRange(new BaseItem[] { this.lblGeneralMain });
			this.lblGeneralMain.Image = (Image)resources.GetObject("lblGeneralMain.Image");
			this.lblGeneralMain.Name = "lblGeneralMain";
			this.lblGeneralMain.Tag = "TXT=MOST_POPULAR_OPTIONS_0;";
			this.lblGeneralMain.Text = "Change the most popular options in WindLDR";

			this.lblGeneralTopOptions.BackColor = Color.FromArgb(235, 235, 235);
			this.lblGeneralTopOptions.BorderSide = eBorderSide.Bottom;
			this.lblGeneralTopOptions.BorderType = eBorderType.SingleLine;
			this.lblGeneralTopOptions.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblGeneralTopOptions.Name = "lblGeneralTopOptions";
			this.lblGeneralTopOptions.PaddingBottom = 1;
			this.lblGeneralTopOptions.PaddingLeft = 8;
			this.lblGeneralTopOptions.PaddingRight = 1;
			this.lblGeneralTopOptions.PaddingTop = 1;
			this.lblGeneralTopOptions.SingleLineColor = Color.FromArgb(197, 197, 197);
			this.lblGeneralTopOptions.Tag = "TXT=TOP_OPTIONS_0;";
			this.lblGeneralTopOptions.Text = "Top options for working with WindLDR";
			this.lblGeneralTopOptions.Click += new EventHandler(this.lblGeneralTopOptions_Click);

			this.itemContainer5.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer5.Name = "itemContainer5";
			this.itemContainer5.SubItems.AddRange(new BaseItem[] { this.cboThemeColor });
			this.itemContainer5.Visible = false;

			this.cboThemeColor.AlwaysShowCaption = true;
			this.cboThemeColor.Caption = "Theme Color:";
			this.cboThemeColor.ComboWidth = 120;
			this.cboThemeColor.DropDownHeight = 106;
			this.cboThemeColor.Items.AddRange(new object[] { this.comboItem14, this.comboItem15, this.comboItem16, this.comboItem17 });
			this.cboThemeColor.Name = "cboThemeColor";

			this.comboItem14.ForeColor = Color.Blue;
			this.comboItem14.Text = "Blue";

			this.comboItem15.ForeColor = Color.Black;
			this.comboItem15.Text = "Black";

			this.comboItem16.ForeColor = Color.Silver;
			this.comboItem16.Text = "Silver";

			this.comboItem17.Text = "More Colors...";

			this.itemContainer2.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer2.Name = "itemContainer2";
			this.itemContainer2.SubItems.AddRange(new BaseItem[] { this.labelItem4, this.cboScreenTipStyle });

			this.labelItem4.Name = "labelItem4";
			this.labelItem4.Tag = "TXT=SCREENTIP_STYLE_0;";
			this.labelItem4.Text = " ScreenTip style:";

			this.cboScreenTipStyle.AlwaysShowCaption = true;
			this.cboScreenTipStyle.ComboWidth = 320;
			this.cboScreenTipStyle.DropDownHeight = 106;
			this.cboScreenTipStyle.Items.AddRange(new object[] { this.comboItem12, this.comboItem18, this.comboItem13 });
			this.cboScreenTipStyle.Name = "cboScreenTipStyle";

			this.comboItem12.Text = "Show feature descriptions in ScreenTips";

			this.comboItem18.Text = "Don't show feature descriptions in ScreenTips";

			this.comboItem13.Text = "Don't show ScreenTips";

			this.itemContainerLangauge.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainerLangauge.Name = "itemContainerLangauge";
			this.itemContainerLangauge.SubItems.AddRange(new BaseItem[] { this.Langauge, this.cmbLangauge });

			this.Langauge.Name = "Langauge";
			this.Langauge.Tag = "TXT=LANGUAGE_0;";
			this.Langauge.Text = "   Langauge:";

			this.cmbLangauge.ComboWidth = 100;
			this.cmbLangauge.DropDownHeight = 106;
			this.cmbLangauge.Name = "cmbLangauge";

			this.lblSeperator.Name = "lblSeperator";

			this.lblAutocommentimport.BackColor = Color.FromArgb(235, 235, 235);
			this.lblAutocommentimport.BorderSide = eBorderSide.Bottom;
			this.lblAutocommentimport.BorderType = eBorderType.SingleLine;
			this.lblAutocommentimport.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblAutocommentimport.Name = "lblAutocommentimport";
			this.lblAutocommentimport.PaddingBottom = 1;
			this.lblAutocommentimport.PaddingLeft = 8;
			this.lblAutocommentimport.PaddingRight = 1;
			this.lblAutocommentimport.PaddingTop = 1;
			this.lblAutocommentimport.SingleLineColor = Color.FromArgb(197, 197, 197);
			this.lblAutocommentimport.Tag = "TXT=AUTO_COMMENT_IMPORT;";
			this.lblAutocommentimport.Text = "Auto comment import";

			this.chkAutoCommentImport.Checked = true;
			this.chkAutoCommentImport.CheckState = CheckState.Checked;
			this.chkAutoCommentImport.Name = "chkAutoCommentImport";
			this.chkAutoCommentImport.Tag = "TXT=IMPORT_COMMENTS_SI_DI;";
			this.chkAutoCommentImport.Text = "Import comments of special internal relays and data registers";
			this.chkAutoCommentImport.Click += new EventHandler(this.chkAutoCommentImport_Click);

			this.itemContainer39.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer39.Name = "itemContainer39";
			this.itemContainer39.SubItems.AddRange(new BaseItem[] { this.labelItem22, this.chkNewProject });
			this.labelItem22.Name = "labelItem22";
			this.labelItem22.Width = 15;

			this.chkNewProject.Name = "chkNewProject";
			this.chkNewProject.SubItems.AddRange(new BaseItem[] { this.labelItem21 });
			this.chkNewProject.Tag = "\"TXT=IMPORT_COMMENTS_SI_DI_NEW;\"";
			this.chkNewProject.Text = "When a new project is created";
			this.chkNewProject.Click += new EventHandler(this.chkNewProject_Click);

			this.labelItem21.Name = "labelItem21";
			this.labelItem21.Width = 15;

			this.itemContainer59.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer59.Name = "itemContainer59";
			this.itemContainer59.SubItems.AddRange(new BaseItem[] { this.labelItem17, this.chkOpenedUploaded });
			this.labelItem17.Name = "labelItem17";
			this.labelItem17.Width = 15;

			this.chkOpenedUploaded.Name = "chkOpenedUploaded";
			this.chkOpenedUploaded.Tag = "\"TXT=IMPORT_COMMENTS_SI_DI_OPEN;\"";
			this.chkOpenedUploaded.Text = "When a project is opened/uploaded";
			this.chkOpenedUploaded.Click += new EventHandler(this.chkOpenedUploaded_Click);

			this.itemContainer60.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer60.Name = "itemContainer60";
			this.itemContainer60.SubItems.AddRange(new BaseItem[] { this.labelItem19, this.chkPlcChanged });
			this.labelItem19.Name = "labelItem19";
			this.labelItem19.Width = 15;

			this.chkPlcChanged.Name = "chkPlcChanged";
			this.chkPlcChanged.Tag = "\"TXT=IMPORT_COMMENTS_SI_DI_PLCCHANGE;\"";
			this.chkPlcChanged.Text = "When the PLC type is changed";
			this.chkPlcChanged.Click += new EventHandler(this.chkPlcChanged_Click);

			this.tabGeneral.AttachedControl = this.tabControlPanel1;
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Text = "General";

			this.labelItem13.Name = "labelItem13";
			this.labelItem13.Width = 15;

			this.labelItem10.Name = "labelItem10";

			this.itemContainer48.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer48.ItemSpacing = 5;
			this.itemContainer48.Name = "itemContainer48";
			this.itemContainer48.SubItems.AddRange(new BaseItem[] { this.lblFBDPreferencesMain });
			this.lblFBDPreferencesMain.Image = (Image)resources.GetObject("lblFBDPreferencesMain.Image");
			this.lblFBDPreferencesMain.Name = "lblFBDPreferencesMain";
			this.lblFBDPreferencesMain.Tag = "TXT=CHANGE_THE_FBD_PREFERENCES_0;";
			this.lblFBDPreferencesMain.Text = "Change the FBD Preferences";

			this.labelItem12.Name = "labelItem12";
			this.labelItem12.Tag = "TXT=INTERVALS:_0";
			this.labelItem12.Text = "Intervals:";

			this.itemContainer49.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer49.Name = "itemContainer49";
			this.itemContainer49.SubItems.AddRange(new BaseItem[] { this.checkBoxFBDShowTag, this.labelItem13 });

			this.checkBoxFBDShowTag.Name = "checkBoxFBDShowTag";
			this.checkBoxFBDShowTag.Tag = "TXT=SHOW_TAG_NAME_0";
			this.checkBoxFBDShowTag.Text = "Show Tag Name";

			this.tabControlPanel6.Controls.Add(this.ResourcesPanel);
			this.tabControlPanel6.Dock = DockStyle.Fill;
			this.tabControlPanel6.Location = new Point(0, 25);
			this.tabControlPanel6.Name = "tabControlPanel6";
			this.tabControlPanel6.Padding = new Padding(1);
			this.tabControlPanel6.Size = new Size(661, 423);
			this.tabControlPanel6.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
			this.tabControlPanel6.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
			this.tabControlPanel6.Style.Border = eBorderType.SingleLine;
			this.tabControlPanel6.Style.BorderColor.Color = Color.FromArgb(70, 70, 70);
			this.tabControlPanel6.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
			this.tabControlPanel6.Style.GradientAngle = 90;
			this.tabControlPanel6.TabIndex = 6;
			this.tabControlPanel6.TabItem = this.tabResources;

			this.ResourcesPanel.AutoScroll = true;
			this.ResourcesPanel.BackgroundStyle.BackColor = Color.White;
			this.ResourcesPanel.BackgroundStyle.BorderBottomWidth = 1;
			this.ResourcesPanel.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
			this.ResourcesPanel.BackgroundStyle.BorderLeftWidth = 1;
			this.ResourcesPanel.BackgroundStyle.BorderRightWidth = 1;
			this.ResourcesPanel.BackgroundStyle.BorderTopWidth = 1;
			this.ResourcesPanel.BackgroundStyle.CornerType = eCornerType.Square;
			this.ResourcesPanel.BackgroundStyle.PaddingBottom = 1;
			this.ResourcesPanel.BackgroundStyle.PaddingLeft = 1;
			this.ResourcesPanel.BackgroundStyle.PaddingRight = 1;
			this.ResourcesPanel.BackgroundStyle.PaddingTop = 1;
			this.ResourcesPanel.ContainerControlProcessDialogKey = true;
			this.ResourcesPanel.Controls.Add(this.btnCheckForUpdates);
			this.ResourcesPanel.Controls.Add(this.btnGoOnline);
			this.ResourcesPanel.Controls.Add(this.btnAbout);
			this.ResourcesPanel.Dock = DockStyle.Fill;
			this.ResourcesPanel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ResourcesPanel.Items.AddRange(new BaseItem[] { this.itemContainer35, this.labelItem27, this.itemContainer37, this.labelItem29, this.itemContainer38, this.labelItem31, this.itemContainer41 });
			this.ResourcesPanel.LayoutOrientation = eOrientation.Vertical;
			this.ResourcesPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ResourcesPanel.Location = new Point(1, 1);
			this.ResourcesPanel.Name = "ResourcesPanel";
			this.ResourcesPanel.Size = new Size(659, 421);
			this.ResourcesPanel.TabIndex = 5;
			this.ResourcesPanel.Text = "itemPanel6";

			this.btnCheckForUpdates.AccessibleRole = AccessibleRole.PushButton;
			this.btnCheckForUpdates.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnCheckForUpdates.Location = new Point(423, 107);
			this.btnCheckForUpdates.Name = "btnCheckForUpdates";
			this.btnCheckForUpdates.Size = new Size(140, 23);
			this.btnCheckForUpdates.TabIndex = 1;
			this.btnCheckForUpdates.Tag = "TXT=CHECK_FOR_UPDATES_0;";
			this.btnCheckForUpdates.Text = "Check for &Updates";
			this.btnCheckForUpdates.Visible = false;
			this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);

			this.btnGoOnline.AccessibleRole = AccessibleRole.PushButton;
			this.btnGoOnline.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnGoOnline.Location = new Point(423, 178);
			this.btnGoOnline.Name = "btnGoOnline";
			this.btnGoOnline.Size = new Size(140, 23);
			this.btnGoOnline.TabIndex = 2;
			this.btnGoOnline.Tag = "TXT=GO_ONLINE_0;";
			this.btnGoOnline.Text = "&Go Online";
			this.btnGoOnline.Visible = false;
			this.btnGoOnline.Click += new System.EventHandler(this.btnGoOnline_Click);

			this.btnAbout.AccessibleRole = AccessibleRole.PushButton;
			this.btnAbout.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnAbout.Location = new Point(423, 246);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new Size(140, 23);
			this.btnAbout.TabIndex = 3;
			this.btnAbout.Tag = "TXT=ABOUT_0;";
			this.btnAbout.Text = "Abou&t";
			this.btnAbout.Visible = false;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);

			this.itemContainer35.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer35.MinimumSize = new Size(0, 56);
			this.itemContainer35.Name = "itemContainer35";
			this.itemContainer35.SubItems.AddRange(new BaseItem[] { this.itemContainer36 });

			this.itemContainer36.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer36.LayoutOrientation = eOrientation.Vertical;
			this.itemContainer36.MinimumSize = new Size(0, 64);
			this.itemContainer36.Name = "itemContainer36";
			this.itemContainer36.SubItems.AddRange(new BaseItem[] { this.lblResourcesMain });
			this.itemContainer36.VerticalItemAlignment = eVerticalItemsAlignment.Middle;

			this.lblResourcesMain.Icon = (Icon)resources.GetObject("lblResourcesMain.Icon");
			this.lblResourcesMain.Name = "lblResourcesMain";
			this.lblResourcesMain.PaddingLeft = 8;

			this.labelItem27.BackColor = Color.White;
			this.labelItem27.BorderSide = eBorderSide.Bottom;
			this.labelItem27.BorderType = eBorderType.SingleLine;
			this.labelItem27.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelItem27.Name = "labelItem27";
			this.labelItem27.PaddingLeft = 8;
			this.labelItem27.PaddingTop = 16;
			this.labelItem27.Tag = "TXT=GET_UPDATES_0;";
			this.labelItem27.Text = "<b>get updates</b>";

			this.itemContainer37.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer37.ItemSpacing = 20;
			this.itemContainer37.Name = "itemContainer37";
			this.itemContainer37.SubItems.AddRange(new BaseItem[] { this.labelItem28, this.controlContainerItem16 });

			this.labelItem28.Name = "labelItem28";
			this.labelItem28.PaddingLeft = 8;
			this.labelItem28.Tag = "TXT=GET_LATEST_UPDATES_0;";
			this.labelItem28.Text = "Get the latest updates available for WindLDR";
			this.labelItem28.Width = 400;

			this.controlContainerItem16.AllowItemResize = false;
			this.controlContainerItem16.Control = this.btnCheckForUpdates;
			this.controlContainerItem16.MenuVisibility = eMenuVisibility.VisibleAlways;
			this.controlContainerItem16.Name = "controlContainerItem16";

			this.labelItem29.BackColor = Color.White;
			this.labelItem29.BorderSide = eBorderSide.Bottom;
			this.labelItem29.BorderType = eBorderType.SingleLine;
			this.labelItem29.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelItem29.Name = "labelItem29";
			this.labelItem29.PaddingLeft = 8;
			this.labelItem29.PaddingTop = 16;
			this.labelItem29.Tag = "TXT=GO_TO_TALVINIA_0;";
			this.labelItem29.Text = "<b>go to TALVINIA</b>";

			this.itemContainer38.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer38.ItemSpacing = 20;
			this.itemContainer38.Name = "itemContainer38";
			this.itemContainer38.SubItems.AddRange(new BaseItem[] { this.labelItem30, this.controlContainerItem17 });

			this.labelItem30.Name = "labelItem30";
			this.labelItem30.PaddingLeft = 8;
			this.labelItem30.Tag = "TXT=GET_FREE_PRODUCT_0;";
			this.labelItem30.Text = "Get free product updates, manuals and online services at our web site.";
			this.labelItem30.Width = 400;
			this.labelItem30.WordWrap = true;

			this.controlContainerItem17.AllowItemResize = false;
			this.controlContainerItem17.Control = this.btnGoOnline;
			this.controlContainerItem17.MenuVisibility = eMenuVisibility.VisibleAlways;
			this.controlContainerItem17.Name = "controlContainerItem17";

			this.labelItem31.BackColor = Color.White;
			this.labelItem31.BorderSide = eBorderSide.Bottom;
			this.labelItem31.BorderType = eBorderType.SingleLine;
			this.labelItem31.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelItem31.Name = "labelItem31";
			this.labelItem31.PaddingLeft = 8;
			this.labelItem31.PaddingTop = 16;
			this.labelItem31.Tag = "TXT=ABOUT_WINDLDR_0;";
			this.labelItem31.Text = "<b>about WindLDR</b>";

			this.itemContainer41.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemContainer41.ItemSpacing = 20;
			this.itemContainer41.Name = "itemContainer41";
			this.itemContainer41.SubItems.AddRange(new BaseItem[] { this.labelItem32, this.controlContainerItem18 });

			this.labelItem32.Name = "labelItem32";
			this.labelItem32.PaddingLeft = 8;
			this.labelItem32.Width = 400;

			this.controlContainerItem18.AllowItemResize = false;
			this.controlContainerItem18.Control = this.btnAbout;
			this.controlContainerItem18.MenuVisibility = eMenuVisibility.VisibleAlways;
			this.controlContainerItem18.Name = "controlContainerItem18";

			this.tabResources.AttachedControl = this.tabControlPanel6;
			this.tabResources.Name = "tabResources";
			this.tabResources.Text = "Resources";

			this.tbcMain.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
			this.tbcMain.BackColor = SystemColors.ControlDark;
			this.tbcMain.CanReorderTabs = false;
			this.tbcMain.ColorScheme.TabItemBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { new BackgroundColorBlend(Color.FromArgb(215, 230, 249), 0f), new BackgroundColorBlend(Color.FromArgb(199, 220, 248), 0.45f), new BackgroundColorBlend(Color.FromArgb(179, 208, 245), 0.45f), new BackgroundColorBlend(Color.FromArgb(215, 229, 247), 1f) });
			this.tbcMain.ColorScheme.TabItemBorder = Color.FromArgb(70, 70, 70);
			this.tbcMain.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { new BackgroundColorBlend(Color.FromArgb(255, 253, 235), 0f), new BackgroundColorBlend(Color.FromArgb(255, 236, 168), 0.45f), new BackgroundColorBlend(Color.FromArgb(255, 218, 89), 0.45f), new BackgroundColorBlend(Color.FromArgb(255, 230, 141), 1f) });
			this.tbcMain.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new BackgroundColorBlend[] { new BackgroundColorBlend(Color.White, 0f), new BackgroundColorBlend(Color.FromArgb(253, 253, 254), 0.45f), new BackgroundColorBlend(Color.FromArgb(253, 253, 254), 0.45f), new BackgroundColorBlend(Color.FromArgb(253, 253, 254), 1f) });
			this.tbcMain.ColorScheme.TabItemSelectedBorder = Color.FromArgb(70, 70, 70);
			this.tbcMain.ColorScheme.TabPanelBorder = Color.FromArgb(70, 70, 70);
			this.tbcMain.Controls.Add(this.tabControlPanel4);
			this.tbcMain.Controls.Add(this.tabControlPanel1);
			this.tbcMain.Controls.Add(this.tabControlPanel2);
			this.tbcMain.Controls.Add(this.tabControlPanel6);
			this.tbcMain.Controls.Add(this.tabControlPanel5);
			this.tbcMain.Controls.Add(this.tabControlPanel3);
			this.tbcMain.Location = new Point(167, 6);
			this.tbcMain.Name = "tbcMain";
			this.tbcMain.SelectedTabFont = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			this.tbcMain.SelectedTabIndex = 0;
			this.tbcMain.Size = new Size(661, 448);
			this.tbcMain.Style = eTabStripStyle.Office2007Dock;
			this.tbcMain.TabIndex = 6;
			this.tbcMain.TabLayoutType = eTabLayoutType.FitContainer;
			this.tbcMain.Tabs.Add(this.tabGeneral);
			this.tbcMain.Tabs.Add(this.tabSave);
			this.tbcMain.Tabs.Add(this.tabCustomize);
			this.tbcMain.Tabs.Add(this.tabResources);
			this.tbcMain.Tabs.Add(this.tabLadderPreferences);
			this.tbcMain.Tabs.Add(this.tabFBDPreference);
			this.tbcMain.TabsVisible = false;
			this.tbcMain.Text = "tabControl1";

			this.tabControlPanel4.Controls.Add(this.itemPanel2);
			this.tabControlPanel4.Dock = DockStyle.Fill;
			this.tabControlPanel4.Location = new Point(0, 25);
			this.tabControlPanel4.Name = "tabControlPanel4";
			this.tabControlPanel4.Padding = new Padding(1);
			this.tabControlPanel4.Size = new Size(661, 423);
			this.tabControlPanel4.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
			this.tabControlPanel4.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
			this.tabControlPanel4.Style.Border = eBorderType.SingleLine;
			this.tabControlPanel4.Style.BorderColor.Color = Color.FromArgb(70, 70, 70);
			this.tabControlPanel4.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
			this.tabControlPanel4.Style.GradientAngle = 90;
			this.tabControlPanel4.TabIndex = 8;
			this.tabControlPanel4.TabItem = this.tabFBDPreference;

			this.itemPanel2.BackgroundStyle.Class = "ItemPanel";
			this.itemPanel2.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemPanel2.ContainerControlProcessDialogKey = true;
			this.itemPanel2.Controls.Add(this.lblColorSelectionX);
			this.itemPanel2.Controls.Add(this.labelX26);
			this.itemPanel2.Controls.Add(this.colorPickerFbdTerminals);
			this.itemPanel2.Controls.Add(this.labelX25);
			this.itemPanel2.Controls.Add(this.labelX24);
			this.itemPanel2.Controls.Add(this.labelX23);
			this.itemPanel2.Controls.Add(this.colorPickerButtonGridColor);
			this.itemPanel2.Controls.Add(this.labelX22);
			this.itemPanel2.Controls.Add(this.labelX21);
			this.itemPanel2.Controls.Add(this.checkBoxLine);
			this.itemPanel2.Controls.Add(this.checkBoxDot);
			this.itemPanel2.Controls.Add(this.checkBoxNone);
			this.itemPanel2.Controls.Add(this.labelX20);
			this.itemPanel2.Controls.Add(this.integerInputVerticle);
			this.itemPanel2.Controls.Add(this.integerInputHorizontal);
			this.itemPanel2.Controls.Add(this.btnFbdDefSettings);
			this.itemPanel2.Controls.Add(this.colorPickerFbdDeviceAddr);
			this.itemPanel2.Controls.Add(this.labelX19);
			this.itemPanel2.Controls.Add(this.colorPickerFbdComment);
			this.itemPanel2.Controls.Add(this.labelX18);
			this.itemPanel2.Controls.Add(this.colorPickerFbdText);
			this.itemPanel2.Controls.Add(this.labelX17);
			this.itemPanel2.Controls.Add(this.colorPickerFunctionBlock);
			this.itemPanel2.Controls.Add(this.labelX16);
			this.itemPanel2.Controls.Add(this.labelX15);
			this.itemPanel2.Controls.Add(this.colorPickerFBDBackGround);
			this.itemPanel2.Dock = DockStyle.Fill;
			this.itemPanel2.Items.AddRange(new BaseItem[] { this.itemContainer48, this.lableStringDisplaySettings, this.itemContainer49, this.itemContainer50, this.labelColorSelection, this.itemContainer51, this.itemContainer52, this.itemContainer53, this.itemContainer54, this.labelItem11, this.itemContainer55, this.itemContainer56, this.itemContainer61, this.itemContainer58 });
			this.itemPanel2.LayoutOrientation = eOrientation.Vertical;
			this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.itemPanel2.Location = new Point(1, 1);
			this.itemPanel2.Name = "itemPanel2";
			this.itemPanel2.Size = new Size(659, 423);
			this.itemPanel2.TabIndex = 0;
			this.itemPanel2.Text = "itemPanel2";

			this.lblColorSelectionX.Name = "lblColorSelectionX";
			this.lblColorSelectionX.PaddingLeft = DEFAULT_AUTOSAVE_DURATION;
			this.lblColorSelectionX.Tag = "TXT=COLOR_SELECTION_0;";
			this.lblColorSelectionX.Text = "Color Selection:";
			this.lblColorSelectionX.Location = new Point(0, 276);
			this.lblColorSelectionX.Size = new Size(140, 23);
			this.lblColorSelectionX.BackColor = Color.Transparent;

			this.labelX26.BackColor = Color.Transparent;
			this.labelX26.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX26.Location = new Point(20, 295);
			this.labelX26.Name = "labelX26";
			this.labelX26.Size = new Size(113, 23);
			this.labelX26.TabIndex = 100;
			this.labelX26.Tag = "TXT=GRID_COLOR_0";
			this.labelX26.Text = "Grid Color:";

			this.colorPickerFbdTerminals.AccessibleRole = AccessibleRole.PushButton;
			this.colorPickerFbdTerminals.ColorTable = eButtonColor.OrangeWithBackground;
			this.colorPickerFbdTerminals.Image = (Image)resources.GetObject("colorPickerFbdTerminals.Image");
			this.colorPickerFbdTerminals.Location = new Point(560, 160);
			this.colorPickerFbdTerminals.Name = "colorPickerFbdTerminals";
			this.colorPickerFbdTerminals.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
			this.colorPickerFbdTerminals.Size = new Size(37, 19);
			this.colorPickerFbdTerminals.Style = eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerFbdTerminals.TabIndex = 5;

			this.labelX25.BackColor = Color.Transparent;
			this.labelX25.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX25.Location = new Point(373, 159);
			this.labelX25.Name = "labelX25";
			this.labelX25.Size = new Size(181, 23);
			this.labelX25.TabIndex = DEFAULT_AUTOSAVE_DURATION;
			this.labelX25.Tag = "TXT=TERMINAL_COLOR_0";
			this.labelX25.Text = "Terminal Color:";

			this.labelX24.BackColor = Color.Transparent;
			this.labelX24.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX24.Location = new Point(22, 255);
			this.labelX24.Name = "labelX24";
			this.labelX24.Size = new Size(106, 18);
			this.labelX24.TabIndex = 21;
			this.labelX24.Tag = "TXT=VERTICLE_RANGE_0";
			this.labelX24.Text = "&Vertical:";

			this.labelX23.BackColor = Color.Transparent;
			this.labelX23.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX23.Location = new Point(22, 235);
			this.labelX23.Name = "labelX23";
			this.labelX23.Size = new Size(106, 18);
			this.labelX23.TabIndex = 20;
			this.labelX23.Tag = "TXT=HORIZONTAL_RANGE_0";
			this.labelX23.Text = "&Horizontal:";

			this.colorPickerButtonGridColor.AccessibleRole = AccessibleRole.PushButton;
			this.colorPickerButtonGridColor.ColorTable = eButtonColor.OrangeWithBackground;
			this.colorPickerButtonGridColor.Image = (Image)resources.GetObject("colorPickerButtonGridColor.Image");
			this.colorPickerButtonGridColor.Location = new Point(144, 295);
			this.colorPickerButtonGridColor.Name = "colorPickerButtonGridColor";
			this.colorPickerButtonGridColor.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
			this.colorPickerButtonGridColor.Size = new Size(37, 19);
			this.colorPickerButtonGridColor.Style = eDotNetBarStyle.StyleManagerControlled;
			this.colorPickerButtonGridColor.TabIndex = 12;

			this.labelX22.BackColor = Color.Transparent;
			this.labelX22.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX22.Location = new Point(192, 255);
			this.labelX22.Name = "labelX22";
			this.labelX22.Size = new Size(107, 20);
			this.labelX22.TabIndex = 18;
			this.labelX22.Tag = "TXT=GRID_RANGE_0";
			this.labelX22.Text = "(2 - 99)";

			this.labelX21.BackColor = Color.Transparent;
			this.labelX21.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX21.Location = new Point(192, 232);
			this.labelX21.Name = "labelX21";
			this.labelX21.Size = new Size(107, 21);
			this.labelX21.TabIndex = 17;
			this.labelX21.Tag = "TXT=GRID_RANGE_0";
			this.labelX21.Text = "(2 - 99)";

			this.checkBoxLine.BackColor = Color.Transparent;
			this.checkBoxLine.BackgroundStyle.CornerType = eCornerType.Square;
			this.checkBoxLine.CheckBoxStyle = eCheckBoxStyle.RadioButton;
			this.checkBoxLine.Location = new Point(381, 255);
			this.checkBoxLine.Name = "checkBoxLine";
			this.checkBoxLine.Size = new Size(100, 20);
			this.checkBoxLine.Style = eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxLine.TabIndex = 21;
			this.checkBoxLine.Tag = "TXT=LINE_1";
			this.checkBoxLine.Text = "&Line";

			this.checkBoxDot.BackColor = Color.Transparent;
			this.checkBoxDot.BackgroundStyle.CornerType = eCornerType.Square;
			this.checkBoxDot.CheckBoxStyle = eCheckBoxStyle.RadioButton;
			this.checkBoxDot.Location = new Point(381, 233);
			this.checkBoxDot.Name = "checkBoxDot";
			this.checkBoxDot.Size = new Size(100, 21);
			this.checkBoxDot.Style = eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxDot.TabIndex = 20;
			this.checkBoxDot.Tag = "TXT=DOT_0";
			this.checkBoxDot.Text = "&Dot";

			this.checkBoxNone.BackColor = Color.Transparent;
			this.checkBoxNone.BackgroundStyle.CornerType = eCornerType.Square;
			this.checkBoxNone.CheckBoxStyle = eCheckBoxStyle.RadioButton;
			this.checkBoxNone.Location = new Point(381, 277);
			this.checkBoxNone.Name = "checkBoxNone";
			this.checkBoxNone.Size = new Size(100, 21);
			this.checkBoxNone.Style = eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxNone.TabIndex = 20;
			this.checkBoxNone.Tag = "TXT=NONE_01";
			this.checkBoxNone.Text = "&None";

			this.labelX20.BackColor = Color.Transparent;
			this.labelX20.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX20.Location = new Point(373, 215);
			this.labelX20.Name = "labelX20";
			this.labelX20.Size = new Size(75, 19);
			this.labelX20.TabIndex = 14;
			this.labelX20.Tag = "TXT=STYLE:_0";
			this.labelX20.Text = "Style:";

			this.integerInputVerticle.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInputVerticle.BackgroundStyle.CornerType = eCornerType.Square;
			this.integerInputVerticle.ButtonFreeText.Shortcut = eShortcut.F2;
			this.integerInputVerticle.Location = new Point(144, 254);
			this.integerInputVerticle.MaxValue = 99;
			this.integerInputVerticle.MinValue = 2;
			this.integerInputVerticle.Name = "integerInputVerticle";
			this.integerInputVerticle.ShowUpDown = true;
			this.integerInputVerticle.Size = new Size(47, 21);
			this.integerInputVerticle.TabIndex = 11;
			this.integerInputVerticle.Value = 20;

			this.integerInputHorizontal.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInputHorizontal.BackgroundStyle.CornerType = eCornerType.Square;
			this.integerInputHorizontal.ButtonFreeText.Shortcut = eShortcut.F2;
		}
	}
}
