using WindLDR.Globals;
using System.Windows.Forms;
using System;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using WindOINV3.CDC;
using WindOINV3.Serialization;
using WindOINV3.ConfigurationManager;
using WindOINV3.Windows;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    public class DataStorageAreaManagementDlgHandler
    {
        #region Data members
        /// <summary>
        /// Dialog reference.
        /// </summary>
        public WindOINV3.DialogManager.DataStorageAreaManagementDialog m_dataStorageAreaManagementDlg;

        /// <summary>
        /// CDC of the project the user is currently working on.
        /// </summary>
        private ProjectCDC m_ProjectCDC;

        /// <summary>
        /// Maximum limit of AlarmLog.
        /// </summary>
        private int MaxLimitAlarmLog;

        /// <summary>
        /// Maximum limit of OperationLog.
        /// </summary>
        private int MaxLimitOperationLog;

        /// <summary>
        /// Maximum limit of DataLog.
        /// </summary>
        private int MaxLimitDataLog;

        /// <summary>
        /// Maximum limit of KeepRegister.
        /// </summary>
        private int MaxLimitLKR;

        /// <summary>
        /// Maximum limit of KeepRelay.
        /// </summary>
        private int MaxLimitLK;

        /// <summary>
        /// Remaining memory of free space.
        /// </summary>
        private int m_RemainingFreeSpace;

        /// <summary>
        /// Set while the Default button assigns the defaults, so UpdateValues waits for all five.
        /// </summary>
        private bool m_isSettingDefaults;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize an instance of DataStorageAreaManagementDlgHandler.
        /// </summary>
        public DataStorageAreaManagementDlgHandler(ProjectCDC projectCDC, bool commit)
        {
            // With commit set, the dialog edits a copy, and the manager's project is replaced only
            // when OK is pressed. Otherwise the caller's object is edited in place.
            this.commit = commit;
            if(commit)
                m_ProjectCDC = new ProjectCDC(projectCDC);
            else
                m_ProjectCDC = projectCDC;

            // Init ends in ShowDialog, so this constructor does not return until the dialog has
            // closed.
            Init();
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            // Create Instance
            DialogFactory.Default.DialogType = WNVOI3Dialogs.DataStorageAreaManagementDialog;
            m_dataStorageAreaManagementDlg = (DataStorageAreaManagementDialog)DialogFactory.Default.CreateDialog();

            MultiLanguage.Default.UpdateStrings(m_dataStorageAreaManagementDlg);

            // Subscribe events
            SubscribeEvents();

            // Handlers are already attached at this point, so assigning the values below may raise
            // ValueChanged and run UpdateValues during setup.
            InitializeControls();

            // Show Dialog.
            m_dataStorageAreaManagementDlg.ShowDialog();
        }

        /// <summary>
        /// Initializes necessary controls in dialog.
        /// </summary>
        private void InitializeControls()
        {
            // Minimums are set before the values so the stored values are checked against the
            // right lower bounds.
            m_dataStorageAreaManagementDlg.intInputAL.MinValue = DataStorageAreaManagementValues.Instance.MinLimitAlarmLog;
            m_dataStorageAreaManagementDlg.intInputOl.MinValue = DataStorageAreaManagementValues.Instance.MinLimitOperationLog;
            m_dataStorageAreaManagementDlg.intInputDL.MinValue = DataStorageAreaManagementValues.Instance.MinLimitDataLog;
            m_dataStorageAreaManagementDlg.intInputLKR.MinValue = DataStorageAreaManagementValues.Instance.MinLimitLKR;
            m_dataStorageAreaManagementDlg.intInputLK.MinValue = DataStorageAreaManagementValues.Instance.MinLimitLK;

            m_dataStorageAreaManagementDlg.intInputAL.Value = m_ProjectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity;
            m_dataStorageAreaManagementDlg.intInputOl.Value = m_ProjectCDC.ProjectSettingCDC.OperationLog;
            m_dataStorageAreaManagementDlg.intInputDL.Value = m_ProjectCDC.ProjectSettingCDC.LoggingSettingPerDevice;
            m_dataStorageAreaManagementDlg.intInputLKR.Value = m_ProjectCDC.ProjectSettingCDC.MaxLKRAddress;
            m_dataStorageAreaManagementDlg.intInputLK.Value = m_ProjectCDC.ProjectSettingCDC.MaxLKAddress;

            // Free space is computed first because each maximum is derived from it.
            ComputeRemainingMemory();
            ComputeMaxLimitAlarmLog();
            ComputeMaxLimitOperationLog();
            ComputeMaxLimitDataLog();
            ComputeMaxLimitLKR();
            ComputeMaxLimitLK();

            // Maximums are applied only after all five values are loaded, since each limit depends
            // on every other area's size.
            m_dataStorageAreaManagementDlg.intInputAL.MaxValue = MaxLimitAlarmLog;
            m_dataStorageAreaManagementDlg.intInputOl.MaxValue = MaxLimitOperationLog;
            m_dataStorageAreaManagementDlg.intInputDL.MaxValue = MaxLimitDataLog;
            m_dataStorageAreaManagementDlg.intInputLKR.MaxValue = MaxLimitLKR;
            m_dataStorageAreaManagementDlg.intInputLK.MaxValue = MaxLimitLK;

            m_dataStorageAreaManagementDlg.lblMinMaxAL.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputAL.MinValue, MaxLimitAlarmLog);
            m_dataStorageAreaManagementDlg.lblMinMaxOl.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputOl.MinValue, MaxLimitOperationLog);
            m_dataStorageAreaManagementDlg.lblMinMaxDL.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputDL.MinValue, MaxLimitDataLog);
            m_dataStorageAreaManagementDlg.lblMinMaxLKR.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputLKR.MinValue, MaxLimitLKR);
            m_dataStorageAreaManagementDlg.lblMinMaxLK.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputLK.MinValue, MaxLimitLK);

            m_dataStorageAreaManagementDlg.txtFreeSpace.Text = m_RemainingFreeSpace.ToString();
        }

        /// <summary>
        /// Subscribes all the events needed in the Data Storage Area Management dialog.
        /// </summary>
        private void SubscribeEvents()
        {
            m_dataStorageAreaManagementDlg.btnOK.Click += new EventHandler(btnOK_Click);
            m_dataStorageAreaManagementDlg.btnDefault.Click += new EventHandler(btnDefault_Click);
            m_dataStorageAreaManagementDlg.btnCancel.Click += new EventHandler(btnCancel_Click);

            m_dataStorageAreaManagementDlg.intInputAL.ValueChanged += new EventHandler(intInputAL_ValueChanged);
            m_dataStorageAreaManagementDlg.intInputOl.ValueChanged += new EventHandler(intInputOl_ValueChanged);
            m_dataStorageAreaManagementDlg.intInputDL.ValueChanged += new EventHandler(intInputDL_ValueChanged);
            m_dataStorageAreaManagementDlg.intInputLKR.ValueChanged += new EventHandler(intInputKeepReg_ValueChanged);
            m_dataStorageAreaManagementDlg.intInputLK.ValueChanged += new EventHandler(intInputKeepRelay_ValueChanged);

            m_dataStorageAreaManagementDlg.intInputAL.Click += new EventHandler(Mouse_Click);
            m_dataStorageAreaManagementDlg.intInputOl.Click += new EventHandler(Mouse_Click);
            m_dataStorageAreaManagementDlg.intInputDL.Click += new EventHandler(Mouse_Click);
            m_dataStorageAreaManagementDlg.intInputLKR.Click += new EventHandler(Mouse_Click);
            m_dataStorageAreaManagementDlg.intInputLK.Click += new EventHandler(Mouse_Click);
        }

        /// <summary>
        /// allows a form to select and to focus active IntegerInput.
        /// </summary>
        private void Mouse_Click(object sender, EventArgs e)
        {
            // Focusing the form first and then the input moves focus onto the clicked input.
            DevComponents.Editors.IntegerInput numericInput = sender as DevComponents.Editors.IntegerInput;
            m_dataStorageAreaManagementDlg.Focus();
            numericInput.Focus();
        }

        /// <summary>
        /// Contains the code to be executed when the intInputLK value changes.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void intInputKeepRelay_ValueChanged(object sender, EventArgs e)
        {
            UpdateValues(m_dataStorageAreaManagementDlg.intInputLK.Name);
        }

        /// <summary>
        /// Contains the code to be executed when the intInputLKR value changes.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void intInputKeepReg_ValueChanged(object sender, EventArgs e)
        {
            UpdateValues(m_dataStorageAreaManagementDlg.intInputLKR.Name);
        }

        /// <summary>
        /// Contains the code to be executed when the intInputDL value changes.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void intInputDL_ValueChanged(object sender, EventArgs e)
        {
            UpdateValues(m_dataStorageAreaManagementDlg.intInputDL.Name);
        }

        /// <summary>
        /// Contains the code to be executed when the intInputOl value changes.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void intInputOl_ValueChanged(object sender, EventArgs e)
        {
            UpdateValues(m_dataStorageAreaManagementDlg.intInputOl.Name);
        }

        /// <summary>
        /// Contains the code to be executed when the intInputAL value changes.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void intInputAL_ValueChanged(object sender, EventArgs e)
        {
            UpdateValues(m_dataStorageAreaManagementDlg.intInputAL.Name);
        }

        /// <summary>
        /// Updates the values in all of the controls.
        /// </summary>
        private void UpdateValues(string integerInputName)
        {
            if (m_isSettingDefaults)
                return;
            // Free space must be current before any limit is computed, because every limit is
            // derived from it.
            ComputeRemainingMemory();

            // The edited control's own limit is left alone. Free space plus its own bytes equals
            // the total minus the other areas, and that does not change while only this control
            // changes. An empty name forces every limit to be recomputed.
            if (integerInputName != m_dataStorageAreaManagementDlg.intInputAL.Name || integerInputName == string.Empty)
            {
                ComputeMaxLimitAlarmLog();
                m_dataStorageAreaManagementDlg.intInputAL.MaxValue = MaxLimitAlarmLog;
                m_dataStorageAreaManagementDlg.lblMinMaxAL.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputAL.MinValue, MaxLimitAlarmLog);
            }
            if (integerInputName != m_dataStorageAreaManagementDlg.intInputOl.Name || integerInputName == string.Empty)
            {
                ComputeMaxLimitOperationLog();
                m_dataStorageAreaManagementDlg.intInputOl.MaxValue = MaxLimitOperationLog;
                m_dataStorageAreaManagementDlg.lblMinMaxOl.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputOl.MinValue, MaxLimitOperationLog);
            }
            if (integerInputName != m_dataStorageAreaManagementDlg.intInputDL.Name || integerInputName == string.Empty)
            {
                ComputeMaxLimitDataLog();
                m_dataStorageAreaManagementDlg.intInputDL.MaxValue = MaxLimitDataLog;
                m_dataStorageAreaManagementDlg.lblMinMaxDL.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputDL.MinValue, MaxLimitDataLog);
            }
            if (integerInputName != m_dataStorageAreaManagementDlg.intInputLKR.Name || integerInputName == string.Empty)
            {
                ComputeMaxLimitLKR();
                m_dataStorageAreaManagementDlg.intInputLKR.MaxValue = MaxLimitLKR;
                m_dataStorageAreaManagementDlg.lblMinMaxLKR.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputLKR.MinValue, MaxLimitLKR);
            }
            if (integerInputName != m_dataStorageAreaManagementDlg.intInputLK.Name || integerInputName == string.Empty)
            {
                ComputeMaxLimitLK();
                m_dataStorageAreaManagementDlg.intInputLK.MaxValue = MaxLimitLK;
                m_dataStorageAreaManagementDlg.lblMinMaxLK.Text = string.Format("({0}-{1})", m_dataStorageAreaManagementDlg.intInputLK.MinValue, MaxLimitLK);
            }

            m_dataStorageAreaManagementDlg.txtFreeSpace.Text = m_RemainingFreeSpace.ToString();
        }

        /// <summary>
        /// Computes for the maximum value of AlarMLog.
        /// </summary>
        private void ComputeMaxLimitAlarmLog()
        {
            // Adds this log's own current bytes back to the free space, so the limit is the most
            // this log could take if it were given everything not held by the other areas.
            // Example: 1000 bytes free plus 2000 held by the alarm log gives 3000 / 20 = 150. The
            // result is capped at the configured maximum.
            int alarmLogScaleSize = (m_RemainingFreeSpace + CDC.Helper.ComputeAlarmLogBytes(m_dataStorageAreaManagementDlg.intInputAL.Value)) / 20;
            if (alarmLogScaleSize > DataStorageAreaManagementValues.Instance.MaxLimitAlarmLog)
                MaxLimitAlarmLog = DataStorageAreaManagementValues.Instance.MaxLimitAlarmLog;
            else
                MaxLimitAlarmLog = alarmLogScaleSize;
        }

        /// <summary>
        /// Computes for the maximum value of OperationLog.
        /// </summary>
        private void ComputeMaxLimitOperationLog()
        {
            // Same rule as the alarm log with a divisor of 28. Example: 500 bytes free plus 2300
            // held by the operation log gives 2800 / 28 = 100, capped at the configured maximum.
            int operationLogScaleSize = (m_RemainingFreeSpace + CDC.Helper.ComputeOperationLogBytes(m_dataStorageAreaManagementDlg.intInputOl.Value)) / 28;
            if (operationLogScaleSize > DataStorageAreaManagementValues.Instance.MaxLimitOperationLog)
                MaxLimitOperationLog = DataStorageAreaManagementValues.Instance.MaxLimitOperationLog;
            else
                MaxLimitOperationLog = operationLogScaleSize;
        }

        /// <summary>
        /// Computes for the maximum value of DataLog.
        /// </summary>
        private void ComputeMaxLimitDataLog()
        {
            int UnitLogDataSize = CDC.Helper.CalculateUnitDataLogSize(m_ProjectCDC.ChannelDataSettingCDC);

            // The unit size depends on the channel data settings and can be zero. In that case the
            // configured maximum is used, which also avoids a division by zero below.
            if (UnitLogDataSize == 0)
            {
                MaxLimitDataLog = DataStorageAreaManagementValues.Instance.MaxLimitDataLog;
                return;
            }

            // Free space plus this log's own bytes, divided by the size of one unit from the
            // channel settings. Integer division rounds down, so the limit never exceeds the
            // available bytes.
            MaxLimitDataLog = (m_RemainingFreeSpace + CDC.Helper.ComputeDataLogBytes(m_dataStorageAreaManagementDlg.intInputDL.Value, m_ProjectCDC.ChannelDataSettingCDC)) / UnitLogDataSize;

            if (MaxLimitDataLog > DataStorageAreaManagementValues.Instance.MaxLimitDataLog)
                MaxLimitDataLog = DataStorageAreaManagementValues.Instance.MaxLimitDataLog;
        }

        /// <summary>
        /// Computes for the maximum value of KeepRegister.
        /// </summary>
        private void ComputeMaxLimitLKR()
        {
            // Two bytes per keep register. Example: 300 bytes free plus 100 held gives 400 / 2 =
            // 200, capped at the configured maximum.
            int KeeperSizeComputation = (m_RemainingFreeSpace + CDC.Helper.ComputeLKRBytes(m_dataStorageAreaManagementDlg.intInputLKR.Value)) / 2;
            if (KeeperSizeComputation > DataStorageAreaManagementValues.Instance.MaxLimitLKR)
                MaxLimitLKR = DataStorageAreaManagementValues.Instance.MaxLimitLKR;
            else
                MaxLimitLKR = KeeperSizeComputation;
        }
        
        /// <summary>
        /// Computes for the maximum value of KeepRelay.
        /// </summary>
        private void ComputeMaxLimitLK()
        {
            // Bytes are first turned into two-byte words, and each word holds 16 relays. Example:
            // 100 available bytes make 50 words, which is 800 relays. Halving first drops an odd
            // trailing byte.
            int KeeperSizeComputation = ((m_RemainingFreeSpace + CDC.Helper.ComputeLKBytes(m_dataStorageAreaManagementDlg.intInputLK.Value)) / 2) * 16;
            if (KeeperSizeComputation > DataStorageAreaManagementValues.Instance.MaxLimitLK)
                MaxLimitLK = DataStorageAreaManagementValues.Instance.MaxLimitLK;
            else
                MaxLimitLK = KeeperSizeComputation;
        }

        /// <summary>
        /// Computes for the remaining memory of every free space.
        /// </summary>
        private void ComputeRemainingMemory()
        {
            m_RemainingFreeSpace = DataStorageAreaManagementValues.Instance.TotalMemorySize 
                                    - CDC.Helper.ComputeAlarmLogBytes(m_dataStorageAreaManagementDlg.intInputAL.Value) 
                                    - CDC.Helper.ComputeDataLogBytes(m_dataStorageAreaManagementDlg.intInputDL.Value, m_ProjectCDC.ChannelDataSettingCDC) 
                                    - CDC.Helper.ComputeOperationLogBytes(m_dataStorageAreaManagementDlg.intInputOl.Value) 
                                    - CDC.Helper.ComputeLKRBytes(m_dataStorageAreaManagementDlg.intInputLKR.Value) 
                                    - CDC.Helper.ComputeLKBytes(m_dataStorageAreaManagementDlg.intInputLK.Value);
        }

        /// <summary>
        /// Contains the code to be executed when the ButtonDefault is clicked.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Each maximum is opened to its configured limit just before its default is assigned,
            // and UpdateValues waits until all five are set, so no default is clamped by limits
            // derived from the other areas' old sizes. The call with an empty name then
            // recomputes every limit from the full set of defaults.
            m_isSettingDefaults = true;
            m_dataStorageAreaManagementDlg.intInputAL.MaxValue = DataStorageAreaManagementValues.Instance.MaxLimitAlarmLog;
            m_dataStorageAreaManagementDlg.intInputAL.Value = DataStorageAreaManagementValues.Instance.DefaultValueAlarmLog;
            m_dataStorageAreaManagementDlg.intInputOl.MaxValue = DataStorageAreaManagementValues.Instance.MaxLimitOperationLog;
            m_dataStorageAreaManagementDlg.intInputOl.Value = DataStorageAreaManagementValues.Instance.DefaultValueOperationLog;
            m_dataStorageAreaManagementDlg.intInputDL.MaxValue = DataStorageAreaManagementValues.Instance.MaxLimitDataLog;
            m_dataStorageAreaManagementDlg.intInputDL.Value = DataStorageAreaManagementValues.Instance.DefaultValueDataLog;
            m_dataStorageAreaManagementDlg.intInputLKR.MaxValue = DataStorageAreaManagementValues.Instance.MaxLimitLKR;
            m_dataStorageAreaManagementDlg.intInputLKR.Value = DataStorageAreaManagementValues.Instance.DefaultValueLKR;
            m_dataStorageAreaManagementDlg.intInputLK.MaxValue = DataStorageAreaManagementValues.Instance.MaxLimitLK;
            m_dataStorageAreaManagementDlg.intInputLK.Value = DataStorageAreaManagementValues.Instance.DefaultValueLK;
            m_isSettingDefaults = false;

            UpdateValues(string.Empty);
        }

        /// <summary>
        /// Contains the code to be executed when the ButtonOK is clicked.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string errorMessage = string.Empty;

                // Nothing is saved if an address already in use would fall outside the new limits.
                if (!ValidateInvalidLKRDevicesInProject(ref errorMessage))
                {
                    MessageBox.Show(errorMessage, m_dataStorageAreaManagementDlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            
                // Save values to this project CDC
                this.m_ProjectCDC.ChannelDataSettingCDC.StoredLogDataForAlarm = (short)m_dataStorageAreaManagementDlg.intInputAL.Value;
                this.m_ProjectCDC.AlarmLogSettingsCDC.StoredLogDataCapacity = (short)m_dataStorageAreaManagementDlg.intInputAL.Value;
                this.m_ProjectCDC.ProjectSettingCDC.OperationLog = (short)m_dataStorageAreaManagementDlg.intInputOl.Value;
                this.m_ProjectCDC.ProjectSettingCDC.LoggingSettingPerDevice = (short)m_dataStorageAreaManagementDlg.intInputDL.Value;
                // The new limits go to both the project settings and the serialization manager, so
                // later serialization uses the same values.
                this.m_ProjectCDC.ProjectSettingCDC.MaxLKRAddress = SerializationManager.Default.MaxLKRAddress = (short)m_dataStorageAreaManagementDlg.intInputLKR.Value;
                this.m_ProjectCDC.ProjectSettingCDC.MaxLKAddress = SerializationManager.Default.MaxLKAddress = (short)m_dataStorageAreaManagementDlg.intInputLK.Value;

                // The copy replaces the manager's project only on this path. Without commit, the
                // caller's object already holds these values.
                if(commit)
                {
                    //To overwrite with the newly modified CDC.
                    WNVManager.Default.projectCDC = m_ProjectCDC;
                }

                // Runs after the project has been replaced, so cross references and the tag
                // comment editor are rebuilt against the new limits.
                WNVManager.Default.CreateCrossReferenceInformation();
                NV3HelperFunctions.ReInitializeTagCommentEditor(WNVManager.Default.TemporaryFolderPath, NV3ProgramFiles.Default.programFilesForAll, WNVManager.Default.projectSettingCDC.MaxLKRAddress, WNVManager.Default.projectSettingCDC.MaxLKAddress);

                WNVManager.Default.projectSettingCDC.IsModified = true;

                m_dataStorageAreaManagementDlg.DialogResult = DialogResult.OK;

                // The library is reloaded after the dialog closes, so it picks up the values just
                // saved.
                m_dataStorageAreaManagementDlg.Close();

                // Reload the current custom library so it uses the values just saved
                PartLibraryManager.Default.ReLoadCurrentCustomLibrary();
            }
            catch (Exception ex)
            {
                // Errors are logged as warnings and the dialog stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// check KEEPRELAY and KEEPREGISTER devices documented in the screen
        /// </summary>
        private bool ValidateInvalidLKRDevicesInProject(ref string errorMessage)
        {
            bool isValid = true;
            
            // Refreshes the cross-reference data so the highest used addresses compared below
            // reflect the project as it is now.
            WNVManager.Default.GetNVCrossReferenceData();

            // The new limit must be strictly greater than the highest address already used in the
            // project. Example: if address 49 is in use, the value must be at least 50. Only the
            // first failure is reported, and keep registers are checked before keep relays.
            if(WNVManager.MaxLKRDeviceAddress >= m_dataStorageAreaManagementDlg.intInputLKR.Value)
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_INVALID_LKR_DEVICE_ADDRESS_50");
                m_dataStorageAreaManagementDlg.intInputLKR.Focus();
                isValid = false;
            }
            else if(WNVManager.MaxLKDeviceAddress >= m_dataStorageAreaManagementDlg.intInputLK.Value)
            {
                errorMessage = XMLResourceManager.Default.GetMLString("WNV_INVALID_LK_DEVICE_ADDRESS_50");
                m_dataStorageAreaManagementDlg.intInputLK.Focus();
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Contains the code to be executed when the ButtonCancel is clicked.
        /// </summary>
        /// <param name="sender">Instance of the sender.</param>
        /// <param name="e">Holds the event arguments.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close Dialog.
            m_dataStorageAreaManagementDlg.Close();
        }

        /// <summary>
        /// indicates whether to commit the changes in the CDC or not.
        /// </summary>
        private bool commit;
        #endregion
    }
}
