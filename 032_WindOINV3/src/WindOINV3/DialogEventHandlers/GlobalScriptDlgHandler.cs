/*
 * Runs the modal editor for one global script slot described by a ProjectScriptCDC. The
 * constructor calls Init, which builds the dialog through DialogFactory, fills the script ID,
 * name, code and trigger-condition controls from the CDC, the shared script list and the
 * trigger-condition temp map, hooks the event handlers and then blocks in ShowDialog. While the
 * dialog is open, the handlers keep the name and code boxes in step with the script ID and switch
 * the trigger controls between a device address and a period timer, using m_sCondition to carry
 * the last condition text across trigger-type changes. On OK, Validate, ValidateTriggerCondition
 * and ValidateReadWriteDeviceCount run in that order. Each later step reads the cloned trigger
 * setting that ValidateTriggerCondition stores in a field, and only when all three pass is the
 * setting registered back to the temp map.
 */
using DevComponents.Editors;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TCE.ICore.Data;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.Serialization;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using Script = WindLDR.ScriptManager.ScriptClass.Script;


namespace WindOINV3.DialogEventHandlers
{
	class GlobalScriptDlgHandler
	{
		/// <summary>
		/// Holds the Clone() result that ValidateTriggerCondition takes from the temp map.
		/// SetTriggerConditionData and RegisterTriggerCondtn read it afterwards, so they rely on
		/// that call having run first. Init declares a local of the same name, so this field stays
		/// null until the OK path runs.
		/// </summary>
		private TriggerConditionSettingCDC objTriggerConditionSettingCDC;
		public GlobalScriptDialog globalScriptDialog;
		public ProjectScriptCDC projectScriptCDC;
		List<ProjectScriptCDC> globalScriptSettingCDC;
        /// <summary>
        /// Set only in TxtScriptCode_DoubleClick, where it is used to prepare the script service
        /// before a new script is edited.
        /// </summary>
        private static WINDLDR.MainForm mainForm = null;
        /// <summary>
        /// Keyed by script ID. Init and BtnScriptId_Click replace it with
        /// WNVManager.Default.ScriptListWNV, so the empty list created here is only used until Init
        /// runs.
        /// </summary>
        public SortedList<int, IScript> scriptList = new SortedList<int, IScript>();
		/// <summary>
		/// Passed both to the script editor dialog and to RegisterDelegates, so both calls work
		/// with the same launcher.
		/// </summary>
		ScriptLauncher launcher = ScriptLauncher.WNV;
		/// <summary>
		/// Last known trigger condition text, either a device address or a period value as text.
		/// Init seeds it, BtnDevice_Click and SetTriggerConditionData update it, and
		/// CmbTriggerType_SelectedIndexChanged reads it to restore the right control when the
		/// trigger type changes.
		/// </summary>
		private string m_sCondition = string.Empty;
		private string deviceName = string.Empty;
		/// <summary>
		/// Only the three-argument constructor sets this. ValidateReadWriteDeviceCount reads its
		/// first 16 rows to gather the scripts enabled in the other slots.
		/// </summary>
		private WindOINV3.Controls.ExtendedListView settingList = null;

		#region Constructor
		/// <summary>
		/// The CDC and the list are stored only when the CDC is non-null. Init reads
		/// projectScriptCDC throughout, so callers pass a real CDC. Because Init ends in
		/// ShowDialog, the constructor returns only after the dialog has closed.
		/// </summary>
		public GlobalScriptDlgHandler(ProjectScriptCDC objProjectScriptCDC, List<ProjectScriptCDC> objGlobalScriptSettingCDC)
		{
			if (objProjectScriptCDC != null)
			{
				this.projectScriptCDC = objProjectScriptCDC;
				this.globalScriptSettingCDC = objGlobalScriptSettingCDC;
			}

			this.Init();
		}

		public GlobalScriptDlgHandler(ProjectScriptCDC objProjectScriptCDC, List<ProjectScriptCDC> objGlobalScriptSettingCDC, WindOINV3.Controls.ExtendedListView listView)
		{
            // Stored before Init, because the OK handler inside the modal loop reaches
            // ValidateReadWriteDeviceCount, which reads this list.
            this.settingList = listView;

			if (objProjectScriptCDC != null)
			{
				this.projectScriptCDC = objProjectScriptCDC;
				this.globalScriptSettingCDC = objGlobalScriptSettingCDC;
			}

			this.Init();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Add Trigger String to Trigger Combo.
		/// </summary>
		public void AddTriggerStringToTriggerCombo()
		{
			// The three items are added in a fixed order: rising edge at index 0, falling edge at
			// 1 and period at 2. GetTriggerTypeIndexFromEnum maps back through these same strings.
			this.globalScriptDialog.cmbTriggerType.Items.Add(Helper.GetTriggerTypeString(eTriggerType.E_RISING_EDGE));
			this.globalScriptDialog.cmbTriggerType.Items.Add(Helper.GetTriggerTypeString(eTriggerType.E_FALLING_EDGE));
			this.globalScriptDialog.cmbTriggerType.Items.Add(Helper.GetTriggerTypeString(eTriggerType.Period));
			// Selecting index 0 first guarantees the combo has a selection. Other code reads
			// SelectedItem.ToString() without a null check.
			this.globalScriptDialog.cmbTriggerType.SelectedIndex = 0;
            int iIndex = this.GetTriggerTypeIndexFromEnum(projectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType);
			// SubscribeEvents has already run, so a change of index here raises
			// CmbTriggerType_SelectedIndexChanged. That handler applies the visibility rules and
			// restores m_sCondition, which Init sets before calling this method.
			this.globalScriptDialog.cmbTriggerType.SelectedIndex = iIndex;
		}
        /// <summary>
        /// Function which Gets Trigger Type Index.
        /// </summary>
        /// <param name="triggerType">Trigger Type</param>
        /// <returns>Index</returns>
        public int GetTriggerTypeIndexFromEnum(eTriggerType triggerType)
		{
			// Each item string is turned back into its enum through GetTriggerTypefromString, and
			// the first match gives the index. For example, Period gives 2. A type with no item,
			// such as NONE, falls back to 0, the rising-edge entry.
			int iListing = globalScriptDialog.cmbTriggerType.Items.Count;
			for (int iCount = 0; iCount < iListing; iCount++)
			{
				if (this.GetTriggerTypefromString(this.globalScriptDialog.cmbTriggerType.Items[iCount].ToString()) == triggerType)
				{
					return iCount;
				}
			}

			return 0;
		}

        /// <summary>
        /// Function which Gets Trigger Type from string.
        /// </summary>
        /// <param name="strTriggerType">Trigger type string</param>
        /// <returns>Trigger type</returns>
        public eTriggerType GetTriggerTypefromString(string strTriggerType)
		{
			// The text is compared with the three localized resource strings. Text that matches
			// none of them yields NONE, which EnableDisableControlsByTriggerCondition treats as a
			// no-op.
			eTriggerType eType = eTriggerType.NONE;
			if (strTriggerType == XMLResourceManager.Default.GetMLString("WNV_RISING_EDGE_50"))
			{
                eType = eTriggerType.E_RISING_EDGE;					
			}

			if (strTriggerType == XMLResourceManager.Default.GetMLString("WNV_FALLING_EDGE_50"))
			{
				eType = eTriggerType.E_FALLING_EDGE;
			}

            if (strTriggerType == XMLResourceManager.Default.GetMLString("WNV_PERIOD_50"))
            {
                eType = eTriggerType.Period;
            }

			return eType;
		}
		
		public void PopulateScriptData()
		{
            // When the ID is not registered, the name and code boxes keep their current text.
            // IntInputScriptId_ValueChanged clears them in that case instead.
            if (this.scriptList.Keys.Contains(globalScriptDialog.intInputScriptId.Value))
            {
                IScript script = scriptList[globalScriptDialog.intInputScriptId.Value];
                globalScriptDialog.txtScriptName.Text = script.ScriptName;
                // Line breaks are turned into Environment.NewLine so that the text box shows them
                // as separate lines. The device addresses are then converted to their display
                // form.
                string strScriptData = script.ScriptData.Replace("\n", Environment.NewLine);
                globalScriptDialog.txtScriptCode.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(strScriptData);
            }
		}

        public void SubscribeEvents()
        {
            // Init calls this before it sets the script ID, the trigger combo and the checkbox, so
            // those initial assignments already run through the handlers below.
            this.globalScriptDialog.btnScriptId.Click += new System.EventHandler(this.BtnScriptId_Click);
            this.globalScriptDialog.intInputScriptId.ValueChanged +=
                new System.EventHandler(this.IntInputScriptId_ValueChanged);
            this.globalScriptDialog.chkBoxUseGlobalScript.CheckedChanged +=
                new System.EventHandler(this.ChkBoxUseGlobalScript_CheckedChanged);
            this.globalScriptDialog.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.globalScriptDialog.cmbTriggerType.SelectedIndexChanged +=
                new System.EventHandler(this.CmbTriggerType_SelectedIndexChanged);
            this.globalScriptDialog.btnDevice.Click += new System.EventHandler(this.BtnDevice_Click);
            this.globalScriptDialog.intInputScriptId.LostFocus += new System.EventHandler(this.IntegerInputScriptID_LostFocus);
            this.globalScriptDialog.txtScriptCode.DoubleClick += new System.EventHandler(this.TxtScriptCode_DoubleClick);
            this.globalScriptDialog.ipspinbtnTimer.ValueChanged +=new EventHandler(IpspinbtnTimer_ValueChanged);
			// SetLostFocusAction is called on the timer control once, while the handlers are being
			// hooked up.
			this.globalScriptDialog.ipspinbtnTimer.SetLostFocusAction();
        }
        public void RegisterTriggerCondtn()
        {
            // Pushes the trigger condition together with the validated clone into the temp map.
            // BtnOK_Click calls this only after all three validations have passed.
            WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(projectScriptCDC.TriggerConditionCDC, objTriggerConditionSettingCDC, false);
        }
        bool Validate()
        {
            // An unchecked slot needs no script, so both checks are skipped and validation passes.
            if (globalScriptDialog.chkBoxUseGlobalScript.Checked)
            {
                // An empty ID box is reported as a range error. The General tab is brought forward
                // first so that the focused control can be seen under the message box.
                if (string.IsNullOrEmpty(globalScriptDialog.intInputScriptId.Text))
                {
                    this.globalScriptDialog.m_tabControlAlarmLogSetting.SelectedTab = this.globalScriptDialog.tabGeneral;
                    this.globalScriptDialog.intInputScriptId.Focus();
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_RANGE_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // A non-empty ID must be registered in scriptList. The error text is formatted
                // with the ID, so for example ID 12 with no script is named in the message.
                if (!this.scriptList.Keys.Contains(globalScriptDialog.intInputScriptId.Value))
                {
                    this.globalScriptDialog.m_tabControlAlarmLogSetting.SelectedTab = this.globalScriptDialog.tabGeneral;
                    this.globalScriptDialog.intInputScriptId.Focus();
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_REGISTER_ERROR_50"), this.globalScriptDialog.intInputScriptId.Value), XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        bool ValidateTriggerCondition(TriggerConditionCDC objTriggerConditionCDC)
        {
            // Edits go into a clone of the temp-map setting, kept in the field. The stored setting
            // is only replaced later, by RegisterTriggerCondtn.
            objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(projectScriptCDC.TriggerConditionCDC).Clone();

            // For a period trigger, the condition is the timer text. For an edge trigger, it is
            // the device box text. Either way the chosen type is also written onto the passed CDC,
            // even if validation then fails.
            if (GetTriggerTypefromString(globalScriptDialog.cmbTriggerType.SelectedItem.ToString()) == eTriggerType.Period)
            {
                objTriggerConditionSettingCDC.InputCondition = globalScriptDialog.ipspinbtnTimer.Text;
                objTriggerConditionSettingCDC.InputTriggerType = eTriggerType.Period;
                objTriggerConditionCDC.InputSelectedTriggerType = objTriggerConditionSettingCDC.InputTriggerType;
            }
            else
            {
                objTriggerConditionSettingCDC.InputCondition = globalScriptDialog.txtDevice.Text;
                objTriggerConditionSettingCDC.InputTriggerType = GetTriggerTypefromString(globalScriptDialog.cmbTriggerType.SelectedItem.ToString());
                objTriggerConditionCDC.InputSelectedTriggerType = objTriggerConditionSettingCDC.InputTriggerType;
            }

            TrigCondtnParser trigCondtnParser = new TrigCondtnParser(objTriggerConditionCDC, objTriggerConditionSettingCDC, false);
            string sErrMsg = string.Empty;
            // The symbol-table delegates are registered, and the setting's parsed input is
            // cleared, before ValidateCondition runs on the new condition text.
            NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);
            WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ClearInputTriggerCondition(objTriggerConditionSettingCDC);
            if (!trigCondtnParser.ValidateCondition(ref sErrMsg, false, false))
            {
                // On failure the Trigger Condition tab is shown, and the offending control gets
                // focus before the message appears.
                this.globalScriptDialog.m_tabControlAlarmLogSetting.SelectedTab = this.globalScriptDialog.tabTriggerCond;

                if (GetTriggerTypefromString(globalScriptDialog.cmbTriggerType.SelectedItem.ToString()) == eTriggerType.Period)
                {
                    globalScriptDialog.ipspinbtnTimer.Focus();
                }
                else
                {
                    // The setting's InputCondition is copied back into the device box before it is
                    // focused.
                    globalScriptDialog.txtDevice.Text = objTriggerConditionSettingCDC.InputCondition;
                    globalScriptDialog.txtDevice.Focus();
                }
                MessageBox.Show(sErrMsg, XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Function which is Used To Initialize DialogManager.
        /// </summary>
        void Init()
        {
            // DialogType must be set before CreateDialog, because the factory builds the dialog
            // that this type selects.
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.GlobalScriptDialog;
            this.globalScriptDialog = (GlobalScriptDialog)DialogFactory.Default.CreateDialog(); 

			// These TXT= tags are set before the UpdateStrings call below, so they are in place
			// when it runs.
			this.globalScriptDialog.tabGeneral.Tag = "TXT=WNV_GLOBAL_SCRIPT_GENERAL_50";
			this.globalScriptDialog.tabTriggerCond.Tag = "TXT=WNV_GLOBAL_SCRIPT_TRIGGER_CONDITION_50";
			this.globalScriptDialog.chkWriteOnlyChanged.Tag = NV3HelperFunctions.GetChkWriteOnlyChangedTagForScript();
			
			this.globalScriptDialog.m_tabControlAlarmLogSetting.SelectedTab = this.globalScriptDialog.tabGeneral;
            // Update Multilanguage.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.globalScriptDialog);
            SubscribeEvents();
            this.scriptList = WNVManager.Default.ScriptListWNV;
            // Script IDs are limited to 1..32000. A stored ScriptID of 0 is shown as 1, and the
            // ulong is cast to int for the control.
            this.globalScriptDialog.intInputScriptId.MaxValue = 32000;
            this.globalScriptDialog.intInputScriptId.MinValue = 1;
            ulong ulScriptID = (this.projectScriptCDC.ScriptID == 0) ? 1UL : this.projectScriptCDC.ScriptID;
            this.globalScriptDialog.intInputScriptId.Value = (int)ulScriptID;
            this.globalScriptDialog.chkBoxUseGlobalScript.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_USE_GLOBAL_SCRIPT_50"), projectScriptCDC.GlobalScriptNumber);
            ulong ulTriggerConditionKey = projectScriptCDC.TriggerConditionCDC.DeviceORTriggerCondtnID;
            TriggerConditionSettingCDC objTriggerConditionSettingCDC = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(projectScriptCDC.TriggerConditionCDC);
            // Script Setting OnlyWriteChanged
            if(projectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType != eTriggerType.Period)
            {
                // A key of 0 means there is no condition yet, so the text is empty. Edge triggers
                // read their condition script from the temp map, while period triggers take the
                // setting's InputCondition, which is the period value.
                m_sCondition = ulTriggerConditionKey == 0 ? string.Empty :
                 WNVScreenEntityManager.Default.GetTriggerConditionScriptForTempMap(ulTriggerConditionKey, true);
            }
            else
            {
                m_sCondition = ulTriggerConditionKey == 0 ? string.Empty :
                 objTriggerConditionSettingCDC.InputCondition;
            }
            this.globalScriptDialog.chkWriteOnlyChanged.Checked = objTriggerConditionSettingCDC.OnlyWriteChanged;
            AddTriggerStringToTriggerCombo();
            // A change to the checkbox here raises ChkBoxUseGlobalScript_CheckedChanged, which may
            // reset the ID and refresh the name and code boxes.
            globalScriptDialog.chkBoxUseGlobalScript.Checked = this.projectScriptCDC.CheckUseProjectScript == eCheckState.E_CHECKED ? true : false;
            this.scriptList = WNVManager.Default.ScriptListWNV;
            this.PopulateScriptData();

            SetDeviceImeModeFromAutoChangeIME();
            EnableDisableControlsByUseProjectScript();
            // Set Dialog title.
            this.globalScriptDialog.Text = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50") + " " + projectScriptCDC.GlobalScriptNumber.ToString();
            // This call blocks until the dialog closes, so everything above has to be in place
            // before it.
            this.globalScriptDialog.ShowDialog();
        }
        void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode actualIMEMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            globalScriptDialog.txtDevice.ImeMode = actualIMEMode;
        }

        void EnableDisableControlsByUseProjectScript()
        {
            // Unchecked disables every editing control. Checked re-enables all of them except the
            // device box, whose state EnableDisableControlsByTriggerCondition then sets from the
            // selected trigger type.
            if (globalScriptDialog.chkBoxUseGlobalScript.Checked == false)
            {
                this.globalScriptDialog.intInputScriptId.Enabled = false;
                this.globalScriptDialog.btnScriptId.Enabled = false;
                this.globalScriptDialog.txtScriptName.Enabled = false;
                this.globalScriptDialog.txtScriptCode.Enabled = false;
                this.globalScriptDialog.cmbTriggerType.Enabled = false;
                this.globalScriptDialog.ipspinbtnTimer.Enabled = false;
                this.globalScriptDialog.chkWriteOnlyChanged.Enabled = false;
                this.globalScriptDialog.txtDevice.Enabled = false;
                this.globalScriptDialog.btnDevice.Enabled = false;
            }
            else
            {
                this.globalScriptDialog.intInputScriptId.Enabled = true;
                this.globalScriptDialog.btnScriptId.Enabled = true;
                this.globalScriptDialog.txtScriptName.Enabled = true;
                this.globalScriptDialog.txtScriptCode.Enabled = true;
                this.globalScriptDialog.cmbTriggerType.Enabled = true;
                this.globalScriptDialog.ipspinbtnTimer.Enabled = true;
                this.globalScriptDialog.chkWriteOnlyChanged.Enabled = true;
                this.globalScriptDialog.btnDevice.Enabled = true;
                EnableDisableControlsByTriggerCondition();
            }
        }

		void EnableDisableControlsByTriggerCondition()
		{
			// This assumes the combo has a selection, which AddTriggerStringToTriggerCombo
			// guarantees.
			eTriggerType eType = this.GetTriggerTypefromString(this.globalScriptDialog.cmbTriggerType.SelectedItem.ToString());

			switch (eType)
			{
            case eTriggerType.E_RISING_EDGE:
            case eTriggerType.E_FALLING_EDGE:
                // Only the label's tag changes here. The caption updates when
                // MultiLanguage.UpdateStrings runs next, as CmbTriggerType_SelectedIndexChanged
                // does right after this call.
                this.globalScriptDialog.lblDevice.Tag = "TXT=WNV_GLOBAL_SCRIPT_DEVICE_50";
				this.globalScriptDialog.txtDevice.Visible = true;
                this.globalScriptDialog.txtDevice.Enabled = true;
				this.globalScriptDialog.ipspinbtnTimer.Visible = false;
				this.globalScriptDialog.btnDevice.Visible = true;
                this.globalScriptDialog.chkWriteOnlyChanged.Enabled = true;
				break;

			case eTriggerType.Period:
				this.globalScriptDialog.lblDevice.Tag = "TXT=WNV_TRIGGER_CONDITION_PERIOD_50";
				this.globalScriptDialog.txtDevice.Visible = false;
				this.globalScriptDialog.ipspinbtnTimer.Visible = true;
				// A period of 0 disables the write-only-changed box. IpspinbtnTimer_ValueChanged
				// also checks it in that case.
				if (this.globalScriptDialog.ipspinbtnTimer.Value == 0)
				{
					this.globalScriptDialog.chkWriteOnlyChanged.Enabled = false;
				}
				this.globalScriptDialog.btnDevice.Visible = false;
                break;
            default:
                break;
			}
			return;
        }
        void IpspinbtnTimer_ValueChanged(object sender, EventArgs e)
        {
                     
            try
            {
                // The sender is cast with "as". Any sender other than IntegerInput gives null, and
                // the resulting exception is logged by the catch.
                if ((sender as IntegerInput).Value == 0)
                {
                    globalScriptDialog.chkWriteOnlyChanged.Checked = true;
                    globalScriptDialog.chkWriteOnlyChanged.Enabled = false;
                }
                else
                {
                    globalScriptDialog.chkWriteOnlyChanged.Enabled = true;
                }
            }
            catch
                (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                    ex.StackTrace, ErrorType.Developer), null);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// This event is fired on double click of script code text box.
        /// </summary>
        /// <param name="sender">sender whose instance called this event</param>
        /// <param name="e">Event argument object</param>
        public void TxtScriptCode_DoubleClick(object sender, EventArgs e)
        {
            int scriptId = this.globalScriptDialog.intInputScriptId.Value;
            // An existing script is edited in place and saved with AddOrReplaceScript(script,
            // false). Otherwise a new Script with the typed ID is opened and saved with true.
            if (scriptList.ContainsKey(scriptId))
            {
                IScript script = scriptList[scriptId];
                if (WindLDR.ScriptManager.ScriptHandler.Instance.ShowScriptEditorDialog(ref script, launcher, true, true) == DialogResult.OK)
                {
                    WNVScreenEntityManager.Default.AddOrReplaceScript(script, false);
                }
            }
            else
            {
                mainForm = WINDLDR.MainForm.Instance;
                mainForm.ScriptService = WINDLDR.ScriptService.Instance;
                WindLDR.Globals.INIFileHandler.INIFile iniFile = WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);
                // The script manager is prepared from the ScriptFunctionList value in the Display
                // section of the INI file, and the launcher's delegates are registered before the
                // editor opens.
                mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                IScript script = new WindLDR.ScriptManager.ScriptClass.Script();
                script.ScriptId = scriptId;
                mainForm.ScriptService.RegisterDelegates(launcher);
                if (WindLDR.ScriptManager.ScriptHandler.Instance.ShowScriptEditorDialog(ref script, launcher, true, true) == DialogResult.OK)
                {
                    WNVScreenEntityManager.Default.AddOrReplaceScript(script, true);
                }
            }

            // After editing, the boxes are refreshed from scriptList for the current ID. When the
            // list is empty, they are left as they were.
            if (!string.IsNullOrEmpty(globalScriptDialog.intInputScriptId.Text) && scriptList.Count > 0)
            {
                if (this.scriptList.Keys.Contains(globalScriptDialog.intInputScriptId.Value))
                {
                    IScript script = scriptList[globalScriptDialog.intInputScriptId.Value];
                    globalScriptDialog.txtScriptName.Text = script.ScriptName;
                    string strScriptData = script.ScriptData.Replace("\n", Environment.NewLine);
                    globalScriptDialog.txtScriptCode.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(strScriptData);
                }
                else
                {
                    globalScriptDialog.txtScriptName.Text = string.Empty;
                    globalScriptDialog.txtScriptCode.Text = string.Empty;
                }
            }
        }

        public void BtnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                string strCondition = globalScriptDialog.txtDevice.Text;
                // Square brackets are removed before the address is passed to the device dialog,
                // which is limited to "BIT_R_RW".
                strCondition = NV3HelperFunctions.RemoveSquareBracketFromDeviceAddress(strCondition);
                strCondition = NV3HelperFunctions.ShowTCEDialogForAll(strCondition, "BIT_R_RW", false, false);
				// An empty result leaves the device box and m_sCondition unchanged. Otherwise both
				// take the chosen address, so a later switch of trigger type restores it.
				if (!string.IsNullOrEmpty(strCondition))
				{
                    deviceName = strCondition;
                    globalScriptDialog.txtDevice.Text = deviceName;
					m_sCondition = globalScriptDialog.txtDevice.Text;
				}

            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// This event is fired on button script id click.
        /// </summary>
        /// <param name="sender">sender whose instance called this event</param>
        /// <param name="e">Event argument object</param>
        public void BtnScriptId_Click(object sender, EventArgs e)
        {
            try
            {
                int scriptId = -1;
                // -1 means no script was picked, and nothing changes.
                scriptId = WNVManager.Default.ProjectWindowTreeManager.ShowScriptManagerDialog(globalScriptDialog.intInputScriptId.Value, true, false);

                if (scriptId != -1)
                {
                    // Setting Value raises IntInputScriptId_ValueChanged, which fills the boxes
                    // from the current list. The list is then reloaded and the boxes filled again
                    // from it.
                    globalScriptDialog.intInputScriptId.Value = scriptId;
                    this.scriptList = WNVManager.Default.ScriptListWNV;
                    if (this.scriptList.Keys.Contains(globalScriptDialog.intInputScriptId.Value))
                    {
                        IScript script = scriptList[globalScriptDialog.intInputScriptId.Value];
                        globalScriptDialog.txtScriptName.Text = script.ScriptName;
                        string strScriptData = script.ScriptData.Replace("\n", Environment.NewLine);
                        globalScriptDialog.txtScriptCode.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(strScriptData);
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// This event is fired on integerInput script id is modified and val is changed.
        /// </summary>
        /// <param name="sender">sender whose instance called this event</param>
        /// <param name="e">Event argument object</param>
        public void IntInputScriptId_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box, or an empty list, leaves the boxes untouched. A typed ID that is
                // not registered clears both the name and the code.
                if (!string.IsNullOrEmpty(globalScriptDialog.intInputScriptId.Text) && scriptList.Count > 0)
                {
                    if (this.scriptList.Keys.Contains(globalScriptDialog.intInputScriptId.Value))
                    {
                        IScript script = scriptList[globalScriptDialog.intInputScriptId.Value];
                        globalScriptDialog.txtScriptName.Text = script.ScriptName;
                        string strScriptData = script.ScriptData.Replace("\n", Environment.NewLine);
                        globalScriptDialog.txtScriptCode.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(strScriptData);
                    }
                    else
                    {
                        globalScriptDialog.txtScriptName.Text = string.Empty;
                        globalScriptDialog.txtScriptCode.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// This event is fired on use global script check box is checked.
        /// </summary>
        /// <param name="sender">sender whose instance called this event</param>
        /// <param name="e">Event argument object</param>
        public void ChkBoxUseGlobalScript_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking discards any ID typed in the box and goes back to the stored
                // ScriptID, with 0 shown as 1, before the controls are disabled.
                if (globalScriptDialog.chkBoxUseGlobalScript.Checked == false)
                {
                    ulong ulScriptID = (this.projectScriptCDC.ScriptID == 0) ? 1UL : this.projectScriptCDC.ScriptID;
                    globalScriptDialog.intInputScriptId.Value = (int)ulScriptID;
                    PopulateScriptData();
                }
                EnableDisableControlsByUseProjectScript();

            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// This event is fired on cmb box selected index changed.
        /// </summary>
        /// <param name="sender">sender whose instance called this event</param>
        /// <param name="e">Event argument object</param>
        public void CmbTriggerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iTemp;
                eTriggerType eType = this.GetTriggerTypefromString(this.globalScriptDialog.cmbTriggerType.SelectedItem.ToString());
                // Visibility and the label tag are set first, and UpdateStrings then applies the
                // tag to the label caption.
                this.EnableDisableControlsByTriggerCondition();
                MultiLanguage.Default.UpdateStrings(this.globalScriptDialog);
                if (eType == eTriggerType.Period)
                {
                    // For a period, an empty condition defaults the timer to 1000. An integer
                    // condition is used directly, so "500" gives 500. A non-integer condition,
                    // such as a device address, is not a period.
                    if (string.IsNullOrEmpty(m_sCondition))
                    {
                        globalScriptDialog.ipspinbtnTimer.Value = 1000;
                    }
                    else if (int.TryParse(m_sCondition, out iTemp))
                    {
                        globalScriptDialog.ipspinbtnTimer.Value = iTemp;
                    }
                    else
                    {
                        // Control.Visible reports false while the form has not been shown yet.
                        // During Init the address is therefore kept in the device box. After the
                        // form is shown, the timer falls back to 1000 instead.
                        if (!this.globalScriptDialog.ipspinbtnTimer.Visible)
                        {
                            globalScriptDialog.txtDevice.Text = m_sCondition;
                        }
                        else
                        {
                            globalScriptDialog.ipspinbtnTimer.Value = 1000;
                            globalScriptDialog.chkWriteOnlyChanged.Enabled = true;
                        }
                    }
                    // A period of 0 forces the write-only-changed box on.
                    if (globalScriptDialog.ipspinbtnTimer.Value == 0)
                    {
                        globalScriptDialog.chkWriteOnlyChanged.Checked = true;
                    }
                }
                else if (!int.TryParse(m_sCondition, out iTemp))
                {
                    if (string.IsNullOrEmpty(m_sCondition))
                    {
                        globalScriptDialog.txtDevice.Text = string.Empty;
                    }
                    else
                    {
                        globalScriptDialog.txtDevice.Text = m_sCondition;
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// This event is fired on button ok is clicked.
        /// </summary>
        /// <param name="sender">sender whose instance called this event</param>
        /// <param name="e">Event argument object</param>
        public void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A slot with no stored script that is left unchecked skips every check, is marked
                // unchecked and closes.
                if (projectScriptCDC.ScriptID != 0 || this.globalScriptDialog.chkBoxUseGlobalScript.Checked == true)
                {
                    // The checks short-circuit in this order. ValidateTriggerCondition stores the
                    // clone that ValidateReadWriteDeviceCount and RegisterTriggerCondtn then use,
                    // and any failure keeps the dialog open.
                    if (Validate())
                    {

                        if (ValidateTriggerCondition(projectScriptCDC.TriggerConditionCDC))
                        {
                            if (ValidateReadWriteDeviceCount())
                            {
                            RegisterTriggerCondtn();
                            if (this.globalScriptDialog.chkBoxUseGlobalScript.Checked == true)
                            {
                                // Every script's IsUsed is set to the used-status string, and then
                                // the chosen script's IsUsed is set to the dialog title string.
                                foreach (int key in WNVManager.Default.ScriptListWNV.Keys)
                                {
                                    WNVManager.Default.ScriptListWNV[key].IsUsed = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_USED_STATUS_50");
                                }
                                WNVManager.Default.ScriptListWNV[this.globalScriptDialog.intInputScriptId.Value].IsUsed = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50");
                            }
                            this.globalScriptDialog.DialogResult = DialogResult.OK;
                            this.globalScriptDialog.Close();
                        }
                    }
                            }                        
                }
                else 
                {
                    this.projectScriptCDC.CheckUseProjectScript = eCheckState.E_UNCHECKED;
                    this.globalScriptDialog.DialogResult = DialogResult.OK;
                    this.globalScriptDialog.Close();
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the dialog stays open, because DialogResult has not
                // been set.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

		/// <summary>
		/// Set Trigger condition device
		/// </summary>
		/// 
		private void SetTriggerConditionData()
		{
			// This runs inside ValidateReadWriteDeviceCount, so the script ID and checkbox state
			// are written into projectScriptCDC even when the device count check fails afterwards.
			this.globalScriptDialog.txtDevice.Text = objTriggerConditionSettingCDC.InputCondition;
			this.projectScriptCDC.ScriptID = (ulong)globalScriptDialog.intInputScriptId.Value;
			this.projectScriptCDC.CheckUseProjectScript = this.globalScriptDialog.chkBoxUseGlobalScript.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
			// This branch reads the trigger type that ValidateTriggerCondition has just written
			// onto the CDC.
			if (projectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType == eTriggerType.Period)
			{
                m_sCondition = this.globalScriptDialog.ipspinbtnTimer.Text;
			}
			else
			{
                // For an edge trigger, brackets are removed from the condition and a symbol is
                // added for the device when one is needed.
                m_sCondition = objTriggerConditionSettingCDC.InputCondition;
                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.DeleteBracketsFromTriggerCondition(ref m_sCondition);
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(m_sCondition);
            }
			objTriggerConditionSettingCDC.OnlyWriteChanged = globalScriptDialog.chkWriteOnlyChanged.Checked;
		}

        void IntegerInputScriptID_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // An emptied ID box is reset to 1, the lowest allowed ID.
                if (string.IsNullOrEmpty(globalScriptDialog.intInputScriptId.Text))
                {
                    globalScriptDialog.intInputScriptId.Value = 1;
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        #endregion
        /// <summary>
        /// Check if user is exceeding read write count
        /// 256 is the total read device count
        /// 64 is the total write device count
        /// </summary>
        /// <returns></returns>
        private bool ValidateReadWriteDeviceCount()
        {
            // SetTriggerConditionData has to run before counting, and it needs the clone from
            // ValidateTriggerCondition.
            SetTriggerConditionData();
            int i = 0;

            List<Script> listScript = new List<Script>();
            List<DEVICE_STRUCT> readCountDevice = new List<DEVICE_STRUCT>();
            List<DEVICE_STRUCT> writeCountDevice = new List<DEVICE_STRUCT>();

           // Selected rows are skipped, because the script picked in this dialog is added
           // separately below. A row counts when its second column shows the enable string, and
           // its third column holds the script ID.
           for (i = 0; i < 16; i++)
            {
                if (settingList.Items[i].Selected == false)
                {
                    try
                    {
                        // A row whose ID does not parse is ignored through the empty catch. A
                        // script used by several rows is added once.
                        if (settingList.Items[i].SubItems[1].Text == XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50"))
                        {
                            int iScriptId = Convert.ToInt32(settingList.Items[i].SubItems[2].Text);
                            IScript script;
                            if (WNVManager.Default.ScriptListWNV.TryGetValue(iScriptId, out script))
                            {
                                Script currentScript = script as Script;
                                if (!listScript.Contains(currentScript))
                                {
                                    listScript.Add(currentScript);

                                }

                            }
                        }
                    }
                    catch
                    {
                    }
                }

                
            }
           // This adds the script picked in this dialog unless another enabled row already uses
           // it. An unregistered ID adds nothing. When the checkbox is checked,
           // Validate has already rejected an unregistered ID.
           IScript selectedScript;
           if (!listScript.Exists(r=> r.ScriptId == globalScriptDialog.intInputScriptId.Value)
               && WNVManager.Default.ScriptListWNV.TryGetValue(globalScriptDialog.intInputScriptId.Value, out selectedScript))
           {
                          
               Script newScript = selectedScript as Script;
               listScript.Add(newScript);
           }

          AddReadWriteDevicesInDeviceList(listScript, readCountDevice, writeCountDevice);
          // The limits are 256 distinct read devices and 64 distinct write devices across all
          // gathered scripts, so 257 distinct read devices fail the check.
          if (readCountDevice.Count > 256|| writeCountDevice.Count > 64)
            {

                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_OVERCOUNT_MESSAGE"), XMLResourceManager.Default.GetMLString("WNV_ERROR_MESSAGE_TITLE_GLOBAL_SCRIPT_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// This method adds the trigger condition device to the read device list.
        /// </summary>
        /// <param name="readCountDevice"></param>
        /// <param name="objProjectScriptCDC"></param>
        public static void AddTriggerConditionDevicesInReadDeviceTable(List<DEVICE_STRUCT> readCountDevice ,ProjectScriptCDC objProjectScriptCDC)
        {
            // Only a checked slot with an edge trigger adds anything. The first operand's device
            // ID has its brackets removed, and an empty ID adds nothing.
            TriggerConditionSettingCDC triggerCondition = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(objProjectScriptCDC.TriggerConditionCDC);
            if (objProjectScriptCDC.CheckUseProjectScript == eCheckState.E_CHECKED)
            {
                DEVICE_STRUCT deviceTriggerCondiiton = new DEVICE_STRUCT(true);
                if (objProjectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType == eTriggerType.E_FALLING_EDGE || objProjectScriptCDC.TriggerConditionCDC.InputSelectedTriggerType == eTriggerType.E_RISING_EDGE)
                {
                    string triggerConditionCondition = triggerCondition.arrInputOperands[0].strDeviceID;
                    WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.DeleteBracketsFromTriggerCondition(ref triggerConditionCondition);

                    bool boolFound = false;
                    if(!string.IsNullOrEmpty(triggerConditionCondition))
                    {
                    WindOINV3.Serialization.SerializationManager.Default.GetDeviceInfo(triggerConditionCondition, ref deviceTriggerCondiiton);

                    bool boolIsArrayElement;
                    string strArrayIndex;
                    DeviceProperty deviceProperty = null;
                    // A bit property is tested with IsHostWordDevice and a word property with
                    // IsHostBitDevice. Only when that test is true is the device added, with Bit
                    // set to 255 for a bit property and 0 otherwise.
                    deviceProperty = NV3HelperFunctions.FindDevProperty(deviceTriggerCondiiton.DeviceID, deviceTriggerCondiiton.PortNo, out boolIsArrayElement, out strArrayIndex);
                    if (deviceProperty != null)
                        {
                    boolFound = (deviceProperty.IsBit ? NV3HelperFunctions.IsHostWordDevice(deviceTriggerCondiiton.DeviceID)
                        : NV3HelperFunctions.IsHostBitDevice(deviceTriggerCondiiton.DeviceID));
                        }
                    if (boolFound)
                    {
                        deviceTriggerCondiiton.Bit = (byte)(deviceProperty.IsBit ? 255 : 0);
                        // The device is added only if List.Contains does not already find it, so
                        // repeated calls do not count it twice.
                        if (!readCountDevice.Contains(deviceTriggerCondiiton))
                        {

                            readCountDevice.Add(deviceTriggerCondiiton);
                        }
                    }
                }
            }
            }
        }

        /// <summary>
        /// Both tables collect distinct entries, as judged by List.Contains. Scripts reading {A, B}
        /// and {B, C} therefore give three read devices, not four.
        /// </summary>
        public static void AddReadWriteDevicesInDeviceList(List<Script> listScript, List<DEVICE_STRUCT> readCountDevice, List<DEVICE_STRUCT> writeCountDevice)
        {
            foreach (Script script in listScript)
            {

                foreach (DEVICE_STRUCT deviceRead in script.ReadTableCount)
                {
                    if (!readCountDevice.Contains(deviceRead))
                    {
                        readCountDevice.Add(deviceRead);
                    }
                }

                foreach (DEVICE_STRUCT deviceWrite in script.WriteTableCount)
                {
                    if (!writeCountDevice.Contains(deviceWrite))
                    {
                        writeCountDevice.Add(deviceWrite);
                    }
                }
            }
        }
    }


}
