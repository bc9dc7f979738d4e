/*
 * Builds and shows the modal Calendar properties dialog for one selected part. The constructor
 * clones the part's CalendarCDC so that dialog edits go to a working copy. Init then creates the
 * dialog through the dialog factory, adds a General and an Alarm tab page, calls base.Init(3),
 * sizes the window, loads values, wires event handlers and finally blocks in ShowDialog. The order
 * of these steps matters: the IME setup needs both tab pages built, the sizing needs base.Init,
 * and handlers are attached only after SetDialogInfo. Two GotFocus handlers move focus from a
 * symbol panel into a text box chosen by a combo box index.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using BaseDialogFactory = WindOINV3.Common.Factory.DialogFactory;
using UCDataDisplay = WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.DialogManager.UserControls;

namespace WindOINV3.DialogEventHandlers
{
    partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region Variables
        UCDataDisplay.CalendarPropertiesGeneralTabPage calendarPropertiesGeneralTabPage;
        UCDataDisplay.CalendarPropertiesAlarmTabPage calendarPropertiesAlarmTabPage;
        /// <summary>
        /// CreateTabPage fills alarmTbItem through its ref parameter in Init, and the item is then
        /// added to the dialog's tab control.
        /// </summary>
        TabItem alarmTbItem;
        TabControlPanel generalTbCtrlPanel;
        /// <summary>
        /// The component being edited. It is set once in the constructor, and Init reads its
        /// partDataCDC, component type and tab selection from it.
        /// </summary>
        private PartObjectComponent selectedComponent;
        /// <summary>
        /// Working clone of the component's CalendarCDC. The constructor also makes it
        /// newPartLabelCDC, so edits made in the dialog land here instead of on
        /// calendarCDC_Original.
        /// </summary>
        private CalendarCDC calendarCDC_LocalCopy;
        private CalendarType lastSelectedCalendarType;
        /// <summary>
        /// A reference to the component's own CalendarCDC object, not a copy of it.
        /// </summary>
        private CalendarCDC calendarCDC_Original;
        /// <summary>
        /// Field initializers such as this resource lookup run before the constructor body, so the
        /// resource manager must be ready whenever a handler is created.
        /// </summary>
        string sevenSegment = XMLResourceManager.Default.GetMLString("WNV_FONT_7_SEGMENT_50");
        /// <summary>
        /// Pattern text of single-character alternatives: one digit, a space, or one of * + - . / :
        /// per match.
        /// </summary>
        string sevenSegmentValidString = "[0-9]|[ ]|[*]|[+]|[-]|[.]|[/]|[:]";
        string errMessageTitle = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
        int limitLength = 10;
        /// <summary>
        /// Filled from WNVManager inside Init, not in the constructor.
        /// </summary>
        ISymbolTable symbolTable;
        #endregion

        /// <summary>
        /// Constructing the handler opens the dialog. Init ends in the modal ShowDialog, so the
        /// constructor returns only after the dialog closes. The component must be a
        /// PartObjectComponent that is also a ShapeComponent whose partDataCDC is a CalendarCDC.
        /// Otherwise the first cast throws, or the chained 'as' casts yield null and the Clone call
        /// throws.
        /// </summary>
        public CalendarPropertiesDlgHandler(WindOINV3.Common.IComponent component)
        {
            selectedComponent = (PartObjectComponent)component;
            // Entity ID and layer order are copied from the component into inherited fields.
            this.entityID = selectedComponent.EntityID;
            this.layerOrderFrontBack = selectedComponent.LayerOrder;

            this.calendarCDC_LocalCopy = (CalendarCDC)((selectedComponent as ShapeComponent).partDataCDC as CalendarCDC).Clone();
            this.calendarCDC_Original = (selectedComponent as ShapeComponent).partDataCDC as CalendarCDC;
            // A second clone, taken before any edit, keeps the starting values. It is a separate
            // object from the working copy, so later edits do not reach it.
            this.initialPartLabelCDC = (PartCommonDataCDC)calendarCDC_LocalCopy.Clone();
            // This aliases the working copy rather than cloning it, so anything written through
            // newPartLabelCDC also changes calendarCDC_LocalCopy.
            this.newPartLabelCDC = this.calendarCDC_LocalCopy;

            // This is set after the snapshot above was taken, so only the working copy gets this
            // entity type here; initialPartLabelCDC keeps whatever type the clone carried.
            newPartLabelCDC.EntityType = eEntityType.E_CALENDAR;

            Init();
        }

        #region Method

        /// <summary>
        /// Runs the whole setup in a fixed order and ends by showing the dialog modally, so nothing
        /// after ShowDialog runs until the user closes it.
        /// </summary>
        private void Init()
        {
            // partDataCDC here is the original CalendarCDC, not the working copy, so its OK flag
            // is cleared each time the dialog opens.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_PROPERTIES_DIALOG_TITLE_50");
            symbolTable = WNVManager.Default.NV3SymbolTable;

            // Dialog Init
            BaseDialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            // The factory builds whatever DialogType was last assigned to it, so the type must be
            // set just before CreateDialog. The result is cast to PartObjectPropertiesDialog, and
            // the cast throws if a different type comes back.
            partObjectPropertiesDialog = (WindOINV3.DialogManager.PartObjectPropertiesDialog)BaseDialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            //General Tap-Page Init
            this.calendarPropertiesGeneralTabPage = new CalendarPropertiesGeneralTabPage();
            calendarPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            // CreateTabPage fills the tab item and panel fields through ref. The page becomes
            // visible only once its item is added to tabControl1.
            CreateTabPage(ref this.generalTbItem, ref this.generalTbCtrlPanel, calendarPropertiesGeneralTabPage);
            this.generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            
            //Alarm Tab-Page Init
            calendarPropertiesAlarmTabPage = new CalendarPropertiesAlarmTabPage();
            CreateTabPage(ref this.alarmTbItem, ref this.generalTbCtrlPanel, calendarPropertiesAlarmTabPage);
            this.alarmTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_PROPERTIES_DIALOG_ALARMTAB_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(alarmTbItem);

            // This must follow the creation of both tab pages, because it sets ImeMode on controls
            // in each of them.
            SetDeviceImeModeFromAutoChangeIME();

            //Init Advanced
            base.Init(3);

            //Calculate dialog width and height
            partObjectPropertiesDialog.Width = calendarPropertiesAlarmTabPage.Width + 60;
            // formatPropertiesTabPage is set up by base.Init, so this sizing must come after that call. The tab control
            // is 30 px taller than formatPropertiesTabPage, and the dialog is 100 px taller again. For example, an formatPropertiesTabPage
            // height of 400 gives a tab control of 430 and a dialog of 530.
            partObjectPropertiesDialog.tabControl1.Height = this.formatPropertiesTabPage.Height + 30;
            partObjectPropertiesDialog.Height = partObjectPropertiesDialog.tabControl1.Height + 100;
            partObjectPropertiesDialog.tabControl1.Refresh();

            // Kept after base.Init(3), as is every use of viewPropertiesTabPage in this method.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            viewPropertiesTabPage.pBoxIcon.Width = 300;

            // Runs before SubscribeEvents, so any control values it writes do not reach this
            // class's TextChanged, SelectedIndexChanged or CheckedChanged handlers.
            SetDialogInfo();

            SubscribeEvents();

            SetDialogFrameSize(this);
            // Reset after the steps above so that each opening of the dialog starts with this flag
            // false.
            IsAdvancedPropVisited = false;

            // Picks the tab shown first from the selected component, before the dialog appears.
            SetSelectedTab(selectedComponent);

            // Modal call: it blocks until the dialog closes, and so does the constructor that
            // called Init.
            this.partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Reads one IME mode from WNVManager and applies it to 16 text boxes: txtUseDevice on the
        /// General tab, plus the fourteen on-time and off-time boxes and reportDeviceText on the
        /// Alarm tab.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            System.Windows.Forms.ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            this.calendarPropertiesGeneralTabPage.txtUseDevice.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.yearOnTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.yearOffTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.monthOnTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.monthOffTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.dayOnTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.dayOffTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.hourOnTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.hourOffTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.minuteOnTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.minuteOffTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.secondOnTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.secondOffTimeText.ImeMode = imeMode;
            this.calendarPropertiesAlarmTabPage.reportDeviceText.ImeMode = imeMode;
        }

        /// <summary>
        /// Hooks the nine time and date text boxes to Text_Changed and calls the two Subscrib
        /// helpers. It then hooks 28 boxes (nine time and date, twelve month, seven weekday) to one
        /// shared Text_LostFocus handler.
        /// </summary>
        private void AddGeneralTxtBoxChangeEvent()
        {
            this.calendarPropertiesGeneralTabPage.txtHourTime.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtMinuteTime.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtSecondTime.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtDayTime.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtAmseparator.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtPmseparator.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtYearDate.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtMonthDate.TextChanged += Text_Changed;
            this.calendarPropertiesGeneralTabPage.txtDayDate.TextChanged += Text_Changed;
            SubscribMonthTxtChangeEvent();
            SubscribWeekTxtChangeEvent();


            // Every box shares Text_LostFocus, so the handler receives the box that lost focus as
            // its sender.
            this.calendarPropertiesGeneralTabPage.txtHourTime.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtMinuteTime.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtSecondTime.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtDayTime.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtAmseparator.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtPmseparator.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtYearDate.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtMonthDate.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtDayDate.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtJan.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtFeb.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtMar.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtApri.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtMay.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtJune.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtJuly.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtAug.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtSep.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtOct.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtNov.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtDec.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtSun.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtMon.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtTues.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtWed.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtThur.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtFri.LostFocus += new System.EventHandler(this.Text_LostFocus);
            this.calendarPropertiesGeneralTabPage.txtSat.LostFocus += new System.EventHandler(this.Text_LostFocus);
        }

        /// <summary>
        /// Called once from Init, after SetDialogInfo. Because += adds a handler without removing
        /// earlier ones, a second call would make each handler run twice per event.
        /// </summary>
        private void SubscribeEvents()
        {
            this.partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(this.btnAdvancedBasic_Click);
            this.calendarPropertiesGeneralTabPage.txtPartName.TextChanged += new System.EventHandler(this.PartNameText_TextChanged);
            this.calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndexChanged += new System.EventHandler(this.CalendarTypeCB_SelectedIndexChanged);
            this.calendarPropertiesGeneralTabPage.cbWsType.SelectedIndexChanged += new System.EventHandler(this.CbWsType_SelectedIndexChanged);
            this.calendarPropertiesGeneralTabPage.cbDsType.SelectedIndexChanged += new System.EventHandler(this.CbDsType_SelectedIndexChanged);
            this.calendarPropertiesGeneralTabPage.cbClockType.SelectedIndexChanged += new System.EventHandler(this.CbClockType_SelectedIndexChanged);
            this.calendarPropertiesGeneralTabPage.cbDate.SelectedIndexChanged += new System.EventHandler(this.CbDate_SelectedIndexChanged);
            this.calendarPropertiesGeneralTabPage.cbTime.SelectedIndexChanged += new System.EventHandler(this.CbTime_SelectedIndexChanged);
            // BtnDevice_Click serves this button and fifteen Alarm tab buttons, so it tells them
            // apart only by the sender it receives.
            this.calendarPropertiesGeneralTabPage.btnUseDevice.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesGeneralTabPage.chkUseDevice.CheckedChanged += new System.EventHandler(this.ChkUseDevice_CheckChanged);

            this.calendarPropertiesGeneralTabPage.panelTsAllSymble.GotFocus += new System.EventHandler(this.PanelTsAllSymble_GotFocus);
            this.calendarPropertiesGeneralTabPage.panelDsAllSymble.GotFocus += new System.EventHandler(this.PanelDsAllSymble_GotFocus);

            AddGeneralTxtBoxChangeEvent();
            this.calendarPropertiesAlarmTabPage.yearCk.CheckedChanged += new System.EventHandler(this.yearCk_CheckedChanged);
            this.calendarPropertiesAlarmTabPage.monthCk.CheckedChanged += new System.EventHandler(this.monthCk_CheckedChanged);
            this.calendarPropertiesAlarmTabPage.dayCk.CheckedChanged += new System.EventHandler(this.dayCk_CheckedChanged);
            this.calendarPropertiesAlarmTabPage.dayOftheWeekCk.CheckedChanged += new System.EventHandler(this.dayOftheWeekCk_CheckedChanged);
            this.calendarPropertiesAlarmTabPage.hourCk.CheckedChanged += new System.EventHandler(this.hourCk_CheckedChanged);
            this.calendarPropertiesAlarmTabPage.minuteCk.CheckedChanged += new System.EventHandler(this.minuteCk_CheckedChanged);
            this.calendarPropertiesAlarmTabPage.secondCk.CheckedChanged += new System.EventHandler(this.secondCk_CheckedChanged);
            // When these two radio buttons sit in the same group, switching between them raises
            // CheckedChanged on both, so checkedChanged runs twice for one click.
            this.calendarPropertiesAlarmTabPage.valueRadioBtn.CheckedChanged += new System.EventHandler(this.checkedChanged);
            this.calendarPropertiesAlarmTabPage.deviceRadioBtn.CheckedChanged += new System.EventHandler(this.checkedChanged);
            this.calendarPropertiesAlarmTabPage.offTimeCk.CheckedChanged += new System.EventHandler(this.checkedChanged);
            this.calendarPropertiesAlarmTabPage.reportDeviceBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.yearOnTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.yearOffTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.monthOnTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.monthOffTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.dayOnTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.dayOffTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.hourOnTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.hourOffTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.minuteOnTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.minuteOffTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.secondOnTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
            this.calendarPropertiesAlarmTabPage.secondOffTimeBtn.Click += new System.EventHandler(this.BtnDevice_Click);
        }

        /// <summary>
        /// Redirects focus from the date-symbol panel to a date text box chosen by
        /// cbDate.SelectedIndex. Indexes 0 and 3 pick the year box; 1, 4 and 6 pick the month box;
        /// 2, 5 and 7 pick the day box. Any other index, including -1 when nothing is selected,
        /// falls through to the year box. For example, index 6 focuses txtMonthDate.
        /// </summary>
        private void PanelDsAllSymble_GotFocus(object sender, EventArgs e)
        {
            try
            {
                switch (this.calendarPropertiesGeneralTabPage.cbDate.SelectedIndex)
                {
                    case 0:
                        this.calendarPropertiesGeneralTabPage.txtYearDate.Focus();
                        break;
                    case 3:
                        this.calendarPropertiesGeneralTabPage.txtYearDate.Focus();
                        break;
                    case 1:
                        this.calendarPropertiesGeneralTabPage.txtMonthDate.Focus();
                        break;
                    case 4:
                        this.calendarPropertiesGeneralTabPage.txtMonthDate.Focus();
                        break;
                    case 6:
                        this.calendarPropertiesGeneralTabPage.txtMonthDate.Focus();
                        break;
                    case 2:
                        this.calendarPropertiesGeneralTabPage.txtDayDate.Focus();
                        break;
                    case 5:
                        this.calendarPropertiesGeneralTabPage.txtDayDate.Focus();
                        break;
                    case 7:
                        this.calendarPropertiesGeneralTabPage.txtDayDate.Focus();
                        break;
                    default:
                        this.calendarPropertiesGeneralTabPage.txtYearDate.Focus();
                        break;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged as developer errors and not rethrown, so an exception here
                // does not escape the focus event.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }

        }

        /// <summary>
        /// Redirects focus from the time-symbol panel. Calendar type index 0 or 2 goes to the hour
        /// box, and index 3 defers to cbTime. Any other type index, -1 included, leaves focus on
        /// the panel.
        /// </summary>
        private void PanelTsAllSymble_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex == 0 ||
                    this.calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex == 2)
                {
                    this.calendarPropertiesGeneralTabPage.txtHourTime.Focus();
                }
                else if (this.calendarPropertiesGeneralTabPage.cbCalendarType.SelectedIndex == 3)
                {
                    // The time index is offset by 6 before testing, so 6 and 11 match cbTime
                    // indexes 0 and 5. For example, cbTime index 5 gives 11 and focuses
                    // txtDayTime, while index 2 gives 8 and focuses txtHourTime.
                    int cbtimeIdx = this.calendarPropertiesGeneralTabPage.cbTime.SelectedIndex + 6;
                    if (cbtimeIdx == 11 || cbtimeIdx == 6)
                    {
                        this.calendarPropertiesGeneralTabPage.txtDayTime.Focus();
                    }
                    else
                    {
                        this.calendarPropertiesGeneralTabPage.txtHourTime.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged the same way as in the date-panel handler, without rethrowing.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }

        }
        #endregion
    }


}
