using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindOINV3.Global;
namespace WindOINV3.DialogManager
{
	public class PilotLampPropertiesGeneralTabPage : UserControl
	{
        public DevComponents.DotNetBar.LabelX lblPartName;
		public DevComponents.DotNetBar.ButtonX btnOffText;
		public DevComponents.DotNetBar.ButtonX btnOnText;
		public DevComponents.DotNetBar.LabelX lblFlashTriggerDevice;
		public DevComponents.DotNetBar.ButtonX btnFlashTriggerDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtFlashTriggerDevice;
		public DevComponents.DotNetBar.LabelX lblTriggerLabel;
		public DevComponents.DotNetBar.Controls.GroupPanel grpBoxActionMode;
		public DevComponents.DotNetBar.Controls.CheckBoxX radBtnFlash;
		public DevComponents.DotNetBar.Controls.CheckBoxX radBtnNoFlash;
        public WNVTextBoxControl txtPartName;
  
		private System.ComponentModel.IContainer components;
		

		#region Windows.Form Designer generated code

		public PilotLampPropertiesGeneralTabPage()
		{
			//This call is required by the Windows.Form Designer.
			InitializeComponent();
		}

		// Form overrides dispose to clean up the component list.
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

		//NOTE: The following procedure is required by the Windows.Form Designer
		//It can be modified using the Windows.Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.lblPartName = new DevComponents.DotNetBar.LabelX();
			this.txtPartName = new WNVTextBoxControl();
			this.btnOffText = new DevComponents.DotNetBar.ButtonX();
			this.btnOnText = new DevComponents.DotNetBar.ButtonX();
			this.btnFlashTriggerDevice = new DevComponents.DotNetBar.ButtonX();
			this.txtFlashTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblFlashTriggerDevice = new DevComponents.DotNetBar.LabelX();
			this.lblTriggerLabel = new DevComponents.DotNetBar.LabelX();
			this.grpBoxActionMode = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.radBtnFlash = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.radBtnNoFlash = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.grpBoxActionMode.SuspendLayout();
			SuspendLayout();
			// 
			// lblPartName
			// 
			this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPartName.Location = new System.Drawing.Point(8, 12);
			this.lblPartName.Name = "lblPartName";
			this.lblPartName.Size = new System.Drawing.Size(75, 19);
			this.lblPartName.TabIndex = 0;
			this.lblPartName.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_PART_NAME_50";
			this.lblPartName.Text = "&Part Name:";
			// 
			// txtPartName
			// 
			this.txtPartName.Border.Class = "TextBoxBorder";
			this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtPartName.Location = new System.Drawing.Point(106, 11);
			this.txtPartName.MaxByteLength = ((uint)(20u));
			this.txtPartName.Name = "txtPartName";
			this.txtPartName.Size = new System.Drawing.Size(249, 21);
			this.txtPartName.TabIndex = 1;
			// 
			// btnOffText
			// 
			this.btnOffText.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOffText.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
			this.btnOffText.Location = new System.Drawing.Point(357, 9);
			this.btnOffText.Name = "btnOffText";
			this.btnOffText.Size = new System.Drawing.Size(100, 24);
			this.btnOffText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOffText.TabIndex = 2;
			this.btnOffText.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_OFF_TEXT_50";
			this.btnOffText.Text = ">> O&FF Text";
			this.btnOffText.ThemeAware = true;
			// 
			// btnOnText
			// 
			this.btnOnText.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOnText.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
			this.btnOnText.Location = new System.Drawing.Point(457, 9);
			this.btnOnText.Name = "btnOnText";
			this.btnOnText.Size = new System.Drawing.Size(100, 24);
			this.btnOnText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOnText.TabIndex = 3;
			this.btnOnText.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_ON_TEXT_50";
			this.btnOnText.Text = ">> &ON Text";
			this.btnOnText.ThemeAware = true;
			// 
			// btnFlashTriggerDevice
			// 
			this.btnFlashTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnFlashTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
			this.btnFlashTriggerDevice.Location = new System.Drawing.Point(414, 52);
			this.btnFlashTriggerDevice.Name = "btnFlashTriggerDevice";
			this.btnFlashTriggerDevice.Size = new System.Drawing.Size(20, 21);
			this.btnFlashTriggerDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnFlashTriggerDevice.TabIndex = 4;
			this.btnFlashTriggerDevice.Text = "...";
			this.btnFlashTriggerDevice.ThemeAware = true;
			// 
			// txtFlashTriggerDevice
			// 
			this.txtFlashTriggerDevice.Border.Class = "TextBoxBorder";
			this.txtFlashTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtFlashTriggerDevice.Location = new System.Drawing.Point(215, 52);
			this.txtFlashTriggerDevice.Name = "txtFlashTriggerDevice";
			this.txtFlashTriggerDevice.Size = new System.Drawing.Size(200, 21);
			this.txtFlashTriggerDevice.TabIndex = 3;
			this.txtFlashTriggerDevice.Text = "        ";
			// 
			// lblFlashTriggerDevice
			// 
			this.lblFlashTriggerDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblFlashTriggerDevice.Location = new System.Drawing.Point(32, 52);
			this.lblFlashTriggerDevice.Name = "lblFlashTriggerDevice";
			this.lblFlashTriggerDevice.Size = new System.Drawing.Size(166, 19);
			this.lblFlashTriggerDevice.TabIndex = 2;
			this.lblFlashTriggerDevice.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_FLASH_TRIGGER_DEVICE_50";
			this.lblFlashTriggerDevice.Text = "Flash &Trigger Device Address";
			// 
			// lblTriggerLabel
			// 
			this.lblTriggerLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblTriggerLabel.Location = new System.Drawing.Point(8, 159);
			this.lblTriggerLabel.Name = "lblTriggerLabel";
			this.lblTriggerLabel.Size = new System.Drawing.Size(514, 98);
			this.lblTriggerLabel.TabIndex = 5;
			this.lblTriggerLabel.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_TRIGGER_LABEL_50";
			this.lblTriggerLabel.Text = "Set Trigger Condition (Device Address) for ON to Trigger Condition page.\r\nUnle" +
    "ss satisfying the condition, Flash also does not work.";
			this.lblTriggerLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
			// 
			// grpBoxActionMode
			// 
			this.grpBoxActionMode.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpBoxActionMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows2000;
			this.grpBoxActionMode.Controls.Add(this.txtFlashTriggerDevice);
			this.grpBoxActionMode.Controls.Add(this.radBtnFlash);
			this.grpBoxActionMode.Controls.Add(this.btnFlashTriggerDevice);
			this.grpBoxActionMode.Controls.Add(this.radBtnNoFlash);
			this.grpBoxActionMode.Controls.Add(this.lblFlashTriggerDevice);
			this.grpBoxActionMode.DrawTitleBox = false;
			this.grpBoxActionMode.Location = new System.Drawing.Point(8, 39);
			this.grpBoxActionMode.Name = "grpBoxActionMode";
			this.grpBoxActionMode.Size = new System.Drawing.Size(457, 114);
			this.grpBoxActionMode.Style.BackColor = System.Drawing.SystemColors.Control;
			this.grpBoxActionMode.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.grpBoxActionMode.Style.BackColorGradientAngle = 90;
			this.grpBoxActionMode.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpBoxActionMode.Style.BorderBottomWidth = 1;
			this.grpBoxActionMode.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.grpBoxActionMode.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpBoxActionMode.Style.BorderLeftWidth = 1;
			this.grpBoxActionMode.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpBoxActionMode.Style.BorderRightWidth = 1;
			this.grpBoxActionMode.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpBoxActionMode.Style.BorderTopWidth = 1;
			this.grpBoxActionMode.Style.CornerDiameter = 4;
			this.grpBoxActionMode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpBoxActionMode.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpBoxActionMode.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpBoxActionMode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpBoxActionMode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpBoxActionMode.TabIndex = 4;
			this.grpBoxActionMode.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_ACTION_MODE_50";
			this.grpBoxActionMode.Text = "Action Mode";
			// 
			// radBtnFlash
			// 
			this.radBtnFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radBtnFlash.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radBtnFlash.Location = new System.Drawing.Point(16, 29);
			this.radBtnFlash.Name = "radBtnFlash";
			this.radBtnFlash.Size = new System.Drawing.Size(184, 17);
			this.radBtnFlash.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radBtnFlash.TabIndex = 1;
			this.radBtnFlash.TabStop = false;
			this.radBtnFlash.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_FLASH_50";
			this.radBtnFlash.Text = "&Flash(ON + Flash)";
			// 
			// radBtnNoFlash
			// 
			this.radBtnNoFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radBtnNoFlash.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radBtnNoFlash.Location = new System.Drawing.Point(16, 6);
			this.radBtnNoFlash.Name = "radBtnNoFlash";
			this.radBtnNoFlash.Size = new System.Drawing.Size(184, 17);
			this.radBtnNoFlash.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radBtnNoFlash.TabIndex = 0;
			this.radBtnNoFlash.TabStop = false;
			this.radBtnNoFlash.Tag = "TXT=WNV_PILOT_LAMP_PROPERTIES_GENERAL_PAGE_NO_FLASH_50";
			this.radBtnNoFlash.Text = "&No Flash(only ON)";
			// 
			// PilotLampPropertiesGeneralTabPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpBoxActionMode);
			this.Controls.Add(this.lblTriggerLabel);
			this.Controls.Add(this.btnOnText);
			this.Controls.Add(this.btnOffText);
			this.Controls.Add(this.txtPartName);
			this.Controls.Add(this.lblPartName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "PilotLampPropertiesGeneralTabPage";
			this.Size = new System.Drawing.Size(610, 419);
			this.grpBoxActionMode.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
