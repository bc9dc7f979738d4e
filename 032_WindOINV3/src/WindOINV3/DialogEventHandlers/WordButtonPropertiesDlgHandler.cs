/*
 * Drives the modal properties dialog for a word button part. The constructor clones the
 * component's word button CDC, Init builds the dialog around the general tab and shows it, and
 * every handler edits only that clone. SetDialogInfo copies the clone into the controls, detaching
 * some handlers while it does, and change handlers write control state straight back into the
 * clone. OK runs the chained validations, normalises float text, registers typed devices in the
 * symbol table, then gives the clone to the component with its geometry. Cancel only closes, so
 * the component keeps the CDC it had.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.DialogManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using WindOINV3.Serialization484;
using DevComponents.DotNetBar.Controls;
using WindOINV4.NV4Converter;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// The handler does all its work during construction, because Init ends in ShowDialog; the
    /// constructor that takes a component returns only after the dialog has been closed.
    /// </summary>
    class WordButtonPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region constructor
        /// <summary>
        /// Leaves every field unset and shows no dialog; a caller using it must set the fields that
        /// Init and SetDialogInfo read before Init is called.
        /// </summary>
        public WordButtonPropertiesDlgHandler()
        { }
        
        /// <summary>
        /// Sets up the working copies of the component's CDC, then opens the dialog through Init;
        /// any exception on the way is logged and not rethrown.
        /// </summary>
        public WordButtonPropertiesDlgHandler(WindOINV3.Common.IComponent component)
        {
            try
            {
                // The "as" cast yields null for a component that is not a PartObjectComponent; the
                // next line then throws, the catch logs it, and no dialog opens.
                this.selectedComponent = component as PartObjectComponent;

                this.entityID = this.selectedComponent.EntityID;
                // The layer order is captured here so BtnOk_Click can write it back to the
                // component after it replaces the CDC and the geometry.
                this.layerOrderFrontBack = this.selectedComponent.LayerOrder;

                // All dialog edits go into this clone; the component's own partDataCDC stays
                // untouched until OK assigns the clone to it, which is what lets Cancel discard
                // changes by just closing.
                this.cdc_LocalCopy = (WindOINV3.CDC.WordButtonCDC)((BaseCDC)((ShapeComponent)this.selectedComponent).partDataCDC as WindOINV3.CDC.WordButtonCDC).Clone();
                // Keeps a reference to the CDC the component held when the dialog opened; after
                // OK, the component points at cdc_LocalCopy instead.
                this.cdc_Original = (((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)this.selectedComponent).partDataCDC as WindOINV3.CDC.WordButtonCDC);

                // A second clone, taken before any edit, serves as the "before" state that OK
                // passes with newPartLabelCDC to SetImageProperties and
                // UpdateTextIdUsedDictionaryForPartObject.
                this.initialPartLabelCDC = (WindOINV3.CDC.PartLabelCDC)((BaseCDC)this.cdc_LocalCopy).Clone();                               
                // newPartLabelCDC is the same object as cdc_LocalCopy, not a copy, so every edit
                // made through either name lands in one object.
                this.newPartLabelCDC = this.cdc_LocalCopy;
                // Because of that alias, this sets the entity type on the working copy itself, so
                // the CDC stored on OK carries E_WORDBUTTON.
                this.newPartLabelCDC.EntityType = WindOINV3.CDC.eEntityType.E_WORDBUTTON;

                // Init ends in a modal ShowDialog, so this call blocks until OK or Cancel closes
                // the dialog.
                this.Init();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the caller gets back a handler whose dialog may
                // never have opened or may have closed partway.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #endregion //constructor
        #region protected member variables
        /// <summary>
        /// The general tab page created in Init; every general-tab control the handlers read or
        /// write is reached through this instance.
        /// </summary>
        protected WordButtonPropertiesGeneralTabPage generalTabPage;
        /// <summary>
        /// Filled in by base.CreateTabPage through its ref parameter when the general tab is built.
        /// </summary>
        protected DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel;
          
        /// <summary>
        /// The part being edited; on OK it receives cdc_LocalCopy and the start point, end point,
        /// size and layer order taken from it.
        /// </summary>
        protected PartObjectComponent selectedComponent;
        
        /// <summary>
        /// Working clone of the component's CDC that SetDialogInfo loads into the controls and that
        /// every change handler writes back to.
        /// </summary>
        protected WordButtonCDC cdc_LocalCopy;
        protected WordButtonCDC cdc_Original;

        /// <summary>
        /// Set from WNVManager.Default.NV3SymbolTable in Init.
        /// </summary>
        protected ISymbolTable symbolTable;

        /// <summary>
        /// Value bounds for the current data type and hex flag, filled by
        /// SetMaxAndMinRangesForValue; they bound the integer inputs and decide whether a value
        /// carried over by SetValuesDataTypeNotFloatInGeneralTab is kept or replaced by 0.
        /// </summary>
        protected double maxLimitForValue;
        protected double minLimitForValue;
        /// <summary>
        /// These keep-empty flags are passed by ref to the base emptiness validators, which may set
        /// them; when an emptiness check reports an empty device and the matching flag is still
        /// false, validation of that field fails.
        /// </summary>
        protected bool isSource1DeviceNameToBeKeptEmpty;
        protected bool isSourceDataOrSource2DeviceNameToBeKeptEmpty;
        protected bool isSourceDataOrSource2UseRefDeviceNameToBeKeptEmpty;
        protected bool isDestinationDeviceNameToBeKeptEmpty;
        protected bool isDestinationDeviceUseRefDeviceNameToBeKeptEmpty;
        protected bool isViewSwitchingMethodDeviceNameToBeKeptEmpty;
        /// <summary>
        /// This flag is to know whether this dialog handler is for normal word button
        /// or multi fuction.
        /// If it is called from multi function, the value will be "true", 
        /// otherwise the value will be "false". The initial value is "false".
        /// The flag is called from the constructor WordButtonPropertiesDlgHandler() of multi function.
        /// </summary>
        protected bool isCalledFromMultiFunction = false;
        #endregion // protected member variables

        #region private member variables
        /// <summary>
        /// Starts at -1, which matches no data type and in particular not DT_F, so the first
        /// SetValuesOnDataTypeFloat32 call in SetDialogInfo treats the type as newly chosen and
        /// fills the float text boxes from the stored values.
        /// </summary>
        private WindOINV3.CDC.eDataType preDataType = (CDC.eDataType)(-1);
        /// <summary>
        /// Last known text of the three float text boxes (value, ON data, OFF data), kept by
        /// TxtValueMax_TextChanged and SetValuesOnDataTypeFloat32;
        /// SetValuesDataTypeNotFloatInGeneralTab reads them to carry a number over when the type
        /// changes from float to an integer type.
        /// </summary>
        string floatValue;
        string floatOnDataValue;
        string floatOffDataValue;

        /// <summary>
        /// Set by cmbDataType_KeyDown when an arrow key is pressed while the data type list is
        /// open; dataTypeCmbBx_SelectedIndexChanged then skips one call and clears it.
        /// </summary>
        private bool isOpenedFlag = false;
        #endregion // private member variables

        #region protected member functions
        protected override void Init()
        {
            // Cleared on the component's current CDC; within this handler only BtnOk_Click sets it
            // to true, on the new CDC, so it stays false after Cancel.
            this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_DIALOG_TITLE_50");
            this.symbolTable = WNVManager.Default.NV3SymbolTable;

            // DialogType is set on the shared factory just before CreateDialog and the result is
            // cast to PartObjectPropertiesDialog, so these two lines must stay together and in
            // this order.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            base.partObjectPropertiesDialog = (WindOINV3.DialogManager.PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            base.partObjectPropertiesDialog.Text = dialogTitleString;

            this.generalTabPage = new WordButtonPropertiesGeneralTabPage();
            // Limits the part name to 20 bytes rather than 20 characters.
            this.generalTabPage.partNameTxtBx.MaxByteLength = 20;

            // CreateTabPage fills generalTbItem and generalTbCtrlPanel through ref around
            // generalTabPage; the general tab is added to the tab control before base.Init runs.
            base.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, generalTabPage);
            base.generalTbItem.Text = generalTabTitleString;
            base.partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            // The IME mode is set before any device text is loaded or any handler is attached.
            SetDeviceImeModeFromAutoChangeIME();

            base.Init();
            base.partObjectPropertiesDialog.tabControl1.Refresh();
            // Handlers are attached before SetDialogInfo, so loading the controls fires them and
            // they write the same values back into the clone; SetDialogInfo detaches the two combo
            // box handlers where firing would reset stored data.
            SubscribeEvents();
            SetDialogInfo();
            // Reset after SetDialogInfo because handlers raised while loading (view switching
            // radios, use-reference checkboxes) set it to true; starting from false means the
            // basic/advanced checks on OK run only after the user has touched advanced settings or
            // they are enabled.
            this.IsAdvancedPropVisited = false;

            // When opened from the context menu the registration text tab is selected first;
            // SetSelectedTab runs afterwards in every case.
            if (this.IsInvokedFromContextMenu())
            {
                base.partObjectPropertiesDialog.tabControl1.SelectedTab = this.registrationTextTbItem;
            }
            
            SetSelectedTab(this.selectedComponent);
            // Both pattern pickers on the view tab are told the component type before the dialog
            // is shown.
            this.viewPropertiesTabPage.offPatternPicker.SelectedComponent = this.selectedComponent.ComponentType;
            this.viewPropertiesTabPage.OnPatternPicker.SelectedComponent = this.selectedComponent.ComponentType;

            // Blocks until BtnOk_Click or BtnCancel_Click closes the dialog; control then returns
            // to the constructor.
            base.partObjectPropertiesDialog.ShowDialog(); 
        }

        /// <summary>
        /// get IME MODE from Auto Change IME CheckBox, and set it to device Textbox.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // One IME mode is read from the auto-change IME setting and applied to all six device
            // text boxes; the part name and value fields are left as they are.
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.generalTabPage.source1TxtBx.ImeMode = imeMode;

            this.generalTabPage.sourceDataOrSource2DeviceTxtBx.ImeMode = imeMode;
            this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.ImeMode = imeMode;

            this.generalTabPage.destinationDeviceTxtBx.ImeMode = imeMode;
            this.generalTabPage.destinationDeviceUseRefDevTxtBx.ImeMode = imeMode;

            this.generalTabPage.viewSwitchingMethodDeviceTxtBx.ImeMode = imeMode;
        }
        protected void SetDialogInfo()
        {
            // Localised strings are applied to the whole dialog before any value is written into
            // the controls.
            MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);

            #region Set GENERAL tabpage information
			this.generalTabPage.partNameTxtBx.Text = cdc_LocalCopy.PartName;
            if (String.IsNullOrEmpty(cdc_LocalCopy.PartName))
            {
                // Setting Text to an empty string that is already empty raises no TextChanged, so
                // the handler is called directly to store the part name and disable the OFF/ON
                // text buttons.
                PartNameTxtBx_TextChanged(generalTabPage.partNameTxtBx, new EventArgs());
            }

            // Code-Map: "SetDialogInfo()->generalTabPage.dataTypeCmbBx/PopulateDataTypeCmbBx(). End.
            generalTabPage.dataTypeCmbBx.Items.Clear();
            // The items were cleared just before, and PopulateDataTypeCmbBx decides by item count
            // whether to refill, so this always builds the list for the stored action mode.
            PopulateDataTypeCmbBx();
            // Detached so selecting the stored type does not run the change handler, which would
            // re-read the index into DataType and convert the value fields before they are loaded;
            // removing and re-adding leaves exactly one subscription.
            generalTabPage.dataTypeCmbBx.SelectedIndexChanged -= this.dataTypeCmbBx_SelectedIndexChanged;
            SetDataTypeOnUI();
            generalTabPage.dataTypeCmbBx.SelectedIndexChanged += this.dataTypeCmbBx_SelectedIndexChanged;

            // Code-Map: "SetDialogInfo()->SetMaxAndMinRangesForValue()". End.
            SetMaxAndMinRangesForValue();

            // Code-Map: "SetDialogInfo()->generalTabPage.actionModeCmbBx/PopulateActionModeCmbBx()". End.
            this.generalTabPage.actionModeCmbBx.Items.Clear();

            // The multi-function list differs only in the text of entry 2; both lists have the
            // same 12 positions, so SetActionModeOnUI and SetActionModeInCDC serve both.
            if (this.isCalledFromMultiFunction == false)
            {
                PopulateActionModeCmbBx();
            }
            else
            {
                PopulateActionModeCmbBxForMultiFuction();
            }
            
            // Detached because ActionModeCmbBx_SelectedIndexChanged clears the hex flag, value,
            // device, data type and Value; letting it run here would wipe the stored settings
            // being loaded.
            generalTabPage.actionModeCmbBx.SelectedIndexChanged -= this.ActionModeCmbBx_SelectedIndexChanged;            
            SetActionModeOnUI();
            generalTabPage.actionModeCmbBx.SelectedIndexChanged += this.ActionModeCmbBx_SelectedIndexChanged;

            // Code-Map: "SetDialogInfo()->generalTabPage.source1TxtBx". End.
            EnableDisableSource1Controls();
            // Source 1 controls are enabled or disabled for the action mode first, then the stored
            // address is shown through the base UpdateTextBoxValues.
            UpdateTextBoxValues(generalTabPage.source1TxtBx, cdc_LocalCopy.SSource1Device);

            // Code-Map: "SetDialogInfo()->generalTabPage.sourceDataOrSource2GroupBox". End.
            SetSourceDataOrSource2GroupBoxText();

            // Code-Map: "SetDialogInfo()-sourceDataOrSource2ValueRb / sourceDataOrSource2DeviceRb". End.
            EnableDisableValueAndDeviceRdBtns();
                      
            // Runs while preDataType is still -1, so for a float type the visible float text boxes
            // are filled from the stored Value and ValueOffData.
            SetValuesOnDataTypeFloat32(false);

            // Code-Map: "SetDialogInfo()-sourceDataOrSource2DeviceIntInpt". End.
            UpdateTextBoxValues(generalTabPage.sourceDataOrSource2DeviceTxtBx, cdc_LocalCopy.SSourceDataDevice);
            #region SourceDataOrSource2HexChkBx and SourceDataOrSource2ValueIntInpt
            // Changing Checked raises sourceDataOrSource2HexChkBx_CheckedChanged, which switches
            // the hex display of all three integer inputs to match.
            if (cdc_LocalCopy.Hexadecimal == eCheckState.E_CHECKED)
            {
                generalTabPage.sourceDataOrSource2HexChkBx.Checked = true;
            }
            else
            {
                generalTabPage.sourceDataOrSource2HexChkBx.Checked = false;   
            }
            
            // In the toggle modes Value holds the ON data and ValueOffData the OFF data; for
            // example Value 5 and ValueOffData 0 show On 5 and Off 0. Setting an input raises its
            // ValueChanged handler, which writes the same number back into the CDC.
            if(cdc_LocalCopy.ActionMode == eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY || cdc_LocalCopy.ActionMode == eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY)
            {
                if (this.cdc_LocalCopy.DataType != eDataType.DT_F)
                {
                    generalTabPage.sourceDataOrSource2OnDataIntInpt.Value = Convert.ToDecimal(cdc_LocalCopy.Value);
                    generalTabPage.sourceDataOrSource2OffDataIntInpt.Value = Convert.ToDecimal(cdc_LocalCopy.ValueOffData);
                }
                else
                {
                    // A float toggle mode shows its ON/OFF numbers in text boxes filled by
                    // SetValuesOnDataTypeFloat32, so the integer inputs are left alone.
                    SetValuesOnDataTypeFloat32(false);
                }
            }
            else if (this.cdc_LocalCopy.DataType != eDataType.DT_F)
            {
                // For non-toggle modes only the single value input is loaded here; a float value
                // is shown through the text box set up above.
                generalTabPage.sourceDataOrSource2ValueIntInpt.Value = Convert.ToDecimal(cdc_LocalCopy.Value);
            }
            #endregion //SourceDataOrSource2HexChkBx and SourceDataOrSource2ValueIntInpt

            #region useRefDevChkBx and SourceDataOrSource2UseRefDevtxtBx
            // A change of Checked raises useRefDevChkBx_CheckedChanged, which enables or clears
            // the reference device box and sets IsAdvancedPropVisited; Init resets that flag
            // afterwards.
            if (cdc_LocalCopy.EUseRefDevice == eCheckState.E_CHECKED)
            {
                generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked = true;
            }
            else
            {
                generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked = false;
            }
            UpdateTextBoxValues(generalTabPage.sourceDataOrSource2UseRefDevtxtBx, cdc_LocalCopy.SUseRefDevice);
            #endregion //useRefDevChkBx and SourceDataOrSource2UseRefDevtxtBx 

            // Setting the transfer count raises its ValueChanged handler, which copies it back
            // into ValueTransfer as a byte.
            this.generalTabPage.sourceDataOrSource2TransferIntInpt.Value = cdc_LocalCopy.ValueTransfer;

            // Code-Map: "SetDialogInfo()-destinationDeviceTxtBx". End.
            UpdateTextBoxValues(generalTabPage.destinationDeviceTxtBx, cdc_LocalCopy.SDestinationDevice);

            // Code-Map: "SetDialogInfo()->viewSwitchingMethodDeviceRb/viewSwitchingMethodNoImageRb/viewSwitchingMethodButtonRb". End.
            switch (this.cdc_LocalCopy.ViewMode)
            {
                // E_NOIMAGE and E_DEVICE select their own radios and any other view mode, NORMAL
                // included, selects the button radio; each change raises
                // ViewSwitchingMethodRadioButton_CheckedChanged, which also adjusts ImageType and
                // the registration text page.
                case eViewMode.E_NOIMAGE:
                    this.generalTabPage.viewSwitchingMethodNoImageRb.Checked = true;
                    break;
                case eViewMode.E_DEVICE:
                    this.generalTabPage.viewSwitchingMethodDeviceRb.Checked = true;
                    break;
                default:
                    this.generalTabPage.viewSwitchingMethodButtonRb.Checked = true;
                    break;
            }
            
            // Loaded after the radios because SetButtonState and SetNoImageState, reached from the
            // radio handler, clear this box; loading it earlier would lose the stored device.
            UpdateTextBoxValues(generalTabPage.viewSwitchingMethodDeviceTxtBx, cdc_LocalCopy.SReferenceOrTriggerDevice);
            #endregion //Set GENERAL tabpage information
            if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_MODE_NOT_SET)
            {
                // An unset mode is treated as basic so SetCurrentModeOnUI always sees one of its
                // two handled states.
                cdc_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            SetCurrentModeOnUI();

            // Final visibility of the value input is applied after every handler raised by the
            // loading above has run.
            SetVisibleForDataOrSource2ValueIntInpt();
            // Records the loaded type so the next data type change can tell whether it is leaving
            // the float type.
            this.preDataType = this.cdc_LocalCopy.DataType;
        }
        
        protected void SubscribeEvents()
        {
            // Every handler is attached once, here; elsewhere the class only detaches and
            // re-attaches the data type, action mode and float TextChanged handlers for short
            // stretches.
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);

            this.generalTabPage.partNameTxtBx.TextChanged += new EventHandler(PartNameTxtBx_TextChanged);
            generalTabPage.offTextBtn.Click += new EventHandler(OffTextBtn_Click);
            generalTabPage.onTextBtn.Click += new EventHandler(OnTextBtn_Click);
            generalTabPage.actionModeCmbBx.SelectedIndexChanged += this.ActionModeCmbBx_SelectedIndexChanged;
            this.generalTabPage.dataTypeCmbBx.SelectedIndexChanged += this.dataTypeCmbBx_SelectedIndexChanged;

            // The six device buttons share DeviceBtn_Click, which tells them apart by control
            // Name.
            this.generalTabPage.source1Btn.Click += new EventHandler(DeviceBtn_Click);
            this.generalTabPage.sourceDataOrSource2DeviceBtn.Click += new EventHandler(DeviceBtn_Click);
            this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Click += new EventHandler(DeviceBtn_Click);

            // The value/device radio pair; their handlers act only on the radio that turns off.
            this.generalTabPage.sourceDataOrSource2ValueRb.CheckedChanged += new EventHandler(this.sourceDataOrSource2ValueRb_CheckedChanged);
            this.generalTabPage.sourceDataOrSource2DeviceRb.CheckedChanged += new EventHandler(this.sourceDataOrSource2DeviceRb_CheckedChanged);
            // Copies the single integer value into cdc_LocalCopy.Value on every change.
            this.generalTabPage.sourceDataOrSource2ValueIntInpt.ValueChanged += new EventHandler(sourceDataOrSource2ValueIntInpt_ValueChanged);

            this.generalTabPage.sourceDataOrSource2HexChkBx.CheckedChanged += new EventHandler(this.sourceDataOrSource2HexChkBx_CheckedChanged);

            // Code-Map:"parttObjecdPropertiesDlgHandler.SubscribeEvents(Event listner adding)->" .End
            this.generalTabPage.sourceDataOrSource2OffDataIntInpt.ValueChanged += new EventHandler(this.sourceDataOrSource2OffOrOnDataIntInpt_ValueChanged);
            // The ON and OFF inputs share one handler that routes by Name, ON into Value and OFF
            // into ValueOffData.
            this.generalTabPage.sourceDataOrSource2OnDataIntInpt.ValueChanged += new EventHandler(this.sourceDataOrSource2OffOrOnDataIntInpt_ValueChanged);
            this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.CheckedChanged += new EventHandler(this.useRefDevChkBx_CheckedChanged);            
            this.generalTabPage.sourceDataOrSource2TransferIntInpt.ValueChanged += new EventHandler(this.sourceDataOrSource2TransferIntInpt_ValueChanged);
            // Leaving a float text box reformats its text through Helper.FormTextForFloat32.
            this.generalTabPage.sourceDataOrSource2ValueTxtBx.Leave += new EventHandler(sourceDataOrSource2ValueTxtBx_Leave);
            this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Leave += new EventHandler(sourceDataOrSource2OffDataTxtBx_Leave);
            this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Leave += new EventHandler(sourceDataOrSource2OnDataTxtBx_Leave);

            // All three float text boxes share TxtValueMax_TextChanged, which records their text
            // in the cached float strings.
            generalTabPage.sourceDataOrSource2ValueTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            generalTabPage.sourceDataOrSource2OffDataTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            generalTabPage.sourceDataOrSource2OnDataTxtBx.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            //End

            this.generalTabPage.destinationDeviceUseRefDevChkBx.CheckedChanged += new EventHandler(this.useRefDevChkBx_CheckedChanged);
            // The destination buttons reuse the shared device button handler.
            this.generalTabPage.destinationDeviceBtn.Click += new EventHandler(this.DeviceBtn_Click);
            this.generalTabPage.destinationDeviceUseRefDevBtn.Click += new EventHandler(this.DeviceBtn_Click);
            this.generalTabPage.destinationDeviceWriteIntInpt.ValueChanged += new EventHandler(this.destinationDeviceWriteIntInpt_ValueChanged);

            // The three view switching radios share one handler that routes by Name.
            this.generalTabPage.viewSwitchingMethodButtonRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            this.generalTabPage.viewSwitchingMethodDeviceRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            this.generalTabPage.viewSwitchingMethodNoImageRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            this.generalTabPage.viewSwitchingMethodDeviceBtn.Click +=new EventHandler(DeviceBtn_Click);

            // Switching tabs refreshes the OFF/ON text buttons or the registration text boxes.
            this.partObjectPropertiesDialog.tabControl1.SelectedTabChanged += this.tabControl1_SelectedTabChanged;
                        
            //Adding event for textChange in device textbix.
            this.generalTabPage.destinationDeviceUseRefDevTxtBx.TextChanged += new EventHandler(destinationDeviceUseRefDevTxtBx_TextChanged);
            // Reference device text is written into the CDC on each keystroke, not only on OK.
            this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.TextChanged += new EventHandler(sourceDataOrSource2UseRefDevtxtBx_TextChanged);

            
            //To handle Float32 event if user has to do backwards selection float validation should handle.
            this.generalTabPage.sourceDataOrSource2ValueRb.GotFocus += sourceDataOrSource2Rb_GotFocus;
            // Focusing either source radio reruns the source controls' setup and resets their
            // contents.
            this.generalTabPage.sourceDataOrSource2DeviceRb.GotFocus += sourceDataOrSource2Rb_GotFocus;
            
            // DropDownClosed and KeyDown together keep arrow-key browsing of the open data type
            // list from applying every item passed over.
            this.generalTabPage.dataTypeCmbBx.DropDownClosed += new EventHandler(cmbDataType_DropDownClosed);
            this.generalTabPage.dataTypeCmbBx.KeyDown += new KeyEventHandler(cmbDataType_KeyDown);

        }

        #region implementation for float Task 145262 (SRS N) Second part
        /// <summary>
        /// Sot to Type text for values Float in value 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        void sourceDataOrSource2OnDataTxtBx_Leave(object sender, EventArgs e)
        {
            // TxtValueMax_TextChanged is detached while the text is replaced, so floatOnDataValue
            // keeps the text as typed instead of the reformatted text; FormTextForFloat32 rewrites
            // the string through ref with "0" as its second argument.
            try
            {
                this.generalTabPage.sourceDataOrSource2OnDataTxtBx.TextChanged -= this.TxtValueMax_TextChanged;
                string textString = this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text;
                Helper.FormTextForFloat32(ref textString, "0");
                this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text = textString;
                this.generalTabPage.sourceDataOrSource2OnDataTxtBx.TextChanged += this.TxtValueMax_TextChanged;
            }
            catch (Exception ex)
            {                
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }




        /// <summary>
        /// Sot to format text for values Float in value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void sourceDataOrSource2OffDataTxtBx_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same reformatting as the ON data box, for the OFF data box; the cache keeps the
                // typed text.
                this.generalTabPage.sourceDataOrSource2OffDataTxtBx.TextChanged -= this.TxtValueMax_TextChanged; 
                string textString = this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text;
                Helper.FormTextForFloat32(ref textString, "0");
                this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text = textString;
                this.generalTabPage.sourceDataOrSource2OffDataTxtBx.TextChanged += this.TxtValueMax_TextChanged;
            }
            catch (Exception ex)
            { 
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Sot to format text for values Float in value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void sourceDataOrSource2ValueTxtBx_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same reformatting for the single float value box; the handler is re-attached
                // once the text has been set.
                this.generalTabPage.sourceDataOrSource2ValueTxtBx.TextChanged -= this.TxtValueMax_TextChanged; 
                string textString = this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text;
                Helper.FormTextForFloat32(ref textString, "0");
                this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text = textString;
                this.generalTabPage.sourceDataOrSource2ValueTxtBx.TextChanged += this.TxtValueMax_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Set Event for SourceDataOrSource2 In Backwards selection and validate for Float32 range. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void sourceDataOrSource2Rb_GotFocus(object sender, EventArgs e)
        { 
            // Reacts to focus alone, not to a change of selection; with the value radio checked
            // the source controls are rebuilt, which zeroes the value inputs, and float text boxes
            // are reset to "0" below.
            if (this.generalTabPage.sourceDataOrSource2ValueRb.Checked == true)
            {
                EnableDisableSourceDataOrSource2ControlsOnActionMode();
                if (this.cdc_LocalCopy.ActionMode == eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY || this.cdc_LocalCopy.ActionMode == eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY)
                {   
                    // In float toggle modes both ON and OFF text become "0" and the ON text box
                    // replaces the ON integer input; each assignment raises
                    // TxtValueMax_TextChanged, so the cached strings become "0" as well.
                    if (this.cdc_LocalCopy.DataType == eDataType.DT_F)
                    {
                        this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text = "0";
                        this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text = "0";
                        this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Visible = true;
                        this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Visible = false;                            
                    }
                    
                }
                else
                {
                    // For the other value modes only the single float text box is reset.
                    if (this.cdc_LocalCopy.DataType == eDataType.DT_F)
                    {
                        this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text = "0";
                    }
                }
            }
            else
            {
                // With the device radio focused, any typed source device is cleared.
                this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Text = string.Empty;
            }
        }

        /// <summary>
        /// Set Text Box for float end
        /// </summary>
        protected void SetTextBoxForFloat()
        {
            // Called from BtnOk_Click after validation has passed; each active float box is parsed
            // with the invariant culture (so "1e3" gives 1000) and, when the number fits the
            // Float32 range, its text is rewritten by FormTextForFloat32 so
            // SaveDataOnGeneralTabPage parses formatted text.
            double fl_value = 0d;
            string text = string.Empty;
            if (IsValidationRequiredForSorceDataOrSourceValueTxtBx())
            {
                text = this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text;
                fl_value = Convert.ToDouble(text,CultureInfo.InvariantCulture); 

                if (this.IsValidDataAccToFloat32Range(fl_value))
                {
                    Helper.FormTextForFloat32(ref text, "0");
                    this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text = text;
                }

            }
            // In float toggle modes the ON and OFF boxes are handled one after the other in the
            // same way.
            if (IsValidationRequiredForsourceDataOrSource2OnOffDataTxtBx())
            {           
                text = this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text;
                fl_value = Convert.ToDouble(text,CultureInfo.InvariantCulture); 

                if (this.IsValidDataAccToFloat32Range(fl_value))
                {
                    Helper.FormTextForFloat32(ref text, "0");
                    this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text = text;
                }

                text = this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text;
                fl_value = Convert.ToDouble(text,CultureInfo.InvariantCulture); 
                if (this.IsValidDataAccToFloat32Range(fl_value))
                {
                    Helper.FormTextForFloat32(ref text, "0");
                    this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text = text;
                }
            }
        }
        #endregion //implementation for float Task 145262 (SRS N) Second part
        #region Setting Event to dataTypeCmbBx Handle the hotkey KeyUP, KeyDown,RIGHT and LEFT for precisce
        /// <summary>
        /// To handle open of drop down in dataTypeCmbBx is open to handle
        /// the hotkeys KeyUP, KeyDown, RIGHT and LEFT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDataType_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the four arrow keys count, and only while the list is dropped down; the
            // SelectedIndexChanged raised by that key is then skipped.
            try
            {
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (generalTabPage.dataTypeCmbBx.DroppedDown)
                    {
                        isOpenedFlag = true;
                    }

                }
            }
            catch (Exception ex)
            { 
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        
        /// <summary>
        /// To handle the the dropping close event in dataTypeCmbBx.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDataType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Closing the list runs the full change handler, so the type highlighted when the
                // list closes is applied; if the skip flag is still set, this call only clears it.
                dataTypeCmbBx_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            { 
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// To handle the change of the data type selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dataTypeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is consumed, so exactly one change call is skipped per arrow key press.
                if (isOpenedFlag)
                {
                    isOpenedFlag = false;
                    return;
                }
                // Order matters: the index is mapped to DataType, the float controls are shown or
                // hidden, the old value is converted while preDataType still holds the previous
                // type, and only then is preDataType updated.
                SetDataTypeInCDC();
                SetValuesOnDataTypeFloat32(false);
                if (this.cdc_LocalCopy.DataType != eDataType.DT_F)
                {
                    // The conversion reads preDataType, so it must run before the assignment
                    // below.
                    SetValuesDataTypeNotFloatInGeneralTab();
                }
                this.preDataType = this.cdc_LocalCopy.DataType;
                // The hex checkbox is enabled only for NONE and INT32 with a value source; for
                // other types it is unchecked.
                EnableDisablesourceDataOrSource2HexChkBx();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #endregion //Setting Event to dataTypeCmbBx Handle the hotkey KeyUP, KeyDown,RIGHT and LEFT for precisce
        /// <summary>
        /// To validate the form is valid or not.
        /// </summary>
        /// <returns></returns>
        private bool ValidationsOnOKButton()
        {
            #region Validations
            // Returns true only when the general tab checks pass and m_ValidateChild is still true
            // after OnBtnOkClick and the destination emptiness check.
            bool isOtherControlsValid = true;
            bool isDeviceValid = true;
            bool isAllValidationsCompleted = false;
            // Reset to true at the start of each OK attempt; OnBtnOkClick, VailidateForDeviceEmpty
            // and ValidationsOnMultiValue may clear it, and the final result is read from it.
            m_ValidateChild = true;

            //Validations.
            // 1. Valid Device address(For example: MING303, MY01000 are invalid)
            // 2. Valid Device Found/Supported by SPC or PLC or NX(Ex: MX4 is not supported by now.) 
            // 3. If Device is valid, validate TEXT ID
            ValidationsAboutGeneralTab(ref isDeviceValid, ref isOtherControlsValid);

            // OnBtnOkClick runs only when both flags from the general tab checks are still true.
            if (isDeviceValid == true && isOtherControlsValid == true)
            {
                // Code-Map: partObjectPropertiesDialog ..> OnBtnOkClick()
                this.OnBtnOkClick();
                if (m_ValidateChild == true)
                {
                    // The destination emptiness check runs last; its outcome is whatever
                    // m_ValidateChild holds afterwards.
                    VailidateForDeviceEmpty(true);
                    isAllValidationsCompleted = m_ValidateChild;
                }
            }
            #endregion //Validations
            return isAllValidationsCompleted;
        }
        /// <summary>
        /// Process the ok button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void BtnOk_Click(object sender, EventArgs e)
        {

            // When any check fails, nothing is saved and the dialog stays open for correction;
            // when all pass, the clone is saved and the dialog closes.
            try
            {
                bool isAllValidationsCompleted = false;
                isAllValidationsCompleted = this.ValidationsOnOKButton();
                if (isAllValidationsCompleted)
                {
                    // Float text is normalised first, because SaveDataOnGeneralTabPage parses
                    // those boxes further down.
                    SetTextBoxForFloat();
                    // Code-Map : Add the entered devices if already doesn't exist to the symbol table-> AddDevicesToSymbolTable();
                    AddDevicesToSymbolTable();


                    // Code-Map : Call the set imageproperties function in WNVScreenEntity manager , Update the property value for part image ->WNVScreenEntityManager.Default.SetImageProperties(this.initialPartLabelCDC, this.newPartLabelCDC);
                    WNVScreenEntityManager.Default.SetImageProperties(this.initialPartLabelCDC, this.newPartLabelCDC);

                    // Code-Map : Set the the last selected properties-> WNVScreenEntityManager.Default.SetLastSelectedProperties(this.newPartLabelCDC.EntityType, this.newPartLabelCDC);
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(this.newPartLabelCDC.EntityType, this.newPartLabelCDC);

                    // check if the value got modified in the dialog, since its a copy object value changed if user doesnt hit ok then value will also reflect in the original object
                    // done for fixing bug - copy paste message goes if click on cancel after appearance changed
                    if (this.newPartLabelCDC.WinFontOFFCDC.IsModified == true)
                    {
                        this.newPartLabelCDC.WinFontOFFCDC.IsModified = false;
                    }
                    if (this.newPartLabelCDC.WinFontONCDC.IsModified == true)
                    {
                        this.newPartLabelCDC.WinFontONCDC.IsModified = false;
                    }


                    #region to check whether the image got modified or not
                    // fixes - Bug - CON Errors seen on selecting Ok for device without PLC.
                    if (this.newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                    {
                        // UpdatePartList runs only when the part uses the standard image.
                        UpdatePartList();
                    }
                    #endregion

                    // Device addresses and float values are written into the clone before it is
                    // handed to the component.
                    SaveDataOnGeneralTabPage();				
                    
                    // Code-Map: Save the tempPartCDC to the component. -> this.selectedComponent.partDataCDC = this.cdc_LocalCopy;
                    this.selectedComponent.partDataCDC = this.cdc_LocalCopy;

                    // Start and end points are rebuilt from the clone's ptStart and ptEnd, so the
                    // component's geometry follows the CDC.
                    this.selectedComponent.StartPoint = new Point(this.cdc_LocalCopy.ptStart.X, this.cdc_LocalCopy.ptStart.Y);
                    this.selectedComponent.EndPoint = new Point(this.cdc_LocalCopy.ptEnd.X, this.cdc_LocalCopy.ptEnd.Y);

                    // Size is the difference of the corners: start (10,20) and end (110,60) give
                    // width 100 and height 40.
                    this.selectedComponent.Width = (this.cdc_LocalCopy.ptEnd.X - this.cdc_LocalCopy.ptStart.X);
                    this.selectedComponent.Height = (this.cdc_LocalCopy.ptEnd.Y - this.cdc_LocalCopy.ptStart.Y);
                    // Restores the layer order captured in the constructor.
                    this.selectedComponent.LayerOrder = this.layerOrderFrontBack;
                    
                    // Code-Map: Update text Id used in the project collection -> WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(this.newPartLabelCDC, this.initialPartLabelCDC);
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(this.newPartLabelCDC, this.initialPartLabelCDC);
                    //fix for Task 145579 - cursor keys should not appear in the security tab.
                    UpdateSecurityTabDataInComponent(this.selectedComponent.partDataCDC, this.IsShowInputColumn);

                    // Marks the CDC now held by the component, which is the clone, as confirmed
                    // through OK.
                    this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                    // Reset Trigger Conditions Data
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    // Closing ends ShowDialog, and control returns to the constructor.
                    this.partObjectPropertiesDialog.Close();
                }
                // Reached both after a save and after a failed validation; in the latter case the
                // dialog simply stays open.
                return;                                 
            }
            catch (Exception ex)
            { 
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        protected void VailidateForDeviceEmpty(bool isOtherControlsValid)
        {
            // A normal word button validates the destination for emptiness through the base check
            // and its keep-empty flag; the multi-function variant instead requires a device that
            // passes the "WORD_RW" type check, clearing m_ValidateChild otherwise.
            if (this.isCalledFromMultiFunction == false)
            {
                ValidateSelectedDeviceNameForEmpty(generalTabPage.destinationDeviceTxtBx, ref this.isDestinationDeviceNameToBeKeptEmpty);
            }
            else
            {
                if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.destinationDeviceTxtBx, "WORD_RW", null, null, false) == false)
                {
                    m_ValidateChild = false;
                }
            }
        }

        protected void AddDevicesToSymbolTable()
        {
            // Each box's text is offered to CheckAndAddNewSymbolForDisplayDevice whether or not
            // the field is in use for the current action mode.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.generalTabPage.source1TxtBx.Text);

            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Text);

            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.generalTabPage.destinationDeviceTxtBx.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.generalTabPage.destinationDeviceUseRefDevTxtBx.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Text);

            // Trigger condition devices are added only in advanced mode or for the multi-function
            // entity type.
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE || this.cdc_LocalCopy.EntityType == WindOINV3.CDC.eEntityType.WORD_MULTI_FUCTION)
            {
                CheckAndAddTrigerConditionDevices();
                CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
        }

        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            // Only closes: edits stay in the discarded clone, the component keeps its CDC, and
            // IsOkButtonClickedOnDialog stays false as Init left it.
            this.partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// If the CurrentMode is Advancde, 
        /// the button text is "Basic" and
        /// the advancde controls are visible.
        /// The others is opposited.
        /// handles the UI for current mode
        /// </summary>
        protected virtual void SetCurrentModeOnUI()
        {
           // If CurrentMode is neither basic nor advanced, the button text is left as it was and
           // the advanced controls are treated as hidden.
           bool visibleStatus = false;

            //Current Mode
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                // In basic mode the button offers the switch to advanced, and in advanced mode the
                // switch back to basic.
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = this.advancedBtnText;
                visibleStatus = false;
            }
            else if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = this.basicBtnText;
                visibleStatus = true;
            }
            
            // Code-map:
            // sourceDataOrSource2UseRefDevChkBx.Visible = Not (In Basic mode) AND (Action mode !=7.Offset_Compare and can be incremented ) 
            // checkBox : The checkbox should be disabled in the advanced mode when the Action Mode is selected as 7: offset compare and can be incremented.
            // textBox,button
            if (cdc_LocalCopy.ActionMode != eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY 
                && cdc_LocalCopy.ActionMode != eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY)
            {
                // Outside the toggle modes, the source reference device and transfer controls are
                // visible exactly when the mode is advanced.
                OnAdvancedEnableSourceDataOrSource2GrpCntrls(visibleStatus);
            }
            else
            {
               // Toggle modes never show them, and passing false also unchecks and clears them.
               OnAdvancedEnableSourceDataOrSource2GrpCntrls(false);
            }

            // The destination reference device and write count controls are laid out from the same
            // mode.
            EnableDisableDestinationDeviceControls();

            // Code-Map:
            // viewSwitchingMethodGroupPanel.Visible = In Advanced mode
            generalTabPage.viewSwitchingMethodGroupPanel.Visible = visibleStatus;
        }

        /// <summary>
        /// In advanced mode, for some ActionMode.
        /// - SourceData2UseRef, SourceData2Transfer
        /// - In advanced mode, 
        ///   when the ActionMode is selected as 7: offset compare and can be incremente.
        /// </summary>
        /// <param name="visibleStatus"></param>
        protected void OnAdvancedEnableSourceDataOrSource2GrpCntrls(bool visibleStatus)
        {
            // Visibility comes from the argument, but the controls are enabled only for COMPARE;
            // in any other action mode they are unchecked, cleared and reset, and those changes
            // reach the clone through the controls' change handlers.
            this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Visible = visibleStatus;
            this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Visible = visibleStatus;
            // The border class is reset along with the visibility so the box is drawn with the
            // normal text box border.
            this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Border.Class = "TextBoxBorder";
            this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Visible = visibleStatus;
            this.generalTabPage.sourceDataOrSource2TransferLbl.Visible = visibleStatus;
            this.generalTabPage.sourceDataOrSource2TransferIntInpt.Visible = visibleStatus;  
          
            if (this.cdc_LocalCopy.ActionMode == eActionMode.COMPARE)
            {
                this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Enabled = visibleStatus;

                this.generalTabPage.sourceDataOrSource2TransferLbl.Enabled = visibleStatus;
                this.generalTabPage.sourceDataOrSource2TransferIntInpt.Enabled = visibleStatus;
                
                // In COMPARE mode the reference box follows the stored EUseRefDevice flag rather
                // than the checkbox; clearing its text raises TextChanged, which empties
                // SUseRefDevice as well.
                if ((cdc_LocalCopy.EUseRefDevice == eCheckState.E_CHECKED))
                {
                    this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Enabled = true;
                    this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Enabled = true;
                }
                else
                {
                    this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Enabled = false;
                    this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Text = string.Empty;
                    this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Enabled = false;
                }
                this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Border.Class = "TextBoxBorder";
            }
            else
            {                
                this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Enabled = false;                
                // Unchecking raises useRefDevChkBx_CheckedChanged, which sets EUseRefDevice to
                // unchecked and marks the advanced settings as visited.
                this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked = false;
                                
                this.generalTabPage.sourceDataOrSource2TransferLbl.Enabled = false;
                this.generalTabPage.sourceDataOrSource2TransferIntInpt.Enabled = false;
                // Resetting the transfer count to 1 raises its ValueChanged handler, which stores
                // ValueTransfer as 1.
                this.generalTabPage.sourceDataOrSource2TransferIntInpt.Value = 1;
                
                this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Enabled = false;
                this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Text = string.Empty;
                
                this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Enabled = false;
            }
        }

        protected virtual void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            // The base handler runs first, then the visibility of the advanced controls is
            // refreshed from the resulting CurrentMode.
            base.BtnAdvancedBasic_Click();
            this.SetCurrentModeOnUI();
        }
       
        protected void ValidationsAboutGeneralTab(ref bool isDeviceValid, ref bool isOtherControlsValid)
        {
            // The per-field device and value checks run first and may clear either flag.
            ValidationsForGeneralTabPage(ref isDeviceValid,ref isOtherControlsValid);

            // Both the transfer and write inputs are visible and enabled only in advanced COMPARE
            // mode, and that state counts as having visited the advanced settings.
            if (generalTabPage.sourceDataOrSource2TransferIntInpt.Visible == true && generalTabPage.destinationDeviceWriteIntInpt.Visible == true
                && generalTabPage.sourceDataOrSource2TransferIntInpt.Enabled == true && generalTabPage.destinationDeviceWriteIntInpt.Enabled == true)
            {
                this.IsAdvancedPropVisited = true;
            }
            // The basic/advanced checks run only when advanced settings were touched and
            // everything so far is valid.
            if (this.IsAdvancedPropVisited == true && isDeviceValid == true && isOtherControlsValid == true)
            {
              
                    isOtherControlsValid = ValidationsForAdvancedAndBasicMode();                
            
            }


        }
        protected bool ValidationsForAdvancedAndBasicMode()
        {
            bool isValidDevice = true;
                // In basic mode, advanced values left over from an earlier advanced session are
                // reset, after confirmation for a normal word button and silently for
                // multi-function use.
                if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
                {
                    // A normal word button shows an OK/Cancel question; OK resets the advanced
                    // settings to defaults and lets saving continue.
                    if (this.isCalledFromMultiFunction == false)
                    {
                        //this function is to reset the basic mode setting
                        if (MessageBox.Show(this.errMessageAdvancedModeReturnToDefault, this.dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // The controls are reset one by one, and each change handler copies
                            // its reset value into the clone.
                            isValidDevice = true;

                            //sourceUseRefDevice
                            SetCurrentModeOnUI();

                            // Destination controls are refreshed before the checkboxes and write
                            // count are cleared.
                            EnableDisableDestinationDeviceControls();
                            this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked = false;
                            // The view switching device address and the destination reference
                            // device are cleared in the CDC directly.
                            this.cdc_LocalCopy.SReferenceOrTriggerDevice = String.Empty;
                            this.generalTabPage.sourceDataOrSource2TransferIntInpt.Value = 1;
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked = false;
                            this.cdc_LocalCopy.SUseRefDestDevice = String.Empty;
                            this.generalTabPage.destinationDeviceWriteIntInpt.Value = 1;
                            // View mode returns to NORMAL; SetButtonState also clears and disables
                            // the view switching device box.
                            this.cdc_LocalCopy.ViewMode = eViewMode.NORMAL;
                            SetButtonState();
                            this.generalTabPage.viewSwitchingMethodButtonRb.Checked = true;

                            //When trigger condition configured and changing from highest mode level to
                            //the advanced 1 (basic) mode - the trigger condition settings and action setting in the Visible, Linking and Touch Action Property
                            if (WindOINV3.CDC.eEntityType.WORD_MULTI_FUCTION != this.cdc_LocalCopy.EntityType)
                            {
                                // Trigger condition, visible condition and option tab settings are
                                // reset only when the entity is not the multi-function type.
                                ResetTriggerConditionSettings();
                                ResetVisibleTriggerConditionSettings();
                                ResetOptionTabSettings();
                            }

                            // Cleared so a repeated OK in basic mode does not ask again.
                            this.IsAdvancedPropVisited = false;
                        }
                        else
                        {
                            // Cancelling the question returns false, so OK is aborted and the
                            // dialog stays in basic mode with the advanced values kept.
                            isValidDevice = false;
                        }
                    }
                    else
                    {
                        //Task 180898
                        this.cdc_LocalCopy.SReferenceOrTriggerDevice = String.Empty;
                        // Multi-function use resets the CDC fields without a prompt and without
                        // touching the controls.
                        this.cdc_LocalCopy.ValueWriter = 1;
                        this.cdc_LocalCopy.SUseRefDestDevice = String.Empty;
                        this.cdc_LocalCopy.ViewMode = eViewMode.NORMAL;
                        this.IsAdvancedPropVisited = false;
                    }
                }
                else if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                {
                    // Advanced mode only checks the transfer and write counts; the result comes
                    // from m_ValidateChild.
                    ValidationsOnMultiValue();
                    isValidDevice = m_ValidateChild;
                }
            return isValidDevice;

        }
        protected void ValidationsOnMultiValue()
        {
            // Checked only while both inputs are enabled, which in this handler's layout happens
            // in advanced COMPARE mode.
            if (generalTabPage.sourceDataOrSource2TransferIntInpt.Enabled == true && generalTabPage.destinationDeviceWriteIntInpt.Enabled == true)
            {
                int sourceData2Transfer = generalTabPage.sourceDataOrSource2TransferIntInpt.Value;
                int destinationDeviceWrite = generalTabPage.destinationDeviceWriteIntInpt.Value;
                // The product must lie in 1..64: transfer 8 with write 8 gives 64 and passes,
                // transfer 9 with write 8 gives 72 and fails.
                int sourceData2TransferInt32 = sourceData2Transfer * destinationDeviceWrite;

                if (sourceData2TransferInt32 > 64 || sourceData2TransferInt32 < 1)
                {
                    // After the error box the write count input gets the focus.
                    if (MessageBox.Show(this.errMessageTransferWriteValue, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                    {
                        generalTabPage.destinationDeviceWriteIntInpt.Focus();
                    }
                    // Clearing m_ValidateChild makes ValidationsOnOKButton return false, so
                    // nothing is saved.
                    m_ValidateChild = false;
                }                
            }
        }

        protected void SaveDataOnGeneralTabPage()
        {
            // All six device addresses are stored in the CDC first, converted through
            // GetDeviceAddressForCDCValues.
            SetDeviceAddressValuesFromTextBoxToCDC();

            bool parseStatus = false;
            double valueTemp = 0;
            // For a float type the value text goes through ExponentialToDouble, which reports a
            // failed parse through parseStatus; unparsable text stores 0.
            if (this.cdc_LocalCopy.DataType == eDataType.DT_F)
            {
                parseStatus = true;
                valueTemp = ExponentialToDouble(this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text, ref parseStatus);
                if (parseStatus == true)
                {
                    bool status = IsValidDataAccToFloat32Range(valueTemp);
                    this.cdc_LocalCopy.Value = valueTemp;
                }
                else
                {
                    this.cdc_LocalCopy.Value = 0;
                }           
            }

            // In float toggle modes this runs after the block above, so Value ends up holding the
            // ON data and ValueOffData the OFF data; either one falls back to 0 when its text
            // cannot be parsed.
            if (IsValidationRequiredForsourceDataOrSource2OnOffDataTxtBx())
            {
                parseStatus = true;
                valueTemp = ExponentialToDouble(this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text, ref parseStatus);
                if (parseStatus == true)
                {
                    bool status = IsValidDataAccToFloat32Range(valueTemp);
                    this.cdc_LocalCopy.Value = valueTemp;
                }
                else
                {
                    this.cdc_LocalCopy.Value = 0;
                }       
                parseStatus = true;
                valueTemp = ExponentialToDouble(this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text, ref parseStatus);
                if (parseStatus == true)
                {
                    bool status = IsValidDataAccToFloat32Range(valueTemp);                    
                    this.cdc_LocalCopy.ValueOffData = valueTemp;
                }
                else
                {
                    this.cdc_LocalCopy.ValueOffData = 0;
                }       
            }
                        
            // Basic mode forces transfer and write counts to 1 and the view mode to NORMAL before
            // the clone is handed over.
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.cdc_LocalCopy.ValueTransfer = 1;
                this.cdc_LocalCopy.ValueWriter = 1;
                this.cdc_LocalCopy.ViewMode = eViewMode.NORMAL;
                //This operation can be done as we can switch from Normal mode to Advanced mode .
                //At that point of time we start with NORMAL,So this statement will never be hit in that scenario.
                //Only in the scenario of creation of Word button Switch ON->Advanced Mode->Dev defined Image->Switch ON->Change to basic mode
                //At that point of time this condition wil be hit .
                this.cdc_LocalCopy.ImageType = this.cdc_LocalCopy.ImageType == eImageType.OTHER_DEVICE_DEFINED ? eImageType.OTHER_DEVICE_DEFINED : eImageType.E_STANDARD_IMAGE;
            }
        }

        /// <summary>
        /// Action mode controls is enabled only in some mode
        /// this function is to judge the mode
        /// </summary>
        /// <returns></returns>
        protected bool IsValidationRequiredForSource1TxtBx()
        {
            // Relies on enum order: E_ADD through E_AND (6 to 13 in the numbers noted in
            // SetActionModeOnUI) are the eight arithmetic and logic modes that use Source 1.
            bool isValidate = false;
            eActionMode actionMode = this.cdc_LocalCopy.ActionMode;
            if (eActionMode.E_ADD <= actionMode && actionMode <= eActionMode.E_AND)
            {
                isValidate = true;
            }
            return isValidate;
        }
        /// <summary>
        /// This fuction is valid only for value set in SourceDataOrSource2 i.e ActionMode more than 6
        /// </summary>
        /// <param name="isDeviceValid"></param>
        protected void ValidateSource1TxtBx(ref bool isDeviceValid)
        {
            //First validate for valid device.
            if (isDeviceValid == true && !string.IsNullOrEmpty(generalTabPage.source1TxtBx.Text))//if other than empty device .
            {
                // A non-empty Source 1 must pass the "WORD_R_RW" device type check; an empty box
                // skips it and goes straight to the emptiness check.
                if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.source1TxtBx, "WORD_R_RW", null, null, false) == false)
                {
                    isDeviceValid = false;
                }
            }
            //validate other thanDestinationDevice for Empty
            if (isDeviceValid == true)
            {                
                // The base check may set the keep-empty flag by ref; if it reports an empty device
                // and the flag is still false, Source 1 is invalid.
                if (ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.source1TxtBx, ref this.isSource1DeviceNameToBeKeptEmpty) == false)
                {
                    //device name is other than empty. hence proceed with complete validation
                }
                else
                {
                    //even after the existence validation of TCE, this could return false
                    if (this.isSource1DeviceNameToBeKeptEmpty == false)
                    {
                        //device name is mentioned as empty (0 or DM0) hence complete process should be terminated if partname is not mentioned.
                        isDeviceValid = false;
                    }
                }
            }

        }

        #region SourceDataOrSource2DevTxtBx
        /// <summary>
        /// data source in dest wont have source2 component so false
        /// in action mode byte transfer SourceData is disabled so false
        /// </summary>
        /// <returns></returns>
        protected bool IsValidationRequiredForSourceDataOrSource2DeviceTxtBx()
        {
            // COMPARE through E_AND covers COMPARE and the eight arithmetic and logic modes, and
            // the check applies only when the source is a device.
            bool isValidate = false;
            eActionMode actionMode = this.cdc_LocalCopy.ActionMode;
            if (eActionMode.COMPARE <= actionMode && actionMode <= eActionMode.E_AND
                && this.cdc_LocalCopy.SourceData == eSourceData.DEVICE)
            {
                isValidate = true;
            }
            return isValidate;
        }
        /// <summary>
        /// This fuction is valid only for value  from SourceData2 i.e when source data is (ActionMode >4) and ( SourceData==2)
        /// </summary>
        /// <param name="isDeviceValid"></param>
        protected void ValidateSourceDataOrSource2DeviceTxtBx(ref bool isDeviceValid)
        {
            // Same type check for the source device when it has text.
            if (isDeviceValid == true && !string.IsNullOrEmpty(this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Text))
            {
                if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.sourceDataOrSource2DeviceTxtBx, "WORD_R_RW", null, null, false) == false)
                {
                    isDeviceValid = false;
                }
            }
            //validate other thanDestinationDevice for Empty
            if (isDeviceValid == true)
            {
                // Multi-function use repeats the type check on the box's text, whatever it holds,
                // in place of the emptiness check.
                if (isCalledFromMultiFunction == false)
                {
                    if (ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.sourceDataOrSource2DeviceTxtBx, ref this.isSourceDataOrSource2DeviceNameToBeKeptEmpty) == false)
                    {
                        //device name is other than empty. hence proceed with complete validation
                    }
                    else
                    {
                        //even after the existence validation of TCE, this could return false
                        if (this.isSourceDataOrSource2DeviceNameToBeKeptEmpty == false)
                        {
                            //device name is mentioned as empty (0 or DM0) hence complete process should be terminated if partname is not mentioned.
                            isDeviceValid = false;
                        }
                    }
                }
                else
                {
                    if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.sourceDataOrSource2DeviceTxtBx, "WORD_R_RW", null, null, false) == false)
                    {
                        isDeviceValid = false;
                    }
                }

            }
        }
        #endregion //SourceDataOrSource2DevTxtBx
        #region SourceDataOrSource2ValueIntInpt
         /// <summary>
        /// data source in dest wont have source2 component so false
        /// in action mode byte transfer SourceData is disabled so false
        /// </summary>
        /// <returns></returns>
        protected bool IsValidationRequiredForSorceDataOrSourceValueTxtBx()
        {
            // The single float value box is checked only for E_SET or E_ADD through E_MOD, with a
            // value source and the float type; OR, AND and XOR never qualify because their data
            // type list has no float entry.
            bool isValidate = false;
            eActionMode actionMode = this.cdc_LocalCopy.ActionMode;

            if ((actionMode == eActionMode.E_SET || (eActionMode.E_ADD <= actionMode && actionMode <= eActionMode.E_MOD)) &&
                this.cdc_LocalCopy.SourceData == eSourceData.VALUE &&
                this.cdc_LocalCopy.DataType == eDataType.DT_F)
            {
                isValidate = true;
               
            }
            return isValidate;
        }
        /// <summary>
        /// data source in dest wont have source2 component so false
        /// in action mode byte transfer SourceData is disabled so false
        /// </summary>
        /// <returns></returns>
        protected bool IsValidationRequiredForsourceDataOrSource2OnOffDataTxtBx()
        {
            // The ON/OFF float boxes are checked only in the two toggle modes with a value source
            // and the float type.
            bool isValidate = false;
            eActionMode actionMode = this.cdc_LocalCopy.ActionMode;
            
            if ((actionMode == eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY || actionMode == eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY) &&
                this.cdc_LocalCopy.SourceData == eSourceData.VALUE &&
                this.cdc_LocalCopy.DataType == eDataType.DT_F)
            {
                isValidate = true;
            }
            return isValidate;
        }
        #endregion //SourceDataOrSource2ValueIntInpt.
        #region SourceDataOrSource2UseRefDevtxtBx

        /// <summary>
        /// The source reference device is checked only in advanced COMPARE mode with its checkbox
        /// flag set in the CDC.
        /// </summary>
        protected bool IsValidationRequiredForSourceDataOrSource2UseRefDevtxtBx()
        {
            bool isValidate = false;
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE
                && this.cdc_LocalCopy.ActionMode == eActionMode.COMPARE
                && this.cdc_LocalCopy.EUseRefDevice == eCheckState.E_CHECKED)
            {
                isValidate = true;
            }
            return isValidate;
        }

        /// <summary>
        /// Validates the reference device of the source data.
        /// </summary>
        /// <param name="isDeviceValid"></param>
        protected void ValidateSourceDataOrSource2UseRefDevtxtBx(ref bool isDeviceValid)
        {
            // A non-empty reference device must pass the "WORD_R_RW" check before the emptiness
            // check runs.
            if (isDeviceValid == true && !string.IsNullOrEmpty(this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Text))
            {
                if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx, "WORD_R_RW", null, null, false) == false)
                {
                    isDeviceValid = false;
                }
            }
            //validate other thanDestinationDevice for Empty
            if (isDeviceValid == true)
            {
                //validate device for empty and device existance in tag database
                if (ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.sourceDataOrSource2UseRefDevtxtBx, ref this.isSourceDataOrSource2UseRefDeviceNameToBeKeptEmpty) == false)
                {
                    //device name is other than empty. hence proceed with complete validation
                }
                else
                {
                    //even after the existence validation of TCE, this could return false
                    if (this.isSourceDataOrSource2UseRefDeviceNameToBeKeptEmpty == false)
                    {
                        //device name is mentioned as empty (0 or DM0) hence complete process should be terminated if partname is not mentioned.
                        isDeviceValid = false;
                    }
                }
            }

        }
        #endregion //SourceDataOrSource2UseRefDevtxtBx
        /// <summary>
        /// True only in advanced COMPARE mode, the one state where the transfer count input is
        /// enabled.
        /// </summary>
        protected bool IsValidationRequiredForSourceDataOrSource2TransferIntInpt()
        {
            bool isValidate = false;
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE && this.cdc_LocalCopy.ActionMode == eActionMode.COMPARE)
            {
                isValidate = true;
            }
            return isValidate;
        }
        #region DestinationTxtDevBx
        /// <summary>
        /// Only a non-empty destination is type-checked here, and against "WORD_RW"; its emptiness
        /// is checked later by VailidateForDeviceEmpty, and an earlier failure skips the check
        /// entirely.
        /// </summary>
        private void ValidateDestinationDeviceTxtBx(ref bool isDeviceValid, bool isOtherControlsValid)
        {
            if (isDeviceValid == true && isOtherControlsValid == true && !string.IsNullOrEmpty(this.generalTabPage.destinationDeviceTxtBx.Text))
            {
                if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.destinationDeviceTxtBx, "WORD_RW", null, null, false) == false)
                {
                    isDeviceValid = false;
                }
            }
        }
        #endregion //DestinationTxtDevBx
        #region DestinationUseRefDevTxtBx
        /// <summary>
        /// The destination reference device is checked only in advanced COMPARE mode with
        /// EUseRefDestDevice set.
        /// </summary>
        protected bool IsValidationRequiredForDestinationDeviceUseRefDevTxtBx()
        {
            bool isValidate = false;
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE
                && this.cdc_LocalCopy.ActionMode == eActionMode.COMPARE
                && this.cdc_LocalCopy.EUseRefDestDevice == eCheckState.E_CHECKED)
            {
                isValidate = true;
            }
            return isValidate;
        }
        /// <summary>
        /// A non-empty destination reference device is type-checked as "WORD_R_RW", then checked
        /// for emptiness with its keep-empty flag.
        /// </summary>
        protected void ValidateDestinationDeviceUseRefDevTxtBx(ref bool isDeviceValid, bool isOtherControlsValid)
        {
            if (isDeviceValid == true && isOtherControlsValid == true && !string.IsNullOrEmpty(this.generalTabPage.destinationDeviceUseRefDevTxtBx.Text))
            {
                if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.destinationDeviceUseRefDevTxtBx, "WORD_R_RW", null, null, false) == false)
                {
                    isDeviceValid = false;
                }
            }
            //validate other thanDestinationDevice for Empty
            if (isDeviceValid == true && isOtherControlsValid == true)
            {
                if (ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.destinationDeviceUseRefDevTxtBx, ref this.isDestinationDeviceUseRefDeviceNameToBeKeptEmpty) == false)
                {
                    //device name is other than empty. hence proceed with complete validation
                }
                else
                {
                    //even after the existence validation of TCE, this could return false
                    if (this.isDestinationDeviceUseRefDeviceNameToBeKeptEmpty == false)
                    {
                        //device name is mentioned as empty (0 or DM0) hence complete process should be terminated if partname is not mentioned.
                        isDeviceValid = false;
                    }
                }
            }
        }
        #endregion //DestinationUseRefDevTxtBx
        #region DestinationWriteIntInpt

        /// <summary>
        /// Matches the modes in which EnableDisableDestinationDeviceControls enables the write
        /// count input in advanced mode: E_SET, both toggles and COMPARE.
        /// </summary>
        protected bool IsValidationRequiredForDestinationDeviceWriteIntInpt()
        {
            bool isValidate = false;

            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                switch (this.cdc_LocalCopy.ActionMode)
                {
                    
                    case eActionMode.E_SET:
                    case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                    case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                    case eActionMode.COMPARE:
                        isValidate = true;
                        break;
                }
            }
            return isValidate;
        }
        #endregion //DestinationWriteIntInpt
        #region ViewSwingingMethodDeviceTxtBx
        /// <summary>
        /// The view switching device is checked only in advanced mode with the device view mode
        /// selected.
        /// </summary>
        protected bool IsValidationRequiredForViewSwitchingMethodDeviceTxtBx()
        {
            bool isValidate = false;
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE
                && this.cdc_LocalCopy.ViewMode == eViewMode.E_DEVICE)
            {
                isValidate = true;
            }
            return isValidate;
        }
        protected void ValidateViewSwitchingMethodDeviceTxtBx(ref bool isDeviceValid, bool isOtherControlsValid)
        {
            
            // The view switching device is a bit device, so it is checked as "BIT_R_RW" instead of
            // a word type.
            if (isDeviceValid == true && isOtherControlsValid == true && !string.IsNullOrEmpty(this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Text))
            {
                if (this.ValidateSelectedDeviceNameForInvalidCase(this.generalTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW", null, null, false) == false)
                {
                    // On failure the typed text is stored in the CDC so the entry is kept for the
                    // next attempt.
                    this.cdc_LocalCopy.SReferenceOrTriggerDevice = this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Text;
                    isDeviceValid = false;
                }
            }
            //validate other thanDestinationDevice for Empty
            if (isDeviceValid == true && isOtherControlsValid == true)
            {
                // Entered when the emptiness check reports or the keep-empty flag is set; the text
                // is stored in the CDC and the field fails only while the flag is still false.
                if (ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.viewSwitchingMethodDeviceTxtBx, ref this.isViewSwitchingMethodDeviceNameToBeKeptEmpty) || this.isViewSwitchingMethodDeviceNameToBeKeptEmpty)
                {
                    //whenever user typed any wrong device for viewswitching method, 
                    //@+ path will not be typed by the user. Hence after validation fails
                    //we should type the @+path again, whenever user persist the setting back
                    this.cdc_LocalCopy.SReferenceOrTriggerDevice = this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Text;
                    //even after the existence validation of TCE, this could return false
                    if (this.isViewSwitchingMethodDeviceNameToBeKeptEmpty == false)
                    {
                        //device name is mentioned as empty (0 or DM0) hence complete process should be terminated if partname is not mentioned.
                        isDeviceValid = false;
                    }
                }
            }
        }
        #endregion //ViewSwingingMethodTxtBx
        
        /// <summary>
        /// Do all validations
        /// </summary>
        /// <param name="isDeviceValid"></param>
        /// <param name="isOtherControlsValid"></param>
        protected void ValidationsForGeneralTabPage(ref bool isDeviceValid, ref bool isOtherControlsValid)
        {
            #region Source1TxtBx
            //able to validate the number of other controls here
            if (IsValidationRequiredForSource1TxtBx())
            {
                // Each check in this chain runs only while earlier ones passed, and a device
                // failure also clears isOtherControlsValid so later checks are skipped.
                ValidateSource1TxtBx(ref isDeviceValid);
                if (isDeviceValid == false)
                {
                    isOtherControlsValid = isDeviceValid;
                }
            }
            #endregion //Source1TxtBx
            #region SourceDataOrSource2DevTxtBx
            // The non-short-circuit & evaluates both operands, which changes nothing here since
            // both sides only read state.
            if (IsValidationRequiredForSourceDataOrSource2DeviceTxtBx() & isOtherControlsValid == true)
            {
                ValidateSourceDataOrSource2DeviceTxtBx(ref isDeviceValid);
                if (isDeviceValid == false)
                {
                    isOtherControlsValid = isDeviceValid;
                }
            }
            #endregion //SourceDataOrSource2DevTxtBx
            #region SourceDataOrSource2UseRefDevtxtBx

            if (IsValidationRequiredForSourceDataOrSource2UseRefDevtxtBx() & isOtherControlsValid == true)
            {
                ValidateSourceDataOrSource2UseRefDevtxtBx(ref isDeviceValid);
                if (isDeviceValid == false)
                {
                    isOtherControlsValid = isDeviceValid;
                }
            }
            #endregion //SourceDataOrSource2UseRefDevtxtBx
            #region SourceDataOrSource2ValueTxtBx
                // The single float value is range-checked through the base
                // ValidateTxtBxValueForFloat32Range; on failure an error box is shown and the box
                // gets the focus.
                if (this.IsValidationRequiredForSorceDataOrSourceValueTxtBx() && isOtherControlsValid)
                {
                    isOtherControlsValid = this.ValidateTxtBxValueForFloat32Range(this.generalTabPage.sourceDataOrSource2ValueTxtBx, isDeviceValid, isOtherControlsValid);
                    if (isOtherControlsValid == false)
                    {
                        if (MessageBox.Show(this.errMessageFloat32Range, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK )
                        {
                            this.generalTabPage.sourceDataOrSource2ValueTxtBx.Focus();
                        }                        
                    }
                }
            #endregion //SourceDataOrSource2ValueTxtBx
            #region SourceDataOrSource2OnOffDataTxtBx
                // ON data is checked before OFF data, and OFF only while ON passed, so at most one
                // error box appears.
                if (this.IsValidationRequiredForsourceDataOrSource2OnOffDataTxtBx() && isOtherControlsValid)
                {
                    if (isOtherControlsValid)
                    {
                        isOtherControlsValid = this.ValidateTxtBxValueForFloat32Range(this.generalTabPage.sourceDataOrSource2OnDataTxtBx, isDeviceValid, isOtherControlsValid);
                        if (isOtherControlsValid == false)
                        {
                            if (MessageBox.Show(this.errMessageFloat32Range, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK )
                            {
                                this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Focus();
                            }  
                        }
                    }
                    if (isOtherControlsValid)
                    {
                        isOtherControlsValid = this.ValidateTxtBxValueForFloat32Range(this.generalTabPage.sourceDataOrSource2OffDataTxtBx, isDeviceValid, isOtherControlsValid);
                        if (isOtherControlsValid == false)
                        {
                            if (MessageBox.Show(this.errMessageFloat32Range, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK )
                            {
                                this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Focus();
                            }  
                        }
                    }
                }
                
            #endregion //SourceDataOrSource2OnOffDataTxtBx

            // Always called, but it checks the destination only when both flags are still true.
            ValidateDestinationDeviceTxtBx(ref isDeviceValid,isOtherControlsValid);
            //if any device is invalid, no more validations further
            if (isDeviceValid == false)
            {
                isOtherControlsValid = isDeviceValid;
            }

            #region DestinationUseRefDevTxtBx
            // The destination reference device comes next, only while everything earlier passed.
            if (IsValidationRequiredForDestinationDeviceUseRefDevTxtBx() && isOtherControlsValid == true)
            {
                ValidateDestinationDeviceUseRefDevTxtBx(ref isDeviceValid, isOtherControlsValid);
                //if any device is invalid, no more validations further
                if (isDeviceValid == false)
                {
                    isOtherControlsValid = isDeviceValid;
                }
            }
            #endregion //DestinationUseRefDevTxtBx

            #region ViewSwingingMethodTxtBx
            // The view switching device is checked last among the devices.
            if (this.IsValidationRequiredForViewSwitchingMethodDeviceTxtBx() && isOtherControlsValid == true)
            {
                ValidateViewSwitchingMethodDeviceTxtBx(ref isDeviceValid, isOtherControlsValid);
                //if any device is invalid, no more validations further
                if (isDeviceValid == false)
                {
                    isOtherControlsValid = isDeviceValid;
                }
            }

            #endregion //ViewSwingingMethodTxtBx

            #region SourceDataOrSource2TransferIntInpt 
            // The transfer × write product from the CDC is checked whenever everything before
            // passed, in basic as well as advanced mode.
            if ( isOtherControlsValid == true)
            {
                ValidateTransferAndWriteValues(ref isDeviceValid, isOtherControlsValid);
                //if any device is invalid, no more validations further
                if (isDeviceValid == false)
                {
                    isOtherControlsValid = isDeviceValid;
                }
            }

            #endregion //SourceDataOrSource2TransferIntInpt
        }

        protected bool ValidateTransferAndWriteValues(ref bool isDeviceValid, bool isOtherControlsValid)
        {
            // Uses the CDC values, not the inputs: ValueTransfer 0 gives product 0 and fails, 4 ×
            // 16 gives 64 and passes, 5 × 13 gives 65 and fails.
            int temp = this.cdc_LocalCopy.ValueTransfer *
                        this.cdc_LocalCopy.ValueWriter;
            // Overwrites the incoming value, so the result depends only on this product.
            isDeviceValid = true;
            if (temp == 0 || temp > 64)
            {
                // Before the error box the general tab is selected and the write count input is
                // focused, so the user lands on the field to change.
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                this.generalTabPage.destinationDeviceWriteIntInpt.Focus();
                // The field is marked invalid once the error box is dismissed with OK.
                if (MessageBox.Show(this.errorTransferOrWriteGreaterThen64, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    isDeviceValid = false;
                }
            }
            return isDeviceValid;
        }

        /// <summary>
        /// Enables the OFF/ON text buttons from the image type, the text browser flag, the
        /// set-by-state flag and whether a part name is typed.
        /// </summary>
        protected void EnabledDisableOnOffTextBtn()
        {

            // With no image both buttons are disabled, whatever the other flags say.
            if (eImageType.E_NO_IMAGE == this.cdc_LocalCopy.ImageType)
            {
                this.generalTabPage.offTextBtn.Enabled = false;
                this.generalTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                switch (this.cdc_LocalCopy.UseTextBrowser)
                {
                    case eCheckState.E_UNCHECKED:
                        // ON text needs set-by-state checked and a part name; with set-by-state
                        // unchecked ON is disabled.
                        switch (this.cdc_LocalCopy.SetByState)
                        {
                            case eCheckState.E_UNCHECKED:
                                this.generalTabPage.onTextBtn.Enabled = false;
                                break;
                            case eCheckState.E_CHECKED:
                                if (String.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                                {
                                    this.generalTabPage.onTextBtn.Enabled = false;
                                }
                                else
                                {
                                    this.generalTabPage.onTextBtn.Enabled = true;
                                }
                                break;
                        }

                        // OFF text is enabled exactly when a part name is typed.
                        if (String.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                        {
                            this.generalTabPage.offTextBtn.Enabled = false;
                        }
                        else
                        {
                            //WNV3.0 - The [OFF Text] button is not available for a value displayed at start-up.
                            this.generalTabPage.offTextBtn.Enabled = true;
                        }                        
                        break;
                    case eCheckState.E_CHECKED:
                        // With the text browser flag checked, both buttons are disabled.
                        this.generalTabPage.offTextBtn.Enabled = false;
                        this.generalTabPage.onTextBtn.Enabled = false;
                        break;
                }
            }
        }

        protected void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            // The typed name is stored through the base SavePartName before the buttons are
            // updated.
            SavePartName(this.generalTabPage.partNameTxtBx);

            // No image or an empty name disables both buttons; otherwise
            // EnabledDisableOnOffTextBtn decides.
            if (this.cdc_LocalCopy.ImageType == eImageType.E_NO_IMAGE)
            {
                this.generalTabPage.offTextBtn.Enabled = false;
                this.generalTabPage.onTextBtn.Enabled = false;
            }
            // Code-Map: Mop > Switch/Lamp > Part Object Properties( Common ) > PartObjectPropertiesDialog.PartNameTxtBx_TextChanged Event > If partname is null both offtextbtn and onTextBtn will be disabled else EnabledDisableOnOffTextBtn() will be called.
            else if (String.IsNullOrEmpty(this.generalTabPage.partNameTxtBx.Text))
            {
                this.generalTabPage.offTextBtn.Enabled = false;
                this.generalTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                EnabledDisableOnOffTextBtn();
            }
        }

        protected void OffTextBtn_Click(object sender, EventArgs e)
        {
            // Copies the part name into OFFLabel; an existing label is overwritten only after the
            // user confirms with OK.
            string dialogMsg = null;
            if (String.IsNullOrEmpty(this.cdc_LocalCopy.OFFLabel))
            {
                this.cdc_LocalCopy.OFFLabel = this.cdc_LocalCopy.PartName;
            }
            else
            {
                dialogMsg = messageStringOFF_ON_TextValidation;
                if (MessageBox.Show(dialogMsg, this.dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.cdc_LocalCopy.OFFLabel = this.cdc_LocalCopy.PartName;
                }
            }
        }

        protected void OnTextBtn_Click(object sender, EventArgs e)
        {
            // Same as the OFF text button, for ONLabel.
            string dialogMsg = null;
            if (String.IsNullOrEmpty(this.cdc_LocalCopy.ONLabel))
            {
                this.cdc_LocalCopy.ONLabel =
                    this.cdc_LocalCopy.PartName;
            }
            else
            {
                dialogMsg = messageStringOFF_ON_TextValidation;
                if (MessageBox.Show(dialogMsg, this.dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.cdc_LocalCopy.ONLabel =
                        this.cdc_LocalCopy.PartName;
                }
            }
        }
        /// <summary>
        /// The order of these 12 items defines the indexes that SetActionModeOnUI and
        /// SetActionModeInCDC translate, so adding or reordering items means changing both
        /// switches.
        /// </summary>
        protected virtual void PopulateActionModeCmbBx()
        {
            this.generalTabPage.actionModeCmbBx.SelectedText = string.Empty;
            this.generalTabPage.actionModeCmbBx.Items.Add(this.wordButtonGeneralTabActionModeSet);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeMove);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeMomentary);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeAlternate);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeAdd);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeSub);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeMulti);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeDiv);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeMod);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeOr);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeAnd);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeXor);
           

        }
        /// <summary>
        /// Same 12 positions as PopulateActionModeCmbBx; only entry 2 uses a multi-function
        /// resource string.
        /// </summary>
        protected virtual void PopulateActionModeCmbBxForMultiFuction()
        {
            this.generalTabPage.actionModeCmbBx.SelectedText = string.Empty;
            this.generalTabPage.actionModeCmbBx.Items.Add(this.wordButtonGeneralTabActionModeSet);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeMove);
            this.generalTabPage.actionModeCmbBx.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_WORDWRITE_ACTIONMODE_SETON-OFFDATA_50"));
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeAlternate);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeAdd);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeSub);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeMulti);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeDiv);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeMod);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeOr);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeAnd);
            this.generalTabPage.actionModeCmbBx.Items.Add(this.actionModeXor);
        }
        protected virtual void SetActionModeOnUI()
        {
            // Maps the stored mode to a list index; a mode with no case selects index 0.
            switch (this.cdc_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET://0
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;
                case eActionMode.COMPARE://5
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 1;
                    break;
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY://2
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 2;
                    break;
                case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY://3
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 3;
                    break;
                case eActionMode.E_ADD://6
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 4;
                    break;
                case eActionMode.E_SUB://7
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 5;
                    break;
                case eActionMode.E_MULTI://8
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 6;
                    break;
                case eActionMode.E_DIV://9
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 7;
                    break;
                case eActionMode.E_MOD://10
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 8;
                    break;
                case eActionMode.E_XOR://12
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 9;
                    break;
                case eActionMode.E_OR://11
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 10;
                    break;
                case eActionMode.E_AND://13
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 11;
                    break;
                default:
                    this.generalTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;
            }
        }
        /// <summary>
        /// Exact inverse of SetActionModeOnUI (0↔E_SET, 1↔COMPARE, 2↔TOGGLE_OFF_OR_ON_MOMENTARY,
        /// 3↔TOGGLE_OFF_AND_ON_MOMENTARY, 4–8↔E_ADD–E_MOD, 9↔E_XOR, 10↔E_OR, 11↔E_AND), so a round
        /// trip returns the same mode; a SelectedIndex of -1 falls back to E_SET.
        /// </summary>
        protected virtual void SetActionModeInCDC()
        {
            /*
                //For WD and WDB
                0 = Setting
                1 = Move
                2 = Momentary
                3 = Alternate
                4 = Add
                5 = Subtract
                6 = Multiply
                7 = Divide
                8 = Surplus
                9 = OR
                10 = AND
                11 = XOR
             */
            switch (this.generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0://Setting
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_SET;
                    break;
                case 1://Move
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.COMPARE;
                    break;
                case 2://Momentary
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY;
                    break;
                case 3://Alternate
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY;
                    break;
                case 4://Add
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_ADD;
                    break;
                case 5://Subtract
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_SUB;
                    break;
                case 6://Multiply
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_MULTI;
                    break;
                case 7://Divide
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_DIV;
                    break;
                case 8://Surplus
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_MOD;
                    break;
                case 9://OR
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_XOR;
                    break;
                case 10://AND
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_OR;
                    break;
                case 11://XOR
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_AND;
                    break;
                default:
                    this.cdc_LocalCopy.ActionMode = CDC.eActionMode.E_SET;
                    break;                
            }
        }

        protected virtual void ActionModeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The mode is stored first so every call below works from the new mode.
                this.SetActionModeInCDC();
                this.EnableDisableSource1Controls();
                SetSourceDataOrSource2GroupBoxText();
                // Resetting hex, value and source device raises their change handlers, which clear
                // Hexadecimal, Value and the typed device in the clone.
                generalTabPage.sourceDataOrSource2HexChkBx.Checked = false;
                generalTabPage.sourceDataOrSource2ValueIntInpt.Value = decimal.Zero;
                generalTabPage.sourceDataOrSource2DeviceTxtBx.Text = string.Empty;
                eActionMode actionMode = this.cdc_LocalCopy.ActionMode;
                // The arithmetic and logic modes default to a value source, which
                // EnableDisableValueAndDeviceRdBtns then shows by checking the value radio.
                if (eActionMode.E_ADD <= actionMode && actionMode <= eActionMode.E_AND)
                {
                    this.cdc_LocalCopy.SourceData = eSourceData.VALUE;
                }
                EnableDisableValueAndDeviceRdBtns();

                // COMPARE starts with both reference devices unchecked and a transfer count of 1.
                if (this.cdc_LocalCopy.ActionMode == eActionMode.COMPARE)
                {
                    this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked = false;
                    this.generalTabPage.sourceDataOrSource2TransferIntInpt.Value = 1;
                    this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked = false;
                }
                // The write count goes back to 1 for E_SET, the toggles and COMPARE.
                this.ResetWriteOnActionModeChange();

                // DataType is set to NONE before the list is rebuilt, so SetDataTypeOnUI selects
                // index 0; that selection raises the data type handler, which reads NONE back.
                this.cdc_LocalCopy.DataType = eDataType.NONE;
                PopulateDataTypeCmbBx();
                SetDataTypeOnUI();
                // Value is zeroed after the handlers raised above have run.
                this.cdc_LocalCopy.Value = 0d;
                this.SetVisibleForDataOrSource2ValueIntInpt();
            }
            catch (Exception ex)
            { 
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        protected void SetVisibleForDataOrSource2ValueIntInpt()
        {
            // The value input follows the value radio for the value-based modes and is hidden for
            // the toggles and COMPARE; other modes leave it unchanged.
            switch (this.cdc_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET:
                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                case eActionMode.E_MOD:
                case eActionMode.E_OR:
                case eActionMode.E_XOR:
                case eActionMode.E_AND:
                    this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = this.generalTabPage.sourceDataOrSource2ValueRb.Checked;
                    break;
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                case eActionMode.COMPARE:
                    this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = false;
                    break;
            }
        }

        protected void PopulateDataTypeCmbBx()
        {
            // The item count marks which list is loaded: 7 for the full list, 2 for the OR/AND/XOR
            // list. Modes with no case leave the list untouched.
            switch (this.cdc_LocalCopy.ActionMode)
            {
                default:
                    break;
                case eActionMode.E_SET:
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                case eActionMode.COMPARE:
                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                case eActionMode.E_MOD:
                    // An empty or two-item list is cleared and refilled with the full list through
                    // the base overload; a seven-item list is kept.
                    if (this.generalTabPage.dataTypeCmbBx.Items.Count < 7)
                    {
                        this.generalTabPage.dataTypeCmbBx.Items.Clear();

                    }
                    if (this.generalTabPage.dataTypeCmbBx.Items.Count == 0)
                    {
                        this.PopulateDataTypeCmbBx(ref this.generalTabPage.dataTypeCmbBx);
                    }
                    break;
                case eActionMode.E_OR:
                case eActionMode.E_AND:
                case eActionMode.E_XOR:
                    // The full seven-item list is cleared for the logic modes and replaced by two
                    // entries.
                    if (this.generalTabPage.dataTypeCmbBx.Items.Count == 7)
                    {
                        this.generalTabPage.dataTypeCmbBx.Items.Clear();
                    }
                    if (this.generalTabPage.dataTypeCmbBx.Items.Count == 0)
                    {
                        // In this two-item list SetDataTypeInCDC maps index 0 to NONE and index 1
                        // to INT32.
                        this.generalTabPage.dataTypeCmbBx.Items.Add("UBIN16(W)");
                        this.generalTabPage.dataTypeCmbBx.Items.Add("UBIN32(D)");
                    }
                    break;
            }

        }

        protected void SetDataTypeOnUI()
        {
            // COMPARE has no data type: label and list are disabled and DataType is forced to
            // NONE.
            if (this.cdc_LocalCopy.ActionMode == eActionMode.COMPARE)
            {
                this.generalTabPage.dataTypeLbl.Enabled = false;
                this.generalTabPage.dataTypeCmbBx.Enabled = false;
                this.cdc_LocalCopy.DataType = eDataType.NONE;
            }
            else
            {
                this.generalTabPage.dataTypeLbl.Enabled = true;
                this.generalTabPage.dataTypeCmbBx.Enabled = true;
            }

            switch (this.cdc_LocalCopy.DataType)
            {
                case eDataType.NONE:
                    this.generalTabPage.dataTypeCmbBx.SelectedIndex = 0;
                    break;
                case eDataType.INT16:
                    this.generalTabPage.dataTypeCmbBx.SelectedIndex = 1;
                    break;
                case eDataType.INT32:
                    // INT32 sits at index 1 of the two-item logic list and at index 2 of the full
                    // list.
                    if (this.cdc_LocalCopy.ActionMode == eActionMode.E_OR 
                        || this.cdc_LocalCopy.ActionMode == eActionMode.E_AND
                        || this.cdc_LocalCopy.ActionMode == eActionMode.E_XOR)
                    {
                        this.generalTabPage.dataTypeCmbBx.SelectedIndex = 1;
                    }
                    else
                    {
                        this.generalTabPage.dataTypeCmbBx.SelectedIndex = 2;
                    }
                    break;
                case eDataType.UINT16:
                    this.generalTabPage.dataTypeCmbBx.SelectedIndex = 3;
                    break;
                case eDataType.UINT32:
                    this.generalTabPage.dataTypeCmbBx.SelectedIndex = 4;
                    break;
                case eDataType.HEX16:
                    this.generalTabPage.dataTypeCmbBx.SelectedIndex = 5;
                    break;
                case eDataType.DT_F:
                    this.generalTabPage.dataTypeCmbBx.SelectedIndex = 6;
                    break;
                default:
                    this.generalTabPage.dataTypeCmbBx.SelectedIndex = 0;
                    break;
            }
            
            // Float text boxes and integer inputs are swapped to match the selected type.
            SetValuesOnDataTypeFloat32(false);
        }

        protected void SetDataTypeInCDC()
        {
            // Index 1 depends on the loaded list: in OR mode with 2 items it gives INT32, in E_SET
            // with 7 items INT16. A SelectedIndex of -1 gives NONE.
            switch (this.generalTabPage.dataTypeCmbBx.SelectedIndex)
            {
                case 0:
                    this.cdc_LocalCopy.DataType = eDataType.NONE;
                    break;
                case 1: 
                    if (this.generalTabPage.dataTypeCmbBx.Items.Count < 7)
                    {
                        this.cdc_LocalCopy.DataType = eDataType.INT32;
                    }
                    else
                    {
                        this.cdc_LocalCopy.DataType = eDataType.INT16;
                    }
                    break;
                case 2:
                    this.cdc_LocalCopy.DataType = eDataType.INT32;
                    break;
                case 3:
                    this.cdc_LocalCopy.DataType = eDataType.UINT16;
                    break;
                case 4:
                    this.cdc_LocalCopy.DataType = eDataType.UINT32;
                    break;
                case 5:
                    this.cdc_LocalCopy.DataType = eDataType.HEX16;
                    break;
                case 6:
                    this.cdc_LocalCopy.DataType = eDataType.DT_F;
                    break;
                default:
                    this.cdc_LocalCopy.DataType = eDataType.NONE;
                    break;
            }
        }
            
        protected void SetMaxAndMinRangesForValue()
        {
            // Bounds come from the base GetMinMaxAccordingToDataType, from the data type and the
            // hex flag.
            GetMinMaxAccordingToDataType(ref this.minLimitForValue, ref this.maxLimitForValue,
                this.cdc_LocalCopy.DataType, this.cdc_LocalCopy.Hexadecimal);

            // The float type gets no integer bounds; its text boxes are range-checked with
            // IsValidDataAccToFloat32Range instead.
            if (this.cdc_LocalCopy.DataType != eDataType.DT_F)
            {
                this.generalTabPage.sourceDataOrSource2ValueIntInpt.Minimum = Convert.ToDecimal(this.minLimitForValue);
                this.generalTabPage.sourceDataOrSource2ValueIntInpt.Maximum = Convert.ToDecimal(this.maxLimitForValue);
                // Onval and Offval
                this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Minimum = Convert.ToDecimal(this.minLimitForValue);
                this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Maximum = Convert.ToDecimal(this.maxLimitForValue);
                this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Minimum = Convert.ToDecimal(this.minLimitForValue);
                this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Maximum = Convert.ToDecimal(this.maxLimitForValue);
            }

        }
       

        protected void SetValuesOnDataTypeFloat32(bool isSetToZero)
        {
            // For the float type the integer inputs give way to text boxes, limited to the fields
            // the current action mode and source use.
            if (this.cdc_LocalCopy.DataType == eDataType.DT_F)
            {
                this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = false;
                if (this.IsValidationRequiredForSorceDataOrSourceValueTxtBx())
                {
                    this.generalTabPage.sourceDataOrSource2ValueTxtBx.Visible = true;
                    this.generalTabPage.sourceDataOrSource2ValueIntInpt.Enabled = false;
                    this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = false;
                    // The cache handler is detached while the box is filled, and floatValue is set
                    // directly.
                    this.generalTabPage.sourceDataOrSource2ValueTxtBx.TextChanged -= this.TxtValueMax_TextChanged;
                    // With isSetToZero the text becomes "0"; otherwise the stored Value is shown
                    // only when it fits the Float32 range and the type has just become float.
                    if (isSetToZero)
                    {

                        this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text = "0";

                    }
                    else if (IsValidDataAccToFloat32Range(this.cdc_LocalCopy.Value) && preDataType != eDataType.DT_F)
                    {
                        // When the previous type was already float the box keeps what the user
                        // typed, so re-selecting float does not overwrite it.
                        this.floatValue = this.cdc_LocalCopy.Value.ToString(CultureInfo.InvariantCulture);
                        this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text = this.cdc_LocalCopy.Value.ToString(CultureInfo.InvariantCulture);
                        string formText = this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text;
                        Helper.FormTextForFloat32(ref formText, "0");
                        this.generalTabPage.sourceDataOrSource2ValueTxtBx.Text = formText;
                    }
                    this.generalTabPage.sourceDataOrSource2ValueTxtBx.TextChanged += this.TxtValueMax_TextChanged;

                }
                else
                {
                    // Float without the single value use (toggles, device source or logic modes)
                    // hides the value text box.
                    this.generalTabPage.sourceDataOrSource2ValueTxtBx.Visible = false;
                }
                // Float toggle modes show ON and OFF text boxes, filled from Value and
                // ValueOffData under the same rules as the single value.
                if (IsValidationRequiredForsourceDataOrSource2OnOffDataTxtBx())
                {
                    this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Visible = true;
                    this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Enabled = false;
                    this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Visible = false;
                    this.generalTabPage.sourceDataOrSource2OnDataTxtBx.TextChanged -= this.TxtValueMax_TextChanged;
                    if (isSetToZero)
                    {

                        this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text = "0"; 
                    }
                    else
                    {
                        if (IsValidDataAccToFloat32Range(this.cdc_LocalCopy.Value) && preDataType != eDataType.DT_F)
                        {
                            this.floatOnDataValue = this.cdc_LocalCopy.Value.ToString(CultureInfo.InvariantCulture);
                            this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text = this.cdc_LocalCopy.Value.ToString(CultureInfo.InvariantCulture);
                            string formText = this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text;
                            Helper.FormTextForFloat32(ref formText, "0");
                            this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Text = formText;
                        }
                        this.generalTabPage.sourceDataOrSource2OnDataTxtBx.TextChanged += this.TxtValueMax_TextChanged;
                    }
                    this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Visible = true;
                    this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Enabled = false;
                    this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Visible = false;
                    this.generalTabPage.sourceDataOrSource2OffDataTxtBx.TextChanged -= this.TxtValueMax_TextChanged;
                    if (isSetToZero)
                    {

                        this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text = "0"; 
                    }
                    else if (IsValidDataAccToFloat32Range(this.cdc_LocalCopy.ValueOffData) && preDataType != eDataType.DT_F)
                    {
                        this.floatOffDataValue = this.cdc_LocalCopy.ValueOffData.ToString(CultureInfo.InvariantCulture);
                        this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text = this.cdc_LocalCopy.ValueOffData.ToString(CultureInfo.InvariantCulture);
                        string formText = this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text;
                        Helper.FormTextForFloat32(ref formText, "0");
                        this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Text = formText;
                    }
                    this.generalTabPage.sourceDataOrSource2OffDataTxtBx.TextChanged += this.TxtValueMax_TextChanged;

                }
            }
            else
            {
                // Any non-float type hides all three text boxes and re-enables the integer inputs.
                this.generalTabPage.sourceDataOrSource2ValueTxtBx.Visible = false;
                this.generalTabPage.sourceDataOrSource2ValueIntInpt.Enabled = true;

                this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Visible = false;
                this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Enabled = true;

                this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Visible = false;
                this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Enabled = true;

                eActionMode actionMode = this.cdc_LocalCopy.ActionMode;
                // Toggle modes show the ON/OFF inputs, and other modes show the single value input
                // unless the device radio is checked.
                if (actionMode == eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY ||
                    actionMode == eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY)
                {
                    this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Visible = true;
                    this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Visible = true;
                    this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = false;
                }
                else
                {
                    this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Visible = false;
                    this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Visible = false;
                    if (this.generalTabPage.sourceDataOrSource2DeviceRb.Checked == true)
                    {
                        this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = false;
                    }
                    else
                    {
                        this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = true;
                    }
                }
            }
        }

        void TxtValueMax_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The sender is cast to TextBoxX and matched by Name, so only the three float text
                // boxes may be subscribed.
                if (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Name == this.generalTabPage.sourceDataOrSource2ValueTxtBx.Name)
                {
                    this.floatValue = (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Text);
                }
                else if (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Name == this.generalTabPage.sourceDataOrSource2OnDataTxtBx.Name)
                {
                    this.floatOnDataValue = (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Text);
                }
                else if (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Name == this.generalTabPage.sourceDataOrSource2OffDataTxtBx.Name)
                {
                    this.floatOffDataValue = (((DevComponents.DotNetBar.Controls.TextBoxX)sender).Text);
                }
            }
            catch (Exception ex)
            { 
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }


        private void SetValuesDataTypeNotFloatInGeneralTab()
        {
            // Carries numbers from the old data type to the new one, replacing any that do not fit
            // the new bounds with 0.
            long intValue = 0;
            long intonDataValue = 0;
            long intoffDataValue = 0;
            bool s32Value = true;
            bool s32OnDataValue = true;
            bool s32OffDataValue = true;

            // Coming from float, the cached strings are parsed; a cache that is still null leaves
            // that number at 0 and counts as parsed.
            if (preDataType == eDataType.DT_F)
            {
                if (floatValue != null)
                {
                    // Commas are removed and the text parsed as a whole number: "1,000" becomes
                    // 1000, but "12.5" or "1e3" fails, and the field then shows 0.
                    s32Value = Int64.TryParse((floatValue).Replace(",", string.Empty), out intValue);
                }

                if (floatOnDataValue != null)
                {
                    s32OnDataValue = Int64.TryParse((floatOnDataValue).Replace(",", string.Empty), out intonDataValue);
                }
                if (floatOffDataValue != null)
                {
                    s32OffDataValue = Int64.TryParse((floatOffDataValue).Replace(",", string.Empty), out intoffDataValue);
                }
            }
            else
            {
                // Coming from an integer type, the current input values are read, truncated to
                // whole numbers.
                intValue = (long)this.generalTabPage.sourceDataOrSource2ValueIntInpt.Value;
                intonDataValue = (long)this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Value;
                intoffDataValue = (long)this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Value;
            }               
            // The bounds for the new type are set before the comparisons below.
            SetMaxAndMinRangesForValue();
            // For Value
            if (s32Value && (intValue) >= this.minLimitForValue &&
                (intValue) <= this.maxLimitForValue &&
                 generalTabPage.sourceDataOrSource2ValueIntInpt.Text.Trim() != "-")
            {
                // A number within the new bounds is kept, provided the input's text is not a lone
                // minus sign.
                generalTabPage.sourceDataOrSource2ValueIntInpt.Value = (decimal)intValue;
            }
            else
            {
                // Otherwise the input's text is set to "0".
                generalTabPage.sourceDataOrSource2ValueIntInpt.Text = 0.ToString();
            }
            // For On Data
            if (s32OnDataValue && intonDataValue >= this.minLimitForValue &&
               intonDataValue <= this.maxLimitForValue &&
                generalTabPage.sourceDataOrSource2OnDataIntInpt.Text.Trim() != "-")
            {
                generalTabPage.sourceDataOrSource2OnDataIntInpt.Value = (decimal)intonDataValue;
            }
            else
            {
                generalTabPage.sourceDataOrSource2OnDataIntInpt.Text = 0.ToString();
            }
            // For Off Data
            if (s32OffDataValue && intoffDataValue >= this.minLimitForValue &&
               intoffDataValue <= this.maxLimitForValue &&
                generalTabPage.sourceDataOrSource2OffDataIntInpt.Text.Trim() != "-")
            {
                generalTabPage.sourceDataOrSource2OffDataIntInpt.Value = (decimal)intoffDataValue;
            }
            else
            {
                generalTabPage.sourceDataOrSource2OffDataIntInpt.Text = 0.ToString();
            }
            
        }


        protected void EnableDisableSource1Controls()
        {
            // For E_SET, the toggles and COMPARE, Source 1 is disabled and its text cleared, so a
            // stale address is not saved on OK; the arithmetic and logic modes enable it.
            switch (this.cdc_LocalCopy.ActionMode)
            {
                default:
                    break;
                case eActionMode.E_SET:
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                case eActionMode.COMPARE:
                    this.generalTabPage.source1Lbl.Enabled = false;
                    this.generalTabPage.source1TxtBx.Enabled = false;
                    this.generalTabPage.source1TxtBx.Text = string.Empty;
                    this.generalTabPage.source1Btn.Enabled = false;
                    break;
                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                case eActionMode.E_MOD:
                case eActionMode.E_OR:
                case eActionMode.E_XOR:
                case eActionMode.E_AND:
                    this.generalTabPage.source1Lbl.Enabled = true;
                    this.generalTabPage.source1TxtBx.Enabled = true;
                    this.generalTabPage.source1Btn.Enabled = true;
                    break;
            }
        }

        protected void DeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared handler tells the six device buttons apart by comparing Names.
                DevComponents.DotNetBar.ButtonX senderButton = sender as DevComponents.DotNetBar.ButtonX;
                //If the button is Source1Btn

                if (senderButton.Name == this.generalTabPage.source1Btn.Name)
                {
                    // Each button opens the device selection dialog for its own text box with an
                    // access type string; the destination uses "WORD_RW" and view switching
                    // "BIT_R_RW".
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.source1TxtBx, "WORD_R_RW");
                }
                //If the button is SourceDataOrSource2DeviceBtn
                else if (senderButton.Name == this.generalTabPage.sourceDataOrSource2DeviceBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.sourceDataOrSource2DeviceTxtBx, "WORD_R_RW");
                }
                else if (senderButton.Name == this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.sourceDataOrSource2UseRefDevtxtBx, "WORD_R_RW");
                }
                else if (senderButton.Name == this.generalTabPage.destinationDeviceBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.destinationDeviceTxtBx, "WORD_RW");

                }
                else if (senderButton.Name == this.generalTabPage.destinationDeviceUseRefDevBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.destinationDeviceUseRefDevTxtBx, "WORD_R_RW");
                }
                else if (senderButton.Name == this.generalTabPage.viewSwitchingMethodDeviceBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(generalTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW");
                }
               
                // The three advanced-only buttons mark the advanced settings as visited, so the
                // basic/advanced checks run on OK.
                if (senderButton.Name == this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Name ||
                    senderButton.Name == this.generalTabPage.destinationDeviceUseRefDevBtn.Name ||
                        senderButton.Name == this.generalTabPage.viewSwitchingMethodDeviceBtn.Name)
                {
                    this.IsAdvancedPropVisited = true;
                }
                return;
            }
            catch (Exception ex)
            { 
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private string GetDeviceStringFromTextBox(DevComponents.DotNetBar.ButtonX senderButton)
        {
            // Maps a device button to the text of its box by Name; a button that matches none
            // gives an empty string.
            string deviceAddress = string.Empty;

            if (senderButton.Name == this.generalTabPage.source1Btn.Name)
            {
                deviceAddress = this.generalTabPage.source1TxtBx.Text;
            }
            //If the button is SourceDataOrSource2DeviceBtn
            else if (senderButton.Name == this.generalTabPage.sourceDataOrSource2DeviceBtn.Name)
            {
                deviceAddress = this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Text;
            }
            else if (senderButton.Name == this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Name)
            {
                deviceAddress = this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Text;
            }
            else if (senderButton.Name == this.generalTabPage.destinationDeviceBtn.Name)
            {
                deviceAddress = this.generalTabPage.destinationDeviceTxtBx.Text;
            }
            else if (senderButton.Name == this.generalTabPage.destinationDeviceUseRefDevBtn.Name)
            {
                deviceAddress = this.generalTabPage.destinationDeviceUseRefDevTxtBx.Text;
            }
            else if (senderButton.Name == this.generalTabPage.viewSwitchingMethodDeviceBtn.Name)
            {
                deviceAddress = this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Text;
            }
            return deviceAddress;
        }

        protected void SetSourceDataOrSource2GroupBoxText()
        {
            // The group caption reads "source data" for E_SET, the toggles and COMPARE, and
            // "source 2" for the arithmetic and logic modes; other modes keep the caption.
            switch (this.cdc_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET:
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                case eActionMode.COMPARE:
                    this.generalTabPage.sourceDataOrSource2GroupPanel.Text =
                        XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCEDATA_50");
                    break;
                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                case eActionMode.E_MOD:
                case eActionMode.E_OR:
                case eActionMode.E_XOR:
                case eActionMode.E_AND:
                    this.generalTabPage.sourceDataOrSource2GroupPanel.Text =
                        XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_PROPERTIES_GENERAL_SOURCE2_50");
                    break;
                default:
                    break;
            }
        }

        protected void EnableDisableValueAndDeviceRdBtns()
        {
            // E_SET and the toggles force a value source, COMPARE forces a device source, and the
            // arithmetic and logic modes follow SourceData, with NONE treated as a value.
            switch (this.cdc_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET:
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                    this.generalTabPage.sourceDataOrSource2ValueRb.Enabled = true;
                    // Changing Checked raises the radios' handlers, which refresh the controls for
                    // the radio that turned off.
                    this.generalTabPage.sourceDataOrSource2ValueRb.Checked = true;

                    this.generalTabPage.sourceDataOrSource2DeviceRb.Checked = false;
                    this.generalTabPage.sourceDataOrSource2DeviceRb.Enabled = false;
                    break;
                case eActionMode.COMPARE:
                    this.generalTabPage.sourceDataOrSource2ValueRb.Enabled = false;
                    this.generalTabPage.sourceDataOrSource2ValueRb.Checked = false;

                    this.generalTabPage.sourceDataOrSource2DeviceRb.Checked = true;
                    this.generalTabPage.sourceDataOrSource2DeviceRb.Enabled = true;
                    break;
                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                case eActionMode.E_MOD:
                case eActionMode.E_OR:
                case eActionMode.E_XOR:
                case eActionMode.E_AND:
                    this.generalTabPage.sourceDataOrSource2ValueRb.Enabled = true;
                    this.generalTabPage.sourceDataOrSource2DeviceRb.Enabled = true;
                    if (this.cdc_LocalCopy.SourceData == eSourceData.NONE || this.cdc_LocalCopy.SourceData == eSourceData.VALUE)
                    {
                        this.generalTabPage.sourceDataOrSource2ValueRb.Checked = true;
                        this.generalTabPage.sourceDataOrSource2DeviceRb.Checked = false;
                    }
                    else if (this.cdc_LocalCopy.SourceData == eSourceData.DEVICE)
                    {
                        this.generalTabPage.sourceDataOrSource2ValueRb.Checked = false;
                        this.generalTabPage.sourceDataOrSource2DeviceRb.Checked = true;
                    }
                    break;
            }
            // The source controls are rebuilt once the radios are settled.
            this.EnableDisableSourceDataOrSource2ControlsOnActionMode();

        }

        protected void EnableDisablesourceDataOrSource2HexChkBx()
        {
            if (this.generalTabPage.sourceDataOrSource2ValueRb.Checked == true)
            {
                // Hex display is offered only for NONE or INT32 with a value source; otherwise it
                // is unchecked, which turns hex off on the three inputs through its handler.
                if (this.cdc_LocalCopy.DataType == eDataType.NONE ||
                    this.cdc_LocalCopy.DataType == eDataType.INT32)
                {
                    //Making the HexChkBx visible.
                    this.generalTabPage.sourceDataOrSource2HexChkBx.Visible = true;
                    this.generalTabPage.sourceDataOrSource2HexChkBx.Enabled = true;
                }
                else
                {
                    //Making the HexChkBx visible.
                    this.generalTabPage.sourceDataOrSource2HexChkBx.Visible = true;
                    this.generalTabPage.sourceDataOrSource2HexChkBx.Enabled = false;
                    this.generalTabPage.sourceDataOrSource2HexChkBx.Checked = false;
                }
            }
            else
            {
                //Making the HexChkBx visible.
                this.generalTabPage.sourceDataOrSource2HexChkBx.Visible = true;
                this.generalTabPage.sourceDataOrSource2HexChkBx.Enabled = false;
                this.generalTabPage.sourceDataOrSource2HexChkBx.Checked = false;
            }
        }

        protected void sourceDataOrSource2DeviceRb_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this radio turns off, so a switch between the pair refreshes once
            // from the radio that is left checked.
            if (this.generalTabPage.sourceDataOrSource2DeviceRb.Checked == false)
            {
                EnableDisableSourceDataOrSource2ControlsOnActionMode();
            }
        }

        protected void sourceDataOrSource2ValueRb_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the device radio's handler, from the value side.
            if (this.generalTabPage.sourceDataOrSource2ValueRb.Checked == false)
            {
                EnableDisableSourceDataOrSource2ControlsOnActionMode();
            }
        }

        protected void EnableDisableSourceDataOrSource2ControlsOnActionMode()
        {
            // SourceData follows whichever radio is checked; with neither checked it is left
            // unchanged.
            if (this.generalTabPage.sourceDataOrSource2ValueRb.Checked == true)
            {
                this.cdc_LocalCopy.SourceData = eSourceData.VALUE;
                EnableDisablesourceDataOrSource2HexChkBx();
                switch (this.cdc_LocalCopy.ActionMode)
                {
                    case eActionMode.E_SET:
                    case eActionMode.E_ADD:
                    case eActionMode.E_SUB:
                    case eActionMode.E_MULTI:
                    case eActionMode.E_DIV:
                    case eActionMode.E_MOD:
                    case eActionMode.E_OR:
                    case eActionMode.E_XOR:
                    case eActionMode.E_AND:
                        // A value source zeroes the integer value, resets float text to "0"
                        // through SetValuesOnDataTypeFloat32(true), and hides and clears the
                        // source device.
                        this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = true;
                        this.generalTabPage.sourceDataOrSource2ValueIntInpt.Value = decimal.Zero;
                        this.generalTabPage.sourceDataOrSource2ValueIntInpt.Enabled = true;
                        this.SetValuesOnDataTypeFloat32(true);
                        this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Visible = false;
                        this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Text = string.Empty;
                        this.generalTabPage.sourceDataOrSource2DeviceBtn.Visible = false;
                        // Mode-dependent visibility is re-applied after the source controls
                        // change.
                        this.SetCurrentModeOnUI();
                        this.generalTabPage.sourceDataOrSource2OffDataLbl.Visible = false;
                        this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Visible = false;
                        this.generalTabPage.sourceDataOrSource2OnDataLbl.Visible = false;
                        this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Visible = false;
                        break;
                    case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                    case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                        // Toggle modes hide the single value and source device and show ON/OFF
                        // inputs reset to 0.
                        this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = false;
                        this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Visible = false;
                        this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Text = string.Empty;
                        this.generalTabPage.sourceDataOrSource2DeviceBtn.Visible = false;
                        this.SetCurrentModeOnUI();
                        this.generalTabPage.sourceDataOrSource2OffDataLbl.Visible = true;
                        this.generalTabPage.sourceDataOrSource2OffDataLbl.Enabled = true;
                        this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Visible = true;
                        this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Value = decimal.Zero;
                        this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Enabled = true;                        
                        this.generalTabPage.sourceDataOrSource2OnDataLbl.Visible = true;
                        this.generalTabPage.sourceDataOrSource2OnDataLbl.Enabled = true;
                        this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Visible = true;
                        this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Value = decimal.Zero;
                        this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Enabled = true;
                        break;
                }

            }

            // A separate test rather than an else: the device branch shows the source device box
            // and button and hides every value field.
            if (this.generalTabPage.sourceDataOrSource2DeviceRb.Checked == true)
            {
                this.cdc_LocalCopy.SourceData = eSourceData.DEVICE;
                SetCurrentModeOnUI();
                this.EnableDisablesourceDataOrSource2HexChkBx();
                this.generalTabPage.sourceDataOrSource2ValueIntInpt.Visible = false;
                this.generalTabPage.sourceDataOrSource2ValueTxtBx.Visible = false;
                this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Visible = true;
                this.generalTabPage.sourceDataOrSource2DeviceTxtBx.Enabled = true;
                this.generalTabPage.sourceDataOrSource2DeviceBtn.Visible = true;
                this.generalTabPage.sourceDataOrSource2DeviceBtn.Enabled = true;
                this.generalTabPage.sourceDataOrSource2OffDataLbl.Visible = false;
                this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Visible = false;
                this.generalTabPage.sourceDataOrSource2OnDataLbl.Visible = false;
                this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Visible = false;
            }
        }

        protected void ResetWriteOnActionModeChange()
        {
            // Only the non-arithmetic modes reset the write count to 1; the arithmetic and logic
            // modes keep it here.
            switch (this.cdc_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET:
                case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                case eActionMode.COMPARE:
                    this.generalTabPage.destinationDeviceWriteIntInpt.Value = 1;
                    break;
                case eActionMode.E_ADD:
                case eActionMode.E_SUB:
                case eActionMode.E_MULTI:
                case eActionMode.E_DIV:
                case eActionMode.E_MOD:
                case eActionMode.E_OR:
                case eActionMode.E_XOR:
                case eActionMode.E_AND:
                    break;
            }
        }

        protected void EnableDisableDestinationDeviceControls()
        {
            // Advanced mode shows the destination reference device and write count; basic mode
            // only hides them and leaves their values alone.
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.generalTabPage.destinationDeviceUseRefDevChkBx.Visible = true;
                this.generalTabPage.destinationDeviceUseRefDevTxtBx.Visible = true;
                this.generalTabPage.destinationDeviceUseRefDevTxtBx.Border.Class = "TextBoxBorder";
                this.generalTabPage.destinationDeviceUseRefDevBtn.Visible = true;
                this.generalTabPage.destinationDeviceWriteLbl.Visible = true;
                this.generalTabPage.destinationDeviceWriteIntInpt.Visible = true;
                switch (this.cdc_LocalCopy.ActionMode)
                {
                    
                    case eActionMode.E_SET:
                    case eActionMode.TOGGLE_OFF_OR_ON_MOMENTARY:
                    case eActionMode.TOGGLE_OFF_AND_ON_MOMENTARY:
                    case eActionMode.COMPARE:
                        // Only COMPARE enables the reference checkbox; the other three modes
                        // disable and uncheck it.
                        if (this.cdc_LocalCopy.ActionMode == eActionMode.COMPARE)
                        {
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Enabled = true;
                        }
                        else
                        {
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Enabled = false;
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked = false;
                        }
                        // The checkbox is then set from the stored EUseRefDestDevice flag, and the
                        // text box and button follow the checkbox.
                        if (cdc_LocalCopy.EUseRefDestDevice == eCheckState.E_CHECKED)
                        {
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked = true;
                            UpdateTextBoxValues(generalTabPage.destinationDeviceUseRefDevTxtBx, cdc_LocalCopy.SUseRefDestDevice);
                        }
                        else
                        {
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked = false;
                            this.generalTabPage.destinationDeviceUseRefDevTxtBx.Text = string.Empty;
                        }

                        this.generalTabPage.destinationDeviceUseRefDevTxtBx.Enabled =
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked;
                        this.generalTabPage.destinationDeviceUseRefDevBtn.Enabled =
                            this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked;

                        this.generalTabPage.destinationDeviceWriteLbl.Enabled = true;
                        this.generalTabPage.destinationDeviceWriteIntInpt.Enabled = true;
                        // The write count input is loaded from ValueWriter, and its change handler
                        // writes it back.
                        this.generalTabPage.destinationDeviceWriteIntInpt.Value = this.cdc_LocalCopy.ValueWriter;
                        break;
                    case eActionMode.E_ADD:
                    case eActionMode.E_SUB:
                    case eActionMode.E_MULTI:
                    case eActionMode.E_DIV:
                    case eActionMode.E_MOD:
                    case eActionMode.E_OR:
                    case eActionMode.E_XOR:
                    case eActionMode.E_AND:
                        // Arithmetic and logic modes disable the reference device and write count
                        // and reset the count to 1.
                        this.generalTabPage.destinationDeviceUseRefDevChkBx.Enabled = false;
                        this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked = false;
                        this.generalTabPage.destinationDeviceUseRefDevTxtBx.Enabled = false;
                        this.generalTabPage.destinationDeviceUseRefDevTxtBx.Text = string.Empty;
                        this.generalTabPage.destinationDeviceUseRefDevBtn.Enabled = false;
                        this.generalTabPage.destinationDeviceWriteLbl.Enabled = false;
                        this.generalTabPage.destinationDeviceWriteIntInpt.Enabled = false;
                        this.generalTabPage.destinationDeviceWriteIntInpt.Value = 1;
                        break;
                }
            }
            else
            {
                // Only hidden; SaveDataOnGeneralTabPage resets the transfer and write counts for
                // basic mode on OK.
                this.generalTabPage.destinationDeviceUseRefDevChkBx.Visible = false;
                this.generalTabPage.destinationDeviceUseRefDevTxtBx.Visible = false;
                this.generalTabPage.destinationDeviceUseRefDevBtn.Visible = false;
                this.generalTabPage.destinationDeviceWriteLbl.Visible = false;
                this.generalTabPage.destinationDeviceWriteIntInpt.Visible = false;
            }

        }
        #endregion //protected member functions
        #region private member functions
        protected void sourceDataOrSource2ValueIntInpt_ValueChanged(object sender, EventArgs e)
        {
            // The single integer value goes into Value as a double.
            this.cdc_LocalCopy.Value = Convert.ToDouble(this.generalTabPage.sourceDataOrSource2ValueIntInpt.Value);
        }

        protected void sourceDataOrSource2HexChkBx_CheckedChanged(object sender, EventArgs e)
        {
            // The CDC flag and the hex display of all three integer inputs change together.
            if (this.generalTabPage.sourceDataOrSource2HexChkBx.Checked == true)
            {
                this.cdc_LocalCopy.Hexadecimal = eCheckState.E_CHECKED;
                this.generalTabPage.sourceDataOrSource2ValueIntInpt.Hexadecimal = true;
                this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Hexadecimal = true;
                this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Hexadecimal = true;
            }
            else
            {
                this.cdc_LocalCopy.Hexadecimal = eCheckState.E_UNCHECKED;
                this.generalTabPage.sourceDataOrSource2ValueIntInpt.Hexadecimal = false;
                this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Hexadecimal = false;
                this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Hexadecimal = false;
            }
        }
        /// <summary>
        /// On Off Data value changed event
        /// This function stores the value from the two numeric spin box called On Data and Off Data and set this value to their respective number fields set in the cdc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void sourceDataOrSource2OffOrOnDataIntInpt_ValueChanged(object sender, EventArgs e)
        {
            // Value holds both the single value and the ON data, so a change to the ON input
            // overwrites it.
            NumericUpDown txtBoxFromEvent = sender as NumericUpDown;
            if (string.Equals(txtBoxFromEvent.Name, this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Name))
            {
                this.cdc_LocalCopy.Value = Convert.ToDouble(this.generalTabPage.sourceDataOrSource2OnDataIntInpt.Value);
            }
            else if (string.Equals(txtBoxFromEvent.Name, this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Name))
            {
                this.cdc_LocalCopy.ValueOffData = Convert.ToDouble(this.generalTabPage.sourceDataOrSource2OffDataIntInpt.Value);
            }
        }

        protected void useRefDevChkBx_CheckedChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFromEvent = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            // One handler serves both reference checkboxes, routed by Name; each enables its text
            // box and button, clears the text when unchecked, and stores its flag.
            if (string.Equals(((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Name, this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Name))
            {

                this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Enabled = this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked;
                if (this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Enabled == false)
                {
                    this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Text = string.Empty;
                }
                this.generalTabPage.sourceDataOrSource2UseRefDevBtn.Enabled = this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked;
                if (this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked == false)
                {
                    this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx.Text = string.Empty;
                }
                if (this.generalTabPage.sourceDataOrSource2UseRefDevChkBx.Checked == true)
                {
                    this.cdc_LocalCopy.EUseRefDevice = eCheckState.E_CHECKED;
                }
                else
                {
                    this.cdc_LocalCopy.EUseRefDevice = eCheckState.E_UNCHECKED;
                }            
            }
            // A separate test for the destination checkbox rather than an else.
            if (string.Equals(checkBoxFromEvent.Name, this.generalTabPage.destinationDeviceUseRefDevChkBx.Name))
            {
                this.generalTabPage.destinationDeviceUseRefDevTxtBx.Enabled = this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked;
                if (this.generalTabPage.destinationDeviceUseRefDevTxtBx.Enabled == false)
                {
                    this.generalTabPage.destinationDeviceUseRefDevTxtBx.Text = string.Empty;
                }
                this.generalTabPage.destinationDeviceUseRefDevBtn.Enabled = this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked;
                if (this.generalTabPage.destinationDeviceUseRefDevChkBx.Checked == true)
                {
                    this.cdc_LocalCopy.EUseRefDestDevice = eCheckState.E_CHECKED;
                }
                else
                {
                    this.cdc_LocalCopy.EUseRefDestDevice = eCheckState.E_UNCHECKED;
                }
            }

            // Any change to either checkbox, including one made in code, marks the advanced
            // settings as visited.
            this.IsAdvancedPropVisited = true;
        }

        //added for text change event of actions
        void sourceDataOrSource2UseRefDevtxtBx_TextChanged(object sender, EventArgs e)
        {
            // The source reference address is stored on each keystroke through the base
            // GetDeviceAddressForCDCValues.
            this.cdc_LocalCopy.SUseRefDevice = GetDeviceAddressForCDCValues(this.generalTabPage.sourceDataOrSource2UseRefDevtxtBx);
        }

        protected void sourceDataOrSource2TransferIntInpt_ValueChanged(object sender, EventArgs e)
        {
            // The transfer count is stored as a byte.
            this.cdc_LocalCopy.ValueTransfer = (byte)this.generalTabPage.sourceDataOrSource2TransferIntInpt.Value;

            // Changes made outside advanced mode do not mark the advanced settings as visited.
            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.IsAdvancedPropVisited = true;
            }
        }

        void destinationDeviceUseRefDevTxtBx_TextChanged(object sender, EventArgs e)
        {
            // The destination reference address is converted through
            // NV3HelperFunctions.GetDeviceAddressForCDCValues on each keystroke.
            this.cdc_LocalCopy.SUseRefDestDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.generalTabPage.destinationDeviceUseRefDevTxtBx.Text, null);
        }

        protected void destinationDeviceWriteIntInpt_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as the transfer count: stored as a byte, and counted as visited only in
            // advanced mode.
            this.cdc_LocalCopy.ValueWriter = (byte)this.generalTabPage.destinationDeviceWriteIntInpt.Value;

            if (this.cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.IsAdvancedPropVisited = true;
            }
        }

        protected virtual void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {
            // No image turns off both text buttons and blinking and disables the image and OFF/ON
            // controls on the view tab.
            if (eImageType.E_NO_IMAGE == this.cdc_LocalCopy.ImageType)
            {
                this.generalTabPage.offTextBtn.Enabled = false;
                this.generalTabPage.onTextBtn.Enabled = false;
                this.viewPropertiesTabPage.chkBlink.Checked = false;
                EnableDisableControl(false);
                EnableDisableOffOnControls(false);
            }
            else
            {
                // Otherwise the view controls are enabled, the OFF/ON controls only for the
                // standard image, and the standard image radio is selected.
                EnableDisableControl(true);  
              
                    if (this.cdc_LocalCopy.ImageType == eImageType.E_STANDARD_IMAGE)
                    {
                        EnableDisableOffOnControls(true);
                        this.viewPropertiesTabPage.rdoStandard.Checked = true;
                        this.viewPropertiesTabPage.pBoxIcon.Invalidate();
                    }
                    else if (eImageType.OTHER_DEVICE_DEFINED == this.cdc_LocalCopy.ImageType)
                    {
                        EnableDisableOffOnControls(false);
                    }

                // With the text browser flag unchecked, OFF text is enabled when a part name is
                // typed, and ON text also needs set-by-state; a checked flag disables both.
                switch (this.cdc_LocalCopy.UseTextBrowser)
                {
                    case eCheckState.E_UNCHECKED:
                        switch (this.cdc_LocalCopy.SetByState)
                        {
                            case eCheckState.E_UNCHECKED:
                                this.generalTabPage.onTextBtn.Enabled = false;
                                break;
                            case eCheckState.E_CHECKED:
                                if (!String.IsNullOrEmpty(this.generalTabPage.partNameTxtBx.Text))
                                {
                                    this.generalTabPage.onTextBtn.Enabled = true;
                                }
                                break;
                        }
                        if (!String.IsNullOrEmpty(this.generalTabPage.partNameTxtBx.Text))
                        {
                            this.generalTabPage.offTextBtn.Enabled = true;
                        }
                        break;
                    case eCheckState.E_CHECKED:
                        this.generalTabPage.offTextBtn.Enabled = false;
                        this.generalTabPage.onTextBtn.Enabled = false;
                        break;
                }
            }
        }

        protected void SetButtonState()
        {
            // Button view: NORMAL mode, with the device box cleared and disabled along with its
            // button.
            this.cdc_LocalCopy.ViewMode = eViewMode.NORMAL;
            this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            this.generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
        }

        protected void SetNoImageState()
        {
            // No-image view: the device box is cleared and disabled the same way.
            this.cdc_LocalCopy.ViewMode = eViewMode.E_NOIMAGE;
            this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            this.generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
        }

        protected void SetDeviceState()
        {
            // Device view enables the device box and button but keeps any text already there.
            this.cdc_LocalCopy.ViewMode = eViewMode.E_DEVICE;
            if (this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled == false)
            {
                this.generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = true;
                this.generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = true;
            }
        }

        protected virtual void ViewSwitchingMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The radios are CheckBoxX controls, matched by Name; every call marks the advanced
            // settings as visited.
            DevComponents.DotNetBar.Controls.CheckBoxX cmbFromEvent = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            this.IsAdvancedPropVisited = true;
            #region Cases
            if (cmbFromEvent.Name == this.generalTabPage.viewSwitchingMethodButtonRb.Name)
            {
                this.SetButtonState();
                // The button and device views keep OTHER_DEVICE_DEFINED and otherwise use the
                // standard image; the no-image view sets E_NO_IMAGE.
                this.cdc_LocalCopy.ImageType = this.cdc_LocalCopy.ImageType == eImageType.OTHER_DEVICE_DEFINED ? eImageType.OTHER_DEVICE_DEFINED : eImageType.E_STANDARD_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
            else if (cmbFromEvent.Name == this.generalTabPage.viewSwitchingMethodNoImageRb.Name)
            {
                this.SetNoImageState();
                this.cdc_LocalCopy.ImageType = eImageType.E_NO_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
            else if (cmbFromEvent.Name == this.generalTabPage.viewSwitchingMethodDeviceRb.Name)
            {
                this.SetDeviceState();
                this.cdc_LocalCopy.ImageType = this.cdc_LocalCopy.ImageType == eImageType.OTHER_DEVICE_DEFINED ? eImageType.OTHER_DEVICE_DEFINED : eImageType.E_STANDARD_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
            #endregion //Cases
            // The no-image view clears both text IDs and labels and disables the registration text
            // page; any other view enables it again.
            if (this.cdc_LocalCopy.ViewMode == eViewMode.E_NOIMAGE)
            {
                this.registrationTextPropertiesTabPage.Enabled = false;
                this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
                this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
                this.cdc_LocalCopy.OFFTextID = 0;
                this.cdc_LocalCopy.ONTextID = 0;
                this.cdc_LocalCopy.OFFLabel = string.Empty;
                this.cdc_LocalCopy.ONLabel = string.Empty;
                this.registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
            }
            else
            {
                this.registrationTextPropertiesTabPage.Enabled = true;
            }

        }

        protected virtual void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Index 0 refreshes the OFF/ON text buttons; index 2 copies the labels, which the
            // OFF/ON text buttons may have changed, into the registration text ID boxes when they
            // differ.
            switch (this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex)
            {
                case 0:
                    this.EnabledDisableOnOffTextBtn();
                    break;
                case 2:
                    if (string.Equals(this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text, this.cdc_LocalCopy.OFFLabel) == false)
                    {
                        this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = this.cdc_LocalCopy.OFFLabel;
                    }
                    if (string.Equals(this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text, this.cdc_LocalCopy.ONLabel) == false)
                    {
                        this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = cdc_LocalCopy.ONLabel;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion //private member functions
        #region GetAndSet DeviceAddress to CDC
        protected void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            // Each of the six boxes is converted through GetDeviceAddressForCDCValues into its CDC
            // field.
            cdc_LocalCopy.SSource1Device = GetDeviceAddressForCDCValues(generalTabPage.source1TxtBx);
            cdc_LocalCopy.SSourceDataDevice = GetDeviceAddressForCDCValues(generalTabPage.sourceDataOrSource2DeviceTxtBx);
            cdc_LocalCopy.SUseRefDevice = GetDeviceAddressForCDCValues(generalTabPage.sourceDataOrSource2UseRefDevtxtBx);
            cdc_LocalCopy.SDestinationDevice = GetDeviceAddressForCDCValues(generalTabPage.destinationDeviceTxtBx);
            cdc_LocalCopy.SUseRefDestDevice = GetDeviceAddressForCDCValues(generalTabPage.destinationDeviceUseRefDevTxtBx);
            cdc_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(generalTabPage.viewSwitchingMethodDeviceTxtBx);
        }
        /// <summary>
        /// Stores the device addresses of the text boxes to the CDC and shows them again in the text boxes.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // Converting text to CDC first and then showing the CDC values again makes each box
            // display its address in the converted form.
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(generalTabPage.source1TxtBx, cdc_LocalCopy.SSource1Device);
            UpdateTextBoxValues(generalTabPage.sourceDataOrSource2DeviceTxtBx, cdc_LocalCopy.SSourceDataDevice);
            UpdateTextBoxValues(generalTabPage.sourceDataOrSource2UseRefDevtxtBx, cdc_LocalCopy.SUseRefDevice);
            UpdateTextBoxValues(generalTabPage.destinationDeviceTxtBx, cdc_LocalCopy.SDestinationDevice);
            UpdateTextBoxValues(generalTabPage.destinationDeviceUseRefDevTxtBx, cdc_LocalCopy.SUseRefDestDevice);
            UpdateTextBoxValues(generalTabPage.viewSwitchingMethodDeviceTxtBx, cdc_LocalCopy.SReferenceOrTriggerDevice);
        }
        #endregion //GetAndSet DeviceAddress to CDC
    }
}
