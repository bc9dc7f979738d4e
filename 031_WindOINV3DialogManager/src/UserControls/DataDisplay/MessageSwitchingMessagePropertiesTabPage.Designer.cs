using System;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
	public class MessageSwitchingMessagePropertiesTabPage : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkTextManager;
		public DevComponents.DotNetBar.LabelX lblSettings;
		public DevComponents.DotNetBar.ButtonX btnDown;
		public DevComponents.DotNetBar.ButtonX btnUP;
		public DevComponents.DotNetBar.ButtonX btnRemove;
		public System.Windows.Forms.DataGridView dgvSettings;
		public WindOINV3.Global.WNVTextBoxControl txtMessage;
        public CustomColorPicker customColorPicker;
		
        public MessageSwitchingMessagePropertiesTabPage()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool retVal = true;

            if (keyData == (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton) && this.txtMessage.Focused) 
            {
                this.txtMessage.Paste(System.Environment.NewLine);
                this.txtMessage.Height += 16;
            }
            else
                retVal = base.ProcessCmdKey(ref msg, keyData);

            return retVal;
        }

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

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageSwitchingMessagePropertiesTabPage));

            this.chkTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSettings = new DevComponents.DotNetBar.LabelX();
            this.dgvSettings = new System.Windows.Forms.DataGridView();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUP = new DevComponents.DotNetBar.ButtonX();
            this.btnRemove = new DevComponents.DotNetBar.ButtonX();
            this.txtMessage = new WindOINV3.Global.WNVTextBoxControl();
            this.customColorPicker = new CustomColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // chkTextManager
            // 
            this.chkTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTextManager.Location = new System.Drawing.Point(8, 12);
            this.chkTextManager.Name = "chkTextManager";
            this.chkTextManager.Size = new System.Drawing.Size(202, 16);
            this.chkTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkTextManager.TabIndex = 0;
            this.chkTextManager.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_TEXTMANAGER_CHECKBOX_NAME_L" +
    "ABEL_50";
            this.chkTextManager.Text = "&Use Text Manager";
            // 
            // lblSettings
            // 
            this.lblSettings.BackColor = System.Drawing.SystemColors.Control;
            this.lblSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSettings.Location = new System.Drawing.Point(8, 34);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(113, 19);
            this.lblSettings.TabIndex = 1;
            this.lblSettings.Tag = "TXT=WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_PROPERTIES_MESSAGE_SETTING_LABEL_50";
            this.lblSettings.Text = "Se&ttings:";
            // 
            // dgvSettings
            // 
            this.dgvSettings.AllowUserToAddRows = false;
            this.dgvSettings.AllowUserToDeleteRows = false;
            this.dgvSettings.AllowUserToResizeRows = false;
            this.dgvSettings.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSettings.EnableHeadersVisualStyles = false;
            this.dgvSettings.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() {
                BackColor = System.Drawing.SystemColors.Control,
                SelectionBackColor = System.Drawing.SystemColors.Control,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.dgvSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettings.Location = new System.Drawing.Point(8, 56);
            this.dgvSettings.MultiSelect = false;
            this.dgvSettings.RowsDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSettings.AllowUserToResizeRows = true;
            this.dgvSettings.Name = "dgvSettings";
            this.dgvSettings.RowHeadersVisible = false;
            this.dgvSettings.Visible = true;
            this.dgvSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSettings.Size = new System.Drawing.Size(550, 267);
            this.dgvSettings.TabIndex = 2;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDown.Location = new System.Drawing.Point(459, 329);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(100, 25);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDown.TabIndex = 5;
            this.btnDown.Tag = "TXT=WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_DOWN_BUTTON_50";
            this.btnDown.Text = "D&own";
            this.btnDown.ThemeAware = true;
            // 
            // btnUP
            // 
            this.btnUP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUP.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUP.Location = new System.Drawing.Point(353, 329);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(100, 24);
            this.btnUP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnUP.TabIndex = 4;
            this.btnUP.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_UP_BUTTON_50";
            this.btnUP.Text = "&Up";
            this.btnUP.ThemeAware = true;
            // 
            // btnRemove
            // 
            this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemove.Location = new System.Drawing.Point(247, 329);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 24);
            this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Tag = "TXT=WNV_MESSAGESWITCHINGDISPLAY_REMOVE_BUTTON_50";
            this.btnRemove.Text = "Re&move";
            this.btnRemove.ThemeAware = true;
            // 
            // txtMessage
            // 
            this.txtMessage.AcceptsReturn = false;
            this.txtMessage.AcceptsTab = true;
            this.txtMessage.Border.Class = "TextBoxBorder";
            this.txtMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMessage.EnableTextEncoding = false;
            this.txtMessage.Location = new System.Drawing.Point(8, 329);
            this.txtMessage.MaxByteLength = ((uint)(0u));
            this.txtMessage.MaxLength = 6750;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(202, 61);
            this.txtMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtMessage.TabIndex = 16;
            this.txtMessage.TextEncoding = ((System.Text.Encoding)(resources.GetObject("txtMessage.TextEncoding")));
            this.txtMessage.Visible = false;
            // 
            // customColorPicker
            // 
            this.customColorPicker.Location = new System.Drawing.Point(231, 9);
            this.customColorPicker.Name = "customColorPicker";
            this.customColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.customColorPicker.ShowNoneBtn = false;
            this.customColorPicker.ShowTMCBtn = false;
            this.customColorPicker.ShowTransparentBtn = false;
            this.customColorPicker.Size = new System.Drawing.Size(95, 22);
            this.customColorPicker.TabIndex = 15;
            this.customColorPicker.Visible = false;
            // 
            // MessageSwitchingMessagePropertiesTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.customColorPicker);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUP);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.chkTextManager);
            this.Controls.Add(this.dgvSettings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MessageSwitchingMessagePropertiesTabPage";
            this.Size = new System.Drawing.Size(575, 391);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
