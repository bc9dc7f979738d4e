using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
    public class AlarmLogDisplayLevelEditDialog : Form
    {
        private System.ComponentModel.IContainer components;

        public AlarmLogDisplayLevelEditDialog()
        {
            InitializeComponent();
            this.HelpButtonClicked += new CancelEventHandler(CDC.Helper.HelpBtnClicked);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bRC = true;

            if (keyData == Keys.F1)
            {
                CDC.Helper.HelpBtnClicked(this, null);
            }
            else
            {
                bRC = base.ProcessCmdKey(ref msg, keyData);
            }

            return (bRC);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblLevel = new LabelX();
            chkDisplay = new CheckBoxX();
            lblOccurred = new LabelX();
            lblLine1 = new System.Windows.Forms.Label();
            lblAlarmOcc = new LabelX();
            rbOccFlashN = new CheckBoxX();
            rbOccFlashY = new CheckBoxX();
            lblOccFlash = new LabelX();
            palLevelColor = new System.Windows.Forms.TableLayoutPanel();
            lblOccBackColor = new LabelX();
            lblOccTxtColor = new LabelX();
            clrOccText = new CustomColorPicker();
            clrOccBackGround = new CustomColorPicker();
            rbRecFlashN = new CheckBoxX();
            rbRecFlashY = new CheckBoxX();
            lblRecFlash = new LabelX();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblRecBackColor = new LabelX();
            lblRecTxtColor = new LabelX();
            clrRecText = new CustomColorPicker();
            clrRecBackGround = new CustomColorPicker();
            lblAlarmRec = new LabelX();
            lblRecover = new LabelX();
            label1 = new System.Windows.Forms.Label();
            rbConFlashN = new CheckBoxX();
            rbConFlashY = new CheckBoxX();
            lblConFlash = new LabelX();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            lblConBackColor = new LabelX();
            lblConTxtColor = new LabelX();
            clrConText = new CustomColorPicker();
            clrConBackGround = new CustomColorPicker();
            lblAlarmCon = new LabelX();
            lblConfirm = new LabelX();
            label2 = new System.Windows.Forms.Label();
            btnOK = new ButtonX();
            btnCancel = new ButtonX();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();

            palLevelColor.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLevel
            // 
            this.lblLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLevel.Location = new System.Drawing.Point(12, 12);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(305, 19);
            this.lblLevel.TabIndex = 0;
            this.lblLevel.Text = "labelX1";
            // 
            // chkDisplay
            // 
            this.chkDisplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkDisplay.Location = new System.Drawing.Point(28, 37);
            this.chkDisplay.Name = "chkDisplay";
            this.chkDisplay.Size = new System.Drawing.Size(100, 16);
            this.chkDisplay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkDisplay.TabIndex = 1;
            this.chkDisplay.Tag = "TXT=WNV_FORMATTAB_EDIT_DISPLAY_50";
            this.chkDisplay.Text = "Display";
            // 
            // lblOccurred
            // 
            this.lblOccurred.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOccurred.Location = new System.Drawing.Point(28, 59);
            this.lblOccurred.Name = "lblOccurred";
            this.lblOccurred.Size = new System.Drawing.Size(61, 19);
            this.lblOccurred.TabIndex = 2;
            this.lblOccurred.Tag = "TXT=WNV_COMMON_FORMATTAB_OCCURREDCOLOR_CELL_50";
            this.lblOccurred.Text = "Occurred";
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(90, 68);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(288, 1);
            this.lblLine1.TabIndex = 3;
            this.lblLine1.Text = "Line1";
            // 
            // lblAlarmOcc
            // 
            this.lblAlarmOcc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlarmOcc.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAlarmOcc.Location = new System.Drawing.Point(89, 98);
            this.lblAlarmOcc.Name = "lblAlarmOcc";
            this.lblAlarmOcc.Size = new System.Drawing.Size(70, 19);
            this.lblAlarmOcc.TabIndex = 4;
            this.lblAlarmOcc.Tag = "TXT=WNV_ALARMDISPLAY_EDIT_ALARM_50";
            this.lblAlarmOcc.Text = "Alarm";
            this.lblAlarmOcc.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // rbOccFlashN
            // 
            this.rbOccFlashN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOccFlashN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOccFlashN.Location = new System.Drawing.Point(3, 23);
            this.rbOccFlashN.Name = "rbOccFlashN";
            this.rbOccFlashN.Size = new System.Drawing.Size(90, 17);
            this.rbOccFlashN.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rbOccFlashN.TabIndex = 1;
            this.rbOccFlashN.TabStop = false;
            this.rbOccFlashN.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_NO_50";
            this.rbOccFlashN.Text = "No";
            // 
            // rbOccFlashY
            // 
            this.rbOccFlashY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOccFlashY.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbOccFlashY.Location = new System.Drawing.Point(3, 0);
            this.rbOccFlashY.Name = "rbOccFlashY";
            this.rbOccFlashY.Size = new System.Drawing.Size(90, 17);
            this.rbOccFlashY.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rbOccFlashY.TabIndex = 0;
            this.rbOccFlashY.TabStop = false;
            this.rbOccFlashY.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_YES_50";
            this.rbOccFlashY.Text = "Yes";
            // 
            // lblOccFlash
            // 
            this.lblOccFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOccFlash.Location = new System.Drawing.Point(174, 140);
            this.lblOccFlash.Name = "lblOccFlash";
            this.lblOccFlash.Size = new System.Drawing.Size(90, 21);
            this.lblOccFlash.TabIndex = 6;
            this.lblOccFlash.Tag = "TXT=WNV_COMMON_FORMATTAB_FLASH_LABEL_50";
            this.lblOccFlash.Text = "Flash:";
            // 
            // palLevelColor
            // 
            this.palLevelColor.BackColor = System.Drawing.Color.Transparent;
            this.palLevelColor.ColumnCount = 2;
            this.palLevelColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.palLevelColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.palLevelColor.Controls.Add(this.lblOccBackColor, 0, 1);
            this.palLevelColor.Controls.Add(this.lblOccTxtColor, 0, 0);
            this.palLevelColor.Controls.Add(this.clrOccText, 1, 0);
            this.palLevelColor.Controls.Add(this.clrOccBackGround, 1, 1);
            this.palLevelColor.Location = new System.Drawing.Point(171, 81);
            this.palLevelColor.Name = "palLevelColor";
            this.palLevelColor.RowCount = 2;
            this.palLevelColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.12281F));
            this.palLevelColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.87719F));
            this.palLevelColor.Size = new System.Drawing.Size(207, 57);
            this.palLevelColor.TabIndex = 5;
            // 
            // lblOccBackColor
            // 
            this.lblOccBackColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOccBackColor.Location = new System.Drawing.Point(3, 31);
            this.lblOccBackColor.Name = "lblOccBackColor";
            this.lblOccBackColor.Size = new System.Drawing.Size(99, 19);
            this.lblOccBackColor.TabIndex = 2;
            this.lblOccBackColor.Tag = "TXT=WNV_SCREEN_PROPERTY_BCK_CLR_50";
            this.lblOccBackColor.Text = "Back Color:";
            // 
            // lblOccTxtColor
            // 
            this.lblOccTxtColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOccTxtColor.Location = new System.Drawing.Point(3, 3);
            this.lblOccTxtColor.Name = "lblOccTxtColor";
            this.lblOccTxtColor.Size = new System.Drawing.Size(99, 19);
            this.lblOccTxtColor.TabIndex = 1;
            this.lblOccTxtColor.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_COLOR_50";
            this.lblOccTxtColor.Text = "Text Color:";
            // 
            // clrOccText
            // 
            this.clrOccText.Location = new System.Drawing.Point(108, 3);
            this.clrOccText.Name = "clrOccText";
            this.clrOccText.SelectedColor = System.Drawing.Color.Empty;
            this.clrOccText.ShowNoneBtn = false;
            this.clrOccText.ShowTMCBtn = false;
            this.clrOccText.ShowTransparentBtn = false;
            this.clrOccText.Size = new System.Drawing.Size(89, 22);
            this.clrOccText.TabIndex = 1;
            // 
            // clrOccBackGround
            // 
            this.clrOccBackGround.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.clrOccBackGround.Location = new System.Drawing.Point(108, 31);
            this.clrOccBackGround.Name = "clrOccBackGround";
            this.clrOccBackGround.SelectedColor = System.Drawing.Color.Empty;
            this.clrOccBackGround.ShowNoneBtn = true;
            this.clrOccBackGround.ShowTMCBtn = false;
            this.clrOccBackGround.ShowTransparentBtn = false;
            this.clrOccBackGround.Size = new System.Drawing.Size(89, 22);
            this.clrOccBackGround.TabIndex = 3;
            // 
            // rbRecFlashN
            // 
            this.rbRecFlashN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRecFlashN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbRecFlashN.Location = new System.Drawing.Point(3, 23);
            this.rbRecFlashN.Name = "rbRecFlashN";
            this.rbRecFlashN.Size = new System.Drawing.Size(90, 17);
            this.rbRecFlashN.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rbRecFlashN.TabIndex = 1;
            this.rbRecFlashN.TabStop = false;
            this.rbRecFlashN.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_NO_50";
            this.rbRecFlashN.Text = "No";
            // 
            // rbRecFlashY
            // 
            this.rbRecFlashY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRecFlashY.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbRecFlashY.Location = new System.Drawing.Point(3, 0);
            this.rbRecFlashY.Name = "rbRecFlashY";
            this.rbRecFlashY.Size = new System.Drawing.Size(90, 17);
            this.rbRecFlashY.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rbRecFlashY.TabIndex = 0;
            this.rbRecFlashY.TabStop = false;
            this.rbRecFlashY.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_YES_50";
            this.rbRecFlashY.Text = "Yes";
            // 
            // lblRecFlash
            // 
            this.lblRecFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecFlash.Location = new System.Drawing.Point(174, 267);
            this.lblRecFlash.Name = "lblRecFlash";
            this.lblRecFlash.Size = new System.Drawing.Size(90, 21);
            this.lblRecFlash.TabIndex = 12;
            this.lblRecFlash.Tag = "TXT=WNV_COMMON_FORMATTAB_FLASH_LABEL_50";
            this.lblRecFlash.Text = "Flash:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tableLayoutPanel1.Controls.Add(this.lblRecBackColor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRecTxtColor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.clrRecText, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.clrRecBackGround, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(171, 208);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.12281F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.87719F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(207, 57);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // lblRecBackColor
            // 
            this.lblRecBackColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecBackColor.Location = new System.Drawing.Point(3, 31);
            this.lblRecBackColor.Name = "lblRecBackColor";
            this.lblRecBackColor.Size = new System.Drawing.Size(99, 19);
            this.lblRecBackColor.TabIndex = 3;
            this.lblRecBackColor.Tag = "TXT=WNV_SCREEN_PROPERTY_BCK_CLR_50";
            this.lblRecBackColor.Text = "Back Color:";
            // 
            // lblRecTxtColor
            // 
            this.lblRecTxtColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecTxtColor.Location = new System.Drawing.Point(3, 3);
            this.lblRecTxtColor.Name = "lblRecTxtColor";
            this.lblRecTxtColor.Size = new System.Drawing.Size(99, 19);
            this.lblRecTxtColor.TabIndex = 1;
            this.lblRecTxtColor.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_COLOR_50";
            this.lblRecTxtColor.Text = "Text Color:";
            // 
            // clrRecText
            // 
            this.clrRecText.Location = new System.Drawing.Point(108, 3);
            this.clrRecText.Name = "clrRecText";
            this.clrRecText.SelectedColor = System.Drawing.Color.Empty;
            this.clrRecText.ShowNoneBtn = false;
            this.clrRecText.ShowTMCBtn = false;
            this.clrRecText.ShowTransparentBtn = false;
            this.clrRecText.Size = new System.Drawing.Size(89, 22);
            this.clrRecText.TabIndex = 2;
            // 
            // clrRecBackGround
            // 
            this.clrRecBackGround.Location = new System.Drawing.Point(108, 31);
            this.clrRecBackGround.Name = "clrRecBackGround";
            this.clrRecBackGround.SelectedColor = System.Drawing.Color.Empty;
            this.clrRecBackGround.ShowNoneBtn = true;
            this.clrRecBackGround.ShowTMCBtn = false;
            this.clrRecBackGround.ShowTransparentBtn = false;
            this.clrRecBackGround.Size = new System.Drawing.Size(89, 22);
            this.clrRecBackGround.TabIndex = 4;
            // 
            // lblAlarmRec
            // 
            this.lblAlarmRec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlarmRec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAlarmRec.Location = new System.Drawing.Point(89, 226);
            this.lblAlarmRec.Name = "lblAlarmRec";
            this.lblAlarmRec.Size = new System.Drawing.Size(70, 19);
            this.lblAlarmRec.TabIndex = 10;
            this.lblAlarmRec.Tag = "TXT=WNV_ALARMDISPLAY_EDIT_ALARM_50";
            this.lblAlarmRec.Text = "Alarm";
            this.lblAlarmRec.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblRecover
            // 
            this.lblRecover.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecover.Location = new System.Drawing.Point(28, 186);
            this.lblRecover.Name = "lblRecover";
            this.lblRecover.Size = new System.Drawing.Size(61, 19);
            this.lblRecover.TabIndex = 8;
            this.lblRecover.Tag = "TXT=WNV_COMMON_FORMATTAB_RECOVEREDCOLOR_CELL_50";
            this.lblRecover.Text = "Recovered";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(90, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 1);
            this.label1.TabIndex = 9;
            this.label1.Text = "Line1";
            // 
            // rbConFlashN
            // 
            this.rbConFlashN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbConFlashN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbConFlashN.Location = new System.Drawing.Point(3, 23);
            this.rbConFlashN.Name = "rbConFlashN";
            this.rbConFlashN.Size = new System.Drawing.Size(90, 17);
            this.rbConFlashN.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rbConFlashN.TabIndex = 1;
            this.rbConFlashN.TabStop = false;
            this.rbConFlashN.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_NO_50";
            this.rbConFlashN.Text = "No";
            // 
            // rbConFlashY
            // 
            this.rbConFlashY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbConFlashY.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbConFlashY.Location = new System.Drawing.Point(3, 0);
            this.rbConFlashY.Name = "rbConFlashY";
            this.rbConFlashY.Size = new System.Drawing.Size(90, 17);
            this.rbConFlashY.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rbConFlashY.TabIndex = 0;
            this.rbConFlashY.TabStop = false;
            this.rbConFlashY.Tag = "TXT=WNV_ALARMDISPLAY_LEVEL_FLASH_YES_50";
            this.rbConFlashY.Text = "Yes";
            // 
            // lblConFlash
            // 
            this.lblConFlash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConFlash.Location = new System.Drawing.Point(174, 393);
            this.lblConFlash.Name = "lblConFlash";
            this.lblConFlash.Size = new System.Drawing.Size(90, 21);
            this.lblConFlash.TabIndex = 18;
            this.lblConFlash.Tag = "TXT=WNV_COMMON_FORMATTAB_FLASH_LABEL_50";
            this.lblConFlash.Text = "Flash:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tableLayoutPanel2.Controls.Add(this.lblConBackColor, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblConTxtColor, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.clrConText, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.clrConBackGround, 1, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(171, 335);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.12281F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.87719F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(207, 57);
            this.tableLayoutPanel2.TabIndex = 17;
            // 
            // lblConBackColor
            // 
            this.lblConBackColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConBackColor.Location = new System.Drawing.Point(3, 31);
            this.lblConBackColor.Name = "lblConBackColor";
            this.lblConBackColor.Size = new System.Drawing.Size(99, 19);
            this.lblConBackColor.TabIndex = 3;
            this.lblConBackColor.Tag = "TXT=WNV_SCREEN_PROPERTY_BCK_CLR_50";
            this.lblConBackColor.Text = "Back Color:";
            // 
            // lblConTxtColor
            // 
            this.lblConTxtColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConTxtColor.Location = new System.Drawing.Point(3, 3);
            this.lblConTxtColor.Name = "lblConTxtColor";
            this.lblConTxtColor.Size = new System.Drawing.Size(99, 19);
            this.lblConTxtColor.TabIndex = 1;
            this.lblConTxtColor.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_OFF_LBL_TEXT_COLOR_50";
            this.lblConTxtColor.Text = "Text Color:";
            // 
            // clrConText
            // 
            this.clrConText.Location = new System.Drawing.Point(108, 3);
            this.clrConText.Name = "clrConText";
            this.clrConText.SelectedColor = System.Drawing.Color.Empty;
            this.clrConText.ShowNoneBtn = false;
            this.clrConText.ShowTMCBtn = false;
            this.clrConText.ShowTransparentBtn = false;
            this.clrConText.Size = new System.Drawing.Size(89, 22);
            this.clrConText.TabIndex = 2;
            // 
            // clrConBackGround
            // 
            this.clrConBackGround.Location = new System.Drawing.Point(108, 31);
            this.clrConBackGround.Name = "clrConBackGround";
            this.clrConBackGround.SelectedColor = System.Drawing.Color.Empty;
            this.clrConBackGround.ShowNoneBtn = true;
            this.clrConBackGround.ShowTMCBtn = false;
            this.clrConBackGround.ShowTransparentBtn = false;
            this.clrConBackGround.Size = new System.Drawing.Size(89, 22);
            this.clrConBackGround.TabIndex = 4;
            // 
            // lblAlarmCon
            // 
            this.lblAlarmCon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlarmCon.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAlarmCon.Location = new System.Drawing.Point(89, 351);
            this.lblAlarmCon.Name = "lblAlarmCon";
            this.lblAlarmCon.Size = new System.Drawing.Size(70, 19);
            this.lblAlarmCon.TabIndex = 16;
            this.lblAlarmCon.Tag = "TXT=WNV_ALARMDISPLAY_EDIT_ALARM_50";
            this.lblAlarmCon.Text = "Alarm";
            this.lblAlarmCon.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConfirm.Location = new System.Drawing.Point(28, 313);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(61, 19);
            this.lblConfirm.TabIndex = 14;
            this.lblConfirm.Tag = "TXT=WNV_COMMON_FORMATTAB_CONFIRMEDCOLOR_CELL_50";
            this.lblConfirm.Text = "Confirmed";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(90, 323);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(288, 1);
            this.label2.TabIndex = 15;
            this.label2.Text = "Line1";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(211, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 20;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOccFlashY);
            this.panel1.Controls.Add(this.rbOccFlashN);
            this.panel1.Location = new System.Drawing.Point(272, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(106, 42);
            this.panel1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbRecFlashY);
            this.panel2.Controls.Add(this.rbRecFlashN);
            this.panel2.Location = new System.Drawing.Point(272, 267);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(106, 42);
            this.panel2.TabIndex = 13;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbConFlashY);
            this.panel3.Controls.Add(this.rbConFlashN);
            this.panel3.Location = new System.Drawing.Point(272, 394);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(106, 42);
            this.panel3.TabIndex = 19;
            // 
            // AlarmLogDisplayLevelEditDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(396, 484);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblConFlash);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.lblAlarmCon);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblRecFlash);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblAlarmRec);
            this.Controls.Add(this.lblRecover);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblOccFlash);
            this.Controls.Add(this.palLevelColor);
            this.Controls.Add(this.lblAlarmOcc);
            this.Controls.Add(this.lblOccurred);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.chkDisplay);
            this.Controls.Add(this.lblLevel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmLogDisplayLevelEditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_ALARMDISPLAY_EDIT_DIALOG_50";
            this.Text = "Edit";

            palLevelColor.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public LabelX lblLevel;
        public CheckBoxX chkDisplay;
        public LabelX lblOccurred;
        public System.Windows.Forms.Label lblLine1;
        public LabelX lblAlarmOcc;

        public LabelX lblOccFlash;

        public CheckBoxX rbOccFlashN;
        public CheckBoxX rbOccFlashY;
        public System.Windows.Forms.TableLayoutPanel palLevelColor;

        public LabelX lblOccBackColor;
        public LabelX lblOccTxtColor;

        public CheckBoxX rbRecFlashN;
        public CheckBoxX rbRecFlashY;
        public LabelX lblRecFlash;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public LabelX lblRecBackColor;
        public LabelX lblRecTxtColor;
        public LabelX lblAlarmRec;
        public LabelX lblRecover;
        public System.Windows.Forms.Label label1;
        public LabelX lblConFlash;
        public CheckBoxX rbConFlashN;
        public CheckBoxX rbConFlashY;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        public LabelX lblConBackColor;
        public LabelX lblConTxtColor;
        public LabelX lblAlarmCon;
        public LabelX lblConfirm;
        public System.Windows.Forms.Label label2;
        public ButtonX btnOK;
        public ButtonX btnCancel;

        public CustomColorPicker clrOccText;
        public CustomColorPicker clrOccBackGround;

        public CustomColorPicker clrRecText;
        public CustomColorPicker clrRecBackGround;

        public CustomColorPicker clrConText;
        public CustomColorPicker clrConBackGround;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
