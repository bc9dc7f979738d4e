/*
 * Drives the monitor toolbar. InitialMonitorCommonControls supplies the ribbon buttons and the
 * screen-number text box, and InitialMonitorCommonData supplies the screen lists; the handlers
 * read these fields, so both calls come first. Toggle handlers open or close the screen, batch and
 * custom monitor dialogs through WNVMonitorManager.Instance, while the navigation handlers write a
 * validated screen number into the text box. Code-made writes clear isChangedByTextBox so
 * TextBoxScreenNo_TextChangedHandler switches the shown screen and records it in a back/forward
 * history of at most 20 entries, whereas typed input is applied only on Enter or loss of focus.
 * HideAndDisableItemContainerMenu and RestoreItemContainerMenu save and restore the toolbar state
 * around the script debugger dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.DialogManager.Dialogs.MonitorDialog;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using DevComponents.DotNetBar;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WindOINV4.MonitorEventHandlers;

namespace WindOINV4.MonitorManager
{
    /// <summary>
    /// Instance gives a lazily created shared object, but the constructor is public, so further
    /// instances can exist, each with its own control references and history.
    /// </summary>
    public class MonitorControlHandler
    {
        /// <summary>
        /// Signature of the settings-button callback, which HideAndDisableItemContainerMenu invokes
        /// with false and RestoreItemContainerMenu with true.
        /// </summary>
        public delegate void EnableDisableSettingButton(bool enable);

        /// <summary>
        /// Signature of the simulator-button callback, invoked with false or true only when a
        /// simulator button was supplied.
        /// </summary>
        public delegate void EnableDisableWindLDRButton(bool enable);
        #region [ Field ]

        #region [ Form ]

        private static MonitorControlHandler instance;

        /// <summary>
        /// Localized screen title passed with each invalid-screen error message raised in this
        /// class.
        /// </summary>
        private string monitorScreenTitle = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");

        /// <summary>
        /// Set by the Back and Forward handlers so the next EnableBackForwardButton call only
        /// refreshes button states instead of recording the shown screen again; that call clears
        /// it.
        /// </summary>
        private bool isNotNeedAdded;
        /// <summary>
        /// False marks the next text box change as made by code, so
        /// TextBoxScreenNo_TextChangedHandler switches the screen; that handler sets it back to
        /// true, and KeyDown sets it true, so typing alone switches nothing.
        /// </summary>
        private bool isChangedByTextBox = true;
        /// <summary>
        /// Position of the shown screen within displayedScreenList.
        /// </summary>
        private int displayedScreenIndex;
        /// <summary>
        /// Back/forward history of shown screen numbers, oldest first, capped at 20 by
        /// EnableBackForwardButton.
        /// </summary>
        private List<uint> displayedScreenList;

        private Form ownerForm;
        private ButtonItem screenButton;
        private ButtonItem batchButton;
        private ButtonItem customButton;
        private TextBoxItem textBoxScreenNo;
        private ButtonItem backButton;
        private ButtonItem forwardButton;

        // Move screen buttons
        private ButtonItem firstButton;
        private ButtonItem lastButton;
        private ButtonItem previousButton;
        private ButtonItem nextButton;

        // Simulator buttons
        private ButtonItem simulatorLDRButton;

        /// <summary>
        /// Screen numbers used for validation and navigation; First and Last take its ends, and
        /// Previous and Next step through its order rather than by numeric value.
        /// </summary>
        private List<int> realTimeBaseScreenNoList;

        /// <summary>
        /// Set when PreProcessOfScreenNoTextChange shows an error; the next UpdateTextBoxScreenNo
        /// call then skips processing once and clears it.
        /// </summary>
        private bool isErrorMessageShown;

        /// <summary>
        /// Last screen number confirmed in baseScreenList or pushed in by ChangeTextBoxScreenNo;
        /// when above zero, PreProcessOfScreenNoTextChange substitutes it for rejected input.
        /// </summary>
        int screenNumberInHMI;

        /// <summary>
        /// Screen objects searched by Number to find the screen to show; this list also drives the
        /// text box state in EnableTextBoxScreenNo and the First/Previous and Next/Last states in
        /// the EnableButton methods.
        /// </summary>
        private List<IScreen> baseScreenList;

        /// <summary>
        /// True from the text box gaining focus until it loses focus or Enter is pressed; losing
        /// focus applies the typed number only while this is set.
        /// </summary>
        bool isGotFocus = false;

        /// <summary>
        /// Checked states saved by the Hide methods, so RestoreItemContainerMenu reopens only the
        /// monitors that were open.
        /// </summary>
        bool isButtonBatchChecked;
        bool isButtonCustomChecked;
        bool isButtonScreenChecked;

        /// <summary>
        /// Back/Forward enabled states saved by HideAndDisableItemContainerMenu and put back by
        /// RestoreItemContainerMenu.
        /// </summary>
        bool isBackButtonEnable;
        bool isForwardButtonEnable;

        /// <summary>
        /// The settings callback is invoked unconditionally by the hide and restore methods, so it
        /// must be assigned first; invoking a null delegate throws NullReferenceException.
        /// </summary>
        public EnableDisableSettingButton EnableDisableSettingButtonCallBack;
        public EnableDisableWindLDRButton EnableDisableWindLDRButtonCallBack;
        #endregion

        #region [ Constants for NV to unterstand the caller. ]
        /// <summary>
        /// Localized data type labels; they hold string.Empty until the constructor loads them from
        /// the resource manager.
        /// </summary>
        public string TypeEUROPEAN = string.Empty;
        public string TypeJAPANESE = string.Empty;
        public string TypeCHINESE = string.Empty;
        public string TypeTAIWANESE = string.Empty;
        public string TypeKOREAN = string.Empty;
        public string TypeCENTRAL_EUROPEAN = string.Empty;
        public string TypeBALTIC = string.Empty;
        public string TypeCYRILLIC = string.Empty;
        #endregion
        #endregion

        #region [ Property ]
        public bool IsChangedByTextBox
        {
            get { return this.isChangedByTextBox; }
            set { this.isChangedByTextBox = value; }
        }

        /// <summary>
        /// Returns the list object itself, so a caller that edits it changes what validation and
        /// navigation see.
        /// </summary>
        public List<int> RealTimeBaseScreenNoList
        {
            get { return this.realTimeBaseScreenNoList; }
            set { this.realTimeBaseScreenNoList = value; }
        }

        public List<uint> DisplayedScreenList
        {
            get { return this.displayedScreenList; }
            set { this.displayedScreenList = value; }
        }

        /// <summary>
        /// Creates the shared handler on first access and returns the same object afterwards.
        /// </summary>
        public static MonitorControlHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MonitorControlHandler();
                }

                return instance;
            }
        }
        #endregion

        #region [ Constructor ]

        public MonitorControlHandler()
        {
            this.TypeEUROPEAN = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_EUROPEAN_50");
            this.TypeJAPANESE = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_JAPANESE_50");
            this.TypeCHINESE = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_CHINESE_50");
            this.TypeTAIWANESE = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_TAIWANESE_50");
            this.TypeKOREAN = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_KOREAN_50");
            this.TypeCENTRAL_EUROPEAN = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_CENTRAL_EUROPEAN_50");
            this.TypeBALTIC = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_BALTIC_50");
            this.TypeCYRILLIC = XMLResourceManager.Default.GetMLString("WNV_MONITOR_LIST_COLUMN_DATATYPE_CYRILLIC_50");
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Stores the toolbar controls for later use by the handlers; simulatorLDR may be null,
        /// which only suppresses the simulator-button callback.
        /// </summary>
        public void InitialMonitorCommonControls(Form owner,
                                                ButtonItem onlineScreen,
                                                ButtonItem onlineBatch,
                                                ButtonItem onlineCustom,
                                                ButtonItem forward,
                                                ButtonItem back,
                                                ButtonItem first,
                                                ButtonItem last,
                                                ButtonItem previous,
                                                ButtonItem next,
                                                TextBoxItem textScreenNo,
                                                ButtonItem simulatorLDR)
        {
            this.ownerForm = owner;
            this.screenButton = onlineScreen;
            this.batchButton = onlineBatch;
            this.customButton = onlineCustom;
            this.forwardButton = forward;
            this.backButton = back;
            this.firstButton = first;
            this.lastButton = last;
            this.previousButton = previous;
            this.nextButton = next;
            this.textBoxScreenNo = textScreenNo;
            this.simulatorLDRButton = simulatorLDR;
        }

        /// <summary>
        /// Keeps references to the caller's lists, not copies, so later changes by the caller show
        /// up here; the history starts empty, with room for 20 entries before it grows.
        /// </summary>
        public void InitialMonitorCommonData(ref List<int> realTimeScreenNoList, ref List<IScreen> baseScreens)
        {
            this.realTimeBaseScreenNoList = realTimeScreenNoList;
            this.baseScreenList = baseScreens;
            this.displayedScreenList = new List<uint>(20);
        }

        /// <summary>
        /// Toggles the screen monitor: an open monitor has its dialogs closed and its flag cleared;
        /// otherwise StartScreenMonitor opens it. RestoreItemContainerMenu clears the flag first to
        /// force the opening branch.
        /// </summary>
        public void ButtonScreen_Handler()
        {
            if (WNVMonitorManager.Instance.IsScreenMonitorOpened)
            {
                WNVMonitorManager.Instance.CloseScreenMonitorDialogs();

                WNVMonitorManager.Instance.IsScreenMonitorOpened = false;
            }
            else
            {
                StartScreenMonitor();
            }
        }

        /// <summary>
        /// Marks the base screen device as changed and the monitor as open. It creates a dialog
        /// handler only when an active base screen exists and clears the handler otherwise; the
        /// Screen button is checked in both cases.
        /// </summary>
        public void StartScreenMonitor()
        {
            WNVMonitorManager.Instance.IsBaseScreenDeviceChanged = true;
            WNVMonitorManager.Instance.IsMonitorBaseScreen = true;

            // Default Monitor 변경
            WNVMonitorManager.Instance.IsScreenMonitorOpened = true;

            if (WNVMonitorManager.Instance.ActiveBaseScreenInfo != null)
            {
                // ScreenMonitorDialogHandler를 생성
                var screenMonitorDialogHandler =
                    new ScreenMonitorDialogHandler(
                        WNVMonitorManager.Instance.ActiveBaseScreenInfo,
                        WNVMonitorManager.Instance.ActiveBaseScreenDeviceData,
                        this.ownerForm);

                WNVMonitorManager.Instance.BaseScreenDialogHandler = screenMonitorDialogHandler;
            }
            else
            {
                WNVMonitorManager.Instance.BaseScreenDialogHandler = null;
            }

            // Display Monitor 체크 상태 변경
            this.screenButton.Checked = true;
        }

        /// <summary>
        /// Toggles the batch monitor by the manager's IsUseBatchMonitor flag; this method itself
        /// does not uncheck batchButton when closing.
        /// </summary>
        public void ButtonBatch_Handler()
        {
            if (WNVMonitorManager.Instance.IsUseBatchMonitor)
            {
                WNVMonitorManager.Instance.BatchMonitorDialogHandler.CloseBatchMonitorDialog();
            }
            else
            {
                StartBatchMonitor();
            }
        }

        /// <summary>
        /// Batch Monitor 창을 진행한다.
        /// </summary>
        public void StartBatchMonitor()
        {
            WNVMonitorManager.Instance.BatchMonitorDialogHandler.OpenBatchMonitorDialog(this.ownerForm);

            this.batchButton.Checked = true;
        }

        /// <summary>
        /// Both script debugger calls forward to the manager's handler; initialisation passes
        /// ownerForm as the dialog owner.
        /// </summary>
        public void InitScriptDebuggerDialog()
        {
            WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.InitScriptDebuggerDialog(this.ownerForm);
        }

        public void ShowScriptDebuggerDialog()
        {
            WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.ShowScriptDebuggerDialog();
        }

        /// <summary>
        /// Same toggle pattern for the custom monitor, keyed on IsUseCustomMonitor.
        /// </summary>
        public void ButtonCustom_Handler()
        {
            if (WNVMonitorManager.Instance.IsUseCustomMonitor)
            {
                WNVMonitorManager.Instance.CustomMonitorDialogHandler.CloseCustomMonitorDialog();
            }
            else
            {
                StartCustomMonitor();
            }
        }

        public void StartCustomMonitor()
        {
            WNVMonitorManager.Instance.CustomMonitorDialogHandler.OpenCustomMonitorDialog(this.ownerForm);

            this.customButton.Checked = true;
        }

        /// <summary>
        /// Steps back one history entry without recording it again: isNotNeedAdded stops
        /// EnableBackForwardButton from appending, and isChangedByTextBox false lets the change
        /// handler switch the screen. Example: history [3, 5, 8] at index 2 moves to index 1 and
        /// shows 5; reaching index 0 disables Back.
        /// </summary>
        public void ButtonBack_Handler()
        {
            this.isChangedByTextBox = false;
            this.isNotNeedAdded = true;
            this.displayedScreenIndex--;
            // The history entry is validated like typed input, so a number no longer in the
            // real-time list is replaced by the fallback or cleared.
            this.textBoxScreenNo.Text = PreProcessOfScreenNoTextChange(this.displayedScreenList[this.displayedScreenIndex].ToString());

            if (this.displayedScreenIndex == 0)
            {
                this.backButton.Enabled = false;
            }
        }

        /// <summary>
        /// Forward counterpart of ButtonBack_Handler; it disables Forward on reaching the newest
        /// entry.
        /// </summary>
        public void ButtonForward_Handler()
        {
            this.isChangedByTextBox = false;
            this.isNotNeedAdded = true;
            this.displayedScreenIndex++;
            this.textBoxScreenNo.Text = PreProcessOfScreenNoTextChange(this.displayedScreenList[this.displayedScreenIndex].ToString());

            if (this.displayedScreenIndex == this.displayedScreenList.Count - 1)
            {
                this.forwardButton.Enabled = false;
            }
        }

        /// <summary>
        /// Validates a screen number against realTimeBaseScreenNoList and returns the text to show;
        /// with one or no real-time screens it returns empty. A number that fails to parse or is
        /// absent raises an error, and the result falls back to screenNumberInHMI when that is
        /// above zero, while a valid number comes back normalized. Example with list [1, 2, 5] and
        /// screenNumberInHMI 2: "05" returns "5", and "7" shows an error and returns "2"; with
        /// screenNumberInHMI 0, "7" returns empty.
        /// </summary>
        public string PreProcessOfScreenNoTextChange(string screenNo)
        {
            string tempScreenNo = string.Empty;

            if (this.realTimeBaseScreenNoList.Count > 1)
            {
                if (!string.IsNullOrEmpty(screenNo))
                {
                    tempScreenNo = screenNo;

                    int checkedScreenNo;

                    if (!int.TryParse(tempScreenNo, out checkedScreenNo) || !this.realTimeBaseScreenNoList.Contains(checkedScreenNo))
                    {
                        this.isErrorMessageShown = true;

                        WNVMonitorManager.Instance.MakeErrorMessageForScreenUnexistInNV4(tempScreenNo, this.monitorScreenTitle);

                        tempScreenNo = string.Empty;
                    }
                    else
                    {
                        tempScreenNo = checkedScreenNo.ToString();
                    }
                }

                // Fallback for empty or rejected input; a second error appears only when the
                // fallback number differs from the input and is also missing from the list.
                if (string.IsNullOrEmpty(tempScreenNo) && this.screenNumberInHMI > 0)
                {
                    tempScreenNo = this.screenNumberInHMI.ToString();

                    if (!screenNo.Equals(tempScreenNo) && !this.realTimeBaseScreenNoList.Contains(this.screenNumberInHMI))
                    {
                        this.isErrorMessageShown = true;

                        WNVMonitorManager.Instance.MakeErrorMessageForScreenUnexistInNV4(tempScreenNo, this.monitorScreenTitle);
                    }
                }
            }

            return tempScreenNo;
        }

        public void ButtonFirst_Handler()
        {
            this.isChangedByTextBox = false;

            // Shows the first real-time screen, validated like any other entry.
            this.textBoxScreenNo.Text = PreProcessOfScreenNoTextChange(this.realTimeBaseScreenNoList[0].ToString());
        }

        public void ButtonLast_Handler()
        {
            this.isChangedByTextBox = false;

            // Shows the last real-time screen, validated like any other entry.
            this.textBoxScreenNo.Text = PreProcessOfScreenNoTextChange(this.realTimeBaseScreenNoList[this.realTimeBaseScreenNoList.Count - 1].ToString());
        }

        public void ButtonPrevious_Handler()
        {
            this.MoveMonitorScreen(true);
        }

        public void ButtonNext_Handler()
        {
            this.MoveMonitorScreen(false);
        }

        /// <summary>
        /// Moves one step through realTimeBaseScreenNoList from the number in the text box, by list
        /// position. DefineScreenExist enables Previous and Next only when the shown number is
        /// listed and not already at that end. Example: list [1, 4, 9] showing 4 gives 1 for
        /// previous and 9 for next.
        /// </summary>
        private void MoveMonitorScreen(bool isPrevious)
        {
            int inputScreenNo = Convert.ToInt32(this.textBoxScreenNo.Text);

            int index = this.realTimeBaseScreenNoList.IndexOf(inputScreenNo);

            this.isChangedByTextBox = false;

            index = (isPrevious == true) ? (index - 1) : (index + 1);

            this.textBoxScreenNo.Text = PreProcessOfScreenNoTextChange(this.realTimeBaseScreenNoList[index].ToString());
        }

        /// <summary>
        /// DefineScreenExist runs first on every change, so button states refresh even for typed
        /// text; only a code-made change to a listed number goes on to switch the screen and record
        /// history. The flag is then reset to true, so the next change counts as typed unless code
        /// clears it again.
        /// </summary>
        public void TextBoxScreenNo_TextChangedHandler()
        {
            if (DefineScreenExist() && (this.isChangedByTextBox == false))
            {
                this.DefineScreenExistInHMI(Int32.Parse(this.textBoxScreenNo.Text));

                this.EnableBackForwardButton();
            }

            this.isChangedByTextBox = true;

            // The text box is editable only when there is more than one real-time screen to choose
            // from.
            if (this.realTimeBaseScreenNoList.Count > 1)
            {
                this.textBoxScreenNo.Enabled = true;
            }
            else
            {
                this.textBoxScreenNo.Enabled = false;
            }

            //hide item container menu
            if (WNVMonitorManager.Instance.ScriptDebuggerDialogHandler.IsScriptDebuggerDialogVisible())
            {
                // While the script debugger dialog is visible, the toolbar is hidden and disabled
                // again, which also disables the text box that was enabled just above.
                Instance.HideAndDisableItemContainerMenu();
            }
        }

        /// <summary>
        /// Recomputes First/Previous/Next/Last from the text box. All four start disabled; First
        /// and Last come on with two or more real-time screens; Previous or Next come on only when
        /// the shown number is listed and not at that end. It returns true only for a listed
        /// number, and with one or no screens it disables Back and Forward as well. Example: list
        /// [1, 4, 9] showing 1 enables only Next and Last.
        /// </summary>
        public bool DefineScreenExist()
        {
            bool isExistScreen = false;

            this.previousButton.Enabled = false;
            this.firstButton.Enabled = false;
            this.nextButton.Enabled = false;
            this.lastButton.Enabled = false;

            if (this.realTimeBaseScreenNoList.Count > 1)
            {
                this.firstButton.Enabled = true;
                this.lastButton.Enabled = true;

                if (!string.IsNullOrEmpty(this.textBoxScreenNo.Text))
                {
                    int screenno = 0;
                    // Unparsable text leaves screenno at 0, which then counts only if 0 is in the
                    // list.
                    int.TryParse(this.textBoxScreenNo.Text, out screenno);
                    if (this.realTimeBaseScreenNoList.Contains(screenno))
                    {
                        if (screenno == this.realTimeBaseScreenNoList[0])
                        {
                            this.firstButton.Enabled = false;
                            this.nextButton.Enabled = true;
                        }
                        else if (screenno == this.realTimeBaseScreenNoList[this.realTimeBaseScreenNoList.Count - 1])
                        {
                            this.previousButton.Enabled = true;
                            this.lastButton.Enabled = false;
                        }
                        else
                        {
                            this.previousButton.Enabled = true;
                            this.nextButton.Enabled = true;
                        }

                        isExistScreen = true;
                    }
                }

            }
            else
            {
                this.backButton.Enabled = false;
                this.forwardButton.Enabled = false;
            }

            return isExistScreen;
        }

        /// <summary>
        /// Looks the number up by Number in baseScreenList. On a match it hands that screen to the
        /// manager with IsBaseScreenChangedByPC set and records it as screenNumberInHMI; otherwise
        /// it reports the text box content as missing.
        /// </summary>
        private void DefineScreenExistInHMI(int inputScreenNo)
        {
            IScreen existScreen = this.baseScreenList.Where(screen => screen.Number == inputScreenNo).FirstOrDefault();

            if (existScreen != null)
            {
                WNVMonitorManager.Instance.ChangedScreen = existScreen;
                WNVMonitorManager.Instance.IsBaseScreenChangedByPC = true;
                this.screenNumberInHMI = inputScreenNo;
            }
            else
            {
                WNVMonitorManager.Instance.MakeErrorMessageForScreenUnexistInHMI(this.textBoxScreenNo.Text, this.monitorScreenTitle);
            }
        }

        /// <summary>
        /// Records the shown screen like browser history, unless the Back/Forward flag is set.
        /// Entries after the current position are dropped, the number is appended when it differs
        /// from the newest entry, the oldest entry is removed past 20, and the position moves to
        /// the end. Buttons are then set from the position, but only when the history holds more
        /// than one entry. Example: [3, 5, 8] at index 0 showing 9 becomes [3, 9] at index 1, which
        /// enables Back and disables Forward.
        /// </summary>
        public void EnableBackForwardButton()
        {
            if (this.isNotNeedAdded)
            {
                this.isNotNeedAdded = false;
            }
            else
            {
                int count = this.displayedScreenList.Count;

                if (count > 0 && this.displayedScreenIndex != count - 1)
                {
                    int startIndex = this.displayedScreenIndex + 1;

                    this.displayedScreenList.RemoveRange(startIndex, count - startIndex);
                }

                if (!string.IsNullOrEmpty(this.textBoxScreenNo.Text))
                {
                    uint shownScreenNo = Convert.ToUInt32(this.textBoxScreenNo.Text);

                    if (this.displayedScreenList.Count == 0 || this.displayedScreenList[this.displayedScreenList.Count - 1] != shownScreenNo)
                    {
                        this.displayedScreenList.Add(shownScreenNo);
                    }
                }

                if (this.displayedScreenList.Count > 20)
                {
                    this.displayedScreenList.RemoveAt(0);
                }

                this.displayedScreenIndex = this.displayedScreenList.Count - 1;
            }

            if (this.displayedScreenList.Count > 1)
            {
                if (this.displayedScreenIndex == this.displayedScreenList.Count - 1)
                {
                    this.forwardButton.Enabled = false;
                }
                else
                {
                    this.forwardButton.Enabled = true;
                }

                if (this.displayedScreenIndex == 0)
                {
                    this.backButton.Enabled = false;
                }
                else
                {
                    this.backButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Applies typed input on losing focus only if focus had been gained and Enter has not
        /// already consumed it.
        /// </summary>
        public void TextBoxScreenNo_LostFocusHandler()
        {
            if (this.isGotFocus)
            {
                this.UpdateTextBoxScreenNo();
            }

            this.isGotFocus = false;
        }

        public void TextBoxScreenNo_GotFocusHandler()
        {
            isGotFocus = true;
        }

        /// <summary>
        /// Applies the text box content, but skips once if an error was shown earlier by another
        /// caller. A valid number equal to the text switches the screen and records history here
        /// directly. A normalized or fallback number is written with isChangedByTextBox false, so
        /// the change handler switches to it. An empty result clears the box without clearing
        /// isChangedByTextBox.
        /// </summary>
        private void UpdateTextBoxScreenNo()
        {
            if (!this.isErrorMessageShown)
            {
                string processedTextBoxScreenNo = this.PreProcessOfScreenNoTextChange(this.textBoxScreenNo.Text);

                if (!string.IsNullOrEmpty(processedTextBoxScreenNo))
                {
                    if (this.textBoxScreenNo.Text == processedTextBoxScreenNo)
                    {
                        this.DefineScreenExistInHMI(Int32.Parse(this.textBoxScreenNo.Text));

                        this.EnableBackForwardButton();
                    }
                    else
                    {
                        this.isChangedByTextBox = false;

                        this.textBoxScreenNo.Text = processedTextBoxScreenNo;
                    }
                }
                else
                {
                    this.textBoxScreenNo.Text = processedTextBoxScreenNo;
                }
            }

            // Cleared on every path, including errors raised by the preprocessing above, so only
            // errors from other callers cause the next call to be skipped.
            this.isErrorMessageShown = false;
        }

        /// <summary>
        /// Any key marks later changes as typed. Enter clears isGotFocus before releasing focus, so
        /// if the lost-focus handler runs it does not apply the input a second time; the input is
        /// then applied here.
        /// </summary>
        public void TextBoxScreenNo_KeyDownHandler(KeyEventArgs e)
        {
            this.isChangedByTextBox = true;

            //enter key excute when keyEventArgs 'enter'
            if (e.KeyCode == Keys.Return)
            {
                this.isGotFocus = false;

                this.textBoxScreenNo.ReleaseFocus();

                this.UpdateTextBoxScreenNo();
            }
        }

        /// <summary>
        /// Shows a screen number supplied from outside. It is stored as screenNumberInHMI before
        /// validation, so a positive number is its own fallback: 7, when absent from [1, 2, 5],
        /// shows one error yet is still shown. isChangedByTextBox false lets the change handler
        /// switch to it.
        /// </summary>
        public void ChangeTextBoxScreenNo(uint screenNo)
        {
            this.isChangedByTextBox = false;

            this.screenNumberInHMI = (int)screenNo;

            this.textBoxScreenNo.Text = this.PreProcessOfScreenNoTextChange(screenNo.ToString());
        }

        /// <summary>
        /// Restarts the history with the current text box number as its only entry, or empty when
        /// the box is empty; Back/Forward states are not touched here.
        /// </summary>
        public void InitializeDisplayedScreenList()
        {
            this.displayedScreenList = new List<uint>();

            this.displayedScreenIndex = 0;

            if (this.textBoxScreenNo.Text != string.Empty)
            {
                this.displayedScreenList.Add(Convert.ToUInt32(this.textBoxScreenNo.Text));
            }
        }

        /// <summary>
        /// Clears the box and leaves it editable unless exactly one base screen exists.
        /// </summary>
        public void EnableTextBoxScreenNo()
        {
            this.textBoxScreenNo.Text = string.Empty;

            if (this.baseScreenList.Count == 1)
            {
                this.textBoxScreenNo.Enabled = false;

                return;
            }

            this.textBoxScreenNo.Enabled = true;
        }

        /// <summary>
        /// Sets First and Previous by comparing defaultScreenNo with baseScreenList order. An empty
        /// box enables First only, and only with two or more screens; the first base screen, or a
        /// single screen, disables both; anything else enables both. Example: screens numbered [1,
        /// 3, 6] with defaultScreenNo 3 enable both.
        /// </summary>
        public void EnableButtonFirstPreviousScreen(int defaultScreenNo)
        {
            if (string.IsNullOrEmpty(this.textBoxScreenNo.Text))
            {
                this.firstButton.Enabled = (this.baseScreenList.Count > 1);

                this.previousButton.Enabled = false;
            }
            else if (defaultScreenNo == this.baseScreenList[0].Number || this.baseScreenList.Count == 1)
            {
                this.firstButton.Enabled = false;

                this.previousButton.Enabled = false;
            }
            else
            {
                this.firstButton.Enabled = true;

                this.previousButton.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of EnableButtonFirstPreviousScreen for Next and Last, compared with the last base
        /// screen.
        /// </summary>
        public void EnableButtonNextLastScreen(int defaultScreenNo)
        {
            if (string.IsNullOrEmpty(this.textBoxScreenNo.Text))
            {
                this.lastButton.Enabled = (this.baseScreenList.Count > 1);

                this.nextButton.Enabled = false;
            }
            else if (defaultScreenNo == this.baseScreenList[this.baseScreenList.Count - 1].Number || this.baseScreenList.Count == 1)
            {
                this.lastButton.Enabled = false;

                this.nextButton.Enabled = false;
            }
            else
            {
                this.lastButton.Enabled = true;

                this.nextButton.Enabled = true;
            }
        }

        #region hide & display Item

        //when open script debuger dialog.
        private void HideCustomMonitor()
        {
            // Saves the Checked state for RestoreItemContainerMenu; a checked monitor is closed
            // through its toggle handler.
            this.isButtonCustomChecked = this.customButton.Checked;

            if (this.isButtonCustomChecked)
            {
                this.ButtonCustom_Handler();
            }
        }

        //when open script debuger dialog.
        private void HideBatchMonitor()
        {
            this.isButtonBatchChecked = this.batchButton.Checked;

            if (this.isButtonBatchChecked)
            {
                this.ButtonBatch_Handler();
            }
        }

        //when open script debuger dialog.
        private void HideButtonScreen()
        {
            // For the screen monitor, the toggle handler closes only when the manager reports it
            // open.
            this.isButtonScreenChecked = this.screenButton.Checked;

            if (this.isButtonScreenChecked)
            {
                this.ButtonScreen_Handler();
            }
        }

        //when open script debuger dialog.
        public void HideAndDisableItemContainerMenu()
        {
            // Closes open monitors first while saving which were open, then disables the stored
            // controls; Back/Forward states are saved before being disabled so they can be
            // restored exactly.
            this.HideButtonScreen();

            this.HideBatchMonitor();

            this.HideCustomMonitor();

            this.screenButton.Enabled = false;
            this.batchButton.Enabled = false;
            this.customButton.Enabled = false;
            this.textBoxScreenNo.Enabled = false;

            this.isBackButtonEnable = this.backButton.Enabled;
            this.backButton.Enabled = false;

            this.isForwardButtonEnable = this.forwardButton.Enabled;
            this.forwardButton.Enabled = false;

            // Move screen buttons
            this.firstButton.Enabled = false;
            this.lastButton.Enabled = false;
            this.previousButton.Enabled = false;
            this.nextButton.Enabled = false;

            //Simulator buttons
            if (this.simulatorLDRButton != null)
            {
                // The simulator-button callback is called only when a simulator button was
                // supplied; the settings callback below is always called.
                this.EnableDisableWindLDRButtonCallBack(false);
            }

            this.EnableDisableSettingButtonCallBack(false);
        }

        //when close scipt debuger dialog.
        public void RestoreItemContainerMenu()
        {
            // Reopens saved monitors by first setting the manager's open flag to false, which
            // forces each toggle handler into its opening branch.
            if (this.isButtonScreenChecked)
            {
                WNVMonitorManager.Instance.IsScreenMonitorOpened = !this.isButtonScreenChecked;

                this.ButtonScreen_Handler();
            }

            this.customButton.Enabled = true;

            if (this.isButtonCustomChecked)
            {
                WNVMonitorManager.Instance.IsUseCustomMonitor = !this.isButtonCustomChecked;

                this.ButtonCustom_Handler();
            }

            this.batchButton.Enabled = true;

            if (this.isButtonBatchChecked)
            {
                WNVMonitorManager.Instance.IsUseBatchMonitor = !this.isButtonBatchChecked;

                this.ButtonBatch_Handler();
            }

            this.screenButton.Enabled = true;

            // Re-derives First/Previous/Next/Last and the text box state from the current text;
            // the saved Back/Forward states are applied after it because it can disable both.
            this.TextBoxScreenNo_TextChangedHandler();

            this.backButton.Enabled = this.isBackButtonEnable;
            this.forwardButton.Enabled = this.isForwardButtonEnable;

            if (this.simulatorLDRButton != null)
            {
                EnableDisableWindLDRButtonCallBack(true);
            }

            EnableDisableSettingButtonCallBack(true);
        }

        #endregion

        #region [ Warning Dialog for Windows7+64bit ]

        /// <summary>
        /// Shows the warning modally over the given form, which may differ from the stored
        /// ownerForm, only while that form is visible and the configuration value read from file is
        /// not 1; the using block disposes the dialog on return.
        /// </summary>
        public void ShowMonitorMax64DeviceWarningDialog(Form ownerForm)
        {
            if (ownerForm.Visible == true)
            {
                if (ConfigurationDataBase.Default.GetMonitor64DeviceWarningValueFromFile() != 1)
                {
                    using (var warningDialog = new MonitorWarnningDialog())
                    {
                        warningDialog.ShowDialog(ownerForm);
                    }
                }
            }
        }

        #endregion [ Warning Dialog for Windows7+64bit ]

        #endregion
    }
}
