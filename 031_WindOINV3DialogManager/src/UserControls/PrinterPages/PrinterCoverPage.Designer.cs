using System;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.PrinterPages
{
    public class PrinterCoverPage : UserControl
    {
        private System.ComponentModel.IContainer components = null;

		public DevComponents.DotNetBar.LabelX lblScreenInfo;
		public DevComponents.DotNetBar.Controls.TextBoxX txtComment;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkComment;
		public DevComponents.DotNetBar.Controls.TextBoxX txtFAX;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkFAX;
		public DevComponents.DotNetBar.Controls.TextBoxX txtName;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkName;
		public DevComponents.DotNetBar.Controls.TextBoxX txtPhoneNo;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkPhoneNo;
		public WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox txtDepName;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDepartment;
		public WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox txtAddress;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkAddress;
        public WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox txtCompanyName;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkCompanyName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtVersionNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkVersionNo;
		public DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimePicker2;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDelivery;
        public DevComponents.DotNetBar.Controls.TextBoxX txtManagerNo;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkControlNo;
        public DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimePicker1;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkCreateDate;
        public WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox txtTilte;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkTitle;
		public DevComponents.DotNetBar.LabelX lblProgrammerInfo;
		public DevComponents.DotNetBar.LabelX lblSuppleInfo;

        #region Component Designer generated code

        public event EventHandler OnPressAltV;

        public PrinterCoverPage()
        {
            this.InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.V | Keys.Alt))
            {
                int vFocusIndex = this.chkVersionNo.TabIndex;
                foreach (Control vControl in this.Controls)
                {
                    if (vControl.Focused && vControl.TabIndex >= vFocusIndex)
                    {
                        this.OnPressAltV(this, null);
                        return true;
                    }
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblScreenInfo = new DevComponents.DotNetBar.LabelX();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkComment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtFAX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkFAX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPhoneNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkPhoneNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDepartment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCompanyName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtVersionNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkVersionNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dateTimePicker2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.chkDelivery = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtManagerNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkControlNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dateTimePicker1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.chkCreateDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTitle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblProgrammerInfo = new DevComponents.DotNetBar.LabelX();
            this.lblSuppleInfo = new DevComponents.DotNetBar.LabelX();
            this.txtDepName = new WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox();
            this.txtAddress = new WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox();
            this.txtCompanyName = new WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox();
            this.txtTilte = new WindOINV3.DialogManager.UserControls.PrinterPages.PrintCoverTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker1)).BeginInit();
            this.SuspendLayout();
            // lblScreenInfo
            this.lblScreenInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblScreenInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.lblScreenInfo.Name = "lblScreenInfo";
            this.lblScreenInfo.Size = new System.Drawing.Size(480, 19);
            this.lblScreenInfo.TabIndex = 0;
            this.lblScreenInfo.Tag = "TXT=WNV_PRINT_COVER_SCREENINFO_50";
            this.lblScreenInfo.Text = "Screen Info";
            // txtComment
            this.txtComment.AcceptsReturn = true;
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.Location = new System.Drawing.Point(131, 500);
            this.txtComment.MaxLength = 2147483647;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(326, 150);
            this.txtComment.TabIndex = 26;
            // chkComment
            this.chkComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkComment.Checked = true;
            this.chkComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkComment.CheckValue = "Y";
            this.chkComment.Location = new System.Drawing.Point(16, 500);
            this.chkComment.Name = "chkComment";
            this.chkComment.Size = new System.Drawing.Size(104, 16);
            this.chkComment.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkComment.TabIndex = 25;
            this.chkComment.Tag = "TXT=WNV_PRINT_COVER_COMMENT_50";
            this.chkComment.Text = "&Comment:";
            // txtFAX
            this.txtFAX.Border.Class = "TextBoxBorder";
            this.txtFAX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFAX.Location = new System.Drawing.Point(131, 448);
            this.txtFAX.MaxLength = 60;
            this.txtFAX.Name = "txtFAX";
            this.txtFAX.Size = new System.Drawing.Size(170, 21);
            this.txtFAX.TabIndex = 23;
            // chkFAX
            this.chkFAX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFAX.Checked = true;
            this.chkFAX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFAX.CheckValue = "Y";
            this.chkFAX.Location = new System.Drawing.Point(16, 450);
            this.chkFAX.Name = "chkFAX";
            this.chkFAX.Size = new System.Drawing.Size(104, 16);
            this.chkFAX.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkFAX.TabIndex = 22;
            this.chkFAX.Tag = "TXT=WNV_PRINT_COVER_FAX_50";
            this.chkFAX.Text = "&Fax:";
            // txtName
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(131, 394);
            this.txtName.MaxLength = 60;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(170, 21);
            this.txtName.TabIndex = 19;
            // chkName
            this.chkName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkName.Checked = true;
            this.chkName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkName.CheckValue = "Y";
            this.chkName.Location = new System.Drawing.Point(16, 396);
            this.chkName.Name = "chkName";
            this.chkName.Size = new System.Drawing.Size(115, 16);
            this.chkName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkName.TabIndex = 18;
            this.chkName.Tag = "TXT=WNV_PRINT_COVER_PROGRAMMER_50";
            this.chkName.Text = "Na&me:";
            // txtPhoneNo
            this.txtPhoneNo.Border.Class = "TextBoxBorder";
            this.txtPhoneNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPhoneNo.Location = new System.Drawing.Point(131, 421);
            this.txtPhoneNo.MaxLength = 60;
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(170, 21);
            this.txtPhoneNo.TabIndex = 21;
            // chkPhoneNo
            this.chkPhoneNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPhoneNo.Checked = true;
            this.chkPhoneNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPhoneNo.CheckValue = "Y";
            this.chkPhoneNo.Location = new System.Drawing.Point(16, 423);
            this.chkPhoneNo.Name = "chkPhoneNo";
            this.chkPhoneNo.Size = new System.Drawing.Size(104, 16);
            this.chkPhoneNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkPhoneNo.TabIndex = 20;
            this.chkPhoneNo.Tag = "TXT=WNV_PRINT_COVER_PHONENUMBER_50";
            this.chkPhoneNo.Text = "P&hone:";
            // chkDepartment
            this.chkDepartment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDepartment.Checked = true;
            this.chkDepartment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDepartment.CheckValue = "Y";
            this.chkDepartment.Location = new System.Drawing.Point(16, 340);
            this.chkDepartment.Name = "chkDepartment";
            this.chkDepartment.Size = new System.Drawing.Size(115, 16);
            this.chkDepartment.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkDepartment.TabIndex = 16;
            this.chkDepartment.Tag = "TXT=WNV_PRINT_COVER_DEPARTMENT_50";
            this.chkDepartment.Text = "D&epartment:";
            // chkAddress
            this.chkAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAddress.Checked = true;
            this.chkAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddress.CheckValue = "Y";
            this.chkAddress.Location = new System.Drawing.Point(16, 266);
            this.chkAddress.Name = "chkAddress";
            this.chkAddress.Size = new System.Drawing.Size(115, 16);
            this.chkAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAddress.TabIndex = 14;
            this.chkAddress.Tag = "TXT=WNV_PRINT_COVER_ADDRESS_50";
            this.chkAddress.Text = "&Address:";
            // chkCompanyName
            this.chkCompanyName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCompanyName.Checked = true;
            this.chkCompanyName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCompanyName.CheckValue = "Y";
            this.chkCompanyName.Location = new System.Drawing.Point(16, 212);
            this.chkCompanyName.Name = "chkCompanyName";
            this.chkCompanyName.Size = new System.Drawing.Size(115, 16);
            this.chkCompanyName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCompanyName.TabIndex = 12;
            this.chkCompanyName.Tag = "TXT=WNV_PRINT_COVER_COMPANY_50";
            this.chkCompanyName.Text = "Compan&y:";
            // txtVersionNo
            this.txtVersionNo.Border.Class = "TextBoxBorder";
            this.txtVersionNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtVersionNo.Location = new System.Drawing.Point(131, 160);
            this.txtVersionNo.MaxLength = 60;
            this.txtVersionNo.Name = "txtVersionNo";
            this.txtVersionNo.Size = new System.Drawing.Size(102, 21);
            this.txtVersionNo.TabIndex = 10;
            // chkVersionNo
            this.chkVersionNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkVersionNo.Checked = true;
            this.chkVersionNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVersionNo.CheckValue = "Y";
            this.chkVersionNo.Location = new System.Drawing.Point(16, 162);
            this.chkVersionNo.Name = "chkVersionNo";
            this.chkVersionNo.Size = new System.Drawing.Size(115, 16);
            this.chkVersionNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkVersionNo.TabIndex = 9;
            this.chkVersionNo.Tag = "TXT=WNV_PRINT_COVER_VERSIONNUMBER_50";
            this.chkVersionNo.Text = "&Version No.:";
            // dateTimePicker2
            this.dateTimePicker2.AllowEmptyState = false;
            this.dateTimePicker2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker2.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker2.IsPopupCalendarOpen = false;
            this.dateTimePicker2.Location = new System.Drawing.Point(131, 106);
            this.dateTimePicker2.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            this.dateTimePicker2.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker2.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker2.MonthCalendar.DisplayMonth = new DateTime(2017, 12, 1, 0, 0, 0, 0);
            this.dateTimePicker2.MonthCalendar.MarkedDates = new DateTime[0];
            this.dateTimePicker2.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            this.dateTimePicker2.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker2.MonthCalendar.WeeklyMarkedDays = new DayOfWeek[0];
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(102, 21);
            this.dateTimePicker2.TabIndex = 6;
            this.dateTimePicker2.Value = new DateTime(2017, 12, 25, 15, 45, 5, 135);
            // chkDelivery
            this.chkDelivery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDelivery.Checked = true;
            this.chkDelivery.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDelivery.CheckValue = "Y";
            this.chkDelivery.Location = new System.Drawing.Point(16, 108);
            this.chkDelivery.Name = "chkDelivery";
            this.chkDelivery.Size = new System.Drawing.Size(101, 16);
            this.chkDelivery.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkDelivery.TabIndex = 5;
            this.chkDelivery.Tag = "TXT=WNV_PRINT_COVER_DELIVERDATE_50";
            this.chkDelivery.Text = "&Delivered on:";
            // txtManagerNo
            this.txtManagerNo.Border.Class = "TextBoxBorder";
            this.txtManagerNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtManagerNo.Location = new System.Drawing.Point(131, 133);
            this.txtManagerNo.MaxLength = 60;
            this.txtManagerNo.Name = "txtManagerNo";
            this.txtManagerNo.Size = new System.Drawing.Size(102, 21);
            this.txtManagerNo.TabIndex = 8;
            // chkControlNo
            this.chkControlNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkControlNo.Checked = true;
            this.chkControlNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkControlNo.CheckValue = "Y";
            this.chkControlNo.Location = new System.Drawing.Point(16, 135);
            this.chkControlNo.Name = "chkControlNo";
            this.chkControlNo.Size = new System.Drawing.Size(123, 16);
            this.chkControlNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkControlNo.TabIndex = 7;
            this.chkControlNo.Tag = "TXT=WNV_PRINT_COVER_MANAGENUMBER_50";
            this.chkControlNo.Text = "Control &No.:";
            // dateTimePicker1
            this.dateTimePicker1.AllowEmptyState = false;
            this.dateTimePicker1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker1.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker1.IsPopupCalendarOpen = false;
            this.dateTimePicker1.Location = new System.Drawing.Point(131, 79);
            this.dateTimePicker1.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            this.dateTimePicker1.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker1.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker1.MonthCalendar.DisplayMonth = new DateTime(2017, 12, 1, 0, 0, 0, 0);
            this.dateTimePicker1.MonthCalendar.MarkedDates = new DateTime[0];
            this.dateTimePicker1.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            this.dateTimePicker1.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimePicker1.MonthCalendar.WeeklyMarkedDays = new DayOfWeek[0];
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(102, 21);
            this.dateTimePicker1.TabIndex = 4;
            this.dateTimePicker1.Value = new DateTime(2017, 12, 25, 15, 45, 5, 245);
            // chkCreateDate
            this.chkCreateDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCreateDate.Checked = true;
            this.chkCreateDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateDate.CheckValue = "Y";
            this.chkCreateDate.Location = new System.Drawing.Point(16, 81);
            this.chkCreateDate.Name = "chkCreateDate";
            this.chkCreateDate.Size = new System.Drawing.Size(101, 16);
            this.chkCreateDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkCreateDate.TabIndex = 3;
            this.chkCreateDate.Tag = "TXT=WNV_PRINT_COVER_CREATEDATE_50";
            this.chkCreateDate.Text = "&Created on:";
            // chkTitle
            this.chkTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTitle.Checked = true;
            this.chkTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTitle.CheckValue = "Y";
            this.chkTitle.Location = new System.Drawing.Point(16, 25);
            this.chkTitle.Name = "chkTitle";
            this.chkTitle.Size = new System.Drawing.Size(101, 16);
            this.chkTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkTitle.TabIndex = 1;
            this.chkTitle.Tag = "TXT=WNV_PRINT_COVER_TITLE_50";
            this.chkTitle.Text = "&Title:";
            // lblProgrammerInfo
            this.lblProgrammerInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblProgrammerInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProgrammerInfo.Location = new System.Drawing.Point(0, 187);
            this.lblProgrammerInfo.Name = "lblProgrammerInfo";
            this.lblProgrammerInfo.Size = new System.Drawing.Size(480, 19);
            this.lblProgrammerInfo.TabIndex = 11;
            this.lblProgrammerInfo.Tag = "TXT=WNV_PRINT_COVER_PROGRAMMERINFO_50";
            this.lblProgrammerInfo.Text = "Programmer Info";
            // lblSuppleInfo
            this.lblSuppleInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblSuppleInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSuppleInfo.Location = new System.Drawing.Point(0, 475);
            this.lblSuppleInfo.Name = "lblSuppleInfo";
            this.lblSuppleInfo.Size = new System.Drawing.Size(480, 19);
            this.lblSuppleInfo.TabIndex = 24;
            this.lblSuppleInfo.Tag = "TXT=WNV_PRINT_COVER_SUPPLEINFO_50";
            this.lblSuppleInfo.Text = "Supplementary Info";
            // txtDepName
            this.txtDepName.AcceptsReturn = true;
            this.txtDepName.Border.Class = "TextBoxBorder";
            this.txtDepName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDepName.Location = new System.Drawing.Point(131, 340);
            this.txtDepName.MaxLength = 60;
            this.txtDepName.MaxLengthOfSingleLine = 30;
            this.txtDepName.MaxLines = 2;
            this.txtDepName.Multiline = true;
            this.txtDepName.Name = "txtDepName";
            this.txtDepName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDepName.Size = new System.Drawing.Size(326, 48);
            this.txtDepName.TabIndex = 17;
            // txtAddress
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Border.Class = "TextBoxBorder";
            this.txtAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAddress.Location = new System.Drawing.Point(131, 266);
            this.txtAddress.MaxLength = 120;
            this.txtAddress.MaxLengthOfSingleLine = 30;
            this.txtAddress.MaxLines = 4;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(326, 68);
            this.txtAddress.TabIndex = 15;
            // txtCompanyName
            this.txtCompanyName.AcceptsReturn = true;
            this.txtCompanyName.Border.Class = "TextBoxBorder";
            this.txtCompanyName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCompanyName.Location = new System.Drawing.Point(131, 212);
            this.txtCompanyName.MaxLength = 60;
            this.txtCompanyName.MaxLengthOfSingleLine = 30;
            this.txtCompanyName.MaxLines = 2;
            this.txtCompanyName.Multiline = true;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCompanyName.Size = new System.Drawing.Size(326, 48);
            this.txtCompanyName.TabIndex = 13;
            // txtTilte
            this.txtTilte.AcceptsReturn = true;
            this.txtTilte.Border.Class = "TextBoxBorder";
            this.txtTilte.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTilte.Location = new System.Drawing.Point(131, 25);
            this.txtTilte.MaxLength = 90;
            this.txtTilte.MaxLengthOfSingleLine = 0;
            this.txtTilte.MaxLines = 3;
            this.txtTilte.Multiline = true;
            this.txtTilte.Name = "txtTilte";
            this.txtTilte.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTilte.Size = new System.Drawing.Size(326, 48);
            this.txtTilte.TabIndex = 2;
            // PrinterCoverPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSuppleInfo);
            this.Controls.Add(this.lblProgrammerInfo);
            this.Controls.Add(this.lblScreenInfo);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.chkComment);
            this.Controls.Add(this.txtFAX);
            this.Controls.Add(this.chkFAX);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkName);
            this.Controls.Add(this.txtPhoneNo);
            this.Controls.Add(this.chkPhoneNo);
            this.Controls.Add(this.txtDepName);
            this.Controls.Add(this.chkDepartment);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.chkAddress);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.chkCompanyName);
            this.Controls.Add(this.txtVersionNo);
            this.Controls.Add(this.chkVersionNo);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.chkDelivery);
            this.Controls.Add(this.txtManagerNo);
            this.Controls.Add(this.chkControlNo);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.chkCreateDate);
            this.Controls.Add(this.txtTilte);
            this.Controls.Add(this.chkTitle);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "PrinterCoverPage";
            this.Size = new System.Drawing.Size(480, 664);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
