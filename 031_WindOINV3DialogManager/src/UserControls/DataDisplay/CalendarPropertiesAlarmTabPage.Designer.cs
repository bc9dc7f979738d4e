namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
    partial class CalendarPropertiesAlarmTabPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.GroupPanel alarmTimeGroup;
        public DevComponents.DotNetBar.LabelX onTimeLbl;
        public DevComponents.DotNetBar.Controls.CheckBoxX offTimeCk;
        public DevComponents.DotNetBar.ButtonX secondOffTimeBtn;
        public DevComponents.DotNetBar.ButtonX secondOnTimeBtn;
        public DevComponents.DotNetBar.ButtonX minuteOffTimeBtn;
        public DevComponents.DotNetBar.ButtonX minuteOnTimeBtn;
        public DevComponents.DotNetBar.ButtonX hourOffTimeBtn;
        public DevComponents.DotNetBar.ButtonX hourOnTimeBtn;
        public DevComponents.DotNetBar.ButtonX dayOftheWeekOffTimeBtn;
        public DevComponents.DotNetBar.ButtonX dayOftheWeekOnTimeBtn;
        public DevComponents.DotNetBar.ButtonX dayOffTimeBtn;
        public DevComponents.DotNetBar.ButtonX dayOnTimeBtn;
        public DevComponents.DotNetBar.ButtonX monthOffTimeBtn;
        public DevComponents.DotNetBar.ButtonX monthOnTimeBtn;
        public DevComponents.DotNetBar.ButtonX yearOffTimeBtn;
        public DevComponents.DotNetBar.ButtonX yearOnTimeBtn;
        public DevComponents.DotNetBar.Controls.TextBoxX secondOffTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX secondOnTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX minuteOffTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX minuteOnTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX hourOffTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX hourOnTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX dayOftheWeekOffTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX dayOftheWeekOnTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX dayOffTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX dayOnTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX monthOffTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX yearOffTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX monthOnTimeText;
        public DevComponents.DotNetBar.Controls.TextBoxX yearOnTimeText;
        public DevComponents.DotNetBar.Controls.ComboBoxEx dayOftheWeekOffTimeCB;
        public DevComponents.DotNetBar.Controls.ComboBoxEx dayOftheWeekOnTimeCB;
        public DevComponents.Editors.IntegerInput secondOffTimeInput;
        public DevComponents.Editors.IntegerInput secondOnTimeInput;
        public DevComponents.Editors.IntegerInput minuteOffTimeInput;
        public DevComponents.Editors.IntegerInput minuteOnTimeInput;
        public DevComponents.Editors.IntegerInput hourOffTimeInput;
        public DevComponents.Editors.IntegerInput hourOnTimeInput;
        public DevComponents.Editors.IntegerInput dayOffTimeInput;
        public DevComponents.Editors.IntegerInput dayOnTimeInput;
        public DevComponents.Editors.IntegerInput monthOffTimeInput;
        public DevComponents.Editors.IntegerInput yearOffTimeInput;
        public DevComponents.Editors.IntegerInput monthOnTimeInput;
        public DevComponents.Editors.IntegerInput yearOnTimeInput;
        public DevComponents.DotNetBar.Controls.CheckBoxX secondCk;
        public DevComponents.DotNetBar.Controls.CheckBoxX minuteCk;
        public DevComponents.DotNetBar.Controls.CheckBoxX hourCk;
        public DevComponents.DotNetBar.Controls.CheckBoxX dayOftheWeekCk;
        public DevComponents.DotNetBar.Controls.CheckBoxX dayCk;
        public DevComponents.DotNetBar.Controls.CheckBoxX monthCk;
        public DevComponents.DotNetBar.Controls.CheckBoxX yearCk;
        public DevComponents.DotNetBar.Controls.CheckBoxX deviceRadioBtn;
        public DevComponents.DotNetBar.Controls.CheckBoxX valueRadioBtn;
        public DevComponents.DotNetBar.LabelX reportDeviceLbl;
        public DevComponents.DotNetBar.Controls.TextBoxX reportDeviceText;
        public DevComponents.DotNetBar.ButtonX reportDeviceBtn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.alarmTimeGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.secondOffTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.minuteOffTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.hourOffTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dayOftheWeekOffTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dayOffTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.monthOffTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.yearOffTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.secondOnTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.minuteOnTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.hourOnTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dayOftheWeekOnTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dayOnTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.monthOnTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.yearOnTimeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.secondOffTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.offTimeCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.secondOnTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.minuteOffTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.minuteOnTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.hourOffTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.hourOnTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.dayOftheWeekOffTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.dayOftheWeekOnTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.dayOffTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.dayOnTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.monthOffTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.monthOnTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.yearOffTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.yearOnTimeBtn = new DevComponents.DotNetBar.ButtonX();
            this.onTimeLbl = new DevComponents.DotNetBar.LabelX();
            this.dayOftheWeekOffTimeCB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dayOftheWeekOnTimeCB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.secondOffTimeInput = new DevComponents.Editors.IntegerInput();
            this.secondOnTimeInput = new DevComponents.Editors.IntegerInput();
            this.minuteOffTimeInput = new DevComponents.Editors.IntegerInput();
            this.minuteOnTimeInput = new DevComponents.Editors.IntegerInput();
            this.hourOffTimeInput = new DevComponents.Editors.IntegerInput();
            this.hourOnTimeInput = new DevComponents.Editors.IntegerInput();
            this.dayOffTimeInput = new DevComponents.Editors.IntegerInput();
            this.dayOnTimeInput = new DevComponents.Editors.IntegerInput();
            this.monthOffTimeInput = new DevComponents.Editors.IntegerInput();
            this.yearOffTimeInput = new DevComponents.Editors.IntegerInput();
            this.monthOnTimeInput = new DevComponents.Editors.IntegerInput();
            this.yearOnTimeInput = new DevComponents.Editors.IntegerInput();
            this.secondCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.minuteCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.hourCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dayOftheWeekCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dayCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.monthCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.yearCk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.deviceRadioBtn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.valueRadioBtn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.reportDeviceLbl = new DevComponents.DotNetBar.LabelX();
            this.reportDeviceText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.reportDeviceBtn = new DevComponents.DotNetBar.ButtonX();
            this.alarmTimeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondOffTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondOnTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteOffTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteOnTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourOffTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourOnTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayOffTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayOnTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthOffTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearOffTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthOnTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearOnTimeInput)).BeginInit();
            this.SuspendLayout();
            // 
            // alarmTimeGroup
            // 
            this.alarmTimeGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.alarmTimeGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.alarmTimeGroup.Controls.Add(this.secondOffTimeText);
            this.alarmTimeGroup.Controls.Add(this.minuteOffTimeText);
            this.alarmTimeGroup.Controls.Add(this.hourOffTimeText);
            this.alarmTimeGroup.Controls.Add(this.dayOftheWeekOffTimeText);
            this.alarmTimeGroup.Controls.Add(this.dayOffTimeText);
            this.alarmTimeGroup.Controls.Add(this.monthOffTimeText);
            this.alarmTimeGroup.Controls.Add(this.yearOffTimeText);
            this.alarmTimeGroup.Controls.Add(this.secondOnTimeText);
            this.alarmTimeGroup.Controls.Add(this.minuteOnTimeText);
            this.alarmTimeGroup.Controls.Add(this.hourOnTimeText);
            this.alarmTimeGroup.Controls.Add(this.dayOftheWeekOnTimeText);
            this.alarmTimeGroup.Controls.Add(this.dayOnTimeText);
            this.alarmTimeGroup.Controls.Add(this.monthOnTimeText);
            this.alarmTimeGroup.Controls.Add(this.yearOnTimeText);
            this.alarmTimeGroup.Controls.Add(this.secondOffTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.offTimeCk);
            this.alarmTimeGroup.Controls.Add(this.secondOnTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.minuteOffTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.minuteOnTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.hourOffTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.hourOnTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.dayOftheWeekOffTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.dayOftheWeekOnTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.dayOffTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.dayOnTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.monthOffTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.monthOnTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.yearOffTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.yearOnTimeBtn);
            this.alarmTimeGroup.Controls.Add(this.onTimeLbl);
            this.alarmTimeGroup.Controls.Add(this.dayOftheWeekOffTimeCB);
            this.alarmTimeGroup.Controls.Add(this.dayOftheWeekOnTimeCB);
            this.alarmTimeGroup.Controls.Add(this.secondOffTimeInput);
            this.alarmTimeGroup.Controls.Add(this.secondOnTimeInput);
            this.alarmTimeGroup.Controls.Add(this.minuteOffTimeInput);
            this.alarmTimeGroup.Controls.Add(this.minuteOnTimeInput);
            this.alarmTimeGroup.Controls.Add(this.hourOffTimeInput);
            this.alarmTimeGroup.Controls.Add(this.hourOnTimeInput);
            this.alarmTimeGroup.Controls.Add(this.dayOffTimeInput);
            this.alarmTimeGroup.Controls.Add(this.dayOnTimeInput);
            this.alarmTimeGroup.Controls.Add(this.monthOffTimeInput);
            this.alarmTimeGroup.Controls.Add(this.yearOffTimeInput);
            this.alarmTimeGroup.Controls.Add(this.monthOnTimeInput);
            this.alarmTimeGroup.Controls.Add(this.yearOnTimeInput);
            this.alarmTimeGroup.Controls.Add(this.secondCk);
            this.alarmTimeGroup.Controls.Add(this.minuteCk);
            this.alarmTimeGroup.Controls.Add(this.hourCk);
            this.alarmTimeGroup.Controls.Add(this.dayOftheWeekCk);
            this.alarmTimeGroup.Controls.Add(this.dayCk);
            this.alarmTimeGroup.Controls.Add(this.monthCk);
            this.alarmTimeGroup.Controls.Add(this.yearCk);
            this.alarmTimeGroup.Controls.Add(this.deviceRadioBtn);
            this.alarmTimeGroup.Controls.Add(this.valueRadioBtn);
            this.alarmTimeGroup.DrawTitleBox = false;
            this.alarmTimeGroup.Location = new System.Drawing.Point(8, 12);
            this.alarmTimeGroup.Name = "alarmTimeGroup";
            this.alarmTimeGroup.Size = new System.Drawing.Size(794, 272);
            // 
            // 
            // 
            this.alarmTimeGroup.Style.BackColor = System.Drawing.SystemColors.Control;
            this.alarmTimeGroup.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.alarmTimeGroup.Style.BackColorGradientAngle = 90;
            this.alarmTimeGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.alarmTimeGroup.Style.BorderBottomWidth = 1;
            this.alarmTimeGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.alarmTimeGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.alarmTimeGroup.Style.BorderLeftWidth = 1;
            this.alarmTimeGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.alarmTimeGroup.Style.BorderRightWidth = 1;
            this.alarmTimeGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.alarmTimeGroup.Style.BorderTopWidth = 1;
            this.alarmTimeGroup.Style.CornerDiameter = 4;
            this.alarmTimeGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.alarmTimeGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.alarmTimeGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.alarmTimeGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.alarmTimeGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.alarmTimeGroup.TabIndex = 0;
            this.alarmTimeGroup.Tag = "TXT=WNV_CALENDAR_PROPERTIES_ALARM_TIME_LABEL_50";
            this.alarmTimeGroup.Text = "Alarm Time";
            // 
            // secondOffTimeText
            // 
            // 
            // 
            // 
            this.secondOffTimeText.Border.Class = "TextBoxBorder";
            this.secondOffTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.secondOffTimeText.Location = new System.Drawing.Point(538, 213);
            this.secondOffTimeText.Name = "secondOffTimeText";
            this.secondOffTimeText.Size = new System.Drawing.Size(200, 21);
            this.secondOffTimeText.TabIndex = 1;
            // 
            // minuteOffTimeText
            // 
            // 
            // 
            // 
            this.minuteOffTimeText.Border.Class = "TextBoxBorder";
            this.minuteOffTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minuteOffTimeText.Location = new System.Drawing.Point(538, 186);
            this.minuteOffTimeText.Name = "minuteOffTimeText";
            this.minuteOffTimeText.Size = new System.Drawing.Size(200, 21);
            this.minuteOffTimeText.TabIndex = 1;
            // 
            // hourOffTimeText
            // 
            // 
            // 
            // 
            this.hourOffTimeText.Border.Class = "TextBoxBorder";
            this.hourOffTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.hourOffTimeText.Location = new System.Drawing.Point(538, 159);
            this.hourOffTimeText.Name = "hourOffTimeText";
            this.hourOffTimeText.Size = new System.Drawing.Size(200, 21);
            this.hourOffTimeText.TabIndex = 1;
            // 
            // dayOftheWeekOffTimeText
            // 
            // 
            // 
            // 
            this.dayOftheWeekOffTimeText.Border.Class = "TextBoxBorder";
            this.dayOftheWeekOffTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dayOftheWeekOffTimeText.Location = new System.Drawing.Point(538, 132);
            this.dayOftheWeekOffTimeText.Name = "dayOftheWeekOffTimeText";
            this.dayOftheWeekOffTimeText.Size = new System.Drawing.Size(200, 21);
            this.dayOftheWeekOffTimeText.TabIndex = 1;
            // 
            // dayOffTimeText
            // 
            // 
            // 
            // 
            this.dayOffTimeText.Border.Class = "TextBoxBorder";
            this.dayOffTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dayOffTimeText.Location = new System.Drawing.Point(538, 105);
            this.dayOffTimeText.Name = "dayOffTimeText";
            this.dayOffTimeText.Size = new System.Drawing.Size(200, 21);
            this.dayOffTimeText.TabIndex = 1;
            // 
            // monthOffTimeText
            // 
            // 
            // 
            // 
            this.monthOffTimeText.Border.Class = "TextBoxBorder";
            this.monthOffTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.monthOffTimeText.Location = new System.Drawing.Point(538, 78);
            this.monthOffTimeText.Name = "monthOffTimeText";
            this.monthOffTimeText.Size = new System.Drawing.Size(200, 21);
            this.monthOffTimeText.TabIndex = 1;
            // 
            // yearOffTimeText
            // 
            // 
            // 
            // 
            this.yearOffTimeText.Border.Class = "TextBoxBorder";
            this.yearOffTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yearOffTimeText.Location = new System.Drawing.Point(538, 51);
            this.yearOffTimeText.Name = "yearOffTimeText";
            this.yearOffTimeText.Size = new System.Drawing.Size(200, 21);
            this.yearOffTimeText.TabIndex = 1;
            // 
            // secondOnTimeText
            // 
            // 
            // 
            // 
            this.secondOnTimeText.Border.Class = "TextBoxBorder";
            this.secondOnTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.secondOnTimeText.Location = new System.Drawing.Point(219, 213);
            this.secondOnTimeText.Name = "secondOnTimeText";
            this.secondOnTimeText.Size = new System.Drawing.Size(200, 21);
            this.secondOnTimeText.TabIndex = 1;
            // 
            // minuteOnTimeText
            // 
            // 
            // 
            // 
            this.minuteOnTimeText.Border.Class = "TextBoxBorder";
            this.minuteOnTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minuteOnTimeText.Location = new System.Drawing.Point(219, 186);
            this.minuteOnTimeText.Name = "minuteOnTimeText";
            this.minuteOnTimeText.Size = new System.Drawing.Size(200, 21);
            this.minuteOnTimeText.TabIndex = 1;
            // 
            // hourOnTimeText
            // 
            // 
            // 
            // 
            this.hourOnTimeText.Border.Class = "TextBoxBorder";
            this.hourOnTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.hourOnTimeText.Location = new System.Drawing.Point(219, 159);
            this.hourOnTimeText.Name = "hourOnTimeText";
            this.hourOnTimeText.Size = new System.Drawing.Size(200, 21);
            this.hourOnTimeText.TabIndex = 1;
            // 
            // dayOftheWeekOnTimeText
            // 
            // 
            // 
            // 
            this.dayOftheWeekOnTimeText.Border.Class = "TextBoxBorder";
            this.dayOftheWeekOnTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dayOftheWeekOnTimeText.Location = new System.Drawing.Point(219, 132);
            this.dayOftheWeekOnTimeText.Name = "dayOftheWeekOnTimeText";
            this.dayOftheWeekOnTimeText.Size = new System.Drawing.Size(200, 21);
            this.dayOftheWeekOnTimeText.TabIndex = 1;
            // 
            // dayOnTimeText
            // 
            // 
            // 
            // 
            this.dayOnTimeText.Border.Class = "TextBoxBorder";
            this.dayOnTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dayOnTimeText.Location = new System.Drawing.Point(219, 105);
            this.dayOnTimeText.Name = "dayOnTimeText";
            this.dayOnTimeText.Size = new System.Drawing.Size(200, 21);
            this.dayOnTimeText.TabIndex = 1;
            // 
            // monthOnTimeText
            // 
            // 
            // 
            // 
            this.monthOnTimeText.Border.Class = "TextBoxBorder";
            this.monthOnTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.monthOnTimeText.Location = new System.Drawing.Point(219, 78);
            this.monthOnTimeText.Name = "monthOnTimeText";
            this.monthOnTimeText.Size = new System.Drawing.Size(200, 21);
            this.monthOnTimeText.TabIndex = 1;
            // 
            // yearOnTimeText
            // 
            // 
            // 
            // 
            this.yearOnTimeText.Border.Class = "TextBoxBorder";
            this.yearOnTimeText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yearOnTimeText.Location = new System.Drawing.Point(219, 51);
            this.yearOnTimeText.Name = "yearOnTimeText";
            this.yearOnTimeText.Size = new System.Drawing.Size(200, 21);
            this.yearOnTimeText.TabIndex = 1;
            // 
            // secondOffTimeBtn
            // 
            this.secondOffTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.secondOffTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.secondOffTimeBtn.Location = new System.Drawing.Point(737, 213);
            this.secondOffTimeBtn.Name = "secondOffTimeBtn";
            this.secondOffTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.secondOffTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.secondOffTimeBtn.TabIndex = 3;
            this.secondOffTimeBtn.Text = "...";
            this.secondOffTimeBtn.ThemeAware = true;
            // 
            // offTimeCk
            // 
            // 
            // 
            // 
            this.offTimeCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.offTimeCk.Location = new System.Drawing.Point(463, 30);
            this.offTimeCk.Name = "offTimeCk";
            this.offTimeCk.Size = new System.Drawing.Size(126, 16);
            this.offTimeCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.offTimeCk.TabIndex = 6;
            this.offTimeCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_OFF_TIME_CHECKBOX_50";
            this.offTimeCk.Text = "O&FF Time";
            // 
            // secondOnTimeBtn
            // 
            this.secondOnTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.secondOnTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.secondOnTimeBtn.Location = new System.Drawing.Point(418, 213);
            this.secondOnTimeBtn.Name = "secondOnTimeBtn";
            this.secondOnTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.secondOnTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.secondOnTimeBtn.TabIndex = 3;
            this.secondOnTimeBtn.Text = "...";
            this.secondOnTimeBtn.ThemeAware = true;
            // 
            // minuteOffTimeBtn
            // 
            this.minuteOffTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.minuteOffTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.minuteOffTimeBtn.Location = new System.Drawing.Point(737, 186);
            this.minuteOffTimeBtn.Name = "minuteOffTimeBtn";
            this.minuteOffTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.minuteOffTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.minuteOffTimeBtn.TabIndex = 3;
            this.minuteOffTimeBtn.Text = "...";
            this.minuteOffTimeBtn.ThemeAware = true;
            // 
            // minuteOnTimeBtn
            // 
            this.minuteOnTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.minuteOnTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.minuteOnTimeBtn.Location = new System.Drawing.Point(418, 186);
            this.minuteOnTimeBtn.Name = "minuteOnTimeBtn";
            this.minuteOnTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.minuteOnTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.minuteOnTimeBtn.TabIndex = 3;
            this.minuteOnTimeBtn.Text = "...";
            this.minuteOnTimeBtn.ThemeAware = true;
            // 
            // hourOffTimeBtn
            // 
            this.hourOffTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.hourOffTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.hourOffTimeBtn.Location = new System.Drawing.Point(737, 159);
            this.hourOffTimeBtn.Name = "hourOffTimeBtn";
            this.hourOffTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.hourOffTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.hourOffTimeBtn.TabIndex = 3;
            this.hourOffTimeBtn.Text = "...";
            this.hourOffTimeBtn.ThemeAware = true;
            // 
            // hourOnTimeBtn
            // 
            this.hourOnTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.hourOnTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.hourOnTimeBtn.Location = new System.Drawing.Point(418, 159);
            this.hourOnTimeBtn.Name = "hourOnTimeBtn";
            this.hourOnTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.hourOnTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.hourOnTimeBtn.TabIndex = 3;
            this.hourOnTimeBtn.Text = "...";
            this.hourOnTimeBtn.ThemeAware = true;
            // 
            // dayOftheWeekOffTimeBtn
            // 
            this.dayOftheWeekOffTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dayOftheWeekOffTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dayOftheWeekOffTimeBtn.Location = new System.Drawing.Point(737, 132);
            this.dayOftheWeekOffTimeBtn.Name = "dayOftheWeekOffTimeBtn";
            this.dayOftheWeekOffTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.dayOftheWeekOffTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayOftheWeekOffTimeBtn.TabIndex = 3;
            this.dayOftheWeekOffTimeBtn.Text = "...";
            this.dayOftheWeekOffTimeBtn.ThemeAware = true;
            // 
            // dayOftheWeekOnTimeBtn
            // 
            this.dayOftheWeekOnTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dayOftheWeekOnTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dayOftheWeekOnTimeBtn.Location = new System.Drawing.Point(418, 132);
            this.dayOftheWeekOnTimeBtn.Name = "dayOftheWeekOnTimeBtn";
            this.dayOftheWeekOnTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.dayOftheWeekOnTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayOftheWeekOnTimeBtn.TabIndex = 3;
            this.dayOftheWeekOnTimeBtn.Text = "...";
            this.dayOftheWeekOnTimeBtn.ThemeAware = true;
            // 
            // dayOffTimeBtn
            // 
            this.dayOffTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dayOffTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dayOffTimeBtn.Location = new System.Drawing.Point(737, 105);
            this.dayOffTimeBtn.Name = "dayOffTimeBtn";
            this.dayOffTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.dayOffTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayOffTimeBtn.TabIndex = 3;
            this.dayOffTimeBtn.Text = "...";
            this.dayOffTimeBtn.ThemeAware = true;
            // 
            // dayOnTimeBtn
            // 
            this.dayOnTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.dayOnTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.dayOnTimeBtn.Location = new System.Drawing.Point(418, 105);
            this.dayOnTimeBtn.Name = "dayOnTimeBtn";
            this.dayOnTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.dayOnTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayOnTimeBtn.TabIndex = 3;
            this.dayOnTimeBtn.Text = "...";
            this.dayOnTimeBtn.ThemeAware = true;
            // 
            // monthOffTimeBtn
            // 
            this.monthOffTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.monthOffTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.monthOffTimeBtn.Location = new System.Drawing.Point(737, 78);
            this.monthOffTimeBtn.Name = "monthOffTimeBtn";
            this.monthOffTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.monthOffTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.monthOffTimeBtn.TabIndex = 3;
            this.monthOffTimeBtn.Text = "...";
            this.monthOffTimeBtn.ThemeAware = true;
            // 
            // monthOnTimeBtn
            // 
            this.monthOnTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.monthOnTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.monthOnTimeBtn.Location = new System.Drawing.Point(418, 78);
            this.monthOnTimeBtn.Name = "monthOnTimeBtn";
            this.monthOnTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.monthOnTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.monthOnTimeBtn.TabIndex = 3;
            this.monthOnTimeBtn.Text = "...";
            this.monthOnTimeBtn.ThemeAware = true;
            // 
            // yearOffTimeBtn
            // 
            this.yearOffTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.yearOffTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.yearOffTimeBtn.Location = new System.Drawing.Point(737, 51);
            this.yearOffTimeBtn.Name = "yearOffTimeBtn";
            this.yearOffTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.yearOffTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.yearOffTimeBtn.TabIndex = 3;
            this.yearOffTimeBtn.Text = "...";
            this.yearOffTimeBtn.ThemeAware = true;
            // 
            // yearOnTimeBtn
            // 
            this.yearOnTimeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.yearOnTimeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.yearOnTimeBtn.Location = new System.Drawing.Point(418, 51);
            this.yearOnTimeBtn.Name = "yearOnTimeBtn";
            this.yearOnTimeBtn.Size = new System.Drawing.Size(20, 21);
            this.yearOnTimeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.yearOnTimeBtn.TabIndex = 3;
            this.yearOnTimeBtn.Text = "...";
            this.yearOnTimeBtn.ThemeAware = true;
            // 
            // onTimeLbl
            // 
            this.onTimeLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.onTimeLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onTimeLbl.Location = new System.Drawing.Point(145, 29);
            this.onTimeLbl.Name = "onTimeLbl";
            this.onTimeLbl.Size = new System.Drawing.Size(81, 19);
            this.onTimeLbl.TabIndex = 7;
            this.onTimeLbl.Tag = "TXT=WNV_CALENDAR_PROPERTIES_ON_TIME_LABEL_50";
            this.onTimeLbl.Text = "ON Time";
            // 
            // dayOftheWeekOffTimeCB
            // 
            this.dayOftheWeekOffTimeCB.DisplayMember = "Text";
            this.dayOftheWeekOffTimeCB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dayOftheWeekOffTimeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dayOftheWeekOffTimeCB.FormattingEnabled = true;
            this.dayOftheWeekOffTimeCB.ItemHeight = 15;
            this.dayOftheWeekOffTimeCB.Location = new System.Drawing.Point(463, 132);
            this.dayOftheWeekOffTimeCB.Name = "dayOftheWeekOffTimeCB";
            this.dayOftheWeekOffTimeCB.Size = new System.Drawing.Size(70, 21);
            this.dayOftheWeekOffTimeCB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayOftheWeekOffTimeCB.TabIndex = 5;
            // 
            // dayOftheWeekOnTimeCB
            // 
            this.dayOftheWeekOnTimeCB.DisplayMember = "Text";
            this.dayOftheWeekOnTimeCB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dayOftheWeekOnTimeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dayOftheWeekOnTimeCB.FormattingEnabled = true;
            this.dayOftheWeekOnTimeCB.ItemHeight = 15;
            this.dayOftheWeekOnTimeCB.Location = new System.Drawing.Point(145, 132);
            this.dayOftheWeekOnTimeCB.Name = "dayOftheWeekOnTimeCB";
            this.dayOftheWeekOnTimeCB.Size = new System.Drawing.Size(70, 21);
            this.dayOftheWeekOnTimeCB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayOftheWeekOnTimeCB.TabIndex = 5;
            // 
            // secondOffTimeInput
            // 
            // 
            // 
            // 
            this.secondOffTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.secondOffTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.secondOffTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.secondOffTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.secondOffTimeInput.Location = new System.Drawing.Point(463, 213);
            this.secondOffTimeInput.MaxValue = 59;
            this.secondOffTimeInput.MinValue = 0;
            this.secondOffTimeInput.Name = "secondOffTimeInput";
            this.secondOffTimeInput.ShowUpDown = true;
            this.secondOffTimeInput.Size = new System.Drawing.Size(70, 21);
            this.secondOffTimeInput.TabIndex = 7;
            this.secondOffTimeInput.Value = 1;
            // 
            // secondOnTimeInput
            // 
            // 
            // 
            // 
            this.secondOnTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.secondOnTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.secondOnTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.secondOnTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.secondOnTimeInput.Location = new System.Drawing.Point(145, 213);
            this.secondOnTimeInput.MaxValue = 59;
            this.secondOnTimeInput.MinValue = 0;
            this.secondOnTimeInput.Name = "secondOnTimeInput";
            this.secondOnTimeInput.ShowUpDown = true;
            this.secondOnTimeInput.Size = new System.Drawing.Size(70, 21);
            this.secondOnTimeInput.TabIndex = 7;
            this.secondOnTimeInput.Value = 1;
            // 
            // minuteOffTimeInput
            // 
            // 
            // 
            // 
            this.minuteOffTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.minuteOffTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.minuteOffTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.minuteOffTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.minuteOffTimeInput.Location = new System.Drawing.Point(463, 186);
            this.minuteOffTimeInput.MaxValue = 59;
            this.minuteOffTimeInput.MinValue = 0;
            this.minuteOffTimeInput.Name = "minuteOffTimeInput";
            this.minuteOffTimeInput.ShowUpDown = true;
            this.minuteOffTimeInput.Size = new System.Drawing.Size(70, 21);
            this.minuteOffTimeInput.TabIndex = 7;
            this.minuteOffTimeInput.Value = 1;
            // 
            // minuteOnTimeInput
            // 
            // 
            // 
            // 
            this.minuteOnTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.minuteOnTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.minuteOnTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.minuteOnTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.minuteOnTimeInput.Location = new System.Drawing.Point(145, 186);
            this.minuteOnTimeInput.MaxValue = 59;
            this.minuteOnTimeInput.MinValue = 0;
            this.minuteOnTimeInput.Name = "minuteOnTimeInput";
            this.minuteOnTimeInput.ShowUpDown = true;
            this.minuteOnTimeInput.Size = new System.Drawing.Size(70, 21);
            this.minuteOnTimeInput.TabIndex = 7;
            this.minuteOnTimeInput.Value = 1;
            // 
            // hourOffTimeInput
            // 
            // 
            // 
            // 
            this.hourOffTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.hourOffTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.hourOffTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.hourOffTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.hourOffTimeInput.Location = new System.Drawing.Point(463, 159);
            this.hourOffTimeInput.MaxValue = 23;
            this.hourOffTimeInput.MinValue = 0;
            this.hourOffTimeInput.Name = "hourOffTimeInput";
            this.hourOffTimeInput.ShowUpDown = true;
            this.hourOffTimeInput.Size = new System.Drawing.Size(70, 21);
            this.hourOffTimeInput.TabIndex = 7;
            this.hourOffTimeInput.Value = 1;
            // 
            // hourOnTimeInput
            // 
            // 
            // 
            // 
            this.hourOnTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.hourOnTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.hourOnTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.hourOnTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.hourOnTimeInput.Location = new System.Drawing.Point(145, 159);
            this.hourOnTimeInput.MaxValue = 23;
            this.hourOnTimeInput.MinValue = 0;
            this.hourOnTimeInput.Name = "hourOnTimeInput";
            this.hourOnTimeInput.ShowUpDown = true;
            this.hourOnTimeInput.Size = new System.Drawing.Size(70, 21);
            this.hourOnTimeInput.TabIndex = 7;
            this.hourOnTimeInput.Value = 1;
            // 
            // dayOffTimeInput
            // 
            // 
            // 
            // 
            this.dayOffTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dayOffTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dayOffTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dayOffTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.dayOffTimeInput.Location = new System.Drawing.Point(463, 105);
            this.dayOffTimeInput.MaxValue = 31;
            this.dayOffTimeInput.MinValue = 1;
            this.dayOffTimeInput.Name = "dayOffTimeInput";
            this.dayOffTimeInput.ShowUpDown = true;
            this.dayOffTimeInput.Size = new System.Drawing.Size(70, 21);
            this.dayOffTimeInput.TabIndex = 7;
            this.dayOffTimeInput.Value = 1;
            // 
            // dayOnTimeInput
            // 
            // 
            // 
            // 
            this.dayOnTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dayOnTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dayOnTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dayOnTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.dayOnTimeInput.Location = new System.Drawing.Point(145, 105);
            this.dayOnTimeInput.MaxValue = 31;
            this.dayOnTimeInput.MinValue = 1;
            this.dayOnTimeInput.Name = "dayOnTimeInput";
            this.dayOnTimeInput.ShowUpDown = true;
            this.dayOnTimeInput.Size = new System.Drawing.Size(70, 21);
            this.dayOnTimeInput.TabIndex = 7;
            this.dayOnTimeInput.Value = 1;
            // 
            // monthOffTimeInput
            // 
            // 
            // 
            // 
            this.monthOffTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.monthOffTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.monthOffTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.monthOffTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.monthOffTimeInput.Location = new System.Drawing.Point(463, 78);
            this.monthOffTimeInput.MaxValue = 12;
            this.monthOffTimeInput.MinValue = 1;
            this.monthOffTimeInput.Name = "monthOffTimeInput";
            this.monthOffTimeInput.ShowUpDown = true;
            this.monthOffTimeInput.Size = new System.Drawing.Size(70, 21);
            this.monthOffTimeInput.TabIndex = 7;
            this.monthOffTimeInput.Value = 1;
            // 
            // yearOffTimeInput
            // 
            // 
            // 
            // 
            this.yearOffTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.yearOffTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.yearOffTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.yearOffTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.yearOffTimeInput.Location = new System.Drawing.Point(463, 51);
            this.yearOffTimeInput.MaxValue = 99;
            this.yearOffTimeInput.MinValue = 0;
            this.yearOffTimeInput.Name = "yearOffTimeInput";
            this.yearOffTimeInput.ShowUpDown = true;
            this.yearOffTimeInput.Size = new System.Drawing.Size(70, 21);
            this.yearOffTimeInput.TabIndex = 7;
            this.yearOffTimeInput.Value = 1;
            // 
            // monthOnTimeInput
            // 
            // 
            // 
            // 
            this.monthOnTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.monthOnTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.monthOnTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.monthOnTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.monthOnTimeInput.Location = new System.Drawing.Point(145, 78);
            this.monthOnTimeInput.MaxValue = 12;
            this.monthOnTimeInput.MinValue = 1;
            this.monthOnTimeInput.Name = "monthOnTimeInput";
            this.monthOnTimeInput.ShowUpDown = true;
            this.monthOnTimeInput.Size = new System.Drawing.Size(70, 21);
            this.monthOnTimeInput.TabIndex = 7;
            this.monthOnTimeInput.Value = 1;
            // 
            // yearOnTimeInput
            // 
            // 
            // 
            // 
            this.yearOnTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.yearOnTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.yearOnTimeInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.yearOnTimeInput.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.yearOnTimeInput.Location = new System.Drawing.Point(145, 51);
            this.yearOnTimeInput.MaxValue = 99;
            this.yearOnTimeInput.MinValue = 0;
            this.yearOnTimeInput.Name = "yearOnTimeInput";
            this.yearOnTimeInput.ShowUpDown = true;
            this.yearOnTimeInput.Size = new System.Drawing.Size(70, 21);
            this.yearOnTimeInput.TabIndex = 7;
            this.yearOnTimeInput.Value = 1;
            // 
            // secondCk
            // 
            // 
            // 
            // 
            this.secondCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.secondCk.Location = new System.Drawing.Point(16, 215);
            this.secondCk.Name = "secondCk";
            this.secondCk.Size = new System.Drawing.Size(80, 16);
            this.secondCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.secondCk.TabIndex = 6;
            this.secondCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_SECOND_CHECKBOX_50";
            this.secondCk.Text = "&Second:";
            // 
            // minuteCk
            // 
            // 
            // 
            // 
            this.minuteCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.minuteCk.Location = new System.Drawing.Point(16, 188);
            this.minuteCk.Name = "minuteCk";
            this.minuteCk.Size = new System.Drawing.Size(80, 16);
            this.minuteCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.minuteCk.TabIndex = 6;
            this.minuteCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_MINUTE_CHECKBOX_50";
            this.minuteCk.Text = "Mi&nute:";
            // 
            // hourCk
            // 
            // 
            // 
            // 
            this.hourCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.hourCk.Location = new System.Drawing.Point(16, 161);
            this.hourCk.Name = "hourCk";
            this.hourCk.Size = new System.Drawing.Size(80, 16);
            this.hourCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.hourCk.TabIndex = 6;
            this.hourCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_HOUR_CHECKBOX_50";
            this.hourCk.Text = "&Hour:";
            // 
            // dayOftheWeekCk
            // 
            // 
            // 
            // 
            this.dayOftheWeekCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dayOftheWeekCk.Location = new System.Drawing.Point(16, 134);
            this.dayOftheWeekCk.Name = "dayOftheWeekCk";
            this.dayOftheWeekCk.Size = new System.Drawing.Size(123, 16);
            this.dayOftheWeekCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayOftheWeekCk.TabIndex = 6;
            this.dayOftheWeekCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_DAYOFTHEWEEK_CHECKBOX_50";
            this.dayOftheWeekCk.Text = "Day of the &Week:";
            // 
            // dayCk
            // 
            // 
            // 
            // 
            this.dayCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dayCk.Location = new System.Drawing.Point(16, 107);
            this.dayCk.Name = "dayCk";
            this.dayCk.Size = new System.Drawing.Size(80, 16);
            this.dayCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dayCk.TabIndex = 6;
            this.dayCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_DAY_CHECKBOX_50";
            this.dayCk.Text = "&Day:";
            // 
            // monthCk
            // 
            // 
            // 
            // 
            this.monthCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.monthCk.Location = new System.Drawing.Point(16, 80);
            this.monthCk.Name = "monthCk";
            this.monthCk.Size = new System.Drawing.Size(98, 16);
            this.monthCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.monthCk.TabIndex = 6;
            this.monthCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_MONTH_CHECKBOX_50";
            this.monthCk.Text = "&Month:";
            // 
            // yearCk
            // 
            // 
            // 
            // 
            this.yearCk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.yearCk.Location = new System.Drawing.Point(16, 53);
            this.yearCk.Name = "yearCk";
            this.yearCk.Size = new System.Drawing.Size(80, 16);
            this.yearCk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.yearCk.TabIndex = 6;
            this.yearCk.Tag = "TXT=WNV_CALENDAR_PROPERTIES_YEAR_CHECKBOX_50";
            this.yearCk.Text = "&Year:";
            // 
            // deviceRadioBtn
            // 
            // 
            // 
            // 
            this.deviceRadioBtn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.deviceRadioBtn.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.deviceRadioBtn.Location = new System.Drawing.Point(139, 6);
            this.deviceRadioBtn.Name = "deviceRadioBtn";
            this.deviceRadioBtn.Size = new System.Drawing.Size(181, 17);
            this.deviceRadioBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.deviceRadioBtn.TabIndex = 4;
            this.deviceRadioBtn.TabStop = false;
            this.deviceRadioBtn.Tag = "TXT=WNV_CALENDAR_PROPERTIES_DEVICE_RADIOBUTTON_50";
            this.deviceRadioBtn.Text = "De&vice Address";
            // 
            // valueRadioBtn
            // 
            // 
            // 
            // 
            this.valueRadioBtn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.valueRadioBtn.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.valueRadioBtn.Location = new System.Drawing.Point(16, 6);
            this.valueRadioBtn.Name = "valueRadioBtn";
            this.valueRadioBtn.Size = new System.Drawing.Size(110, 17);
            this.valueRadioBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.valueRadioBtn.TabIndex = 4;
            this.valueRadioBtn.TabStop = false;
            this.valueRadioBtn.Tag = "TXT=WNV_CALENDAR_PROPERTIES_VALUE_RADIOBUTTON_50";
            this.valueRadioBtn.Text = "&Value";
            // 
            // reportDeviceLbl
            // 
            this.reportDeviceLbl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.reportDeviceLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reportDeviceLbl.Location = new System.Drawing.Point(8, 294);
            this.reportDeviceLbl.Name = "reportDeviceLbl";
            this.reportDeviceLbl.Size = new System.Drawing.Size(141, 13);
            this.reportDeviceLbl.TabIndex = 7;
            this.reportDeviceLbl.Tag = "TXT=WNV_CALENDAR_PROPERTIES_REPORT_DEVICE_LABEL_50";
            this.reportDeviceLbl.Text = "&Report Device Address:";
            // 
            // reportDeviceText
            // 
            // 
            // 
            // 
            this.reportDeviceText.Border.Class = "TextBoxBorder";
            this.reportDeviceText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reportDeviceText.Location = new System.Drawing.Point(155, 290);
            this.reportDeviceText.Name = "reportDeviceText";
            this.reportDeviceText.Size = new System.Drawing.Size(200, 21);
            this.reportDeviceText.TabIndex = 1;
            // 
            // reportDeviceBtn
            // 
            this.reportDeviceBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.reportDeviceBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.reportDeviceBtn.Location = new System.Drawing.Point(354, 290);
            this.reportDeviceBtn.Name = "reportDeviceBtn";
            this.reportDeviceBtn.Size = new System.Drawing.Size(20, 21);
            this.reportDeviceBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.reportDeviceBtn.TabIndex = 3;
            this.reportDeviceBtn.Text = "...";
            this.reportDeviceBtn.ThemeAware = true;
            // 
            // CalendarPropertiesAlarmTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportDeviceText);
            this.Controls.Add(this.reportDeviceLbl);
            this.Controls.Add(this.alarmTimeGroup);
            this.Controls.Add(this.reportDeviceBtn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "CalendarPropertiesAlarmTabPage";
            this.Size = new System.Drawing.Size(810, 323);
            this.alarmTimeGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondOffTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondOnTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteOffTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteOnTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourOffTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourOnTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayOffTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayOnTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthOffTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearOffTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthOnTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearOnTimeInput)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
