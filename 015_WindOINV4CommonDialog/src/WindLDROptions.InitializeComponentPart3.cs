using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace WindOINV4.CommonDialog
{
	/// <summary>
	/// Generic dialog for most of the settings of WindLDR.
	/// </summary>
    public partial class WindLDROptions : Form
    {
                private void InitializeComponentPart3()
                {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindLDROptions));
                        integerInputHorizontal.Location = new System.Drawing.Point(144, 231);
                        integerInputHorizontal.MaxValue = 99;
                        integerInputHorizontal.MinValue = 2;
                        integerInputHorizontal.Name = "integerInputHorizontal";
                        integerInputHorizontal.ShowUpDown = true;
                        integerInputHorizontal.Size = new System.Drawing.Size(47, 21);
                        integerInputHorizontal.TabIndex = DEFAULT_AUTOSAVE_DURATION;
                        integerInputHorizontal.Value = 20;
            // 
            // btnFbdDefSettings
            // 
            this.btnFbdDefSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFbdDefSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFbdDefSettings.Location = new System.Drawing.Point(6, 327);
            this.btnFbdDefSettings.Name = "btnFbdDefSettings";
            this.btnFbdDefSettings.Size = new System.Drawing.Size(100, 25);
            this.btnFbdDefSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFbdDefSettings.TabIndex = 99;
            this.btnFbdDefSettings.Tag = "TXT=DEFAULT_WLR_OPTION_0;";
            this.btnFbdDefSettings.Text = "Default";
            this.btnFbdDefSettings.Click += new System.EventHandler(this.btnFbdDefSettings_Click);
            // 
            // colorPickerFbdDeviceAddr
            // 
            this.colorPickerFbdDeviceAddr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerFbdDeviceAddr.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerFbdDeviceAddr.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerFbdDeviceAddr.Image")));
            this.colorPickerFbdDeviceAddr.Location = new System.Drawing.Point(230, 160);
            this.colorPickerFbdDeviceAddr.Name = "colorPickerFbdDeviceAddr";
            this.colorPickerFbdDeviceAddr.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerFbdDeviceAddr.Size = new System.Drawing.Size(37, 19);
            this.colorPickerFbdDeviceAddr.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerFbdDeviceAddr.TabIndex = 4;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(4, 157);
            this.labelX19.Name = "labelX19";
            this.labelX19.PaddingLeft = 16;
            this.labelX19.Size = new System.Drawing.Size(220, 23);
            this.labelX19.TabIndex = 8;
            this.labelX19.Text = "Device Address Color:";
            this.labelX19.Tag = "TXT=DEVICE_ADDRESS_COLOR_0";
            // 
            // colorPickerFbdComment
            // 
            this.colorPickerFbdComment.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerFbdComment.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerFbdComment.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerFbdComment.Image")));
            this.colorPickerFbdComment.Location = new System.Drawing.Point(560, 140);
            this.colorPickerFbdComment.Name = "colorPickerFbdComment";
            this.colorPickerFbdComment.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerFbdComment.Size = new System.Drawing.Size(37, 19);
            this.colorPickerFbdComment.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerFbdComment.TabIndex = 3;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(373, 138);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(181, 23);
            this.labelX18.TabIndex = 6;
            this.labelX18.Text = "Comment Color:";
            this.labelX18.Tag = "TXT=COMMENT_COLOR:_0";
            // 
            // colorPickerFbdText
            // 
            this.colorPickerFbdText.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerFbdText.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerFbdText.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerFbdText.Image")));
            this.colorPickerFbdText.Location = new System.Drawing.Point(230, 140);
            this.colorPickerFbdText.Name = "colorPickerFbdText";
            this.colorPickerFbdText.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerFbdText.Size = new System.Drawing.Size(37, 19);
            this.colorPickerFbdText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerFbdText.TabIndex = 2;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(5, 138);
            this.labelX17.Name = "labelX17";
            this.labelX17.PaddingLeft = 16;
            this.labelX17.Size = new System.Drawing.Size(219, 23);
            this.labelX17.TabIndex = 4;
            this.labelX17.Text = "Text Color:";
            this.labelX17.Tag = "TXT=TEXT_COLOR_0";
            // 
            // colorPickerFunctionBlock
            // 
            this.colorPickerFunctionBlock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerFunctionBlock.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerFunctionBlock.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerFunctionBlock.Image")));
            this.colorPickerFunctionBlock.Location = new System.Drawing.Point(560, 120);
            this.colorPickerFunctionBlock.Name = "colorPickerFunctionBlock";
            this.colorPickerFunctionBlock.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerFunctionBlock.Size = new System.Drawing.Size(37, 19);
            this.colorPickerFunctionBlock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerFunctionBlock.TabIndex = 1;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(373, 117);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(181, 23);
            this.labelX16.TabIndex = 2;
            this.labelX16.Text = "Function Block Color:";
            this.labelX16.Tag = "TXT=FUNCTION_BLOCK_COLOR_0";
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(4, 119);
            this.labelX15.Name = "labelX15";
            this.labelX15.PaddingLeft = 16;
            this.labelX15.Size = new System.Drawing.Size(220, 23);
            this.labelX15.TabIndex = 1;
            this.labelX15.Text = "Background Color:";
            this.labelX15.Tag = "TXT=BACKGROUND_COLOR_0;";
            // 
            // colorPickerFBDBackGround
            // 
            this.colorPickerFBDBackGround.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerFBDBackGround.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerFBDBackGround.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerFBDBackGround.Image")));
            this.colorPickerFBDBackGround.Location = new System.Drawing.Point(230, 120);
            this.colorPickerFBDBackGround.Name = "colorPickerFBDBackGround";
            this.colorPickerFBDBackGround.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerFBDBackGround.Size = new System.Drawing.Size(37, 19);
            this.colorPickerFBDBackGround.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerFBDBackGround.TabIndex = 0;
            // 
            // lableStringDisplaySettings
            // 
            this.lableStringDisplaySettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lableStringDisplaySettings.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lableStringDisplaySettings.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lableStringDisplaySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lableStringDisplaySettings.Name = "lableStringDisplaySettings";
            this.lableStringDisplaySettings.PaddingBottom = 1;
            this.lableStringDisplaySettings.PaddingLeft = 8;
            this.lableStringDisplaySettings.PaddingRight = 1;
            this.lableStringDisplaySettings.PaddingTop = 1;
            this.lableStringDisplaySettings.Tag = "TXT=TEXT_DISPLAY_0";
            this.lableStringDisplaySettings.Text = "Text Display";
            // 
            // itemContainer50
            // 
            this.itemContainer50.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer50.Name = "itemContainer50";
            this.itemContainer50.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxFbdShowComment});
            // 
            // checkBoxFbdShowComment
            // 
            this.checkBoxFbdShowComment.Name = "checkBoxFbdShowComment";
            this.checkBoxFbdShowComment.Tag = "TXT=SHOW_COMMENT_0";
            this.checkBoxFbdShowComment.Text = "Show Comment";
            // 
            // labelColorSelection
            // 
            this.labelColorSelection.Name = "labelColorSelection";
            this.labelColorSelection.Tag = "TXT=COLOR_SELECTION_0";
            this.labelColorSelection.Text = "Color Selection:";
            this.labelColorSelection.PaddingLeft  = DEFAULT_AUTOSAVE_DURATION;
            // 
            // itemContainer51
            // 
            this.itemContainer51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer51.ItemSpacing = 5;
            this.itemContainer51.Name = "itemContainer51";
            this.itemContainer51.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem44});
            // 
            // controlContainerItem44
            // 
            this.controlContainerItem44.AllowItemResize = true;
            this.controlContainerItem44.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem44.Name = "controlContainerItem44";
            this.controlContainerItem44.Text = "  ";
            // 
            // itemContainer52
            // 
            this.itemContainer52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer52.ItemSpacing = 5;
            this.itemContainer52.Name = "itemContainer52";
            this.itemContainer52.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem47});
            // 
            // controlContainerItem47
            // 
            this.controlContainerItem47.AllowItemResize = true;
            this.controlContainerItem47.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem47.Name = "controlContainerItem47";
            this.controlContainerItem47.Text = "  ";
            // 
            // itemContainer53
            // 
            this.itemContainer53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer53.Name = "itemContainer53";
            this.itemContainer53.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem46});
            // 
            // controlContainerItem46
            // 
            this.controlContainerItem46.AllowItemResize = true;
            this.controlContainerItem46.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem46.Name = "controlContainerItem46";
            this.controlContainerItem46.Text = "  ";
            // 
            // itemContainer54
            // 
            this.itemContainer54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer54.Name = "itemContainer54";
            this.itemContainer54.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10});
            // 
            // labelItem11
            // 
            this.labelItem11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem11.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem11.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.PaddingBottom = 1;
            this.labelItem11.PaddingLeft = 8;
            this.labelItem11.PaddingRight = 1;
            this.labelItem11.PaddingTop = 1;
            this.labelItem11.Tag = "TXT=GRID_SETTINGS_0";
            this.labelItem11.Text = "Grid Settings";
            this.labelItem11.Width = 15;
            // 
            // itemContainer55
            // 
            this.itemContainer55.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer55.Name = "itemContainer55";
            this.itemContainer55.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem48,
            this.labelItem12});
            // 
            // controlContainerItem48
            // 
            this.controlContainerItem48.AllowItemResize = true;
            this.controlContainerItem48.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem48.Name = "controlContainerItem48";
            this.controlContainerItem48.Text = "  ";
            // 
            // itemContainer56
            // 
            this.itemContainer56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer56.Name = "itemContainer56";
            this.itemContainer56.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem49});
            // 
            // controlContainerItem49
            // 
            this.controlContainerItem49.AllowItemResize = true;
            this.controlContainerItem49.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem49.Name = "controlContainerItem49";
            this.controlContainerItem49.Text = " ";
            // 
            // itemContainer61
            // 
            this.itemContainer61.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer61.Name = "itemContainer61";
            this.itemContainer61.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem25});
            // 
            // labelItem25
            // 
            this.labelItem25.Name = "labelItem25";
            // 
            // itemContainer58
            // 
            this.itemContainer58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer58.Name = "itemContainer58";
            this.itemContainer58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem51});
            // 
            // controlContainerItem51
            // 
            this.controlContainerItem51.AllowItemResize = true;
            this.controlContainerItem51.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem51.Name = "controlContainerItem51";
            this.controlContainerItem51.Text = "  ";
            // 
            // tabFBDPreference
            // 
            this.tabFBDPreference.AttachedControl = this.tabControlPanel4;
            this.tabFBDPreference.Name = "tabFBDPreference";
            this.tabFBDPreference.Text = "FBD Preference";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.itemPanel1);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(661, 423);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 7;
            this.tabControlPanel2.TabItem = this.tabLadderPreferences;
            // 
            // itemPanel1
            // 
            this.itemPanel1.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel1.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel1.BackgroundStyle.PaddingRight = 1;
            this.itemPanel1.BackgroundStyle.PaddingTop = 1;
            // 
            // 
            // 
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Controls.Add(this.intInputNoOfLadderColumns);
            this.itemPanel1.Controls.Add(this.labelX9);
            this.itemPanel1.Controls.Add(this.colorPickerBackgroundColor);
            this.itemPanel1.Controls.Add(this.labelX10);
            this.itemPanel1.Controls.Add(this.colorPickerRungLine);
            this.itemPanel1.Controls.Add(this.labelX11);
            this.itemPanel1.Controls.Add(this.colorPickerRungNumber);
            this.itemPanel1.Controls.Add(this.labelX12);
            this.itemPanel1.Controls.Add(this.colorPickerRungLineNumbers);
            this.itemPanel1.Controls.Add(this.labelX13);
            this.itemPanel1.Controls.Add(this.colorPickerCursorBorder);
            this.itemPanel1.Controls.Add(this.labelX14);
            this.itemPanel1.Controls.Add(this.colorPickerCursorBack);
            this.itemPanel1.Controls.Add(this.lblxCoilHeight);
            this.itemPanel1.Controls.Add(this.intInputCoilHeight);
            this.itemPanel1.Controls.Add(this.lblxCoilWidth);
            this.itemPanel1.Controls.Add(this.intInputCoilWidth);
            this.itemPanel1.Controls.Add(this.labelX1);
            this.itemPanel1.Controls.Add(this.intInputLineWidth);
            this.itemPanel1.Controls.Add(this.labelX2);
            this.itemPanel1.Controls.Add(this.intInputTagCommentLine);
            this.itemPanel1.Controls.Add(this.labelX3);
            this.itemPanel1.Controls.Add(this.colorPickerCoilText);
            this.itemPanel1.Controls.Add(this.labelX8);
            this.itemPanel1.Controls.Add(this.colorPickerHighlightMonitor);
            this.itemPanel1.Controls.Add(this.labelX4);
            this.itemPanel1.Controls.Add(this.colorPickerDeviceAddress);
            this.itemPanel1.Controls.Add(this.labelX7);
            this.itemPanel1.Controls.Add(this.colorPickerHighlightOnlineEdit);
            this.itemPanel1.Controls.Add(this.labelX5);
            this.itemPanel1.Controls.Add(this.colorPickerMonitoredValue);
            this.itemPanel1.Controls.Add(this.labelX6);
            this.itemPanel1.Controls.Add(this.colorPickerHighlightSimulation);
            this.itemPanel1.Controls.Add(this.btnxDefault);
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4,
            this.labelItem9,
            this.itemContainer6,
            this.itemContainer7,
            this.itemContainer9,
            this.itemContainer15,
            this.itemContainer16,
            this.itemContainer17,
            this.itemContainer18,
            this.itemContainer19,
            this.itemContainer20,
            this.itemContainer21,
            this.itemContainer22,
            this.labelItem15,
            this.itemContainer23,
            this.itemContainer24,
            this.itemContainer25,
            this.itemContainer26,
            this.itemContainer33,
            this.itemContainer42,
            this.itemContainer43,
            this.itemContainer44,
            this.itemContainer45,
            this.itemContainer46,
            this.lblTagEditor,
            this.TagEditorContainer,
            this.labelItemLadderEditor,
            this.itemContainerDisableIME,
            this.labelItemErrorCheck,
            this.itemContainerHostValidation,
            this.itemContainerEmailValidation,
            this.labelItem24,
            this.itemContainer47});
            this.itemPanel1.ItemSpacing = 3;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(1, 1);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(659, 421);
            this.itemPanel1.TabIndex = 0;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // 
            // 
            this.intInputNoOfLadderColumns.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputNoOfLadderColumns.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputNoOfLadderColumns.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.intInputNoOfLadderColumns.Location = new System.Drawing.Point(164, 158);
            this.intInputNoOfLadderColumns.MaxValue = 20;
            this.intInputNoOfLadderColumns.MinValue = 9;
            this.intInputNoOfLadderColumns.Name = "intInputNoOfLadderColumns";
            this.intInputNoOfLadderColumns.ShowUpDown = true;
            this.intInputNoOfLadderColumns.Size = new System.Drawing.Size(47, 21);
            this.intInputNoOfLadderColumns.TabIndex = 8;
            this.intInputNoOfLadderColumns.Value = DEFAULT_AUTOSAVE_DURATION;
            this.intInputNoOfLadderColumns.Visible = false;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(3, 230);
            this.labelX9.Name = "labelX9";
            this.labelX9.PaddingLeft = 16;
            this.labelX9.Size = new System.Drawing.Size(230, 19);
            this.labelX9.TabIndex = 8;
            this.labelX9.Text = "Background Color:";
            this.labelX9.Tag = "TXT=BACKGROUND_COLOR_0;";
            this.labelX9.Visible = false;
            // 
            // colorPickerBackgroundColor
            // 
            this.colorPickerBackgroundColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerBackgroundColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerBackgroundColor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerBackgroundColor.Image")));
            this.colorPickerBackgroundColor.Location = new System.Drawing.Point(242, 230);
            this.colorPickerBackgroundColor.Name = "colorPickerBackgroundColor";
            this.colorPickerBackgroundColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerBackgroundColor.Size = new System.Drawing.Size(37, 19);
            this.colorPickerBackgroundColor.TabIndex = 8;
            this.colorPickerBackgroundColor.Visible = false;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(288, 230);
            this.labelX10.Name = "labelX10";
            this.labelX10.PaddingLeft = 16;
            this.labelX10.Size = new System.Drawing.Size(230, 19);
            this.labelX10.TabIndex = 8;
            this.labelX10.Text = "Line Color:";
            this.labelX10.Tag = "TXT=LINE_COLOR_0;";
            this.labelX10.Visible = false;
            // 
            // colorPickerRungLine
            // 
            this.colorPickerRungLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerRungLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerRungLine.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerRungLine.Image")));
            this.colorPickerRungLine.Location = new System.Drawing.Point(527, 230);
            this.colorPickerRungLine.Name = "colorPickerRungLine";
            this.colorPickerRungLine.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerRungLine.Size = new System.Drawing.Size(37, 19);
            this.colorPickerRungLine.TabIndex = 8;
            this.colorPickerRungLine.Visible = false;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(3, 254);
            this.labelX11.Name = "labelX11";
            this.labelX11.PaddingLeft = 16;
            this.labelX11.Size = new System.Drawing.Size(230, 19);
            this.labelX11.TabIndex = 8;
            this.labelX11.Text = "Rung Numbers Color:";
            this.labelX11.Tag = "TXT=RUNG_NO_COLOR_0;";
            this.labelX11.Visible = false;
            // 
            // colorPickerRungNumber
            // 
            this.colorPickerRungNumber.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerRungNumber.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerRungNumber.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerRungNumber.Image")));
            this.colorPickerRungNumber.Location = new System.Drawing.Point(242, 254);
            this.colorPickerRungNumber.Name = "colorPickerRungNumber";
            this.colorPickerRungNumber.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerRungNumber.Size = new System.Drawing.Size(37, 19);
            this.colorPickerRungNumber.TabIndex = 8;
            this.colorPickerRungNumber.Visible = false;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(288, 254);
            this.labelX12.Name = "labelX12";
            this.labelX12.PaddingLeft = 16;
            this.labelX12.Size = new System.Drawing.Size(230, 19);
            this.labelX12.TabIndex = 8;
            this.labelX12.Text = "Line Numbers Color:";
            this.labelX12.Tag = "TXT=LINE_NUMBER_COLOR_0;";
            this.labelX12.Visible = false;
            // 
            // colorPickerRungLineNumbers
            // 
            this.colorPickerRungLineNumbers.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerRungLineNumbers.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerRungLineNumbers.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerRungLineNumbers.Image")));
            this.colorPickerRungLineNumbers.Location = new System.Drawing.Point(527, 254);
            this.colorPickerRungLineNumbers.Name = "colorPickerRungLineNumbers";
            this.colorPickerRungLineNumbers.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerRungLineNumbers.Size = new System.Drawing.Size(37, 19);
            this.colorPickerRungLineNumbers.TabIndex = 10000;
            this.colorPickerRungLineNumbers.Visible = false;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(3, 278);
            this.labelX13.Name = "labelX13";
            this.labelX13.PaddingLeft = 16;
            this.labelX13.Size = new System.Drawing.Size(230, 19);
            this.labelX13.TabIndex = 8;
            this.labelX13.Text = "Cursor Border Color:";
            this.labelX13.Tag = "TXT=CURSOR_BORDER_COLOR_0;";
            this.labelX13.Visible = false;
            // 
            // colorPickerCursorBorder
            // 
            this.colorPickerCursorBorder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerCursorBorder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerCursorBorder.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerCursorBorder.Image")));
            this.colorPickerCursorBorder.Location = new System.Drawing.Point(242, 278);
            this.colorPickerCursorBorder.Name = "colorPickerCursorBorder";
            this.colorPickerCursorBorder.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerCursorBorder.Size = new System.Drawing.Size(37, 19);
            this.colorPickerCursorBorder.TabIndex = 8;
            this.colorPickerCursorBorder.Visible = false;
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(288, 278);
            this.labelX14.Name = "labelX14";
            this.labelX14.PaddingLeft = 16;
            this.labelX14.Size = new System.Drawing.Size(230, 19);
            this.labelX14.TabIndex = 8;
            this.labelX14.Text = "Cursor Back Color:";
            this.labelX14.Tag = "TXT=CURSOR_BACKGROUND_COLOR_0;";
            this.labelX14.Visible = false;
            // 
            // colorPickerCursorBack
            // 
            this.colorPickerCursorBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerCursorBack.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerCursorBack.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerCursorBack.Image")));
            this.colorPickerCursorBack.Location = new System.Drawing.Point(527, 278);
            this.colorPickerCursorBack.Name = "colorPickerCursorBack";
            this.colorPickerCursorBack.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerCursorBack.Size = new System.Drawing.Size(37, 19);
            this.colorPickerCursorBack.TabIndex = 8;
            this.colorPickerCursorBack.Visible = false;
            // 
            // lblxCoilHeight
            // 
            this.lblxCoilHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblxCoilHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblxCoilHeight.Location = new System.Drawing.Point(3, 399);
            this.lblxCoilHeight.Name = "lblxCoilHeight";
            this.lblxCoilHeight.Size = new System.Drawing.Size(150, 18);
            this.lblxCoilHeight.TabIndex = 8;
            this.lblxCoilHeight.Text = "Coil Height:                   ";
            this.lblxCoilHeight.Tag = "TXT=COIL_HEIGHT_0;";
            this.lblxCoilHeight.Visible = false;
            // 
            // intInputCoilHeight
            // 
            // 
            // 
            // 
            this.intInputCoilHeight.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCoilHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputCoilHeight.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.intInputCoilHeight.Location = new System.Drawing.Point(162, 399);
            this.intInputCoilHeight.MaxValue = 25;
            this.intInputCoilHeight.MinValue = DEFAULT_AUTOSAVE_DURATION;
            this.intInputCoilHeight.Name = "intInputCoilHeight";
            this.intInputCoilHeight.ShowUpDown = true;
            this.intInputCoilHeight.Size = new System.Drawing.Size(47, 21);
            this.intInputCoilHeight.TabIndex = 8;
            this.intInputCoilHeight.Value = 16;
            this.intInputCoilHeight.Visible = false;
            // 
            // lblxCoilWidth
            // 
            this.lblxCoilWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblxCoilWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblxCoilWidth.Location = new System.Drawing.Point(3, 425);
            this.lblxCoilWidth.Name = "lblxCoilWidth";
            this.lblxCoilWidth.Size = new System.Drawing.Size(150, 18);
            this.lblxCoilWidth.TabIndex = 10001;
            this.lblxCoilWidth.Text = "Coil Width:";
            this.lblxCoilWidth.Tag = "TXT=COIL_WIDTH_0;";
            this.lblxCoilWidth.Visible = false;
            // 
            // intInputCoilWidth
            // 
            // 
            // 
            // 
            this.intInputCoilWidth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCoilWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputCoilWidth.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.intInputCoilWidth.Location = new System.Drawing.Point(162, 425);
            this.intInputCoilWidth.MaxValue = 120;
            this.intInputCoilWidth.MinValue = 60;
            this.intInputCoilWidth.Name = "intInputCoilWidth";
            this.intInputCoilWidth.ShowUpDown = true;
            this.intInputCoilWidth.Size = new System.Drawing.Size(47, 21);
            this.intInputCoilWidth.TabIndex = 8;
            this.intInputCoilWidth.Value = 70;
            this.intInputCoilWidth.Visible = false;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 451);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(150, 18);
            this.labelX1.TabIndex = 8;
            this.labelX1.Text = "Line Width:";
            this.labelX1.Tag = "TXT=LINE_WIDTH_0;";
            this.labelX1.Visible = false;
            // 
            // intInputLineWidth
            // 
            // 
            // 
            // 
            this.intInputLineWidth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputLineWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputLineWidth.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.intInputLineWidth.Location = new System.Drawing.Point(162, 451);
            this.intInputLineWidth.MaxValue = 3;
            this.intInputLineWidth.MinValue = 1;
            this.intInputLineWidth.Name = "intInputLineWidth";
            this.intInputLineWidth.ShowUpDown = true;
            this.intInputLineWidth.Size = new System.Drawing.Size(47, 21);
            this.intInputLineWidth.TabIndex = 8;
            this.intInputLineWidth.Value = 2;
            this.intInputLineWidth.Visible = false;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(3, 477);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(150, 18);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "Tag Comment Lines:   ";
            this.labelX2.Tag = "TXT=TAG_COMMENT_LINES_0;";
            this.labelX2.Visible = false;
            // 
            // intInputTagCommentLine
            // 
            // 
            // 
            // 
            this.intInputTagCommentLine.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTagCommentLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputTagCommentLine.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.intInputTagCommentLine.Location = new System.Drawing.Point(162, 477);
            this.intInputTagCommentLine.MaxValue = DEFAULT_AUTOSAVE_DURATION;
            this.intInputTagCommentLine.MinValue = 0;
            this.intInputTagCommentLine.Name = "intInputTagCommentLine";
            this.intInputTagCommentLine.ShowUpDown = true;
            this.intInputTagCommentLine.Size = new System.Drawing.Size(47, 21);
            this.intInputTagCommentLine.TabIndex = 8;
            this.intInputTagCommentLine.Value = 1;
            this.intInputTagCommentLine.Visible = false;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(3, 525);
            this.labelX3.Name = "labelX3";
            this.labelX3.PaddingLeft = 16;
            this.labelX3.Size = new System.Drawing.Size(230, 21);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.labelX3.TabIndex = 8;
            this.labelX3.Text = "Text Color:";
            this.labelX3.Tag = "TXT=TEXT_COLOR_0;";
            this.labelX3.Visible = false;
            // 
            // colorPickerCoilText
            // 
            this.colorPickerCoilText.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerCoilText.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerCoilText.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerCoilText.Image")));
            this.colorPickerCoilText.Location = new System.Drawing.Point(242, 525);
            this.colorPickerCoilText.Name = "colorPickerCoilText";
            this.colorPickerCoilText.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerCoilText.Size = new System.Drawing.Size(37, 21);
            this.colorPickerCoilText.TabIndex = 8;
            this.colorPickerCoilText.Visible = false;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(288, 525);
            this.labelX8.Name = "labelX8";
            this.labelX8.PaddingLeft = 16;
            this.labelX8.Size = new System.Drawing.Size(230, 21);
            this.labelX8.TabIndex = 8;
            this.labelX8.Text = "Highlight Color (Monitor):";
            this.labelX8.Tag = "TXT=MONITOR_HIGHLIGHT_COLOR_0;";
            this.labelX8.Visible = false;
            // 
            // colorPickerHighlightMonitor
            // 
            this.colorPickerHighlightMonitor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerHighlightMonitor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerHighlightMonitor.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerHighlightMonitor.Image")));
            this.colorPickerHighlightMonitor.Location = new System.Drawing.Point(527, 525);
            this.colorPickerHighlightMonitor.Name = "colorPickerHighlightMonitor";
            this.colorPickerHighlightMonitor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerHighlightMonitor.Size = new System.Drawing.Size(37, 21);
            this.colorPickerHighlightMonitor.TabIndex = 8;
            this.colorPickerHighlightMonitor.Visible = false;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(3, 551);
            this.labelX4.Name = "labelX4";
            this.labelX4.PaddingLeft = 16;
            this.labelX4.Size = new System.Drawing.Size(230, 21);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "Device Address Color:";
            this.labelX4.Tag = "TXT=DEVICE_ADDRESS_COLOR_0;";
            this.labelX4.Visible = false;
            // 
            // colorPickerDeviceAddress
            // 
            this.colorPickerDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerDeviceAddress.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerDeviceAddress.Image")));
            this.colorPickerDeviceAddress.Location = new System.Drawing.Point(242, 551);
            this.colorPickerDeviceAddress.Name = "colorPickerDeviceAddress";
            this.colorPickerDeviceAddress.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerDeviceAddress.Size = new System.Drawing.Size(37, 21);
            this.colorPickerDeviceAddress.TabIndex = 8;
            this.colorPickerDeviceAddress.Visible = false;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(288, 551);
            this.labelX7.Name = "labelX7";
            this.labelX7.PaddingLeft = 16;
            this.labelX7.Size = new System.Drawing.Size(230, 21);
            this.labelX7.TabIndex = 8;
            this.labelX7.Text = "Highlight Color (Online Edit):";
            this.labelX7.Tag = "TXT=ONLINE_EDIT_HIGHLIGHT_COLOR_0;";
            this.labelX7.Visible = false;
            // 
            // colorPickerHighlightOnlineEdit
            // 
            this.colorPickerHighlightOnlineEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerHighlightOnlineEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerHighlightOnlineEdit.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerHighlightOnlineEdit.Image")));
            this.colorPickerHighlightOnlineEdit.Location = new System.Drawing.Point(527, 551);
            this.colorPickerHighlightOnlineEdit.Name = "colorPickerHighlightOnlineEdit";
            this.colorPickerHighlightOnlineEdit.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerHighlightOnlineEdit.Size = new System.Drawing.Size(37, 21);
            this.colorPickerHighlightOnlineEdit.TabIndex = 8;
            this.colorPickerHighlightOnlineEdit.Visible = false;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(3, 577);
            this.labelX5.Name = "labelX5";
            this.labelX5.PaddingLeft = 16;
            this.labelX5.Size = new System.Drawing.Size(230, 21);
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "Monitored Value Color:";
            this.labelX5.Tag = "TXT=MONITORED_VALUE_COLOR_0;";
            this.labelX5.Visible = false;
            // 
            // colorPickerMonitoredValue
            // 
            this.colorPickerMonitoredValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerMonitoredValue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerMonitoredValue.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerMonitoredValue.Image")));
            this.colorPickerMonitoredValue.Location = new System.Drawing.Point(242, 577);
            this.colorPickerMonitoredValue.Name = "colorPickerMonitoredValue";
            this.colorPickerMonitoredValue.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerMonitoredValue.Size = new System.Drawing.Size(37, 21);
            this.colorPickerMonitoredValue.TabIndex = 8;
            this.colorPickerMonitoredValue.Visible = false;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(288, 577);
            this.labelX6.Name = "labelX6";
            this.labelX6.PaddingLeft = 16;
            this.labelX6.Size = new System.Drawing.Size(230, 21);
            this.labelX6.TabIndex = 8;
            this.labelX6.Text = "Highlight Color (Simulation):";
            this.labelX6.Tag = "TXT=SIMULATION_HIGHLIGHT_COLOR_0;";
            this.labelX6.Visible = false;
            // 
            // colorPickerHighlightSimulation
            // 
            this.colorPickerHighlightSimulation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerHighlightSimulation.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerHighlightSimulation.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerHighlightSimulation.Image")));
            this.colorPickerHighlightSimulation.Location = new System.Drawing.Point(527, 577);
            this.colorPickerHighlightSimulation.Name = "colorPickerHighlightSimulation";
            this.colorPickerHighlightSimulation.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerHighlightSimulation.Size = new System.Drawing.Size(37, 21);
            this.colorPickerHighlightSimulation.TabIndex = 8;
            this.colorPickerHighlightSimulation.Visible = false;
            // 
            // btnxDefault
            // 
            this.btnxDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnxDefault.Location = new System.Drawing.Point(3, 783);
            this.btnxDefault.Name = "btnxDefault";
            this.btnxDefault.Size = new System.Drawing.Size(100, 25);
            this.btnxDefault.TabIndex = 8;
            this.btnxDefault.Text = "&Default";
            this.btnxDefault.Tag = "TXT=DEFAULT_WLR_OPTION_0;";
            this.btnxDefault.Visible = false;
            this.btnxDefault.Click += new System.EventHandler(this.btnxDefault_Click);
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.ItemSpacing = 5;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblLadderPreferencesMain});
            // 
            // lblLadderPreferencesMain
            // 
            this.lblLadderPreferencesMain.Image = ((System.Drawing.Image)(resources.GetObject("lblLadderPreferencesMain.Image")));
            this.lblLadderPreferencesMain.Name = "lblLadderPreferencesMain";
            this.lblLadderPreferencesMain.Tag = "TXT=CHANGE_Ladder_Preferences_0;";
            this.lblLadderPreferencesMain.Text = "Change the Ladder Preferences";
            // 
            // labelItem9
            // 
            this.labelItem9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 1;
		}
	}
}
