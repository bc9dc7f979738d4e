/*
 * Lays out a settings page with a part-name box, a multiline message box, a text-manager checkbox,
 * and a bordered data panel holding a channel grid with Delete, Up and Down buttons. The
 * constructor builds and places the child controls once through InitializeComponent. Most controls
 * are public so the owning dialog can fill and read them. The text-ID input, its label and its
 * browse button start hidden, as does the word input.
 */
using WindOINV3.Common;
using WindOINV3.Global;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Resources;
using CommonClasses;
using Globals;
using WindOINV3.ProjectDB;
namespace WindOINV3.DialogManager
{
	public class MessageDisplayPropertiesGeneralTabPage : UserControl
	{
		#region C'TORS
		public MessageDisplayPropertiesGeneralTabPage()
		{
			InitializeComponent();
		}
		#endregion

		private DevComponents.DotNetBar.LabelX partNameLbl;
		public DevComponents.DotNetBar.ButtonX TextIdButtonX;
		public DevComponents.DotNetBar.LabelX lblMessage;
		private System.ComponentModel.IContainer components;
		public DevComponents.DotNetBar.Controls.GroupPanel DataGroupPanel;
		/// <summary>
		/// Range is 1 to 32000, starting at 1.
		/// </summary>
		public DevComponents.Editors.IntegerInput TextIDintegerinput;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkTextManager;
		public ButtonX btnUP;
		public ButtonX btnDelete;
		public ButtonX btnDown;
		public LabelX lblTextID;
		public DataGridView dgvChannel;
		/// <summary>
		/// Range is 1 to 64, starting at 1.
		/// </summary>
		public DevComponents.Editors.IntegerInput intipWord;
		/// <summary>
		/// Its MaxByteLength is set to 20 during layout.
		/// </summary>
		public WindOINV3.Global.WNVTextBoxControl txtPartName;
		public WindOINV3.Global.WNVTextBoxControl txtMessage;

		/// <summary>
		/// Disposes the designer container when called from code, then lets the base class dispose
		/// the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDisplayPropertiesGeneralTabPage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.lblTextID = new DevComponents.DotNetBar.LabelX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.TextIdButtonX = new DevComponents.DotNetBar.ButtonX();
            this.DataGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUP = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.chkTextManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.TextIDintegerinput = new DevComponents.Editors.IntegerInput();
            this.intipWord = new DevComponents.Editors.IntegerInput();
            this.txtMessage = new WindOINV3.Global.WNVTextBoxControl();
            this.txtPartName = new WindOINV3.Global.WNVTextBoxControl();
            this.DataGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextIDintegerinput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipWord)).BeginInit();
            this.SuspendLayout();
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(90, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";
            // 
            // lblTextID
            // 
            this.lblTextID.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextID.Location = new System.Drawing.Point(229, 39);
            this.lblTextID.Name = "lblTextID";
            this.lblTextID.Size = new System.Drawing.Size(87, 19);
            this.lblTextID.TabIndex = 4;
            this.lblTextID.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_TEXTID_LABEL_50";
            this.lblTextID.Text = "Te&xt ID:";
            this.lblTextID.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Location = new System.Drawing.Point(8, 61);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(90, 19);
            this.lblMessage.TabIndex = 7;
            this.lblMessage.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_MESSAGE_LABEL_50";
            this.lblMessage.Text = "Messa&ge";
            // 
            // TextIdButtonX
            // 
            this.TextIdButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.TextIdButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.TextIdButtonX.Location = new System.Drawing.Point(385, 38);
            this.TextIdButtonX.Name = "TextIdButtonX";
            this.TextIdButtonX.Size = new System.Drawing.Size(20, 21);
            this.TextIdButtonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.TextIdButtonX.TabIndex = 6;
            this.TextIdButtonX.Text = "...";
            this.TextIdButtonX.ThemeAware = true;
            this.TextIdButtonX.Visible = false;
            // 
            // DataGroupPanel
            // 
            this.DataGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.DataGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.DataGroupPanel.Controls.Add(this.dgvChannel);
            this.DataGroupPanel.Controls.Add(this.btnDown);
            this.DataGroupPanel.Controls.Add(this.btnUP);
            this.DataGroupPanel.Controls.Add(this.btnDelete);
            this.DataGroupPanel.DrawTitleBox = false;
            this.DataGroupPanel.Location = new System.Drawing.Point(106, 193);
            this.DataGroupPanel.Name = "DataGroupPanel";
            this.DataGroupPanel.Size = new System.Drawing.Size(412, 270);
            // 
            // 
            // 
            this.DataGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.DataGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.DataGroupPanel.Style.BackColorGradientAngle = 90;
            this.DataGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderBottomWidth = 1;
            this.DataGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.DataGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderLeftWidth = 1;
            this.DataGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderRightWidth = 1;
            this.DataGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DataGroupPanel.Style.BorderTopWidth = 1;
            this.DataGroupPanel.Style.CornerDiameter = 4;
            this.DataGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.DataGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.DataGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.DataGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.DataGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataGroupPanel.TabIndex = 9;
            this.DataGroupPanel.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_DATA_GROUPBOX_50";
            this.DataGroupPanel.Text = "Data";
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.EnableHeadersVisualStyles = false;
            this.dgvChannel.Location = new System.Drawing.Point(16, 6);
            this.dgvChannel.MultiSelect = false;
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(370, 192);
            this.dgvChannel.TabIndex = 0;
            this.dgvChannel.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellContentClick);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDown.Location = new System.Drawing.Point(286, 204);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(100, 24);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDown.TabIndex = 3;
            this.btnDown.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_DOWN_BUTTON_50";
            this.btnDown.Text = "Do&wn";
            this.btnDown.ThemeAware = true;
            // 
            // btnUP
            // 
            this.btnUP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUP.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUP.Location = new System.Drawing.Point(180, 204);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(100, 24);
            this.btnUP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUP.TabIndex = 2;
            this.btnUP.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_UP_BUTTON_50";
            this.btnUP.Text = "&Up";
            this.btnUP.ThemeAware = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(74, 204);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_DELETE_BUTTON_50";
            this.btnDelete.Text = "&Delete";
            this.btnDelete.ThemeAware = true;
            // 
            // chkTextManager
            // 
            // 
            // 
            // 
            this.chkTextManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTextManager.Location = new System.Drawing.Point(8, 39);
            this.chkTextManager.Name = "chkTextManager";
            this.chkTextManager.Size = new System.Drawing.Size(215, 19);
            this.chkTextManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTextManager.TabIndex = 3;
            this.chkTextManager.Tag = "TXT=WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_GENERAL_TEXTMANAGER_CHECKBOX_NAME_" +
    "LABEL_50";
            this.chkTextManager.Text = "&Use Text Manager";
            // 
            // TextIDintegerinput
            // 
            // 
            // 
            // 
            this.TextIDintegerinput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.TextIDintegerinput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TextIDintegerinput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.TextIDintegerinput.Location = new System.Drawing.Point(316, 38);
            this.TextIDintegerinput.MaxValue = 32000;
            this.TextIDintegerinput.MinValue = 1;
            this.TextIDintegerinput.Name = "TextIDintegerinput";
            this.TextIDintegerinput.ShowUpDown = true;
            this.TextIDintegerinput.Size = new System.Drawing.Size(70, 21);
            this.TextIDintegerinput.TabIndex = 5;
            this.TextIDintegerinput.Value = 1;
            this.TextIDintegerinput.Visible = false;
            // 
            // intipWord
            // 
            // 
            // 
            // 
            this.intipWord.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intipWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intipWord.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intipWord.Location = new System.Drawing.Point(371, 11);
            this.intipWord.MaxValue = 64;
            this.intipWord.MinValue = 1;
            this.intipWord.Name = "intipWord";
            this.intipWord.ShowUpDown = true;
            this.intipWord.Size = new System.Drawing.Size(80, 21);
            this.intipWord.TabIndex = 2;
            this.intipWord.Value = 1;
            this.intipWord.Visible = false;
            // 
            // txtMessage
            // 
            this.txtMessage.AcceptsReturn = true;
            this.txtMessage.AcceptsTab = true;
            // 
            // 
            // 
            this.txtMessage.Border.Class = "TextBoxBorder";
            this.txtMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMessage.Location = new System.Drawing.Point(106, 65);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(412, 122);
            this.txtMessage.TabIndex = 8;
            // 
            // txtPartName
            // 
            // 
            // 
            // 
            this.txtPartName.Border.Class = "TextBoxBorder";
            this.txtPartName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPartName.Location = new System.Drawing.Point(106, 11);
            this.txtPartName.MaxByteLength = ((uint)(20u));
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new System.Drawing.Size(249, 21);
            this.txtPartName.TabIndex = 1;
            // 
            // MessageDisplayPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TextIDintegerinput);
            this.Controls.Add(this.intipWord);
            this.Controls.Add(this.chkTextManager);
            this.Controls.Add(this.DataGroupPanel);
            this.Controls.Add(this.TextIdButtonX);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblTextID);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MessageDisplayPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(534, 480);
            this.DataGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextIDintegerinput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intipWord)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        private void dgvChannel_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
	}
}
