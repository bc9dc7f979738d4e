using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindOINV3.Global;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    partial class AlramLogDisplayGeneralTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlramLogDisplayGeneralTab));
            partNameLbl = new LabelX();
            partNameTxtBx = new WNVTextBoxControl();
            btnLogSetting = new ButtonX();
            SourceDataGroupPanel = new GroupPanel();
            cmbFocus = new ComboBoxEx();
            lblFocus = new LabelX();
            chkDisplayRefrencesScreen = new CheckBoxX();
            chkDisplayFocusOnList = new CheckBoxX();
            sortCmbBx = new ComboBoxEx();
            startLineIntegerInput = new IntegerInput();
            sourceDataTransferLbl = new LabelX();
            sourceDataDeviceLbl = new LabelX();
            grpDisplayingAlarm = new GroupPanel();
            chkRecoveredConfirmedAlram = new CheckBoxX();
            chkRecoveredUnconfirmedAlram = new CheckBoxX();
            chkNotRecoveredConfirmedAlram = new CheckBoxX();
            chkNotRecoveredUnconfirmedAlram = new CheckBoxX();
            grpFirstAlram = new GroupPanel();
            chkDisplayFirstAlramtoFristList = new CheckBoxX();
            chkOparateFirstAlram = new CheckBoxX();
            SourceDataGroupPanel.SuspendLayout();
            startLineIntegerInput.BeginInit();
            grpDisplayingAlarm.SuspendLayout();
            grpFirstAlram.SuspendLayout();
            SuspendLayout();
            // partNameLbl
            partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            partNameLbl.BackColor = SystemColors.Control;
            partNameLbl.Location = new System.Drawing.Point(8, 12);
            partNameLbl.Name = "partNameLbl";
            partNameLbl.Size = new System.Drawing.Size(123, 19);
            partNameLbl.TabIndex = 0;
            partNameLbl.Tag = "TXT=WNV_ALRAM_DISPLAY_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            partNameLbl.Text = "&Part Name:";
            // partNameTxtBx
            partNameTxtBx.Border.Class = "TextBoxBorder";
            partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            partNameTxtBx.EnableTextEncoding = false;
            partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            partNameTxtBx.MaxByteLength = ((uint)(20u));
            partNameTxtBx.MultilineWithoutEnter = false;
            partNameTxtBx.Name = "partNameTxtBx";
            partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            partNameTxtBx.TabIndex = 1;
            partNameTxtBx.TextEncoding = ((System.Text.Encoding)(resources.GetObject("partNameTxtBx.TextEncoding")));
            // btnLogSetting
            btnLogSetting.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnLogSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            btnLogSetting.Location = new System.Drawing.Point(357, 9);
            btnLogSetting.Name = "btnLogSetting";
            btnLogSetting.Size = new System.Drawing.Size(140, 24);
            btnLogSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnLogSetting.TabIndex = 2;
            btnLogSetting.Tag = "TXT=WNV_ALRAM_LOGDISPLAY_PROPERTIES_GENERAL_LOGSETTING_50";
            btnLogSetting.Text = "Alar&m Log Settings…";
            btnLogSetting.ThemeAware = true;
            // SourceDataGroupPanel
            SourceDataGroupPanel.AutoSize = true;
            SourceDataGroupPanel.CanvasColor = SystemColors.Control;
            SourceDataGroupPanel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            SourceDataGroupPanel.Controls.Add(cmbFocus);
            SourceDataGroupPanel.Controls.Add(lblFocus);
            SourceDataGroupPanel.Controls.Add(chkDisplayRefrencesScreen);
            SourceDataGroupPanel.Controls.Add(chkDisplayFocusOnList);
            SourceDataGroupPanel.Controls.Add(sortCmbBx);
            SourceDataGroupPanel.Controls.Add(startLineIntegerInput);
            SourceDataGroupPanel.Controls.Add(sourceDataTransferLbl);
            SourceDataGroupPanel.Controls.Add(sourceDataDeviceLbl);
            SourceDataGroupPanel.DrawTitleBox = false;
            SourceDataGroupPanel.Location = new System.Drawing.Point(8, 39);
            SourceDataGroupPanel.Name = "SourceDataGroupPanel";
            SourceDataGroupPanel.Size = new System.Drawing.Size(489, 159);
            SourceDataGroupPanel.Style.BackColor = SystemColors.Control;
            SourceDataGroupPanel.Style.BackColor2 = SystemColors.Control;
            SourceDataGroupPanel.Style.BackColorGradientAngle = 90;
            SourceDataGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            SourceDataGroupPanel.Style.BorderBottomWidth = 1;
            SourceDataGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            SourceDataGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            SourceDataGroupPanel.Style.BorderLeftWidth = 1;
            SourceDataGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            SourceDataGroupPanel.Style.BorderRightWidth = 1;
            SourceDataGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            SourceDataGroupPanel.Style.BorderTopWidth = 1;
            SourceDataGroupPanel.Style.CornerDiameter = 4;
            SourceDataGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            SourceDataGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            SourceDataGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            SourceDataGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            SourceDataGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            SourceDataGroupPanel.TabIndex = 3;
            SourceDataGroupPanel.Tag = "TXT=WNV_ALRAMLOGDISPLAY_DEFAULTSETTING_PROPERTIES_GENERALTAB_50";
            SourceDataGroupPanel.Text = "Default Settings";
            // cmbFocus
            cmbFocus.DisplayMember = "Text";
            cmbFocus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbFocus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFocus.FormattingEnabled = true;
            cmbFocus.ItemHeight = 15;
            cmbFocus.Location = new System.Drawing.Point(164, 59);
            cmbFocus.Name = "cmbFocus";
            cmbFocus.Size = new System.Drawing.Size(172, 21);
            cmbFocus.Style = eDotNetBarStyle.StyleManagerControlled;
            cmbFocus.TabIndex = 5;
            // lblFocus
            lblFocus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblFocus.Location = new System.Drawing.Point(16, 60);
            lblFocus.Name = "lblFocus";
            lblFocus.Size = new System.Drawing.Size(133, 19);
            lblFocus.TabIndex = 4;
            lblFocus.Tag = "TXT=WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_FOCUS_TYPE_50";
            lblFocus.Text = "Focus:";
            // chkDisplayRefrencesScreen
            chkDisplayRefrencesScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkDisplayRefrencesScreen.Location = new System.Drawing.Point(16, 113);
            chkDisplayRefrencesScreen.Name = "chkDisplayRefrencesScreen";
            chkDisplayRefrencesScreen.Size = new System.Drawing.Size(387, 16);
            chkDisplayRefrencesScreen.Style = eDotNetBarStyle.StyleManagerControlled;
            chkDisplayRefrencesScreen.TabIndex = 7;
            chkDisplayRefrencesScreen.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_DISPLAYREFERENCESCREEN_50";
            chkDisplayRefrencesScreen.Text = "Display &Reference Screen";
            // chkDisplayFocusOnList
            chkDisplayFocusOnList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkDisplayFocusOnList.Location = new System.Drawing.Point(16, 86);
            chkDisplayFocusOnList.Name = "chkDisplayFocusOnList";
            chkDisplayFocusOnList.Size = new System.Drawing.Size(387, 16);
            chkDisplayFocusOnList.Style = eDotNetBarStyle.StyleManagerControlled;
            chkDisplayFocusOnList.TabIndex = 6;
            chkDisplayFocusOnList.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_DISPLAYFOCUSONLIST_50";
            chkDisplayFocusOnList.Text = "Display Focus on List after changin&g Screens or occurring Alarms";
            // sortCmbBx
            sortCmbBx.DisplayMember = "Text";
            sortCmbBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            sortCmbBx.DropDownStyle = ComboBoxStyle.DropDownList;
            sortCmbBx.FormattingEnabled = true;
            sortCmbBx.ItemHeight = 15;
            sortCmbBx.Location = new System.Drawing.Point(164, 32);
            sortCmbBx.Name = "sortCmbBx";
            sortCmbBx.Size = new System.Drawing.Size(172, 21);
            sortCmbBx.Style = eDotNetBarStyle.StyleManagerControlled;
            sortCmbBx.TabIndex = 3;
            // startLineIntegerInput
            startLineIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            startLineIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            startLineIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            startLineIntegerInput.Location = new System.Drawing.Point(164, 5);
            startLineIntegerInput.MaxValue = 11660;
            startLineIntegerInput.MinValue = 1;
            startLineIntegerInput.Name = "startLineIntegerInput";
            startLineIntegerInput.ShowUpDown = true;
            startLineIntegerInput.Size = new System.Drawing.Size(70, 21);
            startLineIntegerInput.TabIndex = 1;
            startLineIntegerInput.Value = 1;
            // sourceDataTransferLbl
            sourceDataTransferLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            sourceDataTransferLbl.Location = new System.Drawing.Point(16, 33);
            sourceDataTransferLbl.Name = "sourceDataTransferLbl";
            sourceDataTransferLbl.Size = new System.Drawing.Size(133, 19);
            sourceDataTransferLbl.TabIndex = 2;
            sourceDataTransferLbl.Tag = "TXT=WNV_ALRAMLOGDISPLAY_PROPERTIES_GENERAL_SORT_LABEL_50";
            sourceDataTransferLbl.Text = "&Sort:";
            // sourceDataDeviceLbl
            sourceDataDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            sourceDataDeviceLbl.Location = new System.Drawing.Point(16, 6);
            sourceDataDeviceLbl.Name = "sourceDataDeviceLbl";
            sourceDataDeviceLbl.Size = new System.Drawing.Size(142, 19);
            sourceDataDeviceLbl.TabIndex = 0;
            sourceDataDeviceLbl.Tag = "TXT=WNV_ALRAM_STARTLINE_PROPERTIES_GENERALTAB_LABLE_50";
            sourceDataDeviceLbl.Text = "Start &Line Number:";
            // grpDisplayingAlarm
            grpDisplayingAlarm.CanvasColor = SystemColors.Control;
            grpDisplayingAlarm.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            grpDisplayingAlarm.Controls.Add(chkRecoveredConfirmedAlram);
            grpDisplayingAlarm.Controls.Add(chkRecoveredUnconfirmedAlram);
            grpDisplayingAlarm.Controls.Add(chkNotRecoveredConfirmedAlram);
            grpDisplayingAlarm.Controls.Add(chkNotRecoveredUnconfirmedAlram);
            grpDisplayingAlarm.DrawTitleBox = false;
            grpDisplayingAlarm.Location = new System.Drawing.Point(8, 204);
            grpDisplayingAlarm.Name = "grpDisplayingAlarm";
            grpDisplayingAlarm.Size = new System.Drawing.Size(489, 116);
            grpDisplayingAlarm.Style.BackColor = SystemColors.Control;
            grpDisplayingAlarm.Style.BackColor2 = SystemColors.Control;
            grpDisplayingAlarm.Style.BackColorGradientAngle = 90;
            grpDisplayingAlarm.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpDisplayingAlarm.Style.BorderBottomWidth = 1;
            grpDisplayingAlarm.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            grpDisplayingAlarm.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpDisplayingAlarm.Style.BorderLeftWidth = 1;
            grpDisplayingAlarm.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpDisplayingAlarm.Style.BorderRightWidth = 1;
            grpDisplayingAlarm.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpDisplayingAlarm.Style.BorderTopWidth = 1;
            grpDisplayingAlarm.Style.CornerDiameter = 4;
            grpDisplayingAlarm.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            grpDisplayingAlarm.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            grpDisplayingAlarm.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            grpDisplayingAlarm.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpDisplayingAlarm.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpDisplayingAlarm.TabIndex = 4;
            grpDisplayingAlarm.Tag = "TXT=WNV_ALARMLOGDISPLAY_DISPLAYALARAM_PROPERTIES_GENERALTAB_50";
            grpDisplayingAlarm.Text = "Display Alarms";
            // chkRecoveredConfirmedAlram
            chkRecoveredConfirmedAlram.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkRecoveredConfirmedAlram.Location = new System.Drawing.Point(16, 72);
            chkRecoveredConfirmedAlram.Name = "chkRecoveredConfirmedAlram";
            chkRecoveredConfirmedAlram.Size = new System.Drawing.Size(328, 16);
            chkRecoveredConfirmedAlram.Style = eDotNetBarStyle.StyleManagerControlled;
            chkRecoveredConfirmedAlram.TabIndex = 3;
            chkRecoveredConfirmedAlram.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_RECOVEREDANDCONFIRMEDALARM_50";
            chkRecoveredConfirmedAlram.Text = "Recovered and Con&firmed Alarm";
            // chkRecoveredUnconfirmedAlram
            chkRecoveredUnconfirmedAlram.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkRecoveredUnconfirmedAlram.Location = new System.Drawing.Point(16, 50);
            chkRecoveredUnconfirmedAlram.Name = "chkRecoveredUnconfirmedAlram";
            chkRecoveredUnconfirmedAlram.Size = new System.Drawing.Size(328, 16);
            chkRecoveredUnconfirmedAlram.Style = eDotNetBarStyle.StyleManagerControlled;
            chkRecoveredUnconfirmedAlram.TabIndex = 2;
            chkRecoveredUnconfirmedAlram.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_RECOVEREDANDUNCONFIRMEDALARM_50";
            chkRecoveredUnconfirmedAlram.Text = "Reco&vered and Unconfirmed Alarm";
            // chkNotRecoveredConfirmedAlram
            chkNotRecoveredConfirmedAlram.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkNotRecoveredConfirmedAlram.Location = new System.Drawing.Point(16, 28);
            chkNotRecoveredConfirmedAlram.Name = "chkNotRecoveredConfirmedAlram";
            chkNotRecoveredConfirmedAlram.Size = new System.Drawing.Size(387, 16);
            chkNotRecoveredConfirmedAlram.Style = eDotNetBarStyle.StyleManagerControlled;
            chkNotRecoveredConfirmedAlram.TabIndex = 1;
            chkNotRecoveredConfirmedAlram.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_NOTRECOVEREDANDCONFIRMEDALARM_50";
            chkNotRecoveredConfirmedAlram.Text = "No&t Recovered and Confirmed Alarm";
            // chkNotRecoveredUnconfirmedAlram
            chkNotRecoveredUnconfirmedAlram.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkNotRecoveredUnconfirmedAlram.Location = new System.Drawing.Point(16, 6);
            chkNotRecoveredUnconfirmedAlram.Name = "chkNotRecoveredUnconfirmedAlram";
            chkNotRecoveredUnconfirmedAlram.Size = new System.Drawing.Size(387, 16);
            chkNotRecoveredUnconfirmedAlram.Style = eDotNetBarStyle.StyleManagerControlled;
            chkNotRecoveredUnconfirmedAlram.TabIndex = 0;
            chkNotRecoveredUnconfirmedAlram.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_NOTRECOVEREDANDUNCONFIRMEDALARM_50";
            chkNotRecoveredUnconfirmedAlram.Text = "&Not Recovered and Unconfirmed Alarm";
            // grpFirstAlram
            grpFirstAlram.CanvasColor = SystemColors.Control;
            grpFirstAlram.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            grpFirstAlram.Controls.Add(chkDisplayFirstAlramtoFristList);
            grpFirstAlram.DrawTitleBox = false;
            grpFirstAlram.Location = new System.Drawing.Point(8, 326);
            grpFirstAlram.Name = "grpFirstAlram";
            grpFirstAlram.Size = new System.Drawing.Size(489, 50);
            grpFirstAlram.Style.BackColor = SystemColors.Control;
            grpFirstAlram.Style.BackColor2 = SystemColors.Control;
            grpFirstAlram.Style.BackColorGradientAngle = 90;
            grpFirstAlram.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpFirstAlram.Style.BorderBottomWidth = 1;
            grpFirstAlram.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            grpFirstAlram.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpFirstAlram.Style.BorderLeftWidth = 1;
            grpFirstAlram.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpFirstAlram.Style.BorderRightWidth = 1;
            grpFirstAlram.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpFirstAlram.Style.BorderTopWidth = 1;
            grpFirstAlram.Style.CornerDiameter = 4;
            grpFirstAlram.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            grpFirstAlram.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            grpFirstAlram.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            grpFirstAlram.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpFirstAlram.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpFirstAlram.TabIndex = 5;
            grpFirstAlram.Tag = "TXT=WNV_ALARMLOGDISPLAY_FIRSTALARM_PROPERTIES_GENERALTAB_50";
            grpFirstAlram.Text = "First Alarm";
            // chkDisplayFirstAlramtoFristList
            chkDisplayFirstAlramtoFristList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkDisplayFirstAlramtoFristList.Location = new System.Drawing.Point(16, 6);
            chkDisplayFirstAlramtoFristList.Name = "chkDisplayFirstAlramtoFristList";
            chkDisplayFirstAlramtoFristList.Size = new System.Drawing.Size(363, 16);
            chkDisplayFirstAlramtoFristList.Style = eDotNetBarStyle.StyleManagerControlled;
            chkDisplayFirstAlramtoFristList.TabIndex = 0;
            chkDisplayFirstAlramtoFristList.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_DISPLAYFRISTALARM_50";
            chkDisplayFirstAlramtoFristList.Text = "&Display First Alarm to 1st line on List";
            // chkOparateFirstAlram
            chkOparateFirstAlram.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkOparateFirstAlram.Location = new System.Drawing.Point(4, 382);
            chkOparateFirstAlram.Name = "chkOparateFirstAlram";
            chkOparateFirstAlram.Size = new System.Drawing.Size(493, 16);
            chkOparateFirstAlram.Style = eDotNetBarStyle.StyleManagerControlled;
            chkOparateFirstAlram.TabIndex = 6;
            chkOparateFirstAlram.Tag = "TXT=WNV_ALRAMLOGDISPLAY_GENERALTAB_OPARATETHEALARMONLIST_50";
            chkOparateFirstAlram.Text = "Operate the Alarm on List directl&y";
            // AlramLogDisplayGeneralTab
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(chkOparateFirstAlram);
            Controls.Add(grpFirstAlram);
            Controls.Add(grpDisplayingAlarm);
            Controls.Add(SourceDataGroupPanel);
            Controls.Add(btnLogSetting);
            Controls.Add(partNameTxtBx);
            Controls.Add(partNameLbl);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            Name = "AlramLogDisplayGeneralTab";
            Size = new System.Drawing.Size(512, 434);
            SourceDataGroupPanel.ResumeLayout(false);
            startLineIntegerInput.EndInit();
            grpDisplayingAlarm.ResumeLayout(false);
            grpFirstAlram.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private LabelX partNameLbl;
        public WNVTextBoxControl partNameTxtBx;
        public ButtonX btnLogSetting;
        public GroupPanel SourceDataGroupPanel;
        public IntegerInput startLineIntegerInput;
        private LabelX sourceDataTransferLbl;
        private LabelX sourceDataDeviceLbl;
        public ComboBoxEx sortCmbBx;
        public CheckBoxX chkDisplayFocusOnList;
        public CheckBoxX chkDisplayRefrencesScreen;
        public GroupPanel grpDisplayingAlarm;
        public CheckBoxX chkNotRecoveredConfirmedAlram;
        public CheckBoxX chkNotRecoveredUnconfirmedAlram;
        public CheckBoxX chkRecoveredConfirmedAlram;
        public CheckBoxX chkRecoveredUnconfirmedAlram;
        public GroupPanel grpFirstAlram;
        public CheckBoxX chkDisplayFirstAlramtoFristList;
        public CheckBoxX chkOparateFirstAlram;
        public ComboBoxEx cmbFocus;
        private LabelX lblFocus;


    }
}
