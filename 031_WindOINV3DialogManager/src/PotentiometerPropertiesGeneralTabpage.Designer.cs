using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindOINV3.Global;


namespace WindOINV3.DialogManager
{
	public class PotentiometerPropertiesGeneralTabpage : UserControl
	{
        public DevComponents.DotNetBar.LabelX lblPartName;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        public DevComponents.DotNetBar.LabelX lblDataType;
        public DevComponents.DotNetBar.LabelX lblMinimum;
        public DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX DestinationDeviceLbl;

        public DevComponents.DotNetBar.ButtonX referenceDeviceBtn;

        public WNVNumericUpDownControl minValueforDataType;
        public WNVNumericUpDownControl maxValueforDataType;
        public DevComponents.DotNetBar.Controls.TextBoxX destinationDeviceTxtBx;

        public WNVTextBoxControl partNameTxtBx;
	
		private System.ComponentModel.IContainer components;
		

		#region Windows.Form Designer generated code

		public PotentiometerPropertiesGeneralTabpage()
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
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.lblMinimum = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.DestinationDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.referenceDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.partNameTxtBx = new WNVTextBoxControl();
            this.minValueforDataType = new WNVNumericUpDownControl();
            this.maxValueforDataType = new WNVNumericUpDownControl();
            this.destinationDeviceTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.minValueforDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxValueforDataType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPartName
            // 
            this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPartName.Location = new System.Drawing.Point(8, 12);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(75, 19);
            this.lblPartName.TabIndex = 0;
            this.lblPartName.Tag = "TXT=WNV_POTENTIOMETER_PART_NAME";
            this.lblPartName.Text = "&Part Name:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(176, 38);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(128, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 3;
            // 
            // lblDataType
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(8, 39);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(108, 19);
            this.lblDataType.TabIndex = 2;
            this.lblDataType.Tag = "TXT=WNV_POTENTIOMETER_DATA_TYPE";
            this.lblDataType.Text = "&DataType:";
            // 
            // lblMinimum
            // 
            this.lblMinimum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinimum.Location = new System.Drawing.Point(8, 66);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new System.Drawing.Size(108, 19);
            this.lblMinimum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblMinimum.TabIndex = 4;
            this.lblMinimum.Tag = "TXT=WNV_POTENTIOMETER_MINIMUM";
            this.lblMinimum.Text = "Mi&nimum:";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(8, 92);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(108, 21);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 6;
            this.labelX1.Tag = "TXT=WNV_POTENTIOMETER_MAXIMUM";
            this.labelX1.Text = "Ma&ximum:";
            // 
            // DestinationDeviceLbl
            // 
            this.DestinationDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DestinationDeviceLbl.Location = new System.Drawing.Point(8, 120);
            this.DestinationDeviceLbl.Name = "DestinationDeviceLbl";
            this.DestinationDeviceLbl.Size = new System.Drawing.Size(158, 19);
            this.DestinationDeviceLbl.TabIndex = 8;
            this.DestinationDeviceLbl.Tag = "TXT=WNV_POTENTIOMETER_DESTINATION_DEVICE";
            this.DestinationDeviceLbl.Text = "Destination De&vice  Address:";
            // 
            // referenceDeviceBtn
            // 
            this.referenceDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.referenceDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.referenceDeviceBtn.Location = new System.Drawing.Point(375, 119);
            this.referenceDeviceBtn.Name = "referenceDeviceBtn";
            this.referenceDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.referenceDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.referenceDeviceBtn.TabIndex = 10;
            this.referenceDeviceBtn.Text = "...";
            this.referenceDeviceBtn.ThemeAware = true;
            // 
            // partNameTxtBx
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 11);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 1;
            // 
            // minValueforDataType
            // 
            this.minValueforDataType.Location = new System.Drawing.Point(176, 65);
            this.minValueforDataType.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.minValueforDataType.Name = "minValueforDataType";
            this.minValueforDataType.Octal = false;
            this.minValueforDataType.Size = new System.Drawing.Size(95, 21);
            this.minValueforDataType.TabIndex = 5;
            this.minValueforDataType.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // maxValueforDataType
            // 
            this.maxValueforDataType.Location = new System.Drawing.Point(176, 92);
            this.maxValueforDataType.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.maxValueforDataType.Name = "maxValueforDataType";
            this.maxValueforDataType.Octal = false;
            this.maxValueforDataType.Size = new System.Drawing.Size(95, 21);
            this.maxValueforDataType.TabIndex = 7;
            this.maxValueforDataType.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // destinationDeviceTxtBx
            // 
            this.destinationDeviceTxtBx.Border.Class = "TextBoxBorder";
            this.destinationDeviceTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.destinationDeviceTxtBx.Location = new System.Drawing.Point(176, 119);
            this.destinationDeviceTxtBx.Name = "destinationDeviceTxtBx";
            this.destinationDeviceTxtBx.Size = new System.Drawing.Size(200, 21);
            this.destinationDeviceTxtBx.TabIndex = 9;
            this.destinationDeviceTxtBx.AcceptsTab = true;
            // 
            // PotentiometerPropertiesGeneralTabpage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.destinationDeviceTxtBx);
            this.Controls.Add(this.maxValueforDataType);
            this.Controls.Add(this.minValueforDataType);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.referenceDeviceBtn);
            this.Controls.Add(this.DestinationDeviceLbl);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lblMinimum);
            this.Controls.Add(this.lblPartName);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.cmbDataType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PotentiometerPropertiesGeneralTabpage";
            this.Size = new System.Drawing.Size(610, 405);
            ((System.ComponentModel.ISupportInitialize)(this.minValueforDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxValueforDataType)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
