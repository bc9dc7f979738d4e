/*
 * Runs the modal properties dialog for a meter part. It clones the component's MeterCDC, lets the
 * General, View, Range, Scale, Option and Comment tabs edit that clone, and writes the clone back
 * to the component only when OK passes every check. The constructor builds all tabs, subscribes
 * the handlers, loads the clone into the controls through SetDialogInfo and then blocks in
 * ShowDialog, so all later work happens in event handlers. Handlers push edits into
 * meterCDC_LocalCopy, while SetRangeTabData and SetScaleTabData rebuild controls from it, which is
 * why device text is copied back into the clone before each rebuild. Integer data types use
 * numeric spinners and Float32 uses text boxes whose raw text is cached in the float* fields, so
 * switching between the two families converts values through those caches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DevComponents.DotNetBar.Controls;
using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.Common;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV4.TagManager;
using WindOINV3.Common.Factory;
using WindOINV3.Common.CommonMemberClasses;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Fields such as partObjectPropertiesDialog, rangeTabPage, scaleTabPage, newPartLabelCDC and
    /// tempXScalePageStruct are not declared here, so they come from ChartPropertiesDlgHandler or
    /// its bases. This class adds the meter-specific tabs, the data-type switching, and the min,
    /// max and limit handling.
    /// </summary>
    class MeterPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// Built in Init before any other tab. It holds the part name, meter type and data type
        /// combos, the min and max value and device inputs, and the reference device box that most
        /// handlers below read and write.
        /// </summary>
        MeterPropertiesGeneralTabPage meterPropertiesGeneralTabPage;
        DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// Range count that the range tab last laid out. EnableDisableControls compares the new
        /// count against it to decide whether higher ranges must be cleared, and then stores the
        /// spinner's value back here. NumberOfRange_ValueChanged ignores any event whose value
        /// still equals it.
        /// </summary>
        int iPrevSelectedValue = 0;

        /// <summary>
        /// The part being edited. Its partDataCDC, position, size and layer order are replaced only
        /// on a successful OK.
        /// </summary>
        private WindOINV3.Data.DataObjects.PartObjectComponent selectedComponent;
        /// <summary>
        /// Working clone that every handler edits. newPartLabelCDC points at this same object, so
        /// base-class code that edits newPartLabelCDC edits this copy too.
        /// </summary>
        private MeterCDC meterCDC_LocalCopy;
        /// <summary>
        /// The component's live CDC as it was when the dialog opened. Apart from the flag Init
        /// clears on it, it is only read, to compare its CurrentMode with the clone's in
        /// ValidationsOnOkButton.
        /// </summary>
        private MeterCDC meterCDC_Original;
        /// <summary>
        /// Bounds that GetMinMaxAccordingToDataType fills for the current data type.
        /// SetMaxAndMinRangesForValue applies them to the integer spinners, and
        /// SetValuesDataTypeNotFloat uses them to decide which converted values can be kept.
        /// </summary>
        protected double maxLimitForValue;
        protected double minLimitForValue;
        /// <summary>
        /// Filled by reference when ValidateSelectedDeviceNameForEmpty checks the reference device
        /// on OK, and read straight after that call.
        /// </summary>
        private bool isRefDeviceNameToBeKeptEmpty;
        /// <summary>
        /// Record Min and Max as they stood after the max float text box last lost focus.
        /// </summary>
        private double minTextValue;
        private double maxTextValue;
        /// <summary>
        /// Raw text last typed into the float min and max boxes, kept by TxtValueMax_TextChanged.
        /// SetValuesDataTypeNotFloat parses these when the data type changes from Float32 to an
        /// integer type.
        /// </summary>
        private string floatMinValue;
        private string floatMaxValue;
        /// <summary>
        /// Named after the float text boxes txtLimit2 to txtLimit5, which hold Limit1 to Limit4. So
        /// floatLimit2Value caches Limit1, floatLimit3Value caches Limit2, and so on.
        /// </summary>
        private string floatLimit2Value;
        private string floatLimit3Value;
        private string floatLimit4Value;
        private string floatLimit5Value;
        /// <summary>
        /// Set by cmbDataType_KeyDown when an arrow key moves the selection while the data type
        /// list is open. The next DataTypeCmbBx_SelectedIndexChanged then clears it and returns
        /// without converting anything.
        /// </summary>
        private bool isOpenedFlag;

        /// <summary>
        /// Single message that Populatemassage shows for any value limit that fails
        /// ValidateRangeLimit.
        /// </summary>
        private string errorMessageLimit =
            XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_RANGE_PAGE_ERROR_MESSAGE_LIMIT1_BETWEEN_LIMIT2_50");
        /// <summary>
        /// Each entry is a numeric prefix joined to a localized suffix. PopulateMeterTypeCombobox
        /// adds them in 90, 180, 270 order, and the meter type handlers treat the combo index as
        /// the eMeterType value cast to int.
        /// </summary>
        string meterType90DegMeter = "90" + XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_GENERAL_Degree_Meter");
        string meterType180DegMeter = "180" + XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_GENERAL_Degree_Meter");
        string meterType270DegMeter = "270" + XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_GENERAL_Degree_Meter");
        /// <summary>
        /// These localized messages are read once per handler instance, when the field initializers
        /// run before the constructor body.
        /// </summary>
        protected string errMessageMinMaxCompare = XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_GENERAL_MESSAGE_VALIDATION_MIN_MAX_COMPARE_50");
        string errMessageInvalidMin = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_MINIMUM_IS_INVALID_50");
        string errMessageInvalidMax = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_MAXIMUM_IS_INVALID_50");
        string errorMessageInvalidFloatingDigit = XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_SCALE_ERROR_MESSAGE_INVALID_DIGITS_50");

        /// <summary>
        /// Data type in effect before the latest combo change. It holds (eDataType)(-1) until
        /// SetDialogInfo records the loaded type. SetValuesOnDataTypeChangeForGeneralTabAndRangeTab
        /// compares it with the new type to pick the conversion, then updates it.
        /// </summary>
        private eDataType preDataType = (eDataType)(-1);        

        public MeterPropertiesDlgHandler()
        {
            try
            {
                Init();
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Takes the part to edit and does all the work before returning, because Init ends in
        /// ShowDialog. Any exception, including a component that is not a PartObjectComponent, is
        /// logged rather than thrown, so a caller gets an object back either way.
        /// </summary>
        public MeterPropertiesDlgHandler(IComponent component)
        {
            try
            {
                selectedComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)component;
                this.entityID = selectedComponent.EntityID;
                this.layerOrderFrontBack = selectedComponent.LayerOrder;

                // The dialog edits a clone so that Cancel, or closing without a successful OK,
                // leaves the component's live CDC untouched. The clone only replaces partDataCDC
                // at the end of BtnOk_Click.
                meterCDC_LocalCopy = (MeterCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC.Clone();

                meterCDC_Original = ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC as MeterCDC;
                
                // Second clone taken before any edit. On OK it is passed to SetImageProperties
                // together with newPartLabelCDC, so the call sees both the starting and the edited
                // state.
                initialPartLabelCDC = (PartLabelCDC)((BaseCDC)meterCDC_LocalCopy).Clone();
                // From here on, newPartLabelCDC and meterCDC_LocalCopy are the same object, and
                // EntityType is set on it so that code working through the base-class reference
                // treats it as a meter.
                newPartLabelCDC = meterCDC_LocalCopy;
                newPartLabelCDC.EntityType = eEntityType.E_METER;
                // Init shows the dialog modally, so this call returns only after the dialog
                // closes.
                Init();
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void Init()
        {
            ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;   
            
            ((MeterCDC)newPartLabelCDC).DataType = meterCDC_LocalCopy.DataType;
             
             dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_DIALOG_TITLE_50");
             // Generate Dialog
             DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
             // CreateDialog is called right after DialogType is set on the same shared factory
             // instance, and its result is cast to PartObjectPropertiesDialog. Keep the two lines
             // together.
             partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
             partObjectPropertiesDialog.Text = dialogTitleString;

             // Add General Tab Page
             meterPropertiesGeneralTabPage = new MeterPropertiesGeneralTabPage();
             // Caps the part name input at 20 bytes rather than 20 characters.
             meterPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20u;
             // CreateTabPage fills generalTbItem and generalTbCtrlPanel by reference around the
             // page, and only then can the item be titled and added to the tab strip.
             CreateTabPage(ref this.generalTbItem, ref this.generalTbCtrlPanel, meterPropertiesGeneralTabPage);
             this.generalTbItem.Text = generalTabTitleString;
             partObjectPropertiesDialog.tabControl1.Tabs.Add(this.generalTbItem);


             // Add View Tab Page
             this.viewPropertiesTabPage = new CommonViewPropertiesTabPage();
             CreateTabPage(ref this.viewTbItem, ref this.viewTbCtrlPanel, this.viewPropertiesTabPage);
             this.viewTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
             partObjectPropertiesDialog.tabControl1.Tabs.Add(this.viewTbItem);

             // The off-pattern picker is given the component type before InitViewTab runs, so the
             // view tab starts up knowing which kind of part it serves.
             viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
             InitViewTab();

             // Flange controls are refreshed only when neither the picture nor the none radio is
             // checked, which is the same test btnBrowse_Click repeats after a browse.
             if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked)
             {
                 ShowHideFlangeControlData();
             }

             // Add Range Tab Page
             AddRangeTab();

             // Add Scale Tab Page
             AddScaleTab();

             // Add Option Tab Page
             AddOptionTab();

             // The security tab is added only when security functions are on in the user manager.
             // Otherwise the comment tab follows the option tab directly.
             if (UserManagerCDC.Instance.UseSecurityFunctions)
             {
                 AddSecurityTabToPropertiesDlg();
             }
             // Add Comment Tab Page
             AddCommentTabToPropertiesDlg();

             // Refresh after all tabs are added or removed, so that the strip redraws with the
             // final tab set for the current mode.
             this.partObjectPropertiesDialog.tabControl1.Refresh();

             //device text boxes ime mode as device
             SetDeviceImeModeFromAutoChangeIME();

             // Handlers are subscribed before SetDialogInfo fills the controls, so filling the
             // controls can raise them. That is why SetDialogInfo and its helpers detach the
             // data-type, max-spinner and float TextChanged handlers around their own writes.
             SubscribeEvents();
             SetDialogInfo();
             SetSelectedTab(selectedComponent);
             // Blocks until BtnOk_Click or BtnCancel_Click closes the dialog. Every edit in
             // between arrives through the handlers subscribed above.
             partObjectPropertiesDialog.ShowDialog();
         }

        /// <summary>
        /// Copies the IME mode from WNVManager's auto-change setting onto the seven device-address
        /// text boxes: min, max and reference on the General tab, and the four limit devices on the
        /// Range tab.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            //set the ime mode from auto change ime
            System.Windows.Forms.ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            //general tab page
            meterPropertiesGeneralTabPage.minDeviceTxtBx.ImeMode = imeMode;
            meterPropertiesGeneralTabPage.maxDeviceTxtBx.ImeMode = imeMode;
            meterPropertiesGeneralTabPage.referenceTxtBx.ImeMode = imeMode;

            //range tab page
            rangeTabPage.txtDeviceLimit1.ImeMode = imeMode;
            rangeTabPage.txtDeviceLimit2.ImeMode = imeMode;
            rangeTabPage.txtDeviceLimit3.ImeMode = imeMode;
            rangeTabPage.txtDeviceLimit4.ImeMode = imeMode;
        }

        /// <summary>
        /// Builds the range page even in basic mode. Its controls are read by SetDialogInfo and
        /// many handlers, and BtnAdvancedBasic_Click re-adds the removed item later.
        /// </summary>
        private void AddRangeTab()
        {
            this.rangeTabPage = new MeterPropertiesRangeTabPage();
            CreateTabPage(ref this.rangeTbItem, ref this.rangeTbCtrlPanel, this.rangeTabPage);
            this.rangeTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_METER_PROPERTIES_RANGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(this.rangeTbItem);
            // A part with no image keeps the range tab present but disabled.
            // radioNone_CheckedChanged re-enables it when the image type becomes a picture.
            if (newPartLabelCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                this.rangeTabPage.Enabled = false;
            }

            // In basic mode only the tab item is removed. rangeTabPage and rangeTbItem stay alive
            // so that switching to advanced can add them back without rebuilding.
            if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.rangeTbItem);
            }
        }

        /// <summary>
        /// Builds and initialises the option page before deciding whether to show it, so the option
        /// data is loaded even in basic mode.
        /// </summary>
        private void AddOptionTab()
        {
            this.optionPropertiesTabPage = new CommonOptionPropertiesTabPage();
            CreateTabPage(ref this.optionTbItem, ref this.optionTbCtrlPanel, this.optionPropertiesTabPage);
            this.optionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_OPTION_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(this.optionTbItem);

            InitOptionTab();

            // Tests newPartLabelCDC, which is the same object as meterCDC_LocalCopy, so this reads
            // the same CurrentMode that AddRangeTab reads.
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.optionTbItem);
            }
        }

        #region setData

        /// <summary>
        /// Loads the clone into every tab. The order matters: data-type bounds must be set before
        /// the spinner values, visibility before the radio states, and the General tab before
        /// InitRangeTab and InitScaleTab, which read General tab controls and the float caches.
        /// </summary>
        private void SetDialogInfo()
        {
            // Localized strings are applied first, so the texts set afterwards are not overwritten
            // by this pass.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            this.meterPropertiesGeneralTabPage.partNameTxtBx.Text = meterCDC_LocalCopy.PartName;
            //Set data type
            PopulateMeterTypeCombobox();
            // SubscribeEvents has already run, so setting SelectedIndex here can raise
            // meterTypeCmbBx_SelectedIndexChanged. That handler writes MeterType back and, for a
            // standard image, resets the representation.
            SetMeterTypeOnUI();

            //General Tab
            PopulateDataTypeCmbBx(ref this.meterPropertiesGeneralTabPage.dataTypeCmbBx);
            // The data-type handler is detached while the loaded type is selected. Otherwise it
            // would run the type-change conversion and rebuild the range and scale tabs as if the
            // user had picked a new type.
            this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndexChanged -= new System.EventHandler(this.DataTypeCmbBx_SelectedIndexChanged);
            SetDataTypeOnUI();
            this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndexChanged += new System.EventHandler(this.DataTypeCmbBx_SelectedIndexChanged);
            //Set max and min values
            SetMaxAndMinRangesForValue();
            // ShowHideControlsOnDataTypeFloat32 runs first and ShowHideControlsOnValueDeviceChange
            // second, so a side in device mode ends with its value inputs hidden even though the
            // first call made them visible.
            ShowHideControlsOnDataTypeFloat32();
            ShowHideControlsOnValueDeviceChange();
            // Integer types load Min and Max into the spinners. Their bounds were already set by
            // SetMaxAndMinRangesForValue, so the values are applied against the current type's
            // range.
            if (meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32)
            {
                this.meterPropertiesGeneralTabPage.minIntegerInput.Value = Convert.ToDecimal(meterCDC_LocalCopy.Min);
                // The max spinner's handler is detached because MaxIntegerInput_ValueChanged calls
                // SetRangeTabData, which would otherwise run before InitRangeTab below.
                this.meterPropertiesGeneralTabPage.maxIntegerInput.ValueChanged -= new System.EventHandler(this.MaxIntegerInput_ValueChanged);
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Value = Convert.ToDecimal(meterCDC_LocalCopy.Max);
                this.meterPropertiesGeneralTabPage.maxIntegerInput.ValueChanged += new System.EventHandler(this.MaxIntegerInput_ValueChanged);
            }
            else
            {
                // Float32 loads formatted text into minTxtBx and maxTxtBx and seeds floatMinValue
                // and floatMaxValue from the CDC.
                SetValuesOnDataTypeFloat32();
            }
            // Each side's value and device radios are driven from the clone's ValueDeviceMode_Min
            // and ValueDeviceMode_Max, with device checked whenever value is not.
            this.meterPropertiesGeneralTabPage.minValue.Checked = meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX;
            this.meterPropertiesGeneralTabPage.minDevice.Checked = !this.meterPropertiesGeneralTabPage.minValue.Checked;
            this.meterPropertiesGeneralTabPage.maxValue.Checked = meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX;
            this.meterPropertiesGeneralTabPage.maxDevice.Checked = !this.meterPropertiesGeneralTabPage.maxValue.Checked;

            // Device addresses stored in the CDC are turned back into display text by
            // UpdateTextBoxValues for the min, max and reference boxes.
            UpdateTextBoxValues(this.meterPropertiesGeneralTabPage.minDeviceTxtBx, meterCDC_LocalCopy.MinDevice);
            UpdateTextBoxValues(this.meterPropertiesGeneralTabPage.maxDeviceTxtBx, meterCDC_LocalCopy.MaxDevice);
            UpdateTextBoxValues(this.meterPropertiesGeneralTabPage.referenceTxtBx, meterCDC_LocalCopy.SReferenceOrTriggerDevice);
            // Recorded here so that the first data-type change the user makes compares against the
            // loaded type instead of the (eDataType)(-1) start value.
            preDataType = meterCDC_LocalCopy.DataType;

            //Range Tab
            InitRangeTab();

            //Scale Tab
            InitScaleTab();
            
            // Sets the Advanced/Basic button caption from the loaded mode. In advanced mode it
            // also hides the option tab's delay, time and sound controls.
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// Wires the dialog buttons, the tab switch and the General tab controls. Range and Scale
        /// tab handlers are wired separately by RangeTabSubscribeEvents and ScaleTabSubEvent during
        /// SetDialogInfo.
        /// </summary>
        private void SubscribeEvents()
        {
            // All Tabs Event
            this.partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            this.partObjectPropertiesDialog.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(this.BtnAdvancedBasic_Click);
            this.partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.TabControl1_SelectedTabChanged);

            //General Tab
            this.meterPropertiesGeneralTabPage.partNameTxtBx.TextChanged += new System.EventHandler(this.partNameTxtBx_TextChanged);
            this.meterPropertiesGeneralTabPage.meterTypeCmbBx.SelectedIndexChanged += new System.EventHandler(this.meterTypeCmbBx_SelectedIndexChanged);
            this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndexChanged += new System.EventHandler(this.DataTypeCmbBx_SelectedIndexChanged);
            this.meterPropertiesGeneralTabPage.minIntegerInput.ValueChanged += new System.EventHandler(this.minIntegerInput_ValueChanged);
            this.meterPropertiesGeneralTabPage.maxIntegerInput.ValueChanged += new System.EventHandler(this.MaxIntegerInput_ValueChanged);
            this.meterPropertiesGeneralTabPage.minTxtBx.LostFocus += new System.EventHandler(this.MinTxtBx_LostFocus);
            this.meterPropertiesGeneralTabPage.maxTxtBx.LostFocus += new System.EventHandler(this.MaxTxtBx_LostFocus);
            // Both float boxes share TxtValueMax_TextChanged, which tells them apart by control
            // Name. The four range limit text boxes are added to the same handler in
            // RangeTabSubscribeEvents.
            this.meterPropertiesGeneralTabPage.minTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            this.meterPropertiesGeneralTabPage.maxTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            this.meterPropertiesGeneralTabPage.referenceDeviceBtn.Click += new System.EventHandler(this.referenceDeviceBtn_Click);
            this.meterPropertiesGeneralTabPage.minValue.CheckedChanged += new System.EventHandler(this.minValue_CheckedChanged);
            this.meterPropertiesGeneralTabPage.maxValue.CheckedChanged += new System.EventHandler(this.maxValue_CheckedChanged);
            this.meterPropertiesGeneralTabPage.minDeviceBtn.Click += new System.EventHandler(this.minDeviceBtn_Click);
            this.meterPropertiesGeneralTabPage.maxDeviceBtn.Click += new System.EventHandler(this.maxDeviceBtn_Click);
            // DropDownClosed and KeyDown work as a pair with isOpenedFlag. Arrow-key moves inside
            // an open list are skipped by SelectedIndexChanged, and the final choice is applied
            // when the list closes.
            this.meterPropertiesGeneralTabPage.dataTypeCmbBx.DropDownClosed += new System.EventHandler(this.cmbDataType_DropDownClosed);
            this.meterPropertiesGeneralTabPage.dataTypeCmbBx.KeyDown += new KeyEventHandler(cmbDataType_KeyDown);
        }

        #endregion

        #region Button click Event

        /// <summary>
        /// OK Button Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // OK runs in two stages. Validation (ValidationsOnOkButton, then MeterOnBtnOkClick,
            // then the float digit and reference checks) can stop at any step. Only if
            // m_ValidateChild is still true does the commit stage write controls into the clone
            // and install the clone on the component.
            try
            {
                bool isDeviceValid = true;
                bool isOtherControlsValid = true;
                // Reset on every click. Any failing step below sets it to false, which skips the
                // commit, and the dialog stays open for correction.
                m_ValidateChild = true;
                // Moving focus to OK first makes any focused float text box raise LostFocus, so
                // its text is parsed and reformatted into the clone before validation reads it.
                this.partObjectPropertiesDialog.btnOk.Focus();
                // Stores the raw reference text now. Once the text has passed validation, it is
                // converted to an address at the end.
                meterCDC_LocalCopy.SReferenceOrTriggerDevice = this.meterPropertiesGeneralTabPage.referenceTxtBx.Text;


                // Sets isOtherControlsValid to false when the user cancels the advanced-to-basic
                // confirmation or a general-tab value fails, and sets isDeviceValid to false when
                // a device name fails.
                ValidationsOnOkButton(ref isDeviceValid, ref isOtherControlsValid);

                if (isOtherControlsValid && isDeviceValid)
                {
                    // Runs view, range-limit, option and comment handling. A subclass can override
                    // it, and it signals failure only through m_ValidateChild.
                    MeterOnBtnOkClick();

                    ///Meter Specific Validation on OK Button Click

                    if (m_ValidateChild && isDeviceValid && isOtherControlsValid)
                    {
                        // For Float32 the scale digit check can cancel the save. The user chose
                        // Cancel on the warning in ValidatScaleTabPageFloatingDigits, and the
                        // dialog stays open with the scale tab selected.
                        if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32 && !ValidatScaleTabPageFloatingDigits())
                        {
                            m_ValidateChild = false;
                            return;
                        }

                        // The reference text is converted to a CDC address either when the check
                        // returns true or when it sets isRefDeviceNameToBeKeptEmpty.
                        if (this.ValidateSelectedDeviceNameForEmpty(this.meterPropertiesGeneralTabPage.referenceTxtBx, ref isRefDeviceNameToBeKeptEmpty) || isRefDeviceNameToBeKeptEmpty)
                        {
                            meterCDC_LocalCopy.SReferenceOrTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.referenceTxtBx.Text);
                        }
                    }

                    if (m_ValidateChild)
                    {
                        // Registers the min, max, limit and reference device names with the symbol
                        // table before the clone is handed to the component.
                        AddDevicesToSymbolTable();
                        // Passes the untouched starting clone and the edited clone together to the
                        // screen entity manager. The next call records the edited properties as
                        // the last-used ones for meter entities.
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                        
                        // The part list is updated only for standard images.
                        if (newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                        {
                            UpdatePartList();
                        }
                        
                        //Reset picture dirty flag
                        if (((BaseCDC)newPartLabelCDC.WinFontOFFCDC).IsModified)
                        {
                            ((BaseCDC)newPartLabelCDC.WinFontOFFCDC).IsModified = false;
                        }
                        // Clears the IsModified flag on the ON and OFF font CDCs once their
                        // changes have been accepted, so that the committed state no longer reads
                        // as modified.
                        if (((BaseCDC)newPartLabelCDC.WinFontONCDC).IsModified)
                        {
                            ((BaseCDC)newPartLabelCDC.WinFontONCDC).IsModified = false;
                        }
                        // Converted again at commit time, so the stored reference is always the
                        // address form of whatever the box shows when OK succeeds.
                        this.meterCDC_LocalCopy.SReferenceOrTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.referenceTxtBx.Text);

                        // Final writes from controls to the clone: Min and Max for value-mode
                        // sides, then value-mode limits by data type, then the five range colors,
                        // rebuilt in picker order after Clear.
                        this.SaveMinMaxToCDC();
                        this.SetCDClimit();
                        this.meterCDC_LocalCopy.RangeColors.Clear();
                        addrangecolor();

                        // Advanced mode keeps the scale settings gathered in tempXScalePageStruct,
                        // after SetXTickColor runs. Basic mode stores a fresh XScalePageStruct,
                        // dropping any scale edits.
                        if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                        {
                            SetXTickColor();
                            meterCDC_LocalCopy.XScalePageStr = tempXScalePageStruct;
                        }

                        else
                        {
                            meterCDC_LocalCopy.XScalePageStr = new XScalePageStruct();
                        }
                        ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC = meterCDC_LocalCopy;
                        // Geometry is copied from the clone's two corner points. For example,
                        // start (10, 20) and end (110, 80) give Width 100 and Height 60. The size
                        // is end minus start, so the points are taken to be ordered top-left to
                        // bottom-right.
                        selectedComponent.StartPoint = new Point(meterCDC_LocalCopy.ptStart.X, meterCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(meterCDC_LocalCopy.ptEnd.X, meterCDC_LocalCopy.ptEnd.Y);
                        selectedComponent.Width = meterCDC_LocalCopy.ptEnd.X - meterCDC_LocalCopy.ptStart.X;
                        selectedComponent.Height = meterCDC_LocalCopy.ptEnd.Y - meterCDC_LocalCopy.ptStart.Y;
                        // Restores the layer order captured from the component in the constructor.
                        selectedComponent.LayerOrder = layerOrderFrontBack;

                        // Assign the tag properties to the component
                        UpdateSecurityTabDataInComponent(((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC, IsShowInputColumn);

                        ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                        // The flag is set to true on the newly installed clone just before
                        // closing, which is how callers can tell a committed OK from Cancel.
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Further OK checks that a derived handler can override. If m_ValidateChild is already
        /// false, nothing runs. In advanced mode a failed ValidateRangeLimit stops the method
        /// before the option and comment data are copied into the CDC.
        /// </summary>
        protected virtual void MeterOnBtnOkClick()
        {
            if (m_ValidateChild)
            {
                ValidateViewTab();

                if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                {
                    if (!ValidateRangeLimit())
                    {
                        m_ValidateChild = false;
                        return;
                    }
                }
                UpdateOptionTabDataInCDC();
                UpdateCommentTabDataInCDC();
            }
        }

        /// <summary>
        /// Each min, max or limit device text goes to the symbol table only when its side is in
        /// device mode. The reference text is always passed, even when empty.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            if (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Text);
            }
            if (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Text);
            }

            if (meterCDC_LocalCopy.ValueDeviceMode_Limit1 == eMinMaxMode.E_DEVICE_MINMAX)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.rangeTabPage.txtDeviceLimit1.Text);
            }
            if (meterCDC_LocalCopy.ValueDeviceMode_Limit2 == eMinMaxMode.E_DEVICE_MINMAX)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.rangeTabPage.txtDeviceLimit2.Text);
            }
            if (meterCDC_LocalCopy.ValueDeviceMode_Limit3 == eMinMaxMode.E_DEVICE_MINMAX)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.rangeTabPage.txtDeviceLimit3.Text);
            }
            if (meterCDC_LocalCopy.ValueDeviceMode_Limit4 == eMinMaxMode.E_DEVICE_MINMAX)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.rangeTabPage.txtDeviceLimit4.Text);
            }

            // Added for analog referance symbol editing
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.meterPropertiesGeneralTabPage.referenceTxtBx.Text);


        }

        /// <summary>
        /// Copies value-mode limits from the range tab into the clone. Limit N exists only when
        /// NoOfRanges is at least N + 1, so 3 ranges write Limit1 and Limit2. Called on OK and
        /// whenever a tab other than Range is selected.
        /// </summary>
        private void SetCDClimit()
        {
            if (meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32)
            {
                // Device-mode limits are skipped here, so their Limit strings keep whatever the
                // check-changed handlers left, which is empty after switching to device.
                if (meterCDC_LocalCopy.NoOfRanges >= 2)
                {
                    if (rangeTabPage.chkValueLimit1.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.integerInputLimit1.Text.Trim()))
                        {
                            // Integer limits are stored as invariant-culture decimal strings, for
                            // example "25". If the spinner's text is blank, the limit is stored as
                            // an empty string.
                            meterCDC_LocalCopy.Limit1 = rangeTabPage.integerInputLimit1.Value.ToString(CultureInfo.InvariantCulture); ;
                        }
                        else
                        {
                            meterCDC_LocalCopy.Limit1 = string.Empty;
                        }
                    }
                }
                if (meterCDC_LocalCopy.NoOfRanges >= 3)
                {
                    if (rangeTabPage.chkValueLimit2.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.integerInputLimit2.Text.Trim()))
                        {
                            meterCDC_LocalCopy.Limit2 = rangeTabPage.integerInputLimit2.Value.ToString(CultureInfo.InvariantCulture); ;
                        }
                        else
                        {
                            meterCDC_LocalCopy.Limit2 = string.Empty; ;
                        }
                    }
                }
                if (meterCDC_LocalCopy.NoOfRanges >= 4)
                {
                    if (rangeTabPage.chkValueLimit3.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.integerInputLimit3.Text.Trim()))
                        {
                            meterCDC_LocalCopy.Limit3 = rangeTabPage.integerInputLimit3.Value.ToString(CultureInfo.InvariantCulture); ;
                        }
                        else
                        {
                            meterCDC_LocalCopy.Limit3 = string.Empty; ;
                        }
                    }
                }
                if (meterCDC_LocalCopy.NoOfRanges >= 5)
                {
                    if (rangeTabPage.chkValueLimit4.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.integerInputLimit4.Text.Trim()))
                        {
                            meterCDC_LocalCopy.Limit4 = rangeTabPage.integerInputLimit4.Value.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            meterCDC_LocalCopy.Limit4 = string.Empty;
                        }
                    }
                }
            }
            else
            {
                // The Float32 path reads txtLimit2 to txtLimit5 for Limit1 to Limit4. Text that
                // ExponentialToDouble reports as non-numeric leaves the stored limit unchanged
                // instead of clearing it.
                bool isNumeric;
                double doubleValue;

                if (meterCDC_LocalCopy.NoOfRanges >= 2)
                {
                    if (rangeTabPage.chkValueLimit1.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.txtLimit2.Text))
                        {
                            isNumeric = true;
                            doubleValue = ExponentialToDouble(rangeTabPage.txtLimit2.Text, ref isNumeric);
                            if (isNumeric)
                            {
                                meterCDC_LocalCopy.Limit1 = doubleValue.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                if (meterCDC_LocalCopy.NoOfRanges >= 3)
                {
                    if (rangeTabPage.chkValueLimit2.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.txtLimit3.Text))
                        {
                            isNumeric = true;
                            doubleValue = ExponentialToDouble(rangeTabPage.txtLimit3.Text, ref isNumeric);
                            if (isNumeric)
                            {
                                meterCDC_LocalCopy.Limit2 = doubleValue.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                if (meterCDC_LocalCopy.NoOfRanges >= 4)
                {
                    if (rangeTabPage.chkValueLimit3.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.txtLimit4.Text))
                        {
                            isNumeric = true;
                            doubleValue = ExponentialToDouble(rangeTabPage.txtLimit4.Text, ref isNumeric);
                            if (isNumeric)
                            {
                                meterCDC_LocalCopy.Limit3 = doubleValue.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                if (meterCDC_LocalCopy.NoOfRanges >= 5)
                {
                    if (rangeTabPage.chkValueLimit4.Checked)
                    {
                        if (!string.IsNullOrEmpty(rangeTabPage.txtLimit5.Text))
                        {
                            isNumeric = true;
                            doubleValue = ExponentialToDouble(rangeTabPage.txtLimit5.Text, ref isNumeric);
                            if (isNumeric)
                            {
                                meterCDC_LocalCopy.Limit4 = doubleValue.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes without touching the component. The clone is discarded, and the original keeps
        /// IsOkButtonClickedOnDialog false as set in Init.
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// Advanced Button Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // Switching to advanced removes the comment tab first and then appends Range, Scale,
            // Option and Comment as needed, so the comment tab ends up after the advanced tabs.
            // The Contains checks keep repeated clicks from adding any tab twice.
            if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                meterCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                // The comment tab is removed only when more than one tab is present, so the dialog
                // never has its last tab taken away.
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.commentTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                }

                if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(rangeTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.rangeTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                    // MultiLanguage.Default.UpdateStrings is rerun over the whole dialog after
                    // each re-added tab, the same call SetDialogInfo makes at load.
                    MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }
                if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(scaleTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.scaleTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }
                if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.optionTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }
                if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(commentTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.commentTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }
            }
            else if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // If the user is on a tab that is about to be removed, selection first moves to
                // the View tab so that the strip is never left pointing at a missing tab.
                if (this.partObjectPropertiesDialog.tabControl1.SelectedTab == rangeTbItem ||
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab == scaleTbItem ||
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem
                    )
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.viewTbItem;
                }
                meterCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                // Marks that the user has been in advanced mode. On OK this triggers the
                // confirmation prompt and the reset of range, option and scale settings in
                // ValidationsForAdvancedAndBasicMode.
                IsAdvancedPropVisited = true;
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(rangeTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.rangeTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                }
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(scaleTbItem))
                {
                    // When the scale tab goes, Show Range is unchecked and the five range colors
                    // go back to alternating black and white, which addrangecolor will store if
                    // the user confirms OK.
                    this.rangeTabPage.chkOnShowRange.Checked = false;
                    this.rangeTabPage.range1ColorPicker.SelectedColor = Color.Black;
                    this.rangeTabPage.range2ColorPicker.SelectedColor = Color.White;
                    this.rangeTabPage.range3ColorPicker.SelectedColor = Color.Black;
                    this.rangeTabPage.range4ColorPicker.SelectedColor = Color.White;
                    this.rangeTabPage.range5ColorPicker.SelectedColor = Color.Black;
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.scaleTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                }
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.optionTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                }
            }

            // The button caption is updated after the mode change, so it always names the mode the
            // user can switch to next.
            SetCurrentModeOnUI();
            this.partObjectPropertiesDialog.tabControl1.Refresh();
        }

        #region BtnOkClick
        /// <summary>
        /// Basic mode shows the advanced caption, and advanced mode shows the basic caption. Only
        /// the advanced branch touches the option tab, hiding its delay checkbox, time label,
        /// seconds input and no-check-sound checkbox.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
            }
            else if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                optionPropertiesTabPage.chkOnDelay.Visible = false;
                optionPropertiesTabPage.lblBitButtonOptionTime.Visible = false;
                optionPropertiesTabPage.ipTimeSec.Visible = false;
                optionPropertiesTabPage.chkNoCheckSound.Visible = false;
            }
        }

        /// <summary>
        /// The advanced-to-basic confirmation runs when the user has visited advanced mode in this
        /// session, or when the part was opened in advanced mode and is now basic. General tab
        /// checks run only if that step did not fail.
        /// </summary>
        private bool ValidationsOnOkButton(ref bool isDeviceValid, ref bool isOtherControlsValid)
        {
            bool isValid = true;
            // For example, a part saved in advanced mode and switched to basic without visiting
            // advanced here still enters this branch. ValidationsForAdvancedAndBasicMode then
            // prompts only if IsAdvancedPropVisited is set.
            if (IsAdvancedPropVisited ||
                (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE &&
                meterCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                )
            {
                //Advanced Validations
                isValid = ValidationsForAdvancedAndBasicMode();
                isOtherControlsValid = isValid;
            }
            if (isOtherControlsValid)
            {
                ValidationsForGeneralTabPage(ref isDeviceValid, ref isOtherControlsValid);
            }

            return isValid;
        }

        /// <summary>
        /// In basic mode after an advanced visit, the user is asked to confirm. OK clears Show
        /// Range, sets one range, empties all four limits, returns them to value mode, resets
        /// option settings and scale settings, and clears the visited flag. Cancel returns false
        /// and blocks the save.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool isValid = true;
            if (meterCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (IsAdvancedPropVisited)
                {
                    // Give the Messagebox to confirm Advanced to Basic Chage 
                    if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        isValid = true;
                        this.meterCDC_LocalCopy.ShowRange = eCheckState.E_UNCHECKED;
                        // One range means no limits, which matches the four empty Limit strings
                        // written just after.
                        this.meterCDC_LocalCopy.NoOfRanges = 1;
                        this.meterCDC_LocalCopy.Limit1 = string.Empty;
                        this.meterCDC_LocalCopy.Limit2 = string.Empty;
                        this.meterCDC_LocalCopy.Limit3 = string.Empty;
                        this.meterCDC_LocalCopy.Limit4 = string.Empty; ;
                        this.meterCDC_LocalCopy.ValueDeviceMode_Limit1 = eMinMaxMode.E_VALUE_MINMAX;
                        this.meterCDC_LocalCopy.ValueDeviceMode_Limit2 = eMinMaxMode.E_VALUE_MINMAX;
                        this.meterCDC_LocalCopy.ValueDeviceMode_Limit3 = eMinMaxMode.E_VALUE_MINMAX;
                        this.meterCDC_LocalCopy.ValueDeviceMode_Limit4 = eMinMaxMode.E_VALUE_MINMAX;
                        ResetOptionTabSettings();
                        this.tempXScalePageStruct = new XScalePageStruct();
                        // Cleared so that a second OK click after this reset does not prompt
                        // again.
                        IsAdvancedPropVisited = false;
                    }
                    else
                    {
                        isValid = false;
                        return isValid;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Float32 value-mode min and max are checked against the float range first. Then Min is
        /// compared with Max, and finally min, max and reference device names are checked. The
        /// first failure selects the General tab, shows a message, focuses the offending input and
        /// stops later checks.
        /// </summary>
        private void ValidationsForGeneralTabPage(ref bool isDeviceValid,ref bool isOtherControlsValid)
        {
            if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
            {
                if (isOtherControlsValid && meterPropertiesGeneralTabPage.minValue.Checked)
                {
                    // The min box is checked before the max box. If min fails, the max check and
                    // every later check in this method are skipped.
                    isOtherControlsValid = ValidateTxtBxValueForFloat32Range(meterPropertiesGeneralTabPage.minTxtBx, isDeviceValid, isOtherControlsValid);
                    if (isOtherControlsValid == false)
                    {
                        this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                        if (MessageBox.Show(errMessageInvalidMin, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.meterPropertiesGeneralTabPage.minTxtBx.Focus();
                        }
                    }
                }

                if (isOtherControlsValid && meterPropertiesGeneralTabPage.maxValue.Checked)
                {
                    isOtherControlsValid = ValidateTxtBxValueForFloat32Range(meterPropertiesGeneralTabPage.maxTxtBx, isDeviceValid, isOtherControlsValid);
                    if (isOtherControlsValid == false)
                    {
                        this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                        if (MessageBox.Show(errMessageInvalidMax, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK)
                        {
                            this.meterPropertiesGeneralTabPage.maxTxtBx.Focus();
                        }
                    }
                }
            }
            // Reads the current value inputs into the clone before comparing, so the comparison
            // below uses what is on screen, not the values from load time.
            this.SaveMinMaxToCDC();
            // Applies only when both sides are literal values. Min 100 with Max 100 fails because
            // equality also counts. When either side is a device, the order cannot be checked
            // here.
            if (isOtherControlsValid && meterPropertiesGeneralTabPage.minValue.Checked && meterPropertiesGeneralTabPage.maxValue.Checked && meterCDC_LocalCopy.Min >= meterCDC_LocalCopy.Max)
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                if (MessageBox.Show(errMessageMinMaxCompare, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK)
                {
                    isOtherControlsValid = false;
                    if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                    {
                        this.meterPropertiesGeneralTabPage.minTxtBx.Focus();
                    }
                    else
                    {
                        this.meterPropertiesGeneralTabPage.minIntegerInput.Focus();
                    }
                }
            }

            // Device names are checked with the same "WORD_R_RW" filter the picker buttons use. A
            // valid name is stored in address form, and an invalid one sets isDeviceValid to false
            // and returns.
            if (isDeviceValid & isOtherControlsValid && meterPropertiesGeneralTabPage.minDevice.Checked)
            {
                if(ValidateSelectedDeviceNameForInvalidCase((TextBox)meterPropertiesGeneralTabPage.minDeviceTxtBx, "WORD_R_RW", null, null, false))
                {
                    meterCDC_LocalCopy.MinDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Text);
                }
                else
                {
                    isDeviceValid = false;
                    return;
                }
            }
            if (isDeviceValid & isOtherControlsValid && meterPropertiesGeneralTabPage.maxDevice.Checked)
            {
                if (ValidateSelectedDeviceNameForInvalidCase((TextBox)meterPropertiesGeneralTabPage.maxDeviceTxtBx, "WORD_R_RW", null, null, false))
                {
                    meterCDC_LocalCopy.MaxDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Text);
                }
                else
                {
                    isDeviceValid = false;
                    return;
                }
            }
            if (isDeviceValid && isOtherControlsValid)
            {
                // An empty reference box is allowed and skips the check. BtnOk_Click handles the
                // empty case afterwards through ValidateSelectedDeviceNameForEmpty.
                if (!string.IsNullOrEmpty(meterPropertiesGeneralTabPage.referenceTxtBx.Text))
                {
                    if (ValidateSelectedDeviceNameForInvalidCase((TextBox)meterPropertiesGeneralTabPage.referenceTxtBx, "WORD_R_RW", null, null, false))
                    {
                        this.meterCDC_LocalCopy.SReferenceOrTriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.referenceTxtBx.Text);
                    }
                    else
                    {
                        isDeviceValid = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the user cancels the digit warning. Choosing OK on the warning
        /// still lets the save go ahead.
        /// </summary>
        private bool ValidatScaleTabPageFloatingDigits()
        {
            bool isValid = true;
            // Applies only when both ticks and tick numbers are shown, since otherwise no numbers
            // are drawn.
            if (this.meterCDC_LocalCopy.XScalePageStr.ShowTicksCheck == eCheckState.E_CHECKED && this.meterCDC_LocalCopy.XScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED)
            {
                isValid = CheckScaleDigitsAndFloatingDigits(meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32, true);

                if (isValid)
                {


                    /* max&min in CDC */
                    int digitsToDisp = scaleTabPage.xIntInptDigits.Value - 
                        (
                        (meterCDC_LocalCopy.XScalePageStr.EDisplayFloatingPoint == eCheckState.E_CHECKED) ? scaleTabPage.xIntInptFloatingPoints.Value : 0
                        );
                    // The digits left for the integer part are Digits minus FloatingDigit, with
                    // FloatingDigit counted only when floating point display is checked. For
                    // example, Digits 6 and FloatingDigit 3 leave 3 characters, so a Min or Max
                    // whose integer-part string is 4 characters long raises the warning.
                    string intMinStr = WNVHelperFunction.GetIntegerPartOfDouble(meterCDC_LocalCopy.Min, "#");
                    string intMaxStr = WNVHelperFunction.GetIntegerPartOfDouble(meterCDC_LocalCopy.Max, "#");
                    if (intMinStr.Length > digitsToDisp ||
                       intMaxStr.Length > digitsToDisp)
                    {
                        this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.scaleTbItem;
                        // Selects the scale tab before the OKCancel warning, so the user can see
                        // the digit settings the warning refers to.
                        if (MessageBox.Show(errorMessageInvalidFloatingDigit, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                        {
                            isValid = false;
                        }
                    }
                }
            }
            return isValid;
        }
        #endregion
        #endregion

        #region TabControl Event
        //Common for Meter and Analog gauge
        private void TabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // The tab is identified by comparing its Text with rangeTbItem.Text. Entering the
            // Range tab refreshes it from the clone, and any other tab commits value-mode limits
            // through SetCDClimit.
            try
            {
                if (string.Equals(this.partObjectPropertiesDialog.tabControl1.SelectedTab.Text, this.rangeTbItem.Text))
                {
                    // Float32 parses the General tab's min and max text straight into the clone,
                    // so the range tab's end labels show what is currently typed.
                    if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                    {
                        bool isNumeric = true;
                        meterCDC_LocalCopy.Min = ExponentialToDouble(this.meterPropertiesGeneralTabPage.minTxtBx.Text, ref isNumeric);
                        meterCDC_LocalCopy.Max = ExponentialToDouble(this.meterPropertiesGeneralTabPage.maxTxtBx.Text, ref isNumeric);
                        this.rangeTabPage.range1Lbl.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Min);
                        this.rangeTabPage.range2Lbl.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Max);
                    }
                    else
                    {
                        this.rangeTabPage.range1Lbl.Text = meterCDC_LocalCopy.Min.ToString(CultureInfo.InvariantCulture);
                        this.rangeTabPage.range2Lbl.Text = meterCDC_LocalCopy.Max.ToString(CultureInfo.InvariantCulture);
                    }

                    // Device text is copied into the clone first, because SetRangeTabData rewrites
                    // the four limit device boxes from the clone and would otherwise discard
                    // unsaved typing.
                    meterCDC_LocalCopy.Limit1Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit1.Text);
                    meterCDC_LocalCopy.Limit2Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit2.Text);
                    meterCDC_LocalCopy.Limit3Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit3.Text);
                    meterCDC_LocalCopy.Limit4Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit4.Text);

                    SetRangeTabData();
                    
                }
                else
                {
                    // Leaving to any other tab saves the value-mode limits, so scale or OK logic
                    // sees the latest range tab values.
                    SetCDClimit();
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region General Events

        //Common for Meter and Analog gauge
        private void partNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke in the part name box is passed to SavePartName.
            SavePartName(this.meterPropertiesGeneralTabPage.partNameTxtBx);
        }

        #region Meter Type CmbBx
        /// <summary>
        /// Adds items in 90, 180, 270 order. The meter type handlers use the eMeterType value as
        /// the combo index, so this order must match that enum's numbering.
        /// </summary>
        private void PopulateMeterTypeCombobox()
        {
            this.meterPropertiesGeneralTabPage.meterTypeCmbBx.Items.Add(this.meterType90DegMeter);
            this.meterPropertiesGeneralTabPage.meterTypeCmbBx.Items.Add(this.meterType180DegMeter);
            this.meterPropertiesGeneralTabPage.meterTypeCmbBx.Items.Add(this.meterType270DegMeter);
        }

        /// <summary>
        /// Selects the combo item for the clone's meter type and sets the matching representation
        /// style string. Any value other than 180 or 270 is shown as the 90 degree meter.
        /// </summary>
        private void SetMeterTypeOnUI()
        {
            switch (meterCDC_LocalCopy.MeterType)
            {
                case eMeterType.E_180_DEGREE:
                    this.meterPropertiesGeneralTabPage.meterTypeCmbBx.SelectedIndex = (int)eMeterType.E_180_DEGREE;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "180 DEGREE METER";
                    break;
                case eMeterType.E_270_DEGREE:
                    this.meterPropertiesGeneralTabPage.meterTypeCmbBx.SelectedIndex = (int)eMeterType.E_270_DEGREE;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "270 DEGREE METER";
                    break;
                default:
                    this.meterPropertiesGeneralTabPage.meterTypeCmbBx.SelectedIndex = (int)eMeterType.E_90_DEGREE;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "90 DEGREE METER";
                    break;
            }
        }

        /// <summary>
        /// Maps the combo index back to eMeterType and style string, and falls back to 90 degrees
        /// for any unexpected index.
        /// </summary>
        private void meterTypeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.meterPropertiesGeneralTabPage.meterTypeCmbBx.SelectedIndex)
            {
                case (int)eMeterType.E_90_DEGREE:
                    meterCDC_LocalCopy.MeterType = eMeterType.E_90_DEGREE;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "90 DEGREE METER";
                    break;
                case (int)eMeterType.E_180_DEGREE:
                    meterCDC_LocalCopy.MeterType = eMeterType.E_180_DEGREE;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "180 DEGREE METER";
                    break;
                case (int)eMeterType.E_270_DEGREE:
                    meterCDC_LocalCopy.MeterType = eMeterType.E_270_DEGREE;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "270 DEGREE METER";
                    break;
                default:
                    meterCDC_LocalCopy.MeterType = eMeterType.E_90_DEGREE;
                    WindOINV3.RepManager.RepresentationManager.Default.PStyleString = "90 DEGREE METER";
                    break;
            }
            // Only standard images depend on meter type, so only they get a fresh default image id
            // and view tab setup.
            if (meterCDC_LocalCopy.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                WindOINV3.RepManager.RepresentationManager.Default.SetDefaultStandardImageId(meterCDC_LocalCopy);
                WindOINV3.RepManager.RepresentationManager.Default.SetupRepresentationForCommonViewPropertyPage(meterCDC_LocalCopy);
            }
        }
        #endregion

        #region Data Type Cmb Bx

        /// <summary>
        /// The index order here must match both PopulateDataTypeCmbBx and the switch in
        /// DataTypeCmbBx_SelectedIndexChanged. An unknown type is shown as UBIN16.
        /// </summary>
        private void SetDataTypeOnUI()
        {
            switch (meterCDC_LocalCopy.DataType)
            {
                case eDataType.E_DT_BIN16_PLUS:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 0;
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 1;
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 2;
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 3;
                    break;
                case eDataType.E_DT_BCD4:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 4;
                    break;
                case eDataType.E_DT_BCD8:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 5;
                    break;
                case eDataType.E_DT_FLOAT32:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 6;
                    break;
                default:
                    this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Marks arrow-key moves made while the list is open. The SelectedIndexChanged that such a
        /// key raises is then skipped, and the final pick is handled by cmbDataType_DropDownClosed.
        /// </summary>
        private void cmbDataType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if(this.meterPropertiesGeneralTabPage.dataTypeCmbBx.DroppedDown)
                    {
                        isOpenedFlag = true;
                    }
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Runs the full type-change logic when the list closes, so a choice reached with arrow
        /// keys is applied once, on close.
        /// </summary>
        private void cmbDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                DataTypeCmbBx_SelectedIndexChanged(sender, e);
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Applies a new data type. It captures limit device text, switches limit controls, sets
        /// DataType, converts the General and Range values between integer and float forms,
        /// rebuilds the range and scale tabs, and then fixes enable and visibility.
        /// </summary>
        private void DataTypeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Consumes one isOpenedFlag and returns early, leaving DataType and all controls
                // unchanged for this event.
                if(isOpenedFlag)
                {
                    isOpenedFlag = false;
                    return;
                }
                // Copies limit device text into the clone before SetRangeTabData below rewrites
                // those boxes from the clone.
                meterCDC_LocalCopy.Limit1Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit1.Text);
                meterCDC_LocalCopy.Limit2Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit2.Text);
                meterCDC_LocalCopy.Limit3Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit3.Text);
                meterCDC_LocalCopy.Limit4Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit4.Text);

                // Called before the switch with the old DataType, and again after the switch with
                // the new one, so the second call sets the final visibility of the limit controls.
                EnableMeter_LimitsControl();
                switch (this.meterPropertiesGeneralTabPage.dataTypeCmbBx.SelectedIndex)
                {
                    case 0:
                        meterCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUS;
                        break;
                    case 1:
                        meterCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                        break;
                    case 2:
                        meterCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUS;
                        break;
                    case 3:
                        meterCDC_LocalCopy.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                        break;
                    case 4:
                        meterCDC_LocalCopy.DataType = eDataType.E_DT_BCD4;
                        break;
                    case 5:
                        meterCDC_LocalCopy.DataType = eDataType.E_DT_BCD8;
                        break;
                    case 6:
                        {
                            // Choosing Float32 also turns on floating point display, with 6 digits
                            // and 3 floating digits. SetScaleTabData below reloads the scale tab
                            // from the same clone, so those values appear immediately.
                            meterCDC_LocalCopy.DataType = eDataType.E_DT_FLOAT32;
                            tempXScalePageStruct.EDisplayFloatingPoint = eCheckState.E_CHECKED;
                            meterCDC_LocalCopy.XScalePageStr.Digits = 6;
                            meterCDC_LocalCopy.XScalePageStr.FloatingDigit = 3;
                            ((MeterCDC)this.newPartLabelCDC).DataType = eDataType.E_DT_FLOAT32;
                            break;
                        }
                    default:
                        meterCDC_LocalCopy.DataType = eDataType.E_DT_BIN16_PLUS;
                        break;
                }
                // Must run after DataType is set, because it tests the new type against
                // preDataType.
                SetValuesOnDataTypeChangeForGeneralTabAndRangeTab();

                // Range tab first, then scale tab, then range enablement for the current
                // NoOfRanges, so that enable states reflect the data just loaded.
                SetRangeTabData();
                SetScaleTabData();

                EnableDisableControls(meterCDC_LocalCopy.NoOfRanges);
                EnableMeter_LimitsControl();
                ShowHideControlsOnDataTypeFloat32();
                ShowHideControlsOnValueDeviceChange();
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        #region DataTypeCmbBx_SelectedIndexChanged
        /// <summary>
        /// Reads the value bounds for the current data type with the floating point flag unchecked
        /// and applies them to the min, max and four limit spinners. Float32 leaves the spinners'
        /// bounds unchanged, since its values are typed into text boxes.
        /// </summary>
        protected void SetMaxAndMinRangesForValue()
        {
            GetMinMaxAccordingToDataType(ref minLimitForValue, ref maxLimitForValue, meterCDC_LocalCopy.DataType, eCheckState.E_UNCHECKED);

            //! <Ref = MH002>
            if (meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32)
            {
                this.meterPropertiesGeneralTabPage.minIntegerInput.Minimum = Convert.ToDecimal(minLimitForValue);
                this.meterPropertiesGeneralTabPage.minIntegerInput.Maximum = Convert.ToDecimal(maxLimitForValue);

                this.meterPropertiesGeneralTabPage.maxIntegerInput.Minimum = Convert.ToDecimal(minLimitForValue);
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Maximum = Convert.ToDecimal(maxLimitForValue);
            }

            if (meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32)
            {
                this.rangeTabPage.integerInputLimit1.Minimum = Convert.ToDecimal(minLimitForValue);
                this.rangeTabPage.integerInputLimit1.Maximum = Convert.ToDecimal(maxLimitForValue);
                this.rangeTabPage.integerInputLimit2.Minimum = Convert.ToDecimal(minLimitForValue);
                this.rangeTabPage.integerInputLimit2.Maximum = Convert.ToDecimal(maxLimitForValue);
                this.rangeTabPage.integerInputLimit3.Minimum = Convert.ToDecimal(minLimitForValue);
                this.rangeTabPage.integerInputLimit3.Maximum = Convert.ToDecimal(maxLimitForValue);
                this.rangeTabPage.integerInputLimit4.Minimum = Convert.ToDecimal(minLimitForValue);
                this.rangeTabPage.integerInputLimit4.Maximum = Convert.ToDecimal(maxLimitForValue);
            }
        }

        /// <summary>
        /// Float32 swaps the min and max spinners for text boxes and shows the scale tab's digit
        /// and floating point controls. Those controls are enabled only while tick numbers are
        /// checked in the clone's scale settings. Other types hide them.
        /// </summary>
        private void ShowHideControlsOnDataTypeFloat32()
        {
            if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
            {
                //general tab page
                this.meterPropertiesGeneralTabPage.minIntegerInput.Visible = false;
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Visible = false;
                this.meterPropertiesGeneralTabPage.minTxtBx.Visible = true;
                this.meterPropertiesGeneralTabPage.maxTxtBx.Visible = true;
                //scale tab page
                this.scaleTabPage.xLblDigits.Visible = true;
                this.scaleTabPage.xIntInptDigits.Visible = true;
                scaleTabPage.xChkBxFloatingPoints.Visible = true;
                scaleTabPage.xLblFloatingPoints.Visible = true;
                scaleTabPage.xIntInptFloatingPoints.Visible = true;

                // Reads XScalePageStr through newPartLabelCDC, which is the same clone, so this
                // follows the tick-number setting last stored there.
                if (((MeterCDC)this.newPartLabelCDC).XScalePageStr.ShowTickNumberCheck == eCheckState.E_CHECKED)
                {
                    this.scaleTabPage.xLblDigits.Enabled = true;
                    this.scaleTabPage.xIntInptDigits.Enabled = true;
                    scaleTabPage.xChkBxFloatingPoints.Enabled = true;
                    scaleTabPage.xLblFloatingPoints.Enabled = true;
                    scaleTabPage.xIntInptFloatingPoints.Enabled = true;
                }
                else
                {
                    this.scaleTabPage.xLblDigits.Enabled = false;
                    this.scaleTabPage.xIntInptDigits.Enabled = false;
                    scaleTabPage.xChkBxFloatingPoints.Enabled = false;
                    scaleTabPage.xLblFloatingPoints.Enabled = false;
                    scaleTabPage.xIntInptFloatingPoints.Enabled = false;
                }
            }
            else
            {
                //general tab page
                this.meterPropertiesGeneralTabPage.minIntegerInput.Visible = true;
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Visible = true;
                this.meterPropertiesGeneralTabPage.minTxtBx.Visible = false;
                this.meterPropertiesGeneralTabPage.maxTxtBx.Visible = false;
                //scale tab page
                this.scaleTabPage.xLblDigits.Visible = false;
                this.scaleTabPage.xIntInptDigits.Visible = false;
                scaleTabPage.xChkBxFloatingPoints.Visible = false;
                scaleTabPage.xLblFloatingPoints.Visible = false;
                scaleTabPage.xIntInptFloatingPoints.Visible = false;
            }
        }

        /// <summary>
        /// Device mode shows the device box and its picker button and hides both value inputs for
        /// that side. Value mode only hides the device controls, leaving the choice between text
        /// box and spinner to ShowHideControlsOnDataTypeFloat32.
        /// </summary>
        private void ShowHideControlsOnValueDeviceChange()
        {
            if (this.meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX)
            {
                this.meterPropertiesGeneralTabPage.minDevice.Checked = true;

                this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Visible = true;
                this.meterPropertiesGeneralTabPage.minDeviceBtn.Visible = true;

                this.meterPropertiesGeneralTabPage.minTxtBx.Visible = false;
                this.meterPropertiesGeneralTabPage.minIntegerInput.Visible = false;
            }
            else
            {
                this.meterPropertiesGeneralTabPage.minValue.Checked = true;
                this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Visible = false;
                this.meterPropertiesGeneralTabPage.minDeviceBtn.Visible = false;
            }

            if (this.meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX)
            {
                this.meterPropertiesGeneralTabPage.maxDevice.Checked = true;
                this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Visible = true;
                this.meterPropertiesGeneralTabPage.maxDeviceBtn.Visible = true;

                this.meterPropertiesGeneralTabPage.maxTxtBx.Visible = false;
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Visible = false;               
            }
            else
            {
                this.meterPropertiesGeneralTabPage.maxValue.Checked = true;
                this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Visible = false;
                this.meterPropertiesGeneralTabPage.maxDeviceBtn.Visible = false;
                
            }
        }

        /// <summary>
        /// Float32 fills minTxtBx and maxTxtBx with formatted text and seeds the caches. Other
        /// types put Min and Max into the spinners.
        /// </summary>
        private void SetValuesOnDataTypeFloat32()
        {
            if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
            {
                // The caches are seeded by hand because TextChanged is detached while the boxes
                // are written, so TxtValueMax_TextChanged would not record these values.
                floatMinValue = meterCDC_LocalCopy.Min.ToString(CultureInfo.InvariantCulture);
                floatMaxValue = meterCDC_LocalCopy.Max.ToString(CultureInfo.InvariantCulture);
                this.meterPropertiesGeneralTabPage.minTxtBx.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                this.meterPropertiesGeneralTabPage.maxTxtBx.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                this.meterPropertiesGeneralTabPage.minTxtBx.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Min);
                this.meterPropertiesGeneralTabPage.maxTxtBx.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Max);
                this.meterPropertiesGeneralTabPage.minTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
                this.meterPropertiesGeneralTabPage.maxTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            }
            else
            {
                this.meterPropertiesGeneralTabPage.minIntegerInput.Value = Convert.ToDecimal(meterCDC_LocalCopy.Min);
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Value = Convert.ToDecimal(meterCDC_LocalCopy.Max);

            }
        }

        /// <summary>
        /// Converts on-screen values when DataType changes. Integer to Float32 copies spinner
        /// values into the text boxes and blanks any limit whose spinner text is "-". Float32 to
        /// Float32 changes nothing. Any change to an integer type goes through
        /// SetValuesDataTypeNotFloat.
        /// </summary>
        private void SetValuesOnDataTypeChangeForGeneralTabAndRangeTab()
        {
            if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32) //// new dataType is Float
            {
                if (preDataType != eDataType.E_DT_FLOAT32)  // pre non Float
                {
                    //general tab page
                    this.meterPropertiesGeneralTabPage.minTxtBx.Text = this.meterPropertiesGeneralTabPage.minIntegerInput.Value.ToString(CultureInfo.InvariantCulture);
                    // These first two writes happen with TextChanged attached, so floatMinValue
                    // and floatMaxValue take the plain spinner text, for example "50". The
                    // reformatted text written next, with the handler detached, does not reach the
                    // caches.
                    this.meterPropertiesGeneralTabPage.maxTxtBx.Text = this.meterPropertiesGeneralTabPage.maxIntegerInput.Value.ToString(CultureInfo.InvariantCulture);
                    this.meterPropertiesGeneralTabPage.minTxtBx.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                    string minTxtBxText = this.meterPropertiesGeneralTabPage.minTxtBx.Text;
                    // The General tab's text boxes are reformatted with FormTextForFloat32 and "0"
                    // as the second argument, the same call DoubleToExponentialForMeter makes.
                    Helper.FormTextForFloat32(ref minTxtBxText, "0");
                    this.meterPropertiesGeneralTabPage.minTxtBx.Text = minTxtBxText;
                    this.meterPropertiesGeneralTabPage.minTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
                    this.meterPropertiesGeneralTabPage.maxTxtBx.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                    minTxtBxText = this.meterPropertiesGeneralTabPage.maxTxtBx.Text;
                    Helper.FormTextForFloat32(ref minTxtBxText, "0");
                    this.meterPropertiesGeneralTabPage.maxTxtBx.Text = minTxtBxText;
                    this.meterPropertiesGeneralTabPage.maxTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);

                    //range tab page
                    //setting cdc limit vales blank if - found valid text boxes
                    if (rangeTabPage.integerInputLimit1.Text.Trim() == "-")
                    {
                        // A limit spinner whose trimmed text is exactly "-" blanks that limit in
                        // the clone.
                        meterCDC_LocalCopy.Limit1 = string.Empty;
                    }
                    if (rangeTabPage.integerInputLimit2.Text.Trim() == "-")
                    {
                        meterCDC_LocalCopy.Limit2 = string.Empty;
                    }
                    if (rangeTabPage.integerInputLimit3.Text.Trim() == "-")
                    {
                        meterCDC_LocalCopy.Limit3 = string.Empty;
                    }
                    if (rangeTabPage.integerInputLimit4.Text.Trim() == "-")
                    {
                        meterCDC_LocalCopy.Limit4 = string.Empty;
                    }
                }
            }
            else
            {
                SetValuesDataTypeNotFloat();
            }
            // Updated on every path, so the next change compares against this type.
            preDataType = meterCDC_LocalCopy.DataType;
        }

        /// <summary>
        /// Works out the new integer min, max and limits. From Float32 they come from the cached
        /// texts, and from another integer type they come from the spinners. Min and max are kept
        /// only if both are within the new type's bounds; otherwise they reset to 0 and 100 and all
        /// limits are cleared. Each limit is then kept or blanked on its own.
        /// </summary>
        private void SetValuesDataTypeNotFloat()
        {
            long minValue = 0;
            long maxValue = 0;
            long limit1 = 0;
            long limit2 = 0;
            long limit3 = 0;
            long limit4 = 0;

            bool isValidCDCMinValue = true;
            bool isValidCDCMaxValue = true;
            bool isValidCDCLimit1Value = true;
            bool isValidCDCLimit2Value = true;
            bool isValidCDCLimit3Value = true;
            bool isValidCDCLimit4Value = true;

            if (preDataType == eDataType.E_DT_FLOAT32) // isFloatDataSelected before change
            {
                if (floatMinValue != null)
                {
                    // Commas are stripped and the text is parsed as a whole long. "1,000" becomes
                    // 1000, but "12.5" or "1.5E+3" fail, which forces the 0 and 100 defaults. A
                    // cache that is still null keeps the value 0 and counts as valid.
                    isValidCDCMinValue = long.TryParse(floatMinValue.Replace(",", string.Empty), out minValue);
                }
                if (floatMaxValue != null)
                {
                    isValidCDCMaxValue = long.TryParse(floatMaxValue.Replace(",", string.Empty), out maxValue);
                }
                if (floatLimit2Value != null)
                {
                    isValidCDCLimit1Value = long.TryParse(floatLimit2Value.Replace(",", string.Empty), out limit1);
                }
                if (floatLimit3Value != null)
                {
                    isValidCDCLimit2Value = long.TryParse(floatLimit3Value.Replace(",", string.Empty), out limit2);
                }
                if (floatLimit4Value != null)
                {
                    isValidCDCLimit3Value = long.TryParse(floatLimit4Value.Replace(",", string.Empty), out limit3);
                }
                if (floatLimit5Value != null)
                {
                    isValidCDCLimit4Value = long.TryParse(floatLimit5Value.Replace(",", string.Empty), out limit4);
                }
            }
            else
            {
                // From another integer type, the spinner values are read directly. Casting the
                // decimal to long drops any fraction toward zero.
                minValue = (long)this.meterPropertiesGeneralTabPage.minIntegerInput.Value;
                maxValue = (long)this.meterPropertiesGeneralTabPage.maxIntegerInput.Value;
                limit1 = (long)this.rangeTabPage.integerInputLimit1.Value;
                limit2 = (long)this.rangeTabPage.integerInputLimit2.Value;
                limit3 = (long)this.rangeTabPage.integerInputLimit3.Value;
                limit4 = (long)this.rangeTabPage.integerInputLimit4.Value;
            }

            // Bounds are refreshed for the new type before the range checks below, so
            // minLimitForValue and maxLimitForValue describe the new type, not the old one.
            SetMaxAndMinRangesForValue();

            //general tab page
            if (isValidCDCMinValue && isValidCDCMaxValue && minValue >= minLimitForValue && minValue <= maxLimitForValue && maxValue >= minLimitForValue && maxValue <= maxLimitForValue && this.meterPropertiesGeneralTabPage.minIntegerInput.Text.Trim() != "-" && this.meterPropertiesGeneralTabPage.maxIntegerInput.Text.Trim() != "-")
            {
                // Both values pass only together. For example, if the new type's minLimitForValue
                // is above -50, a min of -50 sends both sides to the defaults.
                this.meterPropertiesGeneralTabPage.minIntegerInput.Value = minValue;
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Value = maxValue;
            }
            else
            {
                // The defaults are written as text, "0" and "100", rather than through Value, and
                // the four limits are cleared with them.
                this.meterPropertiesGeneralTabPage.minIntegerInput.Text = 0.ToString();
                this.meterPropertiesGeneralTabPage.maxIntegerInput.Text = 100.ToString();
                ResetRangesToDefault();
            }
            //range tab page
            if (isValidCDCLimit1Value && limit1 >= minLimitForValue && limit1 <= maxLimitForValue && this.rangeTabPage.integerInputLimit1.Text.Trim() != "-")
            {
                // Each limit is judged alone against the new bounds. One out of range only blanks
                // that limit and leaves min, max and the other limits as they are.
                meterCDC_LocalCopy.Limit1 = limit1.ToString();
            }
            else
            {
                meterCDC_LocalCopy.Limit1 = string.Empty;
            }
            if (isValidCDCLimit2Value && limit2 >= minLimitForValue && limit2 <= maxLimitForValue && this.rangeTabPage.integerInputLimit2.Text.Trim() != "-")
            {
                meterCDC_LocalCopy.Limit2 = limit2.ToString();
            }
            else
            {
                meterCDC_LocalCopy.Limit2 = string.Empty;
            }
            if (isValidCDCLimit3Value && limit3 >= minLimitForValue && limit3 <= maxLimitForValue && this.rangeTabPage.integerInputLimit3.Text.Trim() != "-")
            {
                meterCDC_LocalCopy.Limit3 = limit3.ToString();
            }
            else
            {
                meterCDC_LocalCopy.Limit3 = string.Empty;
            }
            if (isValidCDCLimit4Value && limit4 >= minLimitForValue && limit4 <= maxLimitForValue && this.rangeTabPage.integerInputLimit4.Text.Trim() != "-")
            {
                meterCDC_LocalCopy.Limit4 = limit4.ToString();
            }
            else
            {
                meterCDC_LocalCopy.Limit4 = string.Empty;
            }
        }
        #endregion
        #region FloatingPoint
        /// <summary>
        /// Shared TextChanged handler for the float min and max boxes and txtLimit2 to txtLimit5.
        /// It matches the sender by Name and stores the raw text in the matching cache, which
        /// SetValuesDataTypeNotFloat later parses.
        /// </summary>
        private void TxtValueMax_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Casting sender to TextBoxX assumes only these text boxes are subscribed. Any
                // exception is logged instead of thrown.
                if (((TextBoxX)sender).Name == this.meterPropertiesGeneralTabPage.minTxtBx.Name)
                {
                    floatMinValue = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == this.meterPropertiesGeneralTabPage.maxTxtBx.Name)
                {
                    floatMaxValue = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == this.rangeTabPage.txtLimit2.Name)
                {
                    floatLimit2Value = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == this.rangeTabPage.txtLimit3.Name)
                {
                    floatLimit3Value = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == this.rangeTabPage.txtLimit4.Name)
                {
                    floatLimit4Value = ((TextBoxX)sender).Text;
                }
                else if (((TextBoxX)sender).Name == this.rangeTabPage.txtLimit5.Name)
                {
                    floatLimit5Value = ((TextBoxX)sender).Text;
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Produces the display text for a Float32 value. It starts from the invariant round-trip
        /// string, for example 1500 gives "1500", and passes it through FormTextForFloat32 with "0"
        /// as the second argument. Callers elsewhere pass "100" or an empty string there instead.
        /// </summary>
        protected string DoubleToExponentialForMeter(double num)
        {
            string strNum = num.ToString(CultureInfo.InvariantCulture);
            Helper.FormTextForFloat32(ref strNum, "0");          
            return strNum;
        }

        /// <summary>
        /// Writes every min spinner change straight into the clone, including those caused by code.
        /// This handler stays attached while SetDialogInfo loads the spinner.
        /// </summary>
        private void minIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            meterCDC_LocalCopy.Min = Convert.ToDouble(this.meterPropertiesGeneralTabPage.minIntegerInput.Value);
        }

        /// <summary>
        /// Besides storing Max, it refreshes the range tab so the upper end label follows the new
        /// maximum. Limit device text is captured first so the refresh does not overwrite it.
        /// </summary>
        private void MaxIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                meterCDC_LocalCopy.Max = Convert.ToDouble(this.meterPropertiesGeneralTabPage.maxIntegerInput.Value);
                meterCDC_LocalCopy.Limit1Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit1.Text);
                meterCDC_LocalCopy.Limit2Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit2.Text);
                meterCDC_LocalCopy.Limit3Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit3.Text);
                meterCDC_LocalCopy.Limit4Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit4.Text);
                SetRangeTabData();
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// On leaving the float min box, the text is parsed into the clone and then replaced by its
        /// formatted form. TextChanged is detached around the rewrite so floatMinValue keeps what
        /// the user typed.
        /// </summary>
        void MinTxtBx_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.meterPropertiesGeneralTabPage.minTxtBx.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
               SaveMinMaxToCDC();
                string valueTemp = this.meterPropertiesGeneralTabPage.minTxtBx.Text;
                Helper.FormTextForFloat32(ref valueTemp, "0");
                
                // The formatting uses "0" as the second argument here, while the max box uses
                // "100".
                this.meterPropertiesGeneralTabPage.minTxtBx.Text = valueTemp;
                this.meterPropertiesGeneralTabPage.minTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same as the min version, and it also refreshes the range tab so the upper end label
        /// follows the new Max. Limit device text is captured before that refresh.
        /// </summary>
        void MaxTxtBx_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.meterPropertiesGeneralTabPage.maxTxtBx.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                SaveMinMaxToCDC();
                meterCDC_LocalCopy.Limit1Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit1.Text);
                meterCDC_LocalCopy.Limit2Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit2.Text);
                meterCDC_LocalCopy.Limit3Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit3.Text);
                meterCDC_LocalCopy.Limit4Device = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit4.Text);
                SetRangeTabData();
                minTextValue = meterCDC_LocalCopy.Min;
                maxTextValue = meterCDC_LocalCopy.Max;

                // An empty max box falls back to a Max of 100, and FormTextForFloat32 receives
                // "100" as its second argument for this box.
                if (string.IsNullOrEmpty(this.meterPropertiesGeneralTabPage.maxTxtBx.Text))
                {
                    meterCDC_LocalCopy.Max = Convert.ToDouble("100", CultureInfo.InvariantCulture);
                }
                string valueTemp = this.meterPropertiesGeneralTabPage.maxTxtBx.Text;
                Helper.FormTextForFloat32(ref valueTemp, "100");
                
                this.meterPropertiesGeneralTabPage.maxTxtBx.Text = valueTemp;
                this.meterPropertiesGeneralTabPage.maxTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Switching min to value clears the min device in both the box and the clone, and shows
        /// the text box or spinner by data type. Switching to device resets Min to 0 and writes 0
        /// into both hidden inputs, so returning to value mode starts from 0.
        /// </summary>
        private void minValue_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (this.meterPropertiesGeneralTabPage.minValue.Checked)
                {
                    this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Text = string.Empty;
                    meterCDC_LocalCopy.MinDevice = string.Empty;
                    meterCDC_LocalCopy.ValueDeviceMode_Min = eMinMaxMode.E_VALUE_MINMAX;

                    this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Visible = false;
                    this.meterPropertiesGeneralTabPage.minDeviceBtn.Visible = false;
                    bool visibility = (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32);
                    this.meterPropertiesGeneralTabPage.minTxtBx.Visible = visibility;
                    this.meterPropertiesGeneralTabPage.minIntegerInput.Visible = !visibility;
                }
                else
                {
                    // Min is reset before the device controls appear, so a stale literal minimum
                    // is not kept alongside a device minimum.
                    meterCDC_LocalCopy.Min = 0;
                    meterCDC_LocalCopy.ValueDeviceMode_Min = eMinMaxMode.E_DEVICE_MINMAX;
                    this.meterPropertiesGeneralTabPage.minTxtBx.Visible = false;
                    this.meterPropertiesGeneralTabPage.minIntegerInput.Visible = false;
                    this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Visible = true;
                    this.meterPropertiesGeneralTabPage.minDeviceBtn.Visible = true;

                    this.meterPropertiesGeneralTabPage.minTxtBx.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Min);
                    this.meterPropertiesGeneralTabPage.minIntegerInput.Value = Convert.ToDecimal(meterCDC_LocalCopy.Min);
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Mirror of minValue_CheckedChanged for the maximum, except that device mode resets Max to
        /// 100 rather than 0.
        /// </summary>
        private void maxValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.meterPropertiesGeneralTabPage.maxValue.Checked)
                {
                    this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Text = string.Empty;
                    meterCDC_LocalCopy.MaxDevice = string.Empty;
                    meterCDC_LocalCopy.ValueDeviceMode_Max = eMinMaxMode.E_VALUE_MINMAX;
                    this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Visible = false;
                    this.meterPropertiesGeneralTabPage.maxDeviceBtn.Visible = false;
                    bool visibility = (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32);
                    this.meterPropertiesGeneralTabPage.maxTxtBx.Visible = visibility;
                    this.meterPropertiesGeneralTabPage.maxIntegerInput.Visible = !visibility;
                }
                else
                {
                    meterCDC_LocalCopy.Max = 100;
                    meterCDC_LocalCopy.ValueDeviceMode_Max = eMinMaxMode.E_DEVICE_MINMAX;
                    this.meterPropertiesGeneralTabPage.maxTxtBx.Visible = false;
                    this.meterPropertiesGeneralTabPage.maxIntegerInput.Visible = false;
                    this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Visible = true;
                    this.meterPropertiesGeneralTabPage.maxDeviceBtn.Visible = true;
                    this.meterPropertiesGeneralTabPage.maxTxtBx.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Max);
                    this.meterPropertiesGeneralTabPage.maxIntegerInput.Value = Convert.ToDecimal(meterCDC_LocalCopy.Max);
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the device picker for the min device box with the "WORD_R_RW" filter that OK
        /// validation uses for the same box.
        /// </summary>
        private void minDeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.meterPropertiesGeneralTabPage.minDeviceTxtBx, "WORD_R_RW");
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void maxDeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.meterPropertiesGeneralTabPage.maxDeviceTxtBx, "WORD_R_RW");
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

        #region Save to CDC
        /// <summary>
        /// Copies on-screen min and max into the clone for value-mode sides only. Integer types
        /// read the spinners. Float32 parses the text boxes, and non-numeric text leaves that
        /// side's previous value in place.
        /// </summary>
        protected void SaveMinMaxToCDC()
        {
            bool isNumeric;
            if (meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32)
            {
                isNumeric = true;

                // Device-mode sides are skipped, so the reset values written by the check-changed
                // handlers (Min 0, Max 100) stay in the clone.
                if (this.meterPropertiesGeneralTabPage.minValue.Checked)
                {
                    meterCDC_LocalCopy.Min = Convert.ToDouble(this.meterPropertiesGeneralTabPage.minIntegerInput.Value);
                }
                if (this.meterPropertiesGeneralTabPage.maxValue.Checked)
                {
                    meterCDC_LocalCopy.Max = Convert.ToDouble(this.meterPropertiesGeneralTabPage.maxIntegerInput.Value);
                }
            }
            else
            {
                double doubleValue;
                if (this.meterPropertiesGeneralTabPage.minValue.Checked)
                {
                    isNumeric = true;
                    doubleValue = ExponentialToDouble(this.meterPropertiesGeneralTabPage.minTxtBx.Text, ref isNumeric);
                    if (isNumeric)
                    {
                        IsValidDataAccToFloat32Range(doubleValue);
                        meterCDC_LocalCopy.Min = doubleValue;
                    }
                }
                if (meterPropertiesGeneralTabPage.maxValue.Checked)
                {
                    isNumeric = true;
                    doubleValue = ExponentialToDouble(this.meterPropertiesGeneralTabPage.maxTxtBx.Text, ref isNumeric);
                    if (isNumeric)
                    {
                        IsValidDataAccToFloat32Range(doubleValue);
                        meterCDC_LocalCopy.Max = doubleValue;
                    }
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Opens the device picker for the reference box with the same "WORD_R_RW" filter as the
        /// min and max device pickers.
        /// </summary>
        private void referenceDeviceBtn_Click(object sender, EventArgs e)
        {
            WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.meterPropertiesGeneralTabPage.referenceTxtBx, "WORD_R_RW");
        }

        #endregion
        #endregion

        #region Range Events

        /// <summary>
        /// Base class function for Range Events.
        /// </summary>
        public virtual void InitRangeTab()
        {

            try
            {
                // Order matters: handlers are wired first, the limit control family is chosen by
                // data type next, and only then is the data loaded, so the load lands in the
                // controls that are actually visible.
                RangeTabSubscribeEvents();
                EnableMeter_LimitsControl();
                SetRangeTabData();
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Wires the range tab's show-range checkbox, range-count spinner, float limit boxes,
        /// colour pickers, value/device checkboxes and device picker buttons to the handlers below.
        /// </summary>
        private void RangeTabSubscribeEvents()
        {
            this.rangeTabPage.chkOnShowRange.CheckedChanged += new System.EventHandler(this.ChkOnShowRange_CheckedChanged);
            this.rangeTabPage.numberOfRange.ValueChanged += new System.EventHandler(this.NumberOfRange_ValueChanged);
            //! <Ref = MH002>
            this.rangeTabPage.txtLimit2.LostFocus += new System.EventHandler(txtLimit2_LostFocus);
            this.rangeTabPage.txtLimit3.LostFocus += new System.EventHandler(txtLimit3_LostFocus);
            this.rangeTabPage.txtLimit4.LostFocus += new System.EventHandler(txtLimit4_LostFocus);
            this.rangeTabPage.txtLimit5.LostFocus += new System.EventHandler(txtLimit5_LostFocus);

            this.rangeTabPage.range1ColorPicker.SelectedColorChanged += new System.EventHandler(this.range1ColorPicker_SelectedColorChanged);
            this.rangeTabPage.range2ColorPicker.SelectedColorChanged += new System.EventHandler(this.range2ColorPicker_SelectedColorChanged);
            this.rangeTabPage.range3ColorPicker.SelectedColorChanged += new System.EventHandler(this.range3ColorPicker_SelectedColorChanged);
            this.rangeTabPage.range4ColorPicker.SelectedColorChanged += new System.EventHandler(this.range4ColorPicker_SelectedColorChanged);
            this.rangeTabPage.range5ColorPicker.SelectedColorChanged += new System.EventHandler(this.range5ColorPicker_SelectedColorChanged);
            this.rangeTabPage.chkValueLimit1.CheckedChanged += new System.EventHandler(this.ChkValueLimit1_CheckedChanged);
            this.rangeTabPage.chkValueLimit2.CheckedChanged += new System.EventHandler(this.ChkValueLimit2_CheckedChanged);
            this.rangeTabPage.chkValueLimit3.CheckedChanged += new System.EventHandler(this.ChkValueLimit3_CheckedChanged);
            this.rangeTabPage.chkValueLimit4.CheckedChanged += new System.EventHandler(this.ChkValueLimit4_CheckedChanged);
            this.rangeTabPage.btnDeviceLimit1.Click += new System.EventHandler(this.btnDeviceLimit1_Click);
            this.rangeTabPage.btnDeviceLimit2.Click += new System.EventHandler(this.btnDeviceLimit2_Click);
            this.rangeTabPage.btnDeviceLimit3.Click += new System.EventHandler(this.btnDeviceLimit3_Click);
            this.rangeTabPage.btnDeviceLimit4.Click += new System.EventHandler(this.btnDeviceLimit4_Click);
            // The float limit boxes also feed TxtValueMax_TextChanged, so their raw text is cached
            // for a later switch to an integer type.
            this.rangeTabPage.txtLimit2.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            this.rangeTabPage.txtLimit3.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            this.rangeTabPage.txtLimit4.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            this.rangeTabPage.txtLimit5.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
        }

        /// <summary>
        /// Clears all four limit values but leaves their value/device modes and device addresses as
        /// they are.
        /// </summary>
        private void ResetRangesToDefault()
        {
            meterCDC_LocalCopy.Limit1 = string.Empty;
            meterCDC_LocalCopy.Limit2 = string.Empty;
            meterCDC_LocalCopy.Limit3 = string.Empty;
            meterCDC_LocalCopy.Limit4 = string.Empty;
        }
        //! <Ref = MH002>
        private void txtLimit2_LostFocus(object sender, EventArgs e)
        {
            // On leaving txtLimit2, Limit1 is parsed from the box's current text. The box is then
            // replaced by the formatted copy made with an empty second argument, with TextChanged
            // detached so floatLimit2Value keeps the raw text.
            try
            {
                bool isNumeric = true;
                this.rangeTabPage.txtLimit2.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                double doubleValue;
                string txtLimit2 = this.rangeTabPage.txtLimit2.Text;
                Helper.FormTextForFloat32(ref txtLimit2, string.Empty);
                doubleValue = ExponentialToDouble(this.rangeTabPage.txtLimit2.Text, ref isNumeric);
                if (isNumeric)
                {
                    // Non-numeric text leaves Limit1 unchanged. ValidateRangeLimit reports the
                    // problem on OK.
                    meterCDC_LocalCopy.Limit1 = doubleValue.ToString(CultureInfo.InvariantCulture);
                }
                this.rangeTabPage.txtLimit2.Text = txtLimit2;
                this.rangeTabPage.txtLimit2.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same steps as txtLimit2_LostFocus, for txtLimit3 and Limit2.
        /// </summary>
        private void txtLimit3_LostFocus(object sender, EventArgs e)
        {
            try
            {
                bool isNumeric = true;
                this.rangeTabPage.txtLimit3.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                double doubleValue;
                string txtLimit3 = this.rangeTabPage.txtLimit3.Text;
                Helper.FormTextForFloat32(ref txtLimit3, string.Empty);
                doubleValue = ExponentialToDouble(this.rangeTabPage.txtLimit3.Text, ref isNumeric);
                if (isNumeric)
                {
                    meterCDC_LocalCopy.Limit2 = doubleValue.ToString(CultureInfo.InvariantCulture);
                }
                this.rangeTabPage.txtLimit3.Text = txtLimit3;
                this.rangeTabPage.txtLimit3.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same steps as txtLimit2_LostFocus, for txtLimit4 and Limit3.
        /// </summary>
        private void txtLimit4_LostFocus(object sender, EventArgs e)
        {
            try
            {
                bool isNumeric = true;
                this.rangeTabPage.txtLimit4.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                double doubleValue;
                string txtLimit4 = this.rangeTabPage.txtLimit4.Text;
                Helper.FormTextForFloat32(ref txtLimit4, string.Empty);
                doubleValue = ExponentialToDouble(this.rangeTabPage.txtLimit4.Text, ref isNumeric);
                if (isNumeric)
                {
                    meterCDC_LocalCopy.Limit3 = doubleValue.ToString(CultureInfo.InvariantCulture);
                }
                this.rangeTabPage.txtLimit4.Text = txtLimit4;
                this.rangeTabPage.txtLimit4.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same steps as txtLimit2_LostFocus, for txtLimit5 and Limit4.
        /// </summary>
        private void txtLimit5_LostFocus(object sender, EventArgs e)
        {
            try
            {
                bool isNumeric = true;
                this.rangeTabPage.txtLimit5.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                double doubleValue;
                string txtLimit5 = this.rangeTabPage.txtLimit5.Text;
                Helper.FormTextForFloat32(ref txtLimit5, string.Empty);
                doubleValue = ExponentialToDouble(this.rangeTabPage.txtLimit5.Text, ref isNumeric);
                if (isNumeric)
                {
                    meterCDC_LocalCopy.Limit4 = doubleValue.ToString(CultureInfo.InvariantCulture);
                }
                this.rangeTabPage.txtLimit5.Text = txtLimit5;
                this.rangeTabPage.txtLimit5.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        //! <Ref = MH002>
        private void ChkOnShowRange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the checkbox state into ShowRange before anything else, so the enablement
                // pass below sees the new state through the checkbox itself.
                meterCDC_LocalCopy.ShowRange = GetCheckedStatusofCheckboxControl(this.rangeTabPage.chkOnShowRange);

                if (!this.rangeTabPage.chkOnShowRange.Checked)
                {
                    // Turning ranges off forces the count back to 1. If that raises
                    // NumberOfRange_ValueChanged, NoOfRanges becomes 1 before
                    // EnableDisableControls runs.
                    this.rangeTabPage.numberOfRange.Value = 1;
                }
                EnableDisableControls((meterCDC_LocalCopy.NoOfRanges));
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void NumberOfRange_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Values equal to the last laid-out count are ignored, so a reload that sets the
                // spinner to the count already in effect does not re-run the layout.
                if (iPrevSelectedValue != this.rangeTabPage.numberOfRange.Value)
                {
                    meterCDC_LocalCopy.NoOfRanges = this.rangeTabPage.numberOfRange.Value;
                    EnableDisableControls(this.rangeTabPage.numberOfRange.Value);
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void range1ColorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            // Writes by index, so RangeColors must already hold at least five entries.
            // SetRangeTabData reads the same five slots, and addrangecolor rebuilds exactly five
            // on OK.
            meterCDC_LocalCopy.RangeColors[0] = this.rangeTabPage.range1ColorPicker.SelectedColor;
        }

        private void range2ColorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            meterCDC_LocalCopy.RangeColors[1] = this.rangeTabPage.range2ColorPicker.SelectedColor;
        }

        private void range3ColorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            meterCDC_LocalCopy.RangeColors[2] = this.rangeTabPage.range3ColorPicker.SelectedColor;
        }

        private void range4ColorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            meterCDC_LocalCopy.RangeColors[3] = this.rangeTabPage.range4ColorPicker.SelectedColor;
        }

        private void range5ColorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            meterCDC_LocalCopy.RangeColors[4] = this.rangeTabPage.range5ColorPicker.SelectedColor;
        }

        //! <Ref = MH002>
        private void ChkValueLimit1_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // Acts only when Limit1 exists, which needs at least 2 ranges. Value mode clears
                // the device address and enables the value inputs. Device mode disables them,
                // zeroes and blanks the spinner, empties txtLimit2 and clears Limit1.
                if(meterCDC_LocalCopy.NoOfRanges > 1)
                {
                    if (rangeTabPage.chkValueLimit1.Checked)
                    {
                        this.rangeTabPage.txtDeviceLimit1.Text = String.Empty;
                        meterCDC_LocalCopy.Limit1Device = String.Empty;
                        meterCDC_LocalCopy.ValueDeviceMode_Limit1 = WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX;
                        rangeTabPage.txtDeviceLimit1.Enabled = false;
                        rangeTabPage.btnDeviceLimit1.Enabled = false;
                        rangeTabPage.integerInputLimit1.Enabled = true;
                        rangeTabPage.txtLimit2.Enabled = true;
                    }
                    else
                    {
                        meterCDC_LocalCopy.ValueDeviceMode_Limit1 = WindOINV3.CDC.eMinMaxMode.E_DEVICE_MINMAX;
                        rangeTabPage.integerInputLimit1.Enabled = false;
                        rangeTabPage.txtLimit2.Text = string.Empty;
                        rangeTabPage.txtLimit2.Enabled = false;
                        rangeTabPage.txtDeviceLimit1.Enabled = true;
                        rangeTabPage.btnDeviceLimit1.Enabled = true;
                        rangeTabPage.integerInputLimit1.Value = 0;
                        rangeTabPage.integerInputLimit1.ResetText();
                        meterCDC_LocalCopy.Limit1 = string.Empty;
                        
                    }
                }

            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        //! <Ref = MH002>
        private void ChkValueLimit2_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // Acts only when Limit2 exists, which needs at least 3 ranges, with the same value
                // and device swap as Limit1 using integerInputLimit2 and txtLimit3.
                if (meterCDC_LocalCopy.NoOfRanges > 2)
                {
                    if (rangeTabPage.chkValueLimit2.Checked)
                    {
                        this.rangeTabPage.txtDeviceLimit2.Text = String.Empty;
                        meterCDC_LocalCopy.Limit2Device = String.Empty;
                        meterCDC_LocalCopy.ValueDeviceMode_Limit2 = WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX;
                        rangeTabPage.txtDeviceLimit2.Enabled = false;
                        rangeTabPage.btnDeviceLimit2.Enabled = false;
                        rangeTabPage.integerInputLimit2.Enabled = true;
                        rangeTabPage.txtLimit3.Enabled = true;
                    }
                    else
                    {
                        meterCDC_LocalCopy.ValueDeviceMode_Limit2 = WindOINV3.CDC.eMinMaxMode.E_DEVICE_MINMAX;
                        rangeTabPage.integerInputLimit2.Enabled = false;
                        rangeTabPage.txtLimit3.Enabled = false;
                        rangeTabPage.txtDeviceLimit2.Enabled = true;
                        rangeTabPage.btnDeviceLimit2.Enabled = true;
                        rangeTabPage.integerInputLimit2.Value = 0;
                        rangeTabPage.integerInputLimit2.ResetText();
                        rangeTabPage.txtLimit3.Text = string.Empty;
                        meterCDC_LocalCopy.Limit2 = string.Empty;
                    }
                }

            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        //! <Ref = MH002>
        private void ChkValueLimit3_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // Acts only when Limit3 exists, which needs at least 4 ranges, using
                // integerInputLimit3 and txtLimit4.
                if (meterCDC_LocalCopy.NoOfRanges > 3)
                {
                    if (rangeTabPage.chkValueLimit3.Checked)
                    {
                        this.rangeTabPage.txtDeviceLimit3.Text = String.Empty;
                        meterCDC_LocalCopy.Limit3Device = String.Empty;
                        meterCDC_LocalCopy.ValueDeviceMode_Limit3 = WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX;
                        rangeTabPage.txtDeviceLimit3.Enabled = false;
                        rangeTabPage.btnDeviceLimit3.Enabled = false;
                        rangeTabPage.integerInputLimit3.Enabled = true;
                        rangeTabPage.txtLimit4.Enabled = true;
                    }
                    else
                    {
                        meterCDC_LocalCopy.ValueDeviceMode_Limit3 = WindOINV3.CDC.eMinMaxMode.E_DEVICE_MINMAX;
                        rangeTabPage.integerInputLimit3.Enabled = false;
                        rangeTabPage.txtLimit4.Enabled = false;
                        rangeTabPage.txtDeviceLimit3.Enabled = true;
                        rangeTabPage.btnDeviceLimit3.Enabled = true;
                        rangeTabPage.integerInputLimit3.Value = 0;
                        rangeTabPage.integerInputLimit3.ResetText();
                        rangeTabPage.txtLimit4.Text = string.Empty;
                        meterCDC_LocalCopy.Limit3 = string.Empty;
                    }
                }

            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        //! <Ref = MH002>
        private void ChkValueLimit4_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // Acts only when Limit4 exists, which needs all 5 ranges, using integerInputLimit4
                // and txtLimit5.
                if (meterCDC_LocalCopy.NoOfRanges > 4)
                {
                    if (rangeTabPage.chkValueLimit4.Checked)
                    {
                        this.rangeTabPage.txtDeviceLimit4.Text = String.Empty;
                        meterCDC_LocalCopy.Limit4Device = String.Empty;
                        meterCDC_LocalCopy.ValueDeviceMode_Limit4 = WindOINV3.CDC.eMinMaxMode.E_VALUE_MINMAX;
                        rangeTabPage.txtDeviceLimit4.Enabled = false;
                        rangeTabPage.btnDeviceLimit4.Enabled = false;
                        rangeTabPage.integerInputLimit4.Enabled = true;
                        rangeTabPage.txtLimit5.Enabled = true;
                    }
                    else
                    {
                        meterCDC_LocalCopy.ValueDeviceMode_Limit4 = WindOINV3.CDC.eMinMaxMode.E_DEVICE_MINMAX;
                        rangeTabPage.integerInputLimit4.Enabled = false;
                        rangeTabPage.txtLimit5.Enabled = false;
                        rangeTabPage.txtDeviceLimit4.Enabled = true;
                        rangeTabPage.btnDeviceLimit4.Enabled = true;
                        rangeTabPage.integerInputLimit4.Value = 0;
                        rangeTabPage.integerInputLimit4.ResetText();
                        rangeTabPage.txtLimit5.Text = string.Empty;
                        meterCDC_LocalCopy.Limit4 = string.Empty;
                    }
                }

            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDeviceLimit1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device picker for the Limit1 device box with the same "WORD_R_RW"
                // filter that ValidateRangeLimit checks it against.
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(rangeTabPage.txtDeviceLimit1, "WORD_R_RW");
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDeviceLimit2_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(rangeTabPage.txtDeviceLimit2, "WORD_R_RW");
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDeviceLimit3_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(rangeTabPage.txtDeviceLimit3, "WORD_R_RW");
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnDeviceLimit4_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(rangeTabPage.txtDeviceLimit4, "WORD_R_RW");
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Appends the five picker colours in order, so index 0 to 4 map to ranges 1 to 5.
        /// BtnOk_Click clears the list just before calling this.
        /// </summary>
        private void addrangecolor()
        {
            meterCDC_LocalCopy.RangeColors.Add(this.rangeTabPage.range1ColorPicker.SelectedColor);
            meterCDC_LocalCopy.RangeColors.Add(this.rangeTabPage.range2ColorPicker.SelectedColor);
            meterCDC_LocalCopy.RangeColors.Add(this.rangeTabPage.range3ColorPicker.SelectedColor);
            meterCDC_LocalCopy.RangeColors.Add(this.rangeTabPage.range4ColorPicker.SelectedColor);
            meterCDC_LocalCopy.RangeColors.Add(this.rangeTabPage.range5ColorPicker.SelectedColor);
        }
        /// <summary>
        /// Range 1 has no limit of its own. Only its colour picker, its label and range1Lbl, which
        /// shows the minimum, change state.
        /// </summary>
        private void SetEnabled_Range1(bool setvalue)
        {
            this.rangeTabPage.range1ColorPicker.Enabled = setvalue;
            this.rangeTabPage.range1Label.Enabled = setvalue;
            this.rangeTabPage.range1Lbl.Enabled = setvalue;

        }

        /// <summary>
        /// Range 2 owns Limit1. Disabling it forces value mode, zeroes and blanks both limit
        /// inputs, clears the device text, and empties Limit1 and Limit1Device in the clone, so a
        /// range that is turned off leaves no stale limit behind.
        /// </summary>
        private void SetEnabled_Range2(bool setvalue)
        {
            this.rangeTabPage.range2ColorPicker.Enabled = setvalue;
            this.rangeTabPage.range2Label.Enabled = setvalue;

            this.rangeTabPage.chkValueLimit1.Enabled = setvalue;
            this.rangeTabPage.chkDeviceLimit1.Enabled = setvalue;
            if (!setvalue)
            {
                // Checking the value box here can raise ChkValueLimit1_CheckedChanged, which does
                // its own clearing only while NoOfRanges is above 1.
                this.rangeTabPage.chkValueLimit1.Checked = true;
                this.rangeTabPage.integerInputLimit1.Value = 0;
                this.rangeTabPage.integerInputLimit1.ResetText();
                this.rangeTabPage.txtLimit2.Text = string.Empty;
                this.rangeTabPage.txtDeviceLimit1.Text = string.Empty;
                meterCDC_LocalCopy.Limit1 = string.Empty;
                meterCDC_LocalCopy.ValueDeviceMode_Limit1 = eMinMaxMode.E_VALUE_MINMAX;
                meterCDC_LocalCopy.Limit1Device = string.Empty;

            }
            //! <Ref = MH002>
            this.rangeTabPage.txtLimit2.Enabled = (setvalue && this.rangeTabPage.chkValueLimit1.Checked);
            // Value inputs are enabled only when the range is on and value mode is checked. The
            // device box and its button follow chkDeviceLimit1 alone.
            this.rangeTabPage.integerInputLimit1.Enabled = (setvalue && this.rangeTabPage.chkValueLimit1.Checked);
            this.rangeTabPage.txtDeviceLimit1.Enabled = this.rangeTabPage.chkDeviceLimit1.Checked;
            this.rangeTabPage.btnDeviceLimit1.Enabled = this.rangeTabPage.chkDeviceLimit1.Checked;
        }
        /// <summary>
        /// Same pattern as SetEnabled_Range2 for range 3 and Limit2.
        /// </summary>
        private void SetEnabled_Range3(bool setvalue)
        {
            this.rangeTabPage.range3ColorPicker.Enabled = setvalue;
            this.rangeTabPage.range3Label.Enabled = setvalue;

            this.rangeTabPage.chkValueLimit2.Enabled = setvalue;
            this.rangeTabPage.chkDeviceLimit2.Enabled = setvalue;
            if (!setvalue)
            {
                this.rangeTabPage.chkValueLimit2.Checked = true;
                this.rangeTabPage.integerInputLimit2.Value = 0;
                this.rangeTabPage.integerInputLimit2.ResetText();
                this.rangeTabPage.txtLimit3.Text = string.Empty;
                this.rangeTabPage.txtDeviceLimit2.Text = string.Empty;
                meterCDC_LocalCopy.Limit2 = string.Empty;
                meterCDC_LocalCopy.ValueDeviceMode_Limit2 = eMinMaxMode.E_VALUE_MINMAX;
                meterCDC_LocalCopy.Limit2Device = string.Empty;
            }
            this.rangeTabPage.integerInputLimit2.Enabled = (setvalue && this.rangeTabPage.chkValueLimit2.Checked);
            //! <Ref = MH002>
            this.rangeTabPage.txtLimit3.Enabled = (setvalue && this.rangeTabPage.chkValueLimit2.Checked);
            this.rangeTabPage.txtDeviceLimit2.Enabled = this.rangeTabPage.chkDeviceLimit2.Checked;
            this.rangeTabPage.btnDeviceLimit2.Enabled = this.rangeTabPage.chkDeviceLimit2.Checked;
        }
        /// <summary>
        /// Same pattern as SetEnabled_Range2 for range 4 and Limit3.
        /// </summary>
        private void SetEnabled_Range4(bool setvalue)
        {
            this.rangeTabPage.range4ColorPicker.Enabled = setvalue;
            this.rangeTabPage.range4Label.Enabled = setvalue;

            this.rangeTabPage.chkValueLimit3.Enabled = setvalue;
            this.rangeTabPage.chkDeviceLimit3.Enabled = setvalue;
            if (!setvalue)
            {
                this.rangeTabPage.chkValueLimit3.Checked = true;
                this.rangeTabPage.integerInputLimit3.Value = 0;
                this.rangeTabPage.integerInputLimit3.ResetText();
                this.rangeTabPage.txtLimit4.Text = string.Empty;
                this.rangeTabPage.txtDeviceLimit3.Text = string.Empty;
                meterCDC_LocalCopy.Limit3 = string.Empty;
                meterCDC_LocalCopy.ValueDeviceMode_Limit3 = eMinMaxMode.E_VALUE_MINMAX;
                meterCDC_LocalCopy.Limit3Device = string.Empty;
            }
            this.rangeTabPage.integerInputLimit3.Enabled = (setvalue && this.rangeTabPage.chkValueLimit3.Checked);
            //! <Ref = MH002>
            this.rangeTabPage.txtLimit4.Enabled = (setvalue && this.rangeTabPage.chkValueLimit3.Checked);
            this.rangeTabPage.txtDeviceLimit3.Enabled = this.rangeTabPage.chkDeviceLimit3.Checked;
            this.rangeTabPage.btnDeviceLimit3.Enabled = this.rangeTabPage.chkDeviceLimit3.Checked;
        }
        /// <summary>
        /// Same pattern as SetEnabled_Range2 for range 5 and Limit4. It also switches range2Lbl,
        /// which SetRangeTabData fills with the maximum, so that label is enabled only when all
        /// five ranges are.
        /// </summary>
        private void SetEnabled_Range5(bool setvalue)
        {
            this.rangeTabPage.range5ColorPicker.Enabled = setvalue;
            this.rangeTabPage.range5Label.Enabled = setvalue;
            this.rangeTabPage.range2Lbl.Enabled = setvalue;

            this.rangeTabPage.chkValueLimit4.Enabled = setvalue;
            this.rangeTabPage.chkDeviceLimit4.Enabled = setvalue;

            if (!setvalue)
            {
                this.rangeTabPage.chkValueLimit4.Checked = true;
                this.rangeTabPage.integerInputLimit4.Value = 0;
                this.rangeTabPage.integerInputLimit4.ResetText();
                this.rangeTabPage.txtLimit5.Text = string.Empty;
                this.rangeTabPage.txtDeviceLimit4.Text = string.Empty;
                meterCDC_LocalCopy.Limit4 = string.Empty;
                meterCDC_LocalCopy.ValueDeviceMode_Limit4 = eMinMaxMode.E_VALUE_MINMAX;
                meterCDC_LocalCopy.Limit4Device = string.Empty;
            }
            this.rangeTabPage.integerInputLimit4.Enabled = (setvalue && this.rangeTabPage.chkValueLimit4.Checked);
            //! <Ref = MH002>
            this.rangeTabPage.txtLimit5.Enabled = (setvalue && this.rangeTabPage.chkValueLimit4.Checked);
            this.rangeTabPage.txtDeviceLimit4.Enabled = this.rangeTabPage.chkDeviceLimit4.Checked;
            this.rangeTabPage.btnDeviceLimit4.Enabled = this.rangeTabPage.chkDeviceLimit4.Checked;

        }

        /// <summary>
        /// Lays out the range tab for NoRange ranges while Show Range is checked, and disables
        /// everything while it is not. Any count outside 1 to 5 only enables the group labels.
        /// </summary>
        private void EnableDisableControls(int NoRange)
        {
            if (this.rangeTabPage.chkOnShowRange.Checked)
            {
                this.rangeTabPage.lblRangeColor.Enabled = true;
                this.rangeTabPage.numberOfRange.Enabled = true;
                this.rangeTabPage.lblLimits.Enabled = true;
                this.rangeTabPage.lblRangesNum.Enabled = true;

                switch (NoRange)
                {
                    // Going down to one range from more clears ranges 2 to 5 and their limits.
                    // From one range it only keeps range 2 off. For example, a change from 4 to 1
                    // clears Limit1 to Limit3.
                    case 1:
                        SetEnabled_Range1(true);
                        if (iPrevSelectedValue > 1)
                        {
                            SetEnabled_Range2(false);
                            SetEnabled_Range3(false);
                            SetEnabled_Range4(false);
                            SetEnabled_Range5(false);
                        }
                        else
                        {
                            SetEnabled_Range2(false);
                            SetEnabled_Range1(true);
                        }
                        break;
                    // For counts 2 to 4, a drop from a higher count disables only the ranges above
                    // the new count and re-enables the top remaining one. Otherwise every range up
                    // to the count is enabled.
                    case 2:
                        if (iPrevSelectedValue > 2)
                        {
                            SetEnabled_Range3(false);
                            SetEnabled_Range4(false);
                            SetEnabled_Range5(false);
                            SetEnabled_Range2(true);
                        }
                        else
                        {
                            SetEnabled_Range2(true);
                            SetEnabled_Range1(true);
                        }
                        break;
                    case 3:
                        if (iPrevSelectedValue > 3)
                        {
                            SetEnabled_Range4(false);
                            SetEnabled_Range5(false);
                            SetEnabled_Range3(true);
                        }
                        else
                        {
                            SetEnabled_Range3(true);
                            SetEnabled_Range2(true);
                            SetEnabled_Range1(true);
                        }
                        break;
                    case 4:
                        if (iPrevSelectedValue > 4)
                        {
                            SetEnabled_Range5(false);
                            SetEnabled_Range4(true);
                        }
                        else
                        {
                            SetEnabled_Range4(true);
                            SetEnabled_Range3(true);
                            SetEnabled_Range2(true);
                            SetEnabled_Range1(true);
                        }
                        break;
                    // Five ranges enable every range, and none are cleared.
                    case 5:
                        SetEnabled_Range1(true);
                        SetEnabled_Range2(true);
                        SetEnabled_Range3(true);
                        SetEnabled_Range4(true);
                        SetEnabled_Range5(true);
                        break;
                }
            }
            else
            {
                // With Show Range off, every range is disabled, so SetEnabled_Range2 to
                // SetEnabled_Range5 clear all four limits and return them to value mode.
                rangeTabPage.lblRangeColor.Enabled = false;
                rangeTabPage.numberOfRange.Enabled = false;
                rangeTabPage.lblRangesNum.Enabled = false;
                rangeTabPage.lblLimits.Enabled = false;

                SetEnabled_Range1(false);
                SetEnabled_Range2(false);
                SetEnabled_Range3(false);
                SetEnabled_Range4(false);
                SetEnabled_Range5(false);
            }
            // Records the spinner's current value, which later calls and
            // NumberOfRange_ValueChanged compare against.
            this.iPrevSelectedValue = this.rangeTabPage.numberOfRange.Value;
        }


        /// <summary>
        /// Integer types use integerInputLimit1 to 4, and Float32 uses txtLimit2 to 5. The text box
        /// numbers run one ahead of the limit they hold.
        /// </summary>
        private void EnableMeter_LimitsControl()
        {

            if (meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32)
            {
                rangeTabPage.integerInputLimit1.Visible = true;
                rangeTabPage.integerInputLimit2.Visible = true;
                rangeTabPage.integerInputLimit3.Visible = true;
                rangeTabPage.integerInputLimit4.Visible = true;
                this.rangeTabPage.txtLimit2.Visible = false;
                this.rangeTabPage.txtLimit3.Visible = false;
                this.rangeTabPage.txtLimit4.Visible = false;
                this.rangeTabPage.txtLimit5.Visible = false;
            }
            else
            {
                this.rangeTabPage.txtLimit2.Visible = true;
                this.rangeTabPage.txtLimit3.Visible = true;
                this.rangeTabPage.txtLimit4.Visible = true;
                this.rangeTabPage.txtLimit5.Visible = true;
                rangeTabPage.integerInputLimit1.Visible = false;
                rangeTabPage.integerInputLimit2.Visible = false;
                rangeTabPage.integerInputLimit3.Visible = false;
                rangeTabPage.integerInputLimit4.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the whole range tab from the clone: show-range state and enablement, the range
        /// count, value/device checkboxes, end labels for min and max, limit values by data type,
        /// the five colours, and the four limit device boxes.
        /// </summary>
        private void SetRangeTabData()
        {
            SetCheckedStatusofCheckboxControl(this.rangeTabPage.chkOnShowRange, meterCDC_LocalCopy.ShowRange);
            
            // Setting the previous count equal to the stored count makes EnableDisableControls
            // take its non-shrinking branch and enable ranges up to NoOfRanges.
            iPrevSelectedValue = meterCDC_LocalCopy.NoOfRanges;
            EnableDisableControls(meterCDC_LocalCopy.NoOfRanges);
            // The spinner is set after the layout. If it raises NumberOfRange_ValueChanged, that
            // handler compares the new value with the spinner's former value recorded by
            // EnableDisableControls.
            this.rangeTabPage.numberOfRange.Value = meterCDC_LocalCopy.NoOfRanges;
            // Setting these checkboxes can raise the ChkValueLimit handlers. For a limit stored in
            // device mode, that clears its value and empties Limit in the clone.
            this.rangeTabPage.chkValueLimit1.Checked = (meterCDC_LocalCopy.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX);
            this.rangeTabPage.chkValueLimit2.Checked = (meterCDC_LocalCopy.ValueDeviceMode_Limit2 == eMinMaxMode.E_VALUE_MINMAX);
            this.rangeTabPage.chkValueLimit3.Checked = (meterCDC_LocalCopy.ValueDeviceMode_Limit3 == eMinMaxMode.E_VALUE_MINMAX);
            this.rangeTabPage.chkValueLimit4.Checked = (meterCDC_LocalCopy.ValueDeviceMode_Limit4 == eMinMaxMode.E_VALUE_MINMAX);

            this.rangeTabPage.chkDeviceLimit1.Checked = !this.rangeTabPage.chkValueLimit1.Checked;
            this.rangeTabPage.chkDeviceLimit2.Checked = !this.rangeTabPage.chkValueLimit2.Checked;
            this.rangeTabPage.chkDeviceLimit3.Checked = !this.rangeTabPage.chkValueLimit3.Checked;
            this.rangeTabPage.chkDeviceLimit4.Checked = !this.rangeTabPage.chkValueLimit4.Checked;

            //setRangeLabelstext
            if (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX)
            {
                // When min or max comes from a device, the end label shows the device text instead
                // of a number.
                this.rangeTabPage.range1Lbl.Text = this.meterPropertiesGeneralTabPage.minDeviceTxtBx.Text;
            }
            if (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX)
            {
                this.rangeTabPage.range2Lbl.Text = this.meterPropertiesGeneralTabPage.maxDeviceTxtBx.Text;
            }

            // Float32 shows min and max as formatted text, fills txtLimit2 to 5 from Limit1 to 4,
            // and seeds the float limit caches with the raw stored strings for a later switch to
            // an integer type.
            if (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
            {
                if (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
                {
                    this.rangeTabPage.range1Lbl.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Min);

                }
                if (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                {
                    this.rangeTabPage.range2Lbl.Text = DoubleToExponentialForMeter(meterCDC_LocalCopy.Max);

                }
                // Calls ToString on each Limit string, so a Limit that is null here would throw
                // and be logged by the caller.
                this.floatLimit2Value = meterCDC_LocalCopy.Limit1.ToString();
                this.floatLimit3Value = meterCDC_LocalCopy.Limit2.ToString();
                this.floatLimit4Value = meterCDC_LocalCopy.Limit3.ToString();
                this.floatLimit5Value = meterCDC_LocalCopy.Limit4.ToString();

                string valueTemp = string.Empty;

                // TextChanged is detached while each box is written and reformatted, so the caches
                // keep the raw values set just above.
                this.rangeTabPage.txtLimit2.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                this.rangeTabPage.txtLimit2.Text = meterCDC_LocalCopy.Limit1;
                if (!string.IsNullOrEmpty(meterCDC_LocalCopy.Limit1))
                {
                    valueTemp = this.rangeTabPage.txtLimit2.Text;
                    Helper.FormTextForFloat32(ref valueTemp, "0");
                    
                    this.rangeTabPage.txtLimit2.Text = valueTemp;
                }
                this.rangeTabPage.txtLimit2.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);

                this.rangeTabPage.txtLimit3.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                this.rangeTabPage.txtLimit3.Text = meterCDC_LocalCopy.Limit2;
                if (!string.IsNullOrEmpty(meterCDC_LocalCopy.Limit2))
                {
                    valueTemp = this.rangeTabPage.txtLimit3.Text;
                    Helper.FormTextForFloat32(ref valueTemp, "0");
                    this.rangeTabPage.txtLimit3.Text = valueTemp;
                }
                this.rangeTabPage.txtLimit3.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);

                this.rangeTabPage.txtLimit4.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                this.rangeTabPage.txtLimit4.Text = meterCDC_LocalCopy.Limit3;
                if (!string.IsNullOrEmpty(meterCDC_LocalCopy.Limit3))
                {
                    valueTemp = this.rangeTabPage.txtLimit4.Text;
                    Helper.FormTextForFloat32(ref valueTemp, "0");
                    this.rangeTabPage.txtLimit4.Text = valueTemp;
                }
                this.rangeTabPage.txtLimit4.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);

                this.rangeTabPage.txtLimit5.TextChanged -= new System.EventHandler(this.TxtValueMax_TextChanged);
                this.rangeTabPage.txtLimit5.Text = meterCDC_LocalCopy.Limit4;
                if (!string.IsNullOrEmpty(meterCDC_LocalCopy.Limit4))
                {
                    valueTemp = this.rangeTabPage.txtLimit5.Text;
                    Helper.FormTextForFloat32(ref valueTemp, "0");
                    this.rangeTabPage.txtLimit5.Text = valueTemp;
                }
                this.rangeTabPage.txtLimit5.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);

            }
            else
            {
                // Integer types label the ends from the spinners rather than the clone, so the
                // labels match what the General tab currently shows.
                if (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
                {
                    this.rangeTabPage.range1Lbl.Text = this.meterPropertiesGeneralTabPage.minIntegerInput.Value.ToString(CultureInfo.InvariantCulture);
                }

                if (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
                {
                    this.rangeTabPage.range2Lbl.Text = this.meterPropertiesGeneralTabPage.maxIntegerInput.Value.ToString(CultureInfo.InvariantCulture);
                }

                // An empty limit sets the spinner to 0 and then calls ResetText, which blanks its
                // text. A stored string such as "25" is parsed with the invariant culture and
                // shown as 25.
                if (string.IsNullOrEmpty(meterCDC_LocalCopy.Limit1))
                {
                    this.rangeTabPage.integerInputLimit1.Value = 0;
                    this.rangeTabPage.integerInputLimit1.ResetText();
                }
                else
                {
                    rangeTabPage.integerInputLimit1.Value = Convert.ToDecimal(Convert.ToDouble(meterCDC_LocalCopy.Limit1, CultureInfo.InvariantCulture));
                }
                if (string.IsNullOrEmpty(meterCDC_LocalCopy.Limit2))
                {
                    this.rangeTabPage.integerInputLimit2.Value = 0;
                    this.rangeTabPage.integerInputLimit2.ResetText();
                }
                else
                {
                    rangeTabPage.integerInputLimit2.Value = Convert.ToDecimal(Convert.ToDouble(meterCDC_LocalCopy.Limit2, CultureInfo.InvariantCulture));
                }

                if (string.IsNullOrEmpty(meterCDC_LocalCopy.Limit3))
                {
                    this.rangeTabPage.integerInputLimit3.Value = 0;
                    this.rangeTabPage.integerInputLimit3.ResetText();
                }
                else
                {
                    rangeTabPage.integerInputLimit3.Value = Convert.ToDecimal(Convert.ToDouble(meterCDC_LocalCopy.Limit3, CultureInfo.InvariantCulture));
                }

                if (string.IsNullOrEmpty(meterCDC_LocalCopy.Limit4))
                {
                    this.rangeTabPage.integerInputLimit4.Value = 0;
                    this.rangeTabPage.integerInputLimit4.ResetText();
                }
                else
                {
                    rangeTabPage.integerInputLimit4.Value = Convert.ToDecimal(Convert.ToDouble(meterCDC_LocalCopy.Limit4, CultureInfo.InvariantCulture));
                }
            }
            // Reads five colour slots by index, which needs RangeColors to hold at least five
            // entries when this runs.
            rangeTabPage.range1ColorPicker.SelectedColor = meterCDC_LocalCopy.RangeColors[0];
            rangeTabPage.range2ColorPicker.SelectedColor = meterCDC_LocalCopy.RangeColors[1];
            rangeTabPage.range3ColorPicker.SelectedColor = meterCDC_LocalCopy.RangeColors[2];
            rangeTabPage.range4ColorPicker.SelectedColor = meterCDC_LocalCopy.RangeColors[3];
            rangeTabPage.range5ColorPicker.SelectedColor = meterCDC_LocalCopy.RangeColors[4];

            // Limit device boxes are rewritten from the clone last, which is why callers copy the
            // box text into the clone before calling this method.
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit1, meterCDC_LocalCopy.Limit1Device);
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit2, meterCDC_LocalCopy.Limit2Device);
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit3, meterCDC_LocalCopy.Limit3Device);
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit4, meterCDC_LocalCopy.Limit4Device);            
        }

        /// <summary>
        /// Selects the range tab before showing the limit error, so the user sees the input that is
        /// about to receive focus.
        /// </summary>
        private void Populatemassage()
        {
            partObjectPropertiesDialog.tabControl1.SelectedTab = rangeTbItem;
            MessageBox.Show(errorMessageLimit, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Checks limits in order and stops at the first failure. A value-mode limit must parse and
        /// must lie strictly above Min and below Max when those are values, and strictly above
        /// every earlier value-mode limit. A device-mode limit must name a valid device and is
        /// stored in address form.
        /// </summary>
        private bool ValidateRangeLimit()
        {
            bool isSuccess = true;
            double limit1 = 0.0;
            double limit2 = 0.0;
            double limit3 = 0.0;
            double limit4 = 0.0;
            // More than five ranges skips every check and returns true.
            if (meterCDC_LocalCopy.NoOfRanges <= 5)
            {
                if (meterCDC_LocalCopy.NoOfRanges >= 2)
                {
                    if (rangeTabPage.chkValueLimit1.Checked)
                    {
                        //! <Ref = MH002>
                        if (!((meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.integerInputLimit1.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit1)) ||
                                 (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.txtLimit2.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit1))) ||
                                    (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Min >= limit1) ||
                                    (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Max <= limit1) ||
                                    !IsValidDataAccToFloat32Range(limit1))
                        {
                            // Shows the limit error, then focuses the text box for Float32 or the
                            // spinner otherwise.
                            Populatemassage();
                            //! <Ref = MH002>
                            if (this.meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                            {
                                this.rangeTabPage.txtLimit2.Focus();
                            }
                            else
                            {
                                rangeTabPage.integerInputLimit1.Focus();
                            }
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        // The device address is stored whether or not the name is valid. A failure
                        // still returns false and blocks the save.
                        if (!this.ValidateSelectedDeviceNameForInvalidCase(this.rangeTabPage.txtDeviceLimit1, "WORD_R_RW", this.rangeTbItem))
                        {
                            isSuccess = false;
                        }
                        meterCDC_LocalCopy.Limit1Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit1);
                    }
                }

                //end of Validation for limit 1

                //Validation for limit2

                if (isSuccess && (meterCDC_LocalCopy.NoOfRanges >= 3))
                {
                    // For example, with Min 0, Max 100 and Limit1 at 40, a Limit2 of 30 fails
                    // because 40 >= 30, while 60 passes. A device-mode Limit1 leaves limit1 at
                    // 0.0, but its comparison is skipped because it checks ValueDeviceMode_Limit1.
                    if (rangeTabPage.chkValueLimit2.Checked)
                    {
                        //! <Ref = MH002>
                        if (!((meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.integerInputLimit2.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit2)) ||
                                    (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.txtLimit3.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit2))) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Min >= limit2) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX && limit1 >= limit2) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Max <= limit2) ||
                                        !IsValidDataAccToFloat32Range(limit2))
                        {
                            Populatemassage();
                            //! <Ref = MH002>
                            if (this.meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                            {
                                this.rangeTabPage.txtLimit3.Focus();
                            }
                            else
                            {
                                rangeTabPage.integerInputLimit2.Focus();
                            }
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        if (!this.ValidateSelectedDeviceNameForInvalidCase(this.rangeTabPage.txtDeviceLimit2, "WORD_R_RW", this.rangeTbItem))
                        {
                            isSuccess = false;
                        }
                        meterCDC_LocalCopy.Limit2Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit2);
                    }
                }
                //end of Validation for limit2

                //Validation for limit3
                if (isSuccess && meterCDC_LocalCopy.NoOfRanges >= 4)
                {
                    if (rangeTabPage.chkValueLimit3.Checked)
                    {
                        //! <Ref = MH002>
                        if (!((meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.integerInputLimit3.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit3)) ||
                                    (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.txtLimit4.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit3))) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Min >= limit3) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX && limit1 >= limit3) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Limit2 == eMinMaxMode.E_VALUE_MINMAX && limit2 >= limit3) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Max <= limit3) ||
                                        !IsValidDataAccToFloat32Range(limit3))
                        {
                            Populatemassage();
                            //! <Ref = MH002>
                            if (this.meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                            {
                                this.rangeTabPage.txtLimit4.Focus();
                            }
                            else
                            {
                                rangeTabPage.integerInputLimit3.Focus();
                            }
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        if (!this.ValidateSelectedDeviceNameForInvalidCase(this.rangeTabPage.txtDeviceLimit3, "WORD_R_RW", this.rangeTbItem))
                        {
                            isSuccess = false;
                        }
                        meterCDC_LocalCopy.Limit3Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit3);
                    }
                }
                //end of Validation for limit3

                //Validation for limit4
                if (isSuccess && meterCDC_LocalCopy.NoOfRanges == 5)
                {
                    // Limit4 is checked only with exactly five ranges and only if Limit1 to Limit3
                    // passed. It must exceed every earlier value-mode limit and Min, and lie below
                    // Max.
                    if (rangeTabPage.chkValueLimit4.Checked)
                    {
                        //! <Ref = MH002>
                        if (!((meterCDC_LocalCopy.DataType != eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.integerInputLimit4.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit4)) ||
                                    (meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32 && double.TryParse(rangeTabPage.txtLimit5.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out limit4))) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Min >= limit4) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Limit1 == eMinMaxMode.E_VALUE_MINMAX && limit1 >= limit4) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Limit2 == eMinMaxMode.E_VALUE_MINMAX && limit2 >= limit4) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Limit3 == eMinMaxMode.E_VALUE_MINMAX && limit3 >= limit4) ||
                                        (meterCDC_LocalCopy.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX && meterCDC_LocalCopy.Max <= limit4) ||
                                        !IsValidDataAccToFloat32Range(limit4))
                        {
                            Populatemassage();
                            //! <Ref = MH002>
                            if (this.meterCDC_LocalCopy.DataType == eDataType.E_DT_FLOAT32)
                            {
                                this.rangeTabPage.txtLimit5.Focus();
                            }
                            else
                            {
                                rangeTabPage.integerInputLimit4.Focus();
                            }
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        if (!this.ValidateSelectedDeviceNameForInvalidCase(this.rangeTabPage.txtDeviceLimit4, "WORD_R_RW", this.rangeTbItem))
                        {
                            isSuccess = false;
                        }
                        meterCDC_LocalCopy.Limit4Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit4);
                    }
                }
                //end of Validation for limit4
            }
            return isSuccess;
        }
        #endregion

        #region View Events

        /// <summary>
        /// After the base browse handling, flange data is refreshed only when the part is left with
        /// neither a picture nor no image.
        /// </summary>
        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            base.btnBrowse_Click(sender, e);
            if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked)
            {
                ShowHideFlangeControlData();
            }
        }

        /// <summary>
        /// Any standard-image toggle also refreshes the flange controls after the base handling.
        /// </summary>
        protected override void radioStandard_CheckedChanged(object sender, EventArgs e)
        {
            base.radioStandard_CheckedChanged(sender, e);
            ShowHideFlangeControlData();
        }

        protected override void radioNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                base.radioNone_CheckedChanged(sender, e);
                // After the base handling, a picture image makes sure the scale and range pages
                // are enabled, undoing the disabled state that AddRangeTab sets for parts with no
                // image.
                if (newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE)
                {
                    scaleTabPage.Enabled = true;
                    rangeTabPage.Enabled = true;
                }
            }
            catch (Exception exMessage)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exMessage.Message, exMessage.StackTrace, ErrorType.Exception), null);
            }

        }
        #endregion
        /// <summary>
        /// Converts every device box on the General and Range tabs into CDC address form with
        /// GetDeviceAddressForCDCValues.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            //Range Tab Text Boxes
            this.meterCDC_LocalCopy.Limit1Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit1);
            this.meterCDC_LocalCopy.Limit2Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit2);
            this.meterCDC_LocalCopy.Limit3Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit3);
            this.meterCDC_LocalCopy.Limit4Device = GetDeviceAddressForCDCValues(this.rangeTabPage.txtDeviceLimit4);

            this.meterCDC_LocalCopy.MinDevice = GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.minDeviceTxtBx);
            this.meterCDC_LocalCopy.MaxDevice = GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.maxDeviceTxtBx);
            this.meterCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(this.meterPropertiesGeneralTabPage.referenceTxtBx);
        }

        /// <summary>
        /// Copies the current box text into the clone first and only then rewrites the boxes from
        /// it, so text typed but not yet saved survives the refresh and comes back in display form.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(this.meterPropertiesGeneralTabPage.minDeviceTxtBx, meterCDC_LocalCopy.MinDevice);
            UpdateTextBoxValues(this.meterPropertiesGeneralTabPage.maxDeviceTxtBx, meterCDC_LocalCopy.MaxDevice);
            UpdateTextBoxValues(this.meterPropertiesGeneralTabPage.referenceTxtBx, meterCDC_LocalCopy.SReferenceOrTriggerDevice);
            
            //range tab               
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit1, meterCDC_LocalCopy.Limit1Device);
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit2, meterCDC_LocalCopy.Limit2Device);
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit3, meterCDC_LocalCopy.Limit3Device);
            UpdateTextBoxValues(rangeTabPage.txtDeviceLimit4, meterCDC_LocalCopy.Limit4Device);
        }

        /// <summary>
        /// Loads scale settings from the clone, sets the show and hide flags, creates the three
        /// colour pickers, then shows and hides controls, wires handlers, applies enablement and
        /// finally loads the data. The pickers must exist before SetScaleTabData writes their
        /// colours.
        /// </summary>
        private void InitScaleTab()
        {
            // tempXScalePageStruct starts from the clone's XScalePageStr. BtnOk_Click writes it
            // back in advanced mode and replaces it with a new struct in basic mode.
            tempXScalePageStruct = ((MeterCDC)newPartLabelCDC).XScalePageStr;
            InitializeShowHideBools();
            // Creating Color Picker 

            scaleTabPage.xShowTicksColorPicker = new CustomColorPicker();
            // Each new picker is placed at column 1, row 0 of its layout panel.
            scaleTabPage.xShowTickLayoutPanel.Controls.Add(scaleTabPage.xShowTicksColorPicker, 1, 0);
            scaleTabPage.xShowTickNumColorPicker = new CustomColorPicker();
            scaleTabPage.xShowTickNumLayoutPanel.Controls.Add(scaleTabPage.xShowTickNumColorPicker, 1, 0);
            scaleTabPage.xShowGridColorPicker = new CustomColorPicker();
            scaleTabPage.xShowGridLayoutPanel.Controls.Add(scaleTabPage.xShowGridColorPicker, 1, 0);
                
            // ScaleTabSubEvent runs before SetScaleTabData, so the scale handlers can fire as the
            // stored values are loaded into the controls.
            ShowHideScaleTabCtrls();
            ScaleTabSubEvent();
            EnableDisableControlsOnXShowTicks();
            EnableDisableOnXShowTickNumbers();
            EnableDisableXFloatingPointControls();
            SetScaleTabData();
        }

        /// <summary>
        /// Sets the flags before ShowHideScaleTabCtrls reads the scale layout. Every Y flag is
        /// false, and only the X axis, ticks, tick numbers and floating point flags are true; grid
        /// and font flags are off.
        /// </summary>
        private void InitializeShowHideBools()
        {
            ShowXAxisGrpBx = true;
            ShowYAxisGrpBx = false;

            ShowXShowTicksGrpBx = true;
            ShowYShowTicksGrpBx = false;

            ShowXShowTickNumGrpBx = true;
            ShowYShowTickNumGrpBx = false;

            ShowXShowGridGrpBx = false;
            ShowYShowGridGrpBx = false;

            ShowXFloatingPtCtrls = true;
            ShowYFloatingPtCtrls = false;

            ShowXFontCtrls1 = false;
            ShowYFontCtrls1 = false;

        }

        /// <summary>
        /// Wires the X-axis tick, tick-number, division, digit and floating point controls to their
        /// handlers.
        /// </summary>
        private void ScaleTabSubEvent()
        {
            scaleTabPage.xChkOnShowTickNo.CheckedChanged += new System.EventHandler(this.xChkOnShowTickNo_CheckedChanged);
            scaleTabPage.xChkOnShowTicks.CheckedChanged += new System.EventHandler(this.xChkOnShowTicks_CheckedChanged);
            scaleTabPage.xNumMajorDiv.ValueChanged += new System.EventHandler(this.xNumMajorDiv_ValueChanged);
            scaleTabPage.xNumMinorDiv.ValueChanged += new System.EventHandler(this.xNumMinorDiv_ValueChanged);
            scaleTabPage.xIntInptDigits.ValueChanged += new System.EventHandler(this.xIntInptDigits_ValueChanged);
            scaleTabPage.xIntInptFloatingPoints.ValueChanged += new System.EventHandler(this.xIntInptFloatingPoints_ValueChanged);
            scaleTabPage.xChkBxFloatingPoints.CheckedChanged += new System.EventHandler(this.xChkBxFloatingPoints_CheckedChanged);
        }

        /// <summary>
        /// Reloads tempXScalePageStruct from the clone and pushes each X-axis setting into its
        /// control. After a switch to Float32 this shows the 6 digits and 3 floating digits that
        /// DataTypeCmbBx_SelectedIndexChanged just wrote.
        /// </summary>
        private void SetScaleTabData()
        {
            //For Scale tab set X Axis data
            tempXScalePageStruct = ((MeterCDC)newPartLabelCDC).XScalePageStr;
            // Ticks are loaded before digits and tick numbers, and the floating point checkbox
            // last, in the order the tab's handlers receive them.
            SetCheckedStatusofCheckboxControl(scaleTabPage.xChkOnShowTicks, tempXScalePageStruct.ShowTicksCheck);
            scaleTabPage.xIntInptDigits.Value = tempXScalePageStruct.Digits;
            scaleTabPage.xIntInptFloatingPoints.Value = tempXScalePageStruct.FloatingDigit;
            SetCheckedStatusofCheckboxControl(scaleTabPage.xChkOnShowTickNo, tempXScalePageStruct.ShowTickNumberCheck);
            scaleTabPage.xNumMajorDiv.Value = tempXScalePageStruct.MajorDivisions;
            scaleTabPage.xNumMinorDiv.Value = tempXScalePageStruct.MinorDivisions;
            scaleTabPage.xShowTicksColorPicker.SelectedColor = tempXScalePageStruct.TickColor;
            scaleTabPage.xShowTickNumColorPicker.SelectedColor = tempXScalePageStruct.TickNumberColor;
            SetCheckedStatusofCheckboxControl(scaleTabPage.xChkBxFloatingPoints, tempXScalePageStruct.EDisplayFloatingPoint);
        }
    }
}
