/*
 * Builds a fixed calendar-properties form page: a part name, a calendar type, a device-address
 * row, a clock type with a sample string, and time, date and day-of-week format sections. The
 * constructor runs InitializeComponent, which creates every control, sets its layout and default
 * text, and nests the controls inside panels. All controls are public fields, so an owning dialog
 * fills and reads them directly. No event handlers are attached, and nothing here enables or
 * disables anything after construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.DataDisplay
{
	public class CalendarPropertiesGeneralTabPage : UserControl
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private IContainer components;

		public DevComponents.DotNetBar.LabelX lblPartName;

		public DevComponents.DotNetBar.LabelX lblCalendarType;

		public DevComponents.DotNetBar.Controls.ComboBoxEx cbCalendarType;

		public DevComponents.DotNetBar.LabelX lblDate;

		public DevComponents.DotNetBar.LabelX lblClockType;

		public DevComponents.DotNetBar.LabelX lblTime;

		public DevComponents.DotNetBar.LabelX lblMonth;

		public DevComponents.DotNetBar.Controls.ComboBoxEx cbTime;

		public DevComponents.DotNetBar.Controls.ComboBoxEx cbDate;

		public DevComponents.DotNetBar.Controls.ComboBoxEx cbClockType;

		/// <summary>
		/// This is the only text box given a byte limit (MaxByteLength 20). The separator and name
		/// boxes use 0 with MaxLength 10.
		/// </summary>
		public WindOINV3.Global.WNVTextBoxControl txtPartName;

		/// <summary>
		/// Starts enabled, while txtUseDevice and btnUseDevice start disabled. Nothing in this
		/// class links the checkbox to them.
		/// </summary>
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUseDevice;

		public DevComponents.DotNetBar.LabelX lblUseDevice;

		public DevComponents.DotNetBar.Controls.TextBoxX txtUseDevice;

		public DevComponents.DotNetBar.ButtonX btnUseDevice;

		public DevComponents.DotNetBar.PanelEx panelUseDevice;

		public DevComponents.DotNetBar.PanelEx panelClockType;

		public DevComponents.DotNetBar.LabelX lblClockTypeExample;

		/// <summary>
		/// Static placeholder text. UseMnemonic is false, so an '&amp;' in a sample string shows
		/// literally instead of becoming an access key.
		/// </summary>
		public DevComponents.DotNetBar.LabelX lblExampleString;

		public DevComponents.DotNetBar.LabelX lblTimeSettings;

		/// <summary>
		/// A 1-pixel-high Fixed3D label anchored left and right, drawn as a divider after the
		/// section heading. The date and week lines use the same setup.
		/// </summary>
		public Label lbltimeSettingLine;

		public DevComponents.DotNetBar.PanelEx PanelTs;

		public DevComponents.DotNetBar.LabelX lblTsDisplayFormat;

		public DevComponents.DotNetBar.LabelX lblTsillustration;

		public DevComponents.DotNetBar.LabelX lblTsseparateSymble;

		public DevComponents.DotNetBar.PanelEx panelHour;

		public DevComponents.DotNetBar.PanelEx panelMinute;

		public DevComponents.DotNetBar.PanelEx panelSecond;

		/// <summary>
		/// Sits at (0,0) in panelTsAllSymble, the same origin as panelHour, so the two overlap
		/// unless the owner moves or hides one.
		/// </summary>
		public DevComponents.DotNetBar.PanelEx panelDD;

		public DevComponents.DotNetBar.PanelEx panelTsAllSymble;

		public DevComponents.DotNetBar.LabelX lblHourTime;

		public DevComponents.DotNetBar.LabelX lblMinuteTime;

		public DevComponents.DotNetBar.LabelX lblSecondTime;

		public DevComponents.DotNetBar.LabelX lblDayTime;

		/// <summary>
		/// The separator boxes in each hh/mm/ss/dd and yyyy/MM/dd sub-panel sit at x=31, beside a
		/// 30-wide label. Defaults: hour ":", year and month "/", the others empty.
		/// </summary>
		public WindOINV3.Global.WNVTextBoxControl txtHourTime;

		public WindOINV3.Global.WNVTextBoxControl txtMinuteTime;

		public WindOINV3.Global.WNVTextBoxControl txtSecondTime;

		public WindOINV3.Global.WNVTextBoxControl txtDayTime;

		public DevComponents.DotNetBar.LabelX lblAmSymble;

		public DevComponents.DotNetBar.LabelX lblPmSymble;

		/// <summary>
		/// This box and the AM/PM labels start disabled.
		/// </summary>
		public WindOINV3.Global.WNVTextBoxControl txtAmseparator;

		public WindOINV3.Global.WNVTextBoxControl txtPmseparator;

		public DevComponents.DotNetBar.LabelX lblDateSettings;

		public Label lblDateSettingLine;

		public DevComponents.DotNetBar.LabelX lblWeekSettings;

		public Label lblWeekSettingLine;

		public DevComponents.DotNetBar.PanelEx panelDs;

		public DevComponents.DotNetBar.LabelX lblDsDisplayFormat;

		public DevComponents.DotNetBar.LabelX lblDsillustration;

		public DevComponents.DotNetBar.LabelX lblDsseparateSymble;

		public DevComponents.DotNetBar.PanelEx panelYear;

		public DevComponents.DotNetBar.PanelEx panelMonth;

		public DevComponents.DotNetBar.PanelEx panelDay;

		public DevComponents.DotNetBar.LabelX lblYearDate;

		public DevComponents.DotNetBar.LabelX lblMonthDate;

		public DevComponents.DotNetBar.LabelX lblDayDate;

		public WindOINV3.Global.WNVTextBoxControl txtYearDate;

		public WindOINV3.Global.WNVTextBoxControl txtMonthDate;

		public WindOINV3.Global.WNVTextBoxControl txtDayDate;

		public DevComponents.DotNetBar.PanelEx panelDsAllSymble;

		public DevComponents.DotNetBar.LabelX lblDsType;

		public DevComponents.DotNetBar.Controls.ComboBoxEx cbDsType;

		/// <summary>
		/// Starts disabled. It holds a 4-column grid of month labels and boxes (columns at x 0,
		/// 156, 312, 468; rows at y 1, 28, 55), with defaults "01" to "12".
		/// </summary>
		public DevComponents.DotNetBar.PanelEx panelMonthGp;

		public DevComponents.DotNetBar.LabelX lblWsType;

		public DevComponents.DotNetBar.Controls.ComboBoxEx cbWsType;

		/// <summary>
		/// Starts disabled. Sunday takes the first slot (0,1), then Monday to Wednesday fill the
		/// rest of row one and Thursday to Saturday fill row two.
		/// </summary>
		public DevComponents.DotNetBar.PanelEx panelWeekGp;

		public DevComponents.DotNetBar.LabelX lblJan;

		public DevComponents.DotNetBar.LabelX lblFeb;

		public DevComponents.DotNetBar.LabelX lblMar;

		public DevComponents.DotNetBar.LabelX lblApri;

		public DevComponents.DotNetBar.LabelX lblMay;

		public DevComponents.DotNetBar.LabelX lblJune;

		public DevComponents.DotNetBar.LabelX lblJuly;

		public DevComponents.DotNetBar.LabelX lblAug;

		public DevComponents.DotNetBar.LabelX lblSep;

		public DevComponents.DotNetBar.LabelX lblOct;

		public DevComponents.DotNetBar.LabelX lblNov;

		public DevComponents.DotNetBar.LabelX lblDec;

		public DevComponents.DotNetBar.LabelX lblMon;

		public DevComponents.DotNetBar.LabelX lblTues;

		public DevComponents.DotNetBar.LabelX lblWed;

		public DevComponents.DotNetBar.LabelX lblThur;

		public DevComponents.DotNetBar.LabelX lblFri;

		public DevComponents.DotNetBar.LabelX lblSat;

		public DevComponents.DotNetBar.LabelX lblSun;

		public DevComponents.DotNetBar.LabelX lblDeviceRange;

		public WindOINV3.Global.WNVTextBoxControl txtJan;

		public WindOINV3.Global.WNVTextBoxControl txtFeb;

		public WindOINV3.Global.WNVTextBoxControl txtMar;

		public WindOINV3.Global.WNVTextBoxControl txtApri;

		public WindOINV3.Global.WNVTextBoxControl txtMay;

		public WindOINV3.Global.WNVTextBoxControl txtJune;

		public WindOINV3.Global.WNVTextBoxControl txtJuly;

		public WindOINV3.Global.WNVTextBoxControl txtAug;

		public WindOINV3.Global.WNVTextBoxControl txtSep;

		public WindOINV3.Global.WNVTextBoxControl txtOct;

		public WindOINV3.Global.WNVTextBoxControl txtNov;

		public WindOINV3.Global.WNVTextBoxControl txtDec;

		public WindOINV3.Global.WNVTextBoxControl txtMon;

		public WindOINV3.Global.WNVTextBoxControl txtTues;

		public WindOINV3.Global.WNVTextBoxControl txtWed;

		public WindOINV3.Global.WNVTextBoxControl txtThur;

		public WindOINV3.Global.WNVTextBoxControl txtFri;

		public WindOINV3.Global.WNVTextBoxControl txtSat;

		public WindOINV3.Global.WNVTextBoxControl txtSun;

		public DevComponents.DotNetBar.PanelEx panelWs;

		public CalendarPropertiesGeneralTabPage()
		{
			// Must run first, because every public control field is null until it returns.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Runs only on explicit disposal. The base call then releases the child controls added
			// to Controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on this control and every panel before properties are set, and
		/// resumed at the end with false. Each control is placed once, without relayout after every
		/// assignment.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CalendarPropertiesGeneralTabPage));
			lblPartName = new DevComponents.DotNetBar.LabelX();
			txtPartName = new WindOINV3.Global.WNVTextBoxControl();
			txtHourTime = new WindOINV3.Global.WNVTextBoxControl();
			txtMinuteTime = new WindOINV3.Global.WNVTextBoxControl();
			txtSecondTime = new WindOINV3.Global.WNVTextBoxControl();
			txtDayTime = new WindOINV3.Global.WNVTextBoxControl();
			txtYearDate = new WindOINV3.Global.WNVTextBoxControl();
			txtMonthDate = new WindOINV3.Global.WNVTextBoxControl();
			txtDayDate = new WindOINV3.Global.WNVTextBoxControl();
			txtAmseparator = new WindOINV3.Global.WNVTextBoxControl();
			txtPmseparator = new WindOINV3.Global.WNVTextBoxControl();
			lblCalendarType = new DevComponents.DotNetBar.LabelX();
			cbCalendarType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			cbTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			cbDate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			cbClockType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			lblTime = new DevComponents.DotNetBar.LabelX();
			lblMonth = new DevComponents.DotNetBar.LabelX();
			lblDate = new DevComponents.DotNetBar.LabelX();
			lblClockType = new DevComponents.DotNetBar.LabelX();
			chkUseDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			lblUseDevice = new DevComponents.DotNetBar.LabelX();
			txtUseDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			btnUseDevice = new DevComponents.DotNetBar.ButtonX();
			panelUseDevice = new DevComponents.DotNetBar.PanelEx();
			panelClockType = new DevComponents.DotNetBar.PanelEx();
			lblClockTypeExample = new DevComponents.DotNetBar.LabelX();
			lblExampleString = new DevComponents.DotNetBar.LabelX();
			lblTimeSettings = new DevComponents.DotNetBar.LabelX();
			lblTsDisplayFormat = new DevComponents.DotNetBar.LabelX();
			lblDsDisplayFormat = new DevComponents.DotNetBar.LabelX();
			lblTsillustration = new DevComponents.DotNetBar.LabelX();
			lblDsillustration = new DevComponents.DotNetBar.LabelX();
			lbltimeSettingLine = new Label();
			lblTsseparateSymble = new DevComponents.DotNetBar.LabelX();
			lblDsseparateSymble = new DevComponents.DotNetBar.LabelX();
			PanelTs = new DevComponents.DotNetBar.PanelEx();
			panelTsAllSymble = new DevComponents.DotNetBar.PanelEx();
			panelHour = new DevComponents.DotNetBar.PanelEx();
			lblHourTime = new DevComponents.DotNetBar.LabelX();
			panelMinute = new DevComponents.DotNetBar.PanelEx();
			lblMinuteTime = new DevComponents.DotNetBar.LabelX();
			panelSecond = new DevComponents.DotNetBar.PanelEx();
			lblSecondTime = new DevComponents.DotNetBar.LabelX();
			panelDD = new DevComponents.DotNetBar.PanelEx();
			lblDayTime = new DevComponents.DotNetBar.LabelX();
			lblAmSymble = new DevComponents.DotNetBar.LabelX();
			lblPmSymble = new DevComponents.DotNetBar.LabelX();
			lblDateSettings = new DevComponents.DotNetBar.LabelX();
			lblDateSettingLine = new Label();
			panelDs = new DevComponents.DotNetBar.PanelEx();
			panelDsAllSymble = new DevComponents.DotNetBar.PanelEx();
			panelYear = new DevComponents.DotNetBar.PanelEx();
			lblYearDate = new DevComponents.DotNetBar.LabelX();
			panelMonth = new DevComponents.DotNetBar.PanelEx();
			lblMonthDate = new DevComponents.DotNetBar.LabelX();
			panelDay = new DevComponents.DotNetBar.PanelEx();
			lblDayDate = new DevComponents.DotNetBar.LabelX();
			lblDsType = new DevComponents.DotNetBar.LabelX();
			cbDsType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			panelMonthGp = new DevComponents.DotNetBar.PanelEx();
			lblJan = new DevComponents.DotNetBar.LabelX();
			lblFeb = new DevComponents.DotNetBar.LabelX();
			lblMar = new DevComponents.DotNetBar.LabelX();
			lblApri = new DevComponents.DotNetBar.LabelX();
			lblMay = new DevComponents.DotNetBar.LabelX();
			lblJune = new DevComponents.DotNetBar.LabelX();
			lblJuly = new DevComponents.DotNetBar.LabelX();
			lblAug = new DevComponents.DotNetBar.LabelX();
			lblSep = new DevComponents.DotNetBar.LabelX();
			lblOct = new DevComponents.DotNetBar.LabelX();
			lblNov = new DevComponents.DotNetBar.LabelX();
			lblDec = new DevComponents.DotNetBar.LabelX();
			lblDeviceRange = new DevComponents.DotNetBar.LabelX();
			txtJan = new WindOINV3.Global.WNVTextBoxControl();
			txtFeb = new WindOINV3.Global.WNVTextBoxControl();
			txtMar = new WindOINV3.Global.WNVTextBoxControl();
			txtApri = new WindOINV3.Global.WNVTextBoxControl();
			txtMay = new WindOINV3.Global.WNVTextBoxControl();
			txtJune = new WindOINV3.Global.WNVTextBoxControl();
			txtJuly = new WindOINV3.Global.WNVTextBoxControl();
			txtAug = new WindOINV3.Global.WNVTextBoxControl();
			txtSep = new WindOINV3.Global.WNVTextBoxControl();
			txtOct = new WindOINV3.Global.WNVTextBoxControl();
			txtNov = new WindOINV3.Global.WNVTextBoxControl();
			txtDec = new WindOINV3.Global.WNVTextBoxControl();
			panelWs = new DevComponents.DotNetBar.PanelEx();
			lblWeekSettings = new DevComponents.DotNetBar.LabelX();
			lblWeekSettingLine = new Label();
			cbWsType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			lblWsType = new DevComponents.DotNetBar.LabelX();
			panelWeekGp = new DevComponents.DotNetBar.PanelEx();
			lblMon = new DevComponents.DotNetBar.LabelX();
			txtMon = new WindOINV3.Global.WNVTextBoxControl();
			lblTues = new DevComponents.DotNetBar.LabelX();
			txtTues = new WindOINV3.Global.WNVTextBoxControl();
			lblWed = new DevComponents.DotNetBar.LabelX();
			txtWed = new WindOINV3.Global.WNVTextBoxControl();
			lblThur = new DevComponents.DotNetBar.LabelX();
			txtThur = new WindOINV3.Global.WNVTextBoxControl();
			lblFri = new DevComponents.DotNetBar.LabelX();
			txtFri = new WindOINV3.Global.WNVTextBoxControl();
			lblSat = new DevComponents.DotNetBar.LabelX();
			txtSat = new WindOINV3.Global.WNVTextBoxControl();
			lblSun = new DevComponents.DotNetBar.LabelX();
			txtSun = new WindOINV3.Global.WNVTextBoxControl();
			((Control)panelUseDevice).SuspendLayout();
			((Control)panelClockType).SuspendLayout();
			((Control)PanelTs).SuspendLayout();
			((Control)panelTsAllSymble).SuspendLayout();
			((Control)panelHour).SuspendLayout();
			((Control)panelMinute).SuspendLayout();
			((Control)panelSecond).SuspendLayout();
			((Control)panelDD).SuspendLayout();
			((Control)panelDs).SuspendLayout();
			((Control)panelDsAllSymble).SuspendLayout();
			((Control)panelYear).SuspendLayout();
			((Control)panelMonth).SuspendLayout();
			((Control)panelDay).SuspendLayout();
			((Control)panelMonthGp).SuspendLayout();
			((Control)panelWs).SuspendLayout();
			((Control)panelWeekGp).SuspendLayout();
			((Control)this).SuspendLayout();
			((DevComponents.DotNetBar.BaseItemControl)lblPartName).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblPartName).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblPartName).Location = new System.Drawing.Point(8, 12);
			((Control)lblPartName).Name = "partNameLbl";
			((Control)lblPartName).Size = new System.Drawing.Size(92, 19);
			((Control)lblPartName).TabIndex = 0;
			((Control)lblPartName).Tag = "TXT=WNV_CALENDAR_PROPERTIES_PART_NAME_LABEL_50";
			((Control)lblPartName).Text = "&Part Name:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtPartName).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtPartName).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtPartName.EnableTextEncoding = false;
			((Control)txtPartName).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtPartName).Location = new System.Drawing.Point(106, 11);
			txtPartName.MaxByteLength = 20u;
			txtPartName.MultilineWithoutEnter = false;
			((Control)txtPartName).Name = "partNameTextBox";
			((Control)txtPartName).Size = new System.Drawing.Size(198, 21);
			((Control)txtPartName).TabIndex = 1;
			txtPartName.TextEncoding = (Encoding)resources.GetObject("partNameTextBox.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtHourTime).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtHourTime).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtHourTime.EnableTextEncoding = false;
			((Control)txtHourTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtHourTime).Location = new System.Drawing.Point(31, 0);
			txtHourTime.MaxByteLength = 0u;
			((TextBoxBase)txtHourTime).MaxLength = 10;
			txtHourTime.MultilineWithoutEnter = false;
			((Control)txtHourTime).Name = "firstTimetxt";
			((Control)txtHourTime).Size = new System.Drawing.Size(70, 21);
			((Control)txtHourTime).TabIndex = 1;
			((Control)txtHourTime).Text = ":";
			txtHourTime.TextEncoding = (Encoding)resources.GetObject("firstTimetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMinuteTime).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMinuteTime).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtMinuteTime.EnableTextEncoding = false;
			((Control)txtMinuteTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtMinuteTime).Location = new System.Drawing.Point(31, 0);
			txtMinuteTime.MaxByteLength = 0u;
			((TextBoxBase)txtMinuteTime).MaxLength = 10;
			txtMinuteTime.MultilineWithoutEnter = false;
			((Control)txtMinuteTime).Name = "secondTimetxt";
			((Control)txtMinuteTime).Size = new System.Drawing.Size(70, 21);
			((Control)txtMinuteTime).TabIndex = 1;
			txtMinuteTime.TextEncoding = (Encoding)resources.GetObject("secondTimetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSecondTime).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSecondTime).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtSecondTime.EnableTextEncoding = false;
			((Control)txtSecondTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtSecondTime).Location = new System.Drawing.Point(31, 0);
			txtSecondTime.MaxByteLength = 0u;
			((TextBoxBase)txtSecondTime).MaxLength = 10;
			txtSecondTime.MultilineWithoutEnter = false;
			((Control)txtSecondTime).Name = "thirdTimetxt";
			((Control)txtSecondTime).Size = new System.Drawing.Size(70, 21);
			((Control)txtSecondTime).TabIndex = 1;
			txtSecondTime.TextEncoding = (Encoding)resources.GetObject("thirdTimetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtDayTime).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtDayTime).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtDayTime.EnableTextEncoding = false;
			((Control)txtDayTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtDayTime).Location = new System.Drawing.Point(31, 0);
			txtDayTime.MaxByteLength = 0u;
			((TextBoxBase)txtDayTime).MaxLength = 10;
			txtDayTime.MultilineWithoutEnter = false;
			((Control)txtDayTime).Name = "fouthTimetxt";
			((Control)txtDayTime).Size = new System.Drawing.Size(70, 21);
			((Control)txtDayTime).TabIndex = 1;
			txtDayTime.TextEncoding = (Encoding)resources.GetObject("fouthTimetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtYearDate).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtYearDate).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtYearDate.EnableTextEncoding = false;
			((Control)txtYearDate).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtYearDate).Location = new System.Drawing.Point(31, 0);
			txtYearDate.MaxByteLength = 0u;
			((TextBoxBase)txtYearDate).MaxLength = 10;
			txtYearDate.MultilineWithoutEnter = false;
			((Control)txtYearDate).Name = "firstdatetxt";
			((Control)txtYearDate).Size = new System.Drawing.Size(70, 21);
			((Control)txtYearDate).TabIndex = 1;
			((Control)txtYearDate).Text = "/";
			txtYearDate.TextEncoding = (Encoding)resources.GetObject("firstdatetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMonthDate).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMonthDate).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtMonthDate.EnableTextEncoding = false;
			((Control)txtMonthDate).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtMonthDate).Location = new System.Drawing.Point(31, 0);
			txtMonthDate.MaxByteLength = 0u;
			((TextBoxBase)txtMonthDate).MaxLength = 10;
			txtMonthDate.MultilineWithoutEnter = false;
			((Control)txtMonthDate).Name = "seconddatetxt";
			((Control)txtMonthDate).Size = new System.Drawing.Size(70, 21);
			((Control)txtMonthDate).TabIndex = 1;
			((Control)txtMonthDate).Text = "/";
			txtMonthDate.TextEncoding = (Encoding)resources.GetObject("seconddatetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtDayDate).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtDayDate).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtDayDate.EnableTextEncoding = false;
			((Control)txtDayDate).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtDayDate).Location = new System.Drawing.Point(31, 0);
			txtDayDate.MaxByteLength = 0u;
			((TextBoxBase)txtDayDate).MaxLength = 10;
			txtDayDate.MultilineWithoutEnter = false;
			((Control)txtDayDate).Name = "thirddatetxt";
			((Control)txtDayDate).Size = new System.Drawing.Size(70, 21);
			((Control)txtDayDate).TabIndex = 1;
			txtDayDate.TextEncoding = (Encoding)resources.GetObject("thirddatetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtAmseparator).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtAmseparator).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)txtAmseparator).Enabled = false;
			txtAmseparator.EnableTextEncoding = false;
			((Control)txtAmseparator).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtAmseparator).Location = new System.Drawing.Point(140, 79);
			txtAmseparator.MaxByteLength = 0u;
			((TextBoxBase)txtAmseparator).MaxLength = 10;
			txtAmseparator.MultilineWithoutEnter = false;
			((Control)txtAmseparator).Name = "amseparatortxt";
			((Control)txtAmseparator).Size = new System.Drawing.Size(70, 21);
			((Control)txtAmseparator).TabIndex = 8;
			txtAmseparator.TextEncoding = (Encoding)resources.GetObject("amseparatortxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtPmseparator).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtPmseparator).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)txtPmseparator).Enabled = false;
			txtPmseparator.EnableTextEncoding = false;
			((Control)txtPmseparator).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtPmseparator).Location = new System.Drawing.Point(140, 106);
			txtPmseparator.MaxByteLength = 0u;
			((TextBoxBase)txtPmseparator).MaxLength = 10;
			txtPmseparator.MultilineWithoutEnter = false;
			((Control)txtPmseparator).Name = "pmseparatortxt";
			((Control)txtPmseparator).Size = new System.Drawing.Size(70, 21);
			((Control)txtPmseparator).TabIndex = 10;
			txtPmseparator.TextEncoding = (Encoding)resources.GetObject("pmseparatortxt.TextEncoding");
			((DevComponents.DotNetBar.BaseItemControl)lblCalendarType).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblCalendarType).Location = new System.Drawing.Point(8, 39);
			((Control)lblCalendarType).Name = "calendarType";
			((Control)lblCalendarType).Size = new System.Drawing.Size(102, 19);
			((Control)lblCalendarType).TabIndex = 2;
			((Control)lblCalendarType).Tag = "TXT=WNV_CALENDAR_PROPERTIES_CALENDAR_TYPE_LABEL_50";
			((Control)lblCalendarType).Text = "&Calendar Type:";
			((ListControl)cbCalendarType).DisplayMember = "Text";
			((ComboBox)cbCalendarType).DrawMode = DrawMode.OwnerDrawFixed;
			((ComboBox)cbCalendarType).DropDownStyle = ComboBoxStyle.DropDownList;
			((ListControl)cbCalendarType).FormattingEnabled = true;
			((ComboBox)cbCalendarType).ItemHeight = 15;
			((Control)cbCalendarType).Location = new System.Drawing.Point(134, 38);
			((Control)cbCalendarType).Name = "calendarTypeCB";
			((Control)cbCalendarType).Size = new System.Drawing.Size(121, 21);
			cbCalendarType.Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
			((Control)cbCalendarType).TabIndex = 3;
			((ListControl)cbTime).DisplayMember = "Text";
			((ComboBox)cbTime).DrawMode = DrawMode.OwnerDrawFixed;
			((ComboBox)cbTime).DropDownStyle = ComboBoxStyle.DropDownList;
			((ListControl)cbTime).FormattingEnabled = true;
			((ComboBox)cbTime).ItemHeight = 15;
			((Control)cbTime).Location = new System.Drawing.Point(140, 25);
			((Control)cbTime).Name = "timeCB";
			((Control)cbTime).Size = new System.Drawing.Size(172, 21);
			cbTime.Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
			((Control)cbTime).TabIndex = 4;
			((ListControl)cbDate).DisplayMember = "Text";
			((ComboBox)cbDate).DrawMode = DrawMode.OwnerDrawFixed;
			((ComboBox)cbDate).DropDownStyle = ComboBoxStyle.DropDownList;
			((ListControl)cbDate).FormattingEnabled = true;
			((ComboBox)cbDate).ItemHeight = 15;
			((Control)cbDate).Location = new System.Drawing.Point(140, 25);
			((Control)cbDate).Name = "dateCB";
			((Control)cbDate).Size = new System.Drawing.Size(172, 21);
			cbDate.Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
			((Control)cbDate).TabIndex = 3;
			((ListControl)cbClockType).DisplayMember = "Text";
			((ComboBox)cbClockType).DrawMode = DrawMode.OwnerDrawFixed;
			((ComboBox)cbClockType).DropDownStyle = ComboBoxStyle.DropDownList;
			((ListControl)cbClockType).FormattingEnabled = true;
			((ComboBox)cbClockType).ItemHeight = 15;
			((Control)cbClockType).Location = new System.Drawing.Point(81, 0);
			((Control)cbClockType).Name = "clockTypeCB";
			((Control)cbClockType).Size = new System.Drawing.Size(190, 21);
			cbClockType.Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
			((Control)cbClockType).TabIndex = 322;
			((ComboBox)cbClockType).DropDownHeight = 250;
			((DevComponents.DotNetBar.BaseItemControl)lblTime).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblTime).Location = new System.Drawing.Point(16, 114);
			((Control)lblTime).Name = "time";
			((Control)lblTime).Size = new System.Drawing.Size(83, 19);
			((Control)lblTime).TabIndex = 0;
			((Control)lblTime).Tag = "TXT=WNV_CALENDAR_PROPERTIES_TIME_LABEL_50";
			((Control)lblTime).Text = "&Time:";
			((DevComponents.DotNetBar.BaseItemControl)lblMonth).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblMonth).Location = new System.Drawing.Point(16, 87);
			((Control)lblMonth).Name = "month";
			((Control)lblMonth).Size = new System.Drawing.Size(83, 19);
			((Control)lblMonth).TabIndex = 0;
			((Control)lblMonth).Tag = "TXT=WNV_CALENDAR_PROPERTIES_MONTH_LABEL_50";
			((Control)lblMonth).Text = "&Month:";
			((DevComponents.DotNetBar.BaseItemControl)lblDate).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDate).Location = new System.Drawing.Point(16, 33);
			((Control)lblDate).Name = "date";
			((Control)lblDate).Size = new System.Drawing.Size(83, 19);
			((Control)lblDate).TabIndex = 0;
			((Control)lblDate).Tag = "TXT=WNV_CALENDAR_PROPERTIES_DATE_LABEL_50";
			((Control)lblDate).Text = "&Date:";
			((DevComponents.DotNetBar.BaseItemControl)lblClockType).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblClockType).Location = new System.Drawing.Point(0, 1);
			((Control)lblClockType).Name = "clockType";
			((Control)lblClockType).Size = new System.Drawing.Size(80, 19);
			((Control)lblClockType).TabIndex = 0;
			((Control)lblClockType).Tag = "TXT=WNV_CALENDAR_PROPERTIES_CLOCK_TYPE_LABEL_50";
			((Control)lblClockType).Text = "C&lock Type:";
			((Control)chkUseDevice).BackColor = SystemColors.Control;
			((DevComponents.DotNetBar.BaseItemControl)chkUseDevice).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)chkUseDevice).Location = new System.Drawing.Point(0, 0);
			((Control)chkUseDevice).Name = "useDevicechk";
			((Control)chkUseDevice).Size = new System.Drawing.Size(270, 21);
			((Control)chkUseDevice).TabIndex = 4;
			((Control)chkUseDevice).Tag = "TXT=WNV_CALENDAR_GENERAL_USE_UNIX_VALUE_DEVICE";
			((Control)chkUseDevice).Text = "Use &Value in Device Address:";
			((DevComponents.DotNetBar.BaseItemControl)lblUseDevice).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblUseDevice).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblUseDevice).Location = new System.Drawing.Point(0, 0);
			((Control)lblUseDevice).Name = "useDevicelbl";
			((Control)lblUseDevice).Size = new System.Drawing.Size(200, 19);
			((Control)lblUseDevice).TabIndex = 5;
			((Control)lblUseDevice).Tag = "TXT=WNV_CALENDAR_GENERAL_USE_VALUE_DEVICE";
			((Control)lblUseDevice).Text = "&Use Value in Device Address:";
			((Control)lblUseDevice).Visible = false;
			((DevComponents.DotNetBar.BaseItemControl)lblDeviceRange).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDeviceRange).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDeviceRange).Location = new System.Drawing.Point(490, 0);
			((Control)lblDeviceRange).Name = "useDevicelbl";
			((Control)lblDeviceRange).Size = new System.Drawing.Size(200, 19);
			((Control)lblDeviceRange).TabIndex = 5;
			((Control)lblDeviceRange).Tag = "";
			((Control)lblDeviceRange).Text = "";
			((Control)lblDeviceRange).Visible = true;
			((DevComponents.DotNetBar.Controls.TextBoxX)txtUseDevice).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtUseDevice).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)txtUseDevice).Location = new System.Drawing.Point(271, 0);
			((Control)txtUseDevice).Name = "useDeviceText";
			((Control)txtUseDevice).Size = new System.Drawing.Size(200, 21);
			((Control)txtUseDevice).TabIndex = 6;
			((Control)txtUseDevice).Enabled =false;
			((Control)btnUseDevice).AccessibleRole = AccessibleRole.PushButton;
			btnUseDevice.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
			((Control)btnUseDevice).Location = new System.Drawing.Point(470, 0);
			((Control)btnUseDevice).Name = "useDeviceBtn";
			((Control)btnUseDevice).Size = new System.Drawing.Size(20, 21);
			((DevComponents.DotNetBar.PopupItemControl)btnUseDevice).Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
			((Control)btnUseDevice).TabIndex = 7;
			((Control)btnUseDevice).Text = "...";
			((DevComponents.DotNetBar.PopupItemControl)btnUseDevice).ThemeAware = true;
			((Control)btnUseDevice).Enabled = false;
			panelUseDevice.CanvasColor = SystemColors.Control;
			((Control)panelUseDevice).Controls.Add((Control)(object)chkUseDevice);
			((Control)panelUseDevice).Controls.Add((Control)(object)lblUseDevice);
			((Control)panelUseDevice).Controls.Add((Control)(object)txtUseDevice);
			((Control)panelUseDevice).Controls.Add((Control)(object)btnUseDevice);
			((Control)panelUseDevice).Controls.Add((Control)(object)lblDeviceRange);
			((Control)panelUseDevice).Location = new System.Drawing.Point(8, 64);
			((Control)panelUseDevice).Name = "useDevicePanel";
			((Control)panelUseDevice).Size = new System.Drawing.Size(700, 21);
			((Control)panelUseDevice).TabIndex = 4;
			panelClockType.CanvasColor = SystemColors.Control;
			((Control)panelClockType).Controls.Add((Control)(object)lblClockType);
			((Control)panelClockType).Controls.Add((Control)(object)cbClockType);
			((Control)panelClockType).Controls.Add((Control)(object)lblClockTypeExample);
			((Control)panelClockType).Controls.Add((Control)(object)lblExampleString);
			((Control)panelClockType).Location = new System.Drawing.Point(8, 91);
			((Control)panelClockType).Name = "clockTypePanel";
			((Control)panelClockType).Size = new System.Drawing.Size(900, 21);
			((Control)panelClockType).TabIndex = 5;
			((DevComponents.DotNetBar.BaseItemControl)lblClockTypeExample).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblClockTypeExample).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblClockTypeExample).Location = new System.Drawing.Point(290, 1);
			((Control)lblClockTypeExample).Name = "clockTypeExampleLable";
			((Control)lblClockTypeExample).Size = new System.Drawing.Size(53, 19);
			((Control)lblClockTypeExample).TabIndex = 0;
			((Control)lblClockTypeExample).Tag = "TXT=WNV_CALENDAR_GENERAL_EXAMPLE";
			((Control)lblClockTypeExample).Text = "Example)";
			((DevComponents.DotNetBar.BaseItemControl)lblExampleString).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblExampleString).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblExampleString).Location = new System.Drawing.Point(345, 1);
			((Control)lblExampleString).Name = "clockTypeExampletxt";
			((Control)lblExampleString).Size = new System.Drawing.Size(800, 19);
			((Control)lblExampleString).TabIndex = 0;
			((Control)lblExampleString).Tag = "";
			lblExampleString.UseMnemonic = false;
			((Control)lblExampleString).Text = "11:22:33:44";
			((DevComponents.DotNetBar.BaseItemControl)lblTimeSettings).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblTimeSettings).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblTimeSettings).Location = new System.Drawing.Point(0, 0);
			((Control)lblTimeSettings).Name = "timeSettingslbl";
			((Control)lblTimeSettings).Size = new System.Drawing.Size(80, 19);
			((Control)lblTimeSettings).TabIndex = 1;
			((Control)lblTimeSettings).Tag = "TXT=WNV_CALENDAR_GENERAL_TIME_SETTINGS";
			((Control)lblTimeSettings).Text = "Time Settings";
			((DevComponents.DotNetBar.BaseItemControl)lblTsDisplayFormat).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblTsDisplayFormat).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblTsDisplayFormat).Location = new System.Drawing.Point(16, 26);
			((Control)lblTsDisplayFormat).Name = "tsDisplayFormatlbl";
			((Control)lblTsDisplayFormat).Size = new System.Drawing.Size(120, 19);
			((Control)lblTsDisplayFormat).TabIndex = 2;
			((Control)lblTsDisplayFormat).Tag = "TXT=WNV_CALENDAR_GENERAL_TIME_DISPLAY_FORMAT";
			((Control)lblTsDisplayFormat).Text = "Display &Format:";
			((DevComponents.DotNetBar.BaseItemControl)lblDsDisplayFormat).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDsDisplayFormat).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDsDisplayFormat).Location = new System.Drawing.Point(16, 26);
			((Control)lblDsDisplayFormat).Name = "dsDisplayFormatlbl";
			((Control)lblDsDisplayFormat).Size = new System.Drawing.Size(120, 19);
			((Control)lblDsDisplayFormat).TabIndex = 2;
			((Control)lblDsDisplayFormat).Tag = "TXT=WNV_CALENDAR_GENERAL_DATE_DISPLAY_FORMAT";
			((Control)lblDsDisplayFormat).Text = "&Display Format:";
			((DevComponents.DotNetBar.BaseItemControl)lblTsillustration).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblTsillustration).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblTsillustration).Location = new System.Drawing.Point(330, 26);
			((Control)lblTsillustration).Name = "tsillustration";
			((Control)lblTsillustration).Size = new System.Drawing.Size(300, 19);
			((Control)lblTsillustration).TabIndex = 5;
			((Control)lblTsillustration).Tag = "TXT=WNV_CALENDAR_GENERAL_TIME_SETTING_ILL";
			((Control)lblTsillustration).Text = "d=Day h=Hour m=Minute s=Second";
			((DevComponents.DotNetBar.BaseItemControl)lblDsillustration).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDsillustration).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDsillustration).Location = new System.Drawing.Point(330, 26);
			((Control)lblDsillustration).Name = "dsillustration";
			((Control)lblDsillustration).Size = new System.Drawing.Size(300, 19);
			((Control)lblDsillustration).TabIndex = 4;
			((Control)lblDsillustration).Tag = "TXT=WNV_CALENDAR_GENERAL_DATE_SETTING_ILL";
			((Control)lblDsillustration).Text = "y=Year m=Month d=Day";
			((Control)lbltimeSettingLine).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lbltimeSettingLine.BorderStyle = BorderStyle.Fixed3D;
			((Control)lbltimeSettingLine).Location = new System.Drawing.Point(80, 9);
			((Control)lbltimeSettingLine).Name = "timeSettingLinelbl";
			((Control)lbltimeSettingLine).Size = new System.Drawing.Size(729, 1);
			((Control)lbltimeSettingLine).TabIndex = 1;
			((DevComponents.DotNetBar.BaseItemControl)lblTsseparateSymble).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblTsseparateSymble).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblTsseparateSymble).Location = new System.Drawing.Point(16, 53);
			((Control)lblTsseparateSymble).Name = "tsseparateSymblbl";
			((Control)lblTsseparateSymble).Size = new System.Drawing.Size(100, 19);
			((Control)lblTsseparateSymble).TabIndex = 4;
			((Control)lblTsseparateSymble).Tag = "TXT=WNV_CALENDAR_GENERAL_TIME_SEPARATOR";
			((Control)lblTsseparateSymble).Text = "Sepa&rator:";
			((DevComponents.DotNetBar.BaseItemControl)lblDsseparateSymble).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDsseparateSymble).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDsseparateSymble).Location = new System.Drawing.Point(16, 53);
			((Control)lblDsseparateSymble).Name = "dsseparateSymblbl";
			((Control)lblDsseparateSymble).Size = new System.Drawing.Size(100, 19);
			((Control)lblDsseparateSymble).TabIndex = 5;
			((Control)lblDsseparateSymble).Tag = "TXT=WNV_CALENDAR_GENERAL_DATE_SEPARATOR";
			((Control)lblDsseparateSymble).Text = "S&eparator Symbol:";
			PanelTs.CanvasColor = SystemColors.Control;
			((Control)PanelTs).Controls.Add((Control)(object)lblTimeSettings);
			((Control)PanelTs).Controls.Add((Control)(object)lbltimeSettingLine);
			((Control)PanelTs).Controls.Add((Control)(object)lblTsDisplayFormat);
			((Control)PanelTs).Controls.Add((Control)(object)cbTime);
			((Control)PanelTs).Controls.Add((Control)(object)lblTsillustration);
			((Control)PanelTs).Controls.Add((Control)(object)lblTsseparateSymble);
			((Control)PanelTs).Controls.Add((Control)(object)panelTsAllSymble);
			((Control)PanelTs).Controls.Add((Control)(object)lblAmSymble);
			((Control)PanelTs).Controls.Add((Control)(object)lblPmSymble);
			((Control)PanelTs).Controls.Add((Control)(object)txtAmseparator);
			((Control)PanelTs).Controls.Add((Control)(object)txtPmseparator);
			((Control)PanelTs).Location = new System.Drawing.Point(8, 118);
			((Control)PanelTs).Name = "tsPanel";
			((Control)PanelTs).Size = new System.Drawing.Size(799, 133);
			((Control)PanelTs).TabIndex = 6;
			panelTsAllSymble.CanvasColor = SystemColors.Control;
			((Control)panelTsAllSymble).Controls.Add((Control)(object)panelHour);
			((Control)panelTsAllSymble).Controls.Add((Control)(object)panelMinute);
			((Control)panelTsAllSymble).Controls.Add((Control)(object)panelSecond);
			((Control)panelTsAllSymble).Controls.Add((Control)(object)panelDD);
			((Control)panelTsAllSymble).Location = new System.Drawing.Point(140, 52);
			((Control)panelTsAllSymble).Name = "tsAllSymbPanel";
			((Control)panelTsAllSymble).Size = new System.Drawing.Size(538, 21);
			((Control)panelTsAllSymble).TabIndex = 6;
			panelHour.CanvasColor = SystemColors.Control;
			((Control)panelHour).Controls.Add((Control)(object)lblHourTime);
			((Control)panelHour).Controls.Add((Control)(object)txtHourTime);
			((Control)panelHour).Location = new System.Drawing.Point(0, 0);
			((Control)panelHour).Name = "hPanel";
			((Control)panelHour).Size = new System.Drawing.Size(102, 21);
			((Control)panelHour).TabIndex = 1;
			((DevComponents.DotNetBar.BaseItemControl)lblHourTime).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblHourTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblHourTime).Location = new System.Drawing.Point(0, 1);
			((Control)lblHourTime).Name = "firstTimelbl";
			((Control)lblHourTime).Size = new System.Drawing.Size(30, 19);
			((Control)lblHourTime).TabIndex = 0;
			((Control)lblHourTime).Tag = "TXT=WNV_CALENDAR_GENERAL_HH_TXTLBL";
			((Control)lblHourTime).Text = "hh";
			lblHourTime.TextAlignment = System.Drawing.StringAlignment.Center;
			panelMinute.CanvasColor = SystemColors.Control;
			((Control)panelMinute).Controls.Add((Control)(object)lblMinuteTime);
			((Control)panelMinute).Controls.Add((Control)(object)txtMinuteTime);
			((Control)panelMinute).Location = new System.Drawing.Point(103, 0);
			((Control)panelMinute).Name = "mPanel";
			((Control)panelMinute).Size = new System.Drawing.Size(101, 21);
			((Control)panelMinute).TabIndex = 2;
			((DevComponents.DotNetBar.BaseItemControl)lblMinuteTime).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblMinuteTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblMinuteTime).Location = new System.Drawing.Point(0, 1);
			((Control)lblMinuteTime).Name = "secondTimelbl";
			((Control)lblMinuteTime).Size = new System.Drawing.Size(30, 19);
			((Control)lblMinuteTime).TabIndex = 0;
			((Control)lblMinuteTime).Tag = "TXT=WNV_CALENDAR_GENERAL_MM_TXTLBL";
			((Control)lblMinuteTime).Text = "mm";
			lblMinuteTime.TextAlignment = System.Drawing.StringAlignment.Center;
			panelSecond.CanvasColor = SystemColors.Control;
			((Control)panelSecond).Controls.Add((Control)(object)lblSecondTime);
			((Control)panelSecond).Controls.Add((Control)(object)txtSecondTime);
			((Control)panelSecond).Location = new System.Drawing.Point(205, 0);
			((Control)panelSecond).Name = "sPanel";
			((Control)panelSecond).Size = new System.Drawing.Size(101, 21);
			((Control)panelSecond).TabIndex = 3;
			((DevComponents.DotNetBar.BaseItemControl)lblSecondTime).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblSecondTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblSecondTime).Location = new System.Drawing.Point(0, 1);
			((Control)lblSecondTime).Name = "thirdTimelbl";
			((Control)lblSecondTime).Size = new System.Drawing.Size(30, 19);
			((Control)lblSecondTime).TabIndex = 0;
			((Control)lblSecondTime).Tag = "TXT=WNV_CALENDAR_GENERAL_SS_TXTLBL";
			((Control)lblSecondTime).Text = "ss";
			lblSecondTime.TextAlignment = System.Drawing.StringAlignment.Center;
			panelDD.CanvasColor = SystemColors.Control;
			((Control)panelDD).Controls.Add((Control)(object)lblDayTime);
			((Control)panelDD).Controls.Add((Control)(object)txtDayTime);
			((Control)panelDD).Location = new System.Drawing.Point(0, 0);
			((Control)panelDD).Name = "ddPanel";
			((Control)panelDD).Size = new System.Drawing.Size(101, 21);
			((Control)panelDD).TabIndex = 0;
			((DevComponents.DotNetBar.BaseItemControl)lblDayTime).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDayTime).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDayTime).Location = new System.Drawing.Point(0, 1);
			((Control)lblDayTime).Name = "fouthTimelbl";
			((Control)lblDayTime).Size = new System.Drawing.Size(30, 19);
			((Control)lblDayTime).TabIndex = 0;
			((Control)lblDayTime).Tag = "TXT=WNV_CALENDAR_GENERAL_DD_TXTLBL";
			((Control)lblDayTime).Text = "dd";
			lblDayTime.TextAlignment = System.Drawing.StringAlignment.Center;
			((DevComponents.DotNetBar.BaseItemControl)lblAmSymble).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblAmSymble).Enabled = false;
			((Control)lblAmSymble).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblAmSymble).Location = new System.Drawing.Point(16, 80);
			((Control)lblAmSymble).Name = "amSymblbl";
			((Control)lblAmSymble).Size = new System.Drawing.Size(120, 19);
			((Control)lblAmSymble).TabIndex = 7;
			((Control)lblAmSymble).Tag = "TXT=WNV_CALENDAR_GENERAL_AM_SYMBOL";
			((Control)lblAmSymble).Text = "&AM Symbol:";
			((DevComponents.DotNetBar.BaseItemControl)lblPmSymble).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblPmSymble).Enabled = false;
			((Control)lblPmSymble).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblPmSymble).Location = new System.Drawing.Point(16, 107);
			((Control)lblPmSymble).Name = "pmSymblbl";
			((Control)lblPmSymble).Size = new System.Drawing.Size(120, 19);
			((Control)lblPmSymble).TabIndex = 9;
			((Control)lblPmSymble).Tag = "TXT=WNV_CALENDAR_GENERAL_PM_SYMBOL";
			((Control)lblPmSymble).Text = "&PM Symbol:";
			((DevComponents.DotNetBar.BaseItemControl)lblDateSettings).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDateSettings).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDateSettings).Location = new System.Drawing.Point(0, 0);
			((Control)lblDateSettings).Name = "dateSettingslbl";
			((Control)lblDateSettings).Size = new System.Drawing.Size(80, 19);
			((Control)lblDateSettings).TabIndex = 0;
			((Control)lblDateSettings).Tag = "TXT=WNV_CALENDAR_GENERAL_DATE_SETTINGS";
			((Control)lblDateSettings).Text = "Date Settings";
			((Control)lblDateSettingLine).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblDateSettingLine.BorderStyle = BorderStyle.Fixed3D;
			((Control)lblDateSettingLine).Location = new System.Drawing.Point(80, 9);
			((Control)lblDateSettingLine).Name = "dateSettingLinelbl";
			((Control)lblDateSettingLine).Size = new System.Drawing.Size(729, 1);
			((Control)lblDateSettingLine).TabIndex = 1;
			panelDs.CanvasColor = SystemColors.Control;
			((Control)panelDs).Controls.Add((Control)(object)lblDateSettings);
			((Control)panelDs).Controls.Add((Control)(object)lblDateSettingLine);
			((Control)panelDs).Controls.Add((Control)(object)cbDate);
			((Control)panelDs).Controls.Add((Control)(object)lblDsDisplayFormat);
			((Control)panelDs).Controls.Add((Control)(object)lblDsillustration);
			((Control)panelDs).Controls.Add((Control)(object)lblDsseparateSymble);
			((Control)panelDs).Controls.Add((Control)(object)panelDsAllSymble);
			((Control)panelDs).Controls.Add((Control)(object)lblDsType);
			((Control)panelDs).Controls.Add((Control)(object)cbDsType);
			((Control)panelDs).Controls.Add((Control)(object)panelMonthGp);
			((Control)panelDs).Location = new System.Drawing.Point(8, 251);
			((Control)panelDs).Name = "dsPanel";
			((Control)panelDs).Size = new System.Drawing.Size(799, 200);
			((Control)panelDs).TabIndex = 7;
			panelDsAllSymble.CanvasColor = SystemColors.Control;
			((Control)panelDsAllSymble).Controls.Add((Control)(object)panelYear);
			((Control)panelDsAllSymble).Controls.Add((Control)(object)panelMonth);
			((Control)panelDsAllSymble).Controls.Add((Control)(object)panelDay);
			((Control)panelDsAllSymble).Location = new System.Drawing.Point(140, 52);
			((Control)panelDsAllSymble).Name = "dsAllSymbPanel";
			((Control)panelDsAllSymble).Size = new System.Drawing.Size(450, 21);
			((Control)panelDsAllSymble).TabIndex = 6;
			panelYear.CanvasColor = SystemColors.Control;
			((Control)panelYear).Controls.Add((Control)(object)lblYearDate);
			((Control)panelYear).Controls.Add((Control)(object)txtYearDate);
			((Control)panelYear).Location = new System.Drawing.Point(0, 0);
			((Control)panelYear).Name = "yearPanel";
			((Control)panelYear).Size = new System.Drawing.Size(101, 21);
			((Control)panelYear).TabIndex = 0;
			((DevComponents.DotNetBar.BaseItemControl)lblYearDate).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblYearDate).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblYearDate).Location = new System.Drawing.Point(0, 1);
			((Control)lblYearDate).Name = "firstdatelbl";
			((Control)lblYearDate).Size = new System.Drawing.Size(30, 19);
			((Control)lblYearDate).TabIndex = 0;
			((Control)lblYearDate).Tag = "TXT=WNV_CALENDAR_Y_DATE_PANEL_LBL";
			((Control)lblYearDate).Text = "yyyy";
			lblYearDate.TextAlignment = System.Drawing.StringAlignment.Center;
			panelMonth.CanvasColor = SystemColors.Control;
			((Control)panelMonth).Controls.Add((Control)(object)lblMonthDate);
			((Control)panelMonth).Controls.Add((Control)(object)txtMonthDate);
			((Control)panelMonth).Location = new System.Drawing.Point(102, 0);
			((Control)panelMonth).Name = "monthPanel";
			((Control)panelMonth).Size = new System.Drawing.Size(101, 21);
			((Control)panelMonth).TabIndex = 1;
			((DevComponents.DotNetBar.BaseItemControl)lblMonthDate).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblMonthDate).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblMonthDate).Location = new System.Drawing.Point(0, 1);
			((Control)lblMonthDate).Name = "seconddatelbl";
			((Control)lblMonthDate).Size = new System.Drawing.Size(30, 19);
			((Control)lblMonthDate).TabIndex = 0;
			((Control)lblMonthDate).Tag = "TXT=WNV_CALENDAR_M_DATE_PANEL_LBL";
			((Control)lblMonthDate).Text = "MM";
			lblMonthDate.TextAlignment = System.Drawing.StringAlignment.Center;
			panelDay.CanvasColor = SystemColors.Control;
			((Control)panelDay).Controls.Add((Control)(object)lblDayDate);
			((Control)panelDay).Controls.Add((Control)(object)txtDayDate);
			((Control)panelDay).Location = new System.Drawing.Point(204, 0);
			((Control)panelDay).Name = "dayPanel";
			((Control)panelDay).Size = new System.Drawing.Size(101, 21);
			((Control)panelDay).TabIndex = 2;
			((DevComponents.DotNetBar.BaseItemControl)lblDayDate).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDayDate).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDayDate).Location = new System.Drawing.Point(0, 1);
			((Control)lblDayDate).Name = "thirddatelbl";
			((Control)lblDayDate).Size = new System.Drawing.Size(30, 19);
			((Control)lblDayDate).TabIndex = 0;
			((Control)lblDayDate).Tag = "TXT=WNV_CALENDAR_D_DATE_PANEL_LBL";
			((Control)lblDayDate).Text = "dd";
			lblDayDate.TextAlignment = System.Drawing.StringAlignment.Center;
			((DevComponents.DotNetBar.BaseItemControl)lblDsType).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDsType).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDsType).Location = new System.Drawing.Point(16, 80);
			((Control)lblDsType).Name = "dsTypelbl";
			((Control)lblDsType).Size = new System.Drawing.Size(80, 19);
			((Control)lblDsType).TabIndex = 7;
			((Control)lblDsType).Tag = "TXT=WNV_CALENDAR_GENERAL_DATE_TYPE";
			((Control)lblDsType).Text = "&Type:";
			((ListControl)cbDsType).DisplayMember = "Text";
			((ComboBox)cbDsType).DrawMode = DrawMode.OwnerDrawFixed;
			((ComboBox)cbDsType).DropDownStyle = ComboBoxStyle.DropDownList;
			((ListControl)cbDsType).FormattingEnabled = true;
			((ComboBox)cbDsType).ItemHeight = 15;
			((Control)cbDsType).Location = new System.Drawing.Point(140, 79);
			((Control)cbDsType).Name = "dsTypeCB";
			((Control)cbDsType).Size = new System.Drawing.Size(195, 21);
			cbDsType.Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
			((Control)cbDsType).TabIndex = 8;
			panelMonthGp.CanvasColor = SystemColors.Control;
			((Control)panelMonthGp).Controls.Add((Control)(object)lblJan);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblFeb);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblMar);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblApri);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblMay);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblJune);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblJuly);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblAug);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblSep);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblOct);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblNov);
			((Control)panelMonthGp).Controls.Add((Control)(object)lblDec);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtOct);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtMay);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtJan);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtFeb);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtMar);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtApri);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtJune);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtJuly);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtAug);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtSep);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtNov);
			((Control)panelMonthGp).Controls.Add((Control)(object)txtDec);
			((Control)panelMonthGp).Enabled = false;
			((Control)panelMonthGp).Location = new System.Drawing.Point(140, 106);
			((Control)panelMonthGp).Name = "monthGpPanel";
			((Control)panelMonthGp).Size = new System.Drawing.Size(636, 81);
			((Control)panelMonthGp).TabIndex = 9;
			((DevComponents.DotNetBar.BaseItemControl)lblJan).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblJan).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblJan).Location = new System.Drawing.Point(0, 1);
			((Control)lblJan).Name = "janlbl";
			((Control)lblJan).Size = new System.Drawing.Size(65, 19);
			((Control)lblJan).TabIndex = 1;
			((Control)lblJan).Tag = "TXT=WNV_CALENDAR_GENERAL_JAN";
			((Control)lblJan).Text = "&January:";
			((DevComponents.DotNetBar.BaseItemControl)lblFeb).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblFeb).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblFeb).Location = new System.Drawing.Point(156, 1);
			((Control)lblFeb).Name = "feblbl";
			((Control)lblFeb).Size = new System.Drawing.Size(65, 19);
			((Control)lblFeb).TabIndex = 3;
			((Control)lblFeb).Tag = "TXT=WNV_CALENDAR_GENERAL_FEB";
			((Control)lblFeb).Text = "&February:";
			((DevComponents.DotNetBar.BaseItemControl)lblMar).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblMar).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblMar).Location = new System.Drawing.Point(312, 1);
			((Control)lblMar).Name = "marlbl";
			((Control)lblMar).Size = new System.Drawing.Size(65, 19);
			((Control)lblMar).TabIndex = 5;
			((Control)lblMar).Tag = "TXT=WNV_CALENDAR_GENERAL_MARCH";
			((Control)lblMar).Text = "&March:";
			((DevComponents.DotNetBar.BaseItemControl)lblApri).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblApri).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblApri).Location = new System.Drawing.Point(468, 1);
			((Control)lblApri).Name = "aprilbl";
			((Control)lblApri).Size = new System.Drawing.Size(65, 19);
			((Control)lblApri).TabIndex = 7;
			((Control)lblApri).Tag = "TXT=WNV_CALENDAR_GENERAL_APRIL";
			((Control)lblApri).Text = "&April:";
			((DevComponents.DotNetBar.BaseItemControl)lblMay).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblMay).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblMay).Location = new System.Drawing.Point(0, 28);
			((Control)lblMay).Name = "maylbl";
			((Control)lblMay).Size = new System.Drawing.Size(65, 19);
			((Control)lblMay).TabIndex = 9;
			((Control)lblMay).Tag = "TXT=WNV_CALENDAR_GENERAL_MAY";
			((Control)lblMay).Text = "Ma&y:";
			((DevComponents.DotNetBar.BaseItemControl)lblJune).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblJune).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblJune).Location = new System.Drawing.Point(156, 28);
			((Control)lblJune).Name = "junelbl";
			((Control)lblJune).Size = new System.Drawing.Size(65, 19);
			((Control)lblJune).TabIndex = 11;
			((Control)lblJune).Tag = "TXT=WNV_CALENDAR_GENERAL_JUNE";
			((Control)lblJune).Text = "J&une:";
			((DevComponents.DotNetBar.BaseItemControl)lblJuly).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblJuly).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblJuly).Location = new System.Drawing.Point(312, 28);
			((Control)lblJuly).Name = "julylbl";
			((Control)lblJuly).Size = new System.Drawing.Size(65, 19);
			((Control)lblJuly).TabIndex = 13;
			((Control)lblJuly).Tag = "TXT=WNV_CALENDAR_GENERAL_JULY";
			((Control)lblJuly).Text = "Ju&ly:";
			((DevComponents.DotNetBar.BaseItemControl)lblAug).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblAug).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblAug).Location = new System.Drawing.Point(468, 28);
			((Control)lblAug).Name = "auglbl";
			((Control)lblAug).Size = new System.Drawing.Size(65, 19);
			((Control)lblAug).TabIndex = 15;
			((Control)lblAug).Tag = "TXT=WNV_CALENDAR_GENERAL_AUGUST";
			((Control)lblAug).Text = "Au&gust:";
			((DevComponents.DotNetBar.BaseItemControl)lblSep).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblSep).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblSep).Location = new System.Drawing.Point(0, 55);
			((Control)lblSep).Name = "seplbl";
			((Control)lblSep).Size = new System.Drawing.Size(65, 19);
			((Control)lblSep).TabIndex = 17;
			((Control)lblSep).Tag = "TXT=WNV_CALENDAR_GENERAL_SEPTEMBER";
			((Control)lblSep).Text = "&September:";
			((DevComponents.DotNetBar.BaseItemControl)lblOct).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblOct).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblOct).Location = new System.Drawing.Point(156, 55);
			((Control)lblOct).Name = "octlbl";
			((Control)lblOct).Size = new System.Drawing.Size(65, 19);
			((Control)lblOct).TabIndex = 19;
			((Control)lblOct).Tag = "TXT=WNV_CALENDAR_GENERAL_OCTOBER";
			((Control)lblOct).Text = "&October:";
			((DevComponents.DotNetBar.BaseItemControl)lblNov).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblNov).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblNov).Location = new System.Drawing.Point(312, 55);
			((Control)lblNov).Name = "novlbl";
			((Control)lblNov).Size = new System.Drawing.Size(65, 19);
			((Control)lblNov).TabIndex = 21;
			((Control)lblNov).Tag = "TXT=WNV_CALENDAR_GENERAL_NOVEMBER";
			((Control)lblNov).Text = "&November:";
			((DevComponents.DotNetBar.BaseItemControl)lblDec).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblDec).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblDec).Location = new System.Drawing.Point(468, 55);
			((Control)lblDec).Name = "declbl";
			((Control)lblDec).Size = new System.Drawing.Size(65, 19);
			((Control)lblDec).TabIndex = 23;
			((Control)lblDec).Tag = "TXT=WNV_CALENDAR_GENERAL_DECEMBER";
			((Control)lblDec).Text = "&December:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtJan).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtJan).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtJan.EnableTextEncoding = false;
			((Control)txtJan).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtJan).Location = new System.Drawing.Point(66, 0);
			txtJan.MaxByteLength = 0u;
			((TextBoxBase)txtJan).MaxLength = 10;
			txtJan.MultilineWithoutEnter = false;
			((Control)txtJan).Name = "jantxt";
			((Control)txtJan).Size = new System.Drawing.Size(70, 21);
			((Control)txtJan).TabIndex = 2;
			((Control)txtJan).Text = "01";
			txtJan.TextEncoding = (Encoding)resources.GetObject("jantxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtFeb).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtFeb).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtFeb.EnableTextEncoding = false;
			((Control)txtFeb).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtFeb).Location = new System.Drawing.Point(222, 0);
			txtFeb.MaxByteLength = 0u;
			((TextBoxBase)txtFeb).MaxLength = 10;
			txtFeb.MultilineWithoutEnter = false;
			((Control)txtFeb).Name = "febtxt";
			((Control)txtFeb).Size = new System.Drawing.Size(70, 21);
			((Control)txtFeb).TabIndex = 4;
			((Control)txtFeb).Text = "02";
			txtFeb.TextEncoding = (Encoding)resources.GetObject("febtxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMar).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMar).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtMar.EnableTextEncoding = false;
			((Control)txtMar).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtMar).Location = new System.Drawing.Point(378, 0);
			txtMar.MaxByteLength = 0u;
			((TextBoxBase)txtMar).MaxLength = 10;
			txtMar.MultilineWithoutEnter = false;
			((Control)txtMar).Name = "martxt";
			((Control)txtMar).Size = new System.Drawing.Size(70, 21);
			((Control)txtMar).TabIndex = 6;
			((Control)txtMar).Text = "03";
			txtMar.TextEncoding = (Encoding)resources.GetObject("martxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtApri).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtApri).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtApri.EnableTextEncoding = false;
			((Control)txtApri).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtApri).Location = new System.Drawing.Point(539, 0);
			txtApri.MaxByteLength = 0u;
			((TextBoxBase)txtApri).MaxLength = 10;
			txtApri.MultilineWithoutEnter = false;
			((Control)txtApri).Name = "apritxt";
			((Control)txtApri).Size = new System.Drawing.Size(70, 21);
			((Control)txtApri).TabIndex = 8;
			((Control)txtApri).Text = "04";
			txtApri.TextEncoding = (Encoding)resources.GetObject("apritxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMay).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMay).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtMay.EnableTextEncoding = false;
			((Control)txtMay).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtMay).Location = new System.Drawing.Point(66, 27);
			txtMay.MaxByteLength = 0u;
			((TextBoxBase)txtMay).MaxLength = 10;
			txtMay.MultilineWithoutEnter = false;
			((Control)txtMay).Name = "maytxt";
			((Control)txtMay).Size = new System.Drawing.Size(70, 21);
			((Control)txtMay).TabIndex = 10;
			((Control)txtMay).Text = "05";
			txtMay.TextEncoding = (Encoding)resources.GetObject("maytxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtJune).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtJune).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtJune.EnableTextEncoding = false;
			((Control)txtJune).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtJune).Location = new System.Drawing.Point(222, 27);
			txtJune.MaxByteLength = 0u;
			((TextBoxBase)txtJune).MaxLength = 10;
			txtJune.MultilineWithoutEnter = false;
			((Control)txtJune).Name = "junetxt";
			((Control)txtJune).Size = new System.Drawing.Size(70, 21);
			((Control)txtJune).TabIndex = 12;
			((Control)txtJune).Text = "06";
			txtJune.TextEncoding = (Encoding)resources.GetObject("junetxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtJuly).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtJuly).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtJuly.EnableTextEncoding = false;
			((Control)txtJuly).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtJuly).Location = new System.Drawing.Point(378, 27);
			txtJuly.MaxByteLength = 0u;
			((TextBoxBase)txtJuly).MaxLength = 10;
			txtJuly.MultilineWithoutEnter = false;
			((Control)txtJuly).Name = "julytxt";
			((Control)txtJuly).Size = new System.Drawing.Size(70, 21);
			((Control)txtJuly).TabIndex = 14;
			((Control)txtJuly).Text = "07";
			txtJuly.TextEncoding = (Encoding)resources.GetObject("julytxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtAug).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtAug).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtAug.EnableTextEncoding = false;
			((Control)txtAug).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtAug).Location = new System.Drawing.Point(540, 27);
			txtAug.MaxByteLength = 0u;
			((TextBoxBase)txtAug).MaxLength = 10;
			txtAug.MultilineWithoutEnter = false;
			((Control)txtAug).Name = "augtxt";
			((Control)txtAug).Size = new System.Drawing.Size(70, 21);
			((Control)txtAug).TabIndex = 16;
			((Control)txtAug).Text = "08";
			txtAug.TextEncoding = (Encoding)resources.GetObject("augtxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSep).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSep).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtSep.EnableTextEncoding = false;
			((Control)txtSep).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtSep).Location = new System.Drawing.Point(66, 54);
			txtSep.MaxByteLength = 0u;
			((TextBoxBase)txtSep).MaxLength = 10;
			txtSep.MultilineWithoutEnter = false;
			((Control)txtSep).Name = "septxt";
			((Control)txtSep).Size = new System.Drawing.Size(70, 21);
			((Control)txtSep).TabIndex = 18;
			((Control)txtSep).Text = "09";
			txtSep.TextEncoding = (Encoding)resources.GetObject("septxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtOct).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtOct).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtOct.EnableTextEncoding = false;
			((Control)txtOct).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtOct).Location = new System.Drawing.Point(222, 54);
			txtOct.MaxByteLength = 0u;
			((TextBoxBase)txtOct).MaxLength = 10;
			txtOct.MultilineWithoutEnter = false;
			((Control)txtOct).Name = "octtxt";
			((Control)txtOct).Size = new System.Drawing.Size(70, 21);
			((Control)txtOct).TabIndex = 20;
			((Control)txtOct).Text = "10";
			txtOct.TextEncoding = (Encoding)resources.GetObject("octtxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtNov).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtNov).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtNov.EnableTextEncoding = false;
			((Control)txtNov).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtNov).Location = new System.Drawing.Point(378, 55);
			txtNov.MaxByteLength = 0u;
			((TextBoxBase)txtNov).MaxLength = 10;
			txtNov.MultilineWithoutEnter = false;
			((Control)txtNov).Name = "novtxt";
			((Control)txtNov).Size = new System.Drawing.Size(70, 21);
			((Control)txtNov).TabIndex = 22;
			((Control)txtNov).Text = "11";
			txtNov.TextEncoding = (Encoding)resources.GetObject("novtxt.TextEncoding");
			((DevComponents.DotNetBar.Controls.TextBoxX)txtDec).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtDec).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtDec.EnableTextEncoding = false;
			((Control)txtDec).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtDec).Location = new System.Drawing.Point(540, 54);
			txtDec.MaxByteLength = 0u;
			((TextBoxBase)txtDec).MaxLength = 10;
			txtDec.MultilineWithoutEnter = false;
			((Control)txtDec).Name = "dectxt";
			((Control)txtDec).Size = new System.Drawing.Size(70, 21);
			((Control)txtDec).TabIndex = 24;
			((Control)txtDec).Text = "12";
			txtDec.TextEncoding = (Encoding)resources.GetObject("dectxt.TextEncoding");
			panelWs.CanvasColor = SystemColors.Control;
			((Control)panelWs).Controls.Add((Control)(object)lblWeekSettings);
			((Control)panelWs).Controls.Add((Control)(object)lblWeekSettingLine);
			((Control)panelWs).Controls.Add((Control)(object)cbWsType);
			((Control)panelWs).Controls.Add((Control)(object)lblWsType);
			((Control)panelWs).Controls.Add((Control)(object)panelWeekGp);
			((Control)panelWs).Location = new System.Drawing.Point(8, 451);
			((Control)panelWs).Name = "wsPanel";
			((Control)panelWs).Size = new System.Drawing.Size(799, 130);
			((Control)panelWs).TabIndex = 8;
			((DevComponents.DotNetBar.BaseItemControl)lblWeekSettings).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblWeekSettings).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblWeekSettings).Location = new System.Drawing.Point(0, 0);
			((Control)lblWeekSettings).Name = "weekSettingslbl";
			((Control)lblWeekSettings).Size = new System.Drawing.Size(80, 19);
			((Control)lblWeekSettings).TabIndex = 0;
			((Control)lblWeekSettings).Tag = "TXT=WNV_CALENDAR_GENERAL_DAY_OF_WEEK_LABEL";
			((Control)lblWeekSettings).Text = "Day of Week Settings:";
			((Control)lblWeekSettingLine).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblWeekSettingLine.BorderStyle = BorderStyle.Fixed3D;
			((Control)lblWeekSettingLine).Location = new System.Drawing.Point(80, 9);
			((Control)lblWeekSettingLine).Name = "weekSettingLinelbl";
			((Control)lblWeekSettingLine).Size = new System.Drawing.Size(729, 1);
			((Control)lblWeekSettingLine).TabIndex = 1;
			((ListControl)cbWsType).DisplayMember = "Text";
			((ComboBox)cbWsType).DrawMode = DrawMode.OwnerDrawFixed;
			((ComboBox)cbWsType).DropDownStyle = ComboBoxStyle.DropDownList;
			((ListControl)cbWsType).FormattingEnabled = true;
			((ComboBox)cbWsType).ItemHeight = 15;
			((Control)cbWsType).Location = new System.Drawing.Point(140, 25);
			((Control)cbWsType).Name = "wsTypeCB";
			((Control)cbWsType).Size = new System.Drawing.Size(180, 21);
			cbWsType.Style = (DevComponents.DotNetBar.eDotNetBarStyle)8;
			((Control)cbWsType).TabIndex = 3;
			((DevComponents.DotNetBar.BaseItemControl)lblWsType).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblWsType).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblWsType).Location = new System.Drawing.Point(16, 26);
			((Control)lblWsType).Name = "wsTypelbl";
			((Control)lblWsType).Size = new System.Drawing.Size(80, 19);
			((Control)lblWsType).TabIndex = 2;
			((Control)lblWsType).Tag = "TXT=WNV_CALENDAR_GENERAL_WEEK_TYPE";
			((Control)lblWsType).Text = "T&ype:";
			panelWeekGp.CanvasColor = SystemColors.Control;
			((Control)panelWeekGp).Controls.Add((Control)(object)lblMon);
			((Control)panelWeekGp).Controls.Add((Control)(object)txtMon);
			((Control)panelWeekGp).Controls.Add((Control)(object)lblTues);
			((Control)panelWeekGp).Controls.Add((Control)(object)txtTues);
			((Control)panelWeekGp).Controls.Add((Control)(object)lblWed);
			((Control)panelWeekGp).Controls.Add((Control)(object)txtWed);
			((Control)panelWeekGp).Controls.Add((Control)(object)lblThur);
			((Control)panelWeekGp).Controls.Add((Control)(object)txtThur);
			((Control)panelWeekGp).Controls.Add((Control)(object)lblFri);
			((Control)panelWeekGp).Controls.Add((Control)(object)txtFri);
			((Control)panelWeekGp).Controls.Add((Control)(object)lblSat);
			((Control)panelWeekGp).Controls.Add((Control)(object)txtSat);
			((Control)panelWeekGp).Controls.Add((Control)(object)lblSun);
			((Control)panelWeekGp).Controls.Add((Control)(object)txtSun);
			((Control)panelWeekGp).Enabled = false;
			((Control)panelWeekGp).Location = new System.Drawing.Point(140, 52);
			((Control)panelWeekGp).Name = "weekGpPanel";
			((Control)panelWeekGp).Size = new System.Drawing.Size(636, 59);
			((Control)panelWeekGp).TabIndex = 4;
			((DevComponents.DotNetBar.BaseItemControl)lblMon).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblMon).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblMon).Location = new System.Drawing.Point(156, 1);
			((Control)lblMon).Name = "monlbl";
			((Control)lblMon).Size = new System.Drawing.Size(65, 19);
			((Control)lblMon).TabIndex = 3;
			((Control)lblMon).Tag = "TXT=WNV_CALENDAR_GENERAL_MONDAY";
			((Control)lblMon).Text = "&Monday:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMon).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtMon).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtMon.EnableTextEncoding = false;
			((Control)txtMon).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtMon).Location = new System.Drawing.Point(222, 0);
			txtMon.MaxByteLength = 0u;
			((TextBoxBase)txtMon).MaxLength = 10;
			txtMon.MultilineWithoutEnter = false;
			((Control)txtMon).Name = "montxt";
			((Control)txtMon).Size = new System.Drawing.Size(70, 21);
			((Control)txtMon).TabIndex = 4;
			((Control)txtMon).Text = "Mon.";
			txtMon.TextEncoding = (Encoding)resources.GetObject("montxt.TextEncoding");
			((DevComponents.DotNetBar.BaseItemControl)lblTues).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblTues).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblTues).Location = new System.Drawing.Point(312, 1);
			((Control)lblTues).Name = "tueslbl";
			((Control)lblTues).Size = new System.Drawing.Size(65, 19);
			((Control)lblTues).TabIndex = 5;
			((Control)lblTues).Tag = "TXT=WNV_CALENDAR_GENERAL_TUESDAY";
			((Control)lblTues).Text = "&Tuesday:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtTues).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtTues).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtTues.EnableTextEncoding = false;
			((Control)txtTues).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtTues).Location = new System.Drawing.Point(378, 0);
			txtTues.MaxByteLength = 0u;
			((TextBoxBase)txtTues).MaxLength = 10;
			txtTues.MultilineWithoutEnter = false;
			((Control)txtTues).Name = "tuestxt";
			((Control)txtTues).Size = new System.Drawing.Size(70, 21);
			((Control)txtTues).TabIndex = 6;
			((Control)txtTues).Text = "Tues.";
			txtTues.TextEncoding = (Encoding)resources.GetObject("tuestxt.TextEncoding");
			((DevComponents.DotNetBar.BaseItemControl)lblWed).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblWed).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblWed).Location = new System.Drawing.Point(468, 1);
			((Control)lblWed).Name = "wedlbl";
			((Control)lblWed).Size = new System.Drawing.Size(70, 19);
			((Control)lblWed).TabIndex = 7;
			((Control)lblWed).Tag = "TXT=WNV_CALENDAR_GENERAL_WEDNESDAY";
			((Control)lblWed).Text = "&Wednesday:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtWed).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtWed).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtWed.EnableTextEncoding = false;
			((Control)txtWed).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtWed).Location = new System.Drawing.Point(539, 0);
			txtWed.MaxByteLength = 0u;
			((TextBoxBase)txtWed).MaxLength = 10;
			txtWed.MultilineWithoutEnter = false;
			((Control)txtWed).Name = "wedtxt";
			((Control)txtWed).Size = new System.Drawing.Size(70, 21);
			((Control)txtWed).TabIndex = 8;
			((Control)txtWed).Text = "Wed.";
			txtWed.TextEncoding = (Encoding)resources.GetObject("wedtxt.TextEncoding");
			((DevComponents.DotNetBar.BaseItemControl)lblThur).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblThur).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblThur).Location = new System.Drawing.Point(0, 28);
			((Control)lblThur).Name = "thurlbl";
			((Control)lblThur).Size = new System.Drawing.Size(65, 19);
			((Control)lblThur).TabIndex = 9;
			((Control)lblThur).Tag = "TXT=WNV_CALENDAR_GENERAL_THURSDAY";
			((Control)lblThur).Text = "T&hursday:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtThur).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtThur).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtThur.EnableTextEncoding = false;
			((Control)txtThur).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtThur).Location = new System.Drawing.Point(66, 27);
			txtThur.MaxByteLength = 0u;
			((TextBoxBase)txtThur).MaxLength = 10;
			txtThur.MultilineWithoutEnter = false;
			((Control)txtThur).Name = "thurtxt";
			((Control)txtThur).Size = new System.Drawing.Size(70, 21);
			((Control)txtThur).TabIndex = 10;
			((Control)txtThur).Text = "Thu.";
			txtThur.TextEncoding = (Encoding)resources.GetObject("thurtxt.TextEncoding");
			((DevComponents.DotNetBar.BaseItemControl)lblFri).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblFri).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblFri).Location = new System.Drawing.Point(156, 28);
			((Control)lblFri).Name = "frilbl";
			((Control)lblFri).Size = new System.Drawing.Size(65, 19);
			((Control)lblFri).TabIndex = 11;
			((Control)lblFri).Tag = "TXT=WNV_CALENDAR_GENERAL_FRIDAY";
			((Control)lblFri).Text = "Fr&iday:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtFri).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtFri).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtFri.EnableTextEncoding = false;
			((Control)txtFri).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtFri).Location = new System.Drawing.Point(222, 27);
			txtFri.MaxByteLength = 0u;
			((TextBoxBase)txtFri).MaxLength = 10;
			txtFri.MultilineWithoutEnter = false;
			((Control)txtFri).Name = "fritxt";
			((Control)txtFri).Size = new System.Drawing.Size(70, 21);
			((Control)txtFri).TabIndex = 12;
			((Control)txtFri).Text = "Fri.";
			txtFri.TextEncoding = (Encoding)resources.GetObject("fritxt.TextEncoding");
			((DevComponents.DotNetBar.BaseItemControl)lblSat).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblSat).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblSat).Location = new System.Drawing.Point(312, 28);
			((Control)lblSat).Name = "satlbl";
			((Control)lblSat).Size = new System.Drawing.Size(65, 19);
			((Control)lblSat).TabIndex = 13;
			((Control)lblSat).Tag = "TXT=WNV_CALENDAR_GENERAL_SATURDAY";
			((Control)lblSat).Text = "&Saturday:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSat).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSat).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtSat.EnableTextEncoding = false;
			((Control)txtSat).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtSat).Location = new System.Drawing.Point(378, 27);
			txtSat.MaxByteLength = 0u;
			((TextBoxBase)txtSat).MaxLength = 10;
			txtSat.MultilineWithoutEnter = false;
			((Control)txtSat).Name = "sattxt";
			((Control)txtSat).Size = new System.Drawing.Size(70, 21);
			((Control)txtSat).TabIndex = 14;
			((Control)txtSat).Text = "Sat.";
			txtSat.TextEncoding = (Encoding)resources.GetObject("sattxt.TextEncoding");
			((DevComponents.DotNetBar.BaseItemControl)lblSun).BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			((Control)lblSun).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)lblSun).Location = new System.Drawing.Point(0, 1);
			((Control)lblSun).Name = "sunlbl";
			((Control)lblSun).Size = new System.Drawing.Size(65, 19);
			((Control)lblSun).TabIndex = 0;
			((Control)lblSun).Tag = "TXT=WNV_CALENDAR_GENERAL_SUNDAY";
			((Control)lblSun).Text = "&Sunday:";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSun).Border.Class = "TextBoxBorder";
			((DevComponents.DotNetBar.Controls.TextBoxX)txtSun).Border.CornerType = (DevComponents.DotNetBar.eCornerType)1;
			txtSun.EnableTextEncoding = false;
			((Control)txtSun).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)txtSun).Location = new System.Drawing.Point(66, 0);
			txtSun.MaxByteLength = 0u;
			((TextBoxBase)txtSun).MaxLength = 10;
			txtSun.MultilineWithoutEnter = false;
			((Control)txtSun).Name = "suntxt";
			((Control)txtSun).Size = new System.Drawing.Size(70, 21);
			((Control)txtSun).TabIndex = 1;
			((Control)txtSun).Text = "Sun.";
			txtSun.TextEncoding = (Encoding)resources.GetObject("suntxt.TextEncoding");
			((ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Control)this).Controls.Add((Control)(object)panelUseDevice);
			((Control)this).Controls.Add((Control)(object)cbCalendarType);
			((Control)this).Controls.Add((Control)(object)txtPartName);
			((Control)this).Controls.Add((Control)(object)lblCalendarType);
			((Control)this).Controls.Add((Control)(object)lblPartName);
			((Control)this).Controls.Add((Control)(object)panelClockType);
			((Control)this).Controls.Add((Control)(object)PanelTs);
			((Control)this).Controls.Add((Control)(object)panelDs);
			((Control)this).Controls.Add((Control)(object)panelWs);
			((Control)this).Font = new System.Drawing.Font("Tahoma", 8.25f);
			((Control)this).Name = "CalendarPropertiesGeneralTabPage";
			((Control)this).Size = new System.Drawing.Size(821, 590);
			((Control)panelUseDevice).ResumeLayout(false);
			((Control)panelClockType).ResumeLayout(false);
			((Control)PanelTs).ResumeLayout(false);
			((Control)panelTsAllSymble).ResumeLayout(false);
			((Control)panelHour).ResumeLayout(false);
			((Control)panelMinute).ResumeLayout(false);
			((Control)panelSecond).ResumeLayout(false);
			((Control)panelDD).ResumeLayout(false);
			((Control)panelDs).ResumeLayout(false);
			((Control)panelDsAllSymble).ResumeLayout(false);
			((Control)panelYear).ResumeLayout(false);
			((Control)panelMonth).ResumeLayout(false);
			((Control)panelDay).ResumeLayout(false);
			((Control)panelMonthGp).ResumeLayout(false);
			((Control)panelWs).ResumeLayout(false);
			((Control)panelWeekGp).ResumeLayout(false);
			((Control)this).ResumeLayout(false);
		}
	}
}
