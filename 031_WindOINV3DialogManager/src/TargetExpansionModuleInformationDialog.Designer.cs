using DevComponents.DotNetBar;
using static WindOINV3.CDC.Helper;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;


namespace WindOINV3.DialogManager
{
    public partial class TargetExpansionModuleInformationDialog : Form
    {
        private IContainer components = null;

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public DevComponents.DotNetBar.ButtonX btnOK;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Panel panelSlot1;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblVersion1;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblType1;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblTypeNumber1;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Panel panelSlot2;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblVersion2;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblType2;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblTypeNumber2;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Panel panelSlot3;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblVersion3;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblType3;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblTypeNumber3;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public Panel panelSlot4;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblVersion4;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblType4;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblTypeNumber4; 


		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblSlot4;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblSlot3;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblSlot2;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblSlot1;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblUse1;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblUse2;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblUse3;

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public LabelX lblUse4;

		public LabelX txtTypeNumber1;
		public LabelX txtVersion2;
		public LabelX txtType2;
		public LabelX txtTypeNumber2;
		public LabelX txtVersion3;
		public LabelX txtType3;
		public LabelX txtTypeNumber3;
		public LabelX txtVersion4;
		public LabelX txtType4;
		public LabelX txtTypeNumber4;
		public LabelX txtType1;
		public LabelX txtVersion1;

		public TargetExpansionModuleInformationDialog()
        {
            InitializeComponent();

            this.HelpButtonClicked += new CancelEventHandler(HelpBtnClicked.Invoke);
        }

        // Function: ProcessCmdKey
        // The main user entry event is the key-pressed
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            bool eventProcessed = true;
            if (keyData == Keys.F1)
            {
                HelpBtnClicked.Invoke(this, null);
            }
            else
            {
                eventProcessed = base.ProcessCmdKey(ref msg, keyData);
            }
            return eventProcessed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.btnOK = new ButtonX();
			this.panelSlot1 = new Panel();
			this.txtVersion1 = new LabelX();
			this.txtType1 = new LabelX();
			this.txtTypeNumber1 = new LabelX();
			this.lblVersion1 = new LabelX();
			this.lblType1 = new LabelX();
			this.lblTypeNumber1 = new LabelX();
			this.panelSlot2 = new Panel();
			this.txtVersion2 = new LabelX();
			this.txtType2 = new LabelX();
			this.txtTypeNumber2 = new LabelX();
			this.lblVersion2 = new LabelX();
			this.lblType2 = new LabelX();
			this.lblTypeNumber2 = new LabelX();
			this.panelSlot3 = new Panel();
			this.txtVersion3 = new LabelX();
			this.txtType3 = new LabelX();
			this.txtTypeNumber3 = new LabelX();
			this.lblVersion3 = new LabelX();
			this.lblType3 = new LabelX();
			this.lblTypeNumber3 = new LabelX();
			this.panelSlot4 = new Panel();
			this.txtVersion4 = new LabelX();
			this.txtType4 = new LabelX();
			this.txtTypeNumber4 = new LabelX();
			this.lblVersion4 = new LabelX();
			this.lblType4 = new LabelX();
			this.lblTypeNumber4 = new LabelX();
			this.lblSlot4 = new LabelX();
			this.lblSlot3 = new LabelX();
			this.lblSlot2 = new LabelX();
			this.lblSlot1 = new LabelX();
			this.lblUse1 = new LabelX();
			this.lblUse2 = new LabelX();
			this.lblUse3 = new LabelX();
			this.lblUse4 = new LabelX();
			this.panelSlot1.SuspendLayout();
			this.panelSlot2.SuspendLayout();
			this.panelSlot3.SuspendLayout();
			this.panelSlot4.SuspendLayout();
			this.SuspendLayout();
			this.btnOK.AccessibleRole = AccessibleRole.PushButton;
			this.btnOK.ColorTable = eButtonColor.Office2007WithBackground;
			this.btnOK.Location = new Point(315, 412);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Style = eDotNetBarStyle.Office2007;
			this.btnOK.TabIndex = 12;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			this.panelSlot1.Controls.Add(this.txtVersion1);
			this.panelSlot1.Controls.Add(this.txtType1);
			this.panelSlot1.Controls.Add(this.txtTypeNumber1);
			this.panelSlot1.Controls.Add(this.lblVersion1);
			this.panelSlot1.Controls.Add(this.lblType1);
			this.panelSlot1.Controls.Add(this.lblTypeNumber1);
			this.panelSlot1.Location = new Point(28, 37);
			this.panelSlot1.Name = "panelSlot1";
			this.panelSlot1.Size = new Size(367, 69);
			this.panelSlot1.TabIndex = 2;
			this.txtVersion1.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtVersion1.Location = new Point(104, 50);
			this.txtVersion1.Name = "txtVersion1";
			this.txtVersion1.Size = new Size(263, 19);
			this.txtVersion1.TabIndex = 6;
			this.txtVersion1.Tag = "";
			this.txtType1.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtType1.Location = new Point(104, 25);
			this.txtType1.Name = "txtType1";
			this.txtType1.Size = new Size(263, 19);
			this.txtType1.TabIndex = 5;
			this.txtType1.Tag = "";
			this.txtTypeNumber1.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtTypeNumber1.Location = new Point(104, 0);
			this.txtTypeNumber1.Name = "txtTypeNumber1";
			this.txtTypeNumber1.Size = new Size(263, 19);
			this.txtTypeNumber1.TabIndex = 1;
			this.txtTypeNumber1.Tag = "";
			this.lblVersion1.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblVersion1.Location = new Point(0, 50);
			this.lblVersion1.Name = "lblVersion1";
			this.lblVersion1.Size = new Size(98, 19);
			this.lblVersion1.TabIndex = 4;
			this.lblVersion1.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_VERSION_50";
			this.lblVersion1.Text = "Version:";
			this.lblType1.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblType1.Location = new Point(0, 25);
			this.lblType1.Name = "lblType1";
			this.lblType1.Size = new Size(98, 19);
			this.lblType1.TabIndex = 2;
			this.lblType1.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_TYPE_50";
			this.lblType1.Text = "Type:";
			this.lblTypeNumber1.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblTypeNumber1.Location = new Point(0, 0);
			this.lblTypeNumber1.Name = "lblTypeNumber1";
			this.lblTypeNumber1.Size = new Size(98, 19);
			this.lblTypeNumber1.TabIndex = 0;
			this.lblTypeNumber1.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_PART_NUMBER_50";
			this.lblTypeNumber1.Text = "Type Number:";
			this.panelSlot2.Controls.Add(this.txtVersion2);
			this.panelSlot2.Controls.Add(this.txtType2);
			this.panelSlot2.Controls.Add(this.txtTypeNumber2);
			this.panelSlot2.Controls.Add(this.lblVersion2);
			this.panelSlot2.Controls.Add(this.lblType2);
			this.panelSlot2.Controls.Add(this.lblTypeNumber2);
			this.panelSlot2.Location = new Point(28, 137);
			this.panelSlot2.Name = "panelSlot2";
			this.panelSlot2.Size = new Size(367, 69);
			this.panelSlot2.TabIndex = 5;
			this.txtVersion2.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtVersion2.Location = new Point(104, 50);
			this.txtVersion2.Name = "txtVersion2";
			this.txtVersion2.Size = new Size(263, 19);
			this.txtVersion2.TabIndex = 5;
			this.txtVersion2.Tag = "";
			this.txtType2.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtType2.Location = new Point(104, 25);
			this.txtType2.Name = "txtType2";
			this.txtType2.Size = new Size(263, 19);
			this.txtType2.TabIndex = 3;
			this.txtType2.Tag = "";
			this.txtTypeNumber2.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtTypeNumber2.Location = new Point(104, 0);
			this.txtTypeNumber2.Name = "txtTypeNumber2";
			this.txtTypeNumber2.Size = new Size(263, 19);
			this.txtTypeNumber2.TabIndex = 1;
			this.txtTypeNumber2.Tag = "";
			this.lblVersion2.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblVersion2.Location = new Point(0, 50);
			this.lblVersion2.Name = "lblVersion2";
			this.lblVersion2.Size = new Size(98, 19);
			this.lblVersion2.TabIndex = 4;
			this.lblVersion2.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_VERSION_50";
			this.lblVersion2.Text = "Version:";
			this.lblType2.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblType2.Location = new Point(0, 25);
			this.lblType2.Name = "lblType2";
			this.lblType2.Size = new Size(98, 19);
			this.lblType2.TabIndex = 2;
			this.lblType2.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_TYPE_50";
			this.lblType2.Text = "Type:";
			this.lblTypeNumber2.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblTypeNumber2.Location = new Point(0, 0);
			this.lblTypeNumber2.Name = "lblTypeNumber2";
			this.lblTypeNumber2.Size = new Size(98, 19);
			this.lblTypeNumber2.TabIndex = 0;
			this.lblTypeNumber2.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_PART_NUMBER_50";
			this.lblTypeNumber2.Text = "Type Number:";
			this.panelSlot3.Controls.Add(this.txtVersion3);
			this.panelSlot3.Controls.Add(this.txtType3);
			this.panelSlot3.Controls.Add(this.txtTypeNumber3);
			this.panelSlot3.Controls.Add(this.lblVersion3);
			this.panelSlot3.Controls.Add(this.lblType3);
			this.panelSlot3.Controls.Add(this.lblTypeNumber3);
			this.panelSlot3.Location = new Point(28, 237);
			this.panelSlot3.Name = "panelSlot3";
			this.panelSlot3.Size = new Size(367, 69);
			this.panelSlot3.TabIndex = 8;
			this.txtVersion3.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtVersion3.Location = new Point(104, 50);
			this.txtVersion3.Name = "txtVersion3";
			this.txtVersion3.Size = new Size(263, 19);
			this.txtVersion3.TabIndex = 5;
			this.txtVersion3.Tag = "";
			this.txtType3.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtType3.Location = new Point(104, 25);
			this.txtType3.Name = "txtType3";
			this.txtType3.Size = new Size(263, 19);
			this.txtType3.TabIndex = 3;
			this.txtType3.Tag = "";
			this.txtTypeNumber3.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtTypeNumber3.Location = new Point(104, 0);
			this.txtTypeNumber3.Name = "txtTypeNumber3";
			this.txtTypeNumber3.Size = new Size(263, 19);
			this.txtTypeNumber3.TabIndex = 1;
			this.txtTypeNumber3.Tag = "";
			this.lblVersion3.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblVersion3.Location = new Point(0, 50);
			this.lblVersion3.Name = "lblVersion3";
			this.lblVersion3.Size = new Size(98, 19);
			this.lblVersion3.TabIndex = 4;
			this.lblVersion3.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_VERSION_50";
			this.lblVersion3.Text = "Version:";
			this.lblType3.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblType3.Location = new Point(0, 25);
			this.lblType3.Name = "lblType3";
			this.lblType3.Size = new Size(98, 19);
			this.lblType3.TabIndex = 2;
			this.lblType3.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_TYPE_50";
			this.lblType3.Text = "Type:";
			this.lblTypeNumber3.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblTypeNumber3.Location = new Point(0, 0);
			this.lblTypeNumber3.Name = "lblTypeNumber3";
			this.lblTypeNumber3.Size = new Size(98, 19);
			this.lblTypeNumber3.TabIndex = 0;
			this.lblTypeNumber3.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_PART_NUMBER_50";
			this.lblTypeNumber3.Text = "Type Number:";
			this.panelSlot4.Controls.Add(this.txtVersion4);
			this.panelSlot4.Controls.Add(this.txtType4);
			this.panelSlot4.Controls.Add(this.txtTypeNumber4);
			this.panelSlot4.Controls.Add(this.lblVersion4);
			this.panelSlot4.Controls.Add(this.lblType4);
			this.panelSlot4.Controls.Add(this.lblTypeNumber4);
			this.panelSlot4.Location = new Point(28, 337);
			this.panelSlot4.Name = "panelSlot4";
			this.panelSlot4.Size = new Size(367, 69);
			this.panelSlot4.TabIndex = 11;
			this.txtVersion4.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtVersion4.Location = new Point(104, 50);
			this.txtVersion4.Name = "txtVersion4";
			this.txtVersion4.Size = new Size(263, 19);
			this.txtVersion4.TabIndex = 5;
			this.txtVersion4.Tag = "";
			this.txtType4.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtType4.Location = new Point(104, 25);
			this.txtType4.Name = "txtType4";
			this.txtType4.Size = new Size(263, 19);
			this.txtType4.TabIndex = 3;
			this.txtType4.Tag = "";
			this.txtTypeNumber4.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtTypeNumber4.Location = new Point(104, 0);
			this.txtTypeNumber4.Name = "txtTypeNumber4";
			this.txtTypeNumber4.Size = new Size(263, 19);
			this.txtTypeNumber4.TabIndex = 1;
			this.txtTypeNumber4.Tag = "";
			this.lblVersion4.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblVersion4.Location = new Point(0, 50);
			this.lblVersion4.Name = "lblVersion4";
			this.lblVersion4.Size = new Size(98, 19);
			this.lblVersion4.TabIndex = 4;
			this.lblVersion4.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_VERSION_50";
			this.lblVersion4.Text = "Version:";
			this.lblType4.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblType4.Location = new Point(0, 25);
			this.lblType4.Name = "lblType4";
			this.lblType4.Size = new Size(98, 19);
			this.lblType4.TabIndex = 2;
			this.lblType4.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_TYPE_50";
			this.lblType4.Text = "Type:";
			this.lblTypeNumber4.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblTypeNumber4.Location = new Point(0, 0);
			this.lblTypeNumber4.Name = "lblTypeNumber4";
			this.lblTypeNumber4.Size = new Size(98, 19);
			this.lblTypeNumber4.TabIndex = 0;
			this.lblTypeNumber4.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_PART_NUMBER_50";
			this.lblTypeNumber4.Text = "Part Number:";
			this.lblSlot4.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblSlot4.Location = new Point(12, 312);
			this.lblSlot4.Name = "lblSlot4";
			this.lblSlot4.Size = new Size(63, 19);
			this.lblSlot4.TabIndex = 9;
			this.lblSlot4.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_SLOT_50";
			this.lblSlot4.Text = "Slot4:";
			this.lblSlot3.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblSlot3.Location = new Point(12, 212);
			this.lblSlot3.Name = "lblSlot3";
			this.lblSlot3.Size = new Size(63, 19);
			this.lblSlot3.TabIndex = 6;
			this.lblSlot3.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_SLOT_50";
			this.lblSlot3.Text = "Slot3:";
			this.lblSlot2.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblSlot2.Location = new Point(12, 112);
			this.lblSlot2.Name = "lblSlot2";
			this.lblSlot2.Size = new Size(63, 19);
			this.lblSlot2.TabIndex = 3;
			this.lblSlot2.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_SLOT_50";
			this.lblSlot2.Text = "Slot2:";
			this.lblSlot1.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblSlot1.Location = new Point(12, 12);
			this.lblSlot1.Name = "lblSlot1";
			this.lblSlot1.Size = new Size(63, 19);
			this.lblSlot1.TabIndex = 0;
			this.lblSlot1.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_SLOT_50";
			this.lblSlot1.Text = "Slot1:";
			this.lblUse1.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblUse1.Location = new Point(81, 12);
			this.lblUse1.Name = "lblUse1";
			this.lblUse1.Size = new Size(127, 19);
			this.lblUse1.TabIndex = 1;
			this.lblUse1.Tag = "";
			this.lblUse2.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblUse2.Location = new Point(81, 112);
			this.lblUse2.Name = "lblUse2";
			this.lblUse2.Size = new Size(127, 19);
			this.lblUse2.TabIndex = 4;
			this.lblUse2.Tag = "";
			this.lblUse3.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblUse3.Location = new Point(81, 212);
			this.lblUse3.Name = "lblUse3";
			this.lblUse3.Size = new Size(127, 19);
			this.lblUse3.TabIndex = 7;
			this.lblUse3.Tag = "";
			this.lblUse4.BackgroundStyle.CornerType = eCornerType.Square;
			this.lblUse4.Location = new Point(81, 312);
			this.lblUse4.Name = "lblUse4";
			this.lblUse4.Size = new Size(127, 19);
			this.lblUse4.TabIndex = 10;
			this.lblUse4.Tag = "";
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(406, 444);
			this.Controls.Add(this.lblUse4);
			this.Controls.Add(this.lblUse3);
			this.Controls.Add(this.lblUse2);
			this.Controls.Add(this.lblUse1);
			this.Controls.Add(this.lblSlot1);
			this.Controls.Add(this.lblSlot2);
			this.Controls.Add(this.lblSlot3);
			this.Controls.Add(this.lblSlot4);
			this.Controls.Add(this.panelSlot4);
			this.Controls.Add(this.panelSlot3);
			this.Controls.Add(this.panelSlot2);
			this.Controls.Add(this.panelSlot1);
			this.Controls.Add(this.btnOK);
			this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TargetExpansionModuleInformationDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_EXPANSION_MODULE_INFO_TITLE_50";
			this.Text = "Target External Memory Device Information";
			this.panelSlot1.ResumeLayout(false);
			this.panelSlot2.ResumeLayout(false);
			this.panelSlot3.ResumeLayout(false);
			this.panelSlot4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
