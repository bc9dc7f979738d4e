/*
 * Runs a modal dialog that edits recipe settings, either for one block and channel or for several
 * selected channels at once, and writes the results back into a shared RecipeDataSettingCDC. The
 * constructor calls Init, which creates the dialog, attaches every handler, fills the controls
 * from the CDC and then blocks in ShowDialog, so all later work happens inside event handlers. In
 * single mode the grid, recipeDataArr and recipeDataArrForDataTypeChange are kept in step while
 * values are edited, imported, re-typed or switched between decimal and hexadecimal. btnOK_Click
 * validates through ErrorCheck or ErrorCheckForMultiSelectin and only then copies control values
 * into the CDC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common.Factory;
using WindOINV3.Common;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Global;
using System.IO;
using WindOINV3.Common.MultiOIType;
using DevComponents.DotNetBar.Controls;
using WindOINV4.TagManager;
namespace WindOINV3.DialogEventHandlers
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// Contains implementation for ReceipeIndividualSettingsDialog
    /// </summary>
    public class ReceipeIndividualSettingsDlgHandler
    {
        #region

        /// <summary>
        /// Receipe Recipe Setting Dialoge
        /// </summary>
        public ReceipeIndividualSettingsDialog ReceipeIndividualSettingsDialog;
        #endregion

        #region Private Data Members

        /// <summary>
        /// Receipe Setting
        /// </summary>
        private RecipeDataSettingCDC
        RecipeDataSettingCDC;


        /// <summary>
        /// for set the selected device
        /// </summary>
        private string deviceName = string.Empty;

        /// <summary>
        /// Holds the value of the datavype
        /// </summary>
        private string value = string.Empty;
        /// <summary>
        /// For Current Block no
        /// </summary>
        private int CurrentBlockNo;
        /// <summary>
        /// For Current CHannel No
        /// </summary>
        private int CurrentChannelNo;
        /// <summary>
        /// For Datatype
        /// </summary>
        private string sDefaultDatatype;
        /// <summary>
        /// Holds the row number of the current recipe
        /// </summary>
        private string rowdata = string.Empty;
        /// <summary>
        /// for check Access To
        /// </summary>
        private eAccessTo accessType = eAccessTo.None;
        /// <summary>
        /// for check Enable or Disable
        /// </summary>
        private eEnableStatus enableType = eEnableStatus.None;
        /// <summary>
        /// for Top device setting
        /// </summary>
        private string topDevice = string.Empty;
        /// <summary>
        /// for read trigger device setting
        /// </summary>
        private string readDevice = string.Empty;
        /// <summary>
        /// for write trigger device setting
        /// </summary>
        private string writeDevice = string.Empty;
        /// <summary>
        /// for set the maximum lenght of the device in grid
        /// </summary>
        private int maxValLenght;
        /// <summary>
        /// for set the type of the trigger setting 
        /// </summary>
        private eReadWriteProperty triggerType;
        /// <summary>
        /// for set  the input field for individual setting
        /// </summary>
        private TextBoxX textBoxObj = new WNVTextBoxControl();

        /// <summary>
        /// for save the data which selected in data type combobox
        /// </summary>
        private List<string> strArray;

        /// <summary>
        /// Holds the word device addresses shown in the grid's second column, one per data row. It
        /// is rebuilt from txtTopDevice whenever the top device, the row count or the data type
        /// changes. InitializeListOfDeviceAddress fills it only while it is empty, so a list
        /// already built by a handler for the current settings is kept. InitDataTab stops adding
        /// rows when the list is empty.
        /// </summary>
        private List<string> listOfDeviceAddress = new List<string>();

        /// <summary>
        /// for check the MulitSelction
        /// </summary>
        private bool changeInMulti;
        /// <summary>
        /// for check the Enable And Disable is changed in MUltiselection
        /// </summary>
        private bool changeEnable;
        /// <summary>
        /// for check the device is change or not
        /// </summary>
        private bool checkdevice;

        /// <summary> 
        /// Holds the value of the datatype
        /// </summary>
        private string previousDataType;

        /// <summary>
        /// For RecipeData
        /// </summary>
		private List<string> recipeDataArr = new List<string>();
        /// <summary>
        /// for data conversion of decimal and hexa decimal
        /// </summary>
        private List<string> recipeDataArrForDataTypeChange = new List<string>();
        /// <summary>
        /// For set the recipe data in multiselection
        /// </summary>
        private List<List<string>> recipeDataArrForMultiSelected = new List<List<string>>();

        /// <summary>
        /// To know if the datatype has changed or not
        /// </summary>
        private bool isDecimalRadioButtonChecked;
        /// <summary>
        /// Holds the oldData
        /// </summary>
        private string oldData;

        #endregion

        /// <summary>
        /// Holds the CheckBox instance
        /// </summary>
		private CheckBoxX rdAccessToTmp = new CheckBoxX();

        /// <summary>
        /// Combobox Opened variable to know if combobox has been opened once
        /// </summary>
        private bool isOpenedFlag;
        #region constructor and Init()

        /// <summary>
        /// constructor for creation of ReceipeIndividualSettingsDialog
        /// </summary>
        /// <param name="objRecipeDataSettingCDC">Receipe Setting</param>
        /// <param name="currentChannelNo">currentChannelNo</param>
        public ReceipeIndividualSettingsDlgHandler(RecipeDataSettingCDC objRecipeDataSettingCDC, int currentChannelNo)
        {
            // Init only returns after the modal dialog has closed, so this catch covers the whole
            // editing session as well as setup. Any exception is logged through ErrorLogHandler
            // and not rethrown, so the constructor always returns normally to its caller.
            try
            {
                // The passed channel number is used by OnInitDialog to pick the channel whose data
                // is copied into recipeDataArr. Only after that copy does IntChannelTab replace
                // CurrentChannelNo with RecipeDataSettingCDC.CurrentChannelNo.
                CurrentChannelNo = currentChannelNo;
                // With a null argument RecipeDataSettingCDC stays unassigned. Init then still
                // creates and captions the dialog, but its first read of the CDC throws, and that
                // exception ends in the catch below without the dialog being shown.
                if (objRecipeDataSettingCDC != null)
                {
                    RecipeDataSettingCDC = objRecipeDataSettingCDC;
                }

                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }

        #endregion

        #region Init()
        /// <summary>
        /// For Init function to initilaize the all functionality 
        /// </summary>
        private void Init()
        {
            // The factory's DialogType is set first so that CreateDialog returns the dialog that
            // the next line casts to ReceipeIndividualSettingsDialog; setting it after the call
            // would leave the cast to depend on whatever type the shared factory held before.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ReceipeIndividualSettingsDialog;
            ReceipeIndividualSettingsDialog = (ReceipeIndividualSettingsDialog)DialogFactory.Default.CreateDialog();
            // Each caption is stored in a Tag as "TXT=" followed by the localized string;
            // UpdateStrings is called on the dialog only after the dialog's own tag and the tags
            // of all three tabs are set.
            ReceipeIndividualSettingsDialog.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTING_DIALOG_50");
            ReceipeIndividualSettingsDialog.tabBlock.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_RECEIPE_BLOCK_TAB_50");
            ReceipeIndividualSettingsDialog.tabChannel.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_RECEIPE_CHANNEL_TAB_50");
            ReceipeIndividualSettingsDialog.tabData.Tag = "TXT=" + XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATA_TAB_50");
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(ReceipeIndividualSettingsDialog);

            // Handlers are attached before any control is filled, so assigning Checked or
            // SelectedItem during setup already runs them. For example chkEnable.Checked = true in
            // IntChannelTab runs chkEnable_CheckedChanged, which calls InitDataTab. Where a
            // handler must not run during filling, the fill code detaches it around the assignment
            // and reattaches it afterwards.
            SubscribeEvents();
            // isMultiFlag selects the multi-channel mode, in which the combined values of
            // objRecipeSettingInfo are shown and the per-row data tab is hidden; otherwise one
            // channel's values are loaded. sDefaultDatatype is cleared so that, in multi mode,
            // chkEnable_CheckedChanged restores no data type until one has been picked in the
            // combo.
            if (RecipeDataSettingCDC.isMultiFlag)
            {
                this.sDefaultDatatype = string.Empty;
                InitMultiData();
            }
            else
            {
                OnInitDialog();
            }

            SetDeviceImeModeFromAutoChangeIME();
            // The monitoring period is shown in both modes from the same CDC property; it is not
            // read back anywhere in this handler.
            ReceipeIndividualSettingsDialog.txtMonitoringPeriod.Text = RecipeDataSettingCDC.MonitorPeriod.ToString();

            // IsLoading stays true for the whole time the dialog is open, because ShowDialog
            // blocks until the dialog closes; it is reset only after the user has pressed OK or
            // Cancel.
            ReceipeIndividualSettingsDialog.listViewSettings.IsLoading = true;

            ReceipeIndividualSettingsDialog.ShowDialog();

            ReceipeIndividualSettingsDialog.listViewSettings.IsLoading = false;
        }

        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // One ImeMode is read once and applied to the three device-address boxes. The file
            // name box is configured separately through SetFileTextBoxIMELength with 116. This
            // runs after the controls are filled in both modes.
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            CDC.Helper.SetFileTextBoxIMELength(ReceipeIndividualSettingsDialog.txtFileName, 116);
            this.ReceipeIndividualSettingsDialog.txtReadTrigger.ImeMode = imeMode;
            this.ReceipeIndividualSettingsDialog.txtWriteTrigger.ImeMode = imeMode;
            this.ReceipeIndividualSettingsDialog.txtTopDevice.ImeMode = imeMode;
        }

        #endregion

        #region OnInitDialog

        /// <summary>
        /// To OnInitDialog
        /// </summary>
        private void OnInitDialog()
        {
            // The grid cell editor starts hidden at zero size and is placed over a cell later by
            // listViewSettings.DisplayControl on double-click. Its name "txtData" is what
            // textBoxObj_Leave compares the sender against. It is created and added to the grid
            // only here, so only single mode has an editor.
            this.textBoxObj.Size = new Size(0, 0);
            this.textBoxObj.Location = new Point(0, 0);
            this.textBoxObj.AcceptsReturn = true;
            this.ReceipeIndividualSettingsDialog.listViewSettings.Controls.AddRange(new Control[] { this.textBoxObj });
            this.textBoxObj.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxObj.BackColor = Color.White;
            this.textBoxObj.BorderStyle = BorderStyle.None;
            this.textBoxObj.Hide();
            this.textBoxObj.Text = string.Empty;
            this.textBoxObj.Name = "txtData";
            // Copies are taken so edits stay local until btnOK_Click. recipeDataArr mirrors the
            // grid's display text, while recipeDataArrForDataTypeChange holds the values used for
            // data type conversion and for saving Float32 data. Block numbers are 1-based, hence
            // the -1, while the channel number indexes RecipeChannelArray directly.
            recipeDataArr = new List<string>(RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].RecipeDataArr);
            recipeDataArrForDataTypeChange = new List<string>(recipeDataArr);

            // rowdata feeds the default CSV file name "RCP" followed by the row number, used by
            // InitBlockTab, radioMemoryCard_CheckedChanged and SaveFile.
            this.rowdata = CDC.Helper.GetRowNumber(RecipeDataSettingCDC.CurrentBlockNo - 1, RecipeDataSettingCDC.CurrentChannelNo);

            // The channel tab is filled first because InitDataTab needs txtTopDevice, chkEnable,
            // the data type combo and ipNumberOfData already set. The block tab comes last, and
            // checking its access radio runs the memory card or internal memory handler.
            this.IntChannelTab();
            this.InitDataTab();
            this.InitBlockTab();
        }

        /// <summary>
        /// For Receipe Channel Setting if Receipe is added
        /// </summary>
        private void IntChannelTab()
        {
            // The default recipe name is "Recipe" followed by the row number. For an enabled
            // channel it is replaced by the stored name whenever the stored name or the top device
            // text is non-empty, so a stored empty name can replace the default when a top device
            // exists.
            string strRec = "Recipe";
            string rowno = CDC.Helper.GetRowNumber(RecipeDataSettingCDC.CurrentBlockNo - 1, RecipeDataSettingCDC.CurrentChannelNo);
            this.ReceipeIndividualSettingsDialog.grpEnableDisable.Visible = true;
            this.CurrentBlockNo = RecipeDataSettingCDC.CurrentBlockNo;
            this.CurrentChannelNo = RecipeDataSettingCDC.CurrentChannelNo;
            this.ReceipeIndividualSettingsDialog.txtBlockNo.Text = RecipeDataSettingCDC.CurrentBlockNo.ToString();
            this.ReceipeIndividualSettingsDialog.txtChannelNo.Text = this.CurrentChannelNo.ToString();
            this.ReceipeIndividualSettingsDialog.txtReceipeName.Text = strRec + rowno;
            WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(ReceipeIndividualSettingsDialog.txtTopDevice, RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].TargetTopDevice);
            // The list of data type strings must be present before SelectedItem is assigned,
            // because the combo can only select one of its listed items; GetDataType produces
            // exactly these strings.
            this.SetDataTypeValue();
            eDataType eDataType = RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DataType;
            this.previousDataType = GetDataType(eDataType);
            // Only SelectedIndexChanged is detached, so cmbDataType_SelectedIndexChanged does not
            // treat the initial selection as a user change and convert data. The
            // SelectedValueChanged subscription from SubscribeEvents stays active for this
            // assignment.
            this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndexChanged -= new EventHandler(cmbDataType_SelectedIndexChanged);
            this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem = this.previousDataType;
            this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
            // The stored count is converted with Convert.ToInt16; SetValueDataType caps the
            // control at 8192, which lies within the Int16 range, so a count saved from this
            // dialog converts without overflow.
            this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value = Convert.ToInt16(RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].NoofDevices);

            // Enabled channels tick chkEnable, which runs chkEnable_CheckedChanged and rebuilds
            // the grid. Disabled channels tick chkDisable and also grey out each channel-tab
            // control directly here.
            if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].EnableStatus == eEnableStatus.E_ENABLE)
            {
                this.ReceipeIndividualSettingsDialog.chkEnable.Checked = true;
                if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].RecipeName
                    != string.Empty || this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty)
                {
                    this.ReceipeIndividualSettingsDialog.txtReceipeName.Text = RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].RecipeName;
                }
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.chkDisable.Checked = true;

                this.ReceipeIndividualSettingsDialog.lblReceipeName.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblDataType.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblTopDevice.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblNumberOfData.Enabled = false;
                this.ReceipeIndividualSettingsDialog.txtReceipeName.Enabled = false;
                this.ReceipeIndividualSettingsDialog.cmbDataType.Enabled = false;
                this.ReceipeIndividualSettingsDialog.txtTopDevice.Enabled = false;
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.Enabled = false;
                this.ReceipeIndividualSettingsDialog.btnTopDevice.Enabled = false;
                this.ReceipeIndividualSettingsDialog.grpDisplayType.Enabled = false;
            }

            // setHexDecState forces decimal display and decides whether hexadecimal can be chosen
            // for the stored type. The stored display type is then applied with both radio
            // handlers detached, so the values just loaded from the CDC are not converted a second
            // time.
            this.setHexDecState(previousDataType);
            this.ReceipeIndividualSettingsDialog.radioDecimal.CheckedChanged -= new EventHandler(radioDecimal_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.radioHexaDecimal.CheckedChanged -= new EventHandler(radioHexaDecimal_CheckedChanged);
            if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DisplayType == eDisplayType.E_DECIMAL_DISPLAY)
            {
                this.ReceipeIndividualSettingsDialog.radioDecimal.Checked = true;
                this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked = false;
            }
            else if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DisplayType == eDisplayType.Hexadecimal)
            {
                this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked = true;
                this.ReceipeIndividualSettingsDialog.radioDecimal.Checked = false;
            }
            this.ReceipeIndividualSettingsDialog.radioDecimal.CheckedChanged += new EventHandler(radioDecimal_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.radioHexaDecimal.CheckedChanged += new EventHandler(radioHexaDecimal_CheckedChanged);
            // isDecimalRadioButtonChecked records which base the buffered values are in.
            // InitDataColumnOfDataList reads it on a data type change to know whether the values
            // must first be converted from hexadecimal.
            isDecimalRadioButtonChecked = this.ReceipeIndividualSettingsDialog.radioDecimal.Checked;
        }

        /// <summary>
        /// To SetDataTypeValue
        /// </summary>
        private void SetDataTypeValue()
        {
            // The item order is an invariant: SetDatatype maps SelectedIndex 0 to 6 back to
            // eDataType in exactly this order, so reordering or inserting items changes which type
            // btnOK_Click and the multi-selection save store.
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Clear();
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Add("UBIN16(W)");
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Add("BIN16(I)");
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Add("UBIN32(D)");
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Add("BIN32(L)");
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Add("BCD4(B)");
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Add("BCD8(EB)");
            this.ReceipeIndividualSettingsDialog.cmbDataType.Items.Add("Float32(F)");
            
        }

        /// <summary>
        /// To GetDataType
        /// </summary>
        /// <param name="_eDataType">eDataType</param>
        /// <returns>string</returns>
        private string GetDataType(eDataType _eDataType)
        {
            // An enum value not listed here gives an empty string, which matches no combo item;
            // setHexDecState then falls to its default case and allows hexadecimal.
            string datatype = string.Empty;
            switch (_eDataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    datatype = "UBIN16(W)";
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    datatype = "BIN16(I)";
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    datatype = "UBIN32(D)";
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    datatype = "BIN32(L)";
                    break;
                case eDataType.E_DT_BCD4:
                    datatype = "BCD4(B)";
                    break;
                case eDataType.E_DT_BCD8:
                    datatype = "BCD8(EB)";
                    break;
                case eDataType.E_DT_FLOAT32:
                    datatype = "Float32(F)";
                    break;
            }
            return datatype;
        }

        /// <summary>
        /// To SetDatatype
        /// </summary>
        /// <param name="dataTypeIndex">integer</param>
        /// <param name="defaultValue">eDataType</param>
        /// <returns>eDataType</returns>
        private eDataType SetDatatype(int dataTypeIndex, eDataType defaultValue = eDataType.E_DT_BIN16_PLUS)
        {
            // Indexes outside 0 to 6, such as -1 when nothing is selected, return defaultValue.
            // SetMultiSelctionDefaultDataInCDC passes the channel's current type as the default,
            // so an empty selection keeps each channel's own type.
            eDataType dataType = defaultValue;
            switch (dataTypeIndex)
            {
                case 0:
                    dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case 1:
                    dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case 2:
                    dataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case 3:
                    dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case 4:
                    dataType = eDataType.E_DT_BCD4;
                    break;
                case 5:
                    dataType = eDataType.E_DT_BCD8;
                    break;
                case 6:
                    dataType = eDataType.E_DT_FLOAT32;
                    break;
            }
            return dataType;
        }

        /// <summary>
        /// For InitDataTab
        /// </summary>
        private void InitDataTab()
        {
            string bracket = string.Empty;
            checkdevice = true;
            this.CurrentBlockNo = RecipeDataSettingCDC.CurrentBlockNo;
            this.CurrentChannelNo = RecipeDataSettingCDC.CurrentChannelNo;
            this.ReceipeIndividualSettingsDialog.txtBlockNoDataTab.Text = RecipeDataSettingCDC.CurrentBlockNo.ToString();
            this.ReceipeIndividualSettingsDialog.txtChannelNoDataTab.Text = RecipeDataSettingCDC.CurrentChannelNo.ToString();
            // The grid is rebuilt only for an enabled channel with a top device; otherwise the
            // rows already shown are left as they are. checkdevice is set just above and tested
            // inside, so the inner block always runs when this condition holds.
            if (this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty && this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
            {
                int itemscount = this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value;
                // As with the standard ListView, Clear removes the columns as well as the items,
                // which is why InitialGridColumn must run again before any row is added.
                this.ReceipeIndividualSettingsDialog.listViewSettings.Clear();
                this.InitialGridColumn();
                InitializeListOfDeviceAddress();
                if (checkdevice)
                {
                    string modifiedDeviceAddress;
                    // The top device is validated again here, independently of
                    // listOfDeviceAddress. With an invalid address the grid is left cleared with
                    // only the three column headers.
                    if (WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(this.ReceipeIndividualSettingsDialog.txtTopDevice.Text, "WORD_RW", out modifiedDeviceAddress))
                    {
                        // Rows are produced only when recipeDataArr already holds at least one
                        // value. Each row shows its 1-based number, the display form of its device
                        // address from GetDisplayDeviceAddressByCDCValues, and its data text.
                        if (recipeDataArr.Count > 0)
                        {
                            for (int i = 1; i <= itemscount; i++)
                            {
                                if(listOfDeviceAddress.Count == 0)
                                {
                                    break;  // due to current device is not updated cause of error
                                }
                                bracket = listOfDeviceAddress[i - 1];
                                this.ReceipeIndividualSettingsDialog.listViewSettings.GridLines = true;
                                ListViewItem item = new ListViewItem(i.ToString());

                                bracket = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(bracket, true);

                                item.SubItems.Add(bracket);

                                // Missing values are padded with "0": with 5 rows and 3 stored
                                // values, rows 4 and 5 get "0" in recipeDataArr and in
                                // recipeDataArrForDataTypeChange, or in every multi-selection
                                // buffer in multi mode, so the buffers keep the same length as the
                                // grid.
                                if (recipeDataArr.Count < i)
                                {
                                    recipeDataArr.Add("0");
                                    if (RecipeDataSettingCDC.isMultiFlag)
                                    {
                                        for (int j = 0; j < recipeDataArrForMultiSelected.Count; j++)
                                        {
                                            recipeDataArrForMultiSelected[j].Add("0");
                                        }
                                    }
                                    else
                                    {
                                        recipeDataArrForDataTypeChange.Add("0");
                                    }
                                }
                                // For Float32 each value passes through FormTextForFloat32 before
                                // it is shown, and the formatted text is written back into
                                // recipeDataArr, so the grid and recipeDataArr show the same text.
                                if (this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString() == GetDataType(eDataType.E_DT_FLOAT32))
                                {
                                    string zeroStringValue = recipeDataArr[i - 1];
                                    CDC.Helper.FormTextForFloat32(ref zeroStringValue, "0");
                                    recipeDataArr[i - 1] = zeroStringValue;
                                }
                                item.SubItems.Add(recipeDataArr[i - 1]);
                                this.ReceipeIndividualSettingsDialog.listViewSettings.Items.Add(item);
                            }
                        }
                        // Surplus values are dropped so the buffers match the row count: with 3
                        // stored values and 2 rows the third value is removed from recipeDataArr
                        // and from its companion buffers. A value removed here is gone even if the
                        // row count is raised again later.
                        if (recipeDataArr.Count > itemscount)
                        {
                            recipeDataArr.RemoveRange(itemscount, recipeDataArr.Count - itemscount);
                            if (RecipeDataSettingCDC.isMultiFlag)
                            {
                                for (int i = 0; i < recipeDataArrForMultiSelected.Count; i++)
                                {
                                    recipeDataArrForMultiSelected[i].RemoveRange(itemscount, recipeDataArrForMultiSelected[i].Count - itemscount);
                                }
                            }
                            else
                            {
                                recipeDataArrForDataTypeChange.RemoveRange(itemscount, recipeDataArrForDataTypeChange.Count - itemscount);
                            }
                        }
                    }
                    checkdevice = false;
                }
            }
        }


        /// <summary>
        /// Initialize the list of device address to be used in datagrid
        /// </summary>
        private void InitializeListOfDeviceAddress()
        {
            // Only an empty list is filled, so a list already built by a handler is kept.
            // Validation also returns modifiedDeviceAddress, and the list is generated from that
            // form rather than from the raw text in txtTopDevice.
            if (listOfDeviceAddress.Count == 0)
            {
                    string modifiedDeviceAddress = string.Empty;

                    if (WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(this.ReceipeIndividualSettingsDialog.txtTopDevice.Text, "WORD_RW", out modifiedDeviceAddress))
                    {
                         listOfDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetListofDeviceAddresses(modifiedDeviceAddress,
                                                                                                                     "WORD_RW",
                                                                                                                     ReceipeIndividualSettingsDialog.ipNumberOfData.Value,
                                                                                                                     GetDeviceAdressIntervalCount());
                    }
            }
        }

        /// <summary>
        /// Get the address interval count as per the datatype selected
        /// </summary>
        /// <returns>returns the number to be added to get next device address in wordwise address</returns>
        private int GetDeviceAdressIntervalCount()
        {
            // The result is passed as the interval argument of GetListofDeviceAddresses and
            // GetTriggerDeviceAddress. No selection, SelectedIndex -1, gives 0, as do the 16-bit
            // types; UBIN32, BIN32, BCD8 and Float32 give 1.
            int devicecountinterval = 0;
            if (this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndex >= 0)
            {
                string dataType = this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString();

                if ((dataType.Equals("UBIN32(D)") || dataType.Equals("BIN32(L)")) || (dataType.Equals("BCD8(EB)") || dataType.Equals("Float32(F)")))
                {
                    // if 32 bit dataype is selected, the addresses to be displayed should be on +2 address else +1 address
                    devicecountinterval = 1;
                }
            }

            return devicecountinterval;
        }

        /// <summary>
        /// For InitBlockTab
        /// </summary>
        private void InitBlockTab()
        {
            // Checking a radio here runs radioInternalMemory_CheckedChanged or
            // radioMemoryCard_CheckedChanged, which set the file name visibility and the trigger
            // options. Any other AccessTo value leaves both radios unchecked and their handlers
            // unrun.
            if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].AccessTo == eAccessTo.InternalMemory)
            {
                this.ReceipeIndividualSettingsDialog.radioInternalMemory.Checked = true;
            }
            else if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].AccessTo == eAccessTo.MemoryCard)
            {
                this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked = true;
            }

            WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtReadTrigger, RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].ReadTriggerDevice);
            WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtWriteTrigger, RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].WriteTriggerDevice);

            // When no CSV file name is stored, "RCP" plus the row number is offered, the same
            // default used by SaveFile and radioMemoryCard_CheckedChanged.
            if (!string.IsNullOrEmpty(RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].CSVFileName))
                {
                    this.ReceipeIndividualSettingsDialog.txtFileName.Text = RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].CSVFileName;
                }
                else
                {
                    this.ReceipeIndividualSettingsDialog.txtFileName.Text = "RCP" + this.rowdata;
                }
        }

        #endregion

        #region SubscribeEvents()

        /// <summary>
        /// To SubscribeEvents
        /// </summary>
        private void SubscribeEvents()
        {
            // Every handler is attached once here; calling SubscribeEvents a second time would
            // make each run twice. cmbDataType gets both SelectedValueChanged, which resets row
            // limits and rebuilds the address list, and SelectedIndexChanged, which converts
            // existing data to the new type.
            this.ReceipeIndividualSettingsDialog.chkEnable.CheckedChanged += new EventHandler(chkEnable_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.chkDisable.CheckedChanged += new EventHandler(chkDisable_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.btnTopDevice.Click += new EventHandler(btnTopDevice_Click);
            this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedValueChanged += new EventHandler(cmbDataType_SelectedValueChanged);
            this.ReceipeIndividualSettingsDialog.ipNumberOfData.ValueChanged += new EventHandler(ipNumberOfData_ValueChanged);
            this.ReceipeIndividualSettingsDialog.ipNumberOfData.Leave += new EventHandler(ipNumberOfData_Leave);
            this.ReceipeIndividualSettingsDialog.listViewSettings.DoubleClick += new EventHandler(listViewSettings_DoubleClick);
            this.ReceipeIndividualSettingsDialog.radioMemoryCard.CheckedChanged += new EventHandler(radioMemoryCard_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.radioInternalMemory.CheckedChanged += new EventHandler(radioInternalMemory_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.chkReadOnly.CheckedChanged += new EventHandler(chkReadOnly_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.chkWriteOnly.CheckedChanged += new EventHandler(chkWriteOnly_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.chkReadWrite.CheckedChanged += new EventHandler(chkReadWrite_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.btnReadTrigger.Click += new EventHandler(btnReadTrigger_Click);
            this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Click += new EventHandler(btnWriteTrigger_Click);
            this.ReceipeIndividualSettingsDialog.btnOK.Click += new EventHandler(btnOK_Click);
            this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndexChanged += new EventHandler(cmbDataType_SelectedIndexChanged);
            this.ReceipeIndividualSettingsDialog.btnImport.Click += new EventHandler(btnImport_Click);
            this.ReceipeIndividualSettingsDialog.BtnExport.Click += new EventHandler(BtnExport_Click);
            this.ReceipeIndividualSettingsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.ReceipeIndividualSettingsDialog.listViewSettings.MouseMove += new MouseEventHandler(listViewSettings_MouseMove);
            this.ReceipeIndividualSettingsDialog.listViewSettings.MouseDown += new MouseEventHandler(listViewSettings_MouseDown);
            this.ReceipeIndividualSettingsDialog.txtTopDevice.Leave += new EventHandler(txtTopDevice_Leave);
            // The editor's Leave commits the edited cell into the grid and buffers, while
            // TextChanged rejects each keystroke that breaks the data type's character pattern.
            this.textBoxObj.Leave += new EventHandler(textBoxObj_Leave);
            this.textBoxObj.TextChanged += new EventHandler(textBoxObj_TextChanged);
            this.ReceipeIndividualSettingsDialog.cmbDataType.DropDownClosed += new EventHandler(cmbDataType_DropDownClosed);
            this.ReceipeIndividualSettingsDialog.cmbDataType.KeyDown += new KeyEventHandler(cmbDataType_KeyDown);
            this.ReceipeIndividualSettingsDialog.radioDecimal.CheckedChanged += new EventHandler(radioDecimal_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.radioHexaDecimal.CheckedChanged += new EventHandler(radioHexaDecimal_CheckedChanged);
            // File name filtering is attached only for Linux series targets. Removing a handler
            // that was never attached leaves the event unchanged in C#, so the else branch has no
            // effect on a fresh dialog.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                this.ReceipeIndividualSettingsDialog.txtFileName.TextChanged += TextFileName_ValueChanged;
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.txtFileName.TextChanged -= TextFileName_ValueChanged;
            }
        }

        private void ipNumberOfData_Leave(object sender, EventArgs e)
        {
            // An emptied count box is set to 1; setting Value can raise ValueChanged, which
            // rebuilds the address list and the grid with one row.
            if (string.IsNullOrEmpty(ReceipeIndividualSettingsDialog.ipNumberOfData.Text))
            {
                ReceipeIndividualSettingsDialog.ipNumberOfData.Value = 1;
            }
        }
        #endregion

        private void textBoxObj_TextChanged(object sender, EventArgs e)
        {
            // The handler detaches itself so that restoring oldData below does not run it again
            // recursively, and it reattaches itself as its last step.
            this.textBoxObj.TextChanged -= new EventHandler(this.textBoxObj_TextChanged);
            int cursorpos = 0;
            string dataType = this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString();

            // Empty text is always accepted so the user can delete everything; otherwise the text
            // must match the pattern from GetRegexForString. Example: UBIN16 in decimal, typing
            // "12a" fails the digits-only pattern, so the box goes back to "12" with the caret at
            // the end.
            if (string.IsNullOrEmpty(this.textBoxObj.Text)
                || this.ValidateDataRange(dataType,
                                          this.textBoxObj.Text))
            {
                cursorpos = this.textBoxObj.SelectionStart;
            }
            else
            {
                this.textBoxObj.Text = this.oldData;
                cursorpos = this.textBoxObj.TextLength;
            }

            this.textBoxObj.Select(cursorpos, 0);

            // oldData is the last accepted text and is what the next rejected keystroke reverts
            // to.
            this.oldData = this.textBoxObj.Text;

            this.textBoxObj.TextChanged += new EventHandler(this.textBoxObj_TextChanged);
        }

        /// <summary>
        /// Validates the data range.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="text">The text to be validated.</param>
        /// <returns>true if the data range is as per the datatype else false.</returns>
        private bool ValidateDataRange(String dataType, String text)
        {
            // Only the character pattern is tested here, not the numeric range; range is checked
            // by CheckIfValueInRange in textBoxObj_Leave and in ErrorCheck. A new Regex is built
            // on each call.
            Regex regExpr = GetRegexForString(dataType);

            return regExpr.IsMatch(text);
        }

        /// <summary>
        /// For textBoxObj_Leave
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void textBoxObj_Leave(object sender, EventArgs e)
        {
            try
            {
                // GetRowNumber gives the row of the cell being edited; that one index addresses
                // the grid row, recipeDataArr and recipeDataArrForDataTypeChange together.
                int rowno = this.ReceipeIndividualSettingsDialog.listViewSettings.GetRowNumber();
                string value = this.textBoxObj.Text;
                string datatype = this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString();
                // An empty cell is committed as "0", so no data row is ever left blank after
                // editing.
                if (string.IsNullOrEmpty(value))
                {
                    value = "0";
                }
                // The raw text is stored in recipeDataArrForDataTypeChange before any
                // normalisation; btnOK_Click later parses this buffer, not the grid, when saving
                // Float32 data.
                if ((sender as DevComponents.DotNetBar.Controls.TextBoxX).Name == this.textBoxObj.Name)
                {
                    this.recipeDataArrForDataTypeChange[rowno] = value;
                }
                // In-range values are normalised: decimal "007" becomes "7", hexadecimal "00ff"
                // becomes "FF", and Float32 goes through FormTextForFloat32. Out-of-range text is
                // kept as typed and is reported later by ErrorCheck when OK is pressed.
                if (CheckIfValueInRange(value, datatype, ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked))
                {
                    if (datatype.Equals("Float32(F)"))
                    {
                        CDC.Helper.FormTextForFloat32(ref value, "0");
                    }
                    else
                    {

                        long lvalue;
                        if (this.ReceipeIndividualSettingsDialog.radioDecimal.Checked)
                        {
                            if (long.TryParse(value, out lvalue))
                            {
                                value = lvalue.ToString();
                            }
                        }
                        else
                        {
                            if (long.TryParse(value, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out lvalue))
                            {
                                value = String.Format("{0:X}", lvalue); ;
                            }
                        }
                    }
                }

                // Now that the field has been handled, perform standard post-processing on the field.
                this.ReceipeIndividualSettingsDialog.listViewSettings.Items[rowno].SubItems[2].Text = value;
                // The grid cell and recipeDataArr receive the same text whether or not it passed
                // the range check.
                this.recipeDataArr[rowno] = value;

                this.textBoxObj.Hide();
                // IsAcceptsReturn was switched on by listViewSettings_DoubleClick for the duration
                // of the edit and is switched off again here.
                this.ReceipeIndividualSettingsDialog.listViewSettings.IsAcceptsReturn = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }

        /// <summary>
        /// Gets the regex filter for the string.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <returns>Regex for the datatype.</returns>
        private Regex GetRegexForString(string dataType)
        {
            // The choice depends on radioDecimal at call time. In decimal, unsigned types allow
            // only digits and signed ones also a leading minus; in hexadecimal both allow the
            // digits 0-9 and the letters a-f in either case. Every pattern matches the empty
            // string.
            Regex regExpr = null;
            switch (dataType)
            {
                case "UBIN16(W)":
                case "UBIN32(D)":
                    if (ReceipeIndividualSettingsDialog.radioDecimal.Checked)
                    {
                        regExpr = new Regex("(^[0-9]*$)", RegexOptions.CultureInvariant);
                    }
                    else
                    {
                        regExpr = new Regex("(^[0-9a-fA-F]*$)", RegexOptions.CultureInvariant);
                    }
                    break;
                case "BIN16(I)":
                case "BIN32(L)":
                    if (ReceipeIndividualSettingsDialog.radioDecimal.Checked)
                    {
                        regExpr = new Regex("(^-?[0-9]*$)", RegexOptions.CultureInvariant);
                    }
                    else
                    {
                        regExpr = new Regex("(^[0-9a-fA-F]*$)", RegexOptions.CultureInvariant);
                    }
                    break;
                // The BCD patterns ignore the radio; setHexDecState disables hexadecimal for BCD
                // types, so their values are always decimal.
                case "BCD8(EB)":
                case "BCD4(B)":
                    regExpr = new Regex("(^-?[0-9]*$)", RegexOptions.CultureInvariant);
                    break;
                // The Float32 pattern also accepts unfinished input such as a lone sign, "1." or
                // "1.5E-", because it is tested after every keystroke and must let the user type
                // through these states.
                case "Float32(F)":
                    regExpr = new Regex("(^[+-]$)|(^[+-]?\\d+(\\.\\d*)?$)|(^[-+]?\\d+(\\.\\d*)?[Ee](([+-]?)|([+-]\\d*))$)", RegexOptions.CultureInvariant);
                    break;
                // Any other data type string, including an empty one, gets a permissive pattern of
                // signs, hexadecimal digits and points.
                default:
                    regExpr = new Regex("^[-+0-9a-fA-F.]*$", RegexOptions.CultureInvariant);
                    break;
            }
            return regExpr;
        }

        #region txtTopDevice_Leave

        /// <summary>
        /// For txtTopDevice_Leave
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void txtTopDevice_Leave(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens for an empty top device or a disabled channel, so the grid keeps
                // its current rows.
                if (this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty && this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
                {
                    string modifiedDeviceAddress = string.Empty;

                    if (WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(this.ReceipeIndividualSettingsDialog.txtTopDevice.Text, "WORD_RW", out modifiedDeviceAddress))
                    {
                        // The validated address replaces the typed text, and listOfDeviceAddress
                        // is rebuilt from it before InitDataTab runs, so the grid shows the new
                        // address sequence rather than the old one.
                        this.ReceipeIndividualSettingsDialog.txtTopDevice.Text = modifiedDeviceAddress;

                        listOfDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetListofDeviceAddresses(this.ReceipeIndividualSettingsDialog.txtTopDevice.Text,
                                                                                                                    "WORD_RW",
                                                                                                                    ReceipeIndividualSettingsDialog.ipNumberOfData.Value,
                                                                                                                    GetDeviceAdressIntervalCount());
                        this.InitDataTab();
                    }
                    else
                    {
                        // On an invalid address the grid is cleared of items and, as with the
                        // standard ListView, of its columns too.
                        this.ReceipeIndividualSettingsDialog.listViewSettings.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        private void EnableControlsForMulti()
        {
            // In multi mode picking a data type re-enables the display type and count controls,
            // which SetMultiSelctionDefaultData disables when CheckIsMultiFlagArray[8] is false.
            // An empty count box is set to 0.
            if (RecipeDataSettingCDC.isMultiFlag)
            {
                this.ReceipeIndividualSettingsDialog.grpDisplayType.Enabled = true;
                this.ReceipeIndividualSettingsDialog.lblNumberOfData.Enabled = true;
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.Enabled = true;
                if (this.ReceipeIndividualSettingsDialog.ipNumberOfData.Text == string.Empty)
                {
                    this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value = 0;
                }
            }
        }

        #region listViewSettings_MouseMove

        /// <summary>
        /// For listViewSettings_MouseMove
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void listViewSettings_MouseMove(object sender, MouseEventArgs e)
        {
            // The grid is repainted on every mouse move over it.
            this.ReceipeIndividualSettingsDialog.listViewSettings.Refresh();
        }

        #endregion

        #region listViewSettings_MouseDown

        /// <summary>
        /// For listViewSettings_MouseDown
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void listViewSettings_MouseDown(object sender, MouseEventArgs e)
        {
            // The custom list view handles the mouse-down itself first, then the grid is
            // repainted.
            this.ReceipeIndividualSettingsDialog.listViewSettings.ListViewExMouseDown(sender, e);
            this.ReceipeIndividualSettingsDialog.listViewSettings.Refresh();
        }
        #endregion

        #region btnCancel_Click

        /// <summary>
        /// btnCancel_Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // isMultiFlag lives on the shared CDC and is cleared after closing, so the next dialog
            // built on this CDC starts in single mode unless its caller sets the flag again.
            // btnOK_Click does not clear it.
            this.ReceipeIndividualSettingsDialog.Close();
            RecipeDataSettingCDC.isMultiFlag = false;
        }

        #endregion

        #region BtnExport_Click

        /// <summary>
        /// For BtnExport_Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Export requires an enabled channel with a top device, the same state in which
            // InitDataTab builds rows, so the grid has rows to read.
            if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked && this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty)
            {
                this.SaveFile();
            }
        }
        #endregion

        #region SaveFile

        /// <summary>
        /// For SaveFile
        /// </summary>
        private void SaveFile()
        {
            // Any exception while collecting values or writing the file is caught here and dropped
            // without a message.
            try
            {
                // Values are read from the grid's data column. In hexadecimal display each is
                // converted to decimal, so the file always holds decimal text: "FF" is written as
                // "255". GetWritingString reverses this on import.
                this.strArray = new List<string>(this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value);
                string strArraypos;
                for (int index = 0; index < this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value; index++)
                {
                    try
                    {
                        if (this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                        {
                            strArraypos = Convert.ToInt64(this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].SubItems[2].Text, 16).ToString();
                        }
                        else
                        {
                            strArraypos = this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].SubItems[2].Text.ToString();
                        }
                        this.strArray.Add(strArraypos);
                    }
                    catch
                    {
                        index++;
                    }
                }

                // The save dialog starts in WNVManager.Default.RecipeCSVDictionary and proposes
                // "RCP" plus the row number; after OK the folder is stored back, so the next
                // import or export opens in the same place.
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {
                    saveFileDialog1.FileName = "RCP" +this.rowdata ;
                    saveFileDialog1.DefaultExt = ".csv";
                    saveFileDialog1.Filter = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_CSV_FILE_FILTER_50");
                    saveFileDialog1.Title = XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50");
                    saveFileDialog1.InitialDirectory = WNVManager.Default.RecipeCSVDictionary;
                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        WNVManager.Default.RecipeCSVDictionary = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);

                        // A new StreamWriter on a path replaces any existing content of that file
                        // rather than appending to it.
                        using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName))
                        {
                            WriteToCSV(XMLResourceManager.Default.GetMLString("WNV_SAVE_AS_50"), strArray, sw, saveFileDialog1.FileName);
                        }
                    }
                }

                // strArray is cleared whether or not the user saved.
                this.strArray.Clear();

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region WriteToCSV
        /// <summary>
        /// For WriteToCSV
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="CSVStrText">ArrayList</param>
        /// <param name="sw">StreamWriter</param>
        /// <param name="filename">string</param>
        private void WriteToCSV(string title, List<string> CSVStrText, StreamWriter sw, string filename)
        {
            // Each value is written on its own line followed by a comma: ["10","-3"] produces
            // "10," and then "-3,". loadFile splits each line on commas and keeps the first field,
            // so a written file reads back as the same sequence. An empty list writes nothing.
            if (CSVStrText.Count > 0)
            {
                foreach (string sText in (CSVStrText.Select(x => x)))
                {
                    sw.Write(sText.ToString());
                    sw.WriteLine(",");
                }

                sw.Flush();
            }
        }
        #endregion

        #region btnImport_Click

        /// <summary>
        /// For btnImport_Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import has the same precondition as export: an enabled channel with a top device, so
            // grid rows exist to receive values.
            if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked && this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty)
            {
                // loadFile returns an empty list when the user cancels, when any line is invalid
                // or on a read error; in all these cases the grid is left unchanged.
                List<string> readData = this.loadFile();
                if (readData.Count() != 0)
                {
                    int setval = 0;
                    // setval is the smaller of the row count and the line count: 10 rows and 4
                    // lines fill rows 1 to 4; 3 rows and 8 lines fill only the 3 rows and ignore
                    // the rest.
                    if (this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value > readData.Count())
                    {
                        setval = readData.Count();
                    }
                    else
                    {
                        setval = this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value;
                    }

                    for (int index = 0; index < setval; index++)
                    {
                        // Only the grid cells are written here. btnOK_Click reads these cells back
                        // for non-Float32 types, while Float32 saving reads
                        // recipeDataArrForDataTypeChange.
                        this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].SubItems[2].Text = readData[index].ToString();
                    }
                }
            }
        }
        #endregion

        #region loadFile
        /// <summary>
        /// For loadFile
        /// </summary>
        /// <returns>List String</returns>
        private List<string> loadFile()
        {
            List<string> loadContent = new List<string>();
            int rowcount = 0;
            string[] lineText = null;
            // The open dialog starts in the last CSV folder and proposes a localized default file
            // name; the folder of a chosen file is stored back before reading.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = WNVManager.Default.RecipeCSVDictionary;
            dlg.Filter = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_CSV_FILE_FILTER_50");
            dlg.FileName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_CSV_READ_50");
            dlg.Title = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_CSV_OPEN_TITLE_50");

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    WNVManager.Default.RecipeCSVDictionary = System.IO.Path.GetDirectoryName(dlg.FileName);
                    using (StreamReader sr = new StreamReader(
                        new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read), false))
                    {
                        // Lines are read in order and the first comma field of each must pass
                        // ValidateFile. One invalid line clears everything loaded so far and
                        // stops, so a file is taken whole or not at all. ValidateFile has already
                        // shown its message by then.
                        while (!sr.EndOfStream)
                        {
                            rowcount++;
                            lineText = sr.ReadLine().Split(',');

                            if (ValidateFile(lineText[0].ToString()))
                            {
                                string writingStr = GetWritingString(lineText[0]);
                                loadContent.Add(writingStr);
                            }
                            else
                            {
                                loadContent.Clear();
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A read or parse exception also yields an empty list, with the same
                    // invalid-file message as an invalid line.
                    loadContent.Clear();
                    System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_CSV_INVALID_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return loadContent;
                }
            }

            return loadContent;
        }

        private string GetWritingString(string readLine)
        {
            // A value whose first character is '+' becomes "0" as a whole; every other value is
            // first shortened by SubstringByDigitLimit.
            if (readLine.IndexOf('+') == 0)
            {
                readLine = "0";
            }
            else
            {
                SubstringByDigitLimit(ref readLine);

                // In hexadecimal display the decimal text from the file is turned back into
                // hexadecimal, reversing SaveFile: "255" becomes "FF". Text that does not parse as
                // uint, such as "-5" or "1.5", is kept unchanged and left to later checks.
                if (this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                {
                    uint result;
                    if (uint.TryParse(readLine, out result))
                    {
                        readLine = result.ToString("X");
                    }
                }
                else if (this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString().Equals("Float32(F)"))
                {
                    float result;
                    if (!float.TryParse(readLine, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                    {
                        readLine = "0";
                    }
                    else
                    {
                        CDC.Helper.FormTextForFloat32(ref readLine, "0");
                    }
                }
            }
            return readLine;
        }

        private void SubstringByDigitLimit(ref string readLine)
        {
            // Text longer than 43 characters is cut to 43. With an E, the characters just before
            // the E are removed so the exponent survives: a 50-character value with E at index 45
            // loses the 7 characters at indexes 38 to 44. Without an E the first 43 characters are
            // kept.
            if (readLine.Length > 43)
            {
                if (readLine.ToUpperInvariant().Contains('E'))
                {
                    var popLength = readLine.Length - 43;
                    var pos = readLine.ToUpperInvariant().IndexOf('E');
                    readLine = readLine.Remove(pos - popLength, popLength);
                }
                else
                {
                    readLine = readLine.Substring(0, 43);
                }
            }
        }

        private bool ValidateFile(string value)
        {
            // The pattern accepts signed decimal numbers with an optional fraction and an exponent
            // that must carry a sign, such as "-12.5E+3"; ErrorCheck uses the same pattern for
            // decimal grid values.
            Regex regExpr = new Regex("(^[-+]?[1-9]?\\d+(,?\\d*)*\\.?\\d*([Ee][-+]\\d*)?$)|(^[-+]?\\d?(,?\\d*)*\\.\\d+([Ee][-+]\\d*)?$)", RegexOptions.CultureInvariant);
            bool result = regExpr.IsMatch(value);
            if (!result)
            {
                // The message is shown here, so loadFile shows nothing more when a line fails.
                System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_CSV_INVALID_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }
        #endregion

        #region cmbDataType_KeyDown

        /// <summary>
        /// For cmbDataType_KeyDown
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void cmbDataType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // An arrow key pressed while the list is open sets isOpenedFlag, so the
                // SelectedIndexChanged that follows is skipped and no data conversion runs for
                // each item scrolled past. The final choice is applied when the list closes.
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (this.ReceipeIndividualSettingsDialog.cmbDataType.DroppedDown)
                    {
                        isOpenedFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region cmbDataType_DropDownClosed

        /// <summary>
        /// For cmbDataType_DropDownClosed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void cmbDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // On close the index handler runs once with the final item. If the selection
                // equals previousDataType it returns without work, so closing the list without a
                // change converts nothing.
                this.cmbDataType_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        /// <summary>
        /// To setHexDecState()
        /// </summary>
        /// <param name="dataType">eDataType</param>
        private void setHexDecState(string dataType)
        {
            // Unsigned types and unknown strings allow hexadecimal; signed types, BCD and Float32
            // do not. In every case SetHexDecFlag switches the display to decimal, so any data
            // type change ends in decimal display.
            switch (dataType)
            {
                case "UBIN16(W)":
                    SetHexDecFlag(true);
                    break;
                case "BIN16(I)":
                    SetHexDecFlag(false);
                    break;
                case "UBIN32(D)":
                    SetHexDecFlag(true);
                    break;
                case "BIN32(L)":
                    SetHexDecFlag(false);
                    break;
                case "BCD4(B)":
                    SetHexDecFlag(false);
                    break;
                case "BCD8(EB)":
                    SetHexDecFlag(false);
                    break;
                case "Float32(F)":
                    SetHexDecFlag(false);
                    break;
                default:
                    SetHexDecFlag(true);
                    break;
            }
        }

        /// <summary>
        /// For cmbDataType_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag skips a single call and is cleared at once, so the next index change is
                // processed normally.
                if (isOpenedFlag)
                {
                    isOpenedFlag = false;
                    return;
                }

                // Choosing the type already in use returns here. In multi mode previousDataType is
                // never assigned, so every selection there passes this check.
                if (!this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString().Equals(this.previousDataType))
                {
                    // setHexDecState runs before the data is converted, so the checks below see
                    // decimal display. The base the data was in is still known through
                    // isDecimalRadioButtonChecked, because SetHexDecFlag changes the radios with
                    // their handlers detached.
                    setHexDecState(this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString());

                    if (RecipeDataSettingCDC.isMultiFlag == false)
                    {
                        this.InitDataColumnOfDataList(this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString());
                    }
                    else
                    {
                        // In multi mode each selected channel is paired by position in ListBlockNo
                        // and ListChannelNo with its buffer recipeDataArrForMultiSelected[i].
                        // Channels that already have the chosen type are left alone.
                        for (int i = 0; i < RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo.Count(); i++)
                        {
                            int blockno = RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo[i] - 1;
                            int channelno = RecipeDataSettingCDC.objRecipeSettingInfo.ListChannelNo[i];
                            if (this.ReceipeIndividualSettingsDialog.ipNumberOfData.Text != string.Empty && RecipeDataSettingCDC.RecipeBlockArray[blockno].RecipeChannelArray[channelno].DataType != this.SetDatatype(this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndex))
                            {
                                // The loop walks ipNumberOfData.Value entries of each buffer, so
                                // each buffer must hold at least that many values.
                                for (int j = 0; j < this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value; j++)
                                {
                                    long templong = 0;
                                    bool isWholeNumber = true;
                                    bool isInRange = true;
                                    // A Float32 value that is not a whole number, such as "2.5",
                                    // cannot become an integer type and is set to "0". Whole
                                    // numbers and non-Float32 values are range-checked in the base
                                    // the channel is stored in; values outside the new type's
                                    // range also become "0".
                                    if (RecipeDataSettingCDC.RecipeBlockArray[blockno].RecipeChannelArray[channelno].DataType == eDataType.E_DT_FLOAT32)
                                    {
                                        isWholeNumber = long.TryParse(this.recipeDataArrForMultiSelected[i][j], out templong);
                                    }
                                    if (isWholeNumber)
                                    {
                                        if (RecipeDataSettingCDC.RecipeBlockArray[blockno].RecipeChannelArray[channelno].DisplayType == eDisplayType.Hexadecimal)
                                        {
                                            isInRange = CheckIfValueInRange(this.recipeDataArrForMultiSelected[i][j], this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString(), true);
                                        }
                                        else
                                        {
                                            isInRange = CheckIfValueInRange(this.recipeDataArrForMultiSelected[i][j], this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString(), false);
                                        }
                                    }
                                    if (!isWholeNumber || !isInRange)
                                    {
                                        this.recipeDataArrForMultiSelected[i][j] = "0";
                                    }
                                    else if (this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString() == GetDataType(eDataType.E_DT_FLOAT32))
                                    {
                                        string zeroStringValue = recipeDataArrForMultiSelected[i][j];
                                        CDC.Helper.FormTextForFloat32(ref zeroStringValue, "0");
                                        recipeDataArrForMultiSelected[i][j] = zeroStringValue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }

        #region InitDataColumnOfDataList

        /// <summary>
        /// To InitDataColumnOfDataList
        /// </summary>
        /// <param name="dataType">SelectedDatatype</param>
        private void InitDataColumnOfDataList(string dataType)
        {
            bool isInRange = false;

            // With an unchanged type only the radio bookkeeping at the end runs.
            if (!dataType.Equals(this.previousDataType))
            {
                // If the buffers were in hexadecimal before the change they are converted to
                // decimal first, matching the decimal display just forced by setHexDecState: "FF"
                // becomes "255".
                if (!isDecimalRadioButtonChecked)
                {
                    for (int i = 0; i < recipeDataArrForDataTypeChange.Count; i++)
                    {
                        recipeDataArrForDataTypeChange[i] = Convert.ToInt64(recipeDataArrForDataTypeChange[i], 16).ToString();
                    }
                }
                for (int i = 0; i < this.recipeDataArr.Count; i++)
                {
                    long templong = 0;
                    bool isWholeNumber = true;
                    // Leaving Float32, a buffer value that is not a whole number, such as "1.5",
                    // fails long.TryParse and is reset below.
                    if (this.previousDataType == GetDataType(eDataType.E_DT_FLOAT32))
                    {
                        isWholeNumber = long.TryParse(this.recipeDataArrForDataTypeChange[i], out templong);
                    }
                    if (isWholeNumber)
                    {
                        // When reached from cmbDataType_SelectedIndexChanged, setHexDecState has
                        // already unchecked radioHexaDecimal, so the decimal range check runs.
                        if (this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                        {
                            isInRange = CheckIfValueInRange(this.recipeDataArrForDataTypeChange[i], this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString(), true);
                        }
                        else
                        {
                            isInRange = CheckIfValueInRange(this.recipeDataArrForDataTypeChange[i], this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString(), false);
                        }
                    }
                    // Example from UBIN16 to BIN16: "40000" exceeds 32767 and becomes "0" in both
                    // lists, while "100" is kept. A lone "-" left in a cell is also reset.
                    if (!isWholeNumber || !isInRange || this.recipeDataArr[i].Trim() == "-")
                    {
                        this.recipeDataArr[i] = "0";
                        this.recipeDataArrForDataTypeChange[i] = "0";
                    }
                    else
                    {
                        // Targets other than Float32 take the buffer value directly; Float32 gets
                        // the formatted text, so recipeDataArr holds display text while the buffer
                        // keeps the raw value.
                        if (dataType != GetDataType(eDataType.E_DT_FLOAT32))
                        {
                            recipeDataArr[i] = recipeDataArrForDataTypeChange[i];
                        }
                        else
                        {
                            string zeroStringValue = recipeDataArrForDataTypeChange[i];
                            CDC.Helper.FormTextForFloat32(ref zeroStringValue, "0");
                            recipeDataArr[i] = zeroStringValue;
                        }
                    }
                    // The grid is updated only if it has rows; InitDataTab keeps its row count
                    // equal to recipeDataArr, so the same index addresses both.
                    if (this.ReceipeIndividualSettingsDialog.listViewSettings.Items.Count > 0)
                    {
                        this.ReceipeIndividualSettingsDialog.listViewSettings.Items[i].SubItems[2].Text = this.recipeDataArr[i];
                    }
                }
                // previousDataType changes only after all values are converted, and it is what the
                // next type change compares against.
                this.previousDataType = dataType;
            }
            isDecimalRadioButtonChecked = this.ReceipeIndividualSettingsDialog.radioDecimal.Checked;
        }
        #endregion

        #region btnWriteTrigger_Click

        /// <summary>
        /// For btnWriteTrigger_Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnWriteTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                // The write trigger picker fills txtWriteTrigger using the "WORD_R_RW" device
                // filter, the same type string ValidDeviceAddress uses for both trigger boxes.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(ReceipeIndividualSettingsDialog.txtWriteTrigger,
                                        "WORD_R_RW");
              
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region btnReadTrigger_Click

        /// <summary>
        /// For btnReadTrigger_Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnReadTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                #region EDSLocks
                // The read trigger picker opens only for memory card access; with internal memory
                // radioInternalMemory_CheckedChanged also disables the button.
                if (this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked)
                {

                    WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(ReceipeIndividualSettingsDialog.txtReadTrigger,
                                                "WORD_R_RW"); 
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region btnOK_Click

        /// <summary>
        /// For btnOK_Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Focusing the OK button first moves focus away from the grid editor or
                // txtTopDevice, so their Leave handlers commit a pending cell value or address
                // before anything is read.
                this.ReceipeIndividualSettingsDialog.btnOK.Focus();
                if (RecipeDataSettingCDC.isMultiFlag)
                {
                    // The old trigger, access and enable values are those recorded by
                    // SetMultiSelctionDefaultData at opening, or by an earlier OK press. Any
                    // difference from the new values sets changeInMulti or changeEnable, which
                    // make ErrorCheckForMultiSelectin treat empty device boxes as errors.
                    eReadWriteProperty oldTriggerType = triggerType;
                    eAccessTo oldAccessType = accessType;
                    eEnableStatus oldEnableType = enableType;

                    if (this.ReceipeIndividualSettingsDialog.radioInternalMemory.Checked)
                    {
                        triggerType = eReadWriteProperty.E_RWP_WRITE;
                        accessType = eAccessTo.InternalMemory;
                    }
                    else if (this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked)
                    {
                        accessType = eAccessTo.MemoryCard;
                        // With memory card access and no trigger option ticked, triggerType keeps
                        // its old value.
                        if (this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked)
                        {
                            triggerType = eReadWriteProperty.E_RWP_READ;
                        }
                        else if (this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                        {
                            triggerType = eReadWriteProperty.E_RWP_READWRITE;
                        }
                        else if (this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked)
                        {
                            triggerType = eReadWriteProperty.E_RWP_WRITE;
                        }
                    }
                    else
                    {
                        // With neither access radio ticked, both values become None.
                        triggerType = eReadWriteProperty.None;
                        accessType = eAccessTo.None;
                    }

                    if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
                    {
                        enableType = eEnableStatus.E_ENABLE;
                    }
                    else if (this.ReceipeIndividualSettingsDialog.chkDisable.Checked)
                    {
                        enableType = eEnableStatus.E_DISABLE;
                    }
                    else
                    {
                        enableType = eEnableStatus.None;
                    }

                    if (oldTriggerType != triggerType || oldAccessType != accessType)
                    {
                        changeInMulti = true;
                    }
                    if (oldEnableType != enableType)
                    {
                        changeEnable = true;
                    }
                    // SetMultiSelctionDefaultDataInCDC validates, writes and closes; when a check
                    // fails it returns early and the dialog stays open.
                    SetMultiSelctionDefaultDataInCDC();
                }
                else
                {
                    // On a failed check the dialog stays open; ErrorCheck has already shown the
                    // message, switched tab and focused the field.
                    bool result = ErrorCheck();
                    checkdevice = true;
                    if (!result)
                    {
                        checkdevice = result;
                        return;
                    }

                    // The three device boxes are round-tripped through the CDC so they show the
                    // normalised form. This writes the current block's read and write trigger
                    // devices even when those boxes are empty, while the steps below write them
                    // only for non-empty boxes.
                    SetDeviceAddressVelusFromCDCToTextBox();

                    this.strArray = new List<string>(this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value);
                    // With internal memory the file name box is hidden, yet its text is still
                    // stored as the channel's CSV name. With memory card an empty box stores the
                    // name from FormatF2FName instead.
                    if (this.ReceipeIndividualSettingsDialog.radioInternalMemory.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].AccessTo = eAccessTo.InternalMemory;
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].CSVFileName = this.ReceipeIndividualSettingsDialog.txtFileName.Text;
                    }
                    else if (this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].AccessTo = eAccessTo.MemoryCard;
                        if (string.IsNullOrEmpty(this.ReceipeIndividualSettingsDialog.txtFileName.Text))
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].CSVFileName = CDC.Helper.FormatF2FName(RecipeDataSettingCDC.CurrentBlockNo - 1, RecipeDataSettingCDC.CurrentChannelNo);
                        }
                        else
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo -1].RecipeChannelArray[CurrentChannelNo].CSVFileName = this.ReceipeIndividualSettingsDialog.txtFileName.Text;
                        }
                      }

                    // The trigger setting comes from the first ticked box in the order read-only,
                    // read/write, write-only; with none ticked the stored value is kept.
                    if ( this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_READ;
                    }
                    else if(this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_READWRITE;
                    }
                    else if (this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                    }

                    if (this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text != string.Empty)
                    {
                        // Trigger devices are stored in CDC form, and
                        // CheckAndAddNewSymbolForCDCDevice is called with each stored address; an
                        // empty box skips both steps.
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].ReadTriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtReadTrigger.Text);
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].ReadTriggerDevice);
                    }

                    if (this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text != string.Empty)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].WriteTriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtWriteTrigger.Text);
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].WriteTriggerDevice);
                    }

                    if (ReceipeIndividualSettingsDialog.chkEnable.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].EnableStatus = eEnableStatus.E_ENABLE;
                    }
                    else
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].EnableStatus = eEnableStatus.E_DISABLE;
                    }

                    // Channel details are written only for an enabled channel; a disabled channel
                    // keeps its stored count, device, name and data.
                    if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].EnableStatus == eEnableStatus.E_ENABLE)
                    {
                        // The count is converted with Convert.ToInt16; the control's limit of 8192
                        // lies within that range.
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].NoofDevices = Convert.ToInt16(this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value);
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].TargetTopDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtTopDevice.Text);
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].TargetTopDevice);
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].RecipeName = this.ReceipeIndividualSettingsDialog.txtReceipeName.Text;
                        // The stored data list is cleared and rebuilt from scratch with
                        // ipNumberOfData.Value entries.
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].RecipeDataArr.Clear();
                        // SetDatatype maps the selected index through the fixed item order of
                        // SetDataTypeValue.
                        RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DataType = this.SetDatatype(this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndex);

                        if (ReceipeIndividualSettingsDialog.radioDecimal.Checked)
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DisplayType = eDisplayType.E_DECIMAL_DISPLAY;
                        }
                        else if (ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DisplayType = eDisplayType.Hexadecimal;
                        }

                        if (this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value > 0
                            && this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty)
                        {
                            for (int index = 0; index < this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value; index++)
                            {
                                // Float32 data is taken from recipeDataArrForDataTypeChange and
                                // normalised through double.Parse with the invariant culture, so
                                // "1.50" is stored as "1.5". Other types copy the grid cell text,
                                // which is in the chosen display base.
                                if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DataType == eDataType.E_DT_FLOAT32)
                                {
                                    double tempdouble = double.Parse(this.recipeDataArrForDataTypeChange[index], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                                    RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].RecipeDataArr.Add(tempdouble.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    string tempStr = this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].SubItems[2].Text.ToString();
                                    RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].RecipeDataArr.Add(tempStr);
                                }
                            }
                        }
                    }

                    // IsModified is set for the current channel on every successful OK, even if
                    // nothing was changed. DialogResult is assigned after Close is called.
                    RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].IsModified = true;
                    this.ReceipeIndividualSettingsDialog.Close();
                    this.ReceipeIndividualSettingsDialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }

        #endregion

        #region ErrorCheck()

        /// <summary>
        /// For ErrorCheck
        /// </summary>
        /// <returns>bool</returns>
        private bool ErrorCheck()
        {
            bool returnValue = true;
            string data = string.Empty;
            string regStr = string.Empty;
            string msgStrc = string.Empty;
            string titlemsg = string.Empty;
            
            // The file name is checked only for memory card access. On Linux series ".CSV" is
            // appended and any two periods in a row fail: "data." gives "data..CSV" and is
            // rejected. Other targets reject a name containing any character of the listed set.
            if (this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                {
                    data = this.ReceipeIndividualSettingsDialog.txtFileName.Text + ".CSV";
                    regStr = "([.]){2}";
                    msgStrc = XMLResourceManager.Default.GetMLString("WNV_LINUX_INVALID_TWO_PERIODS_50");
                    titlemsg = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                }
                else
                {
                    data = this.ReceipeIndividualSettingsDialog.txtFileName.Text;
                    regStr = @"[/,*;:\\""<>|]+";
                    msgStrc = XMLResourceManager.Default.GetMLString("WNV_INVALID_FILENAME_50") + System.Environment.NewLine + "/,;:*\\\"<>|";
                    titlemsg = XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50");
                }

                if (Regex.IsMatch(data, regStr))
                {
                    // Tab 0 holds the file name and trigger boxes, tab 1 the top device, tab 2 the
                    // grid; each failure switches to the tab of the field it focuses.
                    this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                    this.ReceipeIndividualSettingsDialog.txtFileName.Focus();
                    System.Windows.Forms.MessageBox.Show(msgStrc, titlemsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    returnValue = false;
                    return returnValue;
                }
            }
            // The trigger checks follow the ticked option: read-only needs a read trigger,
            // write-only a write trigger, read/write both. Each box is first checked for
            // emptiness, then validated by ValidDeviceAddress, and the first failure returns.
            if (this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked)
            {
                if (this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text == string.Empty)
                {
                    this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                    this.ReceipeIndividualSettingsDialog.txtReadTrigger.Focus();
                    returnValue = false;
                    System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return returnValue;
                }
                else
                {
                    returnValue = this.ValidDeviceAddress(1);
                    if (!returnValue)
                    {
                        return returnValue;
                    }
                }
            }
            if (this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked)
            {
                if (this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text == string.Empty)
                {
                    this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                    this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Focus();
                    System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    returnValue = false;
                    return returnValue;
                }
                else
                {
                    returnValue = this.ValidDeviceAddress(2);
                    if (!returnValue)
                    {
                        return returnValue;
                    }
                }
            }
            if (this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
            {
                if (this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text == string.Empty)
                {
                    this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                    this.ReceipeIndividualSettingsDialog.txtReadTrigger.Focus();
                    System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    returnValue = false;
                    return returnValue;
                }
                else
                {
                    returnValue = this.ValidDeviceAddress(1);
                    if (!returnValue)
                    {
                        return returnValue;
                    }
                }

                if (this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text == string.Empty)
                {
                    this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                    this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Focus();
                    System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    returnValue = false;
                    return returnValue;
                }
                else
                {
                    returnValue = this.ValidDeviceAddress(2);
                    if (!returnValue)
                    {
                        return returnValue;
                    }
                }
            }

            // An enabled channel needs a top device, validated with the "WORD_RW" type through
            // ValidDeviceAddress(3).
            if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
            {
                if (this.ReceipeIndividualSettingsDialog.txtTopDevice.Text == string.Empty)
                {
                    this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 1;
                    this.ReceipeIndividualSettingsDialog.txtTopDevice.Focus();
                    System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    returnValue = false;
                    return returnValue;
                }
                else
                {
                    returnValue = this.ValidDeviceAddress(3);
                    if (!returnValue)
                    {
                        return returnValue;
                    }
                }
            }
            
            // Data values are checked only for a single enabled channel with rows and a top
            // device, row by row up to ipNumberOfData.Value.
            if (!RecipeDataSettingCDC.isMultiFlag && this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value > 0 && this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty && this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
            {
                bool Match1 = true;
                string dataVal = string.Empty;
                int index = 0;
                for (index = 0; index < this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value; index++)
                {
                    // In hexadecimal each cell must parse as hexadecimal; "1G" fails at once with
                    // the invalid-data message. A parsed value is formatted again and
                    // range-checked in hexadecimal.
                    if (this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                    {
                        try
                        {
                            //to check whether we can able to convert the value correctly.
                            dataVal = Convert.ToInt64(this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].SubItems[2].Text, 16).ToString("X");
                        }
                        catch (Exception)
                        {
                            returnValue = false;
                            System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATA_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return returnValue;
                        }

                        Match1 = CheckIfValueInRange(dataVal, this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString(), true);
                        //Parameter 3 has been passed as true because ReceipeIndividualSettingsDlgHandler getting filled in HEX format
                        if (!Match1)
                        {
                            returnValue = false;
                            this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 2;
                            this.ReceipeIndividualSettingsDialog.listViewSettings.Focus();
                            System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATA_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // break leaves index at the failing row for the selection block below;
                            // the return statements inside this loop skip that block.
                            break;
                        }
                    }
                    else
                    {
                        // In decimal, empty cells are skipped. Other cells must match the numeric
                        // pattern, with the failing row selected here, and then pass the range
                        // check.
                        dataVal = this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].SubItems[2].Text.ToString();
                        if (!string.IsNullOrEmpty(dataVal))
                        {
                            Regex regExpr = new Regex("(^[-+]?[1-9]?\\d+(,?\\d*)*\\.?\\d*([Ee][-+]\\d*)?$)|(^[-+]?\\d?(,?\\d*)*\\.\\d+([Ee][-+]\\d*)?$)", RegexOptions.CultureInvariant);
                            Match1 = regExpr.IsMatch(dataVal);
                            if (!Match1)
                            {
                                returnValue = false;
                                this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 2;
                                this.ReceipeIndividualSettingsDialog.listViewSettings.Focus();
                                this.ReceipeIndividualSettingsDialog.listViewSettings.SelectedIndices.Clear();
                                this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].Focused = true;
                                this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].Selected = true;
                                System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATA_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return returnValue;
                            }

                            Match1 = CheckIfValueInRange(dataVal, this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString(), false);
                            if (!Match1)
                            {
                                returnValue = false;
                                this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 2;
                                this.ReceipeIndividualSettingsDialog.listViewSettings.Focus();
                                System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATA_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            }
                        }
                    }
                }

                if (!returnValue)
                {
                    // After a break, the previously edited row is deselected, and the failing row
                    // is selected, focused and scrolled into view, with BeginUpdate and EndUpdate
                    // around the changes.
                    this.ReceipeIndividualSettingsDialog.listViewSettings.BeginUpdate();
                    this.ReceipeIndividualSettingsDialog.listViewSettings.Items[this.ReceipeIndividualSettingsDialog.listViewSettings.GetRowNumber()].Selected = false;
                    this.ReceipeIndividualSettingsDialog.listViewSettings.Items[this.ReceipeIndividualSettingsDialog.listViewSettings.GetRowNumber()].Focused = false;
                    this.ReceipeIndividualSettingsDialog.listViewSettings.Focus();
                    this.ReceipeIndividualSettingsDialog.listViewSettings.SelectedIndices.Clear();
                    this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].Selected = true;
                    this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index].Focused = true;
                    this.ReceipeIndividualSettingsDialog.listViewSettings.FocusedItem = this.ReceipeIndividualSettingsDialog.listViewSettings.Items[index];
                    if (index < this.ReceipeIndividualSettingsDialog.listViewSettings.Items.Count)
                    {
                        this.ReceipeIndividualSettingsDialog.listViewSettings.EnsureVisible(index);
                    }
                    this.ReceipeIndividualSettingsDialog.listViewSettings.Refresh();
                    this.ReceipeIndividualSettingsDialog.listViewSettings.EndUpdate();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Checks if value in range.
        /// </summary>
        /// <param name="MaxMinValue">The maximum minimum value.</param>
        /// <param name="Datatype">The datatype.</param>
        /// <param name="isHexa">if set to <c>true</c> [is hexa].</param>
        /// <returns></returns>
        private bool CheckIfValueInRange(string MaxMinValue, string Datatype, bool isHexa)
        {
            // Returns whether text fits the data type. In hexadecimal the text is first converted
            // to decimal, and text that is not hexadecimal returns false. A value reduced to a
            // lone "-" is treated as "0".
            bool returnValue = true;
            char[] checkcount;
            string value = string.Empty;

            if (!isHexa)
            {
                value = string.Empty;
                foreach (var val in MaxMinValue)
                {
                    if (char.IsNumber((char)val) || char.IsLetter('E') || char.IsLetter('e'))
                    {
                        value += val.ToString();
                    }
                }
                if (value == "-")
                {
                    MaxMinValue = "0";
                }
                else
                {
                    MaxMinValue = value;
                }
            }
            if (isHexa)
            {
                try
                {
                    MaxMinValue = Convert.ToInt64(MaxMinValue, 16).ToString();
                }
                catch(Exception)
                {
                    return false;
                }
                
            }

            // The digit count ignores everything up to the first minus sign, so "-123" counts 3
            // digits.
            if (MaxMinValue.Contains('-'))
            {
                string[] minus = MaxMinValue.Split('-');
                if (minus.Length > 1)
                {
                    checkcount = minus[1].ToCharArray();
                }
                else
                {
                    checkcount = new char[] { };
                }
            }
            else
            {
                checkcount = MaxMinValue.ToCharArray();
            }

            switch (Datatype)
            {
                // The digit count is checked before converting, so very long text never reaches
                // Convert. The limit is the length of the type's maximum: UBIN16 allows 5 digits
                // ("65535"), so "123456" fails on length and "70000" fails on value.
                case "UBIN16(W)":
                    this.maxValLenght = ushort.MaxValue.ToString().Length;
                    if (checkcount.Length > maxValLenght)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        int result = System.Convert.ToInt32(MaxMinValue);
                        if (result < 0 || result > ushort.MaxValue)
                        {
                            returnValue = false;
                        }
                    }
                    break;
                // UBIN32 allows 10 digits and 0 to 4294967295; conversion goes through Int64, so
                // values just above the uint range are compared without overflow.
                case "UBIN32(D)":
                    this.maxValLenght = uint.MaxValue.ToString().Length;
                    if (checkcount.Length > maxValLenght)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        long result = System.Convert.ToInt64(MaxMinValue);
                        if (result < 0 || result > uint.MaxValue)
                        {
                            returnValue = false;
                        }
                    }
                    break;
                // BIN16 allows 5 digits after the minus sign and values from -32768 to 32767.
                case "BIN16(I)":
                    this.maxValLenght = short.MaxValue.ToString().Length;
                    if (checkcount.Length > maxValLenght)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        long result = System.Convert.ToInt64(MaxMinValue);
                        if (result < short.MinValue || result > short.MaxValue)
                        {
                            returnValue = false;
                        }
                    }
                    break;
                // BIN32 allows 10 digits after the minus sign and the full int range.
                case "BIN32(L)":
                    this.maxValLenght = int.MaxValue.ToString().Length;
                    if (checkcount.Length > maxValLenght)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        long result = System.Convert.ToInt64(MaxMinValue);
                        if (result < int.MinValue || result > int.MaxValue)
                        {
                            returnValue = false;
                        }
                    }
                    break;
                // BCD4 values are accepted from -999 to 9999.
                case "BCD4(B)":
                    this.maxValLenght = 9999;
                    if (checkcount.Length > maxValLenght)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        int result = System.Convert.ToInt32(MaxMinValue);
                        if (result < -999 || result > 9999)
                        {
                            returnValue = false;
                        }
                    }
                    break;
                // BCD8 values are accepted from -9999999 to 99999999.
                case "BCD8(EB)":
                    this.maxValLenght = 99999999;
                    if (checkcount.Length > maxValLenght)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        int result = System.Convert.ToInt32(MaxMinValue);
                        if (result < -9999999 || result > 99999999)
                        {
                            returnValue = false;
                        }
                    }
                    break;
                // Float32 is delegated to Helper.ValidateDataRangeForFloat32 and the parsed value
                // is discarded. Any other data type string returns true.
                case "Float32(F)":
                    double valuevalidateResult = 0;
                    returnValue = Helper.ValidateDataRangeForFloat32(MaxMinValue, out valuevalidateResult);
                    break;
            }

            return returnValue;
        }

        private bool ValidDeviceAddress(int textBoxIndex)
        {
            // textBoxIndex 1 checks the read trigger, 2 the write trigger and 3 the top device. A
            // box is considered only when its option is ticked; otherwise the method returns true
            // without any check.
            bool returnValue = false;
            string modifiedDeviceAddress = string.Empty;
            TextBoxX textBox = null;
            int selectTab = 0;
            // Trigger boxes use "WORD_R_RW"; the top device case switches to "WORD_RW".
            string deviceDatatype = "WORD_R_RW";
            switch (textBoxIndex)
            {
                case 1: textBox = (this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked
                                    || this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                                    ? this.ReceipeIndividualSettingsDialog.txtReadTrigger : null;
                    selectTab = 0;
                    break;
                case 2: textBox = (this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked
                                    || this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                                    ? this.ReceipeIndividualSettingsDialog.txtWriteTrigger : null;
                    selectTab = 0; ;
                    break;
                case 3: textBox = (this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
                                    ? this.ReceipeIndividualSettingsDialog.txtTopDevice : null;
                    deviceDatatype = "WORD_RW";
                    selectTab = 1;
                    break;
            }

            if (textBox == null)
            {
                returnValue = true;
            }
            else  if (WindOINV4.TagManager.NV3HelperFunctions.ValidateDeviceAddressInTCE(textBox.Text, deviceDatatype, out modifiedDeviceAddress))
            {
                // A valid trigger address replaces its box text with the modified form; the top
                // device text is left as typed.
                returnValue = true;
                if (textBoxIndex != 3)
                {
                    textBox.Text = modifiedDeviceAddress;
                }
            }
            else
            {
                // On failure the tab is switched, the modified form is shown when one was
                // returned, the invalid-device message appears, and the box gets focus.
                this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = selectTab;
                if (!string.IsNullOrEmpty(modifiedDeviceAddress))
                {
                    textBox.Text = modifiedDeviceAddress;    
                }
                
                System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_IS_INVALID_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBox.Focus();
            }
            return returnValue;
        }

        #endregion

        #region chkReadWrite_CheckedChanged

        /// <summary>
        /// For chkReadWrite_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void chkReadWrite_CheckedChanged(object sender, EventArgs e)
        {
            // Read/write only enables both trigger groups; unlike the other two options it does
            // not store TriggerSetting in the CDC here, which btnOK_Click does later.
            if (this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
            {
                this.ReadWriteEnableDisable(eReadWriteProperty.E_RWP_READWRITE);
            }
        }
        #endregion

        #region chkWriteOnly_CheckedChanged

        /// <summary>
        /// For chkWriteOnly_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void chkWriteOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked)
            {
                // Write-only is stored in the CDC as soon as it is ticked, on the current block in
                // single mode or on objRecipeSettingInfo in multi mode, before OK is pressed;
                // btnCancel_Click does not reset it.
                if (!RecipeDataSettingCDC.isMultiFlag)
                {
                    RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                }
                else
                {
                    RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                }
                this.ReadWriteEnableDisable(eReadWriteProperty.E_RWP_WRITE);
            }
        }
        #endregion

        #region chkReadOnly_CheckedChanged

        /// <summary>
        /// For chkReadOnly_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void chkReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked)
            {
                // Read-only is likewise stored in the CDC as soon as it is ticked, in the same
                // place as write-only.
                if (!RecipeDataSettingCDC.isMultiFlag)
                {
                    RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting = eReadWriteProperty.E_RWP_READ;
                }
                else
                {
                    RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting = eReadWriteProperty.E_RWP_READ;
                }
                this.ReadWriteEnableDisable(eReadWriteProperty.E_RWP_READ);
            }
        }
        #endregion

        #region ReadWriteEnableDisable

        /// <summary>
        /// To ReadWriteEnableDisable
        /// </summary>
        /// <param name="index">Property ReadWrite</param>
        private void ReadWriteEnableDisable(eReadWriteProperty index)
        {
            // Each case enables the trigger controls of its direction and, for single-direction
            // cases, disables the other direction; any other value changes nothing.
            bool check = true;
            switch (index)
            {
                case eReadWriteProperty.E_RWP_READWRITE:
                    this.ReceipeIndividualSettingsDialog.lblReadTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.lblPLCToReceipe.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.txtReadTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.btnReadTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = check;
                    break;
                case eReadWriteProperty.E_RWP_READ:
                    this.ReceipeIndividualSettingsDialog.lblReadTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.lblPLCToReceipe.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.txtReadTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.btnReadTrigger.Enabled = check;
                    check = false;
                    this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = check;
                    break;
                case eReadWriteProperty.E_RWP_WRITE:
                    this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = check;
                    check = false;
                    this.ReceipeIndividualSettingsDialog.lblReadTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.lblPLCToReceipe.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.txtReadTrigger.Enabled = check;
                    this.ReceipeIndividualSettingsDialog.btnReadTrigger.Enabled = check;
                    break;
            }
        }
        #endregion

        #region SetHexDecFlag()

        /// <summary>
        /// For SetHexDecFlag()
        /// </summary>
        /// <param name="Flag">Flag</param>
        private void SetHexDecFlag(bool Flag)
        {
            // Both radio handlers are detached so forcing decimal here does not convert the grid;
            // callers convert the data themselves. Decimal always ends checked; Flag only decides
            // whether hexadecimal can be chosen.
            this.ReceipeIndividualSettingsDialog.radioDecimal.CheckedChanged -= new EventHandler(radioDecimal_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.radioHexaDecimal.CheckedChanged -= new EventHandler(radioHexaDecimal_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked = false;
            this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Enabled = Flag ? true : false;
            this.ReceipeIndividualSettingsDialog.radioDecimal.Checked = true;
            this.ReceipeIndividualSettingsDialog.radioDecimal.CheckedChanged += new EventHandler(radioDecimal_CheckedChanged);
            this.ReceipeIndividualSettingsDialog.radioHexaDecimal.CheckedChanged += new EventHandler(radioHexaDecimal_CheckedChanged);
        }
        #endregion

        #region radioMemoryCard_CheckedChanged

        /// <summary>
        /// For radioMemoryCard_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void radioMemoryCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // rdAccessToTmp remembers the last access radio handled, so repeated Checked
                // events for the same radio do nothing. It starts as a fresh CheckBoxX, so the
                // first selection always runs.
                if (this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked && rdAccessToTmp != ReceipeIndividualSettingsDialog.radioMemoryCard)
                {
                    rdAccessToTmp = ReceipeIndividualSettingsDialog.radioMemoryCard;                    
                    // In multi mode the file name is hidden and the trigger option is restored
                    // from objRecipeSettingInfo; write-only also enables the write trigger
                    // controls directly.
                    if (RecipeDataSettingCDC.isMultiFlag)
                    {
                        this.ReceipeIndividualSettingsDialog.lblFileName.Visible = false;
                        this.ReceipeIndividualSettingsDialog.txtFileName.Visible = false;
                        this.ReceipeIndividualSettingsDialog.lblCSV.Visible = false;
                        this.ReceipeIndividualSettingsDialog.grpTriggerSetting.Enabled = true;
                        if (RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting == eReadWriteProperty.E_RWP_READ)
                        {
                            this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked = true;
                        }
                        else if (RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting == eReadWriteProperty.E_RWP_READWRITE)
                        {
                            this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked = true;
                        }
                        else if (RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting == eReadWriteProperty.E_RWP_WRITE)
                        {
                            ReceipeIndividualSettingsDialog.chkWriteOnly.Checked = true;
                            this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = true;
                            this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = true;
                            this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = true;
                            this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = true;
                        }
                    }
                    else
                    {
                        // In single mode the file name is shown with the stored name or "RCP" plus
                        // the row number, and the trigger option is restored from the block with
                        // its controls enabled.
                        this.ReceipeIndividualSettingsDialog.lblFileName.Visible = true;
                        this.ReceipeIndividualSettingsDialog.txtFileName.Visible = true;
                        this.ReceipeIndividualSettingsDialog.lblCSV.Visible = true;

                        if (!string.IsNullOrEmpty(RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].CSVFileName))
                        {
                            this.ReceipeIndividualSettingsDialog.txtFileName.Text = RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].CSVFileName;
                        }
                        else
                        {
                            this.ReceipeIndividualSettingsDialog.txtFileName.Text = "RCP" + this.rowdata;
                        }
                        if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting == eReadWriteProperty.E_RWP_READ)
                        {
                            this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked = true;
                            this.ReadWriteEnableDisable(eReadWriteProperty.E_RWP_READ);
                        }
                        else if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting == eReadWriteProperty.E_RWP_READWRITE)
                        {
                            this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked = true;
                            this.ReadWriteEnableDisable(eReadWriteProperty.E_RWP_READWRITE);
                        }
                        else if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].TriggerSetting == eReadWriteProperty.E_RWP_WRITE)
                        {
                            this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked = true;
                            this.ReadWriteEnableDisable(eReadWriteProperty.E_RWP_WRITE);
                        }
                    }
                    // Read-only and read/write are enabled again because internal memory access
                    // disables them.
                    this.ReceipeIndividualSettingsDialog.chkReadOnly.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.chkReadWrite.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region radioInternalMemory_CheckedChanged

        /// <summary>
        /// For radioInternalMemory_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void radioInternalMemory_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ReceipeIndividualSettingsDialog.radioInternalMemory.Checked && rdAccessToTmp != ReceipeIndividualSettingsDialog.radioInternalMemory)
                {
                    // Internal memory allows only write-only, so the read options and read trigger
                    // are disabled and write-only is ticked; that runs chkWriteOnly_CheckedChanged
                    // when it was not already ticked, storing E_RWP_WRITE in the CDC.
                    rdAccessToTmp = ReceipeIndividualSettingsDialog.radioInternalMemory;
                    this.ReceipeIndividualSettingsDialog.lblFileName.Visible = false;
                    this.ReceipeIndividualSettingsDialog.txtFileName.Visible = false;
                    this.ReceipeIndividualSettingsDialog.lblCSV.Visible = false;
                    this.ReceipeIndividualSettingsDialog.chkReadOnly.Enabled = false;
                    this.ReceipeIndividualSettingsDialog.chkReadWrite.Enabled = false;
                    this.ReceipeIndividualSettingsDialog.lblReadTrigger.Enabled = false;
                    this.ReceipeIndividualSettingsDialog.txtReadTrigger.Enabled = false;
                    this.ReceipeIndividualSettingsDialog.lblPLCToReceipe.Enabled = false;
                    this.ReceipeIndividualSettingsDialog.btnReadTrigger.Enabled = false;
                    this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked = true;
                    this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked = false;
                    this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked = false;
                    this.ReceipeIndividualSettingsDialog.chkWriteOnly.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.grpTriggerSetting.Enabled = true;
                    // In multi mode the write trigger controls are enabled explicitly as well.
                    if (RecipeDataSettingCDC.isMultiFlag)
                    {
                        this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = true;
                        this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = true;
                        this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = true;
                        this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region ipNumberOfData_ValueChanged

        /// <summary>
        /// For ipNumberOfData_ValueChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void ipNumberOfData_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // value records the current data type; with no selection the previous value is
                // kept.
                if (this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem != null)
                {
                    this.value = this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString();              
                }
                int itemscount = this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value;
                // The list is rebuilt from the raw txtTopDevice text with the new count, so
                // InitializeListOfDeviceAddress keeps it. Only single mode rebuilds the grid.
                listOfDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetListofDeviceAddresses(this.ReceipeIndividualSettingsDialog.txtTopDevice.Text,
                                                                                                           "WORD_RW",
                                                                                                           itemscount,
                                                                                                           GetDeviceAdressIntervalCount());
                if (RecipeDataSettingCDC.isMultiFlag == false)
                {
                    this.InitDataTab();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion



        #region SetValueDataType

        /// <summary>
        /// To SetValueDataType
        /// </summary>
        /// <param name="idatatype">the selected Datatype</param>
        /// <param name="strDatatype">the  Datatype</param>
        private void SetValueDataType(int idatatype, string strDatatype)
        {
            // 16-bit types allow up to 8192 rows, the others up to 4096. Switching from UBIN16
            // with 6000 rows to BIN32 clamps the count to 4096, which can raise ValueChanged. The
            // minimum is always 1.
            if (strDatatype == "BIN16(I)" || strDatatype == "UBIN16(W)" || strDatatype == "BCD4(B)")
            {
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.MaxValue = 8192;
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.MinValue = 1;
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.MaxValue = 4096;
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.MinValue = 1;
                if (idatatype > 4096)
                {
                    this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value = 4096;
                }
            }

        }
        #endregion

        #region cmbDataType_SelectedValueChanged

        /// <summary>
        /// cmbDataType_SelectedValueChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void cmbDataType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // sDefaultDatatype keeps the last chosen type so chkEnable_CheckedChanged can
                // restore it in multi mode.
                this.value = this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString();
                this.sDefaultDatatype = this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem.ToString();           
                // Limits are set before the address list is built, so the list uses the possibly
                // clamped count.
                this.SetValueDataType(this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value, this.value);
                this.EnableControlsForMulti();
                listOfDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetListofDeviceAddresses(this.ReceipeIndividualSettingsDialog.txtTopDevice.Text,
                                                                                                           "WORD_RW",
                                                                                                           ReceipeIndividualSettingsDialog.ipNumberOfData.Value,
                                                                                                           GetDeviceAdressIntervalCount());
                // InitDataTab runs in both modes; it only acts for an enabled channel with a top
                // device.
                this.InitDataTab();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region radioHexaDecimal_CheckedChanged

        /// <summary>
        /// For radioHexaDecimal_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void radioHexaDecimal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on both check and uncheck but converts only when hexadecimal ends up
                // checked: each grid value is read as decimal and written as hexadecimal to the
                // cell and both buffers, so "255" becomes "FF". The loop uses recipeDataArr's
                // count to index grid rows. Multi mode converts nothing.
                if (!RecipeDataSettingCDC.isMultiFlag)
                {
                    for (int i = 0; i < this.recipeDataArr.Count; i++)
                    {
                        string tempVal = string.Empty;
                        if (this.ReceipeIndividualSettingsDialog.listViewSettings.Items.Count > 0 && this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                        {

                            tempVal = string.Format("{0:X}", Convert.ToInt64(this.ReceipeIndividualSettingsDialog.listViewSettings.Items[i].SubItems[2].Text));
                            this.ReceipeIndividualSettingsDialog.listViewSettings.Items[i].SubItems[2].Text = tempVal;
                            this.recipeDataArrForDataTypeChange[i] = tempVal;
                            this.recipeDataArr[i] = tempVal;
                        }
                    }
                    // The flag becomes false on every single-mode run, including an uncheck;
                    // radioDecimal_CheckedChanged sets it true when decimal becomes checked.
                    isDecimalRadioButtonChecked = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }

        private void TextFileName_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                (sender as TextBox).TextChanged -= TextFileName_ValueChanged;
                // The handler detaches itself while Helper.FormatLinuxFileName edits the text, so
                // the edit does not run it again, and reattaches afterwards. The pattern string is
                // passed as given.
                Helper.FormatLinuxFileName((sender as TextBox), "[\"-$]|[&-*]|[/]|[:-<]|[>-?]|[\\x5C]|[`]|[|]|[~]");
                (sender as TextBox).TextChanged += TextFileName_ValueChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region radioDecimal_CheckedChanged

        /// <summary>
        /// For radioDecimal_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void radioDecimal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The reverse of the hexadecimal handler: each grid value is read as hexadecimal
                // and written as decimal, so "FF" becomes "255" in the cell and both buffers.
                if (!RecipeDataSettingCDC.isMultiFlag)
                {
                    for (int i = 0; i < recipeDataArr.Count; i++)
                    {
                        string tempVal = string.Empty;
                        if (this.ReceipeIndividualSettingsDialog.listViewSettings.Items.Count > 0 && this.ReceipeIndividualSettingsDialog.radioDecimal.Checked)
                        {
                            tempVal = Convert.ToInt64(this.ReceipeIndividualSettingsDialog.listViewSettings.Items[i].SubItems[2].Text, 16).ToString();
                            this.ReceipeIndividualSettingsDialog.listViewSettings.Items[i].SubItems[2].Text = tempVal;
                            this.recipeDataArrForDataTypeChange[i] = tempVal;
                            this.recipeDataArr[i] = tempVal;
                        }
                    }
                    isDecimalRadioButtonChecked = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region btnTopDevice_Click

        /// <summary>
        /// For btnTopDevice_Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnTopDevice_Click(object sender, EventArgs e)
        {
            try
            {
                                
                // In multi mode the picker opens only when the combined status is E_ENABLE. A
                // non-empty result becomes the top device and rebuilds the address list from its
                // CDC form; an empty result leaves the box and list unchanged.
                if (RecipeDataSettingCDC.isMultiFlag)
                {
                    if (RecipeDataSettingCDC.objRecipeSettingInfo.EnableStatus == eEnableStatus.E_ENABLE)
                    {
                        string device = this.ReceipeIndividualSettingsDialog.txtTopDevice.Text;
                            device = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(device, "WORD_RW");

                        if (!string.IsNullOrEmpty(device))
                        {
                            this.deviceName = device;
                            this.ReceipeIndividualSettingsDialog.txtTopDevice.Text = this.deviceName;
                            this.listOfDeviceAddress.Clear();
                            listOfDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetTriggerDeviceAddress(WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(device),
                                                                                                                    ReceipeIndividualSettingsDialog.ipNumberOfData.Value,
                                                                                                                    GetDeviceAdressIntervalCount());
                        }
                    }
                }
                else
                {
                    // In single mode the picker opens when the channel is enabled or the box has
                    // text, and objRecipeSettingInfo.TargetTopDevice is also updated. InitDataTab
                    // always runs afterwards, even if the picker returned nothing.
                    if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked || this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty)
                    {
                        string device = this.ReceipeIndividualSettingsDialog.txtTopDevice.Text;
                            
                            device = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(device, "WORD_RW"); 

                        if (!string.IsNullOrEmpty(device))
                        {
                            this.deviceName = device;
                            
                            this.ReceipeIndividualSettingsDialog.txtTopDevice.Text = this.deviceName;
                            RecipeDataSettingCDC.objRecipeSettingInfo.TargetTopDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(this.deviceName);
                            this.listOfDeviceAddress.Clear();
                            listOfDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetTriggerDeviceAddress(WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(device),
                                                                                                                    ReceipeIndividualSettingsDialog.ipNumberOfData.Value,
                                                                                                                    GetDeviceAdressIntervalCount());
                        }
                    }

                    this.InitDataTab();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region chkEnable_CheckedChanged

        /// <summary>
        /// For chkEnable_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
                {
                    // In multi mode the last chosen data type is restored and the combined status
                    // is marked enabled at once. In single mode import, export and the grid are
                    // enabled again and rows are rebuilt from recipeDataArr, which
                    // chkDisable_CheckedChanged left intact.
                    if (RecipeDataSettingCDC.isMultiFlag)
                    {

                        this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem = this.sDefaultDatatype;
                        RecipeDataSettingCDC.objRecipeSettingInfo.EnableStatus = eEnableStatus.E_ENABLE;
                    }
                else
                {
                        this.ReceipeIndividualSettingsDialog.BtnExport.Enabled = true;
                        this.ReceipeIndividualSettingsDialog.btnImport.Enabled = true;
                        this.ReceipeIndividualSettingsDialog.listViewSettings.Enabled = true;
                        this.InitDataTab();
    }
                    // The channel-tab controls are enabled in both modes; unchecking does nothing
                    // here, since chkDisable_CheckedChanged handles the disabled state.
                    this.ReceipeIndividualSettingsDialog.lblReceipeName.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.lblDataType.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.lblTopDevice.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.lblNumberOfData.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.txtReceipeName.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.cmbDataType.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.txtTopDevice.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.ipNumberOfData.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.btnTopDevice.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.grpDisplayType.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }
        #endregion

        #region chkDisable_CheckedChanged

        /// <summary>
        /// For chkDisable_CheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void chkDisable_CheckedChanged(object sender, EventArgs e)
        {
            // The handler acts only when chkDisable becomes ticked.
            if (!this.ReceipeIndividualSettingsDialog.chkDisable.Checked)
            {
                return;
            }

            this.ReceipeIndividualSettingsDialog.lblReceipeName.Enabled = false;
            this.ReceipeIndividualSettingsDialog.lblDataType.Enabled = false;
            this.ReceipeIndividualSettingsDialog.lblTopDevice.Enabled = false;
            this.ReceipeIndividualSettingsDialog.lblNumberOfData.Enabled = false;
            this.ReceipeIndividualSettingsDialog.txtReceipeName.Enabled = false;
            this.ReceipeIndividualSettingsDialog.cmbDataType.Enabled = false;
            this.ReceipeIndividualSettingsDialog.txtTopDevice.Enabled = false;
            this.ReceipeIndividualSettingsDialog.ipNumberOfData.Enabled = false;
            this.ReceipeIndividualSettingsDialog.btnTopDevice.Enabled = false;
            this.ReceipeIndividualSettingsDialog.grpDisplayType.Enabled = false;
            this.ReceipeIndividualSettingsDialog.BtnExport.Enabled = false;
            this.ReceipeIndividualSettingsDialog.btnImport.Enabled = false;
            this.ReceipeIndividualSettingsDialog.listViewSettings.Enabled = false;
            // Only the rows are removed; the columns and all buffers stay, so enabling again
            // regenerates the same values.
            this.ReceipeIndividualSettingsDialog.listViewSettings.Items.Clear();
        }

        #endregion

        #region InitialGridColumn()

        /// <summary>
        /// For InitialGridColumn()
        /// </summary>
        private void InitialGridColumn()
        {
            // The column order is fixed: 0 row number, 1 device address, 2 data; every SubItems[2]
            // in this handler refers to the data column.
            this.ReceipeIndividualSettingsDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NO_50"));
            this.ReceipeIndividualSettingsDialog.listViewSettings.Columns[0].Width = 45;
            this.ReceipeIndividualSettingsDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DEVICE_TO_50"));
            this.ReceipeIndividualSettingsDialog.listViewSettings.Columns[1].Width = 105;
            this.ReceipeIndividualSettingsDialog.listViewSettings.Columns.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECEIPE_DATA_TAB_50"));
            this.ReceipeIndividualSettingsDialog.listViewSettings.Columns[2].Width = 70;
        }
        #endregion

        #region listViewSettings_DoubleClick

        /// <summary>
        /// For listViewSettings_DoubleClick
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void listViewSettings_DoubleClick(object sender, EventArgs e)
        {
            // ListViewExDoubleClick first records the clicked row and column. Only the data column
            // starts an edit; the editor gets the cell text and is moved 2 pixels down after
            // DisplayControl places it. IsAcceptsReturn stays true until textBoxObj_Leave resets
            // it.
            this.ReceipeIndividualSettingsDialog.listViewSettings.ListViewExDoubleClick(sender, e);
            if (this.ReceipeIndividualSettingsDialog.listViewSettings.GetColumnNumber() == 2)
            {
                this.ReceipeIndividualSettingsDialog.listViewSettings.IsAcceptsReturn = true;
                int rowno = this.ReceipeIndividualSettingsDialog.listViewSettings.GetRowNumber();
                this.textBoxObj.Text = this.ReceipeIndividualSettingsDialog.listViewSettings.Items[rowno].SubItems[2].Text;
                this.ReceipeIndividualSettingsDialog.listViewSettings.DisplayControl(this.textBoxObj);
                this.textBoxObj.Location = new Point(this.textBoxObj.Location.X, this.textBoxObj.Location.Y + 2);
            }
        }
        #endregion

        #region InitMultiData()

        /// <summary>
        /// For InitMultiData()
        /// </summary>
       private void InitMultiData()
        {
            // The data tab, channel group and recipe name are hidden, so no grid editing happens
            // in multi mode; textBoxObj is never added to the grid because OnInitDialog does not
            // run.
            this.ReceipeIndividualSettingsDialog.tabData.Visible = false;
            this.ReceipeIndividualSettingsDialog.grpChannelTab.Visible = false;
            this.ReceipeIndividualSettingsDialog.lblReceipeName.Visible = false;
            this.ReceipeIndividualSettingsDialog.txtReceipeName.Visible = false;
            this.ReceipeIndividualSettingsDialog.txtReceipeName.Visible = false;
            this.SetMultiSelctionDefaultData();
        }
        #endregion

        #region SetMultiSelctionDefaultData()
        /// <summary>
        /// For SetMultiSelctionDefaultData()
        /// </summary>
        private void SetMultiSelctionDefaultData()
        {

            // CheckIsMultiFlagArray entries gate which combined values from objRecipeSettingInfo
            // are shown: 1 access, 2 trigger setting, 3 read trigger, 4 write trigger, 5 enable
            // status, 7 top device, 8 data type, 9 row count, 10 display type. A false entry
            // leaves its controls blank, unchecked or disabled.
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[2])
            {
                if (RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting == eReadWriteProperty.E_RWP_READ)
                {
                    // triggerType records the shown option as the baseline that btnOK_Click
                    // compares against to set changeInMulti.
                    triggerType = eReadWriteProperty.E_RWP_READ;
                    this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked = true;
                    this.ReceipeIndividualSettingsDialog.lblReadTrigger.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.btnReadTrigger.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.lblPLCToReceipe.Enabled = true;
                }
                else if (RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting == eReadWriteProperty.E_RWP_READWRITE)
                {
                    triggerType = eReadWriteProperty.E_RWP_READWRITE;
                    this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked = true;
                }
                else if (RecipeDataSettingCDC.objRecipeSettingInfo.TriggerSetting == eReadWriteProperty.E_RWP_WRITE)
                {
                    triggerType = eReadWriteProperty.E_RWP_WRITE;
                    this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked = true;
                    if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[1])
                    {
                        if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[3])
                        {
                            this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = true;
                            this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = true;
                            this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = true;
                            this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked = false;
                this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked = false;
                this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked = false;
                this.ReceipeIndividualSettingsDialog.lblReadTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.btnReadTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblPLCToReceipe.Enabled = false;
                this.ReceipeIndividualSettingsDialog.txtReadTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = false;
                this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = false;
            }
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[3])
            {
                WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtReadTrigger, RecipeDataSettingCDC.objRecipeSettingInfo.ReadTriggerDevice);
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text = string.Empty;
            }
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[4])
            {
                WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtWriteTrigger, RecipeDataSettingCDC.objRecipeSettingInfo.WriteTriggerDevice);
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text = string.Empty;
            }

            // readDevice and writeDevice record the shown trigger devices;
            // ErrorCheckForMultiSelectin compares against them to decide whether empty or
            // unchanged boxes need checking.
            this.readDevice = this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text;
            this.writeDevice = this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text;
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[5])
            {
                if (RecipeDataSettingCDC.objRecipeSettingInfo.EnableStatus == eEnableStatus.E_ENABLE)
                {
                    this.ReceipeIndividualSettingsDialog.grpEnableDisable.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.chkEnable.Checked = true;
                    this.ReceipeIndividualSettingsDialog.lblTopDevice.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.txtTopDevice.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.btnTopDevice.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.lblDataType.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.lblNumberOfData.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.ipNumberOfData.Enabled = true;
                    this.ReceipeIndividualSettingsDialog.grpDisplayType.Enabled = true;
                    // enableType records the shown status as the baseline for changeEnable in
                    // btnOK_Click.
                    enableType = eEnableStatus.E_ENABLE;
                }
                else
                {
                    this.ReceipeIndividualSettingsDialog.chkDisable.Checked = true;
                    enableType = eEnableStatus.E_DISABLE;
                }
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.chkEnable.Checked = false;
                this.ReceipeIndividualSettingsDialog.chkDisable.Checked = false;
                this.ReceipeIndividualSettingsDialog.lblTopDevice.Enabled = false;
                this.ReceipeIndividualSettingsDialog.btnTopDevice.Enabled = false;
                this.ReceipeIndividualSettingsDialog.txtTopDevice.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblDataType.Enabled = false;
                this.ReceipeIndividualSettingsDialog.cmbDataType.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblNumberOfData.Enabled = false;
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.Enabled = false;
                this.ReceipeIndividualSettingsDialog.grpDisplayType.Enabled = false;
            }
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[7])
            {
                WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtTopDevice, RecipeDataSettingCDC.objRecipeSettingInfo.TargetTopDevice);
            }
            // topDevice records the shown top device for the tab 2 check in
            // ErrorCheckForMultiSelectin.
            this.topDevice = this.ReceipeIndividualSettingsDialog.txtTopDevice.Text;
            // Items must be listed before SelectedItem can pick one; with entry 8 false,
            // SelectedIndex -1 leaves the combo empty and the count and display controls disabled.
            this.SetDataTypeValue();
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[8])
            {
                this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedItem = this.GetDataType(RecipeDataSettingCDC.objRecipeSettingInfo.DataType);
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndex = -1;
                this.ReceipeIndividualSettingsDialog.grpDisplayType.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblNumberOfData.Enabled = false;
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.Enabled = false;
            }
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[9])
            {
                // The count is applied only when CheckIsMultiFlagArray[9] is true; otherwise the
                // control keeps its initial value.
                this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value = Convert.ToInt32(RecipeDataSettingCDC.objRecipeSettingInfo.NoofDevices);
            }
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[10])
            {
                if (RecipeDataSettingCDC.objRecipeSettingInfo.DisplayType == eDisplayType.E_DECIMAL_DISPLAY)
                {
                    this.ReceipeIndividualSettingsDialog.radioDecimal.Checked = true;
                }
                else
                {
                    this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked = true;
                }
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.radioDecimal.Checked = false;
                this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked = false;
            }
            if (RecipeDataSettingCDC.objRecipeSettingInfo.CheckIsMultiFlagArray[1])
            {
                if (RecipeDataSettingCDC.objRecipeSettingInfo.AccessTo == eAccessTo.InternalMemory)
                {
                    // accessType records the baseline, and checking the radio runs its handler,
                    // which sets file name visibility and trigger options.
                    this.ReceipeIndividualSettingsDialog.radioInternalMemory.Checked = true;
                    accessType = eAccessTo.InternalMemory;
                }
                else
                {
                    this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked = true;
                    accessType = eAccessTo.MemoryCard;
                }
            }
            else
            {
                this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked = false;
                this.ReceipeIndividualSettingsDialog.radioInternalMemory.Checked = false;
                this.ReceipeIndividualSettingsDialog.grpTriggerSetting.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblReadTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.btnReadTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblPLCToReceipe.Enabled = false;
                this.ReceipeIndividualSettingsDialog.txtReadTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblWriteTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.btnWriteTrigger.Enabled = false;
                this.ReceipeIndividualSettingsDialog.lblReceipeToPLC.Enabled = false;
                this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Enabled = false;
            }
            // One copy of each selected channel's data is buffered in ListBlockNo order, so buffer
            // i belongs to ListBlockNo[i] and ListChannelNo[i]. recipeDataArr is reassigned each
            // pass and ends as the same list object as the last buffer.
            for (int i = 0; i < RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo.Count(); i++)
            {
                int blockno = RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo[i] - 1;
                int channelno = RecipeDataSettingCDC.objRecipeSettingInfo.ListChannelNo[i];

                recipeDataArr = new List<string>(RecipeDataSettingCDC.RecipeBlockArray[blockno].RecipeChannelArray[channelno].RecipeDataArr);
                this.recipeDataArrForMultiSelected.Add(recipeDataArr);
            }
        }
        #endregion

        #region SetMultiSelctionDefaultDataInCDC()
        /// <summary>
        /// For SetMultiSelctionDefaultDataInCDC()
        /// </summary>
        private void SetMultiSelctionDefaultDataInCDC()
        {
            int Index, ChannelIndex;
            string recNamePrefix = "Recipe";
            string fileNamePrefix = "RCP";
            // The block section runs only when an access radio is ticked, so untouched mixed
            // access leaves blocks unchanged. A validation failure returns before anything is
            // written and keeps the dialog open.
            if (this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked || this.ReceipeIndividualSettingsDialog.radioInternalMemory.Checked)
            {
                if (!ErrorCheckForMultiSelectin(1))
                {
                    return;
                }

                for (int i = 0; i < RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo.Count(); i++)
                {
                    Index = RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo[i] - 1;
                    ChannelIndex = RecipeDataSettingCDC.objRecipeSettingInfo.ListChannelNo[i];
                    string strRow_No = CDC.Helper.GetRowNumber(Index, ChannelIndex);

                    // Internal memory also resets each channel's CSV file name and the block's
                    // strCSVFileName to "RCP" plus the row number; memory card keeps the existing
                    // names.
                    if (this.ReceipeIndividualSettingsDialog.radioMemoryCard.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[Index].AccessTo = eAccessTo.MemoryCard;
                    }
                    else
                    {
                         RecipeDataSettingCDC.RecipeBlockArray[Index].AccessTo = eAccessTo.InternalMemory;
                        RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].CSVFileName = fileNamePrefix + strRow_No;
                        RecipeDataSettingCDC.RecipeBlockArray[Index].strCSVFileName = fileNamePrefix + strRow_No;
                    }

                    if (this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[Index].TriggerSetting = eReadWriteProperty.E_RWP_READ;
                    }
                    else if (this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[Index].TriggerSetting = eReadWriteProperty.E_RWP_READWRITE;
                    }
                    else if (this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[Index].TriggerSetting = eReadWriteProperty.E_RWP_WRITE;
                    }

                    // A trigger device is written only when its box is non-empty and a matching
                    // option is ticked.
                    if (this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text != string.Empty)
                    {
                        if (this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked || this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[Index].ReadTriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtReadTrigger.Text);
                            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(RecipeDataSettingCDC.RecipeBlockArray[Index].ReadTriggerDevice);
                        }
                    }

                    if (this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text != string.Empty)
                    {
                        if (this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked || this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[Index].WriteTriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtWriteTrigger.Text);
                            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(RecipeDataSettingCDC.RecipeBlockArray[Index].WriteTriggerDevice);
                        }
                    }

                    
                }
            }

            // The channel section runs only with enable or disable ticked. Its validation failure
            // returns after the block section has already written its values.
            if (this.ReceipeIndividualSettingsDialog.chkDisable.Checked || this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
            {
                if (!ErrorCheckForMultiSelectin(2))
                {
                    return;
                }
                for (int i = 0; i < RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo.Count(); i++)
                {
                    Index = RecipeDataSettingCDC.objRecipeSettingInfo.ListBlockNo[i] - 1;
                    ChannelIndex = RecipeDataSettingCDC.objRecipeSettingInfo.ListChannelNo[i];
                    string row_No = CDC.Helper.GetRowNumber(Index, ChannelIndex);
                    if (this.ReceipeIndividualSettingsDialog.chkDisable.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].EnableStatus = eEnableStatus.E_DISABLE;
                    }
                    else if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
                    {
                        RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].EnableStatus = eEnableStatus.E_ENABLE;
                    }
                    if (this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
                    {
                        if (this.ReceipeIndividualSettingsDialog.ipNumberOfData.Text != string.Empty)
                        {
                            // With a count present, the stored count is replaced and each buffered
                            // value is written back by position into the channel's RecipeDataArr;
                            // values are assigned into existing positions, so the stored list must
                            // be at least as long as the buffer.
                            RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].NoofDevices = Convert.ToInt16(this.ReceipeIndividualSettingsDialog.ipNumberOfData.Value);
                            for (int j = 0; j < this.recipeDataArrForMultiSelected[i].Count; j++)
                            {
                                string data = this.recipeDataArrForMultiSelected[i][j].ToString();
                                // When the channel at CurrentBlockNo and CurrentChannelNo is
                                // Float32, each value goes through double parsing. Otherwise a
                                // value is converted when the stored display type differs from the
                                // ticked radio: hexadecimal "FF" becomes "255", or decimal "255"
                                // becomes "FF".
                                if (RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].RecipeChannelArray[CurrentChannelNo].DataType == eDataType.E_DT_FLOAT32)
                                {
                                    double tempDouble = double.Parse(data, NumberStyles.Float, CultureInfo.InvariantCulture);
                                    RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].RecipeDataArr[j] = tempDouble.ToString(CultureInfo.InvariantCulture);
                                }
                                else if (RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].DisplayType == eDisplayType.Hexadecimal && this.ReceipeIndividualSettingsDialog.radioDecimal.Checked)
                                {
                                    data = Convert.ToInt64(data, 16).ToString();
                                    RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].RecipeDataArr[j] = data;
                                }
                                else if (RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].DisplayType == eDisplayType.E_DECIMAL_DISPLAY && this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                                {
                                    data = string.Format("{0:X}", Convert.ToInt64(data));
                                    RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].RecipeDataArr[j] = data;
                                }
                                else
                                {
                                    RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].RecipeDataArr[j] = data;
                                }
                            }
                        }
                        if (this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty)
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].TargetTopDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtTopDevice.Text);
                            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].TargetTopDevice);
                        }
                        // The recipe name is reset to "Recipe" plus the row number; the display
                        // type changes only when a radio is ticked.
                        RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].RecipeName = recNamePrefix + row_No;
                        if (this.ReceipeIndividualSettingsDialog.radioDecimal.Checked)
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].DisplayType = eDisplayType.E_DECIMAL_DISPLAY;
                        }
                        else if (this.ReceipeIndividualSettingsDialog.radioHexaDecimal.Checked)
                        {
                            RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].DisplayType = eDisplayType.Hexadecimal;
                        }
                        // Passing the channel's own type as the default means SelectedIndex -1
                        // keeps that type.
                        RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].DataType = this.SetDatatype(this.ReceipeIndividualSettingsDialog.cmbDataType.SelectedIndex, RecipeDataSettingCDC.RecipeBlockArray[Index].RecipeChannelArray[ChannelIndex].DataType);
                    }
                }
            }
            // Close is reached whenever no validation failed, including when neither section
            // applied.
            this.ReceipeIndividualSettingsDialog.Close();
        }
        #endregion

        #region ErrorCheckForMultiSelectin


        /// <summary>
        /// For ErrorCheckForMultiSelectin
        /// </summary>
        /// <param name="tabno">int</param>
        /// <returns>bool</returns>
        private bool ErrorCheckForMultiSelectin(int tabno)
        {
            // tabno 1 checks the trigger devices; any other value reaches the top device checks.
            bool returnValue = true;
            if (tabno == 1)
            {
                // An empty required trigger box is an error only if trigger or access changed, or
                // the box showed a device at opening; a box left blank because the selected blocks
                // differ is accepted. Only the first matching case of this if/else chain is
                // checked.
                if (this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text == string.Empty && this.ReceipeIndividualSettingsDialog.chkReadOnly.Checked)
                {
                    if (changeInMulti || string.Empty != this.readDevice)
                    {
                        this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                        this.ReceipeIndividualSettingsDialog.txtReadTrigger.Focus();
                        System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        returnValue = false;
                        return returnValue;
                    }
                }
                else if (this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text == string.Empty && this.ReceipeIndividualSettingsDialog.chkWriteOnly.Checked)
                {
                    if (changeInMulti || string.Empty != this.writeDevice)
                    {
                        this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                        this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Focus();
                        System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        returnValue = false;
                        return returnValue;
                    }
                }
                else if (this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text == string.Empty || this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text == string.Empty)
                {
                    if (this.ReceipeIndividualSettingsDialog.chkReadWrite.Checked)
                    {
                        if (changeInMulti || string.Empty != this.writeDevice || string.Empty != this.readDevice)
                        {
                            this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 0;
                            if (this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text == string.Empty)
                            {
                                this.ReceipeIndividualSettingsDialog.txtReadTrigger.Focus();
                            }
                            else
                            {
                                this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Focus();
                            }
                            System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            returnValue = false;
                            return returnValue;
                        }
                    }
                }
            }
            if (tabno == 2)
            {
                // An empty top device with chkEnable ticked is an error only if the enable status
                // changed or a device was shown at opening.
                if (this.ReceipeIndividualSettingsDialog.txtTopDevice.Text == string.Empty && this.ReceipeIndividualSettingsDialog.chkEnable.Checked)
                {
                    if (changeEnable || this.topDevice != string.Empty)
                    {
                        this.ReceipeIndividualSettingsDialog.m_tabControlReceipeSetting.SelectedTabIndex = 1;
                        this.ReceipeIndividualSettingsDialog.txtTopDevice.Focus();
                        System.Windows.Forms.MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RECIPE_INVALID_DEVICE_ERROR_50"), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_SETTINGS_50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        returnValue = false;
                        return returnValue;
                    }
                }
            }
            if (tabno == 1)
            {
                // Triggers are validated only when they differ from their opening value or the
                // mode changed; ValidDeviceAddress skips a box whose option is not ticked. The
                // write trigger result is returned directly.
                if (changeInMulti || this.readDevice != this.ReceipeIndividualSettingsDialog.txtReadTrigger.Text)
                {
                    returnValue = this.ValidDeviceAddress(1);
                    if (!returnValue)
                    {
                        return returnValue;
                    }
                }
                if (changeInMulti || this.writeDevice != this.ReceipeIndividualSettingsDialog.txtWriteTrigger.Text)
                {
                    returnValue = this.ValidDeviceAddress(2);
                    return returnValue;
                }
            }
            else
            {
                // A non-empty top device is validated with the "WORD_RW" type and its result
                // returned.
                if (this.ReceipeIndividualSettingsDialog.txtTopDevice.Text != string.Empty)
                {
                    returnValue = this.ValidDeviceAddress(3);
                    return returnValue;
                }
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// For set the device address from edited CDC to the Window(With Symbol)
        /// </summary>
        private void SetDeviceAddressVelusFromCDCToTextBox()
        {
            // The three boxes are written to the CDC first, then refilled from the stored values,
            // so they show the form UpdateTextBoxValues produces. The top device goes to
            // objRecipeSettingInfo.TargetTopDevice; btnOK_Click sets the channel's TargetTopDevice
            // separately.
            SetDeviceAddressVelusFromTextBoxToCDC();

            WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtTopDevice, RecipeDataSettingCDC.objRecipeSettingInfo.TargetTopDevice);
            WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtReadTrigger, RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].ReadTriggerDevice);
            WindOINV4.TagManager.NV3HelperFunctions.UpdateTextBoxValues(this.ReceipeIndividualSettingsDialog.txtWriteTrigger, RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].WriteTriggerDevice);
        }

        /// <summary>
        /// For set the device address to CDC from the Value of the Window
        /// </summary>
        private void SetDeviceAddressVelusFromTextBoxToCDC()
        {
            // All three assignments happen whether or not the boxes are empty, so the current
            // block's trigger devices are always overwritten with the converted box text.
            RecipeDataSettingCDC.objRecipeSettingInfo.TargetTopDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtTopDevice.Text);
            RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].ReadTriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtReadTrigger.Text);
            RecipeDataSettingCDC.RecipeBlockArray[RecipeDataSettingCDC.CurrentBlockNo - 1].WriteTriggerDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(ReceipeIndividualSettingsDialog.txtWriteTrigger.Text);
        }
    }
}
