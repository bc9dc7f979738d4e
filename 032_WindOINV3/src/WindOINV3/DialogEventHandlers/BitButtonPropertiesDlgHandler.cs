/*
 * Drives the properties dialog of a bit-button part. The constructor clones the component's
 * BitButtonCDC, and Init builds the dialog: it adds a General tab, runs base.Init, fills the
 * controls from the clone and shows the dialog modally. While the dialog is open, General-tab
 * handlers write each edit into the clone and switch which controls are enabled, and the
 * Basic/Advanced button inserts or removes the trigger condition and option tabs. On OK the
 * advanced-to-basic reset prompt and the General-tab checks run first, then the base OK logic. If
 * m_ValidateChild is still true, devices are registered, unused fields are blanked, and the clone
 * replaces the component's data with its position and size recomputed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.CommonInterfaces.TagManager;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using WindOINV3.PictureManager;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.Common;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// This class is used to handle events for part BitButton's Properties Dialog 
    /// </summary>
    class BitButtonPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region Variables

        /// <summary>
        /// General tab page whose controls nearly every handler below reads or writes; Init creates
        /// it before the events are wired, so it must exist before SubscribeEvents and
        /// SetDialogInfo run.
        /// </summary>
        BitButtonPropertiesGeneralTabPage bitButtonPropertiesGeneralTabPage;
        /// <summary>
        /// Panel filled by CreateTabPage through a ref argument together with generalTbItem; it
        /// hosts the General tab page.
        /// </summary>
        DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// Component being edited; the constructor reads its data and layer order, and a successful
        /// OK replaces its partDataCDC and its geometry.
        /// </summary>
        PartObjectComponent selectedComponent = null;
        /// <summary>
        /// Default of 1 stored in Write and SourceDataTransfer whenever the action mode does not
        /// use them; it is also the lowest value ValidateWriteOrSourceDataTransferValue accepts, in
        /// its range of 1 to 64.
        /// </summary>
        private int minValueForWriteOrSourceDataTransfer = 1;

        /// <summary>
        /// Working clone that every dialog edit goes into; it becomes the component's data only
        /// when OK commits, so closing the dialog any other way discards it.
        /// </summary>
        BitButtonCDC bitButtonCDC_LocalCopy;
        /// <summary>
        /// The component's own data object, which this handler does not write to;
        /// SetCurrentModeOnUI restores Write and SourceDataTransfer from it, and
        /// ValidationsOnOkButton compares its CurrentMode with the clone's to detect a switch from
        /// advanced to basic.
        /// </summary>
        BitButtonCDC bitButtonCDC_Original;

        ISymbolTable symbolTable;

        #endregion // Variables

        public BitButtonPropertiesDlgHandler()
        {
            Init();
        }

        public BitButtonPropertiesDlgHandler(IComponent component)
        {
            // Expects a component that is both a PartObjectComponent and a ShapeComponent whose
            // partDataCDC is a BitButtonCDC; the direct casts throw otherwise, and a failed
            // as-cast leaves a null that throws at Clone.
            selectedComponent = (PartObjectComponent)component;

            // entityID and layerOrderFrontBack are kept in base fields; the OK handler writes
            // layerOrderFrontBack back to the component after the clone is assigned.
            entityID = selectedComponent.EntityID;
            layerOrderFrontBack = selectedComponent.LayerOrder;

            // Editing a clone means no change reaches the component until BtnOk_Click assigns this
            // copy to partDataCDC.
            this.bitButtonCDC_LocalCopy = (BitButtonCDC)((BaseCDC)((ShapeComponent)selectedComponent).partDataCDC as BitButtonCDC).Clone(); 
            this.bitButtonCDC_Original = ((ShapeComponent)selectedComponent).partDataCDC as BitButtonCDC;

            // initialPartLabelCDC is a second clone taken before any edit; OK passes it as the
            // before-state, with newPartLabelCDC, to SetImageProperties and
            // UpdateTextIdUsedDictionaryForPartObject.
            this.initialPartLabelCDC = (PartLabelCDC)((BaseCDC)this.bitButtonCDC_LocalCopy).Clone();
            // newPartLabelCDC is the same object as the local copy, not another clone, so edits
            // made through the base class's newPartLabelCDC and through bitButtonCDC_LocalCopy
            // land in one place.
            this.newPartLabelCDC = this.bitButtonCDC_LocalCopy;
            this.newPartLabelCDC.EntityType = CDC.eEntityType.E_BITBUTTON;

            // Init ends in ShowDialog, so the constructor returns only after the dialog has
            // closed.
            Init();
        }

        /// <summary>
        /// Creates BitButtonPropertiesDlgHandler's Dialog
        /// </summary>
        private void Init()
        {
            // Setting Dialog Title
            dialogTitleString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_DIALOG_TITLE_50");
            symbolTable = WNVManager.Default.NV3SymbolTable;

            // The factory builds whichever dialog DialogType names, so the type must be set before
            // CreateDialog is called.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();

            partObjectPropertiesDialog.Text = dialogTitleString;

            bitButtonPropertiesGeneralTabPage = new BitButtonPropertiesGeneralTabPage();
            bitButtonPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;

            // Creating Tab Item
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, bitButtonPropertiesGeneralTabPage);
            // The General tab goes into the tab control before base.Init runs;
            // tabControl1_SelectedTabChanged handles index 0 as this General tab.
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            // Operate with IME-ON states
            SetDeviceImeModeFromAutoChangeIME();

            base.Init();

            this.partObjectPropertiesDialog.tabControl1.Refresh();

            // Events are wired before SetDialogInfo fills the controls, so the programmatic fills
            // raise the handlers. Selecting the action mode sets the enabled state of the write
            // and source controls. Setting the write input or a view radio button can set
            // IsAdvancedPropVisited.
            SubscribeEvents();
            SetDialogInfo();

            // Clears the IsAdvancedPropVisited flag that the fills in SetDialogInfo may have
            // raised, so only edits made after this point count as visits to the advanced
            // properties.
            IsAdvancedPropVisited = false;

            if (IsInvokedFromContextMenu())
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.registrationTextTbItem;
            }

            SetSelectedTab(this.selectedComponent);

            viewPropertiesTabPage.offPatternPicker.SelectedComponent = this.selectedComponent.ComponentType;
            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = this.selectedComponent.ComponentType;

            // Cleared before the modal loop; in this class only the commit path of BtnOk_Click
            // sets it back to true, so after ShowDialog returns it tells whether OK committed.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;

            // Blocks until the dialog closes.
            partObjectPropertiesDialog.ShowDialog(); 
        }

        private void SetDeviceImeModeFromAutoChangeIME()
        {
            // One IME mode from WNVManager is applied to the destination and source device boxes
            // and to the view switching group panel, so device entry starts in that input mode.
            ImeMode _autoChangeIMEMode = WNVManager.Default.GetImeModeFromAutoChangeIME();

            this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx.ImeMode = _autoChangeIMEMode;
            this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx.ImeMode = _autoChangeIMEMode;
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodGroupPanel.ImeMode = _autoChangeIMEMode;
        }

        /// <summary>
        /// Sets the Dialog's information.
        /// </summary>
        private void SetDialogInfo()
        {
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);  

            this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text = bitButtonCDC_LocalCopy.PartName;
            // Setting Text to an empty string on an already empty box raises no TextChanged, so
            // for an empty name the handler is called directly to set the text button states.
            if (string.IsNullOrEmpty(bitButtonCDC_LocalCopy.PartName))
            {
                PartNameTxtBx_TextChanged(this.bitButtonPropertiesGeneralTabPage.partNameTxtBx, new EventArgs());
            }

            // Clearing first keeps the items at indices 0 to 5 in PopulateActionModeCmbBx order,
            // which SetActionModeOnUI and SetActionModeInCDC both depend on, and prevents
            // duplicate entries.
            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.Items.Clear();
            PopulateActionModeCmbBx();
            // The selection raises ActionModeCmbBx_SelectedIndexChanged, which writes the mode
            // back through SetActionModeInCDC; an action mode outside the six listed is shown as
            // index 0 and so becomes E_SET.
            SetActionModeOnUI();

            UpdateTextBoxValues(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx, bitButtonCDC_LocalCopy.SDestinationDevice);

            // Write is kept only for Set and Reset; any other action mode stores the default 1.
            // Assigning writeIntegerInput.Value raises its ValueChanged handler, which parses the
            // box text back into Write.
            if ((this.bitButtonCDC_LocalCopy.ActionMode == eActionMode.E_SET) || (this.bitButtonCDC_LocalCopy.ActionMode == eActionMode.E_RESET))
                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Value = Convert.ToInt32(this.bitButtonCDC_LocalCopy.Write);
            else
            {
                this.bitButtonCDC_LocalCopy.Write = (byte)this.minValueForWriteOrSourceDataTransfer;
                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Value = this.minValueForWriteOrSourceDataTransfer;
            }

            UpdateTextBoxValues(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx, bitButtonCDC_LocalCopy.SSourceDevice);
            this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Value = Convert.ToInt32(this.bitButtonCDC_LocalCopy.SourceDataTransfer);

            UpdateTextBoxValues(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, this.bitButtonCDC_LocalCopy.SReferenceOrTriggerDevice);

            // A CurrentMode of -1 is replaced by basic mode before the UI is set up, so
            // SetCurrentModeOnUI gets a mode it handles.
            if ((int)this.bitButtonCDC_LocalCopy.CurrentMode == -1)
                this.bitButtonCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                     
            SetCurrentModeOnUI();

            // Checking a radio button raises ViewSwitchingMethodRadioButton_CheckedChanged, which
            // also sets the view mode and image type; E_BUTTON and any view mode not listed select
            // the Button radio.
            switch (this.bitButtonCDC_LocalCopy.ViewMode)
            {
                case eViewMode.E_NOIMAGE:
                    this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodNoImageRb.Checked = true;
                    break;
                case eViewMode.E_DEVICE:
                    this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.Checked = true;
                    break;
                default:
                    this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.Checked = true;
                    break;
            }
        }

        private void SubscribeEvents()
        {
            // The three device buttons share DeviceBtn_Click, and the two integer inputs share one
            // ValueChanged and one LostFocus handler. The three view radios share one
            // CheckedChanged handler. Each shared handler tells its sources apart by comparing
            // control Name values, so those names must stay distinct.
            partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(this.BtnAdvancedBasic_Click);
            this.partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(tabControl1_SelectedTabChanged);

            //General tab page
            this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.TextChanged += new System.EventHandler(this.PartNameTxtBx_TextChanged);

            this.bitButtonPropertiesGeneralTabPage.offTextBtn.Click += new System.EventHandler(this.OffTextBtn_Click);
            this.bitButtonPropertiesGeneralTabPage.onTextBtn.Click += new System.EventHandler(this.OnTextBtn_Click);

            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndexChanged += new EventHandler(this.ActionModeCmbBx_SelectedIndexChanged);

            this.bitButtonPropertiesGeneralTabPage.destinationDeviceBtn.Click += new EventHandler(this.DeviceBtn_Click);
            this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.ValueChanged += new EventHandler(this.WriteOrSourceDataTransferIntegerInput_ValueChanged);
            this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.ValueChanged += new EventHandler(this.WriteOrSourceDataTransferIntegerInput_ValueChanged);
            this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceBtn.Click += new EventHandler(this.DeviceBtn_Click);

            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Click += new EventHandler(this.DeviceBtn_Click);
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.CheckedChanged += new System.EventHandler(this.ViewSwitchingMethodRadioButton_CheckedChanged);
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.CheckedChanged += new System.EventHandler(this.ViewSwitchingMethodRadioButton_CheckedChanged);
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodNoImageRb.CheckedChanged += new System.EventHandler(this.ViewSwitchingMethodRadioButton_CheckedChanged);

            this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.LostFocus += new EventHandler(IntegerInput_LostFocus);
            this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.LostFocus += new EventHandler(IntegerInput_LostFocus);
        }

        void IntegerInput_LostFocus(object sender, EventArgs e)
        {
            DevComponents.Editors.IntegerInput integerInput = sender as DevComponents.Editors.IntegerInput;

            // An emptied input would otherwise leave 0 in the copy through the ValueChanged
            // handler; leaving the box resets it to MinValue, and that assignment raises
            // ValueChanged again to store the value.
            if (integerInput.Text.Length == 0)
                integerInput.Value = integerInput.MinValue;

        }

        /// <summary>
        /// Event to handle OK Button's click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isDeviceNameToBeKeptEmpty = false;
                // Runs the advanced-to-basic reset prompt and the General-tab checks; the ref flag
                // reports whether the user chose to keep an empty device name.
                bool isValidationSuccess = ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty);

                // Equivalent to isValidationSuccess || isDeviceNameToBeKeptEmpty: the commit goes
                // ahead when validation passed, or when it failed but an empty device name was
                // accepted.
                if (isValidationSuccess || (isValidationSuccess == false && isDeviceNameToBeKeptEmpty))
                {
                    // Base OK handling runs before the commit; m_ValidateChild is read only after
                    // it, and every commit step below runs only while it is true.
                    base.OnBtnOkClick();

                    if (m_ValidateChild)
                        ValidationForDeviceEmpty(ref isDeviceNameToBeKeptEmpty);

                    if (m_ValidateChild)
                    {
                        // Registers device names before SaveDataOnGeneralTabPage blanks any fields
                        // in the copy.
                        AddDevicesToSymbolTable();

                        // Both calls receive initialPartLabelCDC, cloned before any edit, and the
                        // edited newPartLabelCDC.
                        WNVScreenEntityManager.Default.SetImageProperties(this.initialPartLabelCDC, this.newPartLabelCDC);

                        WNVScreenEntityManager.Default.SetLastSelectedProperties(this.newPartLabelCDC.EntityType, this.newPartLabelCDC);

                        // The part list is updated only for standard images; picture and no-image
                        // parts skip it.
                        if (((PartImageCDC)this.newPartLabelCDC).ImageType == CDC.eImageType.E_STANDARD_IMAGE)
                            UpdatePartList();

                        // Clears the modified flags on both fonts before the copy becomes the
                        // component's data.
                        if (this.newPartLabelCDC.WinFontOFFCDC.IsModified == true)
                            this.newPartLabelCDC.WinFontOFFCDC.IsModified = false;

                        if (this.newPartLabelCDC.WinFontONCDC.IsModified == true)
                            this.newPartLabelCDC.WinFontONCDC.IsModified = false;

                        // Must run before the copy is assigned to the component: it stores the
                        // device box texts and blanks or defaults the fields that the chosen
                        // action and view modes do not use.
                        SaveDataOnGeneralTabPage();

                        ((ShapeComponent)this.selectedComponent).partDataCDC = this.bitButtonCDC_LocalCopy;
                        // The copy has just replaced partDataCDC; position and size are now taken
                        // from its start and end points.
                        this.selectedComponent.StartPoint = new Point(this.bitButtonCDC_LocalCopy.ptStart.X, this.bitButtonCDC_LocalCopy.ptStart.Y);
                        this.selectedComponent.EndPoint = new Point(this.bitButtonCDC_LocalCopy.ptEnd.X, this.bitButtonCDC_LocalCopy.ptEnd.Y);
                        // Width and height count both end points: a start X of 10 and an end X of
                        // 59 give a width of 50.
                        this.selectedComponent.Width = this.bitButtonCDC_LocalCopy.ptEnd.X - this.bitButtonCDC_LocalCopy.ptStart.X + 1;
                        this.selectedComponent.Height = this.bitButtonCDC_LocalCopy.ptEnd.Y - this.bitButtonCDC_LocalCopy.ptStart.Y + 1;
                        // Restores the layer order captured in the constructor.
                        this.selectedComponent.LayerOrder = layerOrderFrontBack;

                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(this.newPartLabelCDC, this.initialPartLabelCDC);

                        UpdateSecurityTabDataInComponent(((ShapeComponent)selectedComponent).partDataCDC, IsShowInputColumn);

                        // Set only on this commit path; Init cleared it before the dialog was
                        // shown.
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;

                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);

                        // Closing happens only on the commit path; a failed check or a cancelled
                        // prompt leaves the dialog open for correction.
                        this.partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during validation or commit is logged as a developer error and the
                // dialog stays open; steps already applied before the throw are not undone.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        private bool ValidationForDeviceEmpty(ref bool isDeviceNameToBeKeptEmpty)
        {
            if (m_ValidateChild)
            {
                // The flag is reset first so it reflects only the destination device check; the
                // method returns m_ValidateChild unchanged.
                isDeviceNameToBeKeptEmpty = false;
                // The text is stored when the check returns true or when it sets the flag to keep
                // the empty name.
                if (ValidateSelectedDeviceNameForEmpty(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx, ref isDeviceNameToBeKeptEmpty) || (isDeviceNameToBeKeptEmpty))
                {
                    this.bitButtonCDC_LocalCopy.SDestinationDevice = this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx.Text;
                }
            }

            return m_ValidateChild;
        }

        /// <summary>
        /// Adds Devices To SymbolTable
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            // The three device boxes are passed as typed, whatever their enabled state; in
            // advanced mode the trigger condition and visible condition devices are added as well.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text);
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text);

            if (this.bitButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.CheckAndAddTrigerConditionDevices();
                this.CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
        }

        /// <summary>
        /// Event to handle Cancel Button's click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closing without touching the component discards the clone, and
            // IsOkButtonClickedOnDialog stays false.
            this.partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// Populate Action Mode ComboBox
        /// </summary>
        private void PopulateActionModeCmbBx()
        {
            // Insertion order fixes each mode's index: Set 0, Reset 1, Momentary 2, Alternate 3,
            // Toggle 4 and actionModeMove 5, which both switches map to W_R; SetActionModeOnUI and
            // SetActionModeInCDC hard-code these indices.
            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeSet);
            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeReset);
            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeMomentary);
            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeAlternate);
            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeToggle);
            this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.Items.Add(actionModeMove);
        }

        /// <summary>
        /// Sets Current mode On UI
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // Basic mode hides the write input and the view switching panel, and the button text
            // offers the advanced mode.
            if (this.bitButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;

                this.bitButtonPropertiesGeneralTabPage.writeLbl.Visible = false;
                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Visible = false;
                this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodGroupPanel.Visible = false;
                // Each call restores SourceDataTransfer from the original object, so a value typed
                // in this session is replaced whenever the mode is set up again.
                this.bitButtonCDC_LocalCopy.SourceDataTransfer = this.bitButtonCDC_Original.SourceDataTransfer;

                this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Value = Convert.ToInt32(this.bitButtonCDC_LocalCopy.SourceDataTransfer);
            }
            else if (this.bitButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;

                this.bitButtonPropertiesGeneralTabPage.writeLbl.Visible = true;

                // Write is likewise restored from the original on entering advanced mode;
                // assigning the input's Value raises ValueChanged, which sets
                // IsAdvancedPropVisited when the value changes.
                this.bitButtonCDC_LocalCopy.Write = this.bitButtonCDC_Original.Write;
                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Value = Convert.ToInt32(this.bitButtonCDC_LocalCopy.Write);

                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Visible = true;
                this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodGroupPanel.Visible = true;
                
                this.bitButtonCDC_LocalCopy.SourceDataTransfer = this.bitButtonCDC_Original.SourceDataTransfer;

                this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Value = Convert.ToInt32(this.bitButtonCDC_LocalCopy.SourceDataTransfer);
            }
        }

        /// <summary>
        /// Advanced Basic Button's click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            //Case-When user clicks on ADVANCED button
            if (this.bitButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.bitButtonCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;

                // Each tab is inserted only if it is absent, at positions 3 and 4 so the option
                // tab follows the trigger condition tab; UpdateStrings then localizes the newly
                // shown tab.
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.triggerConditionTbItem) == false)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, this.triggerConditionTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();

                    WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }

                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.optionTbItem) == false)
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, this.optionTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                    
                    WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }
            }
            else if (this.bitButtonCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {//Case-When user clicks on BASIC button
                // Leaving advanced mode raises IsAdvancedPropVisited, so OK runs
                // ValidationsForAdvancedAndBasicMode and asks whether to reset the advanced
                // settings.
                IsAdvancedPropVisited = true;
                // The selection moves off a tab that is about to be removed.
                if (this.partObjectPropertiesDialog.tabControl1.SelectedTab == this.triggerConditionTbItem || this.partObjectPropertiesDialog.tabControl1.SelectedTab == this.optionTbItem)
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.registrationTextTbItem;
                }

                this.bitButtonCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;

                // Shows the copy's Write value again; the ValueChanged handler parses it back into
                // the copy.
                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Value = Convert.ToInt32(this.bitButtonCDC_LocalCopy.Write);

                if (this.bitButtonCDC_LocalCopy.ViewMode != eViewMode.E_BUTTON)
                {
                    IsAdvancedPropVisited = true;
                }

                // Each removal runs only while more than one tab remains, so these removals never
                // empty the tab control.
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.optionTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                }

                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.triggerConditionTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();

                    // Trigger settings other than a bit trigger on bit data also count as advanced
                    // properties that were visited.
                    if (this.objTriggerConditionSettingCDC.InputTriggerType != eTriggerType.Bit)
                    {
                        IsAdvancedPropVisited = true;
                    }
                    if (this.objTriggerConditionSettingCDC.InputDataType != eDataType.E_DT_BIT)
                    {
                        IsAdvancedPropVisited = true;
                    }

                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                }
            }

            // Applies the new mode's control visibility and restores Write and SourceDataTransfer
            // from the original.
            this.SetCurrentModeOnUI();
        }

        private bool ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty)
        {
            bool isValidationSuccess = true;

            // The reset check runs when advanced properties were touched, or when the part was
            // stored in advanced mode and is now basic. The General-tab checks run only if that
            // check passed, so cancelling the reset prompt stops validation.
            if (IsAdvancedPropVisited || (this.bitButtonCDC_LocalCopy.CurrentMode == CDC.eCurrentMode.E_BASIC_MODE && this.bitButtonCDC_Original.CurrentMode == CDC.eCurrentMode.E_ADVANCED_MODE))
            {
                isValidationSuccess = ValidationsForAdvancedAndBasicMode();
            }

            if (isValidationSuccess == true)
                isValidationSuccess = this.ValidationsForGeneralTabPage(ref isDeviceNameToBeKeptEmpty);

            return isValidationSuccess;
        }

        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool isValidationSuccess = true;

            // Only basic mode prompts; in advanced mode the method returns true without asking.
            if (this.bitButtonCDC_LocalCopy.CurrentMode == CDC.eCurrentMode.E_BASIC_MODE)
            {
                // OK resets the advanced-only settings below to their basic defaults; Cancel
                // returns false, which keeps the dialog open.
                if(MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)      
                {
                    isValidationSuccess = true;
                    bitButtonCDC_LocalCopy.Write = 1;
                    bitButtonCDC_LocalCopy.ViewMode = CDC.eViewMode.E_BUTTON;
                    // Checking the Button radio raises its CheckedChanged handler, which clears
                    // the view device box and sets IsAdvancedPropVisited; the flag is cleared
                    // again at the end of this branch.
                    bitButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.Checked = true;
                    bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;

                    bitButtonCDC_LocalCopy.SReferenceOrTriggerDevice = string.Empty;

                    this.ResetTriggerConditionSettings();
                    this.ResetVisibleTriggerConditionSettings();
                    this.ResetOptionTabSettings();

                    IsAdvancedPropVisited = false;
                }
                else
                {
                    isValidationSuccess = false;
                }
            }

            return isValidationSuccess;
        }

        /// <summary>
        /// Validation for Write value
        /// </summary>
        /// <returns>is validarion Successful</returns>
        private bool ValidateWriteOrSourceDataTransferValue(byte writeOrSourceDataTransferValue)
        {
            int value = Convert.ToInt32(writeOrSourceDataTransferValue);

            bool isValidationSuccess = false;

            // The accepted range is 1 to 64: 0 and 65 fail, while 1 and 64 pass. On failure the
            // General tab is selected so the caller can focus the input, and the error box is
            // shown. The method returns false whichever way the box is closed.
            if (value == 0 || value > 64)
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;

                if (MessageBox.Show(errMessageWriteValue, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    isValidationSuccess = false;
                }
            }
            else
            {
                isValidationSuccess = true;
            }

            return isValidationSuccess;
        }

        private void SaveDataOnGeneralTabPage()
        {
            // Device texts are stored first; the conditions below then blank the ones the current
            // modes do not use.
            SetDeviceAddressValuesFromTextBoxToCDC();

            // Example: with Momentary action and Button view, Write and SourceDataTransfer become
            // 1 and SSourceDevice and SReferenceOrTriggerDevice become empty; only
            // SDestinationDevice keeps its text.
            if (this.bitButtonCDC_LocalCopy.ActionMode != eActionMode.E_SET && this.bitButtonCDC_LocalCopy.ActionMode != eActionMode.E_RESET)
            {
                this.bitButtonCDC_LocalCopy.Write = (byte)this.minValueForWriteOrSourceDataTransfer; ;
            }

            if (this.bitButtonCDC_LocalCopy.ActionMode != eActionMode.W_R)
            {
                this.bitButtonCDC_LocalCopy.SSourceDevice = string.Empty;
                this.bitButtonCDC_LocalCopy.SourceDataTransfer = (byte)this.minValueForWriteOrSourceDataTransfer;
            }

            if (this.bitButtonCDC_LocalCopy.ViewMode != eViewMode.E_DEVICE)     
            {
                this.bitButtonCDC_LocalCopy.SReferenceOrTriggerDevice = string.Empty;
            }
        }

        private bool ValidationsForGeneralTabPage(ref bool isDeviceNameToBeKeptEmpty)
        {
            bool isValidationSuccess = true;


            // Checks run in a fixed order, each only while all earlier ones passed, so only the
            // first failing check reports. Write is checked only while its input is enabled, which
            // ActionModeCmbBx_SelectedIndexChanged allows for Set and Reset. The check reads the
            // copy's value, which ValueChanged keeps in step with the box.
            if (this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Enabled == true)
            {
                bool isValidWrite = ValidateWriteOrSourceDataTransferValue(this.bitButtonCDC_LocalCopy.Write);
                if (isValidWrite == false)
                {
                    this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Focus();
                    isValidationSuccess = isValidWrite;
                }
            }

            if (isValidationSuccess == true && this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Enabled == true)
            {
                bool isValidSourceDataTransfer = ValidateWriteOrSourceDataTransferValue(this.bitButtonCDC_LocalCopy.SourceDataTransfer);
                if (isValidSourceDataTransfer == false)
                {
                    this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Focus();
                    isValidationSuccess = isValidSourceDataTransfer;
                }
            }

            // An empty destination is not rejected here; ValidationForDeviceEmpty handles it after
            // the base OK step. The category strings match those given to the dialog opened in
            // DeviceBtn_Click for the same box.
            if (isValidationSuccess == true && !String.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx.Text))
            {
                if (ValidateSelectedDeviceNameForInvalidCase(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx, "BIT_RW") == false)
                {
                    isValidationSuccess = false;
                }
            }

            // The source and view switching devices are checked only when non-empty and enabled.
            if (isValidationSuccess == true &&
                !String.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Text) &&
                this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Enabled == true)
            {
                if (ValidateSelectedDeviceNameForInvalidCase(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx, "BIT_R_RW") == false)
                {
                    isValidationSuccess = false;
                }
            }

            if (isValidationSuccess == true &&
                !String.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text) &&
                this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled == true)
            {
                if (ValidateSelectedDeviceNameForInvalidCase(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW") == false)
                {
                    isValidationSuccess = false;
                }
            }

            if (isValidationSuccess == true)
            {
                // The flag is reset right before the emptiness check, so
                // !isDeviceNameToBeKeptEmpty is true when the check is called. Since && binds
                // tighter than ||, the block is entered when the box is enabled and the check
                // returns true or sets the flag. Validation then fails only if the flag stayed
                // false.
                isDeviceNameToBeKeptEmpty = false;
                if (this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx.Enabled == true &&
                    (!isDeviceNameToBeKeptEmpty && ValidateOtherThanDestinationDeviceNameForEmpty(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx, ref isDeviceNameToBeKeptEmpty) ||
                    isDeviceNameToBeKeptEmpty))
                {
                    if (!isDeviceNameToBeKeptEmpty)
                        isValidationSuccess = false;
                }
            }

            if (isValidationSuccess == true)
            {
                // This second reset means the flag returned to BtnOk_Click reflects only the view
                // switching device check.
                isDeviceNameToBeKeptEmpty = false;
                if (this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled == true &&
                    (!isDeviceNameToBeKeptEmpty && ValidateOtherThanDestinationDeviceNameForEmpty(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, ref isDeviceNameToBeKeptEmpty) ||
                    isDeviceNameToBeKeptEmpty))
                {
                    if (!isDeviceNameToBeKeptEmpty)
                        isValidationSuccess = false;
                }
            }

            return isValidationSuccess;
        }

        private void ValidatePartName()
        {
            int selectionStart = this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.SelectionStart;
            string partNameString = String.Empty;
            partNameString = this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text;
            int charLength = Helper.GetByteCount(partNameString);
            if (charLength > 20)
            {
                do
                {
                    partNameString = partNameString.Remove(partNameString.Length - 1);
                } while (Helper.GetByteCount(partNameString) > 20);

                this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text = partNameString;
                this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.SelectionStart = selectionStart;
            }

            this.bitButtonCDC_LocalCopy.PartName = this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text;
        }

        /// <summary>
        /// Sets BIT Button On and Off
        /// </summary>
        private void EnabledDisableOnOffTextBtn()
        {
            // E_NO_IMAGE means no image, so neither text button can be used.
            if (CDC.eImageType.E_NO_IMAGE == this.bitButtonCDC_LocalCopy.ImageType)
            {
                this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                // With UseTextBrowser checked, both buttons are disabled. When it is unchecked,
                // the OFF button follows whether a part name exists, and the ON button also needs
                // SetByState checked; a name with SetByState unchecked enables OFF only.
                switch (this.bitButtonCDC_LocalCopy.UseTextBrowser)
                {
                    case eCheckState.E_UNCHECKED:
                        switch (this.bitButtonCDC_LocalCopy.SetByState)
                        {
                            case eCheckState.E_UNCHECKED:
                                this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                                break;
                            case eCheckState.E_CHECKED:
                                if (string.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                                    this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                                else
                                    this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = true;
                                break;
                        }

                        if (string.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                            this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                        else
                            this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = true;

                        break;
                    case eCheckState.E_CHECKED:
                        this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                        this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                        break;
                }
            }
        }

        private void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            // SavePartName runs first; the text button states are then set from the image type and
            // the box text.
            SavePartName(this.bitButtonPropertiesGeneralTabPage.partNameTxtBx);

            if (this.bitButtonCDC_LocalCopy.ImageType == CDC.eImageType.E_NO_IMAGE)
            {
                this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                // An empty name disables both buttons, since both copy the part name into a label;
                // otherwise EnabledDisableOnOffTextBtn decides.
                if (string.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                {
                    this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                    this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                }
                else
                    EnabledDisableOnOffTextBtn();
            }
        }

        /// <summary>
        /// Sets During OFF Message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OffTextBtn_Click(object sender, EventArgs e)
        {
            // Copies the part name into the OFF label; an existing label is overwritten only after
            // the user confirms with OK.
            if (string.IsNullOrEmpty(this.bitButtonCDC_LocalCopy.OFFLabel))
            {
                this.bitButtonCDC_LocalCopy.OFFLabel = this.bitButtonCDC_LocalCopy.PartName;
            }
            else
            {
                if (MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.bitButtonCDC_LocalCopy.OFFLabel = this.bitButtonCDC_LocalCopy.PartName;
                }
            }
        }

        /// <summary>
        /// Sets During ON Message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBtn_Click(object sender, EventArgs e)
        {
            // Same rule as the OFF button, applied to the ON label.
            if (string.IsNullOrEmpty(this.bitButtonCDC_LocalCopy.ONLabel))
            {
                this.bitButtonCDC_LocalCopy.ONLabel = this.bitButtonCDC_LocalCopy.PartName;
            }
            else
            {
                if (MessageBox.Show(messageStringOFF_ON_TextValidation, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.bitButtonCDC_LocalCopy.ONLabel = this.bitButtonCDC_LocalCopy.PartName;
                }
            }
        }

        /// <summary>
        /// Sets Action Mode On UI
        /// </summary>
        private void SetActionModeOnUI()
        {
            // Maps the stored mode to its item index; an unknown mode selects index 0, which the
            // SelectedIndexChanged handler turns into E_SET when the selection changes.
            switch (this.bitButtonCDC_LocalCopy.ActionMode)
            {
                case eActionMode.E_SET:
                    this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;
                case eActionMode.E_RESET:
                    this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 1;
                    break;
                case eActionMode.E_MOMENTARY:
                    this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 2;
                    break;
                case eActionMode.E_ALTERNATE:
                    this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 3;
                    break;
                case eActionMode.E_TOGGLE:
                    this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 4;
                    break;
                case eActionMode.W_R:
                    this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 5;
                    break;
                default:
                    this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Sets Action Mode In CDC
        /// </summary>
        private void SetActionModeInCDC()
        {
            // Inverse of SetActionModeOnUI; -1, meaning no selection, and any other unlisted index
            // both fall through to E_SET.
            switch (this.bitButtonPropertiesGeneralTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    this.bitButtonCDC_LocalCopy.ActionMode = eActionMode.E_SET;
                    break;
                case 1:
                    this.bitButtonCDC_LocalCopy.ActionMode = eActionMode.E_RESET;
                    break;
                case 2:
                    this.bitButtonCDC_LocalCopy.ActionMode = eActionMode.E_MOMENTARY;
                    break;
                case 3:
                    this.bitButtonCDC_LocalCopy.ActionMode = eActionMode.E_ALTERNATE;
                    break;
                case 4:
                    this.bitButtonCDC_LocalCopy.ActionMode = eActionMode.E_TOGGLE;
                    break;
                case 5:
                    this.bitButtonCDC_LocalCopy.ActionMode = eActionMode.W_R;
                    break;
                default:
                    this.bitButtonCDC_LocalCopy.ActionMode = eActionMode.E_SET;
                    break;
            }
        }

        private void ActionModeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetActionModeInCDC();

            // W_R enables only the source data group, Set and Reset enable only the write input,
            // and Momentary, Alternate and Toggle disable both. These Enabled states decide which
            // values ValidationsForGeneralTabPage checks.
            if ((eActionMode.W_R == this.bitButtonCDC_LocalCopy.ActionMode))
            {
                this.bitButtonPropertiesGeneralTabPage.writeLbl.Enabled = false;
                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Enabled = false;
                this.bitButtonPropertiesGeneralTabPage.SourceDataGroupPanel.Enabled = true;
            }
            else if (this.bitButtonCDC_LocalCopy.ActionMode == eActionMode.E_SET || (eActionMode.E_RESET == this.bitButtonCDC_LocalCopy.ActionMode) )
            {
                this.bitButtonPropertiesGeneralTabPage.writeLbl.Enabled = true;
                this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Enabled = true;
                this.bitButtonPropertiesGeneralTabPage.SourceDataGroupPanel.Enabled = false;
            }
            else if ((eActionMode.E_MOMENTARY == this.bitButtonCDC_LocalCopy.ActionMode) ||
                (eActionMode.E_ALTERNATE == this.bitButtonCDC_LocalCopy.ActionMode) ||
                (eActionMode.E_TOGGLE == this.bitButtonCDC_LocalCopy.ActionMode)) 
                {
                    this.bitButtonPropertiesGeneralTabPage.writeLbl.Enabled = false;
                    this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Enabled = false;
                    this.bitButtonPropertiesGeneralTabPage.SourceDataGroupPanel.Enabled = false;
            }
        }

        private void DeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.ButtonX dotNetBarButtonX = sender as DevComponents.DotNetBar.ButtonX;

                // The sender is matched by Name, and each button opens the NV3HelperFunctions
                // dialog for its own text box, with the same category string
                // ValidationsForGeneralTabPage later checks that box against.
                if (dotNetBarButtonX.Name == this.bitButtonPropertiesGeneralTabPage.destinationDeviceBtn.Name)
                {
                    WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx, "BIT_RW");
                }
                else if (dotNetBarButtonX.Name == this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceBtn.Name)
                {
                    WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx, "BIT_R_RW");
                }
                else if (dotNetBarButtonX.Name == this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Name)
                {
                    WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW");
                }
            }
            catch (Exception ex)
            {
                // Failures while opening the dialog are logged and the properties dialog stays
                // open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        private void WriteOrSourceDataTransferIntegerInput_ValueChanged(object sender, EventArgs e)
        {
            DevComponents.Editors.IntegerInput integerInput = sender as DevComponents.Editors.IntegerInput;

            if (integerInput.Name == this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Name)
            {
                // Only the write input counts as an advanced property edit; source transfer
                // changes leave the flag as it is.
                IsAdvancedPropVisited = true;
            }
         
            if (integerInput.Name == this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Name)
            {
                // An empty box stores 0, which ValidateWriteOrSourceDataTransferValue rejects if
                // the input is enabled at OK; IntegerInput_LostFocus replaces the blank when the
                // box loses focus.
                if (!string.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Text))
                {
                    bitButtonCDC_LocalCopy.Write = Convert.ToByte(this.bitButtonPropertiesGeneralTabPage.writeIntegerInput.Text);
                }
                else
                {
                    bitButtonCDC_LocalCopy.Write = 0;
                }
            }
            else if (integerInput.Name == this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Name)
            {
                if (!string.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Text))
                {
                    bitButtonCDC_LocalCopy.SourceDataTransfer = Convert.ToByte(this.bitButtonPropertiesGeneralTabPage.sourceDataTransferIntegerInput.Text);
                }
                else
                {
                    bitButtonCDC_LocalCopy.SourceDataTransfer = 0;
                }
            }
        }

        private void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {
            // No image turns off blinking on the view tab and disables the base view controls and
            // both text buttons.
            if (CDC.eImageType.E_NO_IMAGE == this.bitButtonCDC_LocalCopy.ImageType)
            {
                this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;

                viewPropertiesTabPage.chkBlink.Checked = false;

                this.EnableDisableControl(false);
                this.EnableDisableOffOnControls(false);
            }
            else
            {
                this.EnableDisableControl(true);
                // A standard image enables the OFF/ON controls, checks the standard radio on the
                // view tab and repaints the icon; a picture image keeps the OFF/ON controls
                // disabled.
                if (this.bitButtonCDC_LocalCopy.ImageType == eImageType.E_STANDARD_IMAGE)
                {
                    this.EnableDisableOffOnControls(true);
                    viewPropertiesTabPage.rdoStandard.Checked = true;
                    viewPropertiesTabPage.pBoxIcon.Invalidate();
                }
                else if (CDC.eImageType.E_PICTURE_IMAGE == this.bitButtonCDC_LocalCopy.ImageType)
                {
                    this.EnableDisableOffOnControls(false);
                }
                // Same rule as EnabledDisableOnOffTextBtn, except that an empty part name leaves a
                // button's Enabled state unchanged instead of disabling it.
                switch (this.bitButtonCDC_LocalCopy.UseTextBrowser)
                {
                    case eCheckState.E_UNCHECKED:
                        switch (this.bitButtonCDC_LocalCopy.SetByState)
                        {
                            case eCheckState.E_UNCHECKED:
                                this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                                break;
                            case eCheckState.E_CHECKED:
                                if (!string.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                                    this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = true;
                                break;
                        }

                        if (!string.IsNullOrEmpty(this.bitButtonPropertiesGeneralTabPage.partNameTxtBx.Text))
                            this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = true;

                        break;
                    case eCheckState.E_CHECKED:
                        this.bitButtonPropertiesGeneralTabPage.offTextBtn.Enabled = false;
                        this.bitButtonPropertiesGeneralTabPage.onTextBtn.Enabled = false;
                        break;
                }
            }

        }

        /// <summary>
        /// Sets Bit Button
        /// </summary>
        void SetButtonState()
        {
            // Button view uses no reference device, so the box is cleared and locked along with
            // its dialog button.
            bitButtonCDC_LocalCopy.ViewMode = eViewMode.E_BUTTON;

            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Enabled = false; 
        }

        /// <summary>
        /// Sets No Image
        /// </summary>
        void SetNoImageState()
        {
            // Besides clearing and locking the reference device, No Image empties both the OFF and
            // the ON label.
            bitButtonCDC_LocalCopy.ViewMode = eViewMode.E_NOIMAGE;

            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
            ((PartLabelCDC)bitButtonCDC_LocalCopy).OFFLabel = string.Empty;
            ((PartLabelCDC)bitButtonCDC_LocalCopy).ONLabel = string.Empty;
        }

        /// <summary>
        /// Sets Device
        /// </summary>
        void SetDeviceState()
        {
            bitButtonCDC_LocalCopy.ViewMode = eViewMode.E_DEVICE;

            // Only Device view unlocks the reference device box and its button; any text already
            // in the box is kept.
            if (this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled == false)
            {
                this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = true;
                this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceBtn.Enabled = true;
            }
        }

        

        private void ViewSwitchingMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is matched by Name and Checked is not read. IsAdvancedPropVisited is set
            // for any radio change, including the programmatic ones in SetDialogInfo and
            // ValidationsForAdvancedAndBasicMode, which those callers clear afterwards.
            DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            IsAdvancedPropVisited = true;

            if (checkBoxX.Name == this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodButtonRb.Name)
            {
                SetButtonState();
                // A picture image is kept; any other image type, including E_NO_IMAGE left by No
                // Image, becomes Standard.
                bitButtonCDC_LocalCopy.ImageType = CDC.eImageType.E_PICTURE_IMAGE == bitButtonCDC_LocalCopy.ImageType ? CDC.eImageType.E_PICTURE_IMAGE : CDC.eImageType.E_STANDARD_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
            else if (checkBoxX.Name == this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodNoImageRb.Name)
            {
                SetNoImageState();
                // No Image is stored as the E_NO_IMAGE image type, which disables the text buttons and
                // clears the ON and OFF labels.
                bitButtonCDC_LocalCopy.ImageType = CDC.eImageType.E_NO_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
                // No Image also unchecks the set-by-state box on the registration text tab.
                this.registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
            }
            else if (checkBoxX.Name == this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceRb.Name)
            {
                SetDeviceState();
                // Device view keeps a picture image and otherwise uses a standard image, the same
                // rule as Button view.
                bitButtonCDC_LocalCopy.ImageType = CDC.eImageType.E_PICTURE_IMAGE == bitButtonCDC_LocalCopy.ImageType ? CDC.eImageType.E_PICTURE_IMAGE : CDC.eImageType.E_STANDARD_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
        }

        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Tabs are identified by index: 0 is handled as the General tab and 2 as the
            // registration text tab. The trigger condition and option tabs are inserted at 3 and
            // 4, after both, so these indices hold in either mode.
            switch (this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex)
            {
                case 0:
                    // Recomputes the text button states on returning to the General tab.
                    EnabledDisableOnOffTextBtn();
                    break;
                case 2:
                    // With No Image, the registration text tab is disabled, its text IDs are set
                    // to 0, and its labels and check boxes are cleared.
                    if (bitButtonCDC_LocalCopy.ViewMode == CDC.eViewMode.E_NOIMAGE)
                    {
                        this.registrationTextPropertiesTabPage.Enabled = false;

                        this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                        this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;

                        this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
                        bitButtonCDC_LocalCopy.OFFTextID = 0;
                        bitButtonCDC_LocalCopy.ONTextID = 0;

                        bitButtonCDC_LocalCopy.OFFLabel = string.Empty;
                        bitButtonCDC_LocalCopy.ONLabel = string.Empty;

                        this.registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
                    }
                    else
                    {
                        this.registrationTextPropertiesTabPage.Enabled = true;
                    }

                    // The boxes are written only when they differ from the labels, which avoids
                    // raising TextChanged for an unchanged value.
                    if (!string.Equals(registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text, bitButtonCDC_LocalCopy.OFFLabel))
                    {
                        registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = bitButtonCDC_LocalCopy.OFFLabel;
                    }

                    if (!string.Equals(registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text, bitButtonCDC_LocalCopy.ONLabel))
                    {
                        registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = bitButtonCDC_LocalCopy.ONLabel;
                    }
                    break;
            }
        }

        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            // Each box's text goes through GetDeviceAddressForCDCValues before it is stored;
            // SaveDataOnGeneralTabPage applies the empty-field rules separately.
            bitButtonCDC_LocalCopy.SDestinationDevice = GetDeviceAddressForCDCValues(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx);

            bitButtonCDC_LocalCopy.SSourceDevice = GetDeviceAddressForCDCValues(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx);

            bitButtonCDC_LocalCopy.SReferenceOrTriggerDevice = GetDeviceAddressForCDCValues(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx);
        }

        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // The current box texts are first stored in the copy, then each box is refilled from
            // the stored value through UpdateTextBoxValues.
            SetDeviceAddressValuesFromTextBoxToCDC();

            UpdateTextBoxValues(this.bitButtonPropertiesGeneralTabPage.destinationDeviceTxtBx, bitButtonCDC_LocalCopy.SDestinationDevice);

            UpdateTextBoxValues(this.bitButtonPropertiesGeneralTabPage.sourceDataDeviceTxtBx, bitButtonCDC_LocalCopy.SSourceDevice);

            UpdateTextBoxValues(this.bitButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx, bitButtonCDC_LocalCopy.SReferenceOrTriggerDevice);
        }
    }
}
