/*
 * Edits the project's email or SNS notification rows in a modal grid dialog, working on a clone of
 * the settings that is written back only when OK passes validation. The constructor clones the
 * settings and the registered trigger-condition map, then Init builds the dialog, wires the
 * handlers and blocks in ShowDialog, so all later work runs from control events. selectedRowNum
 * ties the grid row, the list entry and the detail controls together, and leaving a row saves and
 * validates it first. The mail body box is mirrored by emailBodyBlockList, a list of text and
 * device blocks whose offsets the edit handlers keep in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.GlobalLibrary;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar;
using WindOINV3.DialogManager;
using EmailCharacterSet = WindOINV3.CDC.EmailCharacterSet;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Holds the state of one editing session. A single instance edits either EmailSettingsList or
    /// SNSSettingsList, fixed by the constructor argument, and nearly every method branches on that
    /// choice.
    /// </summary>
    public class EmailSNSSettingsDlgHandler
    {
        /// <summary>
        /// Created by the dialog factory in Init. Every handler reads from or writes to its
        /// controls, so no method may run before Init has assigned it.
        /// </summary>
        private EmailSettingsDialog emailSettingsDialog;
        /// <summary>
        /// Clone of the project's settings that receives every edit. BtnOK_Click assigns it back to
        /// the project only after all rows validate. Cancel or closing the window leaves it unused,
        /// so the project keeps its previous settings.
        /// </summary>
        private EmailSettingsCDC emailSettingsCDC_localCopy;
        /// <summary>
        /// Index of the row whose data is in the detail controls. It indexes the grid rows and the
        /// settings list alike, because both are filled in the same order. Inside the selection
        /// handler it still points at the old row until that row has been saved and validated.
        /// </summary>
        private int selectedRowNum;
        /// <summary>
        /// Trigger condition object that validation works on. CheckIfValidTriggerCondition sets it
        /// from the row, ValidateCondition may replace it by ref, and ValidationTriggerCondition
        /// registers it and stores it back into the row.
        /// </summary>
        private TriggerConditionCDC objTriggerConditionCDC;
        /// <summary>
        /// Working trigger-condition setting for the shown row, normally a clone taken from the
        /// temporary map so edits stay off the map until registered. Row changes load a new clone,
        /// while paste and delete replace it with an empty one.
        /// </summary>
        private TriggerConditionSettingCDC objTriggerConditionSettingCDC;
        /// <summary>
        /// Setting taken at Copy time and restored at Paste time. It travels to the clipboard next
        /// to the row data, at index 1 of the pasted array.
        /// </summary>
        private TriggerConditionSettingCDC objTriggerConditionSettingCDCForCopy;
        /// <summary>
        /// Default device character set chosen from the UI language. It is used both as an enum
        /// value and as a combo box index, so the enum order must match the item order added in
        /// InitCharSet.
        /// </summary>
        private EmailCharacterSet defaultCharacterSet;
        /// <summary>
        /// Clipboard format name for whole copied rows. Email rows use a fixed name and SNS rows a
        /// name built from the temporary folder path, so a row copied in one mode is never offered
        /// for paste in the other.
        /// </summary>
        private string copyPasteKey;
        /// <summary>
        /// Trigger-type combo index seen last. CmbBoxTriggerType_SelectedIndexChanged compares the
        /// new index with it to decide whether to clear the trigger device text, and
        /// PopulateEmailInfo refreshes it by ref for the shown row.
        /// </summary>
        private int selectedTriggerType;
        /// <summary>
        /// Trigger condition text captured from the text box when saving during OK or a row change.
        /// CheckIfValidTriggerCondition uses it instead of the setting's InputCondition whenever
        /// isFromOKOrSelectChange is true.
        /// </summary>
        private string triggerCondition;
        /// <summary>
        /// True while saving for OK or for a row change, false for Copy and Paste. It decides
        /// whether trigger text goes to triggerCondition or to
        /// objTriggerConditionSettingCDC.InputCondition, and whether IsDefaultTextSetting looks at
        /// triggerCondition at all.
        /// </summary>
        private bool isFromOKOrSelectChange;

        /// <summary>
        /// Block model of the mail body: strings and EmailSettingsDeviceCDC entries in display
        /// order. After PopulateEmailInfo it is the same list instance as the row's
        /// MailBodyBlockList, so body edits land directly in the row being edited.
        /// </summary>
        private List<object> emailBodyBlockList;
        /// <summary>
        /// Body text as of the last synchronisation. TextChanged compares the new text with it to
        /// work out what was typed or deleted, and every rebuild or edit handler resets it.
        /// </summary>
        private string emailBodyOldText = string.Empty;
        /// <summary>
        /// Selection start just before the latest edit, copied from SelectOldStartPos by the
        /// selection handler and read by TextChanged as the start of the replaced region.
        /// </summary>
        private int textChangedOldStartPos;
        /// <summary>
        /// Selection length just before the latest edit. A non-zero value tells TextChanged that a
        /// selection was replaced or deleted rather than a single caret edit.
        /// </summary>
        private int textChangedOldLength;
        /// <summary>
        /// Start of the device block last picked with a left click, used to anchor a drag at the
        /// far side of that device. Stays -1 until a device is clicked.
        /// </summary>
        private int selectDeviceStartPos = -1;
        /// <summary>
        /// End offset, start plus length, of the device block last picked with a left click. A drag
        /// toward the left uses it as the anchor so the whole device stays selected.
        /// </summary>
        private int selectDeviceEndPos = -1;
        /// <summary>
        /// Set when a left click selected a whole device, cleared on most other caret moves. The
        /// mouse and arrow-key handlers read it to keep selecting the device as a unit.
        /// </summary>
        private bool isDeviceClicked;

        /// <summary>
        /// Fixed for the lifetime of the handler and read by nearly every method to pick the email
        /// or the SNS list.
        /// </summary>
        private EmailOrSNS emailorSNS;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="formType">Email for EMAIL and SNS otherwise</param>
        public EmailSNSSettingsDlgHandler(EmailOrSNS formType)
		{
            // Works on a clone so that Cancel discards every change; only BtnOK_Click puts the
            // clone into the project.
            emailSettingsCDC_localCopy = (EmailSettingsCDC)WNVManager.Default.projectCDC.EmailSettingsCDC.Clone();
            objTriggerConditionCDC = new TriggerConditionCDC();
            emailBodyBlockList = new List<object>();

            selectedRowNum = 0;
            emailorSNS = formType;
            // For example, in email mode the key is always "EmailSettings", while in SNS mode it
            // is "SNSSettings_" followed by the temporary folder path.
            copyPasteKey = emailorSNS == EmailOrSNS.EmailSetting ? "EmailSettings" : "SNSSettings_" + SerializationManager.Default.TemporaryFolderPath;
            // To clear the detail conditon.
            TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap.Clear();
            // The temporary map starts as a copy of the registered map, so trigger conditions
            // edited here are registered only into it. BtnOK_Click passes it to
            // ResetRegTrigCondtnMap; otherwise the registered map is left as it was.
            TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap = new Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData>(TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap);

            // Init ends in ShowDialog, so the constructor returns only after the dialog has been
            // closed by OK, Cancel or the window frame.
            Init(emailorSNS == EmailOrSNS.EmailSetting);
		}

        private void Init(bool isEmailorSNS)
        {
            // Open and show the email setting dialog
            DialogFactory.Default.DialogType = WNVOI3Dialogs.EmailSettingsDialog;
            // The factory builds whatever DialogType names, so that type must be set before
            // CreateDialog is called.
            emailSettingsDialog = (EmailSettingsDialog)DialogFactory.Default.CreateDialog();

            // Tags and control layout are set before the strings are updated, so the mode-specific
            // TXT= keys are in place when UpdateStrings walks the dialog.
            SetTagTxtAndPosition(isEmailorSNS);
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(emailSettingsDialog);

            SubscribeEvents();
            SetToolTipText();

            // set some settings and initialize the UI controls when show this dialog.
            emailSettingsDialog.dgvEmailList.SelectionChanged -= DgvEmailList_SelectionChanged;
            SetDialogInfo(isEmailorSNS);
            emailSettingsDialog.dgvEmailList.SelectionChanged += DgvEmailList_SelectionChanged;            
            
            // Modal: all further work happens in the handlers until OK or Cancel calls Close.
            emailSettingsDialog.ShowDialog();
        }

        /// <summary>
        /// Set tag txt and control position
        /// </summary>
        /// <param name="isEmailorSNS"></param>
        private void SetTagTxtAndPosition(bool isEmailorSNS)
        {
            // Email mode shows CC, BCC, subject and attachments and keeps the body lower and
            // shorter; SNS mode hides those, moves the body up and makes it taller (258 instead of
            // 171 pixels), and shows the screenshot option instead.
            if (isEmailorSNS)
            {
                emailSettingsDialog.Tag = "TXT=WNV_EMAIL_SETTING_DIALOG_50";
                emailSettingsDialog.EmailFunction.Tag = "TXT=WNV_EMAILSETTING_DGV_COL_FUNCTION_50";
                emailSettingsDialog.Subject.Tag = "TXT=WNV_EMAILSETTING_DGV_COL_SUBJECT_50";
                emailSettingsDialog.lblEmailFunction.Tag = "TXT=WNV_EMAILSETTING_EMAIL_FUNCTION_50";
                emailSettingsDialog.lblEmailFunction.Size = new Size(81, 19);
                emailSettingsDialog.chkUseReportDevice.Tag = "TXT=WNV_EMAIL_SNS_SETTING_USE_REPORT_DEVICE";
                emailSettingsDialog.lblCharacter.Tag = "TXT=WNV_EMAILSETTING_DEFAULT_CHARACTER_50";
                emailSettingsDialog.cmbBoxFontName.Visible = true;
                emailSettingsDialog.lblFontName.Visible = false;
                emailSettingsDialog.lblEmailContent.Tag = "TXT=WNV_EMAILSETTING_EMAIL_CONTENT_50";
                emailSettingsDialog.lblEmailContent.Size = new Size(80, 19);
                emailSettingsDialog.btnTo.Tag = "TXT=WNV_EMAILSETTING_EMAIL_TO_50";
                emailSettingsDialog.btnCC.Visible = true;
                emailSettingsDialog.btnBCC.Visible = true;
                emailSettingsDialog.txtBoxCC.Visible = true;
                emailSettingsDialog.txtBoxBCC.Visible = true;
                emailSettingsDialog.lblSubject.Visible = true;
                emailSettingsDialog.txtBoxSubject.Visible = true;
                emailSettingsDialog.txtBoxMailBody.Location = new Point(429, 409);
                emailSettingsDialog.txtBoxMailBody.Size = new Size(562, 171);
                emailSettingsDialog.btnAttachedFile.Visible = true;
                emailSettingsDialog.chkAttachScreenShot.Visible = false;
            }
            else
            {
                emailSettingsDialog.Tag = "TXT=WNV_SNS_SETTING_DIALOG";
                emailSettingsDialog.EmailFunction.Tag = "TXT=WNV_SNSSETTING_DGV_COL_FUNCTION";
                emailSettingsDialog.Subject.Tag = "TXT=WNV_SNSSETTING_DGV_COL_SUBJECT";
                emailSettingsDialog.lblEmailFunction.Tag = "TXT=WNV_SNSSETTING_SNS_FUNCTION";
                emailSettingsDialog.lblEmailFunction.Size = new Size(120, 19);
                emailSettingsDialog.chkUseReportDevice.Tag = "TXT=WNV_EMAIL_SNS_SETTING_USE_REPORT_DEVICE";
                emailSettingsDialog.lblCharacter.Tag = "TXT=WNV_SNSSETTING_DEFAULT_CHARACTER";
                emailSettingsDialog.cmbBoxFontName.Visible = false;
                emailSettingsDialog.lblFontName.Visible = true;
                emailSettingsDialog.lblEmailContent.Tag = "TXT=WNV_SNSSETTING_EMAIL_CONTENT";
                emailSettingsDialog.lblEmailContent.Size = new Size(120, 19);
                emailSettingsDialog.btnTo.Tag = "TXT=WNV_SNSSETTING_ACCOUNT";
                emailSettingsDialog.btnCC.Visible = false;
                emailSettingsDialog.btnBCC.Visible = false;
                emailSettingsDialog.txtBoxCC.Visible = false;
                emailSettingsDialog.txtBoxBCC.Visible = false;
                emailSettingsDialog.lblSubject.Visible = false;
                emailSettingsDialog.txtBoxSubject.Visible = false;
                emailSettingsDialog.txtBoxMailBody.Location = new Point(429, 322);
                emailSettingsDialog.txtBoxMailBody.Size = new Size(562, 258);
                emailSettingsDialog.btnAttachedFile.Visible = false;
                emailSettingsDialog.chkAttachScreenShot.Visible = true;
            }
        }

        /// <summary>
        /// Subscribe events
        /// </summary>
        private void SubscribeEvents()
        {
            // Each handler is attached once here; several of them are later detached and
            // reattached around programmatic changes so they do not react to the dialog's own
            // edits.
            emailSettingsDialog.btnCopy.Click += new EventHandler(BtnCopy_Click);
            emailSettingsDialog.btnPaste.Click += new EventHandler(BtnPaste_Click);
            emailSettingsDialog.btnDelete.Click += new EventHandler(BtnDelete_Click);
            emailSettingsDialog.btnOK.Click += new EventHandler(BtnOK_Click);
            emailSettingsDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            emailSettingsDialog.FormClosing += new FormClosingEventHandler(EmailSettingsDialog_FormClosing);

            // Attached here and then detached by Init during grid filling and by the selection and
            // validation code while they change the selection themselves.
            emailSettingsDialog.dgvEmailList.SelectionChanged += new EventHandler(DgvEmailList_SelectionChanged);
            emailSettingsDialog.dgvEmailList.RowLeave += new DataGridViewCellEventHandler(DgvEmailList_RowLeave);
            emailSettingsDialog.TriggerCondition.BeforeCellPaint+=new EventHandler<BeforeCellPaintEventArgs>(TriggerCondition_BeforeCellPaint);
            emailSettingsDialog.rdEnableEmailFunction.CheckedChanged += new EventHandler(RdEmailFunction_CheckedChanged);
            emailSettingsDialog.rdDisableEmailFunction.CheckedChanged += new EventHandler(RdEmailFunction_CheckedChanged);

            emailSettingsDialog.chkUseReportDevice.CheckedChanged += new EventHandler(ChkUseReportDevice_CheckedChanged);
            emailSettingsDialog.btnUseReportDevice.Click += new EventHandler(BtnUseReportDevice_Click);
            emailSettingsDialog.txtBoxUseReportDevice.TextChanged += new EventHandler(TxtBoxUseReportDevice_TextChanged);

            emailSettingsDialog.cmbBoxFontName.SelectedIndexChanged += new EventHandler(CmbBoxFontName_SelectedIndexChanged);
            emailSettingsDialog.cmbDeviceChaSet.SelectedIndexChanged += new EventHandler(CmbDeviceChaSet_SelectedIndexChanged);

            emailSettingsDialog.cmbBoxTriggerType.SelectedIndexChanged += new EventHandler(CmbBoxTriggerType_SelectedIndexChanged);
            emailSettingsDialog.cmbBoxDataType.SelectedIndexChanged += new EventHandler(CmbBoxDataType_SelectedIndexChanged);
            emailSettingsDialog.txtBoxTriggerDevice.TextChanged += new EventHandler(TxtBoxTriggerDevice_TextChanged);
            emailSettingsDialog.btnTriggerDevice.Click += new EventHandler(BtnTriggerDevice_Click);

            emailSettingsDialog.chkAttachScreenShot.CheckedChanged += new EventHandler(ChkAttachScreenShot_CheckedChanged);

            // To, CC and BCC share one handler, which opens the address book in email mode and the
            // SNS account manager in SNS mode, where only the To button is visible.
            emailSettingsDialog.btnTo.Click += new EventHandler(EmailAddressBook_Open);
            emailSettingsDialog.btnCC.Click += new EventHandler(EmailAddressBook_Open);
            emailSettingsDialog.btnBCC.Click += new EventHandler(EmailAddressBook_Open);
            // All three recipient boxes only affect the Copy/Paste/Delete button states, so one
            // handler reading the sender's text serves them all.
            emailSettingsDialog.txtBoxTo.TextChanged += new EventHandler(TxtBoxToCCBCC_TextChanged);
            emailSettingsDialog.txtBoxCC.TextChanged += new EventHandler(TxtBoxToCCBCC_TextChanged);
            emailSettingsDialog.txtBoxBCC.TextChanged += new EventHandler(TxtBoxToCCBCC_TextChanged);
            emailSettingsDialog.txtBoxSubject.TextChanged += new EventHandler(TxtBoxSubject_TextChanged);
            emailSettingsDialog.txtBoxSubject.MouseDown += new MouseEventHandler(TxtBoxSubject_MouseDown);

            // The body box raises its own copy, cut, paste and insert-device events so the block
            // list can be updated alongside the text.
            emailSettingsDialog.txtBoxMailBody.TextChanged += new EventHandler(TxtBoxMailBody_TextChanged);
            emailSettingsDialog.txtBoxMailBody.OnTextCopy += new EventHandler(TxtBoxMailBody_OnTextCopy);
            emailSettingsDialog.txtBoxMailBody.OnTextCut += new EventHandler(TxtBoxMailBody_OnTextCut);
            emailSettingsDialog.txtBoxMailBody.OnTextPaste += new EventHandler(TxtBoxMailBody_OnTextPaste);
            emailSettingsDialog.txtBoxMailBody.OpenInsertDeviceAddressDlg += new EventHandler(TxtBoxMailBody_OpenInsertDeviceAddressDlg);
            emailSettingsDialog.txtBoxMailBody.GotFocus += new EventHandler(TxtBoxMailBody_GotFocus);
            emailSettingsDialog.txtBoxMailBody.LostFocus += new EventHandler(TxtBoxMailBody_LostFocus);
            emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
            
            emailSettingsDialog.btnInsertDevice.Click += new EventHandler(BtnInsertDevice_Click);
            emailSettingsDialog.btnAttachedFile.Click += new EventHandler(BtnAttachedFile_Click);
        }

        /// <summary>
        /// set tooltip
        /// </summary>
        private void SetToolTipText()
        {
            // Tooltips use the email resource strings in both modes.
            emailSettingsDialog.btnCopy.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_TOOLTIP_COPY_50");
            emailSettingsDialog.btnPaste.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_TOOLTIP_PASTE_50");
            emailSettingsDialog.btnDelete.Tooltip = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_TOOLTIP_DELETE_50");
        }

        #region Dialog Information Set Functions
        /// <summary>
        /// Set default for and set data in dialog.
        /// </summary>
        /// <param name="isEmailorSNS">true for EMAIL and false for SMS</param>
        private void SetDialogInfo(bool isEmailorSNS)
        {
            // Maps the UI language name to a device character set; any other language, including
            // an unknown name, falls back to ASCII.
            switch (WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage)
            {
                case "English":
                    defaultCharacterSet = EmailCharacterSet.European;
                    break;
                case "Japanese":
                    defaultCharacterSet = EmailCharacterSet.Japanese;
                    break;
                case "Chinese":
                    defaultCharacterSet = EmailCharacterSet.Chinese;
                    break;
                default:
                    defaultCharacterSet = EmailCharacterSet.ASCII;
                    break;
            }

            // Email mode fills the grid from EmailSettingsList, SNS mode from SNSSettingsList.
            if (isEmailorSNS)
            {
                SetEmailDialogInfo();
            }
            else
            {
                SetSNSDialogInfo();
            }
        }

        private void SetEmailDialogInfo()
        {
            Point location;
            Size size;
            // Restores the saved position and size from the preferences file under the email key;
            // FormClosing writes them back under the same key.
            bool readFlag = ConfigurationDataBase.Default.GetDialogPositionAndSize(out location, out size, "EMAILSETTINGSDIALOGSTATE", "NV4PREFERENCES.INI");
            if (readFlag)
            {
                emailSettingsDialog.StartPosition =  FormStartPosition.Manual;
                emailSettingsDialog.Location = location;
                emailSettingsDialog.Size = size;
            }
            
            // The grid is filled before the combo boxes get their items, and the combos must be
            // filled before PopulateEmailInfo sets their SelectedIndex.
            InitEmailDataGridView();
            InitCmbBxs();            
            
            // selectedRowNum is 0 here, so the first row is shown. The trigger setting is loaded
            // before PopulateEmailInfo because that method reads its InputCondition when the row
            // has no registered condition.
            SetTriggerConditionSettingCDC(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
            PopulateEmailInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);            
        }

        private void SetSNSDialogInfo()
        {
            Point location;
            Size size;
            // Same as the email variant, but under the SNS key, so each mode remembers its own
            // window placement.
            bool readFlag = ConfigurationDataBase.Default.GetDialogPositionAndSize(out location, out size, "SNSSETTINGSDIALOGSTATE", "NV4PREFERENCES.INI");
            if (readFlag)
            {
                emailSettingsDialog.StartPosition = FormStartPosition.Manual;
                emailSettingsDialog.Location = location;
                emailSettingsDialog.Size = size;
            }

            InitSNSDataGridView();
            InitCmbBxs();

            // Same order as in email mode: load the trigger setting for row 0 first, then show the
            // row.
            SetTriggerConditionSettingCDC(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
            PopulateEmailInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
        }

        private void InitSNSDataGridView()
        {
            // One grid row per list entry, in list order, so a grid row index always equals the
            // list index; Rows[selectedRowNum] and Rows[EmailNumber - 1] rely on this.
            foreach (SNSSettingsDataRangeCDC snsInfo in emailSettingsCDC_localCopy.SNSSettingsList)
            {
                emailSettingsDialog.dgvEmailList.Rows.Add();
                SetRowData(emailSettingsDialog.dgvEmailList.Rows[emailSettingsDialog.dgvEmailList.Rows.Count - 1], snsInfo, false);
            }

            // Makes the first row current; this throws if the list is empty.
            emailSettingsDialog.dgvEmailList.CurrentCell = emailSettingsDialog.dgvEmailList.Rows[0].Cells[0];
        }

        /// <summary>
        /// Same filling as the SNS variant, with email rows and the subject shown in the text
        /// column.
        /// </summary>
        private void InitEmailDataGridView()
        {
            foreach (EmailSettingsDataRangeCDC emailInfo in emailSettingsCDC_localCopy.EmailSettingsList)
            {
                emailSettingsDialog.dgvEmailList.Rows.Add();
                SetRowData(emailSettingsDialog.dgvEmailList.Rows[emailSettingsDialog.dgvEmailList.Rows.Count - 1], emailInfo, true);
            }
            emailSettingsDialog.dgvEmailList.CurrentCell = emailSettingsDialog.dgvEmailList.Rows[0].Cells[0];
        }

        /// <summary>
        /// Set the datagridview row with the data.
        /// </summary>
        /// <param name="row">row updated with data</param>
        /// <param name="dataCDC">data in CDC</param>
        /// <param name="isEmailorSNS">true for EMAIL and false for SMS</param>
        private void SetRowData(DataGridViewRow row, EmailSNSDataBaseCDC dataCDC, bool isEmailorSNS)
        {
            // Columns: 0 the number, 1 the enabled or disabled label, 2 the subject or SNS
            // message, 3 the trigger type name, 4 the trigger condition script.
            row.Cells[0].Value = dataCDC.EmailNumber.ToString();
            if (dataCDC.EmailFunction == EmailFunctionState.Enable)
            {
                row.Cells[1].Value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_ENABLE_50");
            }
            else
            {
                row.Cells[1].Value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_DISABLE_50");
            }
            // SNS rows have no subject, so the column shows the rendered message text instead.
            row.Cells[2].Value = isEmailorSNS ? ((EmailSettingsDataRangeCDC)dataCDC).Subject : GetSNSMessage((SNSSettingsDataRangeCDC)dataCDC);
            // A trigger type of -1 shows an empty cell; other values go through
            // GetTriggerTypeString.
            row.Cells[3].Value = (int)dataCDC.TriggerType == -1 ? string.Empty : GetTriggerTypeString(dataCDC.TriggerType);
            ulong deviceId = dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
            // The script is read from the temporary map, so conditions registered during this
            // dialog show before OK.
            row.Cells[4].Value = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(deviceId, true);
        }

        /// <summary>
        /// Initialize the combo box controls.
        /// </summary>
        private void InitCmbBxs()
        {
            // Both character set combos get the same five items in the same order, so one index
            // means the same character set in either combo.
            InitCharSet(emailSettingsDialog.cmbBoxFontName);
            InitCharSet(emailSettingsDialog.cmbDeviceChaSet);

            // Index order is rising edge 0, falling edge 1, condition 2. EnableDisableControls
            // treats index 2 specially and the default checks expect index 0.
            emailSettingsDialog.cmbBoxTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_RISING_EDGE));
            emailSettingsDialog.cmbBoxTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_FALLING_EDGE));
            emailSettingsDialog.cmbBoxTriggerType.Items.Add(TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_SATISFY_THE_CONDITION));

            // Index 0 is the default data type that IsDefaultControlSetting and
            // SetControlToDefault expect; Helper.GetDataType turns the index into an eDataType
            // when saving.
            emailSettingsDialog.cmbBoxDataType.Items.Add("UBIN16(W)");
            emailSettingsDialog.cmbBoxDataType.Items.Add("BIN16(I)");
            emailSettingsDialog.cmbBoxDataType.Items.Add("UBIN32(D)");
            emailSettingsDialog.cmbBoxDataType.Items.Add("BIN32(L)");
            emailSettingsDialog.cmbBoxDataType.Items.Add("BCD4(B)");
            emailSettingsDialog.cmbBoxDataType.Items.Add("BCD8(EB)");
            emailSettingsDialog.cmbBoxDataType.Items.Add("Float32(F)");
        }

        /// <summary>
        /// Init Combobox control
        /// </summary>
        /// <param name="comboBox"></param>
        private void InitCharSet(ComboBoxEx comboBox)
        {
            // Item order sets the index meaning: ASCII 0, Japanese 1, Chinese 2, European 3, UTF-8
            // 4. The code compares SelectedIndex with 4 to test for UTF-8 and casts indexes
            // straight to EmailCharacterSet.
            comboBox.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_CHARACTER_ASCII_50"));
            comboBox.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_CHARACTER_JAP_50"));
            comboBox.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_CHARACTER_CHIN_50"));
            comboBox.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_CHARACTER_EURO_50"));
            comboBox.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_CHARACTER_UTF8_50"));
        }

        /// <summary>
        /// Displays everything needed in the NV3EmailSetting form depending on if its
        /// clicking a new row or OK button or if its clicking it from the form
        /// </summary>
        /// <param name="dataCDC">data for the current row</param>
        /// <param name="isEmailorSNS">true for EMAIL and false for SMS</param>
        /// <param name="isCurrentRow">reselect current row or not</param>
        /// <param name="isValid">whether the stored trigger condition is valid</param>
        private void PopulateEmailInfo(EmailSNSDataBaseCDC dataCDC, bool isEmailorSNS, bool isCurrentRow = false, bool isValid = true)
        {
            // Shows the one-based row number, for example row index 0 appears as number 1.
            emailSettingsDialog.lblNumber.Text = string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_NUMBER_50"), selectedRowNum + 1);
            if (dataCDC.EmailFunction == EmailFunctionState.Enable)
            {
                emailSettingsDialog.rdEnableEmailFunction.Checked = true;
            }
            else
            {
                emailSettingsDialog.rdDisableEmailFunction.Checked = true;
            }

            // Setting Checked raises ChkUseReportDevice_CheckedChanged, which refreshes the enable
            // state of the report device controls.
            emailSettingsDialog.chkUseReportDevice.Checked = dataCDC.IfUseReportDeviceCheck;
            // When the current row is shown again after its validation failed, the typed report
            // device text is kept and the pending trigger text is put back into the working
            // setting so the trigger device box shows it.
            if (!isCurrentRow)
            {
                // The CDC stores the device address in internal form; this turns it into the text
                // shown to the user.
                emailSettingsDialog.txtBoxUseReportDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dataCDC.UseReportDeviceName, true);
            }
            else
            {
                objTriggerConditionSettingCDC.InputCondition = triggerCondition;
            }

            // Must run before the trigger type is set, since it also decides whether the device
            // character set combo is enabled.
            SetCharacterSet(dataCDC, isEmailorSNS);

            // selectedTriggerType is passed by ref so it tracks the shown row and the next trigger
            // type change compares against this row's value.
            Helper.SetTriggerType(emailSettingsDialog.cmbBoxTriggerType, dataCDC.TriggerType, ref selectedTriggerType);
            Helper.SetDataType(emailSettingsDialog.cmbBoxDataType, dataCDC.DataType);

            ulong deviceId = dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
            // A row with a registered condition that passed validation shows the script from the
            // temporary map; otherwise the raw InputCondition is shown, which keeps text the user
            // typed after a failed check.
            if (deviceId != 0 && isValid)
            {
                emailSettingsDialog.txtBoxTriggerDevice.Text = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(deviceId, true);
            }
            else
            {
                emailSettingsDialog.txtBoxTriggerDevice.Text = objTriggerConditionSettingCDC.InputCondition;
            }

            // Fills the recipient and subject boxes for email, or the account name and screenshot
            // box for SNS.
            SetContentAttach(dataCDC, isEmailorSNS);

            // Set for the mail body
            emailBodyBlockList = dataCDC.MailBodyBlockList;
            // Stored strings carry system line breaks; the rich text box uses bare LF, so each
            // CRLF or lone CR becomes LF, for example "A\r\nB" becomes "A\nB", before offsets are
            // computed.
            for (int blockIndex = 0; blockIndex < emailBodyBlockList.Count; blockIndex++)
            {
                if (emailBodyBlockList[blockIndex] is string)
                {
                    emailBodyBlockList[blockIndex] = ReplaceEnterChar(emailBodyBlockList[blockIndex].ToString());
                }
            }

            // The body control gets the same list instance, so both always see the same blocks.
            emailSettingsDialog.txtBoxMailBody.ListOfCurrentEmailBody = emailBodyBlockList;
            // The body is rebuilt only for a newly shown row; after a failed validation the
            // current text is left untouched.
            if (!isCurrentRow)
            {
                RefreshRichBox();
            }

            // Enable or diasable some controls when the datagridview selectionChangedevent happens or when its populated
            EnableDisableControls(dataCDC.IsDefault, isEmailorSNS);
        }

        /// <summary>
        /// Set the subject and mail body or add the trigger account.
        /// </summary>
        /// <param name="dataCDC"></param>
        /// <param name="isEmailorSNS"></param>
        private void SetContentAttach(EmailSNSDataBaseCDC dataCDC, bool isEmailorSNS)
        {
            // Email data is always an EmailSettingsDataRangeCDC and SNS data an
            // SNSSettingsDataRangeCDC; the casts depend on the flag matching the list the row came
            // from.
            if (isEmailorSNS)
            {
                EmailSettingsDataRangeCDC emailData = (EmailSettingsDataRangeCDC)dataCDC;
                // Recipient numbers are resolved through the address book; numbers no longer in
                // the book are dropped from the displayed text.
                Dictionary<EmailAddressQuantity, List<EMailAddressCDC>> emailAddressDic = GetAddressDic(emailData);

                emailSettingsDialog.txtBoxTo.Text = WNVScreenEntityManager.Default.GetEmailAddressString(emailAddressDic[EmailAddressQuantity.To]);
                emailSettingsDialog.txtBoxCC.Text = WNVScreenEntityManager.Default.GetEmailAddressString(emailAddressDic[EmailAddressQuantity.CC]);
                emailSettingsDialog.txtBoxBCC.Text = WNVScreenEntityManager.Default.GetEmailAddressString(emailAddressDic[EmailAddressQuantity.BCC]);
                emailSettingsDialog.txtBoxSubject.Text = emailData.Subject;
            }
            else
            {
                SNSSettingsDataRangeCDC snsData = (SNSSettingsDataRangeCDC)dataCDC;
                // The To box doubles as the SNS account field and shows the account name, or
                // nothing when the number is not found.
                RefreshAccountContent(snsData.AccountNo);
                emailSettingsDialog.chkAttachScreenShot.Checked = snsData.AttachScreenShot;
            }
        }

        /// <summary>
        /// Set the trigger condition setting CDC
        /// </summary>
        /// <param name="dataCDC"></param>
        /// <param name="isEmailorSNS"></param>
        private void SetTriggerConditionSettingCDC(EmailSNSDataBaseCDC dataCDC, bool isEmailorSNS)
        {
            if (isEmailorSNS)
            {
                EmailSettingsDataRangeCDC emailData = (EmailSettingsDataRangeCDC)dataCDC;
                // The clone keeps edits to the working setting out of the temporary map until
                // validation registers a copy.
                objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(emailData.ObjTriggerConditionCDC).Clone();
            }
            else
            {
                SNSSettingsDataRangeCDC snsData = (SNSSettingsDataRangeCDC)dataCDC;
                // Same as the email branch, reading the SNS row's condition object.
                objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(snsData.ObjTriggerConditionCDC).Clone();
            }
        }

        /// <summary>
        /// Get the sns message with the device
        /// </summary>
        /// <param name="snsDataCDC"></param>
        /// <returns></returns>
        private string GetSNSMessage(SNSSettingsDataRangeCDC snsDataCDC)
        {
            // Builds the grid text of an SNS row: text blocks with line breaks normalised to LF
            // and device blocks rendered as their display strings, in body order.
            string snsMessage = string.Empty;

            for (int blockIndex = 0; blockIndex < snsDataCDC.MailBodyBlockList.Count; blockIndex++)
            {
                if (snsDataCDC.MailBodyBlockList[blockIndex] is string)
                {
                    snsMessage += ReplaceEnterChar(snsDataCDC.MailBodyBlockList[blockIndex].ToString());
                }
                else
                {
                    // Every non-string block is cast to EmailSettingsDeviceCDC, so the body list
                    // may hold only those two kinds of object.
                    EmailSettingsDeviceCDC deviceCDC = (EmailSettingsDeviceCDC)snsDataCDC.MailBodyBlockList[blockIndex];
                    string deviceAddress = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceCDC.InsertDevice, true);
                    string deviceFormatString = Helper.GetFormatDeviceString(deviceCDC, deviceAddress);

                    snsMessage += deviceFormatString;
                }
            }

            return snsMessage;            
        }

        /// <summary>
        /// Enabel or disable control when the datagridview selectionchanged event happen.
        /// </summary>
        /// <param name="isDefaultValue">of the current row in the datagridview</param>
        /// <param name="isEmailorSNS">true for EMAIL and false for SMS</param>
        private void EnableDisableControls(bool isDefaultValue, bool isEmailorSNS)
        {
            // The report device box and its picker button are usable only while the check box is
            // ticked.
            if (emailSettingsDialog.chkUseReportDevice.Checked)
            {
                emailSettingsDialog.txtBoxUseReportDevice.Enabled = true;
                emailSettingsDialog.btnUseReportDevice.Enabled = true;
            }
            else
            {
                emailSettingsDialog.txtBoxUseReportDevice.Enabled = false;
                emailSettingsDialog.btnUseReportDevice.Enabled = false;
            }
            // Only the condition trigger type (index 2) uses a data type, and it labels the device
            // field as a condition rather than an address.
            if (emailSettingsDialog.cmbBoxTriggerType.SelectedIndex == 2) //valid macro
            {
                emailSettingsDialog.lblDataType.Enabled = true;
                emailSettingsDialog.cmbBoxDataType.Enabled = true;
                emailSettingsDialog.lblDeviceAddress.Visible = false;
                emailSettingsDialog.lblCondition.Visible = true;
            }
            else
            {
                emailSettingsDialog.lblDataType.Enabled = false;
                emailSettingsDialog.cmbBoxDataType.Enabled = false;
                emailSettingsDialog.lblDeviceAddress.Visible = true;
                emailSettingsDialog.lblCondition.Visible = false;
            }
            // The caller's hint is passed through unchanged to the Copy/Paste/Delete check.
            EnableDisableCPDControls(isDefaultValue, isEmailorSNS);
        }

        /// <summary>
        /// To enable and diaply copy, paste and delete depending on the situations
        /// </summary>
        /// <param name="isDefault"></param>
        private void EnableDisableCPDControls(bool isDefault, bool isEmailorSNS)
        {
            // The caller passes a hint about the control that just changed. A false hint enables
            // Delete at once; a true hint triggers the full IsDefaultControlSetting check, which
            // disables Delete only if every control is still at its default.
            if (!isDefault)
            {
                emailSettingsDialog.btnDelete.Enabled = true;
            }
            else
            {
                if (IsDefaultControlSetting(isEmailorSNS))
                {
                    emailSettingsDialog.btnDelete.Enabled = false;
                }
                else
                {
                    emailSettingsDialog.btnDelete.Enabled = true;
                }
            }

            // Paste is available only while the clipboard holds a row in this mode's format.
            emailSettingsDialog.btnPaste.Enabled = Clipboard.ContainsData(copyPasteKey);
        }

        /// <summary>
        /// Enable the device character set only when the mail character set is UTF-8
        /// </summary>
        /// <param name="isEmailorSNS"></param>
        private void EnableDisableCharacterSet(bool isEmailorSNS)
        {
            // Only email has a mail character set; in SNS mode the device character set combo
            // keeps whatever state it had.
            if (isEmailorSNS)
            {
                // The device character set is selectable only when the mail character set is UTF-8
                // (index 4); for any other mail set CmbBoxFontName_SelectedIndexChanged forces
                // both to match.
                if (emailSettingsDialog.cmbBoxFontName.SelectedIndex == 4)
                {
                    emailSettingsDialog.cmbDeviceChaSet.Enabled = true;
                }
                else
                {
                    emailSettingsDialog.cmbDeviceChaSet.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Check for default control setting
        /// </summary>
        /// <returns></returns>
        private bool IsDefaultControlSetting(bool isEmailorSNS)
        {
            // Reads the controls, not the CDC, so it reflects unsaved edits. It starts from true
            // and the first non-default control found sets false; the remaining checks are
            // skipped.
            bool isDefaultSetting = true;
            // A ticked box or any leftover device text both count as a change, even if the box is
            // unticked.
            if (emailSettingsDialog.chkUseReportDevice.Checked || emailSettingsDialog.txtBoxUseReportDevice.Text != string.Empty)
            {
                isDefaultSetting = false;
            }
            else if (emailSettingsDialog.rdDisableEmailFunction.Checked)
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && emailSettingsDialog.cmbBoxFontName.SelectedIndex != 4)
            {
                isDefaultSetting = false;
            }
            else if (emailSettingsDialog.cmbDeviceChaSet.SelectedIndex != (int)defaultCharacterSet)
            {
                isDefaultSetting = false;
            }
            else if (emailSettingsDialog.cmbBoxTriggerType.SelectedIndex != 0)
            {
                isDefaultSetting = false;
            }
            else if (emailSettingsDialog.cmbBoxDataType.SelectedIndex != 0)
            {
                isDefaultSetting = false;
            }
            else if (!string.IsNullOrEmpty(emailSettingsDialog.txtBoxTriggerDevice.Text))
            {
                isDefaultSetting = false;
            }
            else if (!string.IsNullOrEmpty(emailSettingsDialog.txtBoxTo.Text))
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && !string.IsNullOrEmpty(emailSettingsDialog.txtBoxCC.Text))
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && !string.IsNullOrEmpty(emailSettingsDialog.txtBoxBCC.Text))
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && !string.IsNullOrEmpty(emailSettingsDialog.txtBoxSubject.Text))
            {
                isDefaultSetting = false;
            }
            else if (!string.IsNullOrEmpty(emailSettingsDialog.txtBoxMailBody.Text))
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].AttachFileCDC.AttchedFileOptions != EmailAttachFileType.NotAttachAnyFiles)
            {
                isDefaultSetting = false;
            }
            else if (!isEmailorSNS && emailSettingsDialog.chkAttachScreenShot.Checked)
            {
                isDefaultSetting = false;
            }

            return isDefaultSetting;
        }

        /// <summary>
        /// Checks the saved CDC, not the controls: true only if the row has no report device,
        /// recipients or account, subject, body blocks, screenshot or attachments, and no pending
        /// trigger text from OK or a row change. ValidateEmailInfo uses it to spot rows holding
        /// only combo changes.
        /// </summary>
        private bool IsDefaultTextSetting(EmailSNSDataBaseCDC emailInfo, bool isEmailorSNS)
        {
            bool isDefaultSetting = true;
            if (emailInfo.IfUseReportDeviceCheck || !string.IsNullOrEmpty(emailInfo.UseReportDeviceName))
            {
                isDefaultSetting = false;
            }
            else if (isFromOKOrSelectChange && !string.IsNullOrEmpty(triggerCondition))
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && ((EmailSettingsDataRangeCDC)emailInfo).AddressTo.Count > 0)
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && ((EmailSettingsDataRangeCDC)emailInfo).AddressCC.Count > 0)
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && ((EmailSettingsDataRangeCDC)emailInfo).AddressBCC.Count > 0)
            {
                isDefaultSetting = false;
            }
            else if (!isEmailorSNS && ((SNSSettingsDataRangeCDC)emailInfo).AccountNo > 0)
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && !string.IsNullOrEmpty(((EmailSettingsDataRangeCDC)emailInfo).Subject))
            {
                isDefaultSetting = false;
            }
            else if (emailInfo.MailBodyBlockList.Count > 0)
            {
                isDefaultSetting = false;
            }
            else if (!isEmailorSNS && ((SNSSettingsDataRangeCDC)emailInfo).AttachScreenShot)
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && ((EmailSettingsDataRangeCDC)emailInfo).AttachFileCDC.AttchedFileOptions != EmailAttachFileType.NotAttachAnyFiles)
            {
                isDefaultSetting = false;
            }
            return isDefaultSetting;
        }

        /// <summary>
        /// True when the row's enable state, character sets, trigger type and data type all equal
        /// the defaults; like IsDefaultTextSetting, the first difference decides.
        /// </summary>
        private bool IsDefaultComboSetting(EmailSNSDataBaseCDC emailInfo, bool isEmailorSNS)
        {
            bool isDefaultSetting = true;     
            if (emailInfo.EmailFunction == EmailFunctionState.Disable)
            {
                isDefaultSetting = false;
            }
            else if (isEmailorSNS && ((EmailSettingsDataRangeCDC)emailInfo).EmailCharSet != EmailCharacterSet.UTF8)
            {
                isDefaultSetting = false;
            }
            else if (emailInfo.EmailDeviceCharSet != defaultCharacterSet)
            {
                isDefaultSetting = false;
            }
            else if (emailInfo.TriggerType != eTriggerType.E_RISING_EDGE)
            {
                isDefaultSetting = false;
            }
            else if (emailInfo.DataType != eDataType.E_DT_BIN16_PLUS)
            {
                isDefaultSetting = false;
            }
            return isDefaultSetting;
        }

        /// <summary>
        /// Save the control status and datagridview data of the current row.
        /// </summary>
        /// <param name="dataCDC">currentrow data</param>
        /// <param name="isEmailorSNS">true for EMAIL and false for SMS</param>
        private void SaveCDCInfo(EmailSNSDataBaseCDC dataCDC, bool isEmailorSNS, bool isFromCopy = false)
        {
            // Copies the detail controls into dataCDC. It is used both for the real row (OK, row
            // change) and for a clone during Copy, where isFromCopy is true.
            if (emailSettingsDialog.rdEnableEmailFunction.Checked)
            {
                dataCDC.EmailFunction = EmailFunctionState.Enable;
            }
            else
            {
                dataCDC.EmailFunction = EmailFunctionState.Disable;
            }

            dataCDC.IfUseReportDeviceCheck = emailSettingsDialog.chkUseReportDevice.Checked;
            // Cleared first so an unticked box never leaves an old device name in the row.
            dataCDC.UseReportDeviceName = string.Empty;
            if (dataCDC.IfUseReportDeviceCheck)
            {
                // The displayed address is turned back into the stored form, checked as a bit
                // device with read/write access.
                dataCDC.UseReportDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(emailSettingsDialog.txtBoxUseReportDevice.Text, "BIT_RW", false, false);
            }

            // The combo index is cast straight to the enum, relying on the item order from
            // InitCharSet.
            dataCDC.EmailDeviceCharSet = (EmailCharacterSet)emailSettingsDialog.cmbDeviceChaSet.SelectedIndex;
            dataCDC.TriggerType = Helper.GetTriggerType(emailSettingsDialog.cmbBoxTriggerType.SelectedIndex);
            dataCDC.DataType = Helper.GetDataType(emailSettingsDialog.cmbBoxDataType.SelectedIndex);
            // The chosen trigger and data types are pushed into the condition objects so
            // validation uses the current combo values.
            dataCDC.ObjTriggerConditionCDC.InputSelectedTriggerType = dataCDC.TriggerType;
            objTriggerConditionSettingCDC.InputDataType = dataCDC.DataType;
            objTriggerConditionSettingCDC.InputTriggerType = dataCDC.TriggerType;

            // For the value of the text box happen select changed when click one cell of datagridview
            if (isFromOKOrSelectChange)
            {
                // During OK or a row change the text goes to triggerCondition for validation;
                // during Copy it goes into the working setting, which is then cloned for the
                // clipboard.
                triggerCondition = emailSettingsDialog.txtBoxTriggerDevice.Text;
            }
            else
            {
                objTriggerConditionSettingCDC.InputCondition = emailSettingsDialog.txtBoxTriggerDevice.Text;
            }

            // For the mailbody and mailsubject            
            dataCDC.MailBodyBlockList = emailBodyBlockList;

            // Email mode stores subject and character set; ASCII uses the Unicode encode option
            // and every other set uses MIME.
            if (isEmailorSNS)
            {
                EmailSettingsDataRangeCDC emailData = (EmailSettingsDataRangeCDC)dataCDC;
                emailData.Subject = emailSettingsDialog.txtBoxSubject.Text;
                emailData.EmailCharSet = (EmailCharacterSet)emailSettingsDialog.cmbBoxFontName.SelectedIndex;
                emailData.EmailEncode = emailData.EmailCharSet == EmailCharacterSet.ASCII ? EmailEncode.Unicode : EmailEncode.MIME;
            }
            else
            {
                ((SNSSettingsDataRangeCDC)dataCDC).AttachScreenShot = emailSettingsDialog.chkAttachScreenShot.Checked;
            }

            // Stored strings get system line breaks: "a\nb" becomes "a" + Environment.NewLine +
            // "b". Copy skips this because the clone holds the same list instance that the body
            // box still displays, which must stay in LF form.
            if (!isFromCopy)
            {
                for (int blockIndex = 0; blockIndex < dataCDC.MailBodyBlockList.Count; blockIndex++)
                {
                    if (dataCDC.MailBodyBlockList[blockIndex] is string)
                    {
                        dataCDC.MailBodyBlockList[blockIndex] = ReplaceNewlineChar(dataCDC.MailBodyBlockList[blockIndex].ToString());
                    }
                }
            }            

            // it is not default now so row is not default.
            dataCDC.IsDefault = false;
        }

        /// <summary>
        /// Refreash account content for sns
        /// </summary>
        /// <param name="accountNo"></param>
        private void RefreshAccountContent(ushort accountNo)
        {
            // Looks the account up in the project's account list by number; an unknown number,
            // including 0, clears the box instead of failing.
            SNSAccountCDC accountCDC = WNVManager.Default.projectCDC.SnsAccountListCDC.SnsAccountCDCList.Find(account => account.AccountNo == accountNo);
            if (accountCDC == null)
            {
                emailSettingsDialog.txtBoxTo.Text = string.Empty;
            }
            else
            {
                emailSettingsDialog.txtBoxTo.Text = accountCDC.AccountName;
            }
        }

        /// <summary>
        /// Set the default character set.
        /// </summary>
        /// <param name="dataCDC">data of the current row</param>
        private void SetCharacterSet(EmailSNSDataBaseCDC dataCDC, bool isEmailorSNS)
        {
            
            if (isEmailorSNS)
            {
                EmailSettingsDataRangeCDC emailData = (EmailSettingsDataRangeCDC)dataCDC;
                // -1 marks an unset mail character set, shown as UTF-8 (index 4).
                if ((int)emailData.EmailCharSet == -1)
                {
                    emailSettingsDialog.cmbBoxFontName.SelectedIndex = 4;
                }
                else
                {
                    // Setting SelectedIndex raises CmbBoxFontName_SelectedIndexChanged, which
                    // resets the device combo; the device value is therefore set afterwards.
                    emailSettingsDialog.cmbBoxFontName.SelectedIndex = (int)emailData.EmailCharSet;
                }
            }

            // An unset device character set falls back to the language default chosen in
            // SetDialogInfo.
            if ((int)dataCDC.EmailDeviceCharSet == -1)
            {
                emailSettingsDialog.cmbDeviceChaSet.SelectedIndex = (int)defaultCharacterSet;
            }
            else
            {
                emailSettingsDialog.cmbDeviceChaSet.SelectedIndex = (int)dataCDC.EmailDeviceCharSet;
            }
            // Finally decides whether the device combo may be changed, from the mail character set
            // just set.
            EnableDisableCharacterSet(isEmailorSNS);
        }

        /// <summary>
        /// set some control default setting.
        /// </summary>
        private void SetControlToDefault()
        {
            // Setting these controls raises their change handlers, which clear the trigger text if
            // the trigger type really changes and refresh the button states.
            emailSettingsDialog.rdEnableEmailFunction.Checked = true;
            emailSettingsDialog.cmbBoxFontName.SelectedIndex = 4;
            emailSettingsDialog.cmbBoxTriggerType.SelectedIndex = 0;
            emailSettingsDialog.cmbBoxDataType.SelectedIndex = 0;
        }

        /// <summary>
        /// Get the string type of TriggerType
        /// </summary>
        /// <param name="trigger"></param>
        /// <returns></returns>
        private string GetTriggerTypeString(eTriggerType trigger)
        {
            string triggerTypeString;

            // Trigger types other than the three shown in the combo, such as an unset one, give an
            // empty string.
            switch (trigger)
            {
                case eTriggerType.E_RISING_EDGE:
                    triggerTypeString = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_RISING_EDGE);
                    break;
                case eTriggerType.E_FALLING_EDGE:
                    triggerTypeString = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_FALLING_EDGE);
                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                    triggerTypeString = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(eTriggerType.E_SATISFY_THE_CONDITION);
                    break;
                default:
                    triggerTypeString = string.Empty;
                    break;
            }

            return triggerTypeString;
        }

        /// <summary>
        /// Get the encoding with the charset
        /// </summary>
        /// <param name="charSet"></param>
        /// <returns></returns>
        private Encoding GetEncoding(int charSet)
        {
            // Chooses the encoding CheckEmailLength uses to count subject and body bytes. Values
            // outside the enum's known members, such as the unset -1, use Encoding.Default.
            Encoding encoding = Encoding.Default;
            switch ((EmailCharacterSet)charSet)
            {
                case EmailCharacterSet.ASCII:
                    encoding = Encoding.ASCII;
                    break;
                case EmailCharacterSet.Japanese:
                    // Shift-JIS takes one or two bytes per character, so Japanese text usually
                    // counts two bytes per character in length checks.
                    encoding = Encoding.GetEncoding("shift-jis");
                    break;
                case EmailCharacterSet.Chinese:
                    encoding = Encoding.GetEncoding("gb2312");
                    break;
                case EmailCharacterSet.European:
                    encoding = Encoding.GetEncoding("iso-8859-1");
                    break;
                case EmailCharacterSet.UTF8:
                    // UTF-8 counts one to four bytes per character, so the same Japanese text
                    // usually counts three bytes per character.
                    encoding = Encoding.UTF8;
                    break;
                default:
                    encoding = Encoding.Default;
                    break;
            }
            return encoding;
        }

        /// <summary>
        /// Get dictionary for AddressTo, AddressCC, AddressBCC with their email address
        /// </summary>
        /// <param name="emailDataCDC"></param>
        /// <returns></returns>
        private Dictionary<EmailAddressQuantity, List<EMailAddressCDC>> GetAddressDic(EmailSettingsDataRangeCDC emailDataCDC)
        {
            // Always returns all three keys, even with empty lists, so callers can index To, CC
            // and BCC without checking.
            Dictionary<EmailAddressQuantity, List<EMailAddressCDC>> emailAddressDic = new Dictionary<EmailAddressQuantity, List<EMailAddressCDC>>();
            List<EMailAddressCDC> emailAddressTo = new List<EMailAddressCDC>();
            List<EMailAddressCDC> emailAddressCC = new List<EMailAddressCDC>();
            List<EMailAddressCDC> emailAddressBCC = new List<EMailAddressCDC>();

            // This initial object is overwritten by every lookup.
            EMailAddressCDC addressCDC = new EMailAddressCDC();
            foreach (int addressNo in emailDataCDC.AddressTo)
            {
                // Looks up the number in the project's address book; numbers not found are
                // skipped, as the inline note says.
                addressCDC = WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList.Where(address => address.EmailAddressNo == addressNo).FirstOrDefault();
                if (addressCDC != null)        //ignore deleted address, continue when EMail Address not found in list
                    emailAddressTo.Add(addressCDC);
            }

            foreach (int addressNo in emailDataCDC.AddressCC)
            {
                // Same lookup for the CC numbers.
                addressCDC = WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList.Where(address => address.EmailAddressNo == addressNo).FirstOrDefault();
                if (addressCDC != null)
                    emailAddressCC.Add(addressCDC);
            }

            foreach (int addressNo in emailDataCDC.AddressBCC)
            {
                // Same lookup for the BCC numbers.
                addressCDC = WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList.Where(address => address.EmailAddressNo == addressNo).FirstOrDefault();
                if (addressCDC != null)
                    emailAddressBCC.Add(addressCDC);
            }

            emailAddressDic.Add(EmailAddressQuantity.To, emailAddressTo);
            emailAddressDic.Add(EmailAddressQuantity.CC, emailAddressCC);
            emailAddressDic.Add(EmailAddressQuantity.BCC, emailAddressBCC);

            return emailAddressDic;
        }

        /// <summary>
        /// Get address list with a list of email address
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        private List<int> GetAddressList(List<EMailAddressCDC> emailAddress)
        {
            // Inverse of GetAddressDic: keeps only the address numbers, in list order.
            List<int> address = new List<int>();

            emailAddress.ForEach(emailAdd =>
            {
                address.Add(emailAdd.EmailAddressNo);
            });

            return address;
        }

        #endregion

        #region Dialog Control Events

        /// <summary>
        /// Event for when a new data gridview column is selected, the emailInfo data depends on the selectedRow and the
        /// controls have to change depending on this value so everything is dependant on the selectedRow value.
        /// </summary>
        private void DgvEmailList_SelectionChanged(object sender, EventArgs e)
        {
            // Mono's grid rebinds when the dialog is shown: it clears the selection (raising this
            // with no row selected), then selects the current row again.
            if (emailSettingsDialog.dgvEmailList.SelectedRows.Count == 0)
            {
                // Nothing is saved or loaded until a row is selected again.
                return;
            }
            // Three cases: the shown row was edited (save, validate, then move or stay), the
            // controls are at their defaults but the row was not (reset the row, then move), or
            // nothing changed (just move).
            try
            {
                // Email Setting
                if (emailorSNS == EmailOrSNS.EmailSetting)
                {
                    // save last data to emailInfo.
                    if (!IsDefaultControlSetting(true))
                    {
                        // Makes SaveCDCInfo put the trigger text into triggerCondition, where
                        // validation reads it.
                        isFromOKOrSelectChange = true;
                        SaveCDCInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                        // Now we need to know if we can go to the new datagridview row
                        emailSettingsDialog.dgvEmailList.SelectionChanged -= new EventHandler(DgvEmailList_SelectionChanged);
                        if (ValidateEmailInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true))
                        {
                            // Validation passed: the old grid row is redrawn from its saved data,
                            // then selectedRowNum moves to the newly selected row, whose trigger
                            // setting is cloned and whose data is shown.
                            SetRowData(emailSettingsDialog.dgvEmailList.Rows[selectedRowNum], emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                            selectedRowNum = emailSettingsDialog.dgvEmailList.SelectedRows[0].Index;
                            objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].ObjTriggerConditionCDC).Clone();
                            PopulateEmailInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                        }
                        else
                        {
                            // to refrsh the content in the Rich Text box.
                            EmailSettingsDataRangeCDC invalidEmailSetting = (EmailSettingsDataRangeCDC)emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].Clone();
                            // Validation failed, so selectedRowNum stays on this row. SaveCDCInfo
                            // has just turned its line breaks into CRLF, so the strings of a clone
                            // are turned back to LF to match the text still in the body box.
                            for (int blockIndex = 0; blockIndex < invalidEmailSetting.MailBodyBlockList.Count; blockIndex++)
                            {
                                if (invalidEmailSetting.MailBodyBlockList[blockIndex] is string)
                                {
                                    invalidEmailSetting.MailBodyBlockList[blockIndex] = ReplaceEnterChar(invalidEmailSetting.MailBodyBlockList[blockIndex].ToString());
                                }
                            }
                            // The clone replaces the row and the body list points at its blocks,
                            // so further typing keeps editing this row.
                            emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum] = invalidEmailSetting;
                            emailBodyBlockList = invalidEmailSetting.MailBodyBlockList;
                        }                        
                        // Reattached in both outcomes so later row clicks are handled again.
                        emailSettingsDialog.dgvEmailList.SelectionChanged += new EventHandler(DgvEmailList_SelectionChanged);
                    }
                    else if (!emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].IsDefault)
                    {
                        // The user has cleared everything, so the row becomes a fresh default; the
                        // number passed is one-based, for example index 4 becomes row 5.
                        emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum] = new EmailSettingsDataRangeCDC(selectedRowNum + 1);                        

                        // update the row of dataGridView
                        SetRowData(emailSettingsDialog.dgvEmailList.Rows[selectedRowNum], emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                        // Moves to the newly selected grid row and shows its stored data.
                        selectedRowNum = emailSettingsDialog.dgvEmailList.SelectedRows[0].Index;
                        PopulateEmailInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                    }
                    else
                    {
                        // The shown row was unchanged and already default, so it is left alone and
                        // the new row is shown.
                        selectedRowNum = emailSettingsDialog.dgvEmailList.SelectedRows[0].Index;
                        PopulateEmailInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                    }
                }
                // SNS Account Setting
                else
                {
                    // save last data to emailInfo.
                    if (!IsDefaultControlSetting(false))
                    {
                        // Same flow as the email branch, applied to SNSSettingsList.
                        isFromOKOrSelectChange = true;
                        SaveCDCInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                        // Now we need to know if we can go to the new datagridview row
                        emailSettingsDialog.dgvEmailList.SelectionChanged -= new EventHandler(DgvEmailList_SelectionChanged);
                        if (ValidateEmailInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false))
                        {
                            // Passed: redraw the old SNS row, move to the new one and load its
                            // trigger setting.
                            SetRowData(emailSettingsDialog.dgvEmailList.Rows[selectedRowNum], emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                            selectedRowNum = emailSettingsDialog.dgvEmailList.SelectedRows[0].Index;
                            objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].ObjTriggerConditionCDC).Clone();
                            PopulateEmailInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                        }
                        else
                        {
                            // to refrsh the content in the Rich Text box.
                            SNSSettingsDataRangeCDC invalidSNSSetting = (SNSSettingsDataRangeCDC)emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].Clone();
                            // Failed: restore LF line breaks on a clone so the stored blocks match
                            // the text still in the box.
                            for (int blockIndex = 0; blockIndex < invalidSNSSetting.MailBodyBlockList.Count; blockIndex++)
                            {
                                if (invalidSNSSetting.MailBodyBlockList[blockIndex] is string)
                                {
                                    invalidSNSSetting.MailBodyBlockList[blockIndex] = ReplaceEnterChar(invalidSNSSetting.MailBodyBlockList[blockIndex].ToString());
                                }
                            }
                            emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum] = invalidSNSSetting;
                            // The body list follows the replaced row so later typing stays on it.
                            emailBodyBlockList = invalidSNSSetting.MailBodyBlockList;
                        }
                        emailSettingsDialog.dgvEmailList.SelectionChanged += new EventHandler(DgvEmailList_SelectionChanged);
                    }
                    else if (!emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].IsDefault)
                    {
                        // Cleared SNS row becomes a fresh default with its one-based number.
                        emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum] = new SNSSettingsDataRangeCDC(selectedRowNum + 1);
                        // update the row of dataGridView
                        SetRowData(emailSettingsDialog.dgvEmailList.Rows[selectedRowNum], emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                        selectedRowNum = emailSettingsDialog.dgvEmailList.SelectedRows[0].Index;
                        PopulateEmailInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                    }
                    else
                    {
                        // Unchanged default SNS row: just move to the new selection.
                        selectedRowNum = emailSettingsDialog.dgvEmailList.SelectedRows[0].Index;
                        PopulateEmailInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the dialog stays open and selectedRowNum keeps
                // whatever value it had reached.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Keep the datagridview row selected when the row leave.
        /// </summary>
        private void DgvEmailList_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Marks the row whose data is still in the detail controls as selected, which
                // keeps the highlight on that row when a move was refused.
                emailSettingsDialog.dgvEmailList.Rows[selectedRowNum].Selected = true;
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Refresh datagridview 5th column value whenever necessary.
        /// </summary>
        private void TriggerCondition_BeforeCellPaint(object sender, BeforeCellPaintEventArgs e)
        {
            // Rewrites column 4 of every edited row except the shown one from the temporary map,
            // so conditions registered by other dialogs appear on the next repaint.
            try
            {
                if (emailorSNS == EmailOrSNS.EmailSetting)
                {
                    foreach (EmailSettingsDataRangeCDC dataCDC in emailSettingsCDC_localCopy.EmailSettingsList)
                    {
                        if (!dataCDC.IsDefault)
                        {
                            // EmailNumber is one-based and equals the row's position, which paste
                            // keeps by restoring the number.
                            DataGridViewRow row = emailSettingsDialog.dgvEmailList.Rows[dataCDC.EmailNumber - 1];
                            // The shown row's cell keeps what SetRowData last wrote.
                            if (row.Index != selectedRowNum)
                            {
                                ulong deviceId = dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
                                row.Cells[4].Value = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(deviceId, true);
                            }
                        }
                    }
                }
                else
                {
                    foreach (SNSSettingsDataRangeCDC dataCDC in emailSettingsCDC_localCopy.SNSSettingsList)
                    {
                        if (!dataCDC.IsDefault)
                        {
                            // Same mapping from one-based number to grid row for SNS rows.
                            DataGridViewRow row = emailSettingsDialog.dgvEmailList.Rows[dataCDC.EmailNumber - 1];
                            if (row.Index != selectedRowNum)
                            {
                                ulong deviceId = dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
                                row.Cells[4].Value = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(deviceId, true);
                            }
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
        /// To enable and diaply copy, paste and delete depending only on EmailFunction maybe not effect other
        /// because it's not sure the user changes EmailFunction before changing other controls settings. 
        /// </summary>
        private void RdEmailFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Raised by both radio buttons.
            try
            {
                // A disabled function passes false, which enables Delete at once; enabling passes
                // true and lets the full control check decide.
                EnableDisableCPDControls(emailSettingsDialog.rdEnableEmailFunction.Checked, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// when the value changes in a certain datagridview row, it might affect the delete, copy, paste buttons
        /// in dialog so its verified to enable/disable these.
        /// </summary>
        private void ChkUseReportDevice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking passes false so Delete is enabled at once; unticking passes true for the
                // full check. The report device controls are also enabled or disabled to match.
                EnableDisableControls(!emailSettingsDialog.chkUseReportDevice.Checked, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To open up the dialog when the button is clicked and the text changes after you close it
        /// </summary>
        private void BtnUseReportDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker works on the report device box as a bit device with read/write
                // access; the grid is then repainted, which refreshes the condition column through
                // BeforeCellPaint.
                NV3HelperFunctions.ShowTCEDialogForAll(emailSettingsDialog.txtBoxUseReportDevice, "BIT_RW");
                emailSettingsDialog.dgvEmailList.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To enable or disable the copy, paste and delete depending when the text changes.
        /// </summary>
        private void TxtBoxUseReportDevice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box passes true, so Delete depends on the full control check.
                EnableDisableCPDControls(emailSettingsDialog.txtBoxUseReportDevice.Text == string.Empty, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// When user changes the mailBody character set.And it need to refresh the device char set for it.
        /// </summary>
        private void CmbBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Choosing UTF-8 resets the device set to the language default; any other mail set
                // forces the device set to the same index, for example Japanese (1) gives device
                // set 1.
                if (emailSettingsDialog.cmbBoxFontName.SelectedIndex == 4)
                {
                    emailSettingsDialog.cmbDeviceChaSet.SelectedIndex = (int)defaultCharacterSet;	
                }
                else
                {
                    emailSettingsDialog.cmbDeviceChaSet.SelectedIndex = emailSettingsDialog.cmbBoxFontName.SelectedIndex;
                }
                // The device combo is enabled only for UTF-8, so a non-UTF-8 mail set also fixes
                // the device set.
                EnableDisableCharacterSet(emailorSNS == EmailOrSNS.EmailSetting);
                // UTF-8 is the default mail set, so only that choice asks for the full control
                // check.
                EnableDisableCPDControls(emailSettingsDialog.cmbBoxFontName.SelectedIndex == 4, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
		}

        /// <summary>
        /// To enable nor disable the copy, paste and delete depending on the selectedindex for the device character set
        /// </summary>
        private void CmbDeviceChaSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the language default device set asks for the full control check.
                EnableDisableCPDControls(emailSettingsDialog.cmbDeviceChaSet.SelectedIndex == (int)defaultCharacterSet, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event for when the triggerType is changed, display the proper data depending on the selection.
        /// </summary>
        private void CmbBoxTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The helper compares the previous and new trigger type; when it reports a change
                // that needs it, the condition text is cleared because it was written for the old
                // type.
                if (Helper.CheckSelectedIndexOfTriggerType(selectedTriggerType, emailSettingsDialog.cmbBoxTriggerType.SelectedIndex))
                {
                    emailSettingsDialog.txtBoxTriggerDevice.Text = string.Empty;
                }
                // Remembered so the next change compares against this choice.
                selectedTriggerType = emailSettingsDialog.cmbBoxTriggerType.SelectedIndex;
                // Also switches the data type controls and the device or condition label for the
                // new type.
                EnableDisableControls(emailSettingsDialog.cmbBoxTriggerType.SelectedIndex == 0, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To enable nor disable the copy, paste and delete depending on the selectedindex for the datatype
        /// </summary>
        private void CmbBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the default data type, so only that choice asks for the full control
                // check.
                EnableDisableCPDControls(emailSettingsDialog.cmbBoxDataType.SelectedIndex == 0, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To enable or disable th copy, paste and delete buttons depending when the user modifies the text in the tirggerdevice text
        /// </summary>
        private void TxtBoxTriggerDevice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty condition text asks for the full control check; any text enables
                // Delete.
                EnableDisableCPDControls(emailSettingsDialog.txtBoxTriggerDevice.Text == string.Empty, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To open up the dialog when the button is clicked and the text changes after you close it
        /// </summary>
        private void BtnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog title passed on follows the mode.
                string formText = emailorSNS == EmailOrSNS.EmailSetting ? WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_EMAIL_SETTING_DIALOG_50")
                    : WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG");
                // Passes the shown row's condition object and the working setting, so the editor
                // works on this row; the grid is then repainted to refresh the condition column.
                WNVManager.Default.TriggerDeviceButtonClick(emailSettingsDialog.txtBoxTriggerDevice, emailSettingsDialog.cmbBoxTriggerType, emailSettingsDialog.cmbBoxDataType,
                    emailorSNS == EmailOrSNS.EmailSetting ? emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].ObjTriggerConditionCDC
                    : emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].ObjTriggerConditionCDC,
                    objTriggerConditionSettingCDC, formText);
                emailSettingsDialog.dgvEmailList.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Open the email address book dialog
        /// </summary>
        private void EmailAddressBook_Open(object sender, EventArgs e)
        {
            try
            {
                // Address and account choices are written straight into the row's data, not
                // through SaveCDCInfo.
                if (emailorSNS == EmailOrSNS.EmailSetting)
                {
                    Dictionary<EmailAddressQuantity, List<EMailAddressCDC>> emailAdressDictionary = GetAddressDic(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum]);
                    // DialogResult is read right after construction, so the address book has
                    // already closed by then; the dictionary passed in is read back afterwards.
                    EMailAddressBookDlgHandler emailAddressBookDialog = new EMailAddressBookDlgHandler(emailAdressDictionary, emailSettingsCDC_localCopy);
                    // On OK the three address lists in the dictionary become the row's address
                    // numbers and the three boxes show them.
                    if (emailAddressBookDialog.DialogResult == DialogResult.OK)
                    {
                        emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].AddressTo = GetAddressList(emailAdressDictionary[EmailAddressQuantity.To]);
                        emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].AddressCC = GetAddressList(emailAdressDictionary[EmailAddressQuantity.CC]);
                        emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].AddressBCC = GetAddressList(emailAdressDictionary[EmailAddressQuantity.BCC]);
                        emailSettingsDialog.txtBoxTo.Text = WNVScreenEntityManager.Default.GetEmailAddressString(emailAdressDictionary[EmailAddressQuantity.To]);
                        emailSettingsDialog.txtBoxCC.Text = WNVScreenEntityManager.Default.GetEmailAddressString(emailAdressDictionary[EmailAddressQuantity.CC]);
                        emailSettingsDialog.txtBoxBCC.Text = WNVScreenEntityManager.Default.GetEmailAddressString(emailAdressDictionary[EmailAddressQuantity.BCC]);
                    }
                }
                else
                {
                    // The account manager gets the row's account and the whole SNS list; on OK its
                    // chosen number becomes the row's account.
                    SNSAccountManagerDlgHandler snsDialog = new SNSAccountManagerDlgHandler(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].AccountNo, emailSettingsCDC_localCopy.SNSSettingsList);
                    if (snsDialog.DialogResult == DialogResult.OK)
                    {
                        emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].AccountNo = snsDialog.SelectedAccountNo;
                        RefreshAccountContent(snsDialog.SelectedAccountNo);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Enable and disable the copy, paste and delete depending on the text value of the address
        /// </summary>
        private void TxtBoxToCCBCC_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is whichever of To, CC or BCC changed; an empty box asks for the full
                // control check.
                EnableDisableCPDControls(((TextBoxX)sender).Text == string.Empty, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Subject TextBox with one line.
        /// </summary>
        private void TxtBoxSubject_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Detached because setting Text below would raise this handler again.
                emailSettingsDialog.txtBoxSubject.TextChanged -= new EventHandler(TxtBoxSubject_TextChanged);
                int oldstart = emailSettingsDialog.txtBoxSubject.SelectionStart;
                string resultStr = emailSettingsDialog.txtBoxSubject.Text;
                // Removes CR, LF and tab so the subject stays one line; pasting "Alarm\r\nHigh"
                // gives "AlarmHigh".
                resultStr = resultStr.Replace(Convert.ToChar(13).ToString(), string.Empty).Replace(Convert.ToChar(10).ToString(), string.Empty).Replace("\t", string.Empty);
                // Number of removed characters, used to keep the caret after the text the user
                // just entered.
                int removelength = emailSettingsDialog.txtBoxSubject.Text.Length - resultStr.Length;
                emailSettingsDialog.txtBoxSubject.Text = resultStr;
                // Example: text "AB" with the caret at 2, paste "C\r\nD": the box holds 6
                // characters with the caret at 6; 2 are removed, leaving "ABCD" with the caret at
                // 4.
                emailSettingsDialog.txtBoxSubject.Select(oldstart - removelength, 0);
                emailSettingsDialog.txtBoxSubject.ScrollToCaret();
                emailSettingsDialog.txtBoxSubject.TextChanged += new EventHandler(TxtBoxSubject_TextChanged);

                // An empty subject asks for the full control check.
                EnableDisableCPDControls(string.IsNullOrEmpty(emailSettingsDialog.txtBoxSubject.Text), emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Replace the context menu of the subject with an empty one on right click.
        /// </summary>
        private void TxtBoxSubject_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a right click replaces the menu; a new empty menu is made each time.
                if (e.Button == MouseButtons.Right)
                {
                    ((TextBoxX)sender).ContextMenu = new ContextMenu();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #region EmailBody RichTextBox
        /// <summary>
        /// When the user enters text into the emailbody text area
        /// </summary>
        private void TxtBoxMailBody_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares with the last synchronised text, so programmatic rebuilds that already
                // updated emailBodyOldText are ignored.
                if (emailSettingsDialog.txtBoxMailBody.Text != emailBodyOldText)
                {
                    int strcount = 0;
                    // Start and length of the selection before the edit, recorded by the selection
                    // handler.
                    int startPos = textChangedOldStartPos;
                    int deleteLength = textChangedOldLength;
                    // Caret position after the edit, which ends any inserted text.
                    int selectStr = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                    string strresult = emailSettingsDialog.txtBoxMailBody.Text;
                    // Length of the unchanged tail after the old selection; for example old text
                    // "abcdef" with selection 2..4 leaves a tail of 2.
                    int lastStrLength = emailBodyOldText.Length - startPos - deleteLength;
                    string addStr = string.Empty;
                    int updateStart = 0;
                    int updateLength = 0;
                    // Detached because Select and the format changes below would otherwise run the
                    // selection handler.
                    emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
                    if (deleteLength > 0)
                    {
                        // A selection that vanished without new text, for example pressing Delete
                        // on it, leaves only the removal to apply.
                        if (deleteLength + strresult.Length == emailBodyOldText.Length)
                        {
                            updateStart = selectStr;
                            updateLength = deleteLength;
                        }
                        else
                        {
                            // A selection replaced by typing or a plain paste: the new text is
                            // what lies between startPos and the unchanged tail.
                            addStr = strresult.Substring(startPos, strresult.Length - startPos - lastStrLength);
                            emailSettingsDialog.txtBoxMailBody.Select(startPos, emailSettingsDialog.txtBoxMailBody.Text.Length - startPos - lastStrLength);
                            // Inserted text is reset to the normal font and colour so it does not
                            // take the red bold device style of a neighbouring block.
                            emailSettingsDialog.txtBoxMailBody.SelectionFont = emailSettingsDialog.txtBoxMailBody.Font;
                            emailSettingsDialog.txtBoxMailBody.SelectionColor = emailSettingsDialog.txtBoxMailBody.ForeColor;
                            updateStart = startPos;
                            updateLength = deleteLength;
                        }
                    }
                    else
                    {
                        // Caret insertion: for example "abc" with the caret at 1, typing X gives
                        // "aXbc" with the caret at 2, so the added text is the one character at 1.
                        if (strresult.Length > emailBodyOldText.Length)
                        {
                            addStr = strresult.Substring(startPos, selectStr - startPos);
                            emailSettingsDialog.txtBoxMailBody.Select(startPos, emailSettingsDialog.txtBoxMailBody.Text.Length - startPos - lastStrLength);
                            emailSettingsDialog.txtBoxMailBody.SelectionFont = emailSettingsDialog.txtBoxMailBody.Font;
                            emailSettingsDialog.txtBoxMailBody.SelectionColor = emailSettingsDialog.txtBoxMailBody.ForeColor;
                            updateStart = startPos;
                        }
                        else if (strresult.Length < emailBodyOldText.Length)
                        {
                            updateStart = selectStr;
                            updateLength = emailBodyOldText.Length - strresult.Length;
                        }
                    }

                    // Removes the affected range from the blocks and returns the block index where
                    // new text belongs.
                    int changePos = UpdateEmailBodyBlockList(updateStart, updateLength);
                    if (!string.IsNullOrEmpty(addStr))
                    {
                        // The new text goes in as its own string block; MergeStringBlock later
                        // joins it to neighbouring text.
                        emailBodyBlockList.Insert(changePos, addStr);
                        strcount++;
                    }
                    // Device offsets after the insertion are recomputed starting from the caret,
                    // which sits at the end of the new text.
                    UpdateBlockPosition(changePos + strcount, selectStr);
                    emailBodyOldText = emailSettingsDialog.txtBoxMailBody.Text;
                    emailSettingsDialog.txtBoxMailBody.ListOfCurrentEmailBody = emailBodyBlockList;
                    emailSettingsDialog.txtBoxMailBody.Select(selectStr, 0);
                    emailSettingsDialog.txtBoxMailBody.SelectStrPos = selectStr;
                    // The pre-edit selection is reset and the current selection becomes the
                    // reference for the next edit.
                    textChangedOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectOldStartPos;
                    textChangedOldLength = 0;
                    emailSettingsDialog.txtBoxMailBody.SelectOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                    emailSettingsDialog.txtBoxMailBody.SelectOldStrLength = emailSettingsDialog.txtBoxMailBody.SelectionLength;
                    emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
                    // Joins adjacent string blocks so later offsets see one string per text run.
                    MergeStringBlock();
                    EnableDisableCPDControls(string.IsNullOrEmpty(emailSettingsDialog.txtBoxMailBody.Text), emailorSNS == EmailOrSNS.EmailSetting);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtBoxMailBody_OnTextCopy(object sender, EventArgs e)
        {
            try
            {
                // Puts plain text on the clipboard for other programs and the block list under
                // "EmailBody" so a paste here restores device blocks.
                DataObject dataObject = new DataObject();

                // The selected text is cut from the box's own text by start and length.
                string selectedStr = emailSettingsDialog.txtBoxMailBody.Text.Substring(emailSettingsDialog.txtBoxMailBody.SelectionStart
                    , emailSettingsDialog.txtBoxMailBody.SelectionLength);
                dataObject.SetText(selectedStr);
                dataObject.SetData("EmailBody", emailSettingsDialog.txtBoxMailBody.CopiedBodyBlockList);
                Clipboard.Clear();
                // Set dataObject() In the Clipboard.
                Clipboard.SetDataObject(dataObject);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtBoxMailBody_OnTextCut(object sender, EventArgs e)
        {
            try
            {
                // Detached so removing the selected text does not also run the TextChanged diff on
                // the same edit.
                emailSettingsDialog.txtBoxMailBody.TextChanged -= new EventHandler(TxtBoxMailBody_TextChanged);
                DataObject dataObject = new DataObject();

                string selectedStr = emailSettingsDialog.txtBoxMailBody.SelectedText;
                dataObject.SetText(selectedStr);
                dataObject.SetData("EmailBody", emailSettingsDialog.txtBoxMailBody.CopiedBodyBlockList);
                Clipboard.Clear();
                // Set dataObject() In the Clipboard.
                Clipboard.SetDataObject(dataObject);

                // The cut range is removed from the blocks before the text is cleared, while the
                // selection still describes it.
                UpdateEmailBodyBlockList(emailSettingsDialog.txtBoxMailBody.SelectionStart
                    , emailSettingsDialog.txtBoxMailBody.SelectionLength);
                emailSettingsDialog.txtBoxMailBody.SelectedText = string.Empty;
                // Without arguments it recomputes every device offset from the start of the body.
                UpdateBlockPosition();

                emailSettingsDialog.txtBoxMailBody.SelectStrPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                textChangedOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectOldStartPos;
                textChangedOldLength = emailSettingsDialog.txtBoxMailBody.SelectOldStrLength;
                emailSettingsDialog.txtBoxMailBody.SelectOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                emailSettingsDialog.txtBoxMailBody.SelectOldStrLength = emailSettingsDialog.txtBoxMailBody.SelectionLength;
                // Synchronises the reference text so the next TextChanged compares against the
                // state after the cut.
                emailBodyOldText = emailSettingsDialog.txtBoxMailBody.Text;
                MergeStringBlock();
                emailSettingsDialog.txtBoxMailBody.ListOfCurrentEmailBody = emailBodyBlockList;
                emailSettingsDialog.txtBoxMailBody.TextChanged += new EventHandler(TxtBoxMailBody_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtBoxMailBody_OnTextPaste(object sender, EventArgs e)
        {
            try
            {
                // Detached for the whole paste; UpdateRichBoxFromPaste updates text, blocks and
                // emailBodyOldText together.
                emailSettingsDialog.txtBoxMailBody.TextChanged -= new EventHandler(TxtBoxMailBody_TextChanged);
                List<object> dataList = CreateNewDataBlockForCopyPaste();
                UpdateRichBoxFromPaste(dataList);

                MergeStringBlock();
                // A non-empty body passes true, so Delete follows the full control check, which
                // then sees the body text.
                EnableDisableCPDControls(!string.IsNullOrEmpty(emailSettingsDialog.txtBoxMailBody.Text), emailorSNS == EmailOrSNS.EmailSetting);
                emailSettingsDialog.txtBoxMailBody.TextChanged += new EventHandler(TxtBoxMailBody_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtBoxMailBody_OpenInsertDeviceAddressDlg(object sender, EventArgs e)
        {
            try
            {
                // Detached while the device block under the cursor is edited and redrawn.
                emailSettingsDialog.txtBoxMailBody.TextChanged -= new EventHandler(TxtBoxMailBody_TextChanged);
                // open and show the InserDeviceAddress dialog
                EmailSettingsDeviceCDC emailDeviceCDC = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock;
                // The insert dialog edits the existing block in place; on OK the selection, which
                // covers the old device text, is replaced by the same block drawn again.
                EmailInsertDeviceAddressHandler insertDeviceAddressDialog = new EmailInsertDeviceAddressHandler(emailDeviceCDC);

                if (insertDeviceAddressDialog.emailInsertDeviceAddressDialog.DialogResult == DialogResult.OK)
                {
                    UpdateRichBoxFromDevice(emailDeviceCDC);
                }
                emailSettingsDialog.txtBoxMailBody.TextChanged += new EventHandler(TxtBoxMailBody_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>   
        /// Enable the insert device button.
        /// </summary>
        private void TxtBoxMailBody_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Insert Device only works on the body, so it is enabled only while the body has
                // focus.
                emailSettingsDialog.btnInsertDevice.Enabled = true;                
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Disable the insert device button unless it has the focus.
        /// </summary>
        private void TxtBoxMailBody_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Clicking the button moves focus to it before its Click runs, so it stays enabled
                // in that case.
                if (!emailSettingsDialog.btnInsertDevice.Focused)
                {
                    emailSettingsDialog.btnInsertDevice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void TxtBoxMailBody_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Text differs from the reference, so this selection change belongs to an edit
                // whose TextChanged has not run yet.
                if (emailBodyOldText != emailSettingsDialog.txtBoxMailBody.Text)
                {
                    // avoid selection range is not in the block range.
                    int lastStrLength = emailSettingsDialog.txtBoxMailBody.Text.Length - emailBodyOldText.Length;
                    // Forces the caret to the old selection's end shifted by the length change;
                    // for example a caret at 4 with nothing selected and one typed character gives
                    // 5.
                    if (emailSettingsDialog.txtBoxMailBody.SelectionStart != emailSettingsDialog.txtBoxMailBody.SelectOldStartPos
                        + emailSettingsDialog.txtBoxMailBody.SelectOldStrLength + lastStrLength)
                    {
                        emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
                        emailSettingsDialog.txtBoxMailBody.SelectionStart = emailSettingsDialog.txtBoxMailBody.SelectOldStartPos
                        + emailSettingsDialog.txtBoxMailBody.SelectOldStrLength + lastStrLength;
                        emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
                    }
                    // Hands the pre-edit selection to TextChanged, which will run next.
                    textChangedOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectOldStartPos;
                    textChangedOldLength = emailSettingsDialog.txtBoxMailBody.SelectOldStrLength;
                    isDeviceClicked = false;
                    return;
                }
                else
                {
                    // Select all: recorded as is, since the whole body is already a valid block
                    // range.
                    if (emailSettingsDialog.txtBoxMailBody.SelectionLength == emailSettingsDialog.txtBoxMailBody.Text.Length)
                    {
                        emailSettingsDialog.txtBoxMailBody.SelectOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                        emailSettingsDialog.txtBoxMailBody.SelectOldStrLength = emailSettingsDialog.txtBoxMailBody.SelectionLength;
                        return;
                    }
                    // If button is up and the cursor is in a device ,
                    // make sure that the cursor is not in the middle of the device when user uses mouse to selecte.                
                    if (emailSettingsDialog.txtBoxMailBody.SelectionLength == 0)
                    {
                        SetSelectionWhileCursorChange();
                    }
                    // If button is pressed to select device(s) or string(s).
                    // make sure that the selecting is integrity.
                    else if (Control.MouseButtons == MouseButtons.Left)
                    {
                        SetSelectionMouseLeftDown();
                    }
                    // If button is up 
                    // make sure that the selecting is integrity.
                    else
                    {
                        // Any other extended selection, such as Shift with arrow keys.
                        SetSelectionForMultiSelected();
                    }
                    // The previous selection becomes the pre-edit selection for the next
                    // TextChanged, and the current one becomes the new reference.
                    textChangedOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectOldStartPos;
                    textChangedOldLength = emailSettingsDialog.txtBoxMailBody.SelectOldStrLength;
                    emailSettingsDialog.txtBoxMailBody.SelectOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                    emailSettingsDialog.txtBoxMailBody.SelectOldStrLength = emailSettingsDialog.txtBoxMailBody.SelectionLength;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnInsertDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Detached while the new device is inserted, since that code updates the text and
                // the blocks itself.
                emailSettingsDialog.txtBoxMailBody.TextChanged -= new EventHandler(TxtBoxMailBody_TextChanged);
                // open and show the InserDeviceAddress dialog
                EmailSettingsDeviceCDC emailDeviceCDC = new EmailSettingsDeviceCDC();
                EmailInsertDeviceAddressHandler insertDeviceAddressDlg = new EmailInsertDeviceAddressHandler(emailDeviceCDC);

                if (insertDeviceAddressDlg.emailInsertDeviceAddressDialog.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(emailDeviceCDC.InsertDevice))
                {
                    UpdateRichBoxFromDevice(emailDeviceCDC);
                    // A non-empty body asks for the full control check, which then enables Delete.
                    EnableDisableCPDControls(true, emailorSNS == EmailOrSNS.EmailSetting);
                }
                emailSettingsDialog.txtBoxMailBody.TextChanged += new EventHandler(TxtBoxMailBody_TextChanged);
                // Focus returns to the body so the Insert Device button stays usable and typing
                // continues there.
                emailSettingsDialog.txtBoxMailBody.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void BtnAttachedFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The attach-file dialog edits the row's AttachFileCDC in place and is closed by
                // the time the options are read.
                EmailSettingsAttachFileDlgHandler dialog = new EmailSettingsAttachFileDlgHandler(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].AttachFileCDC);
                if (emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].AttachFileCDC.AttchedFileOptions != EmailAttachFileType.NotAttachAnyFiles)
                {
                    // No control shows attachments, so the row is marked non-default directly when
                    // any attachment option is set.
                    emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].IsDefault = false;
                    EnableDisableCPDControls(false, emailorSNS == EmailOrSNS.EmailSetting);
                }
                else
                {
                    EnableDisableCPDControls(true, emailorSNS == EmailOrSNS.EmailSetting);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion

        private void ChkAttachScreenShot_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Always asks for the full control check, which reads the screenshot box in SNS
                // mode.
                EnableDisableCPDControls(true, emailorSNS == EmailOrSNS.EmailSetting);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event for the button copy, the emailInfo is copied to memory if there is no error.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes SaveCDCInfo put the trigger text into the working setting, which is then
                // cloned for the clipboard.
                isFromOKOrSelectChange = false;
                if (emailorSNS == EmailOrSNS.EmailSetting)
                {
                    // The row is cloned and the controls are saved into the clone, so copying does
                    // not change the stored row.
                    EmailSettingsDataRangeCDC emailClose = (EmailSettingsDataRangeCDC)emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].Clone();
                    SaveCDCInfo(emailClose, true, true);
                    // The working setting, now holding the typed trigger text, is cloned to go
                    // with the row.
                    objTriggerConditionSettingCDCForCopy = (TriggerConditionSettingCDC)objTriggerConditionSettingCDC.Clone();
                    CopyEmailInfoToClipboard(emailClose);
                }
                else
                {
                    // Same copy steps for the SNS row.
                    SNSSettingsDataRangeCDC snsClose = (SNSSettingsDataRangeCDC)emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].Clone();
                    SaveCDCInfo(snsClose, false, true);
                    objTriggerConditionSettingCDCForCopy = (TriggerConditionSettingCDC)objTriggerConditionSettingCDC.Clone();
                    CopySNSInfoToClipboard(snsClose);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event for the button paste, the emailInfo data is copied to the CDC only for the current row number. Everything must be
        /// updated depending on the CDC data.
        /// </summary>
        private void BtnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // The clipboard holds an array of two objects: the row data and its trigger
                // setting.
                if (Clipboard.ContainsData(copyPasteKey))
                {
                    object pasteObjects = Clipboard.GetData(copyPasteKey);
                    if (emailorSNS == EmailOrSNS.EmailSetting)
                    {
                        // Both objects are cloned so the clipboard copy can be pasted again
                        // unchanged.
                        EmailSettingsDataRangeCDC emailClose = (EmailSettingsDataRangeCDC)((EmailSettingsDataRangeCDC)((object[])pasteObjects)[0]).Clone();
                        objTriggerConditionSettingCDCForCopy = (TriggerConditionSettingCDC)((TriggerConditionSettingCDC)((object[])pasteObjects)[1]).Clone();
                        // Must run before the row replaces the list entry, since it still reads
                        // the current working setting.
                        PasteCommonOperation(emailClose, true);
                        // The target row keeps its own number, since the number fixes its grid
                        // position.
                        int number = emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].EmailNumber;
                        emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum] = emailClose;
                        emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].EmailNumber = number;
                    }
                    else
                    {
                        // Same paste steps for the SNS row.
                        SNSSettingsDataRangeCDC emailClose = (SNSSettingsDataRangeCDC)((SNSSettingsDataRangeCDC)((object[])pasteObjects)[0]).Clone();
                        objTriggerConditionSettingCDCForCopy = (TriggerConditionSettingCDC)((TriggerConditionSettingCDC)((object[])pasteObjects)[1]).Clone();
                        PasteCommonOperation(emailClose, false);
                        int number = emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].EmailNumber;
                        emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum] = emailClose;
                        emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].EmailNumber = number;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void PasteCommonOperation(EmailSNSDataBaseCDC dataCDC, bool isEmailorSNS)
        {
            bool result = true;
            string validationerrormessage = string.Empty;
            // Makes the trigger check read the copied InputCondition instead of triggerCondition.
            isFromOKOrSelectChange = false;
            objTriggerConditionSettingCDC.InputCondition = objTriggerConditionSettingCDCForCopy.InputCondition;
            
            // Validates the copied condition text against the pasted row's types; result and
            // message are filled by ref.
            CheckIfValidTriggerCondition(ref result, ref validationerrormessage, dataCDC);
            string str = objTriggerConditionSettingCDC.InputCondition;
            
            // A valid condition with no registered id is formatted into the working setting.
            if (result && dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID == 0)
            {
                TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref str,true, objTriggerConditionSettingCDC);
                objTriggerConditionSettingCDC.InputCondition = str;
            }
            else if (!result)
            {
                // An invalid condition loses its id so PopulateEmailInfo shows the raw copied
                // text.
                dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
            }
            else
            {
                // A valid condition that still refers to the source row's registered entry is
                // formatted and loses the id, so the pasted row shows the text, not that entry.
                TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref str, true, objTriggerConditionSettingCDC);
                dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                if (str != string.Empty)
                {
                    objTriggerConditionSettingCDC.InputCondition = str;
                }
            }

            // Every case ends with id 0, so the trigger box shows InputCondition.
            PopulateEmailInfo(dataCDC, isEmailorSNS);
            // After display the pasted row gets a fresh condition object and the working setting
            // is emptied, so nothing stays shared with the source row; the text in the box is
            // checked again on the next save.
            dataCDC.ObjTriggerConditionCDC = new TriggerConditionCDC();
            objTriggerConditionSettingCDC = new TriggerConditionSettingCDC();
        }

        /// <summary>
        /// Event fot the button delete, the emailInfo[selectedRow] is initialized to definition..
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (emailorSNS == EmailOrSNS.EmailSetting)
                {
                    // The row's condition object is kept so its entry in the temporary map can be
                    // updated before the row is replaced.
                    objTriggerConditionCDC = emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum].ObjTriggerConditionCDC;
                }
                else
                {
                    objTriggerConditionCDC = emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum].ObjTriggerConditionCDC;
                }

                TriggerConditionSettingCDC objTriggerConditionSettingCDCcopy = (TriggerConditionSettingCDC)objTriggerConditionSettingCDC.Clone();
                // Registers a copy of the working setting with the last flag true, where
                // validation passes false.
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(objTriggerConditionCDC, objTriggerConditionSettingCDCcopy, true);
                objTriggerConditionSettingCDC = new TriggerConditionSettingCDC();
                if (emailorSNS == EmailOrSNS.EmailSetting)
                {
                    // The deleted row becomes a fresh default with its one-based number.
                    emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum] = new EmailSettingsDataRangeCDC(selectedRowNum + 1);
                    // a default row shoud be populated anyway for the data of the deleted row.
                    PopulateEmailInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                    // The grid row is redrawn after the controls, from the new default data.
                    SetRowData(emailSettingsDialog.dgvEmailList.Rows[selectedRowNum], emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                }
                else
                {
                    // Same delete steps for the SNS row.
                    emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum] = new SNSSettingsDataRangeCDC(selectedRowNum + 1);
                    PopulateEmailInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                    SetRowData(emailSettingsDialog.dgvEmailList.Rows[selectedRowNum], emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Event for the button OK. All rows are validated; if there are no errors the local copy is stored
        /// in the project and the dialog is closed.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool passValidation = true;
                // Makes the save and validation below read the trigger text through
                // triggerCondition.
                isFromOKOrSelectChange = true;
                bool isEmailorSNS = emailorSNS == EmailOrSNS.EmailSetting;
                // Get the exact currentrow data and save it to emailinfo
                Dictionary<int, int> usedAccount = new Dictionary<int, int>();
                // Edited controls are saved into the shown row; unchanged controls turn the row
                // into a fresh default.
                if (!IsDefaultControlSetting(isEmailorSNS))
                {
                    if (isEmailorSNS)
                    {
                        SaveCDCInfo(emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum], true);
                    }
                    else
                    {
                        SaveCDCInfo(emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum], false);
                    }
                }
                else
                {
                    if (isEmailorSNS)
                    {
                        emailSettingsCDC_localCopy.EmailSettingsList[selectedRowNum] = new EmailSettingsDataRangeCDC(selectedRowNum + 1);
                    }
                    else
                    {
                        emailSettingsCDC_localCopy.SNSSettingsList[selectedRowNum] = new SNSSettingsDataRangeCDC(selectedRowNum + 1);
                    }
                }                

                
                bool isFromValidationDialog = false;
                // validate CDC
                List<DEVICE_STRUCT> restDeviceList = GetRestDeviceList(isEmailorSNS);   // get the used device which is in the system.

                // The count of devices from the other mode's list is kept; the list is emptied and
                // reused to gather this form's devices.
                int deviceTotal = restDeviceList.Count;
                restDeviceList = new List<DEVICE_STRUCT>();   // reset it, and save the device in the current form

                // Walks 255 rows, so both lists must hold at least 255 entries; an index failure
                // is caught and logged, leaving the dialog open.
                for (int sNo = 0; sNo < 255; sNo++)
                {
                    EmailSNSDataBaseCDC dataCDC;
                    if (!isEmailorSNS)
                    {
                        dataCDC = emailSettingsCDC_localCopy.SNSSettingsList[sNo];
                    }
                    else
                    {
                        dataCDC = emailSettingsCDC_localCopy.EmailSettingsList[sNo];
                    }

                    // Default rows are neither validated nor counted.
                    if (!dataCDC.IsDefault)
                    {
                        // for validation
                        if (selectedRowNum == sNo)
                        {
                            // The shown row takes its condition from the text box, since it may
                            // not be registered yet.
                            triggerCondition = emailSettingsDialog.txtBoxTriggerDevice.Text;
                        }
                        else
                        {
                            // Other rows take the script from the temporary map and load their own
                            // setting into the working field, so validation sees that row's
                            // condition.
                            ulong deviceId = dataCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID;
                            triggerCondition = WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(deviceId, true);
                            objTriggerConditionSettingCDC = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(dataCDC.ObjTriggerConditionCDC);
                            objTriggerConditionSettingCDC.InputCondition = triggerCondition;
                        }

                        // evaluate emailinfo. If there something wrong select the row which is wrong. Even if the wrong emailinfo is on the current
                        // row, the passvalidation flag is set to false, so the emailinfo cannot be save in the CDC.
                        if (!ValidateEmailInfo(dataCDC, isEmailorSNS))
                        {
                            // Failing on the shown row keeps its typed text when the row is shown
                            // again.
                            if (sNo == selectedRowNum)
                            {
                                isFromValidationDialog = true;
                            }
                            // The failing row is selected with the selection handler detached, so
                            // nothing is saved or validated on the way.
                            emailSettingsDialog.dgvEmailList.SelectionChanged -= new EventHandler(DgvEmailList_SelectionChanged);
                            emailSettingsDialog.dgvEmailList.Rows[sNo].Selected = true;
                            selectedRowNum = sNo;
                            emailSettingsDialog.dgvEmailList.SelectionChanged += new EventHandler(DgvEmailList_SelectionChanged);
                            passValidation = false;
                            // passValidation is false here, which makes PopulateEmailInfo show the
                            // raw condition text instead of a registered script.
                            PopulateEmailInfo(dataCDC, isEmailorSNS, isFromValidationDialog, passValidation);
                            break;
                        }
                        // Adds the row's report device and trigger devices to the list of this
                        // form's devices.
                        GetDeviceList(dataCDC, restDeviceList);  // only the enabled SNS setting need to add.
                        // Check for overtop
                        if (restDeviceList.Count > 0 && (deviceTotal + restDeviceList.Count > 255))
                        {
                            // The total may not exceed 255 devices; for example 200 from the other
                            // mode plus 56 here gives 256 and fails. The message depends on
                            // whether the current OI type has SNS enabled.
                            passValidation = false;
                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SNSSETTINGS_ERROR_MSG53"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG31_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        }
                        // Count SNS Account
                        if (!isEmailorSNS)
                        {
                            // Only SNS rows use accounts.
                            CountSNSAccount(usedAccount, (SNSSettingsDataRangeCDC)dataCDC);
                        }
                    }
                }
                if (passValidation)
                {
                    // The clone becomes the project's settings, marked modified, and the temporary
                    // condition map becomes the registered map.
                    WNVManager.Default.projectCDC.EmailSettingsCDC = emailSettingsCDC_localCopy;
                    WNVManager.Default.projectCDC.EmailSettingsCDC.IsModified = true;
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    if (isEmailorSNS)
                    {
                        // The device holder list is rebuilt from the mode's list just committed.
                        WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList);
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList);
                        // Only SNS mode updates account usage counts.
                        RefreshSNSAccountUsedCount(usedAccount);
                    }
                    // Closing raises FormClosing, which stores the window placement.
                    emailSettingsDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Count usage of SNS Account
        /// </summary>
        /// <param name="usedAccount"></param>
        /// <param name="dataRangeCDC"></param>
        private void CountSNSAccount(Dictionary<int, int> usedAccount, SNSSettingsDataRangeCDC dataRangeCDC)
        {
            // Account 0 means none and is not counted; for example rows using accounts 3, 3 and 5
            // give {3: 2, 5: 1}.
            if (dataRangeCDC.AccountNo != 0)
            {
                if (usedAccount.ContainsKey(dataRangeCDC.AccountNo))
                {
                    usedAccount[dataRangeCDC.AccountNo]++;
                }
                else
                {
                    usedAccount.Add(dataRangeCDC.AccountNo, 1);
                }
            }
        }

        /// <summary>
        /// Refresh Used Count for SNS Account
        /// </summary>
        /// <param name="usedAccount"></param>
        private void RefreshSNSAccountUsedCount(Dictionary<int, int> usedAccount)
        {
            // Only accounts present in the dictionary get a new UsedCount; the others keep their
            // current value.
            foreach (SNSAccountCDC accountCDC in WNVManager.Default.projectCDC.SnsAccountListCDC.SnsAccountCDCList)
            {
                if (usedAccount.ContainsKey(accountCDC.AccountNo))
                {
                    accountCDC.UsedCount = usedAccount[accountCDC.AccountNo];
                }
            }
        }

        /// <summary>
        /// Event for the Cancel button, dialog is closed
        /// </summary> 
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without storing anything, so the local copy is dropped.
                emailSettingsDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// When the dialog is closed, clear the copied row from the clipboard and store the dialog position and size.
        /// </summary>
        private void EmailSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs for OK, Cancel and the window frame; the whole clipboard is cleared only if
                // it holds a row in this mode's format.
                if (Clipboard.ContainsData(copyPasteKey))
                {
                    Clipboard.Clear();
                }
                // Saved under the mode's key, matching what SetEmailDialogInfo or SetSNSDialogInfo
                // reads on the next open.
                ConfigurationDataBase.Default.SetDialogPositionAndSize(emailSettingsDialog.Location, emailSettingsDialog.Size, emailorSNS == EmailOrSNS.EmailSetting ? "EMAILSETTINGSDIALOGSTATE" : "SNSSETTINGSDIALOGSTATE", "NV4PREFERENCES.INI");
            }
            catch (Exception exception)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        /// <summary>
        /// Automatically sets to the proper cursor position whenever its needed when true, mostly the controls of the
        /// sub dialog.
        /// </summary>
        ///<remarks>
        /// OnlyUsed For MailBody
        /// </remarks>
        private void SetSelectionWhileCursorChange()
        {
            // need to enter the logic
            if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(emailSettingsDialog.txtBoxMailBody.SelectionStart, false))
            {
                // Detached while the caret is moved here so the moves do not run this logic again.
                emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
                // A left click inside a device selects the whole device and remembers its range
                // for a following drag.
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    emailSettingsDialog.txtBoxMailBody.Select(emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos,
                             emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength);
                    isDeviceClicked = true;
                    selectDeviceStartPos = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos;
                    selectDeviceEndPos = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos +
                        emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength;
                }
                else
                {
                    // Without the mouse, for example with arrow keys: a device clicked before and
                    // starting at the anchor stays wholly selected.
                    if (isDeviceClicked && emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos == emailSettingsDialog.txtBoxMailBody.SelectStrPos)
                    {
                        emailSettingsDialog.txtBoxMailBody.Select(emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos,
                             emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength);
                    }
                    else if (emailSettingsDialog.txtBoxMailBody.SelectionStart > emailSettingsDialog.txtBoxMailBody.SelectStrPos)
                    {
                        // Moving right into a device jumps past it; for example a device at 10
                        // with length 6 reached at 11 moves the caret to 16.
                        emailSettingsDialog.txtBoxMailBody.SelectionStart = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos + emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength;
                        isDeviceClicked = false;
                    }
                    else if (emailSettingsDialog.txtBoxMailBody.SelectionStart < emailSettingsDialog.txtBoxMailBody.SelectStrPos)
                    {
                        // Moving left into a device jumps to its start.
                        emailSettingsDialog.txtBoxMailBody.SelectionStart = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos;
                        isDeviceClicked = false;
                    }
                }
                emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
            }
            else
            {
                // Leaving all devices ends the clicked-device state.
                isDeviceClicked = false;
            }            
            // The caret becomes the anchor for the next selection.
            emailSettingsDialog.txtBoxMailBody.SelectStrPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
        }

        /// <summary>
        /// Automatically adjusts the selection zone to what is suppose to be when its selecting everything
        /// on the email body.
        /// </summary>
        ///<remarks>
        /// OnlyUsed For MailBody
        /// </remarks>
        private void SetSelectionMouseLeftDown()
        {
            // The mouse point is clamped to the box's client area before it is turned into a
            // character position.
            Point p = emailSettingsDialog.txtBoxMailBody.PointToClient(Control.MousePosition);

            int x = Math.Min(Math.Max(p.X, 0), emailSettingsDialog.txtBoxMailBody.ClientSize.Width);
            int y = Math.Min(Math.Max(p.Y, 0), emailSettingsDialog.txtBoxMailBody.ClientSize.Height);
            Point pos = new Point(x, y);
            // The low 16 bits of the reply are used as the character position under the mouse.
            int position = GlobalLibrary.WNVGlobalHelper.Win32.SendMessage(emailSettingsDialog.txtBoxMailBody.Handle, 0xD7, 0, ref pos) & 0xffff;
            bool enterFlag = false;

            if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(position, false))
            {
                enterFlag = true;
                // A drag ending inside a device snaps past it when moving forward from the anchor
                // and to its start when moving back.
                if (position > emailSettingsDialog.txtBoxMailBody.SelectStrPos)
                {
                    position = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos + emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength;
                }
                else if (position < emailSettingsDialog.txtBoxMailBody.SelectStrPos)
                {
                    position = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos;
                }
            }
            else
            {
                int selectStratPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                int selectEndPos = emailSettingsDialog.txtBoxMailBody.SelectionStart + emailSettingsDialog.txtBoxMailBody.SelectionLength;

                // Otherwise the current selection is widened so a device at either end is wholly
                // included.
                if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(selectStratPos, false))
                {
                    emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
                    emailSettingsDialog.txtBoxMailBody.SelectionStart = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos;
                    emailSettingsDialog.txtBoxMailBody.SelectionLength = selectStratPos - emailSettingsDialog.txtBoxMailBody.SelectionStart
                        + emailSettingsDialog.txtBoxMailBody.SelectionLength;
                    emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
                }

                if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(selectEndPos, false))
                {
                    emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
                    emailSettingsDialog.txtBoxMailBody.SelectionLength = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos +
                        emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength - emailSettingsDialog.txtBoxMailBody.SelectionStart;
                    emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
                }

                // An anchor at the mouse position is moved to the selection start.
                if (emailSettingsDialog.txtBoxMailBody.SelectStrPos == position)
                {
                    emailSettingsDialog.txtBoxMailBody.SelectStrPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                }
            }
            // A drag that began with a click on a device anchors at the far side of it; for
            // example device 10..16 dragged right to 20 anchors at 10 and selects 10..20.
            if (isDeviceClicked)
            {
                if (position > emailSettingsDialog.txtBoxMailBody.SelectStrPos)
                {
                    emailSettingsDialog.txtBoxMailBody.SelectStrPos = selectDeviceStartPos;
                }
                else if (position < emailSettingsDialog.txtBoxMailBody.SelectStrPos)
                {
                    emailSettingsDialog.txtBoxMailBody.SelectStrPos = selectDeviceEndPos;
                }
                else
                {
                    if (emailSettingsDialog.txtBoxMailBody.SelectStrPos == selectDeviceEndPos)
                    {
                        emailSettingsDialog.txtBoxMailBody.SelectStrPos = selectDeviceStartPos;
                    }
                    else if (emailSettingsDialog.txtBoxMailBody.SelectStrPos == selectDeviceStartPos)
                    {
                        emailSettingsDialog.txtBoxMailBody.SelectStrPos = selectDeviceEndPos;
                    }
                }
            }
            // The selection is rebuilt only when a device was involved or Shift is held; otherwise
            // the box's own selection stands.
            if (enterFlag || isDeviceClicked || (Control.ModifierKeys == Keys.Shift))
            {
                emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
                emailSettingsDialog.txtBoxMailBody.Select(emailSettingsDialog.txtBoxMailBody.SelectStrPos,
                    position - emailSettingsDialog.txtBoxMailBody.SelectStrPos);
                emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
            }
        }

        /// <summary>
        /// Automatically adjusts the selection zone to what is suppose to be when selecting
        /// multiple items on the email body.
        /// </summary>
        ///<remarks>
        /// OnlyUsed For MailBody
        /// </remarks>
        private void SetSelectionForMultiSelected()
        {
            // Extending to the right from the anchor: the end is moved to a device boundary when
            // it falls on a device.
            if (emailSettingsDialog.txtBoxMailBody.SelectionStart == emailSettingsDialog.txtBoxMailBody.SelectStrPos)
            {
                int position = -1;
                if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(emailSettingsDialog.txtBoxMailBody.SelectionStart +
                    emailSettingsDialog.txtBoxMailBody.SelectionLength, false))
                {
                    // When the character before the end is also in the device, the end goes back
                    // to the device start; otherwise it jumps past the device end.
                    if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(emailSettingsDialog.txtBoxMailBody.SelectionStart +
                        emailSettingsDialog.txtBoxMailBody.SelectionLength - 1, false))
                    {
                        position = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos;
                    }
                    else
                    {
                        position = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos + emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength;
                    }
                }
                else
                {
                    // An end outside any device is kept.
                    position = emailSettingsDialog.txtBoxMailBody.SelectionStart + emailSettingsDialog.txtBoxMailBody.SelectionLength;
                }
                emailSettingsDialog.txtBoxMailBody.Select(emailSettingsDialog.txtBoxMailBody.SelectStrPos, position - emailSettingsDialog.txtBoxMailBody.SelectStrPos);
            }
            else if (emailSettingsDialog.txtBoxMailBody.SelectionStart < emailSettingsDialog.txtBoxMailBody.SelectStrPos)
            {
                int position = -1;
                if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(emailSettingsDialog.txtBoxMailBody.SelectionStart, false))
                {
                    // When the character after the start is also in the device, the start goes to
                    // the device end; otherwise it goes to the device start.
                    if (emailSettingsDialog.txtBoxMailBody.IsSelectedTextIsDataRegister(emailSettingsDialog.txtBoxMailBody.SelectionStart + 1, false))
                    {
                        position = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos + emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.DeviceLength;
                    }
                    else
                    {
                        position = emailSettingsDialog.txtBoxMailBody.CurrentSelectedDataBlock.StartPos;
                    }
                }
                else
                {
                    position = emailSettingsDialog.txtBoxMailBody.SelectionStart;
                }
                emailSettingsDialog.txtBoxMailBody.Select(emailSettingsDialog.txtBoxMailBody.SelectStrPos, position - emailSettingsDialog.txtBoxMailBody.SelectStrPos);
            }
        }

        /// <summary>
        /// updates the mailbody emailBody so its updated on any new change like adding string or deleting strings and deleting and new device goes and shows
        /// on the emailBodyBlockList
        /// </summary>
        /// <param name="selectStart">selectionstart when user sends data through email</param>
        /// <param name="selectLength">selectionlenght when user sends data through email</param>
        private int UpdateEmailBodyBlockList(int selectStart, int selectLength)
        {
            // Removes the text range selectStart..selectStart+selectLength from the blocks and
            // returns the block index where replacement content belongs. Offsets are in the box's
            // text, LF line breaks included.
            int updateStart = selectStart;
            int updateEnd = selectStart + selectLength;
            int blockStart = 0;
            int blockEnd = 0;
            // Running start offset of the current block, advanced by every block passed, including
            // removed ones.
            int blockCount = 0;
            bool getStart = false;
            int updateIndex = 0;
            int blockNumber = 0;
            string updateStr = string.Empty;
            bool removeFlag = false;

            for (int blockIndex = 0; blockIndex < emailBodyBlockList.Count; blockIndex++)
            {
                object block = emailBodyBlockList[blockIndex];
                // Devices use their stored StartPos; one wholly inside the range is removed, and
                // one only partly inside it is kept, since the selection handlers widen selections
                // to whole devices.
                if (block is EmailSettingsDeviceCDC)
                {
                    EmailSettingsDeviceCDC blockCDC = (EmailSettingsDeviceCDC)block;
                    blockStart = blockCDC.StartPos;
                    blockEnd = blockCDC.StartPos + blockCDC.DeviceLength;
                    if (blockStart >= updateStart && blockEnd <= updateEnd)
                    {
                        emailBodyBlockList.RemoveAt(blockIndex);
                        if (!getStart)
                        {
                            updateIndex = blockIndex;
                            getStart = true;
                        }
                        // Stepping back keeps the loop on the block that slid into this index.
                        blockIndex--;
                    }
                    else if (blockStart >= updateEnd)
                    {
                        break;
                    }
                    blockCount += blockCDC.DeviceLength;
                }
                else
                {
                    string blockString = (string)block;
                    blockStart = blockCount;
                    blockEnd = blockCount + blockString.Length;
                    // Range strictly inside a string: the string is split around it. For example
                    // "hello" with range 1..3 becomes "h" and "lo", and new text later goes
                    // between them.
                    if (blockStart < updateStart && blockEnd > updateEnd)
                    {
                        emailBodyBlockList[blockIndex] = blockString.Substring(0, updateStart - blockStart);
                        emailBodyBlockList.Insert(blockIndex + 1, blockString.Substring(updateEnd - blockStart));
                        // Skips the tail piece just inserted; the end-of-loop rule then returns
                        // the index between the pieces.
                        blockIndex++;
                    }
                    else if (blockStart >= updateStart && blockStart < updateEnd && blockEnd >= updateEnd)
                    {
                        updateStr = blockString.Substring(updateEnd - blockStart);
                        if (string.IsNullOrEmpty(updateStr))
                        {
                            removeFlag = true;
                        }
                        else
                        {
                            emailBodyBlockList[blockIndex] = updateStr;
                            if (!getStart)
                            {
                                updateIndex = blockIndex;
                                getStart = true;
                            }
                        }
                    }
                    else if (blockStart <= updateStart && blockEnd > updateStart && blockEnd <= updateEnd)
                    {
                        updateStr = blockString.Substring(0, updateStart - blockStart);
                        if (string.IsNullOrEmpty(updateStr))
                        {
                            removeFlag = true;
                        }
                        else
                        {
                            emailBodyBlockList[blockIndex] = updateStr;
                        }
                    }
                    else if (blockStart >= updateStart && blockEnd <= updateEnd)
                    {
                        removeFlag = true;
                    }
                    else if (blockStart >= updateEnd)
                    {
                        break;
                    }
                    if (removeFlag)
                    {
                        emailBodyBlockList.RemoveAt(blockIndex);
                        if (!getStart)
                        {
                            updateIndex = blockIndex;
                            getStart = true;
                        }
                        blockIndex--;
                        removeFlag = false;
                    }
                    blockCount += blockString.Length;
                }
                blockNumber++;
            }
            // When nothing was removed, the index after the last block visited is returned; for
            // example a caret at 2 in "hello" splits it into "he" and "llo" and returns 1, a caret
            // at the end returns 1, and a caret at 0 returns 0.
            if (!getStart && updateIndex == 0 && blockNumber > 0)
            {
                updateIndex = blockNumber;
            }

            return updateIndex;
        }

        /// <summary>
        /// Refresh the datablock when user insert device datablock
        /// </summary>
        /// <param name="emailDeviceCDC"></param>
        private void UpdateRichBoxFromDevice(EmailSettingsDeviceCDC emailDeviceCDC)
        {
            // The selected range leaves the blocks before the selected text is cleared from the
            // box.
            int updateIndex = UpdateEmailBodyBlockList(emailSettingsDialog.txtBoxMailBody.SelectionStart
                    , emailSettingsDialog.txtBoxMailBody.SelectionLength);
            emailSettingsDialog.txtBoxMailBody.SelectedText = string.Empty;
            // The device goes in where the removed range was, then only that block is drawn at the
            // caret.
            emailBodyBlockList.Insert(updateIndex, emailDeviceCDC);

            RefreshSelectedText(updateIndex, 1);
            emailSettingsDialog.txtBoxMailBody.ListOfCurrentEmailBody = emailBodyBlockList;
        }

        /// <summary>
        /// Refresh the datablock when user paste datablock
        /// </summary>
        /// <param name="listOfCopiedDataBlocks"></param>
        private void UpdateRichBoxFromPaste(List<object> listOfCopiedDataBlocks)
        {
            // Same removal as for a device, then every pasted block is inserted at that index and
            // drawn.
            int updateIndex = UpdateEmailBodyBlockList(emailSettingsDialog.txtBoxMailBody.SelectionStart
                , emailSettingsDialog.txtBoxMailBody.SelectionLength);
            emailSettingsDialog.txtBoxMailBody.SelectedText = string.Empty;

            emailBodyBlockList.InsertRange(updateIndex, listOfCopiedDataBlocks);

            RefreshSelectedText(updateIndex, listOfCopiedDataBlocks.Count);
            emailBodyOldText = emailSettingsDialog.txtBoxMailBody.Text;
            emailSettingsDialog.txtBoxMailBody.ListOfCurrentEmailBody = emailBodyBlockList;
        }

        /// <summary>
        /// Merge the string in emailBodyBlockList
        /// </summary>
        private void MergeStringBlock()
        {
            // Joins neighbouring string blocks, for example ["a","b",device,"c"] becomes
            // ["ab",device,"c"]. A device resets the running text so strings are never joined
            // across it.
            string temStr = string.Empty;
            for (int blockIndex = 0; blockIndex < emailBodyBlockList.Count; blockIndex++)
            {
                if (emailBodyBlockList[blockIndex] is string)
                {
                    if (!string.IsNullOrEmpty(temStr))
                    {
                        emailBodyBlockList[blockIndex - 1] = temStr + emailBodyBlockList[blockIndex].ToString();
                        emailBodyBlockList.RemoveAt(blockIndex);
                        blockIndex--;
                    }
                    temStr = emailBodyBlockList[blockIndex].ToString();
                }
                else
                {
                    temStr = string.Empty;
                }
            }
        }

        /// <summary>
        /// Update StartPos of block
        /// </summary>
        /// <param name="startPosition"></param>
        /// <param name="currentPosition"></param>
        private void UpdateBlockPosition(int startPosition = 0, int currentPosition = 0)
        {
            string strData = string.Empty;
            // Recomputes StartPos for devices from the given block index on, starting from the
            // given text offset; strings are measured after CRLF becomes LF so the offsets match
            // the box's text.
            for (int blockIndex = startPosition; blockIndex < emailBodyBlockList.Count; blockIndex++)
            {
                object block = emailBodyBlockList[blockIndex];
                if (block is EmailSettingsDeviceCDC)
                {
                    EmailSettingsDeviceCDC blockCDC = (EmailSettingsDeviceCDC)block;
                    // For example ["ab\r\n", device, "c"] from index 0 with offset 0 gives the
                    // device StartPos 3.
                    blockCDC.StartPos = currentPosition;
                    currentPosition += blockCDC.DeviceLength;
                }
                else
                {
                    strData = ReplaceEnterChar(block.ToString());
                    currentPosition += strData.Length;
                }
            }
        }

        /// <summary>
        /// Refresh the modified text when user add or delete devices and strings.
        /// </summary>
        /// <param name="startIndex">start index in blocklist</param>
        /// <param name="startCount">count in blocklist</param>
        private void RefreshSelectedText(int startIndex, int startCount)
        {
            // Draws blocks startIndex..startIndex+startCount-1 at the caret, devices in red bold
            // and text plainly, recording each device's start and length.
            int selectStart = emailSettingsDialog.txtBoxMailBody.SelectionStart;
            EmailSettingsDeviceCDC blockCDC = new EmailSettingsDeviceCDC();
            int position = selectStart;
            Font OrigFont = emailSettingsDialog.txtBoxMailBody.Font;
            Color OrigColt = emailSettingsDialog.txtBoxMailBody.ForeColor;
            // Detached because every SelectedText assignment moves the selection.
            emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
            for (int blockIndex = 0; blockIndex < startCount; blockIndex++)
            {
                object block = emailBodyBlockList[startIndex + blockIndex];
                if (block is EmailSettingsDeviceCDC)
                {
                    blockCDC = (EmailSettingsDeviceCDC)block;
                    string strAddresses = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(blockCDC.InsertDevice, true);
                    emailSettingsDialog.txtBoxMailBody.SelectionColor = Color.Red;
                    emailSettingsDialog.txtBoxMailBody.SelectionFont = new Font(OrigFont, FontStyle.Bold);

                    string deviceFormatString = Helper.GetFormatDeviceString(blockCDC, strAddresses);
                    emailSettingsDialog.txtBoxMailBody.SelectedText = deviceFormatString;

                    // A device's length is the length of its rendered string, which the selection
                    // code uses to treat it as a unit.
                    blockCDC.StartPos = position;
                    blockCDC.DeviceLength = deviceFormatString.Length;
                    position += blockCDC.DeviceLength;

                }
                else
                {
                    emailSettingsDialog.txtBoxMailBody.SelectionColor = OrigColt;
                    emailSettingsDialog.txtBoxMailBody.SelectionFont = OrigFont;
                    emailSettingsDialog.txtBoxMailBody.SelectedText = block.ToString();
                    position += block.ToString().Length;
                }
            }
            // The box's new text becomes the reference so TextChanged sees no difference from this
            // programmatic change.
            emailBodyOldText = emailSettingsDialog.txtBoxMailBody.Text;
            emailSettingsDialog.txtBoxMailBody.SelectionColor = OrigColt;
            emailSettingsDialog.txtBoxMailBody.SelectionFont = OrigFont;
            emailSettingsDialog.txtBoxMailBody.SelectStrPos = position;
            emailSettingsDialog.txtBoxMailBody.Select(position, 0);
            textChangedOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectOldStartPos;
            textChangedOldLength = emailSettingsDialog.txtBoxMailBody.SelectOldStrLength;
            emailSettingsDialog.txtBoxMailBody.SelectOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
            emailSettingsDialog.txtBoxMailBody.SelectOldStrLength = emailSettingsDialog.txtBoxMailBody.SelectionLength;
            // Blocks after the inserted ones are shifted to follow the new text.
            UpdateBlockPosition(startIndex + startCount, position);
            emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
        }

        /// <summary>
        /// Refresh the whole RichBox 
        /// </summary>
        private void RefreshRichBox()
        {
            // Sends a message with false to the box's handle before the rebuild and the same
            // message with true afterwards.
            GlobalLibrary.WNVGlobalHelper.Win32.SendMessage(emailSettingsDialog.txtBoxMailBody.Handle, 0xb, false, 0);

            int blockLength = 0;

            // Detached so clearing and refilling the box does not run the edit diff.
            emailSettingsDialog.txtBoxMailBody.TextChanged -= new EventHandler(TxtBoxMailBody_TextChanged);
            emailSettingsDialog.txtBoxMailBody.Text = string.Empty;
            Font OrigFont = emailSettingsDialog.txtBoxMailBody.Font;
            Color OrigColt = emailSettingsDialog.txtBoxMailBody.ForeColor;
            EmailSettingsDeviceCDC blockCDC;
            emailSettingsDialog.txtBoxMailBody.SelectionChanged -= new EventHandler(TxtBoxMailBody_SelectionChanged);
            for (int blockIndex = 0; blockIndex < emailBodyBlockList.Count; blockIndex++)
            {
                object block = emailBodyBlockList[blockIndex];
                if (block is EmailSettingsDeviceCDC)
                {
                    blockCDC = (EmailSettingsDeviceCDC)block;
                    string strAddresses = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(blockCDC.InsertDevice, true);
                    emailSettingsDialog.txtBoxMailBody.SelectionColor = Color.Red;
                    emailSettingsDialog.txtBoxMailBody.SelectionFont = new Font(OrigFont, FontStyle.Bold);
                    
                    string deviceFormatString = Helper.GetFormatDeviceString(blockCDC, strAddresses);
                    emailSettingsDialog.txtBoxMailBody.SelectedText = deviceFormatString;
                    // A device starts where the text ended before it was appended; blockLength is
                    // refreshed after every block.
                    blockCDC.StartPos = blockLength;
                    blockCDC.DeviceLength = deviceFormatString.Length;
                }
                else
                {
                    emailSettingsDialog.txtBoxMailBody.SelectionColor = OrigColt;
                    emailSettingsDialog.txtBoxMailBody.SelectionFont = OrigFont;
                    emailSettingsDialog.txtBoxMailBody.SelectedText = block.ToString();
                }
                // Measured from the box itself, so the LF text and rendered device strings set the
                // offsets.
                blockLength = emailSettingsDialog.txtBoxMailBody.Text.Length;
            }
            // The refilled text becomes the reference for later edits.
            emailBodyOldText = emailSettingsDialog.txtBoxMailBody.Text;
            emailSettingsDialog.txtBoxMailBody.SelectionColor = OrigColt;
            emailSettingsDialog.txtBoxMailBody.SelectionFont = OrigFont;
            emailSettingsDialog.txtBoxMailBody.TextChanged += new EventHandler(TxtBoxMailBody_TextChanged);
            GlobalLibrary.WNVGlobalHelper.Win32.SendMessage(emailSettingsDialog.txtBoxMailBody.Handle, 0xb, true, 0);
            emailSettingsDialog.txtBoxMailBody.Refresh();
            emailSettingsDialog.txtBoxMailBody.Select(0, 0);
            textChangedOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectOldStartPos;
            textChangedOldLength = emailSettingsDialog.txtBoxMailBody.SelectOldStrLength;
            emailSettingsDialog.txtBoxMailBody.SelectOldStartPos = emailSettingsDialog.txtBoxMailBody.SelectionStart;
            emailSettingsDialog.txtBoxMailBody.SelectOldStrLength = emailSettingsDialog.txtBoxMailBody.SelectionLength;
            emailSettingsDialog.txtBoxMailBody.SelectionChanged += new EventHandler(TxtBoxMailBody_SelectionChanged);
            // The selection anchor starts at the beginning of the body.
            emailSettingsDialog.txtBoxMailBody.SelectStrPos = 0;
        }

        /// <summary>
        /// To Replace '\n' to new line code in the system(CRLF).
        /// </summary>
        /// <param name="subStr">the input string.</param>
        /// <returns>The result string</returns>
        private string ReplaceNewlineChar(string subStr)
        {
            // Only LF is replaced, so text must first be in LF form; on Windows "a\nb" becomes
            // "a\r\nb".
            subStr = subStr.Replace(Convert.ToChar(10).ToString(), Environment.NewLine);
            return subStr;
        }

        /// <summary>
        /// To Replace new line code in the system(CRLF) to '\n'.
        /// </summary>
        /// <param name="subStr">the input string.</param>
        /// <returns>The result string</returns>
        private string ReplaceEnterChar(string subStr)
        {
            // CRLF is replaced before lone CR, so "a\r\nb\rc" becomes "a\nb\nc" and no CRLF turns
            // into two breaks.
            subStr = subStr.Replace(Environment.NewLine, Convert.ToChar(10).ToString()).Replace(Convert.ToChar(13).ToString(), Convert.ToChar(10).ToString());
            return subStr;
        }

        private List<object> CreateNewDataBlockForCopyPaste()
        {
            List<object> list = new List<object>();
            // Blocks copied from a body come first, so pasting here restores devices as well as
            // text.
            if (Clipboard.ContainsData("EmailBody"))
            {
                List<object> tempList = (List<object>)Clipboard.GetData("EmailBody");
                string currentVersion = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion();
                foreach (object block in tempList)
                {
                    if (block is EmailSettingsDeviceCDC)
                    {
                        string errormsg = string.Empty;
                        // A device block is kept only when it was copied under the same software
                        // version and its device name passes the word read/write check; other
                        // devices are dropped and text blocks are kept.
                        if (((EmailSettingsDeviceCDC)block).Wnv4Version == currentVersion
                            && NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(((EmailSettingsDeviceCDC)block).InsertDevice, "WORD_R_RW", ref errormsg, true, false))
                        {
                            list.Add(block);
                        }
                    }
                    else
                    {
                        list.Add(block);
                    }
                }
            }
            else if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                // Plain text from other programs becomes one string block with CRLF turned into
                // LF.
                string strTemp = Clipboard.GetText().ToString().Replace(Environment.NewLine, Convert.ToChar(10).ToString());
                list.Add(strTemp);
            }
            // With no usable clipboard content the list is empty and nothing is inserted.
            return list;
        }

        private bool ValidateEmailInfo(EmailSNSDataBaseCDC emailInfo, bool isEmailorSNS)
        {
            // Three outcomes: a row with no content but non-default combos asks whether to reset
            // it; a row with content gets the control and content checks; anything else passes
            // unchanged.
            bool passValidation = true;
            if (IsDefaultTextSetting(emailInfo, isEmailorSNS))
            {
                if (!IsDefaultComboSetting(emailInfo, isEmailorSNS))
                {
                    // The selected grid row is remembered before the message box so it can be
                    // selected again after a reset.
                    int selectedRowRow = emailSettingsDialog.dgvEmailList.SelectedRows[0].Index;
                    emailSettingsDialog.lblNumber.Focus();
                    DialogResult dialogResult = MessageBox.Show(isEmailorSNS ? XMLResourceManager.Default.GetMLString("WNV_EMAIL_CONFIRM_MSG4_50") : XMLResourceManager.Default.GetMLString("WNV_SNSSETTINGS_CONFIRM_MSG52")
                        , "WindO/I-NV4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (DialogResult.Yes == dialogResult)
                    {
                        // Yes resets the controls and marks the row's fields as unset, so the row
                        // becomes default and passes.
                        SetControlToDefault();
                        emailInfo.EmailFunction = EmailFunctionState.Enable;
                        emailInfo.EmailDeviceCharSet = EmailCharacterSet.INVALID_CHAR;
                        emailInfo.TriggerType = eTriggerType.Notdefine;
                        emailInfo.DataType = eDataType.Notdefine;
                        emailInfo.ObjTriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                        if (isEmailorSNS)
                        {
                            ((EmailSettingsDataRangeCDC)emailInfo).EmailCharSet = EmailCharacterSet.INVALID_CHAR;
                        }
                        emailInfo.IsDefault = true;
                        emailSettingsDialog.dgvEmailList.Rows[selectedRowRow].Selected = true;
                        // The reset row also loses any pending condition text.
                        objTriggerConditionSettingCDC.InputCondition = string.Empty;
                    }
                    else
                    {
                        // No keeps the row and blocks the move or the OK.
                        passValidation = false;
                    }
                }
            }
            else
            {
                // Contents are checked only when the report device and trigger condition pass, so
                // at most one error message appears.
                if (!ValidateControls(emailInfo))
                {
                    passValidation = false;
                }
                if (passValidation && !ValidateContents(emailInfo, isEmailorSNS))
                {
                    passValidation= false;
                }
            }
            return passValidation;
        }

        private bool ValidateControls(EmailSNSDataBaseCDC emailInfo)
        {
            bool result = true;
            string errorMessage = string.Empty;

            if (emailInfo.IfUseReportDeviceCheck)
            {
                // A ticked report device must name a valid bit device with read/write access.
                result = NV3HelperFunctions.ValidateSelectedDeviceNameForInvalidCase(emailInfo.UseReportDeviceName, "BIT_RW", ref errorMessage, true, false);
                if (!result)
                {
                    emailSettingsDialog.txtBoxUseReportDevice.Focus();
                    MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (result)
            {
                // The trigger condition is checked only after the report device passed.
                ValidationTriggerCondition(ref result, ref errorMessage, emailInfo);
                if (!result)
                {
                    emailSettingsDialog.txtBoxTriggerDevice.Focus();
                    MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } 
            }
            return result;
        }

        /// <summary>
        /// Validate the TriggerConditionSetting and TriggerCondition
        /// </summary>
        /// <param name="result"></param>
        /// <param name="errorMessage"></param>
        private void ValidationTriggerCondition(ref bool result, ref string errorMessage, EmailSNSDataBaseCDC emailInfo)
        {
            // On success the formatted condition is registered as a copy into the temporary map
            // and the condition object goes back into the row.
            CheckIfValidTriggerCondition(ref result, ref errorMessage, emailInfo);
            if (result)
            {
                string triggerConditionStr = objTriggerConditionSettingCDC.InputCondition;
                TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref triggerConditionStr, true, objTriggerConditionSettingCDC);
                objTriggerConditionSettingCDC.InputCondition = triggerConditionStr;
                TriggerConditionSettingCDC objTypeCDCCopy = (TriggerConditionSettingCDC)objTriggerConditionSettingCDC.Clone();
                WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(objTriggerConditionCDC, objTypeCDCCopy, false);
                // The row gets the condition object that validation may have replaced.
                emailInfo.ObjTriggerConditionCDC = objTriggerConditionCDC;
            }
        }

        /// <summary>
        /// Check if the input triggercondition is valid.
        /// </summary>
        /// <param name="result">the result of the check</param>
        /// <param name="errorMessage">if invalid, error message</param>
        private void CheckIfValidTriggerCondition(ref bool result, ref string errorMessage, EmailSNSDataBaseCDC emailInfo)
        {
            // The row's condition object is taken first, since ValidateCondition may replace it by
            // ref.
            objTriggerConditionCDC = emailInfo.ObjTriggerConditionCDC;
            // The local name shadows the field; during OK or a row change the text comes from the
            // field, otherwise from the working setting.
            string triggerCondition = isFromOKOrSelectChange ? this.triggerCondition : objTriggerConditionSettingCDC.InputCondition;
            objTriggerConditionSettingCDC.InputDataType = emailInfo.DataType;
            objTriggerConditionSettingCDC.InputTriggerType = emailInfo.TriggerType;
            objTriggerConditionSettingCDC.InputCondition = triggerCondition;
            // Earlier parsed input is cleared before the new text is validated.
            TriggerConditionManager.TriggerConditionManager.Default.ClearInputTriggerCondition(objTriggerConditionSettingCDC);
            result = TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref objTriggerConditionCDC, ref objTriggerConditionSettingCDC,
                ref errorMessage, false, false, false);
        }

        /// <summary>
        /// Check for mailbody and mailsubject is not empty or exceeds in words each one.
        /// </summary>
        /// <param name="dataInfo">current data row object</param>
        /// <param name="emailorSNS">true for Email and faslse for SNS.</param>
        private bool ValidateContents(EmailSNSDataBaseCDC dataInfo, bool emailorSNS)
        {
            bool result = true;
            string errorMessage = string.Empty;

            // Email needs at least one recipient in To, CC or BCC; SNS needs an account number
            // other than 0.
            if (emailorSNS)
            {
                EmailSettingsDataRangeCDC emailData = (EmailSettingsDataRangeCDC)dataInfo;
                if (emailData.AddressTo.Count == 0 && emailData.AddressCC.Count == 0 && emailData.AddressBCC.Count == 0)
                {
                    result = false;
                    emailSettingsDialog.btnTo.Focus();
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG8_50");
                }
            }
            else if (((SNSSettingsDataRangeCDC)dataInfo).AccountNo == 0)
            {
                result = false;
                emailSettingsDialog.btnTo.Focus();
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_SNSSETTINGS_ERROR_MSG50");
            }

            if (result)
            {
                // Subject and body are checked only after recipients pass; the subject applies to
                // email only and the body must hold at least one block.
                if (emailorSNS && string.IsNullOrEmpty(((EmailSettingsDataRangeCDC)dataInfo).Subject))
                {
                    result = false;
                    emailSettingsDialog.txtBoxSubject.Focus();
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG9_50");
                }
                else if (dataInfo.MailBodyBlockList.Count == 0)
                {
                    result = false;
                    emailSettingsDialog.txtBoxMailBody.Focus();
                    errorMessage = emailorSNS ? XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG9_50") : XMLResourceManager.Default.GetMLString("WNV_SNSSETTINGS_ERROR_MSG54");
                }
            }

            /*
            ** even when its not a default CDC, there are some exceptions to validate and return false if it works like this 
            */
            if (result && emailorSNS)
            {
                // More than 100 recipients in total fail; for example 60 To, 30 CC and 11 BCC
                // gives 101.
                int addressTo = ((EmailSettingsDataRangeCDC)dataInfo).AddressTo.Count;
                int addressCC = ((EmailSettingsDataRangeCDC)dataInfo).AddressCC.Count;
                int addressBCC = ((EmailSettingsDataRangeCDC)dataInfo).AddressBCC.Count;
                if ((addressTo + addressCC + addressBCC) > 100)
                {
                    result = false;
                    emailSettingsDialog.btnTo.Focus();
                    errorMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG18_50"), (addressTo + addressCC + addressBCC));
                }
            }
            if (result)
            {
                // The length limits are checked last: bytes for email, characters for SNS.
                result = emailorSNS ? CheckEmailLength((EmailSettingsDataRangeCDC)dataInfo, ref errorMessage) : CheckSNSLength((SNSSettingsDataRangeCDC)dataInfo, ref errorMessage);
            }
            if (!result)
            {
                // The single error found is shown once, after focus was moved to the field at
                // fault.
                MessageBox.Show(errorMessage, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Check for sns data length caused by device occupancy
        /// </summary>
        /// <param name="snsCDC"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private bool CheckSNSLength(SNSSettingsDataRangeCDC snsCDC, ref string errorMessage)
        {
            bool result = true;

            int messageLength = 0;
            // Counts characters: text by string length and devices by an estimate; a device out of
            // range stops the check with its own error.
            foreach (object eachblock in snsCDC.MailBodyBlockList)
            {
                if (eachblock is EmailSettingsDeviceCDC)
                {
                    result = !WNVManager.Default.IsOutOfRangeDevice((EmailSettingsDeviceCDC)eachblock);
                    if (!result)
                    {
                        emailSettingsDialog.txtBoxMailBody.Focus();
                        errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");
                        break;
                    }
                    messageLength += GetDeviceCharacterCount((EmailSettingsDeviceCDC)eachblock);
                }
                else
                {
                    messageLength += ((string)eachblock).Length;
                }
            }
            // The limit is 140 characters; for example 130 text characters plus a BIN32 general
            // device (10) is exactly 140 and passes, and adding a decimal point (2 more) gives 142
            // and fails.
            if (result && (messageLength > 140))
            {
                result = false;
                emailSettingsDialog.txtBoxMailBody.Focus();
                errorMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_SNSSETTINGS_ERROR_MSG51"), messageLength, 140);
            }
            return result;
        }

        /// <summary>
        /// Get device character count
        /// </summary>
        /// <param name="deviceCDC"></param>
        /// <returns></returns>
        private int GetDeviceCharacterCount(EmailSettingsDeviceCDC deviceCDC)
        {
            int charCount = 0;
            // A data comment device always counts 128 characters.
            if (deviceCDC.InsertDisplayType == EmailDisplayType.DataCommentDisplay)
            {
                charCount = 128;
            }
            else
            {
                if (deviceCDC.InsertDisplayType == EmailDisplayType.GeneralDisplay)
                {
                    // A general device counts 2 extra when the decimal point option is on, plus a
                    // width by data type.
                    if (deviceCDC.FloatingChecked)
                    {
                        charCount += 2;
                    }
                    switch (deviceCDC.InsertDataType)
                    {
                        case eDataType.E_DT_BIN16_PLUS:
                        case eDataType.E_DT_BIN16_PLUSMINUS:
                            charCount += 5;
                            break;                            
                        case eDataType.E_DT_BIN32_PLUS:
                        case eDataType.E_DT_BIN32_PLUSMINUS:
                            charCount += 10;
                            break;
                        case eDataType.E_DT_BCD4:
                            charCount += 4;
                            break;
                        case eDataType.E_DT_BCD8:
                            charCount += 8;
                            break;
                        case eDataType.E_DT_FLOAT32:
                            charCount += 10;
                            break;
                    }
                }
                else if (deviceCDC.InsertDisplayType == EmailDisplayType.CommentDisplay && deviceCDC.FloatingChecked == false)
                {
                    switch (deviceCDC.InsertDataType)
                    {
                        case eDataType.E_DT_BIN16_PLUS:
                            charCount = 4;
                            break;
                        case eDataType.E_DT_BIN32_PLUS:
                            charCount = 8;
                            break;
                    }
                }
            }
            return charCount;
        }

        /// <summary>
        /// Check each email block length.
        /// </summary>
        /// <param name="emailcdc">current row of email data</param>
        /// <param name="errorMessage">error message to feed back</param>
        private bool CheckEmailLength(EmailSettingsDataRangeCDC emailcdc, ref string errorMessage)
        {
            bool result = true;
            // Bytes are counted in the row's mail character set, so the same text may pass in one
            // set and fail in another.
            Encoding ecoding = GetEncoding((int)emailcdc.EmailCharSet);
            // Check for subject length
            if (ecoding.GetByteCount(emailcdc.Subject) > 256)
            {
                // More than 256 subject bytes fail; for example 100 Japanese characters are
                // usually 200 bytes in Shift-JIS but 300 in UTF-8.
                result = false;
                emailSettingsDialog.txtBoxSubject.Focus();
                errorMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG10_50"), XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_SUBJECT_50"), ecoding.GetByteCount(emailcdc.Subject), 256);
            } 
            if (result)
            {
                // After SaveCDCInfo the stored strings hold system line breaks, so each break
                // counts as two bytes here.
                int bodyLength = 0;
                foreach (object eachblock in emailcdc.MailBodyBlockList)
                {
                    if (eachblock is EmailSettingsDeviceCDC)
                    {
                        result = !WNVManager.Default.IsOutOfRangeDevice((EmailSettingsDeviceCDC)eachblock);
                        if (!result)
                        {
                            emailSettingsDialog.txtBoxMailBody.Focus();
                            errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");
                            break;
                        }
                        bodyLength += GetDeviceByteNumber((EmailSettingsDeviceCDC)eachblock, emailcdc.EmailCharSet, emailcdc.EmailDeviceCharSet);
                    }
                    else
                    {
                        bodyLength += ecoding.GetByteCount((string)eachblock);
                    }
                }
                // More than 4096 body bytes fail.
                if (result && (bodyLength > 4096))
                {
                    result = false;
                    emailSettingsDialog.txtBoxMailBody.Focus();
                    errorMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG10_50"), XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_EMAIL_BODY_50"), bodyLength, 4096);
                }
            }
            return result;
        }

        /// <summary>
        /// Get the byte number of the device occupide
        /// </summary>
        /// <param name="deviceCDC"></param>
        /// <param name="charSet"></param>
        /// <param name="deviceCharSet"></param>
        /// <returns></returns>
        private int GetDeviceByteNumber(EmailSettingsDeviceCDC deviceCDC, EmailCharacterSet charSet, EmailCharacterSet deviceCharSet)
        {
            int addressLength = 0;
            // General and comment devices count their digits, plus 1 for signed or float types or
            // BCD with fewer than full digits, plus 1 or 2 for the decimal point.
            if (deviceCDC.InsertDisplayType == EmailDisplayType.GeneralDisplay || deviceCDC.InsertDisplayType == EmailDisplayType.CommentDisplay)
            {
                addressLength += deviceCDC.InsertDigits;
                if (deviceCDC.InsertDataType == eDataType.E_DT_BIN16_PLUSMINUS || deviceCDC.InsertDataType == eDataType.E_DT_FLOAT32
                    || deviceCDC.InsertDataType == eDataType.E_DT_BIN32_PLUSMINUS || (deviceCDC.InsertDataType == eDataType.E_DT_BCD4
                    && deviceCDC.InsertDigits != 4) || (deviceCDC.InsertDataType == eDataType.E_DT_BCD8
                    && deviceCDC.InsertDigits != 8))
                {
                    // For example a signed 16-bit value with 5 digits counts 6 before any decimal
                    // point.
                    addressLength += 1;
                }
                // The decimal point adds 2 when all digits are decimals and 1 otherwise; for
                // example 5 digits with 2 decimals counts 5 + 1 + 1 = 7 for a signed type.
                if (deviceCDC.FloatingChecked)
                {
                    if (deviceCDC.InsertDigits == deviceCDC.InsertFloatingDigits)
                        addressLength += 2;
                    else
                        addressLength += 1;
                }
            }
            else if (deviceCDC.InsertDisplayType == EmailDisplayType.DataCommentDisplay)
            {
                // Data comment devices count per word: 4 bytes when the mail is UTF-8 but the
                // device set is not, 2 otherwise; for example 10 words count 40 or 20.
                if (charSet == EmailCharacterSet.UTF8 && deviceCharSet != EmailCharacterSet.UTF8)
                {
                    addressLength += deviceCDC.InsertWords * 4;
                }
                else
                {
                    addressLength += deviceCDC.InsertWords * 2;
                }
            }
            return addressLength;
        }

        /// <summary>
        /// Copy the data of the current row to the memory.
        /// </summary>
        /// <param name="emailDataCDC">the email data of current row in CDC formmat</param>
        private void CopyEmailInfoToClipboard(EmailSettingsDataRangeCDC emailDataCDC)
        {
            // Index 0 holds the row and index 1 the trigger setting, matching what BtnPaste_Click
            // reads.
            object[] CopyDataCDC = new object[2] { emailDataCDC, objTriggerConditionSettingCDCForCopy };
            Clipboard.SetData(copyPasteKey, CopyDataCDC);
            // Paste becomes available as soon as the clipboard holds the copied row.
            emailSettingsDialog.btnPaste.Enabled = Clipboard.ContainsData(copyPasteKey);
        }

        /// <summary>
        /// Copy the data of the current row to the memory.
        /// </summary>
        /// <param name="snsDataCDC">the email data of current row in CDC formmat</param>
        private void CopySNSInfoToClipboard(SNSSettingsDataRangeCDC snsDataCDC)
        {
            // Same two-object layout as the email copy, stored under the SNS key.
            object[] CopyDataCDC = new object[2] { snsDataCDC, objTriggerConditionSettingCDCForCopy };
            Clipboard.SetData(copyPasteKey, CopyDataCDC);
            emailSettingsDialog.btnPaste.Enabled = Clipboard.ContainsData(copyPasteKey);
        }

        /// <summary>
        /// Get "USE REPORT DEVICE" and "Trigger Device" to device list.
        /// </summary>
        /// <param name="dataInfo">The current row data.</param>
        /// <param name="deviceStructDic">the list to save device.</param>
        private void GetDeviceList(EmailSNSDataBaseCDC dataInfo, List<DEVICE_STRUCT> deviceStructDic)
        {
            // The report device is added unless it is a host device; its bit is set to 0 so report
            // devices that differ only in bit count once.
            if (!NV3HelperFunctions.CheckForHostDevice(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataInfo.UseReportDeviceName, "BIT_RW", true, false)))
            {
                DEVICE_STRUCT deviceData = new DEVICE_STRUCT(true);
                SerializationManager.Default.GetDeviceInfo(dataInfo.UseReportDeviceName, ref deviceData);
                deviceData.Bit = 0;
                if (!deviceStructDic.Contains(deviceData))
                {
                    deviceStructDic.Add((deviceData));
                }
            }
            // The trigger condition is looked up by the row's condition id and its devices are
            // appended to the same list.
            TriggerConditionSettingCDC objTypeCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(dataInfo.ObjTriggerConditionCDC.DeviceORTriggerCondtnID);
            WNVScreenEntityManager.Default.GetTriggerConditionDevice(objTypeCDC, ref deviceStructDic, true);
        }

        /// <summary>
        /// Get the device list beside the form
        /// </summary>
        /// <returns></returns>
        private List<DEVICE_STRUCT> GetRestDeviceList(bool isEmailorSNS)
        {
            List<DEVICE_STRUCT> dataList = new List<DEVICE_STRUCT>();
            // Only when the current OI type has SNS enabled are devices of the other mode
            // gathered, from the project's committed settings; otherwise the list is empty and
            // counts as 0.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
            {
                if (isEmailorSNS)
                {
                    // The email dialog counts the devices of the SNS rows.
                    foreach (SNSSettingsDataRangeCDC snsSettingInfo in WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList)
                    {
                        GetDeviceList(snsSettingInfo, dataList);
                    }
                }
                else
                {
                    // The SNS dialog counts the devices of the email rows.
                    foreach (EmailSettingsDataRangeCDC emailSettingInfo in WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList)
                    {
                        GetDeviceList(emailSettingInfo, dataList);
                    }
                }
            }
            return dataList;
        }  
    }
}
