/*
 * Runs a modal picker in which the user assigns a key code to a KeyButtonCDC, choosing from
 * several pages of buttons grouped by kind. Construction does three things: it creates the dialog
 * through DialogFactory, it wires the radio buttons, each page's Load and Paint handlers and each
 * listed key button, and then it blocks in ShowDialog until the dialog closes. When the dialog
 * loads, the incoming KeyCode decides which radio is checked and which page is visible. Each
 * page's Load handler turns that code into SelectedButtonID by searching KeyCodes, and the Paint
 * handlers use it to check the matching button. A key button click writes its code and text back
 * into the KeyButtonCDC and closes the dialog, while Cancel only sets IsCancelButtonClicked;
 * callers read both after the constructor returns.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.KeyBrowserDataClasses;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindOINV3.Common.Enums;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Class which handles events of Key Browser Dialog
    /// </summary>
    class KeyBrowserDlgHandler
    {
        #region Members, Properties, Constructor
        /// <summary>
        /// KeyButtonCDC which represents KeyButtonTVC
        /// </summary>
        private KeyButtonCDC keyButtonCDC;

        /// <summary>
        /// KeyBrowserDialog which represents KeyBrowserDlg
        /// </summary>
        private KeyBrowserDialog keyBrowserDialog;

        /// <summary>
        ///  Property for KeyBrowserDialog
        /// </summary>
        public KeyBrowserDialog KeyBrowserDialog
        {
            // Returns the dialog created in Init. The constructor does not return until ShowDialog
            // has ended, so a caller that reads this after construction gets a dialog that is
            // already closed.
            get
            {
                return keyBrowserDialog;
            }
            // Assigning a new dialog does not move the event subscriptions, which stay on the
            // instance created in Init. The handlers use this property and the keyBrowserDialog
            // field interchangeably, so both must keep referring to the same instance while the
            // dialog is open.
            set
            {
                keyBrowserDialog = value;
            }
        }

        /// <summary>
        /// Property for selected button ID
        /// </summary>
        public int SelectedButtonID
        {
            // Holds the numeric suffix of the key button that matches the current key code, or -1
            // when nothing is selected. The Paint handlers compare it with each button's parsed
            // suffix to decide which button to check.
            get
            {
                return selectedButtonID;
            }
            // Set by the page Load handlers from the incoming KeyCode and by OnAnyButtonClick from
            // the clicked button's name. No range check is made, so any int is stored as given; a
            // value that matches no button simply leaves every button unchecked.
            set
            {
                selectedButtonID = value;
            }
        }


        /// <summary>
        /// Property for KeyButtonCDC
        /// </summary>
        public KeyButtonCDC KeyButtonCDC
        {
            // This object is both the input and the output of the dialog. Its KeyCode picks the
            // starting page and the selected button, and OnAnyButtonClick overwrites its KeyCode
            // and KeyLabel with the chosen key.
            get
            {
                return keyButtonCDC;
            }
            // Assigning after construction has no effect on what the user saw, because the
            // constructor runs the whole modal dialog before it returns.
            set
            {
                keyButtonCDC = value;
            }
        }

        /// <summary>
        /// Represents ID of key button which is selected
        /// </summary>
        private int selectedButtonID = -1;

        /// <summary>
        /// Represents cancel button is clicked 
        /// </summary>
        private bool isCancelButtonClicked;

        /// <summary>
        /// Represents cancel button is clicked 
        /// </summary>
        public bool IsCancelButtonClicked
        {
            // Within this class only btnCancel_Click sets it to true, and nothing here resets it.
            // After a key button click it stays false, so a caller can tell a cancelled browse
            // from a selection once the constructor returns.
            get
            {
                return isCancelButtonClicked;
            }
            // Setting it from outside does not close the dialog or change keyButtonCDC; it is only
            // a flag read after ShowDialog ends.
            set
            {
                isCancelButtonClicked = value;
            }
        }
        /// <summary>
        /// Represent Constructor, all the member variables are initialized in constructor
        /// </summary>
        /// <param name="KeyBtnCDC"></param>
        public KeyBrowserDlgHandler(KeyButtonCDC KeyBtnCDC)
        {
            // The field has to be set before Init runs. Init ends in ShowDialog, and the Load
            // handlers read keyButtonCDC.KeyCode and KeyLabel while the dialog opens, so a null
            // here would make those handlers fail.
            keyButtonCDC = KeyBtnCDC;
            // Init blocks until the dialog closes. By the time the constructor returns, the user
            // has either picked a key or cancelled, and keyButtonCDC already holds the result.
            Init();
        }
        #endregion


        #region Methods

        /// <summary>
        /// Initializes members, creates dialog and shows.
        /// </summary>
        public void Init()
        {
            // The factory is stateful, so DialogType must be set before CreateDialog is called.
            // The result is then cast to KeyBrowserDialog; if the factory returned any other type,
            // the cast would throw InvalidCastException.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.KeyBrowserDialog;
            keyBrowserDialog = (KeyBrowserDialog)DialogFactory.Default.CreateDialog();
            // Strings are updated before any handler is attached or the dialog is shown, so the
            // first display already carries them. The keypad page's button texts are rewritten
            // again by SetKeyStates on every paint.
            MultiLanguage.Default.UpdateStrings(keyBrowserDialog);
            // This subscription and the page subscriptions below must come before ShowDialog.
            // ShowDialog raises the dialog's Load event and the first paints, and handlers
            // attached after it would miss them.
            SubscribeEvents();
            // Copy-files visibility and the radio layout are set once, before the dialog is shown,
            // so the first layout already reflects the current OI type. They are not recalculated
            // while the dialog is open.
            EnableDisableCopyFiles();
            AdjustRadioControls();
            SubscribeKeypadEvents();
            SubscribeDataTransferEvents();
            SubscribeAlarmDisplayEvents();
            SubscribeMultimediaEvents();
            SubscribeDataLogDisplayEvents();
            SubscribePasswordInputEvents();
            SubscribeLineChartAutoScrollEvents();

            // ShowDialog is modal and does not return until the dialog closes, whether through
            // OnAnyButtonClick, btnCancel_Click or any other close. Init therefore blocks its
            // caller, the constructor.
            keyBrowserDialog.ShowDialog();
        }

        #region Events Subscription

        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribeEvents()
        {
            // The Load handler chooses the starting page from the incoming key code. The radio
            // Click handlers below run only when a radio is clicked, and Load does not call them;
            // it sets Checked and page visibility itself.
            keyBrowserDialog.Load += keyBrowserDialog_Load;
            // Each radio Click handler makes one page visible and hides the others, so only one
            // page is shown at a time after a click.
            keyBrowserDialog.radioAlarmDisplay.Click += radioAlarmDisplay_Click;
            keyBrowserDialog.radioDataTransfer.Click += radioDataTransfer_Click;
            keyBrowserDialog.radioKeypad.Click += radioKeypad_Click;
            keyBrowserDialog.radioMultimedia.Click += radioMultimedia_Click;
            // The Hiragana and Keypad radios both show keyBrowser_Keypad. Their handlers differ
            // only in which inner panel is visible and whether btn113 is visible.
            keyBrowserDialog.radioHiragana.Click += radioHiragana_Click;
            keyBrowserDialog.radioDataLogDisplay.Click += radioDataLogDisplay_Click;
            keyBrowserDialog.radioPasswordInput.Click += RadioPasswordInput_Click;
            keyBrowserDialog.radioLineChartScroll.Click += RadioLineChartScroll_Click;
            // Cancel is the only path in this class that sets IsCancelButtonClicked.
            keyBrowserDialog.btnCancel.Click += btnCancel_Click;
        }

        /// <summary>
        /// EventHandler for KeyBrowserDlg Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void keyBrowserDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // The multimedia radio's visibility is set again on each load from the OI type.
                // AdjustRadioControls positions the radios from the same IsMultimediaEnable flag,
                // so a hidden multimedia radio leaves no gap.
                EnableDisableMultimediaRadio();
                // The branches are tested in order and the first match wins; each one checks one
                // radio and shows one page. For example, a KeyCode of 0xFFC2 lies in 0xFFC0 to
                // 0xFFC4, so it checks radioDataTransfer and shows the data transfer page.
                if (keyButtonCDC.KeyCode >= 0xFFC0 && keyButtonCDC.KeyCode <= 0xFFC4)
                {
                    // Checking a radio does not show its page by itself, so every branch hides and
                    // shows the page controls explicitly.
                    KeyBrowserDialog.radioDataTransfer.Checked = true;
                    KeyBrowserDialog.keyBrowser_Keypad.Hide();
                    KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                    KeyBrowserDialog.keyBrowser_DataTransfer.Show();
                    KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                    KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                    keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();

                }

                else if ((keyButtonCDC.KeyCode >= 0xFFB2 && keyButtonCDC.KeyCode <= 0xFFB8) ||
                    keyButtonCDC.KeyCode == 0xFFB0 || keyButtonCDC.KeyCode == 0xFFBA ||
                    keyButtonCDC.KeyCode == 0xFFF2 || keyButtonCDC.KeyCode == 0xFFF3)
                {
                    // Codes 0xFFB2 to 0xFFB8, plus the single codes 0xFFB0, 0xFFBA, 0xFFF2 and
                    // 0xFFF3, select the alarm display page. Nearby codes such as 0xFFB1 and
                    // 0xFFB9 fall through to the later tests and end on the plain keypad.
                    KeyBrowserDialog.radioAlarmDisplay.Checked = true;
                    KeyBrowserDialog.keyBrowser_Keypad.Hide();
                    KeyBrowserDialog.keyBrowser_AlarmDisplay.Show();
                    KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                    KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                    KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                    keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();

                }

                else if (keyButtonCDC.KeyCode >= 0xFE00 && keyButtonCDC.KeyCode <= 0xFE25)
                {
                    // Codes 0xFE00 to 0xFE25 select the multimedia page. This test uses the code
                    // alone; it does not consult IsMultimediaEnable.
                    KeyBrowserDialog.radioMultimedia.Checked = true;
                    KeyBrowserDialog.keyBrowser_Keypad.Hide();
                    KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                    KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                    KeyBrowserDialog.keyBrowser_Multimedia.Show();
                    KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                    keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();

                }

                else
                {
                    // The hiragana layout is chosen only when the OI type enables the hiragana
                    // keyboard and the code lies in 0x82A0 to 0x82F1, lies in 0xFFD0 to 0xFFD3, or
                    // equals one of the three listed codes. With the keyboard disabled, none of
                    // these codes matches a later test, so they end on the plain keypad branch.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled() &&
                        ((keyButtonCDC.KeyCode >= 0x82A0 && keyButtonCDC.KeyCode <= 0x82F1) ||
                                                    (keyButtonCDC.KeyCode >= 0xFFD0 && keyButtonCDC.KeyCode <= 0xFFD3) ||
                                                    new int[] { 0x8141, 0x8142, 0x815B }.Any(code => code == keyButtonCDC.KeyCode)))
                    {
                        // Hiragana reuses the keypad page. Hiding btn113 and panelHalfWidth and
                        // showing panelHiragana gives the same state that radioHiragana_Click
                        // produces.
                        KeyBrowserDialog.radioHiragana.Checked = true;
                        KeyBrowserDialog.keyBrowser_Keypad.btn113.Visible = false;
                        KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                        KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                        KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                        KeyBrowserDialog.keyBrowser_PasswordInput.Hide();                            
                        KeyBrowserDialog.keyBrowser_Keypad.panelHalfWidth.Visible = false;
                        keyBrowserDialog.keyBrowser_Keypad.panelHiragana.Visible = true;
                        KeyBrowserDialog.keyBrowser_Keypad.Show();
                        keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                    }
                    else if ((keyButtonCDC.KeyCode >= 0xFFE0 && keyButtonCDC.KeyCode <= 0xFFE8))
                    {
                        // Codes 0xFFE0 to 0xFFE8 select the data log display page.
                        KeyBrowserDialog.radioDataLogDisplay.Checked = true;
                        KeyBrowserDialog.keyBrowser_Keypad.Hide();
                        KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                        KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                        KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                        keyBrowserDialog.keyBrowser_DataLogDisplay.Show();
                        keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();

                    }
                    else if (keyButtonCDC.KeyCode == 0xFF90 || keyButtonCDC.KeyCode == 0xFF91)
                    {
                        // Only the two codes 0xFF90 and 0xFF91 select the password input page.
                        KeyBrowserDialog.radioPasswordInput.Checked = true;
                        KeyBrowserDialog.keyBrowser_Keypad.Hide();
                        KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                        KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                        KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                        KeyBrowserDialog.keyBrowser_PasswordInput.Show();
                        keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                    }
                    else if (keyButtonCDC.KeyCode >= 0xFFA0 && keyButtonCDC.KeyCode <= 0xFFA7)
                    {
                        // Codes 0xFFA0 to 0xFFA7 select the line chart auto scroll page.
                        KeyBrowserDialog.radioLineChartScroll.Checked = true;
                        KeyBrowserDialog.keyBrowser_Keypad.Hide();
                        KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                        KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                        KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                        KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                        keyBrowserDialog.keyBrowser_LineChartAutoScroll.Show();
                    }
                    else
                    {
                        // Any code that matched no earlier test opens the plain keypad, with
                        // btn113 and panelHalfWidth visible and panelHiragana hidden. This is the
                        // same state that radioKeypad_Click sets, and it also covers a key button
                        // that has no code assigned yet.
                        KeyBrowserDialog.radioKeypad.Checked = true;
                        KeyBrowserDialog.keyBrowser_Keypad.btn113.Visible = true;
                        KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                        KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                        KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                        KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                        KeyBrowserDialog.keyBrowser_Keypad.panelHalfWidth.Visible = true;
                        keyBrowserDialog.keyBrowser_Keypad.panelHiragana.Visible = false;
                        KeyBrowserDialog.keyBrowser_Keypad.Show();
                        keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. A failure part way through leaves
                // whatever radios and pages were already set, and the dialog carries on opening.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Hides the multimedia radio when the current OI type does not enable multimedia. It is
        /// called from the dialog's Load handler, so the check runs each time the dialog loads.
        /// </summary>
        private void EnableDisableMultimediaRadio()
        {
            // The value is re-read from CurrentOITypeHelper on each call rather than cached, so it
            // follows whatever OI type is current at load time.
            keyBrowserDialog.radioMultimedia.Visible = CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable();
        }

        /// <summary>
        /// Shows btnCopyFiles on the data transfer page only when the current OI type enables
        /// copying files. It is called once from Init, before the dialog is shown.
        /// </summary>
        private void EnableDisableCopyFiles()
        {
            // Both branches assign Visible explicitly, so the result does not depend on the
            // button's designer default.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCopyFilesEnable())
            {
                keyBrowserDialog.keyBrowser_DataTransfer.btnCopyFiles.Visible = true;
            }
            else
            {
                keyBrowserDialog.keyBrowser_DataTransfer.btnCopyFiles.Visible = false;
            }
        }

        /// <summary>
        /// Stacks the radio buttons vertically with a 6-pixel gap, placing each Top at the Bottom
        /// of the radio above it and skipping radios the OI type hides. For example, if
        /// radioAlarmDisplay.Bottom is 120 and radioDataLogDisplay is 20 high, DataLogDisplay gets
        /// Top 126 and Bottom 146, and the next radio starts at 152. The order of assignments
        /// matters, because each line reads a Bottom set by the line before it.
        /// </summary>
        private void AdjustRadioControls()
        {
            // With hiragana enabled, the chain starts from radioHiragana and continues with
            // DataTransfer, AlarmDisplay, DataLogDisplay and Multimedia in that order. radioKeypad
            // and radioHiragana keep their designer positions.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled())
            {
                keyBrowserDialog.radioHiragana.Visible = true;
                // Moving DataTransfer down makes room for the hiragana radio. Every radio below it
                // must then be moved as well, which the following lines do in sequence.
                keyBrowserDialog.radioDataTransfer.Top = keyBrowserDialog.radioHiragana.Bottom + 6;
                keyBrowserDialog.radioAlarmDisplay.Top = keyBrowserDialog.radioDataTransfer.Bottom + 6;
                keyBrowserDialog.radioDataLogDisplay.Top = keyBrowserDialog.radioAlarmDisplay.Bottom + 6;
                keyBrowserDialog.radioMultimedia.Top = keyBrowserDialog.radioDataLogDisplay.Bottom + 6;
            }
            else
            {
                // Without hiragana, only DataLogDisplay and, when enabled, Multimedia are moved;
                // DataTransfer and AlarmDisplay keep their designer positions.
                keyBrowserDialog.radioHiragana.Visible = false;

                // Both branches place DataLogDisplay under AlarmDisplay. They differ only in
                // whether Multimedia is placed after it.
                if (!CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
                {
                    keyBrowserDialog.radioDataLogDisplay.Top = keyBrowserDialog.radioAlarmDisplay.Bottom + 6;
                }
                else
                {
                    // With multimedia enabled, Multimedia sits directly under DataLogDisplay,
                    // which is the position the line chart radio is then chained from below.
                    keyBrowserDialog.radioDataLogDisplay.Top = keyBrowserDialog.radioAlarmDisplay.Bottom + 6;
                    keyBrowserDialog.radioMultimedia.Top = keyBrowserDialog.radioDataLogDisplay.Bottom + 6;
                }
            }

            // LineChartScroll goes under Multimedia when multimedia is enabled and under
            // DataLogDisplay otherwise, so a hidden multimedia radio leaves no gap. In the
            // hiragana case a disabled multimedia radio still gets a Top above, but it is hidden
            // and skipped here.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                keyBrowserDialog.radioLineChartScroll.Top = keyBrowserDialog.radioMultimedia.Bottom + 6;
            }
            else
            {
                keyBrowserDialog.radioLineChartScroll.Top = keyBrowserDialog.radioDataLogDisplay.Bottom + 6;
            }
            // PasswordInput always ends the stack, placed under LineChartScroll whichever branch
            // ran above.
            keyBrowserDialog.radioPasswordInput.Top = keyBrowserDialog.radioLineChartScroll.Bottom + 6;
        }

        /// <summary>
        /// EventHandler for keypad radio click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radioKeypad_Click(object sender, EventArgs e)
        {
            // Shows the half-width keypad layout: the shared keyBrowser_Keypad page with
            // panelHalfWidth and btn113 visible and panelHiragana hidden. Every other page is
            // hidden.
            try
            {
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                KeyBrowserDialog.keyBrowser_Keypad.panelHalfWidth.Visible = true;
                keyBrowserDialog.keyBrowser_Keypad.panelHiragana.Visible = false;
                KeyBrowserDialog.keyBrowser_Keypad.btn113.Visible = true;
                KeyBrowserDialog.keyBrowser_Keypad.Show();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
            }
            catch (Exception ex)
            {
                // Like the other handlers in this class, a failure goes to the error log instead
                // of being rethrown, so the dialog stays open in whatever state was reached.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for hiragana radio button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radioHiragana_Click(object sender, EventArgs e)
        {
            // Mirrors radioKeypad_Click on the same page control but swaps the visible inner panel
            // to panelHiragana and hides btn113. Switching between these two radios therefore only
            // toggles three visibilities and the page itself stays shown.
            try
            {
                KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                KeyBrowserDialog.keyBrowser_Keypad.panelHalfWidth.Visible = false;
                keyBrowserDialog.keyBrowser_Keypad.panelHiragana.Visible = true;
                KeyBrowserDialog.keyBrowser_Keypad.btn113.Visible = false;
                KeyBrowserDialog.keyBrowser_Keypad.Show();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for DataLogDisplay radio button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radioDataLogDisplay_Click(object sender, EventArgs e)
        {
            // The password page is hidden here, as in the other page handlers.
            try
            {

                // Every other page is hidden before keyBrowser_DataLogDisplay is shown. The keypad
                // page is hidden as a whole here, so its inner panel state stays as the last
                // keypad or hiragana handler left it.
                KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                keyBrowserDialog.keyBrowser_Keypad.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Show();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for dataTransfer radio button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radioDataTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the data transfer page. Which of its buttons are visible was decided
                // earlier, btnCopyFiles in Init and btn16 and btn17 in the page's Load handler,
                // and is not rechecked on this click.
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                KeyBrowserDialog.keyBrowser_Keypad.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                KeyBrowserDialog.keyBrowser_DataTransfer.Show();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for alarmDisplay radio button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radioAlarmDisplay_Click(object sender, EventArgs e)
        {
            try
            {

                // Hides the other pages and then shows the alarm display page; the show comes
                // last, after every other page is hidden.
                KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                KeyBrowserDialog.keyBrowser_Keypad.Hide();
                KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Show();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for Multimedia radio button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radioMultimedia_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the multimedia page without consulting IsMultimediaEnable. When that flag
                // is off, the radio that raises this handler is hidden by
                // EnableDisableMultimediaRadio.
                KeyBrowserDialog.keyBrowser_Keypad.Hide();
                KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                KeyBrowserDialog.keyBrowser_Multimedia.Show();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for PasswordInput radio button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RadioPasswordInput_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the other pages and shows the password input page, whose two keys are
                // wired in SubscribePasswordInputEvents.
                KeyBrowserDialog.keyBrowser_Keypad.Hide();
                KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Hide();
                KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Show();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for RadioLineChartScroll radio button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RadioLineChartScroll_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the other pages and shows the line chart auto scroll page.
                KeyBrowserDialog.keyBrowser_Keypad.Hide();
                KeyBrowserDialog.keyBrowser_DataTransfer.Hide();
                KeyBrowserDialog.keyBrowser_AlarmDisplay.Hide();
                keyBrowserDialog.keyBrowser_DataLogDisplay.Hide();
                KeyBrowserDialog.keyBrowser_Multimedia.Hide();
                KeyBrowserDialog.keyBrowser_PasswordInput.Hide();
                keyBrowserDialog.keyBrowser_LineChartAutoScroll.Show();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// EventHandler for cancel button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before Close, so it is already true when ShowDialog returns in
                // Init. keyButtonCDC is left untouched, so its KeyCode and KeyLabel keep the
                // values they had before the dialog opened.
                IsCancelButtonClicked = true;
                KeyBrowserDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribeKeypadEvents()
        {
            // Attaches the keypad page's Load and Paint handlers and sends its key buttons to
            // OnAnyButtonClick: btn19 to btn185, btn197, btn198, and btn200 to btn317. The numeric
            // suffix of each name is the button ID that OnAnyButtonClick and SetKeyStates parse. A
            // key button not listed here gets no Click handler from this class.
            keyBrowserDialog.keyBrowser_Keypad.Load += KeyBrowser_Keypad_Load;
            keyBrowserDialog.keyBrowser_Keypad.Paint += keyBrowser_Keypad_Paint;
            keyBrowserDialog.keyBrowser_Keypad.btn19.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn20.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn21.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn22.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn23.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn24.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn25.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn26.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn27.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn28.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn29.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn30.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn31.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn32.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn33.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn34.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn35.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn36.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn37.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn38.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn39.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn40.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn41.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn42.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn43.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn44.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn45.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn46.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn47.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn48.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn49.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn50.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn51.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn52.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn53.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn54.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn55.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn56.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn57.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn58.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn59.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn60.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn61.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn62.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn63.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn64.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn65.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn66.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn67.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn68.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn69.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn70.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn71.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn72.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn73.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn74.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn75.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn76.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn77.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn78.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn79.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn80.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn81.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn82.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn83.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn84.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn85.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn86.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn87.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn88.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn89.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn90.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn91.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn92.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn93.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn94.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn95.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn96.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn97.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn98.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn99.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn100.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn101.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn102.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn103.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn104.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn105.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn106.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn107.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn108.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn109.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn110.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn111.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn112.Click += OnAnyButtonClick;
            // btn113 is the button that the keypad and hiragana handlers show or hide. It stays
            // subscribed either way, so it can still be chosen while it is visible.
            keyBrowserDialog.keyBrowser_Keypad.btn113.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn114.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn115.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn116.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn117.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn118.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn119.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn120.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn121.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn122.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn123.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn124.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn125.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn126.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn127.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn128.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn129.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn130.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn131.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn132.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn133.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn134.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn135.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn136.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn137.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn138.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn139.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn140.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn141.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn142.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn143.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn144.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn145.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn146.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn147.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn148.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn149.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn150.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn151.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn152.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn153.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn154.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn155.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn156.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn157.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn158.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn159.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn160.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn161.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn162.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn163.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn164.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn165.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn166.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn167.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn168.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn169.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn170.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn171.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn172.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn173.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn174.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn175.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn176.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn177.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn178.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn179.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn180.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn181.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn182.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn183.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn184.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn185.Click += OnAnyButtonClick;
            // The list jumps from btn185 to btn197, btn198 and then btn200. btn186 to btn195 and
            // btn199 are wired on the alarm display page instead.
            keyBrowserDialog.keyBrowser_Keypad.btn197.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn198.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn200.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn201.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn202.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn203.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn204.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn205.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn206.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn207.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn208.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn209.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn210.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn211.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn212.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn213.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn214.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn215.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn216.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn217.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn218.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn219.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn220.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn221.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn222.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn223.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn224.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn225.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn226.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn227.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn228.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn229.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn230.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn231.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn232.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn233.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn234.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn235.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn236.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn237.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn238.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn239.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn240.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn241.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn242.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn243.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn244.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn245.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn246.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn247.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn248.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn249.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn250.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn251.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn252.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn253.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn254.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn255.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn256.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn257.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn258.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn259.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn260.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn261.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn262.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn263.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn264.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn265.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn266.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn267.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn268.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn269.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn270.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn271.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn272.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn273.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn274.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn275.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn276.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn277.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn278.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn279.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn280.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn281.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn282.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn283.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn284.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn285.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn286.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn287.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn288.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn289.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn290.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn291.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn292.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn293.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn294.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn295.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn296.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn297.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn298.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn299.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn300.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn301.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn302.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn303.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn304.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn305.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn306.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn307.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn308.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn309.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn310.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn311.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn312.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn313.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn314.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn315.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn316.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Keypad.btn317.Click += OnAnyButtonClick;
        }


        /// <summary>
        /// Program to enable or disable a button text mapping to key buttons
        /// </summary>
        /// <param name="CtrlItem"></param>
        private void SetKeyStates(ButtonX CtrlItem)
        {
            // Applies the current language's data to one keypad button. The ID is the name after
            // its first three characters, so btn45 gives 45. That ID indexes the KeyDataDictionary
            // of the language selected by CurrentLanguageID, with no existence check on either
            // level, so an unparsable name or a missing entry throws into the Paint handler's
            // catch.
            KeyData mKeydata = null;
            // Set Ctrlitem's text based on the current language
            int btnID = Convert.ToInt32(CtrlItem.Name.Substring(3));
            // The dictionaries are read on every paint, so a change to CurrentLanguageID is picked
            // up the next time the keypad repaints.
            mKeydata = WindOINV3.Common.KeyBrowserDataClasses.KeyCodes.Instance.LanguageIDtoKeyDataDictionary[WindOINV3.Common.KeyBrowserDataClasses.KeyCodes.Instance.CurrentLanguageID].KeyDataDictionary[btnID];
            // A shown key gets its language label unless its ID is in KeypadLangIndependentBtns,
            // in which case it keeps the Text it already has. A key that is not shown is blanked
            // and disabled so it cannot be clicked. Nothing in this class re-enables a button, so
            // a disabled key stays disabled for the life of this dialog.
            if (mKeydata.ShowFlag)
            {
                // if not in the lang-indep list, then set the tag according to user lang selection.
                if (!WindOINV3.Common.KeyBrowserDataClasses.KeyBrowserResources.Instance.KeypadLangIndependentBtns.Contains(btnID))
                {
                    CtrlItem.Text = mKeydata.KeyLabel;
                }
            }
            else
            {
                CtrlItem.Text = string.Empty;
                CtrlItem.Enabled = false;
            }
            // Checked is only ever set to true here and never cleared, so the checked button
            // follows SelectedButtonID as the page Load handler computed it. With -1 no button
            // matches.
            if (SelectedButtonID == btnID)
            {
                CtrlItem.Checked = true;
            }
        }

        /// <summary>
        /// EventHandler for c Paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void keyBrowser_Keypad_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of the keypad page, so labels, enabled states and the check
            // mark are reapplied each time rather than once.
            try
            {
                // The loop visits the page's direct children and, for any Panel child, that
                // panel's own children. Buttons placed directly in a Panel are covered, but
                // buttons nested deeper than one Panel level are not visited.
                foreach (Control mItem in KeyBrowserDialog.keyBrowser_Keypad.Controls)
                {
                    if (mItem is ButtonX)
                    {
                        SetKeyStates((ButtonX)mItem);
                    }
                    // The Panel test is separate from the ButtonX test, not an else branch; a
                    // child is checked against both.
                    if (mItem is System.Windows.Forms.Panel)
                    {
                        foreach (Control item in mItem.Controls)
                        {
                            if (item is ButtonX)
                            {
                                SetKeyStates((ButtonX)item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from one button, such as a name whose suffix is not a number or an
                // ID missing from the dictionary, stops the loop for the remaining buttons in that
                // paint. It is only logged, and the next repaint starts over.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_Keypad_Load(object sender, EventArgs e)
        {
            try
            {
                // Maps the incoming KeyCode to a button ID so that the Paint handler, which
                // compares against SelectedButtonID, can check the matching keypad button.
                SetSelectedButtonID();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }



        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribeDataTransferEvents()
        {
            // btn14 to btn17 and btnCopyFiles share OnAnyButtonClick, which parses the text after
            // the first three characters of the clicked button's name as the button ID.
            keyBrowserDialog.keyBrowser_DataTransfer.Load += KeyBrowser_DataTransfer_Load;
            keyBrowserDialog.keyBrowser_DataTransfer.Paint += KeyBrowser_DataTransfer_Paint;
            keyBrowserDialog.keyBrowser_DataTransfer.btn14.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataTransfer.btn15.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataTransfer.btn16.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataTransfer.btn17.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataTransfer.btnCopyFiles.Click += OnAnyButtonClick;
        }

        /// <summary>
        /// EventHandler for Paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_DataTransfer_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // On every repaint, checks the data transfer button whose ID equals
                // SelectedButtonID; labels on this page are not rewritten.
                SetKeyFocusByButtonID(KeyBrowserDialog.keyBrowser_DataTransfer);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EventHandler for Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_DataTransfer_Load(object sender, EventArgs e)
        {
            try
            {
                // btn16 and btn17 are hidden or shown from the project's communication settings
                // each time this page loads. SelectedButtonID is then recomputed from the current
                // KeyCode, and the two steps do not depend on each other.
                EnableDisableUploadDownloadPLCProgram();
                SetSelectedButtonID();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Shows btn16 and btn17 only when some communication interface uses protocol COM2 to COM5
        /// and the driver in that port's slot reports PC maker code 0x1 with machine code 0x5, 0x6,
        /// 0x7 or 0x8; otherwise both stay hidden. Interfaces are scanned in list order, and the
        /// first match returns at once.
        /// </summary>
        private void EnableDisableUploadDownloadPLCProgram()
        {
            // The locals are refilled for each matching interface. The maker codes start at 0 and
            // are compared only after both queries have run.
            String mDriverName = null;
            Int16 mPCManufacturer = 0;
            Int16 mPLCManufacturer = 0;

            // Both buttons start hidden, so the loop only ever turns them on. An empty interface
            // list, or one with no matching driver, leaves them hidden.
            KeyBrowserDialog.keyBrowser_DataTransfer.btn16.Visible = false;
            KeyBrowserDialog.keyBrowser_DataTransfer.btn17.Visible = false;

            // The interface list is re-read through WNVManager.Default on every access in the loop
            // rather than held in a local.
            for (int i = 0; i < WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // Interfaces marked E_PROTOCOL_NA are skipped, as are any whose protocol is not
                // one of COM2 to COM5.
                if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol != eSelectableProtocol.E_PROTOCOL_NA)
                {
                    if (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol == eSelectableProtocol.COM2 ||
                        WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol == eSelectableProtocol.COM3 ||
                        WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol == eSelectableProtocol.COM4 ||
                        WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol == eSelectableProtocol.COM5)
                    {
                        // The port picks a fixed slot in LstCommunicationDriver: COM2 is index 0,
                        // COM3 index 1, COM4 index 2 and COM5 index 3. For example, an interface
                        // on COM4 reads LstCommunicationDriver[2].Protocol as the driver name. The
                        // outer condition admits only these four values, so one case always
                        // assigns mDriverName before the queries below.
                        switch (WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol)
                        {
                            case eSelectableProtocol.COM2:
                                mDriverName = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[0].Protocol;
                                break;

                            case eSelectableProtocol.COM3:
                                mDriverName = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[1].Protocol;

                                break;

                            case eSelectableProtocol.COM4:
                                mDriverName = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[2].Protocol;
                                break;

                            case eSelectableProtocol.COM5:
                                mDriverName = WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].Protocol;
                                break;
                        }
                        // The driver name is the key for both queries. The maker and machine codes
                        // come back as Int16 and are compared with the literal values below.
                        mPCManufacturer = ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(mDriverName);
                        mPLCManufacturer = ConfigurationDataBase.Default.OItypeData.QueryDriverMachineCode(mDriverName);
                        // The three alternatives reduce to PC maker code 0x1 with a machine code
                        // from 0x5 to 0x8 inclusive. For example, codes 0x1 and 0x7 match the
                        // third alternative and show both buttons, while 0x2 with 0x5 matches none
                        // and the loop moves on to the next interface.
                        if ((mPCManufacturer == 0x1 && mPLCManufacturer == 0x5) ||
                            (mPCManufacturer == 0x1 && mPLCManufacturer == 0x6) ||
                            (mPCManufacturer == 0x1 && (mPLCManufacturer == 0x7 || mPLCManufacturer == 0x8)))
                        {
                            KeyBrowserDialog.keyBrowser_DataTransfer.btn16.Visible = true;
                            KeyBrowserDialog.keyBrowser_DataTransfer.btn17.Visible = true;
                            // Returning on the first match means later interfaces are never
                            // examined; the buttons cannot be hidden again once shown.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribeAlarmDisplayEvents()
        {
            // Alarm display keys are btn186 to btn195 plus btn199, the IDs skipped in the keypad
            // list. All of them go to the shared click handler.
            keyBrowserDialog.keyBrowser_AlarmDisplay.Load += KeyBrowser_AlarmDisplay_Load;
            keyBrowserDialog.keyBrowser_AlarmDisplay.Paint += KeyBrowser_AlarmDisplay_Paint;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn186.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn187.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn188.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn189.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn190.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn191.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn192.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn193.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn194.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn195.Click += OnAnyButtonClick;
            // btn199 sits outside the contiguous run btn186 to btn195 but is wired the same way.
            keyBrowserDialog.keyBrowser_AlarmDisplay.btn199.Click += OnAnyButtonClick;
        }

        /// <summary>
        /// EventHandler for Paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_AlarmDisplay_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Checks the alarm button that matches SelectedButtonID. Unlike the keypad page,
                // labels here are not rewritten from KeyData.
                SetKeyFocusByButtonID(KeyBrowserDialog.keyBrowser_AlarmDisplay);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EvetHandler for Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_AlarmDisplay_Load(object sender, EventArgs e)
        {
            try
            {
                // Recomputes SelectedButtonID from the incoming KeyCode when this page loads,
                // before its Paint handler checks a button.
                SetSelectedButtonID();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribeMultimediaEvents()
        {
            // Multimedia keys use IDs 0 to 13, the lowest button IDs wired anywhere in this class.
            keyBrowserDialog.keyBrowser_Multimedia.Load += KeyBrowser_Multimedia_Load;
            keyBrowserDialog.keyBrowser_Multimedia.Paint += KeyBrowser_Multimedia_Paint;
            keyBrowserDialog.keyBrowser_Multimedia.btn0.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn1.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn2.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn3.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn4.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn5.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn6.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn7.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn8.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn9.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn10.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn11.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn12.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_Multimedia.btn13.Click += OnAnyButtonClick;
        }

        /// <summary>
        /// EventHandler for Paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_Multimedia_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Checks the multimedia button whose ID equals SelectedButtonID on each repaint;
                // buttons stay checked once set.
                SetKeyFocusByButtonID(KeyBrowserDialog.keyBrowser_Multimedia);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EvnetHandler for Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_Multimedia_Load(object sender, EventArgs e)
        {
            try
            {
                // Each page runs the same search on its own Load, so SelectedButtonID is
                // recomputed per page but gives the same answer for an unchanged KeyCode.
                SetSelectedButtonID();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribePasswordInputEvents()
        {
            // The password input page has two keys, btn327 and btn328.
            keyBrowserDialog.keyBrowser_PasswordInput.Load += KeyBrowser_PasswordInput_Load;
            keyBrowserDialog.keyBrowser_PasswordInput.Paint += KeyBrowser_PasswordInput_Paint;
            keyBrowserDialog.keyBrowser_PasswordInput.btn327.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_PasswordInput.btn328.Click += OnAnyButtonClick;
        }

        /// <summary>
        /// EventHandler for Paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_PasswordInput_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Checks whichever of the two password keys matches SelectedButtonID; with -1
                // neither is checked.
                SetKeyFocusByButtonID(KeyBrowserDialog.keyBrowser_PasswordInput);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EvnetHandler for Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_PasswordInput_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills SelectedButtonID for this page's Paint handler from the incoming KeyCode.
                SetSelectedButtonID();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribeDataLogDisplayEvents()
        {
            // Data log display keys are btn318 to btn326, wired to the same click handler as every
            // other page.
            keyBrowserDialog.keyBrowser_DataLogDisplay.Load += keyBrowser_DataLogDisplay_Load;
            keyBrowserDialog.keyBrowser_DataLogDisplay.Paint += keyBrowser_DataLogDisplay_Paint;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn318.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn319.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn320.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn321.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn322.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn323.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn324.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn325.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_DataLogDisplay.btn326.Click += OnAnyButtonClick;

        }

        /// <summary>
        /// EventHandler for Paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void keyBrowser_DataLogDisplay_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Performs the same check as SetKeyFocusByButtonID, written inline over the page's
                // direct children; buttons nested inside child containers are not visited.
                foreach (Control mItem in KeyBrowserDialog.keyBrowser_DataLogDisplay.Controls)
                {
                    if (mItem is ButtonX)
                    {
                        // The ID is the name after its first three characters; for btn321 the
                        // suffix "321" gives ID 321.
                        int btnID = Convert.ToInt32(mItem.Name.Substring(3));
                        if (SelectedButtonID == btnID)
                        {
                            ((ButtonX)mItem).Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EvnetHandler for Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void keyBrowser_DataLogDisplay_Load(object sender, EventArgs e)
        {
            // Performs the same search as SetSelectedButtonID but without a try block, so an
            // exception from GetKeyCode leaves this handler instead of being logged here. An empty
            // KeyLabel forces -1 even if KeyCode happens to equal some button's code.
            if (keyButtonCDC.KeyLabel == string.Empty)
            {
                SelectedButtonID = -1;
                return;
            }
            // Scans IDs 0 to 336 in ascending order and stops at the first whose code equals
            // KeyCode. If two IDs share a code the lower one wins, and if none match,
            // SelectedButtonID keeps its previous value.
            for (int i = 0; i < 337; i++)
            {
                int keyCode = KeyCodes.Instance.GetKeyCode(i);
                if (keyButtonCDC.KeyCode == keyCode)
                {
                    SelectedButtonID = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Represents list of events to be subscribed
        /// </summary>
        private void SubscribeLineChartAutoScrollEvents()
        {
            // Line chart keys are btn329 to btn336. 336 is the highest suffix wired in this class,
            // one below the 337 bound used by the ID search loops.
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.Load += KeyBrowser_LineChartAutoScroll_Load;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.Paint += KeyBrowser_LineChartAutoScroll_Paint;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn329.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn330.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn331.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn332.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn333.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn334.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn335.Click += OnAnyButtonClick;
            keyBrowserDialog.keyBrowser_LineChartAutoScroll.btn336.Click += OnAnyButtonClick;
        }

        /// <summary>
        /// EventHandler for Paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_LineChartAutoScroll_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // On each repaint, checks the line chart key whose ID equals SelectedButtonID.
                SetKeyFocusByButtonID(KeyBrowserDialog.keyBrowser_LineChartAutoScroll);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// EvnetHandler for Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KeyBrowser_LineChartAutoScroll_Load(object sender, EventArgs e)
        {
            try
            {
                // Recomputes SelectedButtonID when the line chart page loads; a failure is logged
                // and leaves the previous value.
                SetSelectedButtonID();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion


        /// <summary>
        /// EventHandler for any Button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAnyButtonClick(object sender, EventArgs e)
        {
            // The sender is cast to ButtonX without a type check, so a sender of any other type
            // would throw InvalidCastException. This handler has no try block of its own.
            ButtonX clickedBtn = (ButtonX)sender;
            // The button is marked checked before the dialog closes; no other button is unchecked.
            clickedBtn.Checked = true;

            // The ID is the name after its first three characters. For btn250 this gives 250,
            // which becomes SelectedButtonID and the index passed to GetKeyCode.
            string btnName = clickedBtn.Name.Substring(3);
            SelectedButtonID = Convert.ToInt32(btnName);
            // KeyCode comes from the KeyCodes table by ID, not from the button itself, so the
            // button names and the table have to agree for the right code to be stored.
            keyButtonCDC.KeyCode = KeyCodes.Instance.GetKeyCode(SelectedButtonID);

            // KeyLabel takes the button's displayed Text. On the keypad page that is the language
            // label written by SetKeyStates, or the existing text for language-independent
            // buttons.
            keyButtonCDC.KeyLabel = clickedBtn.Text;
            // Closing here ends ShowDialog in Init. IsCancelButtonClicked is not touched and stays
            // false unless Cancel ran earlier, so the caller treats this as a selection.
            KeyBrowserDialog.Close();
        }

        /// <summary>
        /// Set current Key's tagname as Selected
        /// </summary>
        private void SetSelectedButtonID()
        {
            // Converts the incoming KeyCode into a button ID for the page Load handlers. An empty
            // KeyLabel forces -1 before any search, so a code without a label selects nothing.
            if (keyButtonCDC.KeyLabel == string.Empty)
            {
                SelectedButtonID = -1;
                return;
            }
            // IDs 0 to 336 are searched in order, and the first ID whose GetKeyCode equals KeyCode
            // wins. When none match, the earlier SelectedButtonID is kept, which is the initial -1
            // unless another page set it first.
            for (int i = 0; i < 337; i++)
            {
                int keyCode = KeyCodes.Instance.GetKeyCode(i);
                if (keyButtonCDC.KeyCode == keyCode)
                {
                    SelectedButtonID = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Set key focus for each user control by ButtonID
        /// </summary>
        /// <param name="control"></param>
        private void SetKeyFocusByButtonID(UserControl control)
        {
            // Checks the direct child ButtonX whose name suffix equals SelectedButtonID; with -1
            // no button matches. It never unchecks, and a child ButtonX whose suffix is not
            // numeric makes Convert.ToInt32 throw, which the calling Paint handler logs, stopping
            // the loop for the rest of that paint.
            foreach (Control mItem in control.Controls)
            {
                if (mItem is ButtonX)
                {
                    int btnID = Convert.ToInt32(mItem.Name.Substring(3));
                    if (SelectedButtonID == btnID)
                    {
                        ((ButtonX)mItem).Checked = true;
                    }
                }
            }
        }
        #endregion
    }
}
