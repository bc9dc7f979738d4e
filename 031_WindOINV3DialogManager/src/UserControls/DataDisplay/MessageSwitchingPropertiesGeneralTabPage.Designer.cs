using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
	public class MessageSwitchingPropertiesGeneralTabPage : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DevComponents.DotNetBar.ButtonX btnTriggerDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtTriggerDevice;
		public DevComponents.DotNetBar.LabelX lblDisplayMessage;
		public DevComponents.DotNetBar.Controls.CheckBoxX rdoValue;
		public DevComponents.DotNetBar.Controls.CheckBoxX rdoBit;
		public DevComponents.DotNetBar.Controls.CheckBoxX rdoTextID;
        private DevComponents.DotNetBar.LabelX partNameLbl;
		public WindOINV3.Global.WNVTextBoxControl txtPartName;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        public MessageSwitchingPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageSwitchingPropertiesGeneralTabPage));

            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.rdoValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoBit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoTextID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnTriggerDevice = new DevComponents.DotNetBar.ButtonX();
            this.txtTriggerDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDisplayMessage = new DevComponents.DotNetBar.LabelX();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // txtPartName
            // 
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(249, 21);
            this.txtPartName.TabIndex = 2;
            // 
            // rdoValue
            // 
            this.rdoValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoValue.Location = new System.Drawing.Point(150, 38);
            this.rdoValue.Name = "rdoValue";
            this.rdoValue.Size = new System.Drawing.Size(250, 17);
            this.rdoValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rdoValue.TabIndex = 4;
            this.rdoValue.TabStop = false;
            this.rdoValue.Tag = "TXT=WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_GENERAL_VALUE_RADIO_50";
            this.rdoValue.Text = "Specify by &Msg Number";
            // 
            // rdoBit
            // 
            this.rdoBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoBit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoBit.Location = new System.Drawing.Point(150, 60);
            this.rdoBit.Name = "rdoBit";
            this.rdoBit.Size = new System.Drawing.Size(250, 17);
            this.rdoBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rdoBit.TabIndex = 5;
            this.rdoBit.TabStop = false;
            this.rdoBit.Tag = "TXT=WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_GENERAL_BIT_RADIO_50";
            this.rdoBit.Text = "Specify by &Bit Number";
            // 
            // rdoTextID
            // 
            this.rdoTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoTextID.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoTextID.Location = new System.Drawing.Point(150, 83);
            this.rdoTextID.Name = "rdoTextID";
            this.rdoTextID.Size = new System.Drawing.Size(250, 17);
            this.rdoTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rdoTextID.TabIndex = 6;
            this.rdoTextID.TabStop = false;
            this.rdoTextID.Tag = "TXT=WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_GENERAL_TEXTMANAGER";
            this.rdoTextID.Text = "Specify by &Text ID";
            // 
            // btnTriggerDevice
            // 
            this.btnTriggerDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTriggerDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTriggerDevice.Location = new System.Drawing.Point(349, 107);
            this.btnTriggerDevice.Name = "btnTriggerDevice";
            this.btnTriggerDevice.Size = new System.Drawing.Size(20, 21);
            this.btnTriggerDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnTriggerDevice.TabIndex = 8;
            this.btnTriggerDevice.Text = "...";
            this.btnTriggerDevice.ThemeAware = true;
            // 
            // txtTriggerDevice
            // 
            this.txtTriggerDevice.Border.Class = "TextBoxBorder";
            this.txtTriggerDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTriggerDevice.Location = new System.Drawing.Point(150, 106);
            this.txtTriggerDevice.Name = "txtTriggerDevice";
            this.txtTriggerDevice.Size = new System.Drawing.Size(200, 21);
            this.txtTriggerDevice.TabIndex = 7;
            // 
            // lblDisplayMessage
            // 
            this.lblDisplayMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblDisplayMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayMessage.Location = new System.Drawing.Point(8, 38);
            this.lblDisplayMessage.Name = "lblTriggerDevice";
            this.lblDisplayMessage.Size = new System.Drawing.Size(140, 19);
            this.lblDisplayMessage.TabIndex = 3;
            this.lblDisplayMessage.Tag = "TXT=WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_GENERAL_DISPLAY_MESSAGE";
            this.lblDisplayMessage.Text = "Message to Display:";
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(92, 19);
            this.partNameLbl.TabIndex = 1;
            this.partNameLbl.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // MessageSwitchingPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTriggerDevice);
            this.Controls.Add(this.partNameLbl);
            this.Controls.Add(this.btnTriggerDevice);
            this.Controls.Add(this.lblDisplayMessage);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.rdoValue);
            this.Controls.Add(this.rdoBit);
            this.Controls.Add(this.rdoTextID);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MessageSwitchingPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(500, 144);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
