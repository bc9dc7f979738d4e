/*
 * Runs a script debugger window: a grid of scripts with per-script debug enable cells, the
 * selected script's text with breakpoint marks and a yellow current statement, and a grid of
 * monitored devices. It talks to a debug runtime over two named pipes. A background worker reads
 * pipe messages and hands them to the UI thread through ReportProgress or Control.Invoke. Continue
 * and Step Over only set command flags and clear isStopSendDebuggerInfoServerThread, and a polling
 * thread then sends one matching command. InitScriptDebuggerDialog must create the dialog before
 * the other public methods run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV4.MonitorManager;
using WindOINV4.SimulatorUtility;
using WindOINV4.TagManager;
using Document = Data.Core.Document;
using ScriptDebugCodeCDC = ScriptManager.CDC.ScriptDebugCodeCDC;
using ScriptDebugInfoCDC = ScriptManager.CDC.ScriptDebugInfoCDC;
using ScriptDebuggerDialog = ScriptManager.Dialogs.ScriptDebuggerDialog;
using ScriptHelper = ScriptManager.ScriptHelper;

namespace WindOINV4.MonitorEventHandlers
{
    /// <summary>
    /// Handler for the script debugger dialog. It uses members of ScreenMonitorDialogHandler
    /// (DataSource, GlobalMonitorDeviceData, LoadDesignDatagridForMonitorList,
    /// AddCommonEventHandler, SetIsMonitorFlag, GetSelectedDataType) for the device monitor grid,
    /// and it keeps its own state for the pipe protocol and the script text view.
    /// </summary>
    public class ScriptDebuggerDialogHandler : ScreenMonitorDialogHandler
    {
        #region Constants

        /// <summary>
        /// Window message passed to SendMessage in FormatAllScript. It is sent with false before
        /// the bulk reformatting of every script line and with true after it, so the dialog is not
        /// repainted once per line.
        /// </summary>
        private const int WM_SETREDRAW = 0xB;

        #endregion

        #region Fields

        /// <summary>
        /// Owner form stored by the first InitScriptDebuggerDialog call. CreateScriptDebuggerDialog
        /// gives every new dialog instance this same owner.
        /// </summary>
        private Form currentDialogOwner;

        /// <summary>
        /// Set by DoContinue when the current entry and the one after it both have NextChild -5.
        /// The worker then takes the next 0x01 or 0x02 reply as a trigger to request a move to the
        /// next breakpoint, and does not highlight the reported position.
        /// </summary>
        private bool enforceExecuteStepOver;

        /// <summary>
        /// Index of an earlier current statement whose highlight must still be restored, or -1.
        /// DoStepOver and DoContinue set it. ExecuteToCurrentPosition clears it only when that
        /// entry is a breakpoint, and EndScriptDebug clears it unconditionally.
        /// </summary>
        private int enforceTheDebugColorIndex = -1;

        /// <summary>
        /// Index into the debugged script's ScriptDebugCodeCDCList of the statement shown in
        /// yellow, or -1. DoContinue, DoStepOver, SendMoveToNextStepCommand and
        /// SetTheColorOfCurrentDebugCode index the list with it without a range check, so it must
        /// be valid whenever debug mode is on.
        /// </summary>
        private int previousSelectedIndex = -1;

        /// <summary>
        /// ID of the script the runtime is stopped in, or -1 outside a debug session. Grid edits by
        /// double-click and right-click are accepted only while it is -1.
        /// </summary>
        private int currentDebugScriptID = -1;

        /// <summary>
        /// ID of the script whose text is shown in rxtScript. The user can select another row while
        /// stopped, so this can differ from currentDebugScriptID.
        /// </summary>
        private int currentSelectedScriptID = -1;

        private ScriptDebuggerDialog scriptDebuggerDialog;

        /// <summary>
        /// Binding between the values of the DataSource dictionary and the monitor grid. It is
        /// re-pointed on every rebuild, so the grid reads a fresh list each time.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();

        private Font boldFont = new Font("Tahoma", 8.25f, FontStyle.Bold);

        private Font regularFont = new Font("Tahoma", 8.25f, FontStyle.Regular);

        /// <summary>
        /// Font applied to the whole script text by FormatAllScript before each line is formatted.
        /// </summary>
        private Font selectionFont = ScriptHelper.Default.SetFontFamily();

        /// <summary>
        /// Start byte received in the last 0x00 message. RefreshScriptDebuggerDialog maps it to a
        /// code index through FindScriptDebugStartIndex.
        /// </summary>
        private int currentStoppedPosition;

        /// <summary>
        /// SendScriptDebugInfoServerThread loops while this field is non-null. The class creates
        /// the thread once and does not clear the field.
        /// </summary>
        private Thread sendScriptDebugInfoServerThread;

        /// <summary>
        /// Reader of the receive pipe. It is created and started once, and its DoWork loop runs
        /// until an exception ends it.
        /// </summary>
        private BackgroundWorker receiveDebuggerInfoBgWorker;

        /// <summary>
        /// Request to send a move-to-next-breakpoint (0x01) command. It also makes a received 0x01
        /// message count as a position report in the worker loop.
        /// </summary>
        private bool isMoveToNextBreakPoint = false;

        /// <summary>
        /// Request to send a next-step (0x02) command built from previousSelectedIndex.
        /// </summary>
        private bool isMoveToNextStep = false;

        /// <summary>
        /// Request to send an end (0x03) command. It is checked last in the sender's priority
        /// order.
        /// </summary>
        private bool isScriptDebugEnd = false;

        /// <summary>
        /// True means the sender thread is idle. Setting it to false makes the thread send exactly
        /// one command chosen from the three flags above, after which it sets the field back to
        /// true.
        /// </summary>
        private bool isStopSendDebuggerInfoServerThread = false;

        private MonitorDataGridView monitorDataGridView;

        private DataGridViewX dataGridViewBody;

        /// <summary>
        /// Guard against a second Continue or Step Over before the previous one finishes. It is
        /// cleared by ExecuteToCurrentPosition, EndScriptDebug, the local-move branch of DoContinue
        /// and the Shown handler.
        /// </summary>
        private bool isButtonClicked = false;

        #endregion

        #region Methods

        /// <summary>
        /// Win32 SendMessage import with the wParam marshalled as a bool. FormatAllScript uses it
        /// to send WM_SETREDRAW.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// Precondition: InitScriptDebuggerDialog must already have created the dialog, because the
        /// field is dereferenced with no null check.
        /// </summary>
        public bool IsScriptDebuggerDialogVisible()
        {
            return this.scriptDebuggerDialog.Visible;
        }

        private void CreateReceiveScriptDebugInfoBgWorker()
        {
            // The null check keeps a later Shown event, raised for a recreated dialog, from
            // starting a second reader on the same pipe.
            if (this.receiveDebuggerInfoBgWorker == null)
            {
                this.receiveDebuggerInfoBgWorker = new BackgroundWorker();
                // Progress reporting must be on, because the 0x00 message reaches the UI thread
                // only through ReportProgress.
                this.receiveDebuggerInfoBgWorker.WorkerReportsProgress = true;
                this.receiveDebuggerInfoBgWorker.DoWork += new DoWorkEventHandler(this.ReceiveDebuggerInfoBgWorker_DoWork);
                this.receiveDebuggerInfoBgWorker.ProgressChanged += new ProgressChangedEventHandler(this.ReceiveDebuggerInfoBgWorker_ProgressChanged);
                this.receiveDebuggerInfoBgWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Receives the script ID and stop position parsed by the worker. RunWorkerAsync was called
        /// from the Shown handler, so this runs on the UI thread and can touch the controls.
        /// </summary>
        private void ReceiveDebuggerInfoBgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                var scriptDebugCDC = (ScriptDebugInfoCDC)e.UserState;
                // Pending command flags are cleared first, so a request made before the runtime
                // stopped is not sent after the new stop.
                this.ResetSendDebuggerInfoServerSignal();
                this.UpdateScriptDebuggerDialog(scriptDebugCDC.ScriptID, scriptDebugCDC.DebugSatrtPoint);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Reader loop for the receive pipe. Byte 0 selects the action. 0x00 carries a script ID in
        /// bytes 1-4, a '|' at byte 5 and a start byte in bytes 6-9, both read with BitConverter's
        /// byte order. For example, 00 07 00 00 00 7C 10 00 00 00 gives script 7 and start byte 16
        /// on a little-endian machine. 0x01 and 0x02 carry a start byte in bytes 1-4, and 0x03 ends
        /// the session.
        /// </summary>
        private void ReceiveDebuggerInfoBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int scriptID = 0;
            int startByte = 0;
            int findScriptBreakPointIndex = 0;
            var receiveInt32 = new byte[4];
            var breakPointStartByte = new byte[4];
            var startByteOfDebugStart = new byte[4];
            var receiveMessage = new List<byte>();
            try
            {
                while (true)
                {
                    // Blocks until a message from the runtime fills receiveMessage. The list is
                    // cleared at the end of each pass.
                    NamedPipedUtility.ReadMessageFromClient(ScriptHandler.Instance.ReceiveDebugPipeName, ref receiveMessage, 10);
                    // Messages are acted on only while the dialog is shown. Otherwise any message
                    // other than 0x03 is answered with an end command, so the runtime does not
                    // stay paused with no window to drive it.
                    if (this.scriptDebuggerDialog != null && this.scriptDebuggerDialog.Visible)
                    {
                        // A 0x01 reply counts only while a continue is pending. A 0x02 reply is
                        // handled whenever it arrives.
                        if ((receiveMessage.Count() > 0 && receiveMessage[0] == 0x01 &&
                            this.isMoveToNextBreakPoint) || receiveMessage[0] == 0x02)
                        {
                            // Second half of the step-then-continue sequence started by
                            // DoContinue. The position is dropped, the flag is consumed, and the
                            // sender is woken to request the next breakpoint.
                            if (this.enforceExecuteStepOver)
                            {
                                this.enforceExecuteStepOver = false;
                                this.isMoveToNextBreakPoint = true;
                                this.isStopSendDebuggerInfoServerThread = false;
                            }
                            else
                            {
                                for (int i = 0; i < breakPointStartByte.Length; i++)
                                {
                                    breakPointStartByte[i] = receiveMessage[i + 1];
                                }
                                // The four bytes after the type byte are the runtime's start byte.
                                // FindBreakPointIndex turns it into a code index, or into -1 when
                                // it has already queued a step instead.
                                findScriptBreakPointIndex = FindBreakPointIndex(BitConverter.ToInt32(breakPointStartByte, 0));
                                if (findScriptBreakPointIndex != -1)
                                {
                                    var invokeCallBack = new ExecuteInvokeCallBack(this.ExecuteToCurrentPosition);
                                    // Control.Invoke runs ExecuteToCurrentPosition on the UI
                                    // thread and blocks this worker until it returns. The reset
                                    // therefore happens only after the new highlight is drawn.
                                    this.scriptDebuggerDialog.rxtScript.Invoke(invokeCallBack, new object[] { findScriptBreakPointIndex });
                                    this.ResetSendDebuggerInfoServerSignal();
                                }
                            }
                        }
                        else if (receiveMessage[0] == 0x00 && receiveMessage[5] == '|')
                        {
                            for (var i = 0; i < receiveInt32.Length; i++)
                            {
                                receiveInt32[i] = receiveMessage[i + 1];
                            }

                            scriptID = BitConverter.ToInt32(receiveInt32, 0);

                            for (var i = 0; i < startByteOfDebugStart.Length; i++)
                            {
                                startByteOfDebugStart[i] = receiveMessage[i + 6];
                            }

                            startByte = BitConverter.ToInt32(startByteOfDebugStart, 0);

                            ScriptDebugInfoCDC scriptDebugInfoCDC = new ScriptDebugInfoCDC();
                            scriptDebugInfoCDC.ScriptID = scriptID;
                            scriptDebugInfoCDC.DebugSatrtPoint = startByte;
                            // The type byte is passed as the percentage, and the handler does not
                            // read it. Only the ScriptDebugInfoCDC in UserState is used.
                            this.receiveDebuggerInfoBgWorker.ReportProgress(receiveMessage[0], scriptDebugInfoCDC);
                        }
                        else if (receiveMessage[0] == 0x03)
                        {
                            // End message: EndScriptDebug clears the highlights and IDs, so it is
                            // marshalled to the UI thread.
                            var invokeCallBack = new EndScriptDebugInvokeCallBack(this.EndScriptDebug);
                            this.scriptDebuggerDialog.rxtScript.Invoke(invokeCallBack);
                        }
                    }
                    else
                    {
                        if (receiveMessage[0] != 0x03)
                        {
                            this.SendScriptDebugEndCommand();
                        }
                    }

                    // An exception leaves this loop and is logged. Because the worker field stays
                    // set, CreateReceiveScriptDebugInfoBgWorker will not start another reader
                    // afterwards.
                    receiveMessage.Clear();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void CreateSendScriptDebugInfoServerThread()
        {
            // Created once. IsBackground means this endless polling thread does not keep the
            // process alive on exit.
            if (this.sendScriptDebugInfoServerThread == null)
            {
                this.sendScriptDebugInfoServerThread = new Thread(this.SendScriptDebugInfoServerThread);
                this.sendScriptDebugInfoServerThread.IsBackground = true;
                this.sendScriptDebugInfoServerThread.Start();
            }
        }

        /// <summary>
        /// Polls isStopSendDebuggerInfoServerThread. Each time it finds false, it sets it back to
        /// true and sends one command, checking next breakpoint first, then next step, then end.
        /// When none of the three flags is set, nothing is sent. The flags are not cleared here,
        /// and ResetSendDebuggerInfoServerSignal does that.
        /// </summary>
        private void SendScriptDebugInfoServerThread()
        {
            try
            {
                while (this.sendScriptDebugInfoServerThread != null)
                {
                    if (!this.isStopSendDebuggerInfoServerThread)
                    {
                        isStopSendDebuggerInfoServerThread = true;
                        if (this.isMoveToNextBreakPoint)
                        {
                            this.SendMoveToNextBreakPointCommand();
                        }
                        else if (this.isMoveToNextStep)
                        {
                            this.SendMoveToNextStepCommand();
                        }
                        else if (this.isScriptDebugEnd)
                        {
                            this.SendScriptDebugEndCommand();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Builds the continue message: 0x01, then the 4-byte StartByte of each entry marked as a
        /// breakpoint, then 0xff padding, then 0x0d. After sending, AttachBreakPointsToDebugCode is
        /// run on the same script info.
        /// </summary>
        private void SendMoveToNextBreakPointCommand()
        {
            try
            {
                var paddingValue = 0;
                ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
                var sendMessage = new List<byte>();
                sendMessage.Add(0x01);
                for (var index = 0; index < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count; index++)
                {
                    if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[index].IsBreakPoint)
                    {
                        sendMessage.AddRange(BitConverter.GetBytes(scriptDebugInfoCDC.ScriptDebugCodeCDCList[index].StartByte));
                    }
                }
                // The loop runs while paddingValue >= 0, so it adds 81 - count bytes and the body
                // reaches 81 bytes. For example, with two breakpoints the count is 9, so 72 pad
                // bytes are added, then 0x0d, giving 82 bytes. A body already over 81 bytes gets
                // no padding.
                paddingValue = 80 - sendMessage.Count;
                for (; paddingValue >= 0; paddingValue--)
                {
                    sendMessage.Add(0xff);
                }

                sendMessage.Add(0x0d);
                NamedPipedUtility.WriteMessageToClient(ScriptHandler.Instance.SendScriptDebugPipeName, sendMessage, sendMessage.Count);
                ScriptHandler.AttachBreakPointsToDebugCode(scriptDebugInfoCDC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Builds the step message: 0x02, a 4-byte start byte and 0x0d, six bytes in all. It reads
        /// the debugged script's entry at previousSelectedIndex, which DoStepOver may have moved
        /// before waking the sender.
        /// </summary>
        private void SendMoveToNextStepCommand()
        {
            try
            {
                int nextStartByte = 0;
                ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
                var sendMessage = new List<byte>();
                sendMessage.Add(0x02);

                // The next start byte is the current entry's EndByte minus its TheLastStepLength.
                // For example, an EndByte of 40 with a last step length of 6 sends 34.
                nextStartByte = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].EndByte -
                    scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].TheLastStepLength;

                sendMessage.AddRange(BitConverter.GetBytes(nextStartByte));
                sendMessage.Add(0x0d);
                NamedPipedUtility.WriteMessageToClient(ScriptHandler.Instance.SendScriptDebugPipeName, sendMessage, sendMessage.Count);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// End message: only 0x03 followed by 0x0d, two bytes. Unlike the other senders,
        /// TerminateScriptDebuggerDialog and the worker loop call it directly.
        /// </summary>
        private void SendScriptDebugEndCommand()
        {
            try
            {
                var sendMessage = new List<byte>();
                sendMessage.Add(0x03);

                sendMessage.Add(0x0d);
                NamedPipedUtility.WriteMessageToClient(ScriptHandler.Instance.SendScriptDebugPipeName, sendMessage, sendMessage.Count);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Message 0x04 carries the given byte list between the type byte and 0x0d. It is sent
        /// after every change of debug enable flags or breakpoints, and on close with the list from
        /// GetNonScriptDebugStartList.
        /// </summary>
        private void SendScriptDebugInfoCommand(byte[] scriptDebugStartList)
        {
            try
            {
                var sendMessage = new List<byte>();
                sendMessage.Add(0x04);
                sendMessage.AddRange(scriptDebugStartList);
                sendMessage.Add(0x0d);
                NamedPipedUtility.WriteMessageToClient(ScriptHandler.Instance.SendScriptDebugPipeName, sendMessage, sendMessage.Count);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        public void InitScriptDebuggerDialog(Form owner)
        {
            // The first call only stores the owner and builds a hidden dialog, and
            // ShowScriptDebuggerDialog displays it. Later calls refresh the dialog only when it is
            // visible.
            if (this.scriptDebuggerDialog == null)
            {
                this.currentDialogOwner = owner;
                this.CreateScriptDebuggerDialog();
            }
            else
            {
                if (this.scriptDebuggerDialog.Visible)
                {
                    // Update Script debug list datagridview and Refresh Scirpt debug dialog.
                    this.InitDataOfScriptDebugList();
                    // With null the monitor list is rebuilt from the used devices only in debug
                    // mode. Outside debug mode the grid is bound to an empty list.
                    this.RefreshDeviceAddressMonitor(null);
                }
            }
        }

        private void CreateScriptDebuggerDialog()
        {
            // Flags are reset before the old instance is disposed, so the sender thread does not
            // act on a command from the discarded dialog.
            this.ResetSendDebuggerInfoServerSignal();
            if (this.scriptDebuggerDialog != null)
            {
                // Bars are cleared before Dispose, as the FormClosing handler also does, so each
                // dialog instance starts without leftover bars.
                this.scriptDebuggerDialog.dnbManager.Bars.Clear();
                this.scriptDebuggerDialog.Dispose();
            }

            this.scriptDebuggerDialog = new ScriptDebuggerDialog();
            this.scriptDebuggerDialog.ShowInTaskbar = false;
            this.scriptDebuggerDialog.Owner = this.currentDialogOwner;
            this.InitTheColumnNameOfScriptDebugList();
            // Handlers are attached to each new instance, so the one-time setup in the Shown
            // handler runs again for every fresh dialog.
            this.SubscribeEvents();
        }

        public void BringScriptDebuggerDialogToFront()
        {
            this.scriptDebuggerDialog.BringToFront();
        }

        public void ShowScriptDebuggerDialog()
        {
            // A dialog that is not visible is replaced by a new instance before showing. The Shown
            // handler then fills it from scratch.
            if (!this.scriptDebuggerDialog.Visible)
            {
                this.CreateScriptDebuggerDialog();
                Size drawDialogSize;
                Point drawDialogPostition;

                // Position and size are restored from the same section and file that
                // SaveScriptDebuggerDialogInformation writes. When nothing is stored, the form's
                // default start position is kept.
                if (ConfigurationDataBase.Default.GetDialogPositionAndSize(out drawDialogPostition, out drawDialogSize,
                    "SCRIPTDEBUGGERDIALOGSTATE", "SIMULATORPREFERENCES.INI"))
                {
                    this.scriptDebuggerDialog.StartPosition = FormStartPosition.Manual;
                    this.scriptDebuggerDialog.Location = drawDialogPostition;
                    this.scriptDebuggerDialog.Size = drawDialogSize;
                }

                this.scriptDebuggerDialog.Show();
            }
        }

        /// <summary>
        /// Applies a 0x00 stop report on the UI thread. The script becomes both the debugged and
        /// the selected script, its row is bolded and selected while the other rows are reset, and
        /// the buttons are enabled. The text is then reloaded in debug mode with the current
        /// statement highlighted.
        /// </summary>
        private void UpdateScriptDebuggerDialog(int debugScriptID = 0, int debugStopPosition = 0)
        {
            int scriptID = 0;
            this.currentDebugScriptID = debugScriptID;
            this.currentSelectedScriptID = debugScriptID;
            this.currentStoppedPosition = debugStopPosition;

            foreach (DataGridViewRow row in this.scriptDebuggerDialog.dgvScriptDebugList.Rows)
            {
                scriptID = Convert.ToInt32(row.Cells[0].Value);
                // Bolding a row also scrolls the list so that row is the first one displayed.
                this.SetTheFontOfDataGridRowByRowIndex(scriptID == debugScriptID, row.Index);
                row.Selected = scriptID == debugScriptID;
            }

            this.SetEnablStatusOfDebugButtons(true);
            this.RefreshScriptDebuggerDialog(debugScriptID, true);
        }

        /// <summary>
        /// Re-binds the monitor grid to the monitor manager's script-debug device data. BeginInvoke
        /// posts the work to the grid's UI thread, so callers on other threads can use it.
        /// InitMonitorDataGridView must have set dataGridViewBody first.
        /// </summary>
        public void RefreshScriptDebuggerDeviceData()
        {
            this.dataGridViewBody.BeginInvoke(new Action(() =>
            {
                this.GlobalMonitorDeviceData = WNVMonitorManager.Instance.ScriptDebugDeviceData;
                this.DataSource = WNVMonitorManager.Instance.ScriptDebugDeviceData.MonitorCDCList;
                this.bindingSource.DataSource = this.DataSource.Values;
                this.dataGridViewBody.DataSource = this.bindingSource;
                this.dataGridViewBody.Refresh();
            }));
        }

        /// <summary>
        /// Changes the font of the ID, name and debug columns for one row. Only the bold case
        /// scrolls the list.
        /// </summary>
        private void SetTheFontOfDataGridRowByRowIndex(bool isDebugItem, int rowIndex)
        {
            if (isDebugItem)
            {
                this.scriptDebuggerDialog.dgvScriptDebugList[0, rowIndex].Style.Font = this.boldFont;
                this.scriptDebuggerDialog.dgvScriptDebugList[1, rowIndex].Style.Font = this.boldFont;
                this.scriptDebuggerDialog.dgvScriptDebugList[2, rowIndex].Style.Font = this.boldFont;
                this.scriptDebuggerDialog.dgvScriptDebugList.FirstDisplayedScrollingRowIndex = rowIndex;
            }
            else
            {
                this.scriptDebuggerDialog.dgvScriptDebugList[0, rowIndex].Style.Font = this.regularFont;
                this.scriptDebuggerDialog.dgvScriptDebugList[1, rowIndex].Style.Font = this.regularFont;
                this.scriptDebuggerDialog.dgvScriptDebugList[2, rowIndex].Style.Font = this.regularFont;
            }
        }

        /// <summary>
        /// Continue and Step Over are enabled and disabled together, and the F5 and F6 keys follow
        /// their state.
        /// </summary>
        private void SetEnablStatusOfDebugButtons(bool enable)
        {
            this.scriptDebuggerDialog.btnContinue.Enabled = enable;
            this.scriptDebuggerDialog.btnStepOver.Enabled = enable;
        }

        /// <summary>
        /// Prepares the device monitor grid of a freshly shown dialog. It restores the comment
        /// check and the hex and binary display choices from the saved script-debug monitor
        /// settings, builds the columns, and binds an empty dictionary until a stop supplies
        /// devices.
        /// </summary>
        private void InitMonitorDataGridView()
        {
            this.monitorDataGridView = this.scriptDebuggerDialog.dgvMonitors;

            this.monitorDataGridView.dataGridView.AllowUserToAddRows = false;
            this.dataGridViewBody = this.monitorDataGridView.dataGridView;

            // The comment item is added only when the list is empty, so index 0 exists for
            // SetItemChecked without being duplicated.
            if(this.monitorDataGridView.checkedListBoxComment.Items.Count == 0)
            {
                this.monitorDataGridView.checkedListBoxComment.Items.AddRange(new object[] { XMLResourceManager.Default.GetMLString("WNV_MONITOR_COMMENT_50") });
            }
            this.monitorDataGridView.checkedListBoxComment.SetItemChecked(0, WindOINV3.CDC.MonitorManagerCDC.Instance
                    .ScriptDebugMonitorDialogCDC.CommentVisible);

            var useHexDisplayFormat = WindOINV3.CDC.MonitorManagerCDC.Instance.ScriptDebugMonitorDialogCDC.HexadecimalVisible;
            var useBinDisplayFormat = WindOINV3.CDC.MonitorManagerCDC.Instance.ScriptDebugMonitorDialogCDC.BinaryVisible;
            

            this.LoadDesignDatagridForMonitorList(this.monitorDataGridView, this.DataSource, useHexDisplayFormat, useBinDisplayFormat);
            this.AddCommonEventHandler(this.monitorDataGridView, this.dataGridViewBody);
            this.dataGridViewBody.Resize += new EventHandler(this.DataGridViewBody_Resize);
            this.monitorDataGridView.dataGridView.DataSource = new Dictionary<string, WindOINV3.CDC.MonitorCDC>();
        }

        private void DataGridViewBody_Resize(object sender, EventArgs e)
        {
            this.SetIsMonitorFlag(this.dataGridViewBody);
        }

        private void UpdateScriptDebuggerDeviceData()
        {
            // The devices are published to the monitor manager only when the rebuilt list has
            // entries. An empty rebuild leaves the manager's previous list unchanged.
            if (this.DataSource.Count > 0)
            {
                this.SetIsMonitorFlag(this.monitorDataGridView.dataGridView);
                WNVMonitorManager.Instance.ScriptDebugDeviceData.MonitorCDCList = this.DataSource;
                this.GlobalMonitorDeviceData = WNVMonitorManager.Instance.ScriptDebugDeviceData;
            }
        }

        /// <summary>
        /// Rebuilds DataSource from the devices used by the stopped script, all shown in a format
        /// chosen from the script's data type. Each device name must validate, and the first entry
        /// for a CDCStoreDeviceAddress wins. A null from MakeNewMonitorCDC stops the loop, keeping
        /// the entries added so far. Outside debug mode the dictionary stays empty.
        /// </summary>
        private void RefreshDeviceAddressMonitor(ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            WindOINV3.CDC.MonitorCDC monitorCDC = null;
            this.DataSource = new Dictionary<string, WindOINV3.CDC.MonitorCDC>();

            if (WNVMonitorManager.Instance.IsScriptDebugMode)
            {
                var displayFormat = this.GetSelectedDataType(ScriptHandler.Instance.ScriptDebugInfoDictionary[scriptDebugInfoCDC.ScriptID].ScriptDataType);
                var usedDeviceInfoList = scriptDebugInfoCDC.UsedDevicesInfoList;

                foreach (var usedDeviceInfo in usedDeviceInfoList)
                {
                    Document document;
                    string functionBlockID = string.Empty;
                    if (NV3HelperFunctions.ValidateDeviceAddressInTCE(usedDeviceInfo.m_sDeviceName, "ALL", out functionBlockID, out document, false, false))
                    {
                        monitorCDC = WNVMonitorManager.MakeNewMonitorCDC(usedDeviceInfo.m_sDeviceName, displayFormat, false);
                        if (monitorCDC != null)
                        {
                            if (!this.DataSource.Keys.Contains(monitorCDC.CDCStoreDeviceAddress))
                            {
                                this.DataSource.Add(monitorCDC.CDCStoreDeviceAddress, monitorCDC);
                            }
                        }
                        else
                        {
                            break;
                        }

                    }
                }
            }

            // The grid binds to a list of the dictionary values, built in the dictionary's order.
            this.bindingSource.DataSource = this.DataSource.Select(d=>d.Value).ToList();
            this.dataGridViewBody.DataSource = this.bindingSource;
            this.UpdateScriptDebuggerDeviceData();
        }

        /// <summary>
        /// Header texts are read from the language resources. The column order of ID, name and
        /// debug flag matches the cell indexes used throughout this class.
        /// </summary>
        private void InitTheColumnNameOfScriptDebugList()
        {
            this.scriptDebuggerDialog.dgvScriptDebugList.Columns[0].HeaderText = XMLResourceManager.Default.GetMLString("IDS_SCRIPTID0");
            this.scriptDebuggerDialog.dgvScriptDebugList.Columns[1].HeaderText = XMLResourceManager.Default.GetMLString("SCRIPT_NAME");
            this.scriptDebuggerDialog.dgvScriptDebugList.Columns[2].HeaderText = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_50");
        }

        /// <summary>
        /// Fixed widths for the ID and debug columns. The name column gets 123 pixels when every
        /// row is displayed and 106 when some are scrolled out of view.
        /// </summary>
        private void SetTheColumWidthOfScriptDebugList()
        {
            this.scriptDebuggerDialog.dgvScriptDebugList.Columns[0].Width = 67;
            this.scriptDebuggerDialog.dgvScriptDebugList.Columns[2].Width = 64;
            if (this.scriptDebuggerDialog.dgvScriptDebugList.DisplayedRowCount(false) == this.scriptDebuggerDialog.dgvScriptDebugList.RowCount)
            {
                this.scriptDebuggerDialog.dgvScriptDebugList.Columns[1].Width = 123;
            }
            else
            {
                this.scriptDebuggerDialog.dgvScriptDebugList.Columns[1].Width = 106;
            }
        }

        /// <summary>
        /// Clears the list and adds one row per ScriptDebugInfoDictionary entry, in the
        /// dictionary's order, so that row index 0 is the first entry.
        /// </summary>
        private void InitDataOfScriptDebugList()
        {
            DataGridViewRow dataGridViewRow = null;
            this.scriptDebuggerDialog.dgvScriptDebugList.Rows.Clear();
            foreach (var scriptDebugInfo in ScriptHandler.Instance.ScriptDebugInfoDictionary)
            {
                dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.CreateCells(this.scriptDebuggerDialog.dgvScriptDebugList);
                this.CreateDataGridViewRow(dataGridViewRow, scriptDebugInfo.Value);
            }
        }

        private void CreateDataGridViewRow(DataGridViewRow dataGridViewRow, ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            // The ID is stored as a string, and GetScriptIDByDataGridViewRowIndex and the grid
            // handlers convert it back with Convert.ToInt32.
            dataGridViewRow.Cells[0].Value = scriptDebugInfoCDC.ScriptID.ToString();
            dataGridViewRow.Cells[1].Value = scriptDebugInfoCDC.ScriptName;
            // The debug cell's text is compared against ScriptHandler.DebugEnable later to decide
            // how a double-click toggles it, so text and flag must stay in step.
            if (scriptDebugInfoCDC.IsDebugEnabled)
            {
                dataGridViewRow.Cells[2].Style.BackColor = Color.White;
                dataGridViewRow.Cells[2].Value = ScriptHandler.DebugEnable;
            }
            else
            {
                dataGridViewRow.Cells[2].Style.BackColor = Color.Gray;
                dataGridViewRow.Cells[2].Value = ScriptHandler.DebugDisable;
            }

            dataGridViewRow.Selected = false;
            this.scriptDebuggerDialog.dgvScriptDebugList.Rows.Add(dataGridViewRow);
        }

        /// <summary>
        /// Toggles one script's debug flag from its debug cell, only while no script is stopped.
        /// Enabled turns into disabled. Disabled turns into enabled unless the maximum count is
        /// already reached, in which case the user gets an error and nothing changes. Either way
        /// the breakpoint colours are refreshed and the full enable list is sent.
        /// </summary>
        private void ScriptDebugList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int scriptID = -1;

                // Double click the debug cell.
                if (e.ColumnIndex == 2 && e.RowIndex >= 0 && this.currentDebugScriptID == -1)
                {
                    scriptID = this.GetScriptIDByDataGridViewRowIndex(e.RowIndex);
                    if (this.scriptDebuggerDialog.dgvScriptDebugList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == ScriptHandler.DebugEnable)
                    {
                        ScriptHandler.Instance.ScriptDebugInfoDictionary[scriptID].IsDebugEnabled = false;
                        this.scriptDebuggerDialog.dgvScriptDebugList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ScriptHandler.DebugDisable;
                        this.scriptDebuggerDialog.dgvScriptDebugList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Gray;
                    }
                    else if (!this.IsExceedDebugEnableMaxCount())
                    {
                        ScriptHandler.Instance.ScriptDebugInfoDictionary[scriptID].IsDebugEnabled = true;
                        this.scriptDebuggerDialog.dgvScriptDebugList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ScriptHandler.DebugEnable;
                        this.scriptDebuggerDialog.dgvScriptDebugList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                    }

                    this.RefreshTheColorOfBreakInfo(scriptID);

                    this.SendScriptDebugInfoCommand(ScriptHandler.Instance.GetScriptDebugList());
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Redraws the given script with colours that match its current flag, unless it is the
        /// stopped script. RefreshScriptDebuggerDialog without its second argument switches debug
        /// mode off, so the mode is saved beforehand and put back afterwards.
        /// </summary>
        private void RefreshTheColorOfBreakInfo(int scriptId)
        {
            // Refresh the color of break info display panel for visible/non-visible.
            var oldIsScriptDebugMode = WNVMonitorManager.Instance.IsScriptDebugMode;
            if(scriptId != this.currentDebugScriptID)
            {
               this.RefreshScriptDebuggerDialog(scriptId);
               this.DrawBreakPoints();
            }
            WNVMonitorManager.Instance.IsScriptDebugMode = oldIsScriptDebugMode;
        }

        /// <summary>
        /// Right-clicking a debug cell while no script is stopped attaches the dialog's context
        /// menu. Any other mouse-down detaches it.
        /// </summary>
        private void ScriptDebugList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridViewX temp = (DataGridViewX)sender;

                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex == 2 && this.currentDebugScriptID == -1)
                {
                    // Current just select single cell at first.
                    if (temp.SelectedCells.Count == 1)
                    {
                        // With a single cell selected, the selection moves to the clicked cell, so
                        // the menu's enable and disable buttons act on the row under the mouse.
                        temp.ClearSelection();
                        temp[e.ColumnIndex, e.RowIndex].Selected = true;
                    }

                    this.scriptDebuggerDialog.debugContextMenu.SetContextMenuEx(temp, this.scriptDebuggerDialog.btnContextMenuOnDgv);
                }
                else
                {
                    this.scriptDebuggerDialog.debugContextMenu.SetContextMenuEx(temp, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Shows the script of the newly selected row. Paint and VScroll handlers are detached
        /// during the update, so drawing and scrolling triggered by the text reload do not redraw
        /// breakpoints halfway. They are attached again at the end, whether or not a reload
        /// happened.
        /// </summary>
        private void ScriptDebugList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = -1;
                int oldSelectedScriptID = this.currentSelectedScriptID;
                ScriptDebugInfoCDC scriptDebugInfoCDC = null;

                this.scriptDebuggerDialog.pnlBreakPoint.Paint -= new PaintEventHandler(this.BreakPoint_Paint);
                this.scriptDebuggerDialog.rxtScript.VScroll -= new EventHandler(this.RxtScript_Vscroll);

                // Each selected row becomes the current selection in turn, and the last one in
                // SelectedRows wins.
                foreach (DataGridViewRow row in this.scriptDebuggerDialog.dgvScriptDebugList.SelectedRows)
                {
                    ScriptDebugListRowFocused(row.Index);
                    rowIndex = row.Index;
                }

                // The text is reloaded only when the final row's script differs from the one
                // selected before this event, so reselecting the same row keeps the current text
                // view.
                if (rowIndex != -1 && oldSelectedScriptID != this.GetScriptIDByDataGridViewRowIndex(rowIndex))
                {
                    this.ScriptDebugListRowFocused(rowIndex, true);
                    scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentSelectedScriptID];

                    
                    // Viewing the stopped script during a session puts the caret on the current
                    // statement. Any other script starts at the top.
                    if (WNVMonitorManager.Instance.IsScriptDebugMode && this.currentSelectedScriptID == this.currentDebugScriptID)
                    {
                        this.scriptDebuggerDialog.rxtScript.SelectionStart = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].StartColumn;
                    }
                    else
                    {
                        this.scriptDebuggerDialog.rxtScript.SelectionStart = 0;
                    }

                    // Breakpoints are drawn in the enabled style when the script is debug-enabled
                    // or is the stopped one.
                    ScriptHandler.Instance.DrawBreakPoints(this.scriptDebuggerDialog.rxtScript,
                        this.scriptDebuggerDialog.pnlBreakPoint, scriptDebugInfoCDC, (scriptDebugInfoCDC.IsDebugEnabled || (this.currentSelectedScriptID == this.currentDebugScriptID)));
                }

                this.scriptDebuggerDialog.rxtScript.VScroll += new EventHandler(this.RxtScript_Vscroll);
                this.scriptDebuggerDialog.pnlBreakPoint.Paint += new PaintEventHandler(this.BreakPoint_Paint);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Makes the row's script the selected one and removes invalid breakpoints from its info.
        /// With isUpdate, it also disables the buttons and reloads and formats the text. Each
        /// breakpoint is registered again by character index and coloured, the current statement is
        /// recoloured, and the labels are updated.
        /// </summary>
        private void ScriptDebugListRowFocused(int rowIndex, bool isUpdate = false)
        {
            ScriptDebugInfoCDC scriptDebugInfoCDC = null;
            this.currentSelectedScriptID = this.GetScriptIDByDataGridViewRowIndex(rowIndex);
            scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentSelectedScriptID];
            ScriptHandler.RemoveInvaildBreakpoints(scriptDebugInfoCDC);

            if (isUpdate)
            {
                this.scriptDebuggerDialog.btnContinue.Enabled = false;
                this.scriptDebuggerDialog.btnStepOver.Enabled = false;
                // Formatting is reset before the text is replaced, so colours from the previous
                // script are not carried over.
                this.SetDefaultBackColorOfTxtScript();
                this.scriptDebuggerDialog.rxtScript.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(scriptDebugInfoCDC.ScriptData);
                this.FormatAllScript();

                var breakPointColor = scriptDebugInfoCDC.IsDebugEnabled || this.currentSelectedScriptID == this.currentDebugScriptID 
                 ? ScriptHandler.Instance.DebugEnableColor : ScriptHandler.Instance.DebugDisableColor;
                for (var index = 0; index < scriptDebugInfoCDC.BreakPointInfoCDCList.Count; index++)
                {
                    ScriptHandler.Instance.UpdateBreakPointByCharIndex(this.scriptDebuggerDialog.rxtScript, scriptDebugInfoCDC.BreakPointInfoCDCList[index].StartColumn,
                        scriptDebugInfoCDC, false, true);

                    ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugInfoCDC.BreakPointInfoCDCList[index].StartColumn, scriptDebugInfoCDC.BreakPointInfoCDCList[index].Length,
                        this.scriptDebuggerDialog.rxtScript, breakPointColor, Color.White);
                }

                // This re-enables the buttons and repaints the yellow statement only when the
                // selected script is the stopped one in debug mode.
                this.SetTheColorOfCurrentDebugCode(scriptDebugInfoCDC);

                this.scriptDebuggerDialog.lblScriptName.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_SCRIPT_NAME_50"), scriptDebugInfoCDC.ScriptName);
                this.scriptDebuggerDialog.lblDataType.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_DATA_TYPE_50"), scriptDebugInfoCDC.ScriptDataType);
            }
        }

        /// <summary>
        /// Resets the whole script to selectionFont in black, then formats each line through
        /// ScriptHelper with its first character index and length. For "a=1" and "b=2" on two lines
        /// it makes calls with (0, 3) and (4, 3). Drawing is suspended on the dialog for the whole
        /// pass, and the labels, text box and list are refreshed afterwards.
        /// </summary>
        private void FormatAllScript()
        {
            int lineLength = 0;
            int insertIndex = 0;

            // Stop Redrawing.
            SendMessage(this.scriptDebuggerDialog.Handle, WM_SETREDRAW, false, 0);
            // Select all Script.
            this.scriptDebuggerDialog.rxtScript.Select(0, this.scriptDebuggerDialog.rxtScript.Text.Length);
            this.scriptDebuggerDialog.rxtScript.SelectionFont = this.selectionFont;
            this.scriptDebuggerDialog.rxtScript.SelectionColor = Color.Black;
            // Cancel all Selection.           
            this.scriptDebuggerDialog.rxtScript.SelectionLength = 0;
            this.scriptDebuggerDialog.rxtScript.SelectionStart = 0;

            for (int index = 0; index < this.scriptDebuggerDialog.rxtScript.Lines.Count(); index++)
            {
                insertIndex = this.scriptDebuggerDialog.rxtScript.GetFirstCharIndexFromLine(index);
                lineLength = this.scriptDebuggerDialog.rxtScript.Lines[index].Length;
                ScriptHelper.Default.FormatAllScriptText(insertIndex, lineLength, false, this.selectionFont, this.scriptDebuggerDialog.rxtScript, false);
            }

            // Start redrawing.
            SendMessage(this.scriptDebuggerDialog.Handle, WM_SETREDRAW, true, 0);
            this.scriptDebuggerDialog.lblScriptName.Refresh();
            this.scriptDebuggerDialog.lblDataType.Refresh();
            this.scriptDebuggerDialog.rxtScript.Refresh();
            this.scriptDebuggerDialog.dgvScriptDebugList.Refresh();
        }

        /// <summary>
        /// Selects the whole text, resets its font through ScriptHelper, and collapses the
        /// selection so later colouring starts without a selection.
        /// </summary>
        private void SetDefaultBackColorOfTxtScript()
        {
            this.scriptDebuggerDialog.rxtScript.SelectionStart = 0;
            this.scriptDebuggerDialog.rxtScript.SelectionLength = this.scriptDebuggerDialog.rxtScript.Text.Length;
            ScriptHelper.Default.RestFont(0, this.scriptDebuggerDialog.rxtScript.Text.Length, this.scriptDebuggerDialog.rxtScript, true);
            this.scriptDebuggerDialog.rxtScript.SelectionLength = 0;
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // The guard stays set until the reply is shown or debugging ends, so repeated
                // clicks or F5 presses during that time are ignored.
                if (!this.isButtonClicked)
                {
                    this.isButtonClicked = true;
                    this.DoContinue();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Continues from the current statement. When the statement has a next child, it searches
        /// locally from that child for a breakpoint with the same StartByte. If one is found it is
        /// highlighted without any message, and otherwise the next breakpoint is requested. With no
        /// next child, it either requests a step that the worker turns into a continue, requests
        /// the next breakpoint, or ends the session.
        /// </summary>
        private void DoContinue()
        {
            ScriptDebugInfoCDC scriptDebugInfoCDC;
            scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
            // Earlier requests are cleared, so only the command chosen below can be sent.
            this.ResetSendDebuggerInfoServerSignal();

            if (ScriptHandler.HasNextChild(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild))
            {
                ScriptHandler.AttachBreakPointsToDebugCode(scriptDebugInfoCDC);
                // The flag is set before the search. A match clears it, which means no pipe
                // message is needed.
                this.isMoveToNextBreakPoint = true;
                int newSelectedNextChild = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild;
                this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex]);

                for (int index = newSelectedNextChild; index < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count; index++)
                {
                    if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[index].IsBreakPoint && scriptDebugInfoCDC.ScriptDebugCodeCDCList[index].StartByte ==
                        scriptDebugInfoCDC.ScriptDebugCodeCDCList[previousSelectedIndex].StartByte)
                    {
                        newSelectedNextChild = index;
                        this.isMoveToNextBreakPoint = false;
                        break;
                    }
                }
                if (!this.isMoveToNextBreakPoint)
                {
                    var scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList[newSelectedNextChild];
                    ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugCodeCDC.StartColumn, scriptDebugCodeCDC.SelectionLength, this.scriptDebuggerDialog.rxtScript,
                        Color.Yellow, Color.Black);
                    this.previousSelectedIndex = newSelectedNextChild;
                }

                // Only this branch releases the click guard here. In the other branches it is
                // released when the runtime's reply is applied.
                this.isButtonClicked = false;
            }
            else if (ScriptHandler.AttachBreakPointsToDebugCode(scriptDebugInfoCDC))
            {
                // Two consecutive -5 entries make the continue start with a step.
                // enforceExecuteStepOver makes the worker turn the step's reply into a
                // next-breakpoint request.
                if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild == -5 
                    && this.previousSelectedIndex + 1 < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count
                    && scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex + 1].NextChild == -5)
                {
                    this.enforceExecuteStepOver = true;
                    this.enforceTheDebugColorIndex = this.previousSelectedIndex;
                    this.isMoveToNextStep = true;
                    this.isStopSendDebuggerInfoServerThread = false;
                }
                else
                {
                    this.isMoveToNextBreakPoint = true;
                }
            }
            else
            {
                this.isScriptDebugEnd = true;
            }

            // Wakes the sender for a breakpoint move or an end. The step case has already woken it
            // above.
            if (this.isMoveToNextBreakPoint || this.isScriptDebugEnd)
            {
                this.isStopSendDebuggerInfoServerThread = false;
            }
        }

        private void BtnStepOver_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.isButtonClicked)
                {
                    this.isButtonClicked = true;
                    this.DoStepOver();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Steps from the current statement according to its NextChild. A real child is highlighted
        /// at once with no message. For -3, -2 and -5, previousSelectedIndex moves to the entry
        /// whose end marks the step, and a 0x02 is requested. Otherwise the last entry with
        /// ByteLength 0 ends the session, and any other entry requests a step.
        /// </summary>
        private void DoStepOver()
        {
            int startIndex = 0;
            int newSelectedNextChild = 0;
            ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
            // Attaching runs before the NextChild checks, so the IsBreakPoint values read later
            // come after the attach.
            ScriptHandler.AttachBreakPointsToDebugCode(scriptDebugInfoCDC);

            if (ScriptHandler.HasNextChild(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild))
            {
                newSelectedNextChild = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild;
                var invokeCallBack = new ExecuteInvokeCallBack(this.ExecuteToCurrentPosition);
                // This handler already runs on the UI thread, so Invoke runs
                // ExecuteToCurrentPosition at once. That call also releases the click guard.
                this.scriptDebuggerDialog.rxtScript.Invoke(invokeCallBack, new object[] { newSelectedNextChild });
            }
            else if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild == -3)
            {
                this.enforceTheDebugColorIndex = this.previousSelectedIndex;
                this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex]);
                // For -3 the scan starts after the current entry and stops at the first entry
                // whose NextChild is not -2. The step is then computed from the entry before it.
                // For example, indexes 4 and 5 at -2 and index 6 at another value leave
                // previousSelectedIndex at 5.
                startIndex = this.previousSelectedIndex + 1;

                for (; startIndex < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count; startIndex++)
                {
                    if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[startIndex].NextChild != -2)
                    {
                        this.isMoveToNextStep = true;
                        previousSelectedIndex = startIndex - 1;
                        break;
                    }
                }
                // When every following entry is -2, the last entry is used. This relies on
                // isMoveToNextStep having been false on entry.
                if ((!this.isMoveToNextStep) && startIndex == scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count)
                {
                    this.isMoveToNextStep = true;
                    this.previousSelectedIndex = startIndex - 1;
                }
            }
            else if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild == -2)
            {
                this.enforceTheDebugColorIndex = this.previousSelectedIndex;

                this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex]);
                // For -2 the scan includes the current entry and selects the first entry that is
                // not -2, so the step is computed from that entry itself.
                startIndex = this.previousSelectedIndex;

                for (; startIndex < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count; startIndex++)
                {
                    if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[startIndex].NextChild != -2 &&
                        scriptDebugInfoCDC.ScriptDebugCodeCDCList[startIndex].StartColumn == scriptDebugInfoCDC.ScriptDebugCodeCDCList[startIndex].StartColumn)
                    {
                        this.isMoveToNextStep = true;
                        this.previousSelectedIndex = startIndex;
                        break;
                    }
                }

                if ((!this.isMoveToNextStep) && startIndex == scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count)
                {
                    this.isMoveToNextStep = true;
                    this.previousSelectedIndex = startIndex - 1;
                }
            }
            else if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].NextChild == -5)
            {
                this.enforceTheDebugColorIndex = this.previousSelectedIndex;
                this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex]);
                // For -5 previousSelectedIndex moves over the run of consecutive -5 entries and
                // ends on the last one. For example, -5 at indexes 2 and 3 followed by another
                // value at 4 ends at 3. The current entry is -5, so at least one pass sets the
                // step request.
                startIndex = this.previousSelectedIndex;

                for (; startIndex < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count; startIndex++)
                {
                    if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[startIndex].NextChild != -5 || 
                        scriptDebugInfoCDC.ScriptDebugCodeCDCList[startIndex].StartColumn != scriptDebugInfoCDC.ScriptDebugCodeCDCList[startIndex].StartColumn)
                    {
                        break;
                    }
                    this.isMoveToNextStep = true;
                    this.previousSelectedIndex = startIndex;
                }
            }
            else
            {
                // A zero-length last entry has no step left, so the session ends. Every other
                // entry asks the runtime for the next step.
                if(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].ByteLength == 0 &&
                    this.previousSelectedIndex == scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count -1)
                {
                    this.isScriptDebugEnd = true;
                }
                else
                {
                    this.isMoveToNextStep = true;
                }
            }

            if (this.isMoveToNextStep || this.isScriptDebugEnd)
            {
                this.isStopSendDebuggerInfoServerThread = false;
            }
        }

        /// <summary>
        /// Enables debugging for the selected rows in ascending row order. The loop stops at the
        /// first row reached while the maximum enabled count is already met, and the error box is
        /// shown once. Afterwards the script of the row at the end of SelectedRows is recoloured
        /// and the new enable list is sent.
        /// </summary>
        private void BtnDebugEnableOnGrid_Click(object sender, EventArgs e)
        {
            try
            {
                var scriptID = 0;
                int rowIndex = -1;
                List<int> rowIndexList = new List<int>();
                // The row is taken before the loop and used for the recolouring at the end. An
                // empty selection makes this index negative and the exception is logged.
                rowIndex = this.scriptDebuggerDialog.dgvScriptDebugList.SelectedRows[this.scriptDebuggerDialog.dgvScriptDebugList.SelectedRows.Count - 1].Index;
                foreach (DataGridViewRow row in this.scriptDebuggerDialog.dgvScriptDebugList.SelectedRows)
                {
                    rowIndexList.Add(row.Index);
                }

                rowIndexList.Sort();
                foreach (var currentRowIndex in rowIndexList)
                {
                    scriptID = Convert.ToInt32(this.scriptDebuggerDialog.dgvScriptDebugList[0, currentRowIndex].Value);
                    if(this.IsExceedDebugEnableMaxCount())
                    {
                        break;
                    }
                    
                    this.scriptDebuggerDialog.dgvScriptDebugList[2, currentRowIndex].Value = ScriptHandler.DebugEnable;
                    this.scriptDebuggerDialog.dgvScriptDebugList[2, currentRowIndex].Style.BackColor = Color.White;
                    ScriptHandler.Instance.ScriptDebugInfoDictionary[scriptID].IsDebugEnabled = true;
                }
                scriptID = this.GetScriptIDByDataGridViewRowIndex(rowIndex);
                this.RefreshTheColorOfBreakInfo(scriptID);
                this.SendScriptDebugInfoCommand(ScriptHandler.Instance.GetScriptDebugList());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Disables debugging for every selected cell in the debug column. There is no count limit.
        /// Cells in other columns are skipped, so a selection that includes other columns still
        /// works.
        /// </summary>
        private void BtnDebugDisableOnGrid_Click(object sender, EventArgs e)
        {
            try
            {
                var scriptID = 0;
                int rowIndex = -1;
                rowIndex = this.scriptDebuggerDialog.dgvScriptDebugList.SelectedRows[this.scriptDebuggerDialog.dgvScriptDebugList.SelectedRows.Count - 1].Index;
                foreach (DataGridViewCell dataGridViewCell in this.scriptDebuggerDialog.dgvScriptDebugList.SelectedCells)
                {
                    if (dataGridViewCell.ColumnIndex == 2)
                    {
                        dataGridViewCell.Value = ScriptHandler.DebugDisable;
                        dataGridViewCell.Style.BackColor = Color.Gray;

                        scriptID = Convert.ToInt32(this.scriptDebuggerDialog.dgvScriptDebugList[0, dataGridViewCell.RowIndex].Value);
                        ScriptHandler.Instance.ScriptDebugInfoDictionary[scriptID].IsDebugEnabled = false;
                    }
                }
                scriptID = this.GetScriptIDByDataGridViewRowIndex(rowIndex);
                this.RefreshTheColorOfBreakInfo(scriptID);
                this.SendScriptDebugInfoCommand(ScriptHandler.Instance.GetScriptDebugList());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Called once for each new dialog instance. It wires list editing, breakpoint margin
        /// clicks and painting, the step buttons, and the dialog's Shown, KeyDown and FormClosing
        /// events to this handler.
        /// </summary>
        private void SubscribeEvents()
        {
            this.scriptDebuggerDialog.dgvScriptDebugList.SelectionChanged += new EventHandler(this.ScriptDebugList_SelectionChanged);
            this.scriptDebuggerDialog.dgvScriptDebugList.CellMouseDown += new DataGridViewCellMouseEventHandler(this.ScriptDebugList_CellMouseDown);
            this.scriptDebuggerDialog.dgvScriptDebugList.CellDoubleClick += new DataGridViewCellEventHandler(this.ScriptDebugList_CellDoubleClick);
            this.scriptDebuggerDialog.btnDebugEnable.Click += new EventHandler(this.BtnDebugEnableOnGrid_Click);
            this.scriptDebuggerDialog.btnDebugDisable.Click += new EventHandler(this.BtnDebugDisableOnGrid_Click);
            this.scriptDebuggerDialog.pnlBreakPoint.Click += new EventHandler(this.BreakPoint_Click);
            this.scriptDebuggerDialog.pnlBreakPoint.Paint += new PaintEventHandler(this.BreakPoint_Paint);
            this.scriptDebuggerDialog.btnStepOver.Click += new EventHandler(this.BtnStepOver_Click);
            this.scriptDebuggerDialog.btnContinue.Click += new EventHandler(this.BtnContinue_Click);
            this.scriptDebuggerDialog.Shown += new EventHandler(this.ScriptDebuggerDialog_Shown);
            this.scriptDebuggerDialog.KeyDown += new KeyEventHandler(this.ScriptDebugDialog_KeyDown);
            this.scriptDebuggerDialog.FormClosing += new FormClosingEventHandler(this.ScriptDebugDialog_FormClosing);
        }

        /// <summary>
        /// One-time setup of a freshly shown dialog. It leaves debug mode, makes sure the pipe
        /// reader and sender exist, fills the list with its buttons disabled, and prepares the
        /// monitor grid. It then shows the first script or blank labels, sizes the columns after
        /// the rows exist, applies language strings, and sends the current enable list.
        /// </summary>
        private void ScriptDebuggerDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                int showScriptID = -1;
                WNVMonitorManager.Instance.IsScriptDebugMode = false;
                this.CreateReceiveScriptDebugInfoBgWorker();
                this.CreateSendScriptDebugInfoServerThread();
                this.InitDataOfScriptDebugList();
                this.isButtonClicked = false;
                this.SetEnablStatusOfDebugButtons(false);
                this.InitMonitorDataGridView();
                // Returns -1 when the list has no row 0, which selects the blank-label branch.
                showScriptID = this.GetScriptIDByDataGridViewRowIndex(0);
                if (showScriptID != -1)
                {
                    this.RefreshScriptDebuggerDialog(showScriptID);
                }
                else
                {
                    this.scriptDebuggerDialog.lblScriptName.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_SCRIPT_NAME_50"), string.Empty);
                    this.scriptDebuggerDialog.lblDataType.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_DATA_TYPE_50"), string.Empty);
                }
                this.SetTheColumWidthOfScriptDebugList();
                MultiLanguage.Default.UpdateStrings(this.scriptDebuggerDialog);
                this.SendScriptDebugInfoCommand(ScriptHandler.Instance.GetScriptDebugList());
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        private void ScriptDebugDialog_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F5 and F6 act only while their buttons are enabled. They call the click handlers
                // with null event arguments, which those handlers do not read.
                switch (e.KeyCode)
                {
                    case Keys.F5:
                        if (this.scriptDebuggerDialog.btnContinue.Enabled)
                        {
                            this.BtnContinue_Click(this.scriptDebuggerDialog.btnContinue, null);
                            e.Handled = true;
                        }
                        break;
                    case Keys.F6:
                        if (this.scriptDebuggerDialog.btnStepOver.Enabled)
                        {
                            this.BtnStepOver_Click(this.scriptDebuggerDialog.btnStepOver, null);
                            e.Handled = true;
                        }
                        break;
                    // Tab moves focus in a cycle: from the last debug cell to Continue (or to the
                    // monitor grid when Continue is disabled), then to Step Over, then to the
                    // monitor grid, and from the monitor value button back to the list.
                    case Keys.Tab:
                        //the current cell bear the focus in DGV is LAST cell of DataGridView.
                        if (this.scriptDebuggerDialog.dgvScriptDebugList.Focused && this.scriptDebuggerDialog.dgvScriptDebugList.CurrentCell.RowIndex == this.scriptDebuggerDialog.dgvScriptDebugList.RowCount - 1
                          && this.scriptDebuggerDialog.dgvScriptDebugList.CurrentCell.ColumnIndex == 2)
                        {
                            if (this.scriptDebuggerDialog.btnContinue.Enabled)
                            {
                                this.scriptDebuggerDialog.btnContinue.Focus();
                            }
                            else
                            {
                                this.scriptDebuggerDialog.dgvMonitors.Focus();
                            }
                        }
                        else if (this.scriptDebuggerDialog.btnContinue.Focused)
                        {
                            this.scriptDebuggerDialog.btnStepOver.Focus();
                        }
                        else if (this.scriptDebuggerDialog.btnStepOver.Focused)
                        {
                            this.scriptDebuggerDialog.dgvMonitors.Focus();
                        }
                        else if (this.scriptDebuggerDialog.dgvMonitors.btnValue.Focused)
                        {
                            this.scriptDebuggerDialog.dgvScriptDebugList.Focus();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Toggles a breakpoint at the clicked margin position of the selected script through
        /// ScriptHandler, then sends the updated list. When the toggled position is the current
        /// statement's start column, the yellow highlight is applied again over the new breakpoint
        /// colour.
        /// </summary>
        private void BreakPoint_Click(object sender, EventArgs e)
        {
            try
            {
                ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentSelectedScriptID];
                // With no text there is nothing to toggle, and no message is sent.
                if (this.scriptDebuggerDialog.rxtScript.Text.Length > 0)
                {
                    ScriptHandler.Instance.UpdateScriptDebugInfoCDCByMouseClick(this.scriptDebuggerDialog.rxtScript, this.scriptDebuggerDialog.pnlBreakPoint,
                        scriptDebugInfoCDC, (scriptDebugInfoCDC.IsDebugEnabled || this.currentSelectedScriptID == this.currentDebugScriptID));

                    //  Check selection's color is changed?
                    if (this.previousSelectedIndex != -1)
                    {
                        ScriptDebugCodeCDC scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex];
                        if (ScriptHandler.Instance.CurrentSelectedStartColumn == scriptDebugCodeCDC.StartColumn)
                        {
                            this.SetTheColorOfCurrentDebugCode(scriptDebugInfoCDC);
                        }
                    }

                    this.SendScriptDebugInfoCommand(ScriptHandler.Instance.GetScriptDebugList());
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Applies the yellow current-statement colour and enables the step buttons, but only in
        /// debug mode and only for the stopped script. Calls for any other script change nothing.
        /// </summary>
        private void SetTheColorOfCurrentDebugCode(ScriptDebugInfoCDC scriptDebugInfoCDC)
        {
            ScriptDebugCodeCDC scriptDebugCodeCDC = null;
            if (WNVMonitorManager.Instance.IsScriptDebugMode && this.currentDebugScriptID == scriptDebugInfoCDC.ScriptID)
            {
                this.SetEnablStatusOfDebugButtons(true);
                scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex];
                ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugCodeCDC.StartColumn, scriptDebugCodeCDC.SelectionLength, this.scriptDebuggerDialog.rxtScript,
                    Color.Yellow, Color.Black);
            }
        }

        /// <summary>
        /// Redraws breakpoint marks when the margin paints and the selected script has any. With no
        /// script selected, the newly constructed info object is the one checked.
        /// </summary>
        private void BreakPoint_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ScriptDebugInfoCDC scriptDebugInfoCDC = new ScriptDebugInfoCDC();
                if (this.currentSelectedScriptID != -1)
                {
                    scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentSelectedScriptID];
                }
                if (scriptDebugInfoCDC.BreakPointInfoCDCList.Count() > 0)
                {
                    this.DrawBreakPoints();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Redraws the breakpoint margin for the selected script. Paint and VScroll are detached
        /// during the draw, so painting or scrolling caused by the draw does not re-enter this
        /// method.
        /// </summary>
        private void DrawBreakPoints()
        {
            ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentSelectedScriptID];
            this.scriptDebuggerDialog.pnlBreakPoint.Paint -= new PaintEventHandler(this.BreakPoint_Paint);
            this.scriptDebuggerDialog.rxtScript.VScroll -= new EventHandler(this.RxtScript_Vscroll);

            ScriptHandler.Instance.DrawBreakPoints(this.scriptDebuggerDialog.rxtScript, this.scriptDebuggerDialog.pnlBreakPoint, scriptDebugInfoCDC,
                (scriptDebugInfoCDC.IsDebugEnabled || this.currentSelectedScriptID == this.currentDebugScriptID));

            this.scriptDebuggerDialog.rxtScript.VScroll += new EventHandler(this.RxtScript_Vscroll);
            this.scriptDebuggerDialog.pnlBreakPoint.Paint += new PaintEventHandler(this.BreakPoint_Paint);
        }

        /// <summary>
        /// Event handler of Script panel scroll event.
        /// </summary>
        private void RxtScript_Vscroll(object sender, EventArgs e)
        {
            try
            {
                this.DrawBreakPoints();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// While the dialog is visible the close is always cancelled, so the form is hidden and
        /// kept rather than closed. During a session the user must confirm with OK. After
        /// confirmation the session is ended and the dialog hidden, the settings are saved, the
        /// menu is restored and the bars are cleared. Cancelling the prompt leaves everything open.
        /// </summary>
        private void ScriptDebugDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                var isTerminateScriptDebug = true;

                if (this.scriptDebuggerDialog.Visible)
                {
                    e.Cancel = true;
                    if (WNVMonitorManager.Instance.IsScriptDebugMode)
                    {
                        isTerminateScriptDebug = this.IsTerminateScriptDebuggerDialog();
                    }

                    if (isTerminateScriptDebug)
                    {
                        this.TerminateScriptDebuggerDialog(true);
                        this.SaveScriptDebuggerDialogInformation();
                        MonitorControlHandler.Instance.RestoreItemContainerMenu();
                        this.scriptDebuggerDialog.dnbManager.Bars.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Ends any running session, sends the end command directly, and writes each script's
        /// breakpoints to its file. The conversion to CDC format is applied to the object returned
        /// by Clone. Outside a session it only clears the selected script ID. With the default
        /// argument it also sends the empty start list and hides the dialog.
        /// </summary>
        public void TerminateScriptDebuggerDialog(bool isHideScriptDebugDialog = true)
        {
            ScriptDebugInfoCDC tempScriptDebugInfoCDC = null;
            // The flags are cleared first, so the sender thread does not send a queued step or
            // continue after the end command.
            this.ResetSendDebuggerInfoServerSignal();
            if (WNVMonitorManager.Instance.IsScriptDebugMode)
            {
                this.EndScriptDebug();
                this.SendScriptDebugEndCommand();
            }
            else
            {
                this.currentSelectedScriptID = -1;
            }

            // Save all Script debugger information to Break Point file.
            foreach (KeyValuePair<int, ScriptDebugInfoCDC> scriptDebugInfo in ScriptHandler.Instance.ScriptDebugInfoDictionary)
            {
                tempScriptDebugInfoCDC = (ScriptDebugInfoCDC)scriptDebugInfo.Value.Clone();
                ScriptHandler.Instance.SetBreakPointToCDCFormat(tempScriptDebugInfoCDC.ScriptData, tempScriptDebugInfoCDC);
                ScriptHandler.Instance.WriteBPFile(tempScriptDebugInfoCDC);
            }

            if (isHideScriptDebugDialog)
            {
                // Send an empty debug start list so that no break point stays active.
                this.SendScriptDebugInfoCommand(ScriptHandler.Instance.GetNonScriptDebugStartList());
                this.scriptDebuggerDialog.Hide();
            }
        }

        /// <summary>
        /// Saves the dialog position and size under the same keys ShowScriptDebuggerDialog reads.
        /// It also saves the comment, hexadecimal and binary column visibility, read from grid
        /// columns 1, 5 and 6. Those indexes must match the layout built by
        /// LoadDesignDatagridForMonitorList.
        /// </summary>
        private void SaveScriptDebuggerDialogInformation()
        {
            bool commentVisible = this.monitorDataGridView.dataGridView.Columns[1].Visible;
            bool hexadecimalVisible = this.monitorDataGridView.dataGridView.Columns[5].Visible;
            bool binaryVisible = this.monitorDataGridView.dataGridView.Columns[6].Visible;

            ConfigurationDataBase.Default.SetDialogPositionAndSize(this.scriptDebuggerDialog.Location, this.scriptDebuggerDialog.Size,
                "SCRIPTDEBUGGERDIALOGSTATE", "SIMULATORPREFERENCES.INI");

            WindOINV3.CDC.MonitorManagerCDC.Instance.ScriptDebugMonitorDialogCDC.CommentVisible = commentVisible;
            WindOINV3.CDC.MonitorManagerCDC.Instance.ScriptDebugMonitorDialogCDC.HexadecimalVisible = hexadecimalVisible;
            WindOINV3.CDC.MonitorManagerCDC.Instance.ScriptDebugMonitorDialogCDC.BinaryVisible = binaryVisible;
        }

        /// <summary>
        /// Returns -1 when the row index is at or beyond the row count. For example, an empty list
        /// with index 0 gives -1. Negative indexes are not handled here.
        /// </summary>
        private int GetScriptIDByDataGridViewRowIndex(int rowIndex)
        {
            int scriptID = -1;
            if (this.scriptDebuggerDialog.dgvScriptDebugList.Rows.Count > rowIndex)
            {
                scriptID = Convert.ToInt32(this.scriptDebuggerDialog.dgvScriptDebugList[0, rowIndex].Value);
            }

            return scriptID;
        }

        /// <summary>
        /// Loads a script into the text view and sets the global debug mode to isScriptDebug, so a
        /// plain view call turns debug mode off. In debug mode the first breakpoint at or after the
        /// stopped position becomes the current statement, and the monitor list is rebuilt. If
        /// there is none, debug mode is cleared and the sender is woken to end the session.
        /// </summary>
        private void RefreshScriptDebuggerDialog(int scriptID, bool isScriptDebug = false)
        {
            ScriptDebugCodeCDC scriptDebugCodeCDC = null;
            ScriptDebugInfoCDC scriptDebugInfoCDC = null;
            WNVMonitorManager.Instance.IsScriptDebugMode = isScriptDebug;
            scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[scriptID];
            // Only VScroll is detached during the reload. It is attached again after the
            // breakpoints are drawn.
            this.scriptDebuggerDialog.rxtScript.VScroll -= new EventHandler(this.RxtScript_Vscroll);
            this.SetDefaultBackColorOfTxtScript();
            this.scriptDebuggerDialog.rxtScript.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(scriptDebugInfoCDC.ScriptData);
            this.FormatAllScript();
            // Breakpoints use the enabled colour when the script is debug-enabled or is the
            // stopped script, and the disabled colour otherwise.
            var breakPointColor = scriptDebugInfoCDC.IsDebugEnabled || this.currentSelectedScriptID == this.currentDebugScriptID
                  ? ScriptHandler.Instance.DebugEnableColor : ScriptHandler.Instance.DebugDisableColor;
            for (var index = 0; index < scriptDebugInfoCDC.BreakPointInfoCDCList.Count; index++)
            {
                ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugInfoCDC.BreakPointInfoCDCList[index].StartColumn, scriptDebugInfoCDC.BreakPointInfoCDCList[index].Length,
                    this.scriptDebuggerDialog.rxtScript, breakPointColor, Color.White);
            }

            if (isScriptDebug)
            {
                this.previousSelectedIndex = this.FindScriptDebugStartIndex(this.currentStoppedPosition);
                if (this.previousSelectedIndex != -1)
                {
                    scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex];
                    ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugCodeCDC.StartColumn, scriptDebugCodeCDC.SelectionLength, this.scriptDebuggerDialog.rxtScript,
                           Color.Yellow, Color.Black);
                    this.scriptDebuggerDialog.rxtScript.SelectionStart = scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex].StartColumn;
                    this.RefreshDeviceAddressMonitor(scriptDebugInfoCDC);
                    // Marks the monitored devices as changed in the monitor manager after the
                    // device list has been rebuilt for the new stop.
                    WNVMonitorManager.Instance.IsScriptDebughMonitorDeviceChanged = true;
                }
                else
                {
                    WNVMonitorManager.Instance.IsScriptDebugMode = false;
                    this.isScriptDebugEnd = true;
                    this.isStopSendDebuggerInfoServerThread = false;
                }
            }
            else
            {
                this.scriptDebuggerDialog.rxtScript.SelectionStart = 0;
            }

            ScriptHandler.Instance.DrawBreakPoints(this.scriptDebuggerDialog.rxtScript, this.scriptDebuggerDialog.pnlBreakPoint, scriptDebugInfoCDC, (scriptDebugInfoCDC.IsDebugEnabled ||
                this.currentSelectedScriptID == this.currentDebugScriptID));
            this.scriptDebuggerDialog.rxtScript.VScroll += new EventHandler(this.RxtScript_Vscroll);
            this.scriptDebuggerDialog.lblScriptName.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_SCRIPT_NAME_50"), scriptDebugInfoCDC.ScriptName);
            this.scriptDebuggerDialog.lblDataType.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_DATA_TYPE_50"), scriptDebugInfoCDC.ScriptDataType);
        }

        private void PrintReceivedMessage(byte received)
        {
            Console.WriteLine(string.Format("Received 0x{0}.", received));
        }

        /// <summary>
        /// Maps a start byte from the runtime to a code index in the stopped script. An exact match
        /// on the last entry with NextChild -2 returns -1 and queues a step. Otherwise, with no
        /// exact match, the last entry starting before the byte is taken. During a continue, the
        /// first breakpoint at or after that index is chosen. For example, with starts 0, 10 and 20
        /// and a breakpoint at 20, byte 15 gives index 1, and a continue gives 2.
        /// </summary>
        private int FindBreakPointIndex(int startByte)
        {
            int currentIndex = 0;
            ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
            currentIndex = scriptDebugInfoCDC.ScriptDebugCodeCDCList.FindIndex(scriptDebugCode => scriptDebugCode.StartByte == startByte);
            if (currentIndex == scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count - 1 &&
                scriptDebugInfoCDC.ScriptDebugCodeCDCList[currentIndex].NextChild == -2)
            {
                currentIndex = -1;
                this.isMoveToNextStep = true;
                this.isStopSendDebuggerInfoServerThread = false;
            }
            else 
            {
                if (currentIndex == -1)
                {
                    currentIndex = scriptDebugInfoCDC.ScriptDebugCodeCDCList.FindLastIndex(scriptDebugCode => scriptDebugCode.StartByte < startByte);
                }
                if (this.isMoveToNextBreakPoint)
                {
                    for (int index = currentIndex; index < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count; index++)
                    {
                        if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[index].IsBreakPoint)
                        {
                            currentIndex = index;
                            break;
                        }
                    }
                }
            }

            return currentIndex;
        }

        /// <summary>
        /// Finds the first breakpoint at or after the statement that starts exactly at startByte,
        /// or returns -1. When there is no exact match, FindIndex gives -1, the scan is skipped
        /// and -1 is returned.
        /// </summary>
        private int FindScriptDebugStartIndex(int startByte)
        {
            int index = 0;
            ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
            // Attaching runs before the scan, as in the other methods that read IsBreakPoint.
            ScriptHandler.AttachBreakPointsToDebugCode(scriptDebugInfoCDC);
            index = scriptDebugInfoCDC.ScriptDebugCodeCDCList.FindIndex(scriptDebugCode => scriptDebugCode.StartByte == startByte);

            for (; index != -1 && index < scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count; index++)
            {
                if (scriptDebugInfoCDC.ScriptDebugCodeCDCList[index].IsBreakPoint)
                {
                    break;
                }
            }

            // A scan that runs past the end found no breakpoint, so -1 is returned instead of
            // Count.
            if (index >= scriptDebugInfoCDC.ScriptDebugCodeCDCList.Count)
            {
                index = -1;
            }

            return index;
        }

        /// <summary>
        /// Runs on the UI thread. It clears the old yellow statement, and also a pending earlier
        /// one when that entry is a breakpoint. It then highlights the entry at selectedIndex,
        /// records it as current, redraws the margin, and releases the click guard so the next
        /// Continue or Step Over is accepted.
        /// </summary>
        private void ExecuteToCurrentPosition(int selectedIndex)
        {
            ScriptDebugCodeCDC scriptDebugCodeCDC = null;
            ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];

            if (this.previousSelectedIndex != -1)
            {
                this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex]);
            }

            if (this.enforceTheDebugColorIndex != -1 && scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.enforceTheDebugColorIndex].IsBreakPoint)
            {
                this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.enforceTheDebugColorIndex]);
                this.enforceTheDebugColorIndex = -1;
            }

            scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList[selectedIndex];
            ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugCodeCDC.StartColumn, scriptDebugCodeCDC.SelectionLength, this.scriptDebuggerDialog.rxtScript,
                Color.Yellow, Color.Black);
            this.previousSelectedIndex = selectedIndex;

            ScriptHandler.Instance.DrawBreakPoints(this.scriptDebuggerDialog.rxtScript, this.scriptDebuggerDialog.pnlBreakPoint, scriptDebugInfoCDC,
                (scriptDebugInfoCDC.IsDebugEnabled || this.currentSelectedScriptID == this.currentDebugScriptID));

            this.isButtonClicked = false;
        }

        /// <summary>
        /// Ends a session in the UI. It clears the pending flags and highlights, unbolds all rows,
        /// and resets the debug ID, current index and pending index. It recolours the stopped
        /// script when its debug flag is off, disables the buttons, leaves debug mode and empties
        /// the monitor list.
        /// </summary>
        private void EndScriptDebug()
        {
            var oldDebugScriptID = -1;
            this.ResetSendDebuggerInfoServerSignal();

            if (this.currentDebugScriptID != -1)
            {
                ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
                if (this.previousSelectedIndex != -1)
                {
                    this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.previousSelectedIndex]);
                }

                if (this.enforceTheDebugColorIndex != -1 && scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.enforceTheDebugColorIndex].IsBreakPoint)
                {
                    this.RestoreTheColorToDefault(scriptDebugInfoCDC.ScriptDebugCodeCDCList[this.enforceTheDebugColorIndex]);
                }
            }

            foreach (DataGridViewRow row in this.scriptDebuggerDialog.dgvScriptDebugList.Rows)
            {
                this.SetTheFontOfDataGridRowByRowIndex(false, row.Index);
            }
            oldDebugScriptID = this.currentDebugScriptID;
            // The debug ID is cleared before the recolouring below. RefreshTheColorOfBreakInfo
            // skips the stopped script, and the disabled colour is chosen only once the script is
            // no longer the debugged one.
            this.currentDebugScriptID = -1;
            this.previousSelectedIndex = -1;
            this.enforceTheDebugColorIndex = -1;

            if (oldDebugScriptID != -1 && !ScriptHandler.Instance.ScriptDebugInfoDictionary[oldDebugScriptID].IsDebugEnabled)
            {
                this.RefreshTheColorOfBreakInfo(oldDebugScriptID);
            }

            this.isButtonClicked = false;
            this.SetEnablStatusOfDebugButtons(false);
            WNVMonitorManager.Instance.IsScriptDebugMode = false;
            this.RefreshDeviceAddressMonitor(null);
        }

        /// <summary>
        /// Removes the yellow highlight from one code entry. A non-breakpoint entry gets the text
        /// box back colour and its original colours, and then the last breakpoint entry starting
        /// before it is repainted. A breakpoint entry is repainted directly in the breakpoint
        /// colour. A null entry is ignored. currentDebugScriptID must be valid.
        /// </summary>
        private void RestoreTheColorToDefault(ScriptDebugCodeCDC scriptDebugCodeCDC)
        {
            ScriptDebugInfoCDC scriptDebugInfoCDC = ScriptHandler.Instance.ScriptDebugInfoDictionary[this.currentDebugScriptID];
            if (scriptDebugCodeCDC != null)
            {
                if (!scriptDebugCodeCDC.IsBreakPoint)
                {
                    ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugCodeCDC.StartColumn, scriptDebugCodeCDC.SelectionLength, this.scriptDebuggerDialog.rxtScript,
                 this.scriptDebuggerDialog.rxtScript.BackColor, Color.Black);
                    ScriptHandler.Instance.ResetOriginalColor(scriptDebugCodeCDC, this.scriptDebuggerDialog.rxtScript);
                    scriptDebugCodeCDC = scriptDebugInfoCDC.ScriptDebugCodeCDCList.FindLast(item => item.IsBreakPoint &&
                    item.StartColumn < scriptDebugCodeCDC.StartColumn);
                }

                if (scriptDebugCodeCDC != null)
                {
                    var breakPointColor = scriptDebugInfoCDC.IsDebugEnabled || this.currentSelectedScriptID == this.currentDebugScriptID
                  ? ScriptHandler.Instance.DebugEnableColor : ScriptHandler.Instance.DebugDisableColor;
                    ScriptHandler.Instance.ChangeTheColorOfSelection(scriptDebugCodeCDC.StartColumn, scriptDebugCodeCDC.SelectionLength, this.scriptDebuggerDialog.rxtScript,
                        breakPointColor, Color.White);
                }
            }
        }

        /// <summary>
        /// Clears all three command requests and parks the sender thread. Callers run it before
        /// setting a new request, so an old one is not sent with it.
        /// </summary>
        private void ResetSendDebuggerInfoServerSignal()
        {
            this.isScriptDebugEnd = false;
            this.isMoveToNextStep = false;
            this.isMoveToNextBreakPoint = false;
            this.isStopSendDebuggerInfoServerThread = true;
        }

        /// <summary>
        /// Counts scripts whose debug flag is on. When exactly 16 are enabled it shows an error box
        /// and returns true, and callers then refuse to enable another.
        /// </summary>
        private bool IsExceedDebugEnableMaxCount()
        {
            var isExceed = false;
            if(ScriptHandler.Instance.ScriptDebugInfoDictionary.Count(scriptDebugInfo => scriptDebugInfo.Value.IsDebugEnabled) == 16)
            {
                isExceed = true;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_DEBUG_ENABLE_COUNT_EXCEED_MAXIMUN_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isExceed;
        }

        /// <summary>
        /// Asks the user with an OK/Cancel box and returns true only when OK is chosen.
        /// </summary>
        private bool IsTerminateScriptDebuggerDialog()
        {
            bool isTerminateScriptDebug = false;

            if (DialogResult.OK == MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_DEBUGGER_TERMINATE_SCRIPT_DEBUG_50"),
                "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                isTerminateScriptDebug = true;
            }

            return isTerminateScriptDebug;
        }

        /// <summary>
        /// Delegate for marshalling ExecuteToCurrentPosition to the text box's UI thread through
        /// Control.Invoke.
        /// </summary>
        delegate void ExecuteInvokeCallBack(int selectedIndex);

        /// <summary>
        /// Delegate for marshalling EndScriptDebug to the UI thread when the worker receives an end
        /// message.
        /// </summary>
        delegate void EndScriptDebugInvokeCallBack();

        #endregion
    }
}
