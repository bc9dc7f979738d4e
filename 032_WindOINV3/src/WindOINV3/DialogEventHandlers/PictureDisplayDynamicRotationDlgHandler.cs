/*
 * Edits a picture display's dynamic rotation settings in a modal dialog and writes them back into
 * the PictureDisplayCDC given to the constructor. The constructor calls Init, which builds the
 * data type table, fills the dialog from the CDC, sets visibility, subscribes the handlers and
 * then blocks in ShowDialog until the dialog closes. The handlers keep three groups in step: value
 * range, angle range and center point, each set either as numbers or as device addresses. They
 * share the previous data type, the previous device-mode flags, the raw Float32 texts and the last
 * accepted numbers. Only the OK handler writes to the CDC, and only after ValidateDialogInfo
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.CDC;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Drawing;
using WindOINV4.TagManager;
using TCE;
using WindOINV3.DeviceCommunication;
using WindOINV3.Global;
using WindOINV3.Drawing;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// The constructor is the only entry point. Results reach the caller only through the
    /// PictureDisplayCDC and PictureInfoCDC objects passed in, which the handlers change while the
    /// dialog is shown.
    /// </summary>
    class PictureDisplayDynamicRotationDlgHandler
    {
        /// <summary>
        /// The dialog instance is created by DialogFactory in Init. Every handler reads and writes
        /// its controls, so Init must create it before anything else touches the dialog.
        /// </summary>
        private PictureDisplayDynamicRotationDialog dynamicRotationDialog;
        /// <summary>
        /// This holds the object received by the constructor, not a separate instance. BtnOK_Click
        /// is the only method here that assigns its properties, so closing the dialog any other way
        /// leaves it as it was loaded.
        /// </summary>
        private PictureDisplayCDC dynamicCDC_LocalCopy;
        /// <summary>
        /// The picture information is read for IsPictureSet. BtnSpecifyFromPicture_Click uses its
        /// DynamicX and DynamicY to pass the center point to the picture dialog and to read it
        /// back.
        /// </summary>
        private PictureInfoCDC pictureInformation;
        /// <summary>
        /// The cast of -1 gives a value that matches none of the list entries, so it cannot be
        /// mistaken for a real type. SetDialogInfo replaces it with the loaded type before any
        /// handler runs, and CmbDataType_SelectedIndexChanged compares against it to know which
        /// type the user is switching from.
        /// </summary>
        private eDataType preDataType = (eDataType)(-1);
        /// <summary>
        /// The combo box is bound to this list, so a combo SelectedIndex is used directly as an
        /// index into it. Reordering the entries changes which type each index means everywhere in
        /// this class.
        /// </summary>
        private List<DataTypeCDCForPictureDisplay> dataTypeList;
        /// <summary>
        /// These six fields hold the last accepted value of each numeric input. They are refreshed
        /// by RememberLastNumber, and SetLastValueOfNumericUnDown writes one of them back into an
        /// input when the typed text fails to parse or falls outside the input's Minimum and
        /// Maximum.
        /// </summary>
        private decimal lastMin;
        private decimal lastMax;
        private decimal lastStart;
        private decimal lastEnd;
        private decimal lastCenterX;
        private decimal lastCenterY;
        /// <summary>
        /// The three messages are loaded once, when the handler is constructed, and are shown only
        /// by ValidateDevice. The first is for an empty address, the second for an address that
        /// fails ValidateDeviceAddress, and the third for a host device that cannot supply the two
        /// words a 32-bit type needs.
        /// </summary>
        private string errorMessage1 = XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR1_50");
        private string errorMessage2 = XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR2_50");
        private string errorMessage3 = XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR3_50");

        /// <summary>
        /// Each flag records whether its group was in device mode before the latest radio change.
        /// When a group switches from device mode back to value mode, its radio handler resets the
        /// numbers to defaults; when the group was already in value mode, the handler keeps the
        /// existing numbers.
        /// </summary>
        private bool isValueDeviceChecked = false;
        private bool isAngleDeviceChecked = false;
        private bool isCenterDeviceChecked = false;

        /// <summary>
        /// These strings hold the raw text of the Float32 min and max text boxes. SetDialogInfo
        /// seeds them from the CDC, and TxtValueMax_TextChanged keeps them current.
        /// CmbDataType_SelectedIndexChanged parses them when the user switches from Float32 to an
        /// integer type.
        /// </summary>
        private string floatMinValue = string.Empty;
        private string floatMaxValue = string.Empty;

        #region Constructor
        /// <summary>
        /// The constructor returns only after the dialog has closed, because Init ends with
        /// ShowDialog. Any exception is logged and swallowed, so the caller gets no signal of
        /// failure and the CDC may be partly updated or untouched.
        /// </summary>
        public PictureDisplayDynamicRotationDlgHandler(PictureDisplayCDC dynamicCDC, PictureInfoCDC pictureInfo)
        {
            try
            {
                // The parameter reference is stored as is, so the edits made by BtnOK_Click are
                // visible to the caller through its own variable.
                dynamicCDC_LocalCopy = dynamicCDC;
                pictureInformation = pictureInfo;
                floatMinValue = string.Empty;
                floatMaxValue = string.Empty;
                // Init must run after both fields are assigned, because SetDialogInfo reads the
                // CDC and the specify-from-picture handler reads the picture information.
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion 

        #region Binding of Dynamic Rotation Dialog
        /// <summary>
        /// The order of steps matters. The data type list must exist before SetDialogInfo binds the
        /// combo box to it. ShowHideControls reads radio states and the combo index that
        /// SetDialogInfo sets. Events are subscribed only after the controls are filled, so loading
        /// values does not run the change handlers that would reset them to 0 and 360.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PictureDisplayDynamicRotationDialog;
            dynamicRotationDialog = (PictureDisplayDynamicRotationDialog)DialogFactory.Default.CreateDialog();
            //Update dynamic dialog language
            MultiLanguage.Default.UpdateStrings(dynamicRotationDialog);
            //Init DataType Data Source
            InitDataTypeList();
            SetDialogInfo();
            //Set show and hide of controls.
            ShowHideControls();
            SubscribeEvents();
            // ShowDialog blocks here until the dialog closes, either through BtnOK_Click calling
            // Close or through the dialog's own close controls.
            dynamicRotationDialog.ShowDialog();
        }
        #endregion

        #region Init Series of Data
        /// <summary>
        /// Each entry pairs the combo text with the enum stored in the CDC and with the limits
        /// applied to the integer inputs. For example, BIN16(I) limits both inputs to -32768
        /// through 32767.
        /// </summary>
        private void InitDataTypeList()
        {
            dataTypeList = new List<DataTypeCDCForPictureDisplay>();
            // The list order fixes the combo index of each type. SetDialogInfo finds the loaded
            // type's index with FindIndex, so the order does not need to match the enum values.
            dataTypeList.Add(new DataTypeCDCForPictureDisplay() { DisplayText = "UBIN16(W)", MaxValue = 65535, MinValue = 0, DataType = eDataType.E_DT_BIN16_PLUS });
            dataTypeList.Add(new DataTypeCDCForPictureDisplay() { DisplayText = "BIN16(I)", MaxValue = 32767, MinValue = -32768, DataType = eDataType.E_DT_BIN16_PLUSMINUS });
            // The UBIN32 maximum, 4294967295, exceeds int. For that reason this type is stored in
            // the unsigned ValueRangeMinU and ValueRangeMaxU fields rather than the int fields.
            dataTypeList.Add(new DataTypeCDCForPictureDisplay() { DisplayText = "UBIN32(D)", MaxValue = 4294967295, MinValue = 0, DataType = eDataType.E_DT_BIN32_PLUS });
            dataTypeList.Add(new DataTypeCDCForPictureDisplay() { DisplayText = "BIN32(L)", MaxValue = 2147483647, MinValue = -2147483648, DataType = eDataType.E_DT_BIN32_PLUSMINUS });
            dataTypeList.Add(new DataTypeCDCForPictureDisplay() { DisplayText = "BCD4(B)", MaxValue = 9999, MinValue = -999, DataType = eDataType.E_DT_BCD4 });
            dataTypeList.Add(new DataTypeCDCForPictureDisplay() { DisplayText = "BCD8(EB)", MaxValue = 99999999, MinValue = -9999999, DataType = eDataType.E_DT_BCD8 });
            // Float32 gets no MinValue or MaxValue here. SetMinMaxValue skips this type, and its
            // numbers are entered as text in txtValueMin and txtValueMax instead of the integer
            // inputs.
            dataTypeList.Add(new DataTypeCDCForPictureDisplay() { DisplayText = "Float32(F)", DataType = eDataType.E_DT_FLOAT32 });
        }
        #endregion

        #region Set dialog info
        /// <summary>
        /// Set dialog info.
        /// </summary>
        private void SetDialogInfo()
        {
            // The stored CDC address is converted to its display form for the text box.
            // BtnOK_Click converts it back with GetCDCDeviceAddressByInputDeviceAddress.
            dynamicRotationDialog.txtSourceDevice.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dynamicCDC_LocalCopy.SourceDeviceName,true);

            dynamicRotationDialog.cmbDataType.DataSource = dataTypeList;
            // The combo selection is found by matching the stored DataType against the list's enum
            // values, not by assuming an index.
            dynamicRotationDialog.cmbDataType.SelectedIndex = dataTypeList.FindIndex(u => u.DataType == dynamicCDC_LocalCopy.DataType);
            // This seeds the previous type with the loaded one. The first user change of the combo
            // then converts from the type actually shown.
            preDataType = dynamicCDC_LocalCopy.DataType;
            // The limits must be set before the integer inputs receive their values below, because
            // a NumericUpDown rejects a Value outside Minimum and Maximum.
            SetMinMaxValue(dynamicRotationDialog.cmbDataType.SelectedIndex);
            dynamicRotationDialog.chkUseCustomSettings.Checked = (dynamicCDC_LocalCopy.UseCustomSettings == eCheckState.E_CHECKED);

            //value range
            if (dynamicCDC_LocalCopy.ValueRangeMethod == eMinMaxMode.E_VALUE_MINMAX)
            {
                // In value mode the numbers come from one of three field sets, chosen by the data
                // type.
                dynamicRotationDialog.rdValueValue.Checked = true;

                if (dynamicCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                {
                    // The float is formatted with the invariant culture, so the decimal point
                    // stays a period on any system locale. The unformatted text is saved in
                    // floatMinValue before Helper.FormTextForFloat32 reshapes the displayed copy.
                    string floatValue = dynamicCDC_LocalCopy.ValueRangeMinF.ToString(CultureInfo.InvariantCulture);
                    floatMinValue = floatValue;
                    Helper.FormTextForFloat32(ref floatValue, "0");
                    dynamicRotationDialog.txtValueMin.Text = floatValue;

                    floatValue = dynamicCDC_LocalCopy.ValueRangeMaxF.ToString(CultureInfo.InvariantCulture);
                    // The raw max text is likewise kept in floatMaxValue before formatting.
                    floatMaxValue = floatValue;
                    Helper.FormTextForFloat32(ref floatValue, "0");
                    dynamicRotationDialog.txtValueMax.Text = floatValue;
                }
                else if (dynamicCDC_LocalCopy.DataType == eDataType.E_DT_BIN32_PLUS)
                { 
                    // UBIN32 values come from the unsigned fields, since they can exceed int.
                    dynamicRotationDialog.intInputValueMin.Value = dynamicCDC_LocalCopy.ValueRangeMinU;
                    dynamicRotationDialog.integerInputValueMax.Value = dynamicCDC_LocalCopy.ValueRangeMaxU;
                }
                else
                {
                    // All other integer types are read from the signed int fields. Every range in
                    // the table, apart from UBIN32's, fits in int.
                    dynamicRotationDialog.intInputValueMin.Value = dynamicCDC_LocalCopy.ValueRangeMin;
                    dynamicRotationDialog.integerInputValueMax.Value = dynamicCDC_LocalCopy.ValueRangeMax;
                }
            }
            else
            {
                // In device mode the same txtValueMin and txtValueMax boxes that hold Float32
                // numbers hold device addresses instead. The integer inputs keep whatever values
                // they had.
                dynamicRotationDialog.rdValueDevice.Checked = true;
                dynamicRotationDialog.txtValueMin.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dynamicCDC_LocalCopy.ValueRangeMinDeviceName,true);
                dynamicRotationDialog.txtValueMax.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dynamicCDC_LocalCopy.ValueRangeMaxDeviceName,true);
            }

            // This records the starting mode, so RdValueValue_CheckedChanged can tell whether a
            // later switch to value mode comes from device mode.
            isValueDeviceChecked = dynamicRotationDialog.rdValueDevice.Checked;

            //value angle
            if (dynamicCDC_LocalCopy.AngleRangeMethod == eMinMaxMode.E_VALUE_MINMAX)
            {
                // Angle start and end in value mode are whole numbers taken from the int fields.
                dynamicRotationDialog.rdAngleValue.Checked = true;
                dynamicRotationDialog.integerInputStart.Value = dynamicCDC_LocalCopy.AngleRangeStart;
                dynamicRotationDialog.integerInputEnd.Value = dynamicCDC_LocalCopy.AngleRangeEnd;
            }
            else
            {
                dynamicRotationDialog.rdAngleDevice.Checked = true;
                dynamicRotationDialog.txtAngleStart.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dynamicCDC_LocalCopy.AngleRangeStartDeviceName,true);
                dynamicRotationDialog.txtAngleEnd.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dynamicCDC_LocalCopy.AngleRangeEndDeviceName,true);
            }

            // This is the baseline for RdAngleValue_CheckedChanged.
            isAngleDeviceChecked = dynamicRotationDialog.rdAngleDevice.Checked;

            //value center
            if (dynamicCDC_LocalCopy.CenterPointMethod == eMinMaxMode.E_VALUE_MINMAX)
            {
                // Center point coordinates in value mode are whole numbers.
                dynamicRotationDialog.rdCenterPtValue.Checked = true;
                dynamicRotationDialog.integerInputX.Value = dynamicCDC_LocalCopy.CenterPtX;
                dynamicRotationDialog.integerInputY.Value = dynamicCDC_LocalCopy.CenterPtY;
            }
            else
            {
                dynamicRotationDialog.rdCenterPtDevice.Checked = true;
                dynamicRotationDialog.txtCenterX.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dynamicCDC_LocalCopy.CenterPtXDeviceName,true);
                dynamicRotationDialog.txtCenterY.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(dynamicCDC_LocalCopy.CenterPtYDeviceName,true);
            }

            // This is the baseline for RdCenterPtValue_CheckedChanged.
            isCenterDeviceChecked = dynamicRotationDialog.rdCenterPtDevice.Checked;

            // ShowMaskControls runs after all the radios are set, because it reads them. When
            // custom settings are off, it forces value mode for the range. No handler runs for
            // that change here, since events are not yet subscribed.
            ShowMaskControls();
            // The last values are seeded from the loaded inputs. A first invalid keystroke then
            // reverts the input to the loaded number.
            RememberLastNumber();
        }
        #endregion

        #region Set Min and Max Value.
        /// <summary>
        /// Set Min and Max Value.
        /// </summary>
        /// <param name="dataTypeIndex">User Combox Select Index</param>
        private void SetMinMaxValue(int dataTypeIndex)
        {
            // For Float32, the integer inputs keep the limits of the previously applied type. They
            // are hidden in that case by ShowHideControls.
            if (dataTypeList[dataTypeIndex].DataType != eDataType.E_DT_FLOAT32)
            {
                // Both inputs get the same limits, so min and max are checked against the type's
                // full range only. Whether min is below max is checked later, by
                // ValidateRangeOfValue.
                dynamicRotationDialog.intInputValueMin.Minimum = dataTypeList[dataTypeIndex].MinValue;
                dynamicRotationDialog.intInputValueMin.Maximum = dataTypeList[dataTypeIndex].MaxValue;
                dynamicRotationDialog.integerInputValueMax.Minimum = dataTypeList[dataTypeIndex].MinValue;
                dynamicRotationDialog.integerInputValueMax.Maximum = dataTypeList[dataTypeIndex].MaxValue;
            }
        }
        #endregion

        #region Show and Hide Controls.
        /// <summary>
        /// Show and Hide Controls
        /// </summary>
        private void ShowHideControls(bool isValue = true, bool isAngle = true, bool isCenterPt = true)
        {
            // Each flag limits the refresh to one group. Each radio handler passes true for its
            // own group only, while Init refreshes all three.
            if (isValue)
            {
                // Browse buttons are shown only in device mode, where an address is picked rather
                // than typed as a number.
                dynamicRotationDialog.btnValueMin.Visible = dynamicRotationDialog.rdValueDevice.Checked;
                dynamicRotationDialog.btnValueMax.Visible = dynamicRotationDialog.rdValueDevice.Checked;

                // The combo's SelectedIndex is used as a list index here, so the combo must
                // already be bound and selected before this runs.
                bool isFloatType = dataTypeList[dynamicRotationDialog.cmbDataType.SelectedIndex].DataType == eDataType.E_DT_FLOAT32;

                // The text boxes are used for two things: Float32 numbers and device addresses.
                // The integer inputs appear only for an integer type in value mode. For example,
                // Float32 in value mode shows the text boxes, and BIN16(I) in value mode shows the
                // integer inputs.
                if (isFloatType || dynamicRotationDialog.rdValueDevice.Checked)
                {
                    dynamicRotationDialog.intInputValueMin.Visible = false;
                    dynamicRotationDialog.integerInputValueMax.Visible = false;
                    dynamicRotationDialog.txtValueMin.Visible = true;
                    dynamicRotationDialog.txtValueMax.Visible = true;
                    
                }
                else
                {
                    dynamicRotationDialog.intInputValueMin.Visible = true;
                    dynamicRotationDialog.integerInputValueMax.Visible = true;
                    dynamicRotationDialog.txtValueMin.Visible = false;
                    dynamicRotationDialog.txtValueMax.Visible = false;
                }

            }

            if (isAngle)
            {
                // In angle value mode, the integer inputs and their degree labels are shown.
                // Otherwise the address text boxes and browse buttons are shown, so exactly one of
                // the two sets is visible.
                dynamicRotationDialog.integerInputStart.Visible = dynamicRotationDialog.rdAngleValue.Checked;
                dynamicRotationDialog.integerInputEnd.Visible = dynamicRotationDialog.rdAngleValue.Checked;
                dynamicRotationDialog.lblDegree1.Visible = dynamicRotationDialog.rdAngleValue.Checked;
                dynamicRotationDialog.lblDegree2.Visible = dynamicRotationDialog.rdAngleValue.Checked;

                dynamicRotationDialog.txtAngleStart.Visible = !dynamicRotationDialog.rdAngleValue.Checked;
                dynamicRotationDialog.txtAngleEnd.Visible = !dynamicRotationDialog.rdAngleValue.Checked;
                dynamicRotationDialog.btnAngleStart.Visible = !dynamicRotationDialog.rdAngleValue.Checked;
                dynamicRotationDialog.btnAngleEnd.Visible = !dynamicRotationDialog.rdAngleValue.Checked;
            }

            if (isCenterPt)
            {
                // The center point follows the same pattern, but without degree labels.
                dynamicRotationDialog.integerInputX.Visible = dynamicRotationDialog.rdCenterPtValue.Checked;
                dynamicRotationDialog.integerInputY.Visible = dynamicRotationDialog.rdCenterPtValue.Checked;

                dynamicRotationDialog.txtCenterX.Visible = !dynamicRotationDialog.rdCenterPtValue.Checked;
                dynamicRotationDialog.txtCenterY.Visible = !dynamicRotationDialog.rdCenterPtValue.Checked;
                dynamicRotationDialog.btnCenterX.Visible = !dynamicRotationDialog.rdCenterPtValue.Checked;
                dynamicRotationDialog.btnCenterY.Visible = !dynamicRotationDialog.rdCenterPtValue.Checked;
            }
        }
        #endregion

        #region Show mask controls.
        /// <summary>
        /// Show mask controls.
        /// </summary>
        private void ShowMaskControls()
        {
            // Every custom-settings control is enabled or disabled together from the checkbox
            // state.
            dynamicRotationDialog.rdValueValue.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.rdValueDevice.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.lblValueMin.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.intInputValueMin.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.txtValueMin.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.btnValueMin.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;

            dynamicRotationDialog.lblAngleRangeCom.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.label1.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.lblAngleRange.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;

            dynamicRotationDialog.lblCenterPtCom.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.label2.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.lblCenterPt.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;

            dynamicRotationDialog.panel1.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;
            dynamicRotationDialog.panel2.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked;

            // With custom settings off, only the value range is saved, and only its max, so value
            // mode is forced. After events are subscribed, a change here is handled by
            // RdValueValue_CheckedChanged, which resets the range to 0 and 360 when coming from
            // device mode.
            if (!dynamicRotationDialog.chkUseCustomSettings.Checked)
            {
                dynamicRotationDialog.rdValueValue.Checked = true;
            }

            // Picking the center from the picture only makes sense when the center is entered as
            // numbers, so the button also depends on center value mode.
            dynamicRotationDialog.btnSpecifyFromPicture.Enabled = dynamicRotationDialog.chkUseCustomSettings.Checked && dynamicRotationDialog.rdCenterPtValue.Checked;
        }
        #endregion

        #region Subscribe Events.
        /// <summary>
        /// This must run after SetDialogInfo, or loading the values would fire the handlers.
        /// Several controls share one handler, which dispatches on the sender's Name.
        /// </summary>
        private void SubscribeEvents()
        {
            dynamicRotationDialog.btnSourceDevice.Click += new EventHandler(BtnSourceDevice_Click);

            dynamicRotationDialog.cmbDataType.SelectedIndexChanged += new EventHandler(CmbDataType_SelectedIndexChanged);
            dynamicRotationDialog.chkUseCustomSettings.CheckedChanged += new EventHandler(chkUseCustomSettings_CheckedChanged);
            dynamicRotationDialog.rdValueValue.CheckedChanged += new EventHandler(RdValueValue_CheckedChanged);
            dynamicRotationDialog.rdAngleValue.CheckedChanged += new EventHandler(RdAngleValue_CheckedChanged);
            dynamicRotationDialog.rdCenterPtValue.CheckedChanged += new EventHandler(RdCenterPtValue_CheckedChanged);

            // All six browse buttons share BtnValueDevice_Click, which maps each button to its own
            // text box.
            dynamicRotationDialog.btnValueMin.Click += new EventHandler(BtnValueDevice_Click);
            dynamicRotationDialog.btnValueMax.Click += new EventHandler(BtnValueDevice_Click);
            dynamicRotationDialog.btnAngleStart.Click += new EventHandler(BtnValueDevice_Click);
            dynamicRotationDialog.btnAngleEnd.Click += new EventHandler(BtnValueDevice_Click);
            dynamicRotationDialog.btnCenterX.Click += new EventHandler(BtnValueDevice_Click);
            dynamicRotationDialog.btnCenterY.Click += new EventHandler(BtnValueDevice_Click);

            // Float32 text is formatted, or defaulted to 0, when the user leaves the box.
            dynamicRotationDialog.txtValueMin.LostFocus += new EventHandler(TxtValue_LostFocus);
            dynamicRotationDialog.txtValueMax.LostFocus += new EventHandler(TxtValue_LostFocus);

            // Both text boxes feed TxtValueMax_TextChanged, which stores their raw text in
            // floatMinValue or floatMaxValue.
            dynamicRotationDialog.txtValueMin.TextChanged += new EventHandler(TxtValueMax_TextChanged);
            dynamicRotationDialog.txtValueMax.TextChanged += new EventHandler(TxtValueMax_TextChanged);

            // The numeric inputs are checked on every text change, so an invalid entry is reverted
            // as it is typed rather than on leaving.
            dynamicRotationDialog.intInputValueMin.TextChanged += new EventHandler(NumericUpDown_TextChanged);
            dynamicRotationDialog.integerInputValueMax.TextChanged += new EventHandler(NumericUpDown_TextChanged);
            dynamicRotationDialog.integerInputStart.TextChanged += new EventHandler(NumericUpDown_TextChanged);
            dynamicRotationDialog.integerInputEnd.TextChanged += new EventHandler(NumericUpDown_TextChanged);
            dynamicRotationDialog.integerInputX.TextChanged += new EventHandler(NumericUpDown_TextChanged);
            dynamicRotationDialog.integerInputY.TextChanged += new EventHandler(NumericUpDown_TextChanged);

            // On leaving, an empty or lone "-" entry is replaced with the input's default.
            dynamicRotationDialog.intInputValueMin.LostFocus += new EventHandler(NumericDown_LostFocus);
            dynamicRotationDialog.integerInputValueMax.LostFocus += new EventHandler(NumericDown_LostFocus);
            dynamicRotationDialog.integerInputStart.LostFocus += new EventHandler(NumericDown_LostFocus);
            dynamicRotationDialog.integerInputEnd.LostFocus += new EventHandler(NumericDown_LostFocus);
            dynamicRotationDialog.integerInputX.LostFocus += new EventHandler(NumericDown_LostFocus);
            dynamicRotationDialog.integerInputY.LostFocus += new EventHandler(NumericDown_LostFocus);

            // On entering an input, the caret is placed after the value text.
            dynamicRotationDialog.intInputValueMin.GotFocus += new EventHandler(NumericDown_GotFocus);
            dynamicRotationDialog.integerInputValueMax.GotFocus += new EventHandler(NumericDown_GotFocus);
            dynamicRotationDialog.integerInputStart.GotFocus += new EventHandler(NumericDown_GotFocus);
            dynamicRotationDialog.integerInputEnd.GotFocus += new EventHandler(NumericDown_GotFocus);
            dynamicRotationDialog.integerInputX.GotFocus += new EventHandler(NumericDown_GotFocus);
            dynamicRotationDialog.integerInputY.GotFocus += new EventHandler(NumericDown_GotFocus);

            // OK is the only button wired here that saves. The dialog closes without saving by any
            // other route.
            dynamicRotationDialog.btnOK.Click += new EventHandler(BtnOK_Click);
            
            dynamicRotationDialog.btnSpecifyFromPicture.Click += new EventHandler(BtnSpecifyFromPicture_Click);
        }
        #endregion

        #region Button Event Handler
        /// <summary>
        /// Source Device dialog event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSourceDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The source device is picked with the "WORD_R_RW" filter, the same filter
                // ValidateDevice and BtnOK_Click use for this box.
                NV3HelperFunctions.ShowTCEDialogForAll(dynamicRotationDialog.txtSourceDevice,"WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
           
        }

        /// <summary>
        /// Data Type Change, need change min and max value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This index selects the new type in dataTypeList. preDataType still holds the old
                // type until the end of this method.
                int index = dynamicRotationDialog.cmbDataType.SelectedIndex;

                // Conversion is needed only in value mode. In device mode the text boxes hold
                // addresses, and only visibility is refreshed.
                if (dynamicRotationDialog.rdValueValue.Checked)
                {
                    if (dataTypeList[index].DataType == eDataType.E_DT_FLOAT32)
                    {
                        // When moving from an integer type to Float32, the integer values are
                        // copied into the text boxes as invariant text. For example, inputs 0 and
                        // 360 become "0" and "360". A change from Float32 to Float32 keeps the
                        // text.
                        if (preDataType != eDataType.E_DT_FLOAT32)
                        {
                            dynamicRotationDialog.txtValueMin.Text = dynamicRotationDialog.intInputValueMin.Value.ToString(CultureInfo.InvariantCulture);
                            dynamicRotationDialog.txtValueMax.Text = dynamicRotationDialog.integerInputValueMax.Value.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        // When moving to an integer type, the source values come from the raw
                        // Float32 strings if the old type was Float32, and from the integer inputs
                        // otherwise.
                        long minValue = 0;
                        long maxValue = 0;

                        bool isMinGetFromResult = true;
                        bool isMaxGetFromResult = true;

                        if (preDataType == eDataType.E_DT_FLOAT32)
                        {
                            // Commas are removed before parsing, so "1,000" becomes 1000.
                            // Int64.TryParse rejects decimals and exponents such as "12.5" or
                            // "1E3", and that marks the value as unusable.
                            isMinGetFromResult = Int64.TryParse(RemoveComma(floatMinValue), out minValue);
                            isMaxGetFromResult = Int64.TryParse(RemoveComma(floatMaxValue), out maxValue);
                        }
                        else
                        {
                            // The integer inputs hold decimals. The cast drops nothing here,
                            // because they only ever hold whole numbers within the limits from the
                            // table.
                            minValue = (long)dynamicRotationDialog.intInputValueMin.Value;
                            maxValue = (long)dynamicRotationDialog.integerInputValueMax.Value;
                        }

                        // The new limits must be applied before the Value assignments below.
                        // Otherwise a value valid for the new type could be rejected by the old
                        // limits.
                        SetMinMaxValue(index);

                        // The old values are kept only if both parsed and both lie within the new
                        // type's range; otherwise the range falls back to 0 and 360, which fits
                        // every integer type in the table. For example, switching from UBIN32 with
                        // max 100000 to BIN16(I) fails, because 100000 exceeds 32767.
                        if (isMinGetFromResult && isMaxGetFromResult && minValue >= dataTypeList[index].MinValue && minValue <= dataTypeList[index].MaxValue && maxValue >= dataTypeList[index].MinValue && maxValue <= dataTypeList[index].MaxValue)
                        {
                            dynamicRotationDialog.intInputValueMin.Value = minValue;
                            dynamicRotationDialog.integerInputValueMax.Value = maxValue;
                        }
                        else
                        {
                            dynamicRotationDialog.intInputValueMin.Value = 0;
                            dynamicRotationDialog.integerInputValueMax.Value = 360;
                        }

                        // The last values are refreshed, so later typing reverts to the converted
                        // numbers rather than to the old type's numbers.
                        RememberLastNumber();
                    }
                }

                ShowHideControls(true, false, false);
                // preDataType is updated only after the conversion, so the next change converts
                // from this type. If an exception is thrown earlier, it keeps the older type.
                preDataType = dataTypeList[index].DataType;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Use Custom Settings Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseCustomSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Toggling custom settings re-applies every enable state, and may force value mode
                // for the range.
                ShowMaskControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Value Check Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdValueValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler runs both when the value radio becomes checked and when it becomes
                // unchecked because the device radio was chosen.
                if (dynamicRotationDialog.rdValueValue.Checked)
                {
                    // Defaults are applied only when coming from device mode, where the boxes held
                    // addresses or were cleared. Re-checking value mode from value mode keeps the
                    // numbers.
                    if (isValueDeviceChecked)
                    {
                        if (((DataTypeCDCForPictureDisplay)(dynamicRotationDialog.cmbDataType.SelectedItem)).DataType == eDataType.E_DT_FLOAT32)
                        {
                            // For Float32, the defaults go into the text boxes as "0" and "360".
                            // TxtValueMax_TextChanged then copies them into the raw float strings.
                            dynamicRotationDialog.txtValueMin.Text = 0.ToString();
                            dynamicRotationDialog.txtValueMax.Text = 360.ToString();
                        }
                        else
                        {
                            // The limits of the current type are applied before the defaults are
                            // assigned, which keeps 0 and 360 within Minimum and Maximum.
                            SetMinMaxValue(dynamicRotationDialog.cmbDataType.SelectedIndex);
                            dynamicRotationDialog.intInputValueMin.Value = 0;
                            dynamicRotationDialog.integerInputValueMax.Value = 360;
                        }
                    }

                    RememberLastNumber();
                }
                else
                {
                    // Entering device mode clears the text boxes, so no Float32 number is taken
                    // for an address. This also empties floatMinValue and floatMaxValue through
                    // TextChanged.
                    dynamicRotationDialog.txtValueMin.Text = string.Empty;
                    dynamicRotationDialog.txtValueMax.Text = string.Empty;
                }

                // The flag is updated after the branch, because the branch needs the state from
                // before this change.
                isValueDeviceChecked = dynamicRotationDialog.rdValueDevice.Checked;

                ShowHideControls(true, false, false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Angle Check Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdAngleValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (dynamicRotationDialog.rdAngleValue.Checked)
                {
                    if (isAngleDeviceChecked)
                    {
                        // Coming from device mode, the angle starts over as a full turn, 0 to 360
                        // degrees.
                        dynamicRotationDialog.integerInputStart.Value = 0;
                        dynamicRotationDialog.integerInputEnd.Value = 360;
                    }

                    RememberLastNumber();
                }
                else
                {
                    // Entering device mode clears the old address texts, so the user must pick or
                    // type new ones.
                    dynamicRotationDialog.txtAngleStart.Text = string.Empty;
                    dynamicRotationDialog.txtAngleEnd.Text = string.Empty;
                }

                isAngleDeviceChecked = dynamicRotationDialog.rdAngleDevice.Checked;

                ShowHideControls(false, true, false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// Center Point Check Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdCenterPtValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (dynamicRotationDialog.rdCenterPtValue.Checked)
                {
                    if (isCenterDeviceChecked)
                    {
                        // Coming from device mode, the center resets to 0, 0.
                        dynamicRotationDialog.integerInputX.Value = 0;
                        dynamicRotationDialog.integerInputY.Value = 0;
                    }

                    // The specify-from-picture button follows center value mode here.
                    dynamicRotationDialog.btnSpecifyFromPicture.Enabled = true;

                    RememberLastNumber();
                }
                else
                {
                    dynamicRotationDialog.txtCenterX.Text = string.Empty;
                    dynamicRotationDialog.txtCenterY.Text = string.Empty;

                    // In device mode the center comes from addresses, so picking it from the
                    // picture is disabled.
                    dynamicRotationDialog.btnSpecifyFromPicture.Enabled = false;
                }

                isCenterDeviceChecked = dynamicRotationDialog.rdCenterPtDevice.Checked;

                ShowHideControls(false, false, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Tag Name Dialog Show Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnValueDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is found by comparing Names. Each button opens the device dialog for
                // its own text box with the same "WORD_R_RW" filter.
                ButtonX buttonX = sender as ButtonX;

                if (buttonX.Name == dynamicRotationDialog.btnValueMin.Name)
                {                   
                    NV3HelperFunctions.ShowTCEDialogForAll(dynamicRotationDialog.txtValueMin, "WORD_R_RW");
                }
                else if (buttonX.Name == dynamicRotationDialog.btnValueMax.Name)
                {                    
                    NV3HelperFunctions.ShowTCEDialogForAll(dynamicRotationDialog.txtValueMax, "WORD_R_RW");
                }
                else if (buttonX.Name == dynamicRotationDialog.btnAngleStart.Name)
                {                    
                    NV3HelperFunctions.ShowTCEDialogForAll(dynamicRotationDialog.txtAngleStart, "WORD_R_RW");
                }
                else if (buttonX.Name == dynamicRotationDialog.btnAngleEnd.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(dynamicRotationDialog.txtAngleEnd, "WORD_R_RW");
                }
                else if (buttonX.Name == dynamicRotationDialog.btnCenterX.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(dynamicRotationDialog.txtCenterX, "WORD_R_RW");
                }
                else if (buttonX.Name == dynamicRotationDialog.btnCenterY.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(dynamicRotationDialog.txtCenterY, "WORD_R_RW");
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Lost Focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                //Deactive the event.
                dynamicRotationDialog.txtValueMin.TextChanged -= new EventHandler(TxtValueMax_TextChanged);
                // TextChanged is detached while the text is reformatted. Formatting or defaulting
                // here does not reach floatMinValue or floatMaxValue, which keep the text as
                // typed. Removing a newly created EventHandler works, because delegates with the
                // same target and method compare equal.
                dynamicRotationDialog.txtValueMax.TextChanged -= new EventHandler(TxtValueMax_TextChanged);

                // Reformatting applies only to Float32 in value mode. In device mode the box holds
                // an address and is left untouched.
                if (((DataTypeCDCForPictureDisplay)(dynamicRotationDialog.cmbDataType.SelectedItem)).DataType == eDataType.E_DT_FLOAT32 && dynamicRotationDialog.rdValueValue.Checked)
                {
                    // Valid text is reshaped by Helper.FormTextForFloat32. Blank text becomes "0".
                    // Any other invalid text is left as typed, so ValidateRangeOfValue reports it
                    // when OK is pressed.
                    if (ValidateFloatValue(((TextBoxX)sender).Text))
                    {
                        string floatValue = ((TextBoxX)sender).Text;
                        Helper.FormTextForFloat32(ref floatValue, "0");
                        ((TextBoxX)sender).Text = floatValue;
                    }
                    else if (((TextBoxX)sender).Text.Trim() == string.Empty)
                    {
                        ((TextBoxX)sender).Text = "0";
                    }
                }

                // The handlers are re-attached once, so each box has exactly one TextChanged
                // subscription again.
                dynamicRotationDialog.txtValueMin.TextChanged += new EventHandler(TxtValueMax_TextChanged);
                dynamicRotationDialog.txtValueMax.TextChanged += new EventHandler(TxtValueMax_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Text Change event handler.
        /// If use textbox to specify the float32,
        /// the user may input the value randomly,
        /// so need check the value whether it is valid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtValueMax_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler name says Max, but it serves both boxes, telling them apart by the
                // sender's Name. Every text change, including those made by code, lands in the
                // matching raw string.
                if (((TextBoxX)sender).Name == dynamicRotationDialog.txtValueMin.Name)
                {
                    floatMinValue = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == dynamicRotationDialog.txtValueMax.Name)
                {
                    floatMaxValue = ((TextBoxX)sender).Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// NumericUpDown Text Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((NumericUpDown)sender).TextChanged -= new EventHandler(NumericUpDown_TextChanged);

                // The handler detaches itself first, because SetLastValueOfNumericUnDown can
                // rewrite Text, and that would raise this event again.
                NumericUpDown nUpDown = (NumericUpDown)sender;

                // Empty text and a lone "-" are allowed as unfinished entries, so the user can
                // clear the box or start a negative number. NumericDown_LostFocus fills them in
                // later.
                if (((NumericUpDown)sender).Text.Trim() != string.Empty && ((NumericUpDown)sender).Text.Trim() != "-")
                {
                    if (nUpDown.Name == dynamicRotationDialog.intInputValueMin.Name)
                    {
                        // Each input is checked against its own remembered value. For example, in
                        // BIN16(I) with lastMin -100, typing 40000 into the min input exceeds
                        // 32767, and the text reverts to "-100".
                        SetLastValueOfNumericUnDown(nUpDown, lastMin);
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputValueMax.Name)
                    {
                        SetLastValueOfNumericUnDown(nUpDown, lastMax);
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputStart.Name)
                    {
                        SetLastValueOfNumericUnDown(nUpDown, lastStart);
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputEnd.Name)
                    {
                        SetLastValueOfNumericUnDown(nUpDown, lastEnd);
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputX.Name)
                    {
                        SetLastValueOfNumericUnDown(nUpDown, lastCenterX);
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputY.Name)
                    {
                        SetLastValueOfNumericUnDown(nUpDown, lastCenterY);
                    }
                }

                // After any accepted change, a snapshot of all six inputs is taken. A lone "-" is
                // not remembered, so a later revert goes back to the last real number.
                if (((NumericUpDown)sender).Text.Trim() != "-")
                {
                    RememberLastNumber();
                }

                ((NumericUpDown)sender).TextChanged += new EventHandler(NumericUpDown_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void NumericDown_LostFocus(object sender, EventArgs e)
        {
            try
            {
                ((NumericUpDown)sender).TextChanged -= new EventHandler(NumericUpDown_TextChanged);

                NumericUpDown nUpDown = (NumericUpDown)sender;

                // An unfinished entry left on leaving is given the input's default: 360 for the
                // value max and the angle end, and 0 for the other four inputs.
                if (((NumericUpDown)sender).Text.Trim() == string.Empty || ((NumericUpDown)sender).Text.Trim() == "-")
                {
                    if (nUpDown.Name == dynamicRotationDialog.intInputValueMin.Name)
                    {
                        ((NumericUpDown)sender).Text = 0.ToString();
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputValueMax.Name)
                    {
                        ((NumericUpDown)sender).Text = 360.ToString();
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputStart.Name)
                    {
                        ((NumericUpDown)sender).Text = 0.ToString();
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputEnd.Name)
                    {
                        ((NumericUpDown)sender).Text = 360.ToString();
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputX.Name)
                    {
                        ((NumericUpDown)sender).Text = 0.ToString();
                    }
                    else if (nUpDown.Name == dynamicRotationDialog.integerInputY.Name)
                    {
                        ((NumericUpDown)sender).Text = 0.ToString();
                    }
                }

                // A snapshot is taken after the default is applied, so the default becomes the
                // revert target.
                RememberLastNumber();

                ((NumericUpDown)sender).TextChanged += new EventHandler(NumericUpDown_TextChanged);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void NumericDown_GotFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown nUpDown = (NumericUpDown)sender;
                // The caret is placed after the value's invariant text, with nothing selected, so
                // typing appends to the number.
                nUpDown.Select(nUpDown.Value.ToString(CultureInfo.InvariantCulture).Length, 0);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// OK Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written unless every check passes. Each failed check has already
                // shown its message and focused the control at fault, and the dialog stays open.
                if (ValidateDialogInfo())
                {
                    // The address is stored in CDC form, the inverse of the display conversion in
                    // SetDialogInfo.
                    dynamicCDC_LocalCopy.SourceDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                          dynamicRotationDialog.txtSourceDevice.Text, "WORD_R_RW", false, false);

                    // The data type is read from the list by combo index. It then picks which
                    // value fields below get the numbers.
                    dynamicCDC_LocalCopy.DataType = dataTypeList[dynamicRotationDialog.cmbDataType.SelectedIndex].DataType;
                    dynamicCDC_LocalCopy.UseCustomSettings = dynamicRotationDialog.chkUseCustomSettings.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                    // For each group, the chosen mode's fields are filled and the other mode's
                    // fields are reset to 0 or empty. Only one representation of each setting is
                    // left in the CDC.
                    if (dynamicRotationDialog.chkUseCustomSettings.Checked)
                    {
                        if (dynamicRotationDialog.rdValueValue.Checked)
                        {
                            dynamicCDC_LocalCopy.ValueRangeMethod = eMinMaxMode.E_VALUE_MINMAX;
                            if (dynamicCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                            {
                                // Parsing uses the invariant culture, matching ValidateFloatValue
                                // and the formatting in SetDialogInfo.
                                dynamicCDC_LocalCopy.ValueRangeMinF = Convert.ToSingle(dynamicRotationDialog.txtValueMin.Text, CultureInfo.InvariantCulture);
                                dynamicCDC_LocalCopy.ValueRangeMaxF = Convert.ToSingle(dynamicRotationDialog.txtValueMax.Text, CultureInfo.InvariantCulture);
                                dynamicCDC_LocalCopy.ValueRangeMin = 0;
                                dynamicCDC_LocalCopy.ValueRangeMax = 0;
                                dynamicCDC_LocalCopy.ValueRangeMinU = 0;
                                dynamicCDC_LocalCopy.ValueRangeMaxU = 0;
                            }
                            else if (dynamicCDC_LocalCopy.DataType == eDataType.E_DT_BIN32_PLUS)
                            {
                                // UBIN32 goes to the unsigned fields. Its limits of 0 through
                                // 4294967295 keep the cast to uint in range.
                                dynamicCDC_LocalCopy.ValueRangeMinU = (uint)dynamicRotationDialog.intInputValueMin.Value;
                                dynamicCDC_LocalCopy.ValueRangeMaxU = (uint)dynamicRotationDialog.integerInputValueMax.Value;
                                dynamicCDC_LocalCopy.ValueRangeMin = 0;
                                dynamicCDC_LocalCopy.ValueRangeMax = 0;
                                dynamicCDC_LocalCopy.ValueRangeMinF = 0;
                                dynamicCDC_LocalCopy.ValueRangeMaxF = 0;
                            }
                            else
                            {
                                // The other integer types fit in int, given their table limits.
                                dynamicCDC_LocalCopy.ValueRangeMin = (int)dynamicRotationDialog.intInputValueMin.Value;
                                dynamicCDC_LocalCopy.ValueRangeMax = (int)dynamicRotationDialog.integerInputValueMax.Value;
                                dynamicCDC_LocalCopy.ValueRangeMinU = 0;
                                dynamicCDC_LocalCopy.ValueRangeMaxU = 0;
                                dynamicCDC_LocalCopy.ValueRangeMinF = 0;
                                dynamicCDC_LocalCopy.ValueRangeMaxF = 0;
                            }

                            dynamicCDC_LocalCopy.ValueRangeMinDeviceName = string.Empty;
                            dynamicCDC_LocalCopy.ValueRangeMaxDeviceName = string.Empty;
                        }
                        else
                        {
                            // Device mode stores both addresses and zeroes every numeric value
                            // field.
                            dynamicCDC_LocalCopy.ValueRangeMethod = eMinMaxMode.E_DEVICE_MINMAX;
                            dynamicCDC_LocalCopy.ValueRangeMinDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                            dynamicRotationDialog.txtValueMin.Text, "WORD_R_RW", false, false);

                            dynamicCDC_LocalCopy.ValueRangeMaxDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                                dynamicRotationDialog.txtValueMax.Text, "WORD_R_RW", false, false);

                            dynamicCDC_LocalCopy.ValueRangeMin = 0;
                            dynamicCDC_LocalCopy.ValueRangeMax = 0;
                            dynamicCDC_LocalCopy.ValueRangeMinU = 0;
                            dynamicCDC_LocalCopy.ValueRangeMaxU = 0;
                            dynamicCDC_LocalCopy.ValueRangeMinF = 0;
                            dynamicCDC_LocalCopy.ValueRangeMaxF = 0;
                        }

                        if (dynamicRotationDialog.rdAngleValue.Checked)
                        {
                            dynamicCDC_LocalCopy.AngleRangeMethod = eMinMaxMode.E_VALUE_MINMAX;
                            // The angle values may be negative, or end below start.
                            // ValidateRangeOfAngle only limited their span to 360.
                            dynamicCDC_LocalCopy.AngleRangeStart = (int)dynamicRotationDialog.integerInputStart.Value;
                            dynamicCDC_LocalCopy.AngleRangeEnd = (int)dynamicRotationDialog.integerInputEnd.Value;
                            dynamicCDC_LocalCopy.AngleRangeStartDeviceName = string.Empty;
                            dynamicCDC_LocalCopy.AngleRangeEndDeviceName = string.Empty;
                        }
                        else
                        {
                            dynamicCDC_LocalCopy.AngleRangeMethod = eMinMaxMode.E_DEVICE_MINMAX;
                            dynamicCDC_LocalCopy.AngleRangeStartDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                            dynamicRotationDialog.txtAngleStart.Text, "WORD_R_RW", false, false);

                            dynamicCDC_LocalCopy.AngleRangeEndDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                                dynamicRotationDialog.txtAngleEnd.Text, "WORD_R_RW", false, false);

                            dynamicCDC_LocalCopy.AngleRangeStart = 0;
                            dynamicCDC_LocalCopy.AngleRangeEnd = 0;
                        }

                        if (dynamicRotationDialog.rdCenterPtValue.Checked)
                        {
                            dynamicCDC_LocalCopy.CenterPointMethod = eMinMaxMode.E_VALUE_MINMAX;
                            dynamicCDC_LocalCopy.CenterPtX = (int)dynamicRotationDialog.integerInputX.Value;
                            dynamicCDC_LocalCopy.CenterPtY = (int)dynamicRotationDialog.integerInputY.Value;
                            dynamicCDC_LocalCopy.CenterPtXDeviceName = string.Empty;
                            dynamicCDC_LocalCopy.CenterPtYDeviceName = string.Empty;
                        }
                        else
                        {
                            dynamicCDC_LocalCopy.CenterPointMethod = eMinMaxMode.E_DEVICE_MINMAX;
                            dynamicCDC_LocalCopy.CenterPtXDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                            dynamicRotationDialog.txtCenterX.Text, "WORD_R_RW", false, false);

                            dynamicCDC_LocalCopy.CenterPtYDeviceName = NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                                dynamicRotationDialog.txtCenterY.Text, "WORD_R_RW", false, false);

                            dynamicCDC_LocalCopy.CenterPtX = 0;
                            dynamicCDC_LocalCopy.CenterPtY = 0;
                        }
                    }
                    else
                    {
                        // Without custom settings, the range is always a fixed-number range from 0
                        // to the entered max. The angle is 0 to 360, and the center is 0, 0. The
                        // min input is ignored, which matches ValidateRangeOfValue skipping the
                        // min checks when custom settings are off.
                        dynamicCDC_LocalCopy.ValueRangeMethod = eMinMaxMode.E_VALUE_MINMAX;

                        if (dynamicCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                        {
                            dynamicCDC_LocalCopy.ValueRangeMinF = 0;
                            // The Float32 max text is the only float input read here.
                            // ValidateRangeOfValue checks it whether custom settings are on or
                            // off.
                            dynamicCDC_LocalCopy.ValueRangeMaxF = Convert.ToSingle(dynamicRotationDialog.txtValueMax.Text, CultureInfo.InvariantCulture);
                            dynamicCDC_LocalCopy.ValueRangeMin = 0;
                            dynamicCDC_LocalCopy.ValueRangeMax = 0;
                            dynamicCDC_LocalCopy.ValueRangeMinU = 0;
                            dynamicCDC_LocalCopy.ValueRangeMaxU = 0;
                        }
                        else if (dynamicCDC_LocalCopy.DataType == eDataType.E_DT_BIN32_PLUS)
                        {
                            dynamicCDC_LocalCopy.ValueRangeMinU = 0;
                            dynamicCDC_LocalCopy.ValueRangeMaxU = (uint)dynamicRotationDialog.integerInputValueMax.Value;
                            dynamicCDC_LocalCopy.ValueRangeMin = 0;
                            dynamicCDC_LocalCopy.ValueRangeMax = 0;
                            dynamicCDC_LocalCopy.ValueRangeMinF = 0;
                            dynamicCDC_LocalCopy.ValueRangeMaxF = 0;
                        }
                        else
                        {
                            dynamicCDC_LocalCopy.ValueRangeMin = 0;
                            dynamicCDC_LocalCopy.ValueRangeMax = (int)dynamicRotationDialog.integerInputValueMax.Value;
                            dynamicCDC_LocalCopy.ValueRangeMinU = 0;
                            dynamicCDC_LocalCopy.ValueRangeMaxU = 0;
                            dynamicCDC_LocalCopy.ValueRangeMinF = 0;
                            dynamicCDC_LocalCopy.ValueRangeMaxF = 0;
                        }

                        dynamicCDC_LocalCopy.ValueRangeMinDeviceName = string.Empty;
                        dynamicCDC_LocalCopy.ValueRangeMaxDeviceName = string.Empty;

                        dynamicCDC_LocalCopy.AngleRangeMethod = eMinMaxMode.E_VALUE_MINMAX;
                        dynamicCDC_LocalCopy.AngleRangeStart = 0;
                        dynamicCDC_LocalCopy.AngleRangeEnd = 360;
                        dynamicCDC_LocalCopy.AngleRangeStartDeviceName = string.Empty;
                        dynamicCDC_LocalCopy.AngleRangeEndDeviceName = string.Empty;

                        dynamicCDC_LocalCopy.CenterPointMethod = eMinMaxMode.E_VALUE_MINMAX;
                        dynamicCDC_LocalCopy.CenterPtX = 0;
                        dynamicCDC_LocalCopy.CenterPtY = 0;
                        dynamicCDC_LocalCopy.CenterPtXDeviceName = string.Empty;
                        dynamicCDC_LocalCopy.CenterPtYDeviceName = string.Empty;
                    }

                    // The dialog closes only after a successful save, which lets ShowDialog in
                    // Init return and the constructor finish.
                    dynamicRotationDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Specify From Picture
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSpecifyFromPicture_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a picture there is nothing to click on, so an error is shown and the
                // center inputs keep their values.
                if (!pictureInformation.IsPictureSet)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_NEED_PICTURE_50"),
                        "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The current center is passed through pictureInformation, so the picture
                    // dialog starts from it.
                    pictureInformation.DynamicX = (int)dynamicRotationDialog.integerInputX.Value;
                    pictureInformation.DynamicY = (int)dynamicRotationDialog.integerInputY.Value;

                    // This handler's constructor does all the work. The instance is not used
                    // afterwards.
                    PictureDisplaySpecifyFromPictureDlgHandler dlgHandler = new PictureDisplaySpecifyFromPictureDlgHandler(pictureInformation);

                    // After the constructor returns, DynamicX and DynamicY, possibly changed, are
                    // copied back into the center inputs.
                    dynamicRotationDialog.integerInputX.Value = pictureInformation.DynamicX;
                    dynamicRotationDialog.integerInputY.Value = pictureInformation.DynamicY;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #endregion

        #region private void RememberLastNumber()
        /// <summary>
        /// Every call snapshots all six inputs, whichever one changed. Later reverts of any input
        /// then use the values current at the latest snapshot.
        /// </summary>
        private void RememberLastNumber()
        {
            lastMin = dynamicRotationDialog.intInputValueMin.Value;
            lastMax = dynamicRotationDialog.integerInputValueMax.Value;
            lastStart = dynamicRotationDialog.integerInputStart.Value;
            lastEnd = dynamicRotationDialog.integerInputEnd.Value;
            lastCenterX = dynamicRotationDialog.integerInputX.Value;
            lastCenterY = dynamicRotationDialog.integerInputY.Value;
        }
        #endregion

        #region private void SetLastValueOfNumericUnDown(NumericUpDown upDownControl, decimal lastValue)
        /// <summary>
        /// If the text fails to parse as an invariant number, or lies outside the control's Minimum
        /// and Maximum, the text is replaced with lastValue and the caret is moved to its end.
        /// Otherwise the text stays; when lastValue is 0, only the caret is moved to the end of the
        /// current value text.
        /// </summary>
        private void SetLastValueOfNumericUnDown(NumericUpDown upDownControl, decimal lastValue)
        {
            decimal result = default(decimal);
            // NumberStyles.Any also accepts thousands separators, signs and exponents. For
            // example, "1,200" passes as 1200, and "1e3" passes as 1000, if within limits.
            if (!Decimal.TryParse(upDownControl.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out result) || result > upDownControl.Maximum || result < upDownControl.Minimum)
            {
                upDownControl.Text = lastValue.ToString(CultureInfo.InvariantCulture);
                upDownControl.Select(upDownControl.Text.Length, 0);
            }
            else
            {
                if (lastValue == 0)
                {
                    upDownControl.Select(upDownControl.Value.ToString(CultureInfo.InvariantCulture).Length, 0);
                }
            }
        }
        #endregion

        #region private string RemoveComma(string commTxt)
        private string RemoveComma(string commTxt)
        {
            // The pieces between commas are joined again without the commas. For example,
            // "1,234,567" becomes "1234567", and text without commas comes back unchanged.
            string[] removeCommaTxt = commTxt.Split(',');
            string result = string.Empty;
            foreach(string str in removeCommaTxt)
            {
                result += str;
            }

            return result;
        }
        #endregion

        #region Validate Data
        /// <summary>
        /// Validate Device
        /// </summary>
        /// <param name="txtBox">Device Text Box</param>
        /// <param name="filter">Device Filter</param>
        /// <param name="dataType">Device Data Type</param>
        /// <returns></returns>
        private bool ValidateDevice(TextBoxX txtBox, string filter, eDataType dataType)
        {
            bool returnValue = true;

            bool is32bitDevice = false;

            // The CDC address is computed before the empty check. For empty text, the result is
            // not used, because the first branch fails first.
            string deviceAddress = 
                NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(txtBox.Text, filter, false, false);

            // This data type is the value range's type, but it is applied to every device checked
            // here, including the angle and center addresses. For example, with Float32 every one
            // of these devices must pass the two-word check.
            if (dataType == eDataType.E_DT_BIN32_PLUS || dataType == eDataType.E_DT_BIN32_PLUSMINUS || dataType == eDataType.E_DT_BCD8 || dataType == eDataType.E_DT_FLOAT32)
            {
                is32bitDevice = true;
            }

            global::Data.Core.Document cdcDevice = null;

            // Only the first failing check is reported, so one call shows at most one message.
            if (String.IsNullOrEmpty(txtBox.Text))
            {
                returnValue = false;
                MessageBox.Show(errorMessage1, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!NV3HelperFunctions.ValidateDeviceAddress(deviceAddress, filter, out cdcDevice, true, false))
            {
                returnValue = false;
                MessageBox.Show(errorMessage2, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (NV3HelperFunctions.CheckForHostDevice(deviceAddress) && is32bitDevice && TCEManager.Instance.GetAddressRange(cdcDevice, deviceAddress, 2, null, false, false).Count <
                 2)
            {
                returnValue = false;
                MessageBox.Show(errorMessage3, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (!returnValue)
            {
                // Focus moves to the failing box, so the user lands on the field named by the
                // message.
                txtBox.Focus();
            }

            return returnValue;
        }

        /// <summary>
        /// Validate Float value.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool ValidateFloatValue(string text)
        {
            bool result = false;

            double validateNumber = 0;
            // Parsing uses NumberStyles.Any and the invariant culture, the same as
            // SetLastValueOfNumericUnDown, so a thousands separator such as "1,000" is accepted.
            result = Double.TryParse(text, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out validateNumber);

            if (result)
            {
                //Float32(f) data type only support the following range
                double negSmallRnage = -1.18e-38;
                // These limits leave zero and magnitudes from 1.18e-38 to 3.4e+38 valid, on either
                // side of zero.
                double negLargeRnage = -3.4e+38;
                double posSmallRange = 1.18e-38;
                double posLargeRange = 3.4e+38;

                // Values below the negative limit, above the positive limit, or nonzero with a
                // magnitude under 1.18e-38 are rejected. For example, 0 and -2.5 pass, while 1e-40
                // and 5e38 fail.
                if ((validateNumber < negLargeRnage) || // do not exceedthe neg large rnage
                    (validateNumber > negSmallRnage && validateNumber < 0) || //do not between the neg range
                    (validateNumber > posLargeRange) || //do not exceed the pos large range
                    (validateNumber < posSmallRange && validateNumber > 0)) // do not between the pos range
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Validate Range of Value
        /// </summary>
        /// <returns></returns>
        private bool ValidateRangeOfValue(eDataType dataType)
        {
            bool result = false;

            string errorStr = string.Empty;

            // The value range is checked first in value mode; in device mode, both boxes go
            // through ValidateDevice.
            if (dynamicRotationDialog.rdValueValue.Checked)
            {
                double minValue = 0;
                double maxValue = 0;

                if (dataType == eDataType.E_DT_FLOAT32)
                {
                    // The min text is checked only with custom settings on, because BtnOK_Click
                    // stores 0 for min otherwise. The max text is always checked.
                    if (dynamicRotationDialog.chkUseCustomSettings.Checked && !ValidateFloatValue(dynamicRotationDialog.txtValueMin.Text))
                    {
                        errorStr = XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR4_50");                        
                        dynamicRotationDialog.txtValueMin.Focus();
                    }
                    else if (!ValidateFloatValue(dynamicRotationDialog.txtValueMax.Text))
                    {
                        errorStr = XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR4_50");
                        dynamicRotationDialog.txtValueMax.Focus();
                    }
                    else
                    {
                        // Both texts have already passed ValidateFloatValue, so these parses
                        // succeed, and the results feed the order check below.
                        Double.TryParse(dynamicRotationDialog.txtValueMin.Text, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out minValue);
                        Double.TryParse(dynamicRotationDialog.txtValueMax.Text, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out maxValue);
                        result = true;
                    }
                }
                else
                {
                    // Integer inputs always hold numbers within their limits, so no parse check is
                    // needed.
                    minValue = (Double)dynamicRotationDialog.intInputValueMin.Value;
                    maxValue = (Double)dynamicRotationDialog.integerInputValueMax.Value;
                    result = true;
                }

                // Min must be strictly below max, and only with custom settings on. For example,
                // min 360 with max 360 fails. With custom settings off, min is replaced by 0 on
                // save, so no order is checked.
                if (result && dynamicRotationDialog.chkUseCustomSettings.Checked && minValue >= maxValue)
                {
                    errorStr = XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR5_50");
                    if (dataType == eDataType.E_DT_FLOAT32)
                    {
                        dynamicRotationDialog.txtValueMin.Focus();
                    }
                    else
                    {
                        dynamicRotationDialog.intInputValueMin.Focus();
                    }

                    result = false;
                }

                // Every failure branch above sets errorStr, so the message shown is never empty
                // when result is false.
                if (!result)
                {
                    MessageBox.Show(errorStr, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The max address is checked only when the min address passed, so the user sees
                // one message at a time.
                result = ValidateDevice(dynamicRotationDialog.txtValueMin, "WORD_R_RW", dataType);

                if (result)
                {
                    result = ValidateDevice(dynamicRotationDialog.txtValueMax, "WORD_R_RW", dataType);
                }
            }

            return result;
        }

        /// <summary>
        /// Validate Range Of Angle
        /// </summary>
        /// <returns></returns>
        private bool ValidateRangeOfAngle(eDataType dataType)
        {
            bool result = false;

            if (dynamicRotationDialog.rdAngleValue.Checked)
            {
                int angleStart = (int)dynamicRotationDialog.integerInputStart.Value;
                // Only the span is limited: the absolute difference between end and start may be
                // at most 360. For example, start -90 and end 270 gives 360 and passes, while end
                // 300 gives 390 and fails. Start may be greater than end.
                if (Math.Abs((int)dynamicRotationDialog.integerInputEnd.Value - angleStart) > 360)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_ERROR6_50"), "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dynamicRotationDialog.integerInputStart.Focus();
                }
                else
                {
                    result = true;
                }
            }
            else
            {                
                result = ValidateDevice(dynamicRotationDialog.txtAngleStart, "WORD_R_RW", dataType);

                if (result)
                {
                    result = ValidateDevice(dynamicRotationDialog.txtAngleEnd, "WORD_R_RW", dataType);
                }
            }

            return result;
        }

        /// <summary>
        /// Validate Center Point
        /// </summary>
        /// <returns></returns>
        private bool ValidateCenterPoint(eDataType dataType)
        {
            // Numeric center points need no check here, since the inputs hold only numbers within
            // their limits. The method starts at true for that case.
            bool result = true;

            if (dynamicRotationDialog.rdCenterPtDevice.Checked)
            {
                result = ValidateDevice(dynamicRotationDialog.txtCenterX, "WORD_R_RW", dataType);

                if (result)
                {
                    result = ValidateDevice(dynamicRotationDialog.txtCenterY, "WORD_R_RW", dataType);
                }
            }

            return result;
        }

        /// <summary>
        /// Validate Dilog Info
        /// </summary>
        /// <returns></returns>
        private bool ValidateDialogInfo()
        {
            bool result = false;

            // The value range's data type is passed to every device check below, which decides
            // whether each address needs two words.
            eDataType dataType = dataTypeList[dynamicRotationDialog.cmbDataType.SelectedIndex].DataType;

            // The source device is always validated, whatever the custom setting.
            result = ValidateDevice(dynamicRotationDialog.txtSourceDevice,"WORD_R_RW", dataType);

            if (result)
            {
                // The value range is always checked, because even without custom settings the max,
                // and for Float32 its text, is saved.
                result = ValidateRangeOfValue(dataType);
            }

            // The angle and center checks run only with custom settings on, since without them
            // BtnOK_Click saves fixed defaults for both. Each check runs only after the previous
            // ones passed, so at most one message is shown.
            if(result && dynamicRotationDialog.chkUseCustomSettings.Checked)
            {
                result = ValidateRangeOfAngle(dataType);
            }

            if (result && dynamicRotationDialog.chkUseCustomSettings.Checked)
            {
                result = ValidateCenterPoint(dataType);
            }

            return result;
        } 
        #endregion
    }
}
