/*
 * Runs a modal dialog for editing the column titles and event names of the operation log, and
 * writes the edited values back into a TextSettingCDC when OK is pressed. The constructor does all
 * the work: init copies the stored title strings, builds a fixed seven-column title grid and an
 * event grid whose columns follow the event check boxes of the calling OperationLogSettingDialog,
 * wires the handlers and blocks in ShowDialog. Each grid has a text row 0 and an ID row 1, and two
 * check boxes switch between typed text and IDs looked up in the shared message browser.
 * FillItemTextOfTitle and FillItemTextOfEvent decide what row 0 shows, reading the private title
 * fields, m_bCalledFromInitDlg and the global OperationLogFlag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.Common;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Owns one OpLogTextSettingDialog for its whole life; the dialog is created, filled, shown and
    /// closed inside the constructor, so an instance is finished by the time the constructor
    /// returns.
    /// </summary>
    internal class OpLogTextSettingHandler
    {
        /// <summary>
        /// Private copies of the seven title texts, taken from textSettingCDC in init.
        /// FillItemTextOfTitle tests only whether these are empty and then returns the CDC's value,
        /// so they act as per-column switches; chkUseTextManager_CheckedChanged blanks them for a
        /// moment to force the localized default names.
        /// </summary>
        private string SamplingTime = "";
        private string User = "";
        private string ScreenNo = "";
        private string EventName = "";
        private string PartName = "";
        private string Device = "";
        private string ChangedTo = "";

        /// <summary>
        /// The settings object this dialog reads on open and writes in btnOk_Click; Cancel leaves
        /// its text fields untouched, though the check box handlers can already raise its zero IDs
        /// to 1.
        /// </summary>
        public TextSettingCDC textSettingCDC;
        /// <summary>
        /// Built by DialogFactory in init; its two list views, two check boxes and OK and Cancel
        /// buttons are the only controls this handler touches.
        /// </summary>
        public OpLogTextSettingDialog opLogTextSettingDialog;

        /// <summary>
        /// True only while FillTitleList and FillEventList run in init; the check box handlers use
        /// it to keep stored texts instead of resetting to default names.
        /// </summary>
        private bool m_bCalledFromInitDlg;
        /// <summary>
        /// Null when the calling form is not an OperationLogSettingDialog; its event check boxes
        /// decide which event columns exist and in what positions, and every event method reads
        /// them again.
        /// </summary>
        OperationLogSettingDialog operationLogSettingDialog;

        /// <summary>
        /// Snapshot of the title text row made by CheckTitleListIsNull once no cell is blank; it
        /// holds at most one entry, and later blank cells are restored from entry 0.
        /// </summary>
        public List<TitleIteam> lstTitlelistView = new List<TitleIteam>();
        /// <summary>
        /// Same role as lstTitlelistView for the event text row, filled and read only by
        /// CheckEventTextBlank.
        /// </summary>
        public List<EventData> lstEventData = new List<EventData>();

        /// <summary>
        /// One title text row, with the seven strings in the same order as title columns 1 to 7.
        /// </summary>
        public struct TitleIteam
        {
            public string sampleTime;
            public string user;
            public string screenNo;
            public string eventName;
            public string partName;
            public string device;
            public string changedTo;

            public TitleIteam(string SampleTime, string User, string ScreenNO, string EventName, string PartName, string Device, string ChangedTo)
            {
                this.sampleTime = SampleTime;
                this.user = User;
                this.screenNo = ScreenNO;
                this.eventName = EventName;
                this.partName = PartName;
                this.device = Device;
                this.changedTo = ChangedTo;
            }
        }

        /// <summary>
        /// One event text row of five strings, used as the snapshot restored by CheckEventTextBlank
        /// for positions 1 to 5.
        /// </summary>
        public struct EventData
        {
            public string powerOn;
            public string switchBaseScreen;
            public string changeOperationModes;
            public string pressButtons;
            public string writeDataToDevice;

            public EventData(string PowerOn, string SwitchBaseScreen, string ChangeOperationModes, string PressButtons, string WriteDataToDevice)
            {
                this.powerOn = PowerOn;
                this.switchBaseScreen = SwitchBaseScreen;
                this.changeOperationModes = ChangeOperationModes;
                this.pressButtons = PressButtons;
                this.writeDataToDevice = WriteDataToDevice;
            }
        }

        /// <summary>
        /// The dialog is created and shown modally from here, so this call does not return until
        /// the user closes it with OK, Cancel or the window frame.
        /// </summary>
        public OpLogTextSettingHandler(TextSettingCDC objTextSettingCDC, Form callingForm)
        {
            // The "as" cast gives null for any other form type, and the event grid code then has
            // no check boxes to read.
            operationLogSettingDialog = callingForm as OperationLogSettingDialog;

            if (objTextSettingCDC != null)
            {
                this.textSettingCDC = objTextSettingCDC;
            }

            // init needs textSettingCDC, because it reads its fields at once.
            this.init();
        }

        /// <summary>
        /// The order of steps matters: the grids are filled before the handlers are subscribed, and
        /// LoadDialogInfo sets the check boxes only after subscription, so a box whose state
        /// changes there raises its CheckedChanged handler and redraws both rows of its grid.
        /// </summary>
        private void init()
        {
            string strMsg = string.Empty;
            // The factory keeps the dialog type as state, so it must be set before CreateDialog
            // builds the right dialog.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.OpLogTextSettingDialog;
            this.opLogTextSettingDialog = DialogFactory.Default.CreateDialog() as OpLogTextSettingDialog;

            // Raised only around the two fill calls; no CheckedChanged handler is subscribed yet
            // at that point, so the handlers triggered later by LoadDialogInfo see the flag false.
            m_bCalledFromInitDlg = true;
            // These copies drive FillItemTextOfTitle: a non-empty copy plus a set OperationLogFlag
            // makes the title row show the stored CDC text instead of the localized name.
            SamplingTime = textSettingCDC.SamplingTime;
            User = textSettingCDC.User;
            ScreenNo = textSettingCDC.ScreenNo;
            EventName = textSettingCDC.EventName;
            PartName = textSettingCDC.PartName;
            Device = textSettingCDC.Device;
            ChangedTo = textSettingCDC.ChangedTo;

            this.FillTitleList();//Display the Title Strings in Gird
            this.FillEventList();//Display the Event Strings in Grid
            m_bCalledFromInitDlg = false;
            // Subscribing after the fill keeps the grids' own construction from firing the check
            // box handlers.
            this.SubscribeEvents();

            // Localizes the dialog's static captions; the grid headers were already filled from
            // XMLResourceManager.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.opLogTextSettingDialog);
            // Setting Checked to a different value raises CheckedChanged, so a stored "use text
            // browser" state rebuilds the title or event rows from message IDs right here.
            this.LoadDialogInfo();
            // IsLoading stays true for the whole modal session and is cleared only after
            // ShowDialog returns.
            opLogTextSettingDialog.lstTitleList.IsLoading = true;
            opLogTextSettingDialog.lstEventList.IsLoading = true;
            // Blocks until Close is called by btnOk_Click or btnCancel_Click, or the window is
            // closed.
            this.opLogTextSettingDialog.ShowDialog();
            opLogTextSettingDialog.lstTitleList.IsLoading = false;
            opLogTextSettingDialog.lstEventList.IsLoading = false;
        }

        /// <summary>
        /// Loads the Dialog Details with the Data
        /// </summary>
        private void LoadDialogInfo()
        {
            // Maps the stored three-state enum onto a plain bool: only E_CHECKED ticks the box;
            // any other value leaves it cleared.
            if (textSettingCDC.UseTextBrowserForTitle == eCheckState.E_CHECKED)
            {
                opLogTextSettingDialog.chkUseTextManagerforTitle.Checked = true;
            }
            else
            {
                opLogTextSettingDialog.chkUseTextManagerforTitle.Checked = false;
            }

            if (textSettingCDC.UseTextBrowserForEventName == eCheckState.E_CHECKED)
            {
                opLogTextSettingDialog.chkUseTextManagerforEvent.Checked = true;
            }
            else
            {
                opLogTextSettingDialog.chkUseTextManagerforEvent.Checked = false;
            }
        }

        /// <summary>
        /// Subscribes the events of all the Dialog Controls
        /// </summary>
        private void SubscribeEvents()
        {
            this.opLogTextSettingDialog.lstTitleList.DoubleClick += new EventHandler(this.lstTitleList_DoubleClick);
            this.opLogTextSettingDialog.chkUseTextManagerforTitle.CheckedChanged += new EventHandler(this.chkUseTextManager_CheckedChanged);
            this.opLogTextSettingDialog.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.opLogTextSettingDialog.lstEventList.DoubleClick += new EventHandler(this.lstEventList_DoubleClick);
            this.opLogTextSettingDialog.chkUseTextManagerforEvent.CheckedChanged += new EventHandler(this.chkUseTextManagerforEvent_CheckedChanged);
            this.opLogTextSettingDialog.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.opLogTextSettingDialog.lstTitleList.MouseDown += new MouseEventHandler(this.lstTitleList_MouseDown);
            this.opLogTextSettingDialog.lstEventList.MouseDown += new MouseEventHandler(this.lstEventListt_MouseDown);
        }

        /// <summary>
        /// Occurs when user clicks on the ListView
        /// </summary>
        /// <param name="sender">The ListView Control</param>
        /// <param name="e">MouseEventArgs</param>
        private void lstTitleList_MouseDown(object sender, MouseEventArgs e)
        {
            // The list view's own mouse handling runs first so that its selection and any editor
            // state are up to date before the text row is checked.
            this.opLogTextSettingDialog.lstTitleList.ListViewExMouseDown(sender, e);
            int RowNumber = this.opLogTextSettingDialog.lstTitleList.GetRowNumber();

            // Blank-cell repair only makes sense when row 0 holds typed text; with the text
            // browser on, row 0 is filled from message IDs.
            if (this.opLogTextSettingDialog.chkUseTextManagerforTitle.Checked == false)
            {
                this.CheckTitleListIsNull();
            }

            this.opLogTextSettingDialog.lstTitleList.Refresh();
        }

        /// <summary>
        /// This Method checks whether the Title List is Null
        /// </summary>
        private void CheckTitleListIsNull()
        {
            // Tests positions 1 to 7 of row 0 in order and restores only the first blank one from
            // snapshot entry 0, so several blank cells need several clicks; for example, with
            // cells 2 and 5 blank, one click restores 2 and the next restores 5.
            if (this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[1].Text == "")
            {
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[1].Text = this.lstTitlelistView[0].sampleTime;
            }
            else if (this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[2].Text == "")
            {
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[2].Text = this.lstTitlelistView[0].user;
            }
            else if (this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[3].Text == "")
            {
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[3].Text = this.lstTitlelistView[0].screenNo;
            }
            else if (this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[4].Text == "")
            {
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[4].Text = this.lstTitlelistView[0].eventName;
            }
            else if (this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[5].Text == "")
            {
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[5].Text = this.lstTitlelistView[0].partName;
            }
            else if (this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[6].Text == "")
            {
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[6].Text = this.lstTitlelistView[0].device;
            }
            else if (this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[7].Text == "")
            {
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[7].Text = this.lstTitlelistView[0].changedTo;
            }
            else
            {
                // When no cell is blank the current row becomes the new snapshot; Clear before Add
                // keeps the list at exactly one entry.
                this.lstTitlelistView.Clear();
                this.lstTitlelistView.Add(new TitleIteam(this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[1].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[2].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[3].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[4].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[5].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[6].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[7].Text.ToString())
                );
            }
        }

        /// <summary>
        /// Occurs when user clicks on the EventList
        /// </summary>
        /// <param name="sender">The ListView Control</param>
        /// <param name="e">MouseEventArgs</param>
        private void lstEventListt_MouseDown(object sender, MouseEventArgs e)
        {
            // Same pattern as lstTitleList_MouseDown, applied to the event grid's row 0.
            this.opLogTextSettingDialog.lstEventList.ListViewExMouseDown(sender, e);
            int RowNumber = this.opLogTextSettingDialog.lstTitleList.GetRowNumber();

            // The gate reads chkUseTextManagerforTitle, so the event repair runs depending on the
            // title box.
            if (this.opLogTextSettingDialog.chkUseTextManagerforTitle.Checked == false)
            {
                this.CheckEventTextBlank(RowNumber);
            }
            this.opLogTextSettingDialog.lstEventList.Refresh();
        }

        /// <summary>
        /// This Methods checks whether the Event List items are blank
        /// </summary>
        /// <param name="selectctedRow">The Row number which is done to doubleclick</param>
        private void CheckEventTextBlank(int selectctedRow)
        {
            int colCount = this.opLogTextSettingDialog.lstEventList.Columns.Count;
                // Checks positions 1 to 5 of event row 0 in order and refills only the first blank
                // cell from lstEventData entry 0, using the fixed struct fields regardless of
                // which event columns are currently shown.
                if (this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[1].Text == "")
                {
                    this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[1].Text = lstEventData[0].powerOn;
                }
                else if (this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[2].Text == "")
                {
                    this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[2].Text = lstEventData[0].switchBaseScreen;
                }
                else if (this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[3].Text == "")
                {
                    this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[3].Text = lstEventData[0].changeOperationModes;
                }
                else if (this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[4].Text == "")
                {
                    this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[4].Text = lstEventData[0].pressButtons;
                }
                else if (this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[5].Text == "")
                {
                    this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[5].Text = lstEventData[0].writeDataToDevice;
                }
                else
                {
                    // No blank cell: the five current texts replace the snapshot, which stays a
                    // single entry.
                    this.lstEventData.Clear();
                    this.lstEventData.Add(new EventData(this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[1].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[2].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[3].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[4].Text.ToString(),
                                                        this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[5].Text.ToString())
                                 );
                }
            this.opLogTextSettingDialog.lstEventList.Refresh();
        }

        /// <summary>
        /// Occurs when User Clicks on cancel Button
        /// This Method is called to close the Select OP text dialog
        /// </summary>
        /// <param name="sender">The Button Control</param>
        /// <param name="e">Event Argument</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog in init; nothing is copied back, so the CDC keeps its
            // earlier texts.
            this.opLogTextSettingDialog.Close();
        }

        /// <summary>
        /// This Method checks whether the TitleList items are blank
        /// </summary>
        /// <param name="index">The position of the item which is to be checked</param>
        private bool IsTitleTextIDBlank(int index)
        {
            // Reads ID row 1; callers pass title column indexes 1 to 7.
            if (this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[index].Text == "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This Method returns the Text ID of the selected column
        /// </summary>
        /// <param name="iC">The Coulmn number</param>
        private string GetEventTextID(int iC)
        {
            // Row 1 holds the message ID typed or picked for this column; empty while the event
            // text browser is off.
            return this.opLogTextSettingDialog.lstEventList.Items[1].SubItems[iC].Text;
        }

        /// <summary>
        /// This Method returns the Text  of the selected column
        /// </summary>
        /// <param name="iC">The Column number</param>
        private string GetEventText(int iC)
        {
            // Row 0 holds either typed text or the looked-up message text for this column.
            return this.opLogTextSettingDialog.lstEventList.Items[0].SubItems[iC].Text;
        }

        /// <summary>
        /// Occurs when user clicks on OK button
        /// All the informations in the dialog is set to the OpLogTextSettings property
        /// </summary>
        /// <param name="sender">The Button Control</param>
        /// <param name="e">Event Arguemnt</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Set before anything else, so later FillItemTextOfTitle and FillItemTextOfEvent calls
            // prefer stored texts over the localized defaults once this has run.
            WNVManager.Default.OperationLogFlag = true;//Select Op Text button had been clicked.

            if (this.opLogTextSettingDialog.chkUseTextManagerforTitle.Checked == true)
            {
                textSettingCDC.UseTextBrowserForTitle = eCheckState.E_CHECKED;
            }
            else
            {
                textSettingCDC.UseTextBrowserForTitle = eCheckState.E_UNCHECKED;
            }
            // The seven title texts are copied back by fixed position, relying on InitialiseGrid
            // having created the columns in this order.
            textSettingCDC.SamplingTime = this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[1].Text;
            textSettingCDC.User = this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[2].Text;
            textSettingCDC.ScreenNo = this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[3].Text;
            textSettingCDC.EventName = this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[4].Text;
            textSettingCDC.PartName = this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[5].Text;
            textSettingCDC.Device = this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[6].Text;
            textSettingCDC.ChangedTo = this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[7].Text;

            // A blank ID cell is stored as 1; otherwise the text goes through Convert.ToInt16,
            // which throws on text that is not a whole number in the Int16 range. For example, an
            // ID cell holding "12" stores 12, and an empty one stores 1.
            textSettingCDC.TextIDSamplingTime = this.IsTitleTextIDBlank(1) == true ? (short)1 : Convert.ToInt16(this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[1].Text);
            textSettingCDC.TextIDUser = this.IsTitleTextIDBlank(2) == true ? (short)1 : Convert.ToInt16(this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[2].Text);
            textSettingCDC.TextIDScreenNo = this.IsTitleTextIDBlank(3) == true ? (short)1 : Convert.ToInt16(this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[3].Text);
            textSettingCDC.TextIDEventName = this.IsTitleTextIDBlank(4) == true ? (short)1 : Convert.ToInt16(this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[4].Text);
            textSettingCDC.TextIDPartname = this.IsTitleTextIDBlank(5) == true ? (short)1 : Convert.ToInt16(this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[5].Text);
            textSettingCDC.TextIDDevice = this.IsTitleTextIDBlank(6) == true ? (short)1 : Convert.ToInt16(this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[6].Text);
            textSettingCDC.TextIDChangedTo = this.IsTitleTextIDBlank(7) == true ? (short)1 : Convert.ToInt16(this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[7].Text);

            if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true)
            {
                textSettingCDC.UseTextBrowserForEventName = eCheckState.E_CHECKED;
            }
            else
            {
                textSettingCDC.UseTextBrowserForEventName = eCheckState.E_UNCHECKED;
            }

            // Event columns exist only for checked events, so their positions vary; the loop
            // therefore identifies each column by comparing its header with the same localized
            // strings used to create it. For example, with only Power On and Press Buttons
            // checked, iC = 1 writes the Power On fields and iC = 2 writes the Press Buttons
            // fields.
            int colCount = this.opLogTextSettingDialog.lstEventList.Columns.Count;
            for (int iC = 1; iC < colCount; iC++)
            {
                string strTextID = this.GetEventTextID(iC);
                // Column 0 holds the row labels, which is why iC starts at 1; events with no
                // column leave their CDC fields unchanged.
                if (this.opLogTextSettingDialog.lstEventList.Columns[iC].Text == XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50"))
                {
                    // Same rule as for the titles: an empty ID becomes 1, any other text must
                    // parse as an Int16.
                    textSettingCDC.TextIDPowerON = (strTextID == string.Empty) ? (short)1 : Convert.ToInt16(strTextID);
                    textSettingCDC.TextPowerOn = this.GetEventText(iC);
                }
                else if (this.opLogTextSettingDialog.lstEventList.Columns[iC].Text == XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50"))
                {
                    textSettingCDC.TextIDChangeOperationMode = (strTextID == string.Empty) ? (short)1 : Convert.ToInt16(strTextID);
                    textSettingCDC.ChangeOperationMode = this.GetEventText(iC);
                }
                else if (this.opLogTextSettingDialog.lstEventList.Columns[iC].Text == XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50"))
                {
                    textSettingCDC.TextIDSwitchBaseScreen = (strTextID == string.Empty) ? (short)1 : Convert.ToInt16(strTextID);
                    textSettingCDC.SwitchBaseScreen = this.GetEventText(iC);
                }
                else if (this.opLogTextSettingDialog.lstEventList.Columns[iC].Text == XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50"))
                {
                    textSettingCDC.TextIDChangeUsers = (strTextID == string.Empty) ? (short)1 : Convert.ToInt16(strTextID);
                    textSettingCDC.ChangeUsers = this.GetEventText(iC);
                }
                else if (this.opLogTextSettingDialog.lstEventList.Columns[iC].Text == XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50"))
                {
                    textSettingCDC.TextIDPressButtons = (strTextID == string.Empty) ? (short)1 : Convert.ToInt16(strTextID);
                    textSettingCDC.PressButtons = this.GetEventText(iC);
                }
                else if (this.opLogTextSettingDialog.lstEventList.Columns[iC].Text == XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50"))
                {
                    textSettingCDC.TextIDWriteToAnyDevice = (strTextID == string.Empty) ? (short)1 : Convert.ToInt16(strTextID);
                    textSettingCDC.WriteToAnyDevice = this.GetEventText(iC);
                }
            }
            // Closes the modal dialog only after every CDC field has been written.
            this.opLogTextSettingDialog.Close();
        }

        /// <summary>
        /// Occurs when user changes the value of "Use Text Manager" check box in Event Part
        /// </summary>
        /// <param name="sender">The CheckBox Control</param>
        /// <param name="e">Event Argument</param>
        private void chkUseTextManagerforEvent_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws both rows of every visible event column when the event check box changes,
            // walking the events in the same order InitialiseEventGrid added them.
            string strMessageID = "";
            string eventText = "";
            // Column counter that advances only for checked events, so it tracks the grid
            // position; for example, with Power On unchecked and Switch Base Screen checked, the
            // switch event uses column 1.
            int column = 1;
            //Power ON
            if (operationLogSettingDialog.chkPowerOn.Checked == true)
            {
                // Checked: make sure the ID is at least 1, show it in row 1 and show the message
                // text for it in row 0. The ID written here goes into the CDC straight away, even
                // if the dialog is later cancelled.
                if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true)
                {
                    // A stored ID of 0 becomes 1, because FillItemTextOfEvent only looks up IDs
                    // above 0 and would otherwise return an empty string.
                    if (textSettingCDC.TextIDPowerON == 0)
                    {
                        textSettingCDC.TextIDPowerON = 1;
                    }
                    strMessageID = System.Convert.ToString(textSettingCDC.TextIDPowerON);
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = strMessageID;
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50"), textSettingCDC.TextIDPowerON, textSettingCDC.TextPowerOn);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                else
                {
                    // Unchecked: the ID cell is cleared and row 0 falls back to text, using the
                    // stored text only during init and otherwise the localized name.
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = "";
                    string strTmp = XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50");
                    // Power On starts from the localized name rather than an empty string; either
                    // way FillItemTextOfEvent returns the localized name when the text is empty.
                    if (textSettingCDC.TextPowerOn != ""
                        && m_bCalledFromInitDlg == true)
                    {
                        strTmp = textSettingCDC.TextPowerOn;
                    }
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50"), textSettingCDC.TextIDPowerON, strTmp);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                // Advanced inside the event's own block, so events whose boxes are cleared take up
                // no column.
                column++;
            }
            //Switched to Base Screen
            if (operationLogSettingDialog.chkSwitchtoBaseScr.Checked == true)
            {
                if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true)
                {
                    // Same pattern as Power On, applied to the switch-base-screen event and its
                    // own CDC fields.
                    if (textSettingCDC.TextIDSwitchBaseScreen == 0)
                    {
                        textSettingCDC.TextIDSwitchBaseScreen = 1;
                    }
                    strMessageID = System.Convert.ToString(textSettingCDC.TextIDSwitchBaseScreen);
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = strMessageID;
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50"), textSettingCDC.TextIDSwitchBaseScreen, textSettingCDC.SwitchBaseScreen);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                else
                {
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = "";
                    string strTmp = "";
                    if (textSettingCDC.SwitchBaseScreen != ""
                        && m_bCalledFromInitDlg == true)
                    {
                        strTmp = textSettingCDC.SwitchBaseScreen;
                    }
                    eventText = FillItemTextOfEvent(column,
                                                    XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50"),
                                                    textSettingCDC.TextIDSwitchBaseScreen,
                                                    strTmp);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                column++;
            }
            //Change Users
            if (operationLogSettingDialog.chkChangeUsers.Checked == true)
            {
                if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true)
                {
                    // Same check, applied to the change-users ID.
                    if (textSettingCDC.TextIDChangeUsers == 0)
                    {
                        textSettingCDC.TextIDChangeUsers = 1;
                    }
                    strMessageID = System.Convert.ToString(textSettingCDC.TextIDChangeUsers);
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = strMessageID;
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50"), textSettingCDC.TextIDChangeUsers, textSettingCDC.ChangeUsers);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                else
                {
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = "";
                    string strTmp = "";
                    if (textSettingCDC.ChangeUsers != ""
                        && m_bCalledFromInitDlg == true) //called from InitDialog() stage
                    {
                        strTmp = textSettingCDC.SwitchBaseScreen;
                    }
                    eventText = FillItemTextOfEvent(column,
                                                    XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50"),
                                                    textSettingCDC.TextIDChangeUsers,
                                                    strTmp);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                column++;
            }
            //Changed Operation Modes
            if (operationLogSettingDialog.chkOpModes.Checked == true)
            {
                if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true)
                {
                    // Same check for the operation-mode change ID before it is shown and looked
                    // up.
                    if (textSettingCDC.TextIDChangeOperationMode == 0)
                    {
                        textSettingCDC.TextIDChangeOperationMode = 1;
                    }
                    strMessageID = System.Convert.ToString(textSettingCDC.TextIDChangeOperationMode);
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = strMessageID;
                    eventText = FillItemTextOfEvent(column,
                                                    XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50"),
                                                    textSettingCDC.TextIDChangeOperationMode,
                                                    textSettingCDC.ChangeOperationMode);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                else
                {
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = "";
                    string strTmp = "";
                    if (textSettingCDC.ChangeOperationMode != ""
                        && m_bCalledFromInitDlg == true)
                    {
                        strTmp = textSettingCDC.ChangeOperationMode;
                    }
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50"), textSettingCDC.TextIDChangeOperationMode, strTmp);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                column++;
            }
            //Pressed Buttons
            if (operationLogSettingDialog.chkPressButtons.Checked == true)
            {
                if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true)
                {
                    // Same check for the pressed-buttons ID.
                    if (textSettingCDC.TextIDPressButtons == 0)
                    {
                        textSettingCDC.TextIDPressButtons = 1;
                    }
                    strMessageID = System.Convert.ToString(textSettingCDC.TextIDPressButtons);
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = strMessageID;
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50"), textSettingCDC.TextIDPressButtons, textSettingCDC.PressButtons);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                else
                {
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = "";
                    string strTmp = "";
                    if (textSettingCDC.PressButtons != ""
                        && m_bCalledFromInitDlg == true)
                    {
                        strTmp = textSettingCDC.PressButtons;
                    }
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50"), textSettingCDC.TextIDPressButtons, strTmp);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                column++;
            }
            //Wrtie Date to Device
            if (operationLogSettingDialog.chkWriteDatatoDevice.Checked == true)
            {
                if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true)
                {
                    // Same check for the write-to-device ID, which is the last possible column.
                    if (textSettingCDC.TextIDWriteToAnyDevice == 0)
                    {
                        textSettingCDC.TextIDWriteToAnyDevice = 1;
                    }
                    strMessageID = System.Convert.ToString(textSettingCDC.TextIDWriteToAnyDevice);
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = strMessageID;
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50"), textSettingCDC.TextIDWriteToAnyDevice, textSettingCDC.WriteToAnyDevice);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                else
                {
                    opLogTextSettingDialog.lstEventList.Items[1].SubItems[column].Text = "";
                    string strTmp = "";
                    if (textSettingCDC.WriteToAnyDevice != ""
                        && m_bCalledFromInitDlg == true)
                    {
                        strTmp = textSettingCDC.WriteToAnyDevice;
                    }
                    eventText = FillItemTextOfEvent(column, XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50"), textSettingCDC.TextIDWriteToAnyDevice, strTmp);
                    opLogTextSettingDialog.lstEventList.Items[0].SubItems[column].Text = eventText;
                }
                column++;
            }
        }

        /// <summary>
        /// Sets the Title List Item based on the User selection
        /// </summary>
        /// <param name="Number">Textbrowser Number</param>
        /// <param name="colID">Column number where the textbrowser id need to be placed</param>
        private void SetTitleListItem(string Number, OperationLogTitleColNo colID)
        {
            // The enum value is used directly as the list view column index, so
            // OperationLogTitleColNo must number its members 1 to 7 in grid order.
            int nCol = (int)colID;
            // Number only goes into ID row 1; the text in row 0 is looked up from the CDC's own ID
            // field, which the caller has just set to the same value.
            this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[nCol].Text = Number;
            switch (colID)
            {
                case OperationLogTitleColNo.SAMPLING_TIME:
                    // "-1" is passed as the column name; this method is called only while the
                    // title box is checked, when FillItemTextOfTitle returns the message string
                    // and ignores the name.
                    this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[nCol].Text = FillItemTextOfTitle(colID, Convert.ToString(-1), Convert.ToInt32(textSettingCDC.TextIDSamplingTime));
                    break;
                case OperationLogTitleColNo.USER:
                    this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[nCol].Text = FillItemTextOfTitle(colID, Convert.ToString(-1), Convert.ToInt32(textSettingCDC.TextIDUser));
                    break;
                case OperationLogTitleColNo.ScreenNo:
                    this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[nCol].Text = FillItemTextOfTitle(colID, Convert.ToString(-1), Convert.ToInt32(textSettingCDC.TextIDScreenNo));
                    break;
                case OperationLogTitleColNo.Event:
                    this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[nCol].Text = FillItemTextOfTitle(colID, Convert.ToString(-1), Convert.ToInt32(textSettingCDC.TextIDEventName));
                    break;
                case OperationLogTitleColNo.EventPart:
                    this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[nCol].Text = FillItemTextOfTitle(colID, Convert.ToString(-1), Convert.ToInt32(textSettingCDC.TextIDPartname));
                    break;
                case OperationLogTitleColNo.Device:
                    this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[nCol].Text = FillItemTextOfTitle(colID, Convert.ToString(-1), Convert.ToInt32(textSettingCDC.TextIDDevice));
                    break;
                case OperationLogTitleColNo.CHANGED_TO:
                    this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[nCol].Text = FillItemTextOfTitle(colID, Convert.ToString(-1), Convert.ToInt32(textSettingCDC.TextIDChangedTo));
                    break;
            }
        }

        /// <summary>
        /// Occurs when user changes the value of "Use Text Manager" check box in Title Part
        /// </summary>
        /// <param name="sender">The CheckBox contol</param>
        /// <param name="e">Event Argument</param>        
        private void chkUseTextManager_CheckedChanged(object sender, EventArgs e)
        {
            string strMessageID = string.Empty;
            if (this.opLogTextSettingDialog.chkUseTextManagerforTitle.Checked == true)
            {
                // Checked: each of the seven title IDs is raised from 0 to 1 in the CDC and then
                // shown with its message text, in column order 1 to 7.
                if (textSettingCDC.TextIDSamplingTime == 0)
                {
                    textSettingCDC.TextIDSamplingTime = 1;
                }
                strMessageID = System.Convert.ToString(textSettingCDC.TextIDSamplingTime);
                SetTitleListItem(strMessageID, OperationLogTitleColNo.SAMPLING_TIME);

                if (textSettingCDC.TextIDUser == 0)
                {
                    textSettingCDC.TextIDUser = 1;
                }
                strMessageID = System.Convert.ToString(textSettingCDC.TextIDUser);
                SetTitleListItem(strMessageID, OperationLogTitleColNo.USER);

                if (textSettingCDC.TextIDScreenNo == 0)
                {
                    textSettingCDC.TextIDScreenNo = 1;
                }
                strMessageID = System.Convert.ToString(textSettingCDC.TextIDScreenNo);
                SetTitleListItem(strMessageID, OperationLogTitleColNo.ScreenNo);

                if (textSettingCDC.TextIDEventName == 0)
                {
                    textSettingCDC.TextIDEventName = 1;
                }
                strMessageID = System.Convert.ToString(textSettingCDC.TextIDEventName);
                SetTitleListItem(strMessageID, OperationLogTitleColNo.Event);

                if (textSettingCDC.TextIDPartname == 0)
                {
                    textSettingCDC.TextIDPartname = 1;
                }
                strMessageID = System.Convert.ToString(textSettingCDC.TextIDPartname);
                SetTitleListItem(strMessageID, OperationLogTitleColNo.EventPart);

                if (textSettingCDC.TextIDDevice == 0)
                {
                    textSettingCDC.TextIDDevice = 1;
                }
                strMessageID = System.Convert.ToString(textSettingCDC.TextIDDevice);
                SetTitleListItem(strMessageID, OperationLogTitleColNo.Device);

                if (textSettingCDC.TextIDChangedTo == 0)
                {
                    textSettingCDC.TextIDChangedTo = 1;
                }
                strMessageID = System.Convert.ToString(textSettingCDC.TextIDChangedTo);
                SetTitleListItem(strMessageID, OperationLogTitleColNo.CHANGED_TO);
            }
            else
            {
                // Unchecked: all seven ID cells are cleared before the text row is rebuilt.
                this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[1].Text = "";
                this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[2].Text = "";
                this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[3].Text = "";
                this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[4].Text = "";
                this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[5].Text = "";
                this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[6].Text = "";
                this.opLogTextSettingDialog.lstTitleList.Items[1].SubItems[7].Text = "";

                string strTmp1 = "";
                string strTmp2 = "";
                string strTmp3 = "";
                string strTmp4 = "";
                string strTmp5 = "";
                string strTmp6 = "";
                string strTmp7 = "";

                // Outside init the private title copies are saved and blanked, so
                // FillItemTextOfTitle below returns the localized column name for every title;
                // during init they stay set and the stored CDC texts are shown instead.
                if (m_bCalledFromInitDlg == false)
                {
                    strTmp1 = textSettingCDC.SamplingTime;
                    SamplingTime = "";
                    strTmp2 = textSettingCDC.User;
                    User = "";
                    strTmp3 = textSettingCDC.ScreenNo;
                    ScreenNo = "";
                    strTmp4 = textSettingCDC.EventName;
                    EventName = "";
                    strTmp5 = textSettingCDC.PartName;
                    PartName = "";
                    strTmp6 = textSettingCDC.Device;
                    Device = "";
                    strTmp7 = textSettingCDC.ChangedTo;
                    ChangedTo = "";
                }

                // The ID arguments have no effect on the result here, because FillItemTextOfTitle
                // only uses the looked-up message while the title box is checked.
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[1].Text =
                    FillItemTextOfTitle(OperationLogTitleColNo.SAMPLING_TIME,
                                        XMLResourceManager.Default.GetMLString("WNV_SAMPLINGTIME_50"),
                                        textSettingCDC.TextIDSamplingTime);
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[2].Text =
                    FillItemTextOfTitle(OperationLogTitleColNo.USER,
                                        XMLResourceManager.Default.GetMLString("WNV_USERNAME_50"),
                                        textSettingCDC.TextIDUser);
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[3].Text =
                    FillItemTextOfTitle(OperationLogTitleColNo.ScreenNo,
                                        XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50"),
                                        textSettingCDC.TextIDScreenNo);
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[4].Text =
                    FillItemTextOfTitle(OperationLogTitleColNo.Event,
                                        XMLResourceManager.Default.GetMLString("WNV_EVENTNAME_50"),
                                        textSettingCDC.TextIDEventName);
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[5].Text =
                    FillItemTextOfTitle(OperationLogTitleColNo.EventPart,
                                        XMLResourceManager.Default.GetMLString("WNV_PARTNAME_50"),
                                        textSettingCDC.TextIDPartname);
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[6].Text =
                    FillItemTextOfTitle(OperationLogTitleColNo.Device,
                                        XMLResourceManager.Default.GetMLString("WNV_OPLOGDEVICE_50"),
                                        textSettingCDC.TextIDDevice);
                this.opLogTextSettingDialog.lstTitleList.Items[0].SubItems[7].Text =
                    FillItemTextOfTitle(OperationLogTitleColNo.CHANGED_TO,
                                        XMLResourceManager.Default.GetMLString("WNV_CHANGED_50"),
                                        textSettingCDC.TextIDChangedTo);

                // Restores the private copies from the CDC values saved above, so later
                // FillItemTextOfTitle calls again treat those columns as having stored text.
                if (m_bCalledFromInitDlg == false)
                {
                    SamplingTime = strTmp1;
                    User = strTmp2;
                    ScreenNo = strTmp3;
                    EventName = strTmp4;
                    PartName = strTmp5;
                    Device = strTmp6;
                    ChangedTo = strTmp7;
                }
            }
        }

        /// <summary>
        /// Occurs when user double Clicks on the EventList
        /// This Method allows the user to enter the Text id or Text from the File
        /// </summary>
        /// <param name="sender">The ListView Control</param>
        /// <param name="e">Events Argument</param>
        private void lstEventList_DoubleClick(object sender, EventArgs e)
        {
            // The list view resolves which cell was double-clicked, so its handler must run before
            // the row and column are read.
            this.opLogTextSettingDialog.lstEventList.ListViewExDoubleClick(sender, e);
            int colNO = this.opLogTextSettingDialog.lstEventList.GetColumnNumber();
            int rowNO = this.opLogTextSettingDialog.lstEventList.GetRowNumber();
            // With the text browser on, only the ID cells of row 1 are editable; column 0 holds
            // the row label and is excluded.
            if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == true
                    && rowNO == 1
                        && colNO > 0)
            {
                // Opens the list's numeric editor on the ID cell, passing the shared message
                // browser and this CDC.
                this.opLogTextSettingDialog.lstEventList.DisplayOperationLogNumericUpDown(false, 1, 32000, ePortNoGradual.NumUpDown_MessgeBrowser_NumberPortPart,
                                                                                            WNVManager.Default.MessageBrowserCDC, this.textSettingCDC);
            }
            // With the text browser off, only the text cells of row 0 can be typed into; a
            // double-click anywhere else does nothing.
            if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == false
                && rowNO == 0
                    && colNO > 0)
            {
                this.opLogTextSettingDialog.lstEventList.DisplayEditBox(true, 40);
            }
        }

        /// <summary>
        /// Occurs when user double Clicks on the TitleList
        /// This Method allows the user to enter the Text id or Text from the File
        /// </summary>
        /// <param name="sender">ListView Control</param>
        /// <param name="e">Events Argument</param>
        private void lstTitleList_DoubleClick(object sender, EventArgs e)
        {
            // Same rules as lstEventList_DoubleClick, applied to the title grid and the title
            // check box.
            this.opLogTextSettingDialog.lstTitleList.ListViewExDoubleClick(sender, e);
            int colNO = this.opLogTextSettingDialog.lstTitleList.GetColumnNumber();
            int rowNO = this.opLogTextSettingDialog.lstTitleList.GetRowNumber();
            if (this.opLogTextSettingDialog.chkUseTextManagerforTitle.Checked == true
                && rowNO == 1
                    && colNO > 0)
            {
                this.opLogTextSettingDialog.lstTitleList.DisplayOperationLogNumericUpDown(false, 1, 32000, ePortNoGradual.NumUpDown_MessgeBrowser_NumberPortPart,
                                                                                        WNVManager.Default.MessageBrowserCDC, this.textSettingCDC);
            }
            if (this.opLogTextSettingDialog.chkUseTextManagerforTitle.Checked == false
                && rowNO == 0
                    && colNO > 0)
            {
                this.opLogTextSettingDialog.lstTitleList.DisplayEditBox(true, 40);
            }
        }

        /// <summary>
        /// This Method is called to add the Columns in the ListView for Title Part 
        /// </summary>
        private void InitialiseGrid()
        {
            // Column 0 is an unnamed label column for the row captions, which is why every title
            // index used elsewhere starts at 1.
            this.opLogTextSettingDialog.lstTitleList.Columns.Add("");
            this.opLogTextSettingDialog.lstTitleList.Columns[0].Width = 80;

            // The seven title columns are added in the order that btnOk_Click,
            // CheckTitleListIsNull and OperationLogTitleColNo rely on.
            this.opLogTextSettingDialog.lstTitleList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_SAMPLINGTIME_50"));
            this.opLogTextSettingDialog.lstTitleList.Columns[1].Width = 100;

            this.opLogTextSettingDialog.lstTitleList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_USERNAME_50"));
            this.opLogTextSettingDialog.lstTitleList.Columns[2].Width = 80;

            this.opLogTextSettingDialog.lstTitleList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50"));
            this.opLogTextSettingDialog.lstTitleList.Columns[3].Width = 80;

            this.opLogTextSettingDialog.lstTitleList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EVENTNAME_50"));
            this.opLogTextSettingDialog.lstTitleList.Columns[4].Width = 80;

            this.opLogTextSettingDialog.lstTitleList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_PARTNAME_50"));
            this.opLogTextSettingDialog.lstTitleList.Columns[5].Width = 80;

            this.opLogTextSettingDialog.lstTitleList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_OPLOGDEVICE_50"));
            this.opLogTextSettingDialog.lstTitleList.Columns[6].Width = 100;

            this.opLogTextSettingDialog.lstTitleList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_CHANGED_50"));
            this.opLogTextSettingDialog.lstTitleList.Columns[7].Width = 80;
        }

        /// <summary>
        /// This Method is called to Display the Operation Text Name Part in the ListView 
        /// </summary>
        private void FillEventList()
        {
            // Counts visible event columns as row 0 is built; for example, with Power On, Change
            // Users and Write Data checked it ends at 3 and those events sit in columns 1, 2 and
            // 3.
            int nEventColCount = 0;
            this.InitialiseEventGrid();

            ListViewItem item = null;
            string eventText = "";

            // Two passes build the two rows: pass 0 the text row, pass 1 the ID row, and each is
            // added to the list at the end of its pass.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    {
                        // FillItemTextOfEvent reads the event check box here before LoadDialogInfo
                        // has set it, so these texts follow the box as the dialog was created; a
                        // later change of the box redraws them through the CheckedChanged handler.
                        item = new ListViewItem(XMLResourceManager.Default.GetMLString("WNV_OPTEXT_50"));

                        if (operationLogSettingDialog.chkPowerOn.Checked == true)
                        {
                            // The events are tested in the same order as in InitialiseEventGrid,
                            // so each subitem lands under its own header.
                            eventText = FillItemTextOfEvent(++nEventColCount, XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50"), textSettingCDC.TextIDPowerON, textSettingCDC.TextPowerOn);
                            item.SubItems.Add(eventText);
                        }

                        if (operationLogSettingDialog.chkSwitchtoBaseScr.Checked == true)
                        {
                            eventText = FillItemTextOfEvent(++nEventColCount, XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50"), textSettingCDC.TextIDSwitchBaseScreen, textSettingCDC.SwitchBaseScreen);
                            item.SubItems.Add(eventText);
                        }

                        if (operationLogSettingDialog.chkChangeUsers.Checked == true)
                        {
                            eventText = FillItemTextOfEvent(++nEventColCount, XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50"), textSettingCDC.TextIDChangeUsers, textSettingCDC.ChangeUsers);
                            item.SubItems.Add(eventText);
                        }

                        if (operationLogSettingDialog.chkOpModes.Checked == true)
                        {
                            eventText = FillItemTextOfEvent(++nEventColCount, XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50"), textSettingCDC.TextIDChangeOperationMode, textSettingCDC.ChangeOperationMode);
                            item.SubItems.Add(eventText);
                        }

                        if (operationLogSettingDialog.chkPressButtons.Checked == true)
                        {
                            eventText = FillItemTextOfEvent(++nEventColCount, XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50"), textSettingCDC.TextIDPressButtons, textSettingCDC.PressButtons);
                            item.SubItems.Add(eventText);
                        }

                        if (operationLogSettingDialog.chkWriteDatatoDevice.Checked == true)
                        {
                            nEventColCount++;// to assist the number of columns in the eventlist(horizontal size)
                            eventText = FillItemTextOfEvent(nEventColCount, XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50"), textSettingCDC.TextIDWriteToAnyDevice, textSettingCDC.WriteToAnyDevice);
                            item.SubItems.Add(eventText);
                        }
                    }
                }

                if (i == 1)
                {
                    // The ID row is blank while the stored state is not E_UNCHECKED is false; it
                    // holds one empty subitem per visible column so that positions match row 0.
                    if (textSettingCDC.UseTextBrowserForEventName == eCheckState.E_UNCHECKED)
                    {
                        item = new ListViewItem(XMLResourceManager.Default.GetMLString("WNV_OPTEXTID_50"));
                        if (operationLogSettingDialog.chkPowerOn.Checked == true)
                        {
                            item.SubItems.Add("");
                        }
                        if (operationLogSettingDialog.chkSwitchtoBaseScr.Checked == true)
                        {
                            item.SubItems.Add("");
                        }
                        if (operationLogSettingDialog.chkChangeUsers.Checked == true)
                        {
                            item.SubItems.Add("");
                        }
                        if (operationLogSettingDialog.chkOpModes.Checked == true)
                        {
                            item.SubItems.Add("");
                        }
                        if (operationLogSettingDialog.chkPressButtons.Checked == true)
                        {
                            item.SubItems.Add("");
                        }
                        if (operationLogSettingDialog.chkWriteDatatoDevice.Checked == true)
                        {
                            item.SubItems.Add("");
                        }
                    }
                    else
                    {
                        // When the stored state is anything other than E_UNCHECKED, the stored IDs
                        // are shown, including 0 if one was never set.
                        item = new ListViewItem(XMLResourceManager.Default.GetMLString("WNV_OPTEXTID_50"));

                        if (operationLogSettingDialog.chkPowerOn.Checked == true)
                        {
                            item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDPowerON));
                        }

                        if (operationLogSettingDialog.chkSwitchtoBaseScr.Checked == true)
                        {
                            item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDSwitchBaseScreen));
                        }

                        if (operationLogSettingDialog.chkChangeUsers.Checked == true)
                        {
                            item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDChangeUsers));
                        }

                        if (operationLogSettingDialog.chkOpModes.Checked == true)
                        {
                            item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDChangeOperationMode));
                        }

                        if (operationLogSettingDialog.chkPressButtons.Checked == true)
                        {
                            item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDPressButtons));
                        }

                        if (operationLogSettingDialog.chkWriteDatatoDevice.Checked == true)
                        {
                            item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDWriteToAnyDevice));
                        }
                    }
                }
                // The same item variable is reused; the new ListViewItem made in each pass is
                // added once.
                this.opLogTextSettingDialog.lstEventList.Items.Add(item);

                // The list is given a size of 800 by 80 on each pass.
                if (nEventColCount >= 3)
                {
                    this.opLogTextSettingDialog.lstEventList.Size = new Size(800, 80);
                }
                else
                {
                    this.opLogTextSettingDialog.lstEventList.Size = new Size(800, 80);
                }
            }
        }

        /// <summary>
        /// This Method is aded to initialise the ListView with column names for Event Part
        /// </summary>
        private void InitialiseEventGrid()
        {
            // Index of the column just added, used to set its width; column 0 is the unnamed label
            // column.
            int colCount = 0;
            // Adds the label column first so event columns start at index 1, matching the subitem
            // positions in FillEventList.
            this.opLogTextSettingDialog.lstEventList.Columns.Add("");

            // Each checked event in the calling dialog adds one header and fixes its width;
            // unchecked events get no column at all.
            if (operationLogSettingDialog.chkPowerOn.Checked == true)
            {
                this.opLogTextSettingDialog.lstEventList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EVENTPOWERON_50"));
                colCount++;
                this.opLogTextSettingDialog.lstEventList.Columns[colCount].Width = 110;
            }

            if (operationLogSettingDialog.chkSwitchtoBaseScr.Checked == true)
            {
                this.opLogTextSettingDialog.lstEventList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EVENTSWITCHBASESCR_50"));
                colCount++;
                this.opLogTextSettingDialog.lstEventList.Columns[colCount].Width = 165;
            }

            if (operationLogSettingDialog.chkChangeUsers.Checked == true)
            {
                this.opLogTextSettingDialog.lstEventList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEUER_50"));
                colCount++;
                this.opLogTextSettingDialog.lstEventList.Columns[colCount].Width = 160;
            }

            if (operationLogSettingDialog.chkOpModes.Checked == true)
            {
                this.opLogTextSettingDialog.lstEventList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EVENTCHANGEOPMODES_50"));
                colCount++;
                this.opLogTextSettingDialog.lstEventList.Columns[colCount].Width = 175;
            }

            if (operationLogSettingDialog.chkPressButtons.Checked == true)
            {
                this.opLogTextSettingDialog.lstEventList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EVENTPRESSBUTTONS_50"));
                colCount++;
                this.opLogTextSettingDialog.lstEventList.Columns[colCount].Width = 100;
            }

            if (operationLogSettingDialog.chkWriteDatatoDevice.Checked == true)
            {
                this.opLogTextSettingDialog.lstEventList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_EVENTWRITETODEVICE_50"));
                colCount++;
                this.opLogTextSettingDialog.lstEventList.Columns[colCount].Width = 160;
            }
        }


        /// <summary>
        /// This Method is called to Display the Operation Text Name (Title Part) in the ListView 
        /// </summary>
        private void FillTitleList()
        {
            // Builds the fixed seven-column title grid, one text row and one ID row.
            ListViewItem item = null;
            string strColName = "";

            // Columns must exist before the rows, so that the subitems line up with headers 1 to
            // 7.
            this.InitialiseGrid();

            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    {
                        item = new ListViewItem(XMLResourceManager.Default.GetMLString("WNV_OPTEXT_50"));
                        // ID -1 skips the message lookup; with the title box checked as created,
                        // the result is then empty, otherwise it is the stored or localized title.
                        strColName = FillItemTextOfTitle(OperationLogTitleColNo.SAMPLING_TIME,
                                                        XMLResourceManager.Default.GetMLString("WNV_SAMPLINGTIME_50"), -1);
                        item.SubItems.Add(strColName);

                        strColName = FillItemTextOfTitle(OperationLogTitleColNo.USER,
                                                        XMLResourceManager.Default.GetMLString("WNV_USERNAME_50"), -1);
                        item.SubItems.Add(strColName);

                        strColName = FillItemTextOfTitle(OperationLogTitleColNo.ScreenNo,
                                                        XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50"), -1);
                        item.SubItems.Add(strColName);

                        strColName = FillItemTextOfTitle(OperationLogTitleColNo.Event,
                                                        XMLResourceManager.Default.GetMLString("WNV_EVENTNAME_50"), -1);
                        item.SubItems.Add(strColName);

                        strColName = FillItemTextOfTitle(OperationLogTitleColNo.EventPart,
                                                        XMLResourceManager.Default.GetMLString("WNV_PARTNAME_50"), -1);
                        item.SubItems.Add(strColName);

                        strColName = FillItemTextOfTitle(OperationLogTitleColNo.Device,
                                                        XMLResourceManager.Default.GetMLString("WNV_OPLOGDEVICE_50"), -1);
                        item.SubItems.Add(strColName);

                        strColName = FillItemTextOfTitle(OperationLogTitleColNo.CHANGED_TO,
                                                        XMLResourceManager.Default.GetMLString("WNV_CHANGED_50"), -1);
                        item.SubItems.Add(strColName);
                    }
                }

                if (i == 1)
                {
                    // Only the exact state E_UNCHECKED gives blank ID cells; seven empty subitems
                    // keep the row as wide as row 0.
                    if (textSettingCDC.UseTextBrowserForTitle == eCheckState.E_UNCHECKED)
                    {
                        item = new ListViewItem(XMLResourceManager.Default.GetMLString("WNV_OPTEXTID_50"));

                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }
                    else
                    {
                        // Shows the stored IDs as they are, including 0 for IDs that were never
                        // set.
                        item = new ListViewItem(XMLResourceManager.Default.GetMLString("WNV_OPTEXTID_50"));

                        item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDSamplingTime));
                        item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDUser));
                        item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDScreenNo));
                        item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDEventName));
                        item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDPartname));
                        item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDDevice));
                        item.SubItems.Add(Convert.ToString(textSettingCDC.TextIDChangedTo));
                    }
                }
                // Row 0 is always added before row 1, which every other method relies on through
                // Items[0] and Items[1].
                this.opLogTextSettingDialog.lstTitleList.Items.Add(item);
            }
        }

        /// <summary>
        /// This method will fetch the Operation log event text to be displayed in the ListView
        /// </summary>
        private string FillItemTextOfEvent(int nColumn, string strColumnName, int nTextID, string strText)
        {
            // Returns empty when the event box is checked and the ID is 0 or less.
            string strOPTextName = string.Empty;
            // Text mode: a stored text is used only when it is non-empty and OperationLogFlag is
            // set; otherwise the localized column name is shown.
            if (this.opLogTextSettingDialog.chkUseTextManagerforEvent.Checked == false)
            {
                // For example, with TextPowerOn "" or the flag false, Power On shows its localized
                // header text.
                strOPTextName = (strText != "" && WNVManager.Default.OperationLogFlag == true) ? strText : strColumnName;
            }
            else if (nTextID > 0)
            {
                // Text IDs are 1-based while the message browser index is 0-based, so ID 5 reads
                // entry 4 of the current display text group.
                strOPTextName = WNVManager.Default.MessageBrowserCDC.GetMessageString(
                                WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, nTextID - 1);
            }
            return strOPTextName;
        }

        /// <summary>
        /// This method will fetch the Operation log title (column) text to be displayed in the ListView
        /// </summary>
        private string FillItemTextOfTitle(OperationLogTitleColNo nColumn, string strColumnName, int nTextID)
        {
            // The message is looked up first whenever the ID is above 0, but it is only used when
            // the title box is checked.
            string strTextName = string.Empty;
            // Callers pass -1 to skip the lookup; 0 also skips it.
            if (nTextID > 0)
            {
                strTextName = WNVManager.Default.MessageBrowserCDC.GetMessageString(
                                WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, nTextID - 1);
            }

            string strOPTextName = string.Empty;
            // Browser mode returns the looked-up message or an empty string, and ignores
            // strColumnName.
            if (this.opLogTextSettingDialog.chkUseTextManagerforTitle.Checked == true)
            {
                strOPTextName = strTextName;
            }
            else
            {
                // Text mode: the private copy is only tested for emptiness, and the value returned
                // is the CDC's field, not the copy.
                switch (nColumn)
                {
                    case OperationLogTitleColNo.SAMPLING_TIME:
                        // For example, SamplingTime "" or OperationLogFlag false gives the
                        // localized "sampling time" name; otherwise textSettingCDC.SamplingTime is
                        // shown.
                        strOPTextName = (SamplingTime != string.Empty && WNVManager.Default.OperationLogFlag == true)
                                    ? textSettingCDC.SamplingTime : strColumnName;
                        break;
                    case OperationLogTitleColNo.USER:
                        strOPTextName = (User != "" && WNVManager.Default.OperationLogFlag == true)
                                    ? textSettingCDC.User : strColumnName;
                        break;
                    case OperationLogTitleColNo.ScreenNo:
                        strOPTextName = (ScreenNo != string.Empty && WNVManager.Default.OperationLogFlag == true)
                                    ? textSettingCDC.ScreenNo : strColumnName;
                        break;
                    case OperationLogTitleColNo.Event:
                        strOPTextName = (EventName != string.Empty && WNVManager.Default.OperationLogFlag == true)
                                    ? textSettingCDC.EventName : strColumnName;
                        break;
                    case OperationLogTitleColNo.EventPart:
                        strOPTextName = (PartName != string.Empty && WNVManager.Default.OperationLogFlag == true)
                                    ? textSettingCDC.PartName : strColumnName;
                        break;
                    case OperationLogTitleColNo.Device:
                        strOPTextName = (Device != string.Empty && WNVManager.Default.OperationLogFlag == true)
                                    ? textSettingCDC.Device : strColumnName;
                        break;
                    case OperationLogTitleColNo.CHANGED_TO:
                        strOPTextName = (ChangedTo != string.Empty && WNVManager.Default.OperationLogFlag == true)
                                    ? textSettingCDC.ChangedTo : strColumnName;
                        break;
                    // Any column value outside the seven cases leaves the result empty.
                    default:
                        break;
                }
            }
            // The result goes straight into a row 0 cell of the title grid.
            return strOPTextName;
        }
    }
}
