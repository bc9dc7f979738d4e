/*
 * Shows live device values as tooltips in the script editor while the HMI is being monitored in
 * Local or Ethernet mode. A single private instance hooks the script handler's dialog-creation
 * callback. For each dialog it records the monitor manager's object-script state, builds a
 * MonitorCDC per device used by the script and subscribes to mouse, text, scroll and screen-change
 * events. When a script uses more devices than the per-type limit, only the devices on the visible
 * lines are monitored; a per-line device table is kept in step with edits for that purpose.
 * Closing the dialog restores the saved manager state and removes every subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using WindLDR.ScriptManager.Dialogs;
using WindLDR.ScriptManager;
using WindOINV3.Data;
using WindOINV3.CDC;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.ScriptManager.ScriptCompiler;
using WindOINV4.MonitorManager;
using WindOINV3.DeviceCommunication;

namespace WindOINV4.MonitorEventHandlers
{
    public class ScriptMonitorDialogHandler
    {
        #region Variables

        /// <summary>
        /// Dialog currently served; set by the creation callback and cleared to null on closing, so
        /// every handler assumes a dialog is open.
        /// </summary>
        private ScriptEditorDialog scriptEditorDialog;
        private string toolTipText = String.Empty;
        /// <summary>
        /// Device address under the mouse, written by the manager's hover routine through a ref
        /// argument; value-change tooltips are shown only for this device.
        /// </summary>
        private string currentFocusedDevice = String.Empty;
        /// <summary>
        /// Debounce timer for scrolling and resizing, so the visible-line device selection is
        /// rebuilt only after movement stops.
        /// </summary>
        private System.Windows.Forms.Timer scrollTimer = new System.Windows.Forms.Timer();
        private ToolTip toolTip;

        /// <summary>
        /// The three storeOld fields hold the manager's object-script state from before this dialog
        /// took it over; ResetScriptMonitor writes them back.
        /// </summary>
        private bool storeOldIsUseObjectScriptMonitor;
        private bool storeOldIsObjectScriptMonitorDeviceChanged;
        /// <summary>
        /// True only while the edited script is in the running screens and uses at least one named
        /// device; hover tooltips work only in this state.
        /// </summary>
        private bool inMonitor;
        private MonitorDeviceData storeOldObjectScriptDeviceData;

        private static ScriptMonitorDialogHandler scriptMonitorInstance;
        /// <summary>
        /// Becomes true at the end of the Shown handler and false at the start of closing;
        /// screen-change and value-change handlers do nothing while it is false.
        /// </summary>
        private bool dialogInit;
        private Dictionary<string, MonitorCDC> monitorCDClist;
        /// <summary>
        /// Set by SetMonitorParameters when the monitored set exceeds 64 words; passed on to the
        /// hover routine.
        /// </summary>
        private bool isMonitorSingleDevice;
        private eDataType scriptDataType;

        /// <summary>
        /// One device-name list per text line, indexed by line number; built lazily and used only
        /// when the device count is above the type limit.
        /// </summary>
        private List<List<string>> rowDevicesList;

        /// <summary>
        /// True when the last key pressed was exactly Ctrl+V; it selects how TextChanged counts
        /// changed lines.
        /// </summary>
        private bool isPaste;
        /// <summary>
        /// Text, selected text and selection rows as they stood after the previous change, used by
        /// the next TextChanged to work out how many lines were added or removed.
        /// </summary>
        private string selectText = string.Empty;
        private string originalText = string.Empty;
        private int selectionStartRow;
        private int selectionEndRow;
        /// <summary>
        /// Last mouse position passed to the hover logic, used to skip repeated events at the same
        /// point.
        /// </summary>
        private int preMousePointX;
        private int preMousePointY;

        #endregion

        #region Constructor

        /// <summary>
        /// Setting the callback to null before adding this handler leaves it as the only
        /// subscriber, whatever was attached before.
        /// </summary>
        private ScriptMonitorDialogHandler()
        {
            ScriptHandler.Instance.CreateScriptEditorDialog = null;
            ScriptHandler.Instance.CreateScriptEditorDialog += new ScriptHandler.CreateScriptEditorDialogCallback(CreateScriptEditorDialogHandler);
        }

        #endregion

        /// <summary>
        /// Only the first call creates the instance; later calls do nothing, so the handler lives
        /// for the whole application and is reused for every dialog.
        /// </summary>
        public static void InitializeScriptMonitorDialogHandler()
        {
            // create new instance if not exists
            if (scriptMonitorInstance == null)
            {
                scriptMonitorInstance = new ScriptMonitorDialogHandler();
            }
        }

        private void CreateScriptEditorDialogHandler(ScriptEditorDialog scriptEditorDialog)
        {
            try
            {
                // The dialog is stored before InitDialog because every later method reads it from
                // the field.
                this.scriptEditorDialog = scriptEditorDialog;

                InitDialog(); 
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void InitDialog()
        {
            // A disabled script ID box marks an existing script being edited; new scripts and
            // other monitor modes get no monitoring and no subscriptions.
            if (!scriptEditorDialog.nudScriptID.Enabled)
            {
                if (WNVMonitorManager.Instance.MonitorMode == MonitorMode.Local || WNVMonitorManager.Instance.MonitorMode == MonitorMode.Ethernet)
                {
                    toolTip = new ToolTip();
                    toolTip.ShowAlways = true;
                    // The tooltip's auto-pop delay follows the dialog's duration timer, so the tip
                    // and the timer expire together.
                    toolTip.AutoPopDelay = scriptEditorDialog.toolTipDurationTimer.Interval;

                    SubscribeEvents();
                    // Runs before Shown, when dialogInit is still false, so the device list is
                    // built here but the visible-line selection waits for the Shown handler.
                    CheckIfInMonitor(true);

                    WNVMonitorManager.Instance.IsUseScriptMonitor = true;

                }
            }
        }

        private void SubscribeEvents()
        {
            // Each removal before its add keeps the manager event from being subscribed twice when
            // an earlier dialog's subscription was left in place.
            WNVMonitorManager.Instance.ActiveBaseScreenChanged -= MonitorManager_ActiveBaseScreenChanged;
            WNVMonitorManager.Instance.ActiveBaseScreenChanged += MonitorManager_ActiveBaseScreenChanged;
            WNVMonitorManager.Instance.ActivePopupScreensChanged -= MonitorManager_ActivePopupScreensChanged;
            WNVMonitorManager.Instance.ActivePopupScreensChanged += MonitorManager_ActivePopupScreensChanged;

            scriptEditorDialog.txtScript.MouseMove += TxtScript_MouseMove;
            // Wheel scrolling moves the text under a still cursor, so it reuses the mouse-move
            // path to refresh the tooltip.
            scriptEditorDialog.txtScript.MouseWheel += TxtScript_MouseMove;
            scriptEditorDialog.txtScript.MouseHover += TxtScript_MouseHover;
            scriptEditorDialog.Shown += ScriptEditorDialog_Shown;
            scriptEditorDialog.toolTipDurationTimer.Tick += ToolTipDurationTimer_Tick;
            scriptEditorDialog.FormClosing += ScriptEditorDialog_FormClosing;
        }

        /// <summary>
        /// Saves the manager state, then decides whether the script is being monitored. If it is
        /// and it names devices, it builds the device list and, once the dialog has been shown,
        /// selects which of those devices to monitor. Every other path clears inMonitor and turns
        /// object-script monitoring off in the manager.
        /// </summary>
        private void CheckIfInMonitor(bool getMonitorDataWhenCheck)
        {
            // Captured on every call, including after a screen change, so a reset always restores
            // the most recently saved values.
            storeOldIsUseObjectScriptMonitor = WNVMonitorManager.Instance.IsUseObjectScriptMonitor;
            storeOldIsObjectScriptMonitorDeviceChanged = WNVMonitorManager.Instance.IsObjectScriptMonitorDeviceChanged;
            storeOldObjectScriptDeviceData = WNVMonitorManager.Instance.ObjectScriptDeviceData;

            if (!scriptEditorDialog.nudScriptID.Enabled)  // Only monitor existing script
            {
                if (WNVMonitorManager.Instance.MonitorMode == MonitorMode.Local || WNVMonitorManager.Instance.MonitorMode == MonitorMode.Ethernet)
                {
                    // The boolean argument is true on the first check and false after a screen
                    // change; its meaning is decided by the manager.
                    if (WNVMonitorManager.Instance.CheckIfScriptIDInMonitorMode(scriptEditorDialog.ScriptToEdit.ScriptId, getMonitorDataWhenCheck))
                    {
                        List<string> deviceList = new List<string>();
                        // The used-device table is indexed by script ID; entries with an empty
                        // device name are skipped, so a script with only such entries counts as
                        // having no devices.
                        foreach (UsedDeviceInfo info in scriptEditorDialog.ScriptToEdit.ArrUsedDevicesInfo[scriptEditorDialog.ScriptToEdit.ScriptId])
                        {
                            if (!string.IsNullOrEmpty(info.m_sDeviceName))
                            {
                                deviceList.Add(info.m_sDeviceName);
                            }
                        }

                        if (deviceList.Count > 0)
                        {
                            // The script's data type is converted once and applied to each word
                            // device and to the device-limit checks below.
                            scriptDataType = Helper.GetDataType(scriptEditorDialog.ScriptToEdit.ScriptDataType);

                            inMonitor = true;

                            SetMonitorCDCList(deviceList);
                            // Before Shown, ConfigMonitorCDCList is left to the Shown handler so
                            // the visible range is measured on the displayed dialog.
                            if (dialogInit)
                            {
                                ConfigMonitorCDCList();
                            }
                            toolTipText = string.Empty;
                        }
                        else
                        {
                            inMonitor = false;
                            WNVMonitorManager.Instance.IsUseObjectScriptMonitor = false;
                            WNVMonitorManager.Instance.IsObjectScriptMonitorDeviceChanged = false;
                        }

                        // Returning here skips the shared shutdown below, which is reached only
                        // when the script is not found in monitor mode or the mode is wrong.
                        return;
                    }
                }
            }

            inMonitor = false;
            WNVMonitorManager.Instance.IsUseObjectScriptMonitor = false;
            WNVMonitorManager.Instance.IsObjectScriptMonitorDeviceChanged = false;
        }

        /// <summary>
        /// Gets one MonitorCDC per device name from the manager and attaches the value-change
        /// handler to each.
        /// </summary>
        private void SetMonitorCDCList(List<string> deviceList)
        {
            //get device list
            monitorCDClist = WNVMonitorManager.GetMonitorCDCList(deviceList);
            //directly set prop
            foreach (MonitorCDC monitorCDC in monitorCDClist.Values)
            {
                // Only word devices take the script's data type; bit devices and bits of words
                // keep their own.
                if ((monitorCDC.DeviceProperty.WordBit != "Bit") && !monitorCDC.IsBitOfWord)
                {
                    monitorCDC.DataTypeValue = scriptDataType;
                }

                // Removing before adding means a MonitorCDC seen again on a later call is never
                // subscribed twice.
                monitorCDC.PropertyChanged -= MonitorCDC_PropertyChanged;
                monitorCDC.PropertyChanged += MonitorCDC_PropertyChanged;
            }
        }

        /// <summary>
        /// Decides which devices are read. Below the limit, the IsMonitor flags are left as they
        /// are; above it, only devices on visible lines are monitored. In both cases it ends in
        /// SetMonitorParameters, which hands the result to the manager.
        /// </summary>
        private void ConfigMonitorCDCList()
        {
            if (inMonitor && monitorCDClist != null)
            {
                // The limit is 32 devices for Real, UINT, INT and E_DT_BIN32_PLUSMINUS and 64 for
                // E_DT_BIN32_PLUS, BOOL and E_DT_STRING. For example, 40 INT devices exceed the
                // limit and switch to visible-line monitoring, while 40 BOOL devices do not.
                if ((monitorCDClist.Count > 32 && (scriptDataType == eDataType.Real || scriptDataType == eDataType.UINT ||
                    scriptDataType == eDataType.INT || scriptDataType == eDataType.E_DT_BIN32_PLUSMINUS))
                    || (monitorCDClist.Count > 64 && (scriptDataType == eDataType.E_DT_BIN32_PLUS || scriptDataType == eDataType.BOOL || 
                        scriptDataType == eDataType.E_DT_STRING)))
                {
                    //Close monitor for all devices
                    foreach (MonitorCDC monitorCDC in monitorCDClist.Values)
                    {
                        monitorCDC.IsMonitor = false;
                    }

                    // The per-line table is built only the first time it is needed; after that
                    // TextChanged keeps it current and closing clears it.
                    if (rowDevicesList == null)
                    {
                        rowDevicesList = GetRowDevicesList();
                    }

                    int firstVisibleCharIndex = scriptEditorDialog.txtScript.GetCharIndexFromPosition(new System.Drawing.Point(0, 0));
                    int firstVisibleLine = scriptEditorDialog.txtScript.GetLineFromCharIndex(firstVisibleCharIndex);
                    int lastVisibleCharIndex = scriptEditorDialog.txtScript.GetCharIndexFromPosition(new System.Drawing.Point(0, scriptEditorDialog.txtScript.Height));
                    int lastVisibleLine = scriptEditorDialog.txtScript.GetLineFromCharIndex(lastVisibleCharIndex);

                    for (int i = firstVisibleLine; i <= lastVisibleLine; i++)
                    {
                        // Lines past the end of the table are skipped, which guards against a
                        // table shorter than the text.
                        if (rowDevicesList.Count > i)
                        {
                            foreach (string deviceName in rowDevicesList[i])
                            {
                                // Names found in the text that are not in the device dictionary
                                // are ignored.
                                if (monitorCDClist.ContainsKey(deviceName))
                                {
                                    monitorCDClist[deviceName].IsMonitor = true;
                                }
                            }
                        }
                    }
                }
            }

            SetMonitorParameters();
        }

        private List<List<string>> GetRowDevicesList()
        {
            List<List<string>> rowDevicesList = new List<List<string>>();

            // Splitting on '\n' counts a trailing empty line as well, so "a\nb\n" gives three
            // rows; TextChanged uses the same count so the table stays aligned.
            int lineCount = scriptEditorDialog.txtScript.Text.Split('\n').Length;

            for (int i = 0; i < lineCount; i++)
            {
                rowDevicesList.Add(GetDeviceListForRow(i));
            }

            return rowDevicesList;
        }

        /// <summary>
        /// Scans one text line and returns the device names found on it, in order. It asks the
        /// manager to recognise a device at each position; where none is found, it jumps to just
        /// past the next '[' and tries again. It stops when no '[' remains.
        /// </summary>
        private List<string> GetDeviceListForRow(int rowIndex)
        {
            List<string> deviceList = new List<string>();

            int lineStartIndex = scriptEditorDialog.txtScript.GetFirstCharIndexFromLine(rowIndex);
            // GetFirstCharIndexFromLine returns -1 for a line past the end, which makes this -2;
            // the next line then uses the text length as the end of the last line.
            int lineEndIndex = scriptEditorDialog.txtScript.GetFirstCharIndexFromLine(rowIndex + 1) - 1;
            lineEndIndex = lineEndIndex < 0 ? scriptEditorDialog.txtScript.TextLength : lineEndIndex;

            int charIndex = lineStartIndex;
            string deviceName = string.Empty;
            string currentChar;
            int length = 0;
            while (charIndex < lineEndIndex)
            {
                int currentLineStartIndex = scriptEditorDialog.txtScript.GetFirstCharIndexFromLine(rowIndex);
                int currentLineEndIndex = scriptEditorDialog.txtScript.GetFirstCharIndexFromLine(rowIndex + 1) - 1;
                currentLineEndIndex = currentLineEndIndex < 0 ? scriptEditorDialog.txtScript.TextLength : currentLineEndIndex;

                if (WNVMonitorManager.Instance.JudgeCharIndexForDevice(charIndex, ref length, ref deviceName, currentLineStartIndex, currentLineEndIndex, scriptEditorDialog.txtScript))
                {
                    // On a match the scan resumes one character after length, which the code
                    // treats as an offset from the line start, so a device name is read only once.
                    charIndex = length + currentLineStartIndex + 1;
                    deviceList.Add(deviceName);
                }
                else
                {
                    // When the line is empty, start and end are equal and the rest of the whole
                    // text is taken instead.
                    if (currentLineEndIndex > currentLineStartIndex)
                    {
                        currentChar = scriptEditorDialog.txtScript.Text.Substring(charIndex, currentLineEndIndex - charIndex);
                    }
                    else
                    {
                        currentChar = scriptEditorDialog.txtScript.Text.Substring(charIndex);
                    }

                    if (currentChar.IndexOf('[') > 0)
                    {
                        // Moves the scan to just past the next '[' in the rest of the text. For
                        // example, from index 10 with the next '[' at index 14, the search returns
                        // 3 and the scan resumes at 10 + 3 + 2 = 15.
                        charIndex = charIndex + scriptEditorDialog.txtScript.Text.Substring(charIndex + 1).IndexOf('[') + 2;
                    }
                    else if (currentChar.IndexOf('[') == 0)
                    {
                        charIndex++;
                    }
                    else
                    {
                        // No '[' remains on the line (or the remainder is empty), so no more
                        // devices can be found and the scan stops.
                        break;
                    }
                }
            }

            return deviceList;
        }

        /// <summary>
        /// Gives the manager the device data to read, chooses single-device hover mode and then
        /// refreshes the tooltip for the current mouse position.
        /// </summary>
        private void SetMonitorParameters()
        {
            if (monitorCDClist != null)
            {
                WNVMonitorManager.Instance.ObjectScriptDeviceData = WNVMonitorManager.Instance.GetMonitorDeviceDataListLessThanLimit(monitorCDClist);

                // Single-device mode is used when more than 64 devices are monitored, or when a
                // 32-bit script type needs more than 64 words. In that count, a bit device that is
                // not a bit of a word counts as 2: for example, 30 such bits and 10 words give
                // 30*2 + 10 = 70, which is over 64.
                if (monitorCDClist
                    .Where(monitorCDC => monitorCDC.Value.IsMonitor)
                    .Count() > 64 ||  // get monitor data not exceed 64 words
                    ((scriptDataType == eDataType.Real || scriptDataType == eDataType.UINT ||
                        scriptDataType == eDataType.INT || scriptDataType == eDataType.E_DT_BIN32_PLUSMINUS) && monitorCDClist
                    .Select(monitorCDC => monitorCDC.Value.IsMonitor ? (monitorCDC.Value.DeviceProperty.IsBit && !monitorCDC.Value.IsBitOfWord ? 2 : 1) : 0)
                    .Sum() > 64))  // bit will use 2 words
                {
                    isMonitorSingleDevice = true;
                }
                else
                {
                    isMonitorSingleDevice = false;
                }
            }

            // Marks the device set as changed so the manager picks up the new list.
            WNVMonitorManager.Instance.IsObjectScriptMonitorDeviceChanged = true;
            WNVMonitorManager.Instance.IsUseObjectScriptMonitor = true;

            System.Drawing.Point mouseLocation = scriptEditorDialog.txtScript.PointToClient(Control.MousePosition);
            // A synthetic move at the real cursor position refreshes the tooltip for the new
            // device set; it reaches the hover logic only if the cursor has moved since the last
            // recorded point.
            TxtScript_MouseMove(scriptEditorDialog.txtScript, new MouseEventArgs(MouseButtons.None, 0, mouseLocation.X, mouseLocation.Y, 0));
        }

        /// <summary>
        /// Undoes this dialog's hold on the monitor manager. While monitoring, it detaches the
        /// value handlers and clears the tooltip state; in every case it restores the saved manager
        /// state. When the argument is true, as on closing, the device-changed flag takes the saved
        /// usage flag instead of its own saved value.
        /// </summary>
        private void ResetScriptMonitor(bool refreshObjectListMonitor)
        {
            if (inMonitor)
            {
                foreach (MonitorCDC monitorCDC in monitorCDClist.Values)
                {
                    monitorCDC.PropertyChanged -= MonitorCDC_PropertyChanged;
                }

                currentFocusedDevice = String.Empty;
                toolTipText = String.Empty;
                scriptEditorDialog.toolTipDurationTimer.Stop();

                //dispose tooltip to clear the previous one
                toolTip.Dispose();
                toolTip = new ToolTip();
                toolTip.ShowAlways = true;
                toolTip.AutoPopDelay = scriptEditorDialog.toolTipDurationTimer.Interval;
            }

            WNVMonitorManager.Instance.IsUseObjectScriptMonitor = storeOldIsUseObjectScriptMonitor;
            WNVMonitorManager.Instance.IsObjectScriptMonitorDeviceChanged = refreshObjectListMonitor ? storeOldIsUseObjectScriptMonitor : storeOldIsObjectScriptMonitorDeviceChanged;
            WNVMonitorManager.Instance.ObjectScriptDeviceData = storeOldObjectScriptDeviceData;
        }

        #region Events

        private void MonitorManager_ActiveBaseScreenChanged(object sender, EventArgs e)
        {
            try
            {
                // Screen changes before Shown or after closing are ignored; otherwise the saved
                // state is restored and the script is checked again against the new screens.
                if (dialogInit)
                {
                    ResetScriptMonitor(false);
                    CheckIfInMonitor(false);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void MonitorManager_ActivePopupScreensChanged(object sender, EventArgs e)
        {
            try
            {
                // A popup change is handled in the same way as a base-screen change.
                MonitorManager_ActiveBaseScreenChanged(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void MonitorCDC_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                MonitorCDC monitorCDC = sender as MonitorCDC;
                // Detaching during the update means a PropertyChanged raised on the same object
                // inside this block cannot re-enter the handler; it is attached again at the end.
                monitorCDC.PropertyChanged -= MonitorCDC_PropertyChanged;

                if (monitorCDC != null && dialogInit)
                {
                    // The tooltip is refreshed only when no tip text exists yet or the tooltip is
                    // active, and only for the device under the cursor, so values of other devices
                    // never replace the visible tip.
                    if (string.IsNullOrEmpty(toolTipText) || toolTip.Active)
                    {
                        if (String.Equals(currentFocusedDevice, monitorCDC.CDCStoreDeviceAddress))
                        {
                            toolTipText = WNVMonitorManager.Instance.GetToolTipForMonitorValue(monitorCDC);
                            toolTip.SetToolTip(scriptEditorDialog.txtScript, toolTipText);
                            toolTip.Active = true;
                            // Starting the duration timer keeps the tip text reapplied on each
                            // tick while the tooltip stays active.
                            scriptEditorDialog.toolTipDurationTimer.Start();
                        }
                    }
                }

                monitorCDC.PropertyChanged += MonitorCDC_PropertyChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void TxtScript_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The hover logic runs only when the position really changes, which keeps repeated
                // events at the same point from recomputing the tooltip.
                if (preMousePointX != e.Location.X || preMousePointY != e.Location.Y)
                {
                    preMousePointX = e.Location.X;
                    preMousePointY = e.Location.Y;

                    TxtScript_MouseHover(scriptEditorDialog.txtScript, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void TxtScript_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The manager's hover routine finds the device under the stored mouse point and
                // updates toolTipText and currentFocusedDevice through ref; outside monitoring,
                // the tooltip is hidden instead.
                if (inMonitor && (WNVMonitorManager.Instance.MonitorMode == MonitorMode.Local || WNVMonitorManager.Instance.MonitorMode == MonitorMode.Ethernet))
                {
                    WNVMonitorManager.Instance.RxtScriptMouseHoverEvent(scriptEditorDialog.txtScript, toolTip, scriptEditorDialog.toolTipDurationTimer, preMousePointX, preMousePointY, isMonitorSingleDevice, monitorCDClist, ref toolTipText, ref currentFocusedDevice);
                }
                else
                {
                    toolTip.Active = false;
                    scriptEditorDialog.toolTipDurationTimer.Stop();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Runs once the dialog is displayed: it makes the first visible-line selection, attaches
        /// the edit and scroll handlers and only then sets dialogInit. Edits and scrolls before
        /// this point therefore never touch the per-line table.
        /// </summary>
        private void ScriptEditorDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                scrollTimer.Interval = 300;
                ConfigMonitorCDCList();

                scrollTimer.Tick += ScrollTimer_Tick;
                scriptEditorDialog.txtScript.KeyDown += TxtScript_KeyDown;
                scriptEditorDialog.txtScript.TextChanged += TxtScript_TextChanged;
                scriptEditorDialog.txtScript.VScroll += TxtScript_Scroll;
                scriptEditorDialog.txtScript.HScroll += TxtScript_Scroll;
                scriptEditorDialog.ResizeEnd += TxtScript_Scroll;
                dialogInit = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void TxtScript_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any other key resets the flag, so a paste from the context menu or by
                // Shift+Insert is handled through the whole-text line count.
                isPaste = e.KeyData == (Keys.V | Keys.Control);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void ScrollTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping the timer makes each debounce fire once; the selection is rebuilt for
                // the lines now visible.
                scrollTimer.Stop();
                ConfigMonitorCDCList();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void TxtScript_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Scrolling reactivates the tooltip. Restarting the 300 ms timer on each event
                // means that during continuous scrolling the selection is rebuilt only 300 ms
                // after the last scroll or resize.
                toolTip.Active = true;
                if (scrollTimer.Enabled)
                {
                    scrollTimer.Stop();
                }
                scrollTimer.Start();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Keeps the per-line device table aligned with the text after an edit, without rescanning
        /// the whole script, and then records the selection state for the next edit.
        /// </summary>
        private void TxtScript_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (inMonitor && monitorCDClist != null)
                {
                    if ((monitorCDClist.Count > 32 && (scriptDataType == eDataType.Real || scriptDataType == eDataType.UINT ||
                        scriptDataType == eDataType.INT || scriptDataType == eDataType.E_DT_BIN32_PLUSMINUS))
                        || (monitorCDClist.Count > 64 && (scriptDataType == eDataType.E_DT_BIN32_PLUS || scriptDataType == eDataType.BOOL ||
                            scriptDataType == eDataType.E_DT_STRING)))
                    {
                        int modifiedLineCount;
                        int storeLineCount;

                        // For a paste, the lines coming from the clipboard are compared with the
                        // lines of the text that was selected. Otherwise, the line count of the
                        // whole text is compared before and after the change.
                        if (isPaste)
                        {
                            modifiedLineCount = Clipboard.GetText().Split('\n').Length;
                            storeLineCount = selectText.Split('\n').Length;
                        }
                        else
                        {
                            modifiedLineCount = scriptEditorDialog.txtScript.Text.Split('\n').Length;
                            storeLineCount = originalText.Split('\n').Length;
                        }

                        if (modifiedLineCount > storeLineCount)
                        {
                            // Each added line inserts an empty row after the start row and widens
                            // the edited range. For example, pressing Enter on row 5 of 10 lines
                            // inserts at 6, and rows 5 to 6 are rescanned.
                            for (int i = 0; i < modifiedLineCount - storeLineCount; i++)
                            {
                                rowDevicesList.Insert(selectionStartRow + 1, new List<string>());
                                selectionEndRow++;
                            }
                        }
                        else if (modifiedLineCount < storeLineCount)
                        {
                            // Each removed line deletes the row at the end of the range and
                            // shrinks the range, but never below its start. For example, going
                            // from 12 to 10 lines with rows 3 to 5 selected removes rows 5 and 4
                            // and rescans row 3.
                            for (int i = 0; i < storeLineCount - modifiedLineCount; i++)
                            {
                                rowDevicesList.RemoveAt(selectionEndRow);
                                if (selectionStartRow != selectionEndRow)
                                {
                                    selectionEndRow--;
                                }
                            }
                        }

                        // Only the rows in the edited range are scanned again; rows outside it
                        // keep their earlier device lists.
                        for (int i = selectionStartRow; i <= selectionEndRow; i++)
                        {
                            rowDevicesList[i] = GetDeviceListForRow(i);
                        }

                        ConfigMonitorCDCList();
                    }
                }

                // Recorded after every change, including when the limit is not reached, so the
                // next edit always compares against the current text and selection.
                originalText = scriptEditorDialog.txtScript.Text;
                selectText = scriptEditorDialog.txtScript.SelectedText;

                int selectionStart = scriptEditorDialog.txtScript.SelectionStart;
                int selectionEnd = selectionStart + selectText.Length;
                selectionStartRow = scriptEditorDialog.txtScript.GetLineFromCharIndex(selectionStart);
                selectionEndRow = scriptEditorDialog.txtScript.GetLineFromCharIndex(selectionEnd);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void ToolTipDurationTimer_Tick(object sender, EventArgs e)
        {
            try
            {

                // While the tooltip is active, each tick of the duration timer sets the current
                // text again so the tip stays visible with the latest value.
                if (toolTip.Active)
                {
                    toolTip.SetToolTip(scriptEditorDialog.txtScript, toolTipText);
                    toolTip.Active = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void ScriptEditorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clearing the table makes the next dialog build it again from its own text.
                rowDevicesList = null;

                scrollTimer.Stop();

                WNVMonitorManager.Instance.IsUseScriptMonitor = false;

                // dialogInit is cleared before the reset, so screen and value events that arrive
                // while closing do nothing.
                dialogInit = false;
                ResetScriptMonitor(true);

                // Every handler attached in SubscribeEvents and in the Shown handler is removed
                // here. The single instance outlives the dialog, so leftover subscriptions would
                // keep calling into a closed dialog.
                WNVMonitorManager.Instance.ActiveBaseScreenChanged -= MonitorManager_ActiveBaseScreenChanged;
                WNVMonitorManager.Instance.ActivePopupScreensChanged -= MonitorManager_ActivePopupScreensChanged;
                scriptEditorDialog.txtScript.MouseMove -= TxtScript_MouseMove;
                scriptEditorDialog.txtScript.MouseWheel -= TxtScript_MouseMove;
                scriptEditorDialog.txtScript.MouseHover -= TxtScript_MouseHover;
                scriptEditorDialog.Shown -= ScriptEditorDialog_Shown;
                scriptEditorDialog.toolTipDurationTimer.Tick -= ToolTipDurationTimer_Tick;
                scriptEditorDialog.FormClosing -= ScriptEditorDialog_FormClosing;
                scrollTimer.Tick -= ScrollTimer_Tick;
                scriptEditorDialog.txtScript.KeyDown -= TxtScript_KeyDown;
                scriptEditorDialog.txtScript.TextChanged -= TxtScript_TextChanged;
                scriptEditorDialog.txtScript.VScroll -= TxtScript_Scroll;
                scriptEditorDialog.txtScript.HScroll -= TxtScript_Scroll;
                scriptEditorDialog.ResizeEnd -= TxtScript_Scroll;

                scriptEditorDialog = null;
                toolTip = null;
                // An empty dictionary, not null, is left in place; the next CheckIfInMonitor
                // replaces it with the new script's devices.
                monitorCDClist = new Dictionary<string, MonitorCDC>();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        #endregion
    }
}
