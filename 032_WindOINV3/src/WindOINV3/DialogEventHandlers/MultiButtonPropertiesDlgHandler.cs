/*
 * Drives the properties dialog for a multi-function button. All edits go to a clone of the part's
 * data, in which the user builds an ordered list of child commands: bit write, word write,
 * go-to-screen, print, key and script. Construction runs Init, which builds the General tab,
 * attaches the handlers, fills the command grid from the clone and opens the dialog modally. Every
 * add, copy, edit, delete or move changes LstCommandType first and then rebuilds the grid from it,
 * so a grid row index is used directly as an index into that list. Each child command is edited by
 * constructing its own properties handler on a temporary component and reading back the result.
 * Cancel only closes the dialog; OK validates and then assigns the clone to the component.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using TCE;
using Data.Core;
using WindOINV3.DialogManager;
using WindLDR.Globals;
using WindOINV3.PictureManager;
using WindOINV3.CDC;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.FontManager;
using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Properties-dialog handler for a multi-function button part, built on
    /// PartObjectPropertiesDlgHandler, whose fields it fills and uses (partObjectPropertiesDialog,
    /// newPartLabelCDC, initialPartLabelCDC, the tab pages and the mode strings). The parameterless
    /// constructor prepares nothing; only the component constructor sets up the data and opens the
    /// dialog.
    /// </summary>
    class MultiButtonPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region Member Variables

        /// <summary>
        /// General tab content created in Init. Every handler in this class reads or writes its
        /// controls, so it must exist before SubscribeEvents runs.
        /// </summary>
        protected MultiButtonPropertiesGeneralTabPage generalTabPage;
        /// <summary>
        /// Panel that CreateTabPage produces for the General tab; it is passed by ref so that
        /// CreateTabPage can assign it.
        /// </summary>
        protected TabControlPanel generalTbCtrlPanel;
        /// <summary>
        /// The part being edited. Its partDataCDC is replaced by the working copy only when OK gets
        /// through all checks.
        /// </summary>
        protected PartObjectComponent selectedComponent;
        /// <summary>
        /// Layer order captured at construction and written back to the component on OK, so the
        /// part keeps its stacking position after its data object is replaced.
        /// </summary>
        private LayerOrderFrontBack optionSelMsgScLevelOrder;

        /// <summary>
        /// Holds the MulitpleFunctionButtonCDC object reference.
        /// This will be used for updating UI components initially and 
        /// holds the temporary data while changes are being made for OK and Cancel operations.
        /// </summary>
        protected MultiFunctionButtonCDC mulFuncBtnAdvBas;

        /// <summary>
        /// Holds the MulitpleFunctionButtonCDC object references.
        /// This holds the initial data orginally fetched.
        /// </summary>
        protected MultiFunctionButtonCDC initMultiFunctionButtonCDC;

        /// <summary>
        /// Column indices of the command grid, in the order InitialiseGrid adds the columns and
        /// PopulateGridData fills the sub-items: 0 is the command type text, 1 the command part
        /// name and 2 the device text. The double-click handler treats column 2 as the device
        /// column.
        /// </summary>
        private const Int32 DEVICE_COL_NO = 2;
        private const Int32 COMMANDTYPE_COL_NO = 1;
        private const Int32 COMMANDNAME_COL_NO = 0;
        /// <summary>
        /// Command count at which the list counts as full and Add and Copy are disabled.
        /// </summary>
        private const Int32 MAX_ROWS = 32;
        /// <summary>
        /// Sentinel for no selected row. ListView indices are never negative, so -1 cannot match a
        /// real row.
        /// </summary>
        private const Int32 INVALID_LIST_INDEX = -1;
        /// <summary>
        /// Inidcates whether the dialog has to be opened with the "goto screen" command ScreenNo focused
        /// </summary>
        private bool isFocusScreenNo;

        #endregion Member Variables

        #region Constructors


        /// <summary>
        /// Default constructor
        /// </summary>
        public MultiButtonPropertiesDlgHandler()
        {
        }


        /// <summary>
        /// Overloaded constructor.
        /// This constructor is used to initialize DialogEventHandler 
        /// based on component.
        /// </summary>
        /// <param name="component"></param>
        public MultiButtonPropertiesDlgHandler(IComponent component)
        {
            // The caller must pass a PartObjectComponent whose data is a MultiFunctionButtonCDC.
            // With any other type these casts throw, or the Clone call below fails on a null
            // result.
            selectedComponent = (PartObjectComponent)component;
            optionSelMsgScLevelOrder = selectedComponent.LayerOrder;
            // Working copy. Every edit in the dialog goes to this clone, so the component's own
            // data object is not touched until OK hands the clone to the component.
            mulFuncBtnAdvBas = (MultiFunctionButtonCDC)(((ShapeComponent)selectedComponent).partDataCDC as MultiFunctionButtonCDC).Clone();
            // Reference to the component's current data object, kept as the original. It is not a
            // clone.
            initMultiFunctionButtonCDC = ((ShapeComponent)selectedComponent).partDataCDC as MultiFunctionButtonCDC;

            // Second clone, taken from the working copy before any edit. OK passes it together
            // with newPartLabelCDC to SetImageProperties and
            // UpdateTextIdUsedDictionaryForPartObject as the before state.
            initialPartLabelCDC = (PartLabelCDC)mulFuncBtnAdvBas.Clone();
            // From here newPartLabelCDC and mulFuncBtnAdvBas name the same object, so base-class
            // edits made through newPartLabelCDC land in the working copy, and the reverse.
            newPartLabelCDC = mulFuncBtnAdvBas;
            // The mode-propagation checks in the add and edit paths compare against this entity
            // type.
            newPartLabelCDC.EntityType = eEntityType.E_MULTIFUNCTION_BUTTON;
            // Init ends with ShowDialog, so this constructor does not return until the dialog has
            // closed.
            Init();
        }

        #endregion Constructors


        #region Methods

        /// <summary>
        /// Functions used to initilize command Buttons properties window
        /// </summary>
        protected override void Init()
        {

            // Cleared on the component's current data when the dialog opens. BtnOk_Click sets it
            // to true on the working copy once the changes are committed.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = (XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_TITLE_50"));
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;

            // DialogType must be set before CreateDialog, which builds a dialog of the configured
            // type. The cast assumes that type is PartObjectPropertiesDialog.
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;

            // The General tab is created and added to the tab control before base.Init runs.
            this.generalTabPage = new MultiButtonPropertiesGeneralTabPage();
            generalTabPage.partNameTxtBx.MaxByteLength = 20;
            this.CreateTabPage(ref this.generalTbItem, ref this.generalTbCtrlPanel, this.generalTabPage);
            generalTbItem.Text = this.generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            // The trigger device text box takes its IME mode from the application's auto-change
            // IME setting.
            this.SetDeviceImeModeFromAutoChangeIME();

            // SubscribeEvents runs after base.Init and before any control is filled. As a result,
            // the programmatic changes made by SetDialogInfo reach these handlers, except where
            // SetDialogInfo detaches them on purpose.
            base.Init();
            this.SubscribeEvents();

            partObjectPropertiesDialog.tabControl1.Refresh();
            // InitialiseGrid must come before PopulateGridData, which writes sub-items into the
            // three columns it creates. SetDialogInfo rebuilds the grid once more after loading
            // the other values.
            this.InitialiseGrid();
            this.PopulateGridData();
            this.SetDialogInfo();
            // No row is selected yet, so this leaves Edit, Delete, Copy, Up and Down disabled. Add
            // is enabled unless the list already holds MAX_ROWS commands.
            this.EnableDisableControls();
            // SetDialogInfo checks one of the view-switching radio buttons, and their shared
            // handler sets IsAdvancedPropVisited. Resetting the flag here means that only later
            // user actions trigger the advanced/basic validation on OK.
            this.IsAdvancedPropVisited = false;
            // When opened from the context menu, the dialog starts on the registration text tab.
            // SetSelectedTab then applies the component-based tab choice.
            if (this.IsInvokedFromContextMenu())
                partObjectPropertiesDialog.tabControl1.SelectedTab = registrationTextTbItem;
            this.SetSelectedTab(selectedComponent);

            this.viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            this.viewPropertiesTabPage.OnPatternPicker.SelectedComponent = selectedComponent.ComponentType;

            storeSecuritySettingsTopDevice = UserManagerCDC.Instance.StoreSecuritySettingsTopDevice;
            // Modal call: it blocks until a handler closes the dialog, which is why it is the last
            // step of Init.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Applies the IME mode chosen by the global auto-change IME setting to the trigger device
        /// text box.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode deviceImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            generalTabPage.viewSwitchingMethodDeviceTxtBx.ImeMode = deviceImeMode;
        }

        /// <summary>
        /// Subscribes events onto dialog box tab controls
        /// </summary>
        protected void SubscribeEvents()
        {
            // Each handler is attached once per dialog. Calling this method a second time would
            // run every handler twice per event.
            generalTabPage.partNameTxtBx.TextChanged += new EventHandler(this.PartNameTxtBx_TextChanged);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler (this.BtnAdvancedBasic_Click);
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(this.BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(this.BtnCancel_Click);

            // Entering any control outside the command list clears the list's selection through
            // OnLostFocusFromFunctionList. This keeps Edit, Delete, Copy, Up and Down disabled
            // while the user works elsewhere on the tab.
            generalTabPage.partNameTxtBx.Enter += new EventHandler(this.OnLostFocusFromFunctionList);
            generalTabPage.offTextBtn.Enter += new EventHandler(this.OnLostFocusFromFunctionList);
            generalTabPage.onTextBtn.Enter += new EventHandler(this.OnLostFocusFromFunctionList);

            // Buttons and combo boxes that act on the command list and on the working copy's list
            // settings.
            generalTabPage.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            generalTabPage.actionModeCmbBx.SelectedIndexChanged += new EventHandler(this.actionModeCmbBx_SelectedIndexChanged);
            generalTabPage.cmbCommandType.SelectedIndexChanged += new EventHandler(this.cmbCommandType_SelectedIndexChanged);
            generalTabPage.btnUP.Click += new EventHandler(this.btnUP_Click);
            generalTabPage.btnDown.Click += new EventHandler(this.btnDown_Click);
            generalTabPage.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            generalTabPage.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // Double-click opens either the full command dialog or a device picker, depending on
            // the clicked column and command type.
            generalTabPage.lstCommand.MouseDoubleClick +=new MouseEventHandler(this.lstCommand_MouseDoubleClick);
            generalTabPage.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            generalTabPage.lstCommand.SelectedIndexChanged += new EventHandler(this.lstCommand_SelectedIndexChanged);

            generalTabPage.offTextBtn.Click += new EventHandler(this.OffTextBtn_Click);
            generalTabPage.onTextBtn.Click += new EventHandler(this.OnTextBtn_Click);

            generalTabPage.actionModeCmbBx.Enter += new EventHandler(this.OnLostFocusFromFunctionList);
            generalTabPage.cmbCommandType.Enter += new EventHandler(this.OnLostFocusFromFunctionList);

            // All three view-switching radio buttons share one handler, which tells them apart by
            // control Name.
            generalTabPage.viewSwitchingMethodButtonRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            generalTabPage.viewSwitchingMethodDeviceRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            generalTabPage.viewSwitchingMethodNoImageRb.CheckedChanged += new EventHandler(ViewSwitchingMethodRadioButton_CheckedChanged);
            generalTabPage.viewSwitchingMethodDeviceBtn.Click += new EventHandler(this.DeviceBtn_Click);
            

            generalTabPage.viewSwitchingMethodButtonRb.Enter += new EventHandler(OnLostFocusFromFunctionList);
            generalTabPage.viewSwitchingMethodDeviceRb.Enter += new EventHandler(OnLostFocusFromFunctionList);
            generalTabPage.viewSwitchingMethodNoImageRb.Enter += new EventHandler(OnLostFocusFromFunctionList);
            generalTabPage.viewSwitchingMethodDeviceBtn.Enter += new EventHandler(OnLostFocusFromFunctionList);
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Enter += new EventHandler(OnLostFocusFromFunctionList);

            
            // Tab changes refresh the On/Off text buttons (General tab) or sync the registration
            // text tab from the working copy.
            partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);

        }

        /// <summary>
        /// Recomputes which command-list buttons are enabled, from the command count and the first
        /// selected row; call it after any change to LstCommandType or to the selection. Final
        /// rules: Add needs fewer than MAX_ROWS commands; Copy needs a selected row and fewer than
        /// MAX_ROWS; Edit needs a selected row; Delete needs a selected index inside the list; Up
        /// needs an index above 0; Down needs a row below the selection.
        /// </summary>
        protected void EnableDisableControls()
        {
            // If number of items in list == 32, command list is full so disable button Add otherwise enable
            Int32 numValidItems = mulFuncBtnAdvBas.LstCommandType.Count;
            Int32 selIndex = INVALID_LIST_INDEX;
            // if no item is selected there will be NO indices (used to be Null)
            if (0 < generalTabPage.lstCommand.SelectedIndices.Count)
            {
                // Only the first selected index is used; with several rows selected, the others
                // are ignored.
                selIndex = generalTabPage.lstCommand.SelectedIndices[0];
            }

            Boolean flag = true;
            //If no command is added or list contains 32(0-31) items
            //or Single item is selected which is the last item
            //or else disable the "Copy up" and "Copy down" buttons
            if ((0 == numValidItems) || ((MAX_ROWS) <= numValidItems) || ((MAX_ROWS - 1) == (selIndex)))
            {
                flag = false;

            }

            generalTabPage.btnCopy.Enabled = flag;
            generalTabPage.btnUP.Enabled = flag;
            generalTabPage.btnDown.Enabled = flag;

            //Enable Delete and Edit Buttons only if an item is selected
            flag = true;

            // Example: with 3 commands and index 1 selected, 0 < 1 < 3 holds and Delete is
            // enabled. With no selection (-1) or an empty list, Delete is disabled.
            if (0 >= numValidItems)
            {
                flag = false;
            }
            // INVALID_LIST_INDEX is (-1)
            else if (INVALID_LIST_INDEX < selIndex && selIndex < numValidItems)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            // since selIndex will be 0 or positive value for valid list selection
            // added safeguard code from applying -1 also for multiple button selection
            generalTabPage.btnDelete.Enabled = flag;

            // The MAX_ROWS cap is enforced only through these buttons: with 32 commands, Add and
            // Copy are switched off.
            if (MAX_ROWS <= numValidItems)
            {
                generalTabPage.btnAdd.Enabled = false;
                generalTabPage.btnCopy.Enabled = false;
            }
            else
            {
                generalTabPage.btnAdd.Enabled = true;
                generalTabPage.btnCopy.Enabled = true;
            }

            // This check runs after the count check, so Copy stays disabled for a full list even
            // when a row is selected.
            if (generalTabPage.lstCommand.SelectedItems.Count > 0)
            {
                generalTabPage.btnEdit.Enabled = true;

                if (numValidItems < MAX_ROWS)
                {
                    generalTabPage.btnCopy.Enabled = true;
                }
            }
            else
            {
                generalTabPage.btnEdit.Enabled = false;
                generalTabPage.btnCopy.Enabled = false;
            }

            // Up needs a row above the selection. Index 0, or no selection (-1), disables it.
            if (selIndex <= 0)
            {

                generalTabPage.btnUP.Enabled = false;
            }
            else
            {
                generalTabPage.btnUP.Enabled = true;
            }

            // With no selection, Down is switched off and the method stops here, before the
            // comparison with the command count.
            if (selIndex < 0)
            {
                generalTabPage.btnDown.Enabled = false;
                return;
            }

            // Both tests disable Down on the last row. Example: with 5 commands, index 4 gives 4 >
            // 3, so Down is off; index 2 leaves Down on.
            if (selIndex > numValidItems - 2 || numValidItems - 1 == selIndex)
            {
                generalTabPage.btnDown.Enabled = false;
            }
            else
            {
                generalTabPage.btnDown.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the matching command dialog for the first selected row. On OK it stores the edited
        /// command back, and it mirrors any Advanced/Basic change made in the child dialog onto the
        /// button. It then rebuilds the grid and reselects the same row. With no selection it skips
        /// the dialog and refreshes with row 0 focused.
        /// </summary>
        private void OnMultiFunctionbtnEdit()
        {
            // Row to reselect after the rebuild; it stays 0 when no row is selected.
            Int32 resetIndex = 0;
            if (generalTabPage.lstCommand.SelectedIndices.Count > 0 && generalTabPage.lstCommand.SelectedIndices[0] < generalTabPage.lstCommand.Items.Count)
            {
                // The grid row index is used directly as the list index; PopulateGridData keeps
                // the two aligned.
                PartDataCDC objPartDataCDC = mulFuncBtnAdvBas.LstCommandType[generalTabPage.lstCommand.SelectedIndices[0]];
                // The child command opens in the button's mode: Advanced stays Advanced, and
                // anything else, including not set, becomes Basic.
                objPartDataCDC.CurrentMode = mulFuncBtnAdvBas.CurrentMode == eCurrentMode.E_ADVANCED_MODE ? eCurrentMode.E_ADVANCED_MODE : eCurrentMode.E_BASIC_MODE;
                resetIndex = generalTabPage.lstCommand.SelectedIndices[0];
                // isAdd is false, so the command keeps its existing part name.
                DialogResult result = InvokeAppropriateCommandDialog(objPartDataCDC.EntityType, ref objPartDataCDC, false);

                if (DialogResult.OK == result)
                {
                    // Only OK stores the object returned through ref back into the list slot.
                    mulFuncBtnAdvBas.LstCommandType[generalTabPage.lstCommand.SelectedIndices[0]] = objPartDataCDC;
                }

                // The request to focus the go-to-screen number applies to a single dialog, so it
                // is cleared once that dialog has closed.
                isFocusScreenNo = false;
                //Whenever Current mode changes in command types,it sets Current mode in Multiple function button
                if (mulFuncBtnAdvBas.CurrentMode != objPartDataCDC.CurrentMode && mulFuncBtnAdvBas.EntityType == eEntityType.E_MULTIFUNCTION_BUTTON)
                {
                    // If the child dialog left its mode different from the button's, the button
                    // follows it. Example: the button is in Basic and the user switches the
                    // command to Advanced; the base toggle moves the button to Advanced, and
                    // SetCurrentModeOnUI updates the button text and shows the view-switching
                    // panel.
                    base.BtnAdvancedBasic_Click();
                    this.SetCurrentModeOnUI();
                }

                //For Momentary/Latch Bit Relay Category, ON/OFF label, when set as CURRENT MODE 
                if (mulFuncBtnAdvBas.CurrentMode != objPartDataCDC.CurrentMode && mulFuncBtnAdvBas.EntityType == eEntityType.MomentaryLatchBitCategory)
                {
                    // For the momentary/latch category, the mode is flipped directly on
                    // newPartLabelCDC (Advanced becomes Basic, Basic becomes Advanced) instead of
                    // going through the base toggle. A not-set mode is left as it is.
                    if (((PartLabelCDC)newPartLabelCDC).CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                    {
                        ((PartLabelCDC)newPartLabelCDC).CurrentMode = eCurrentMode.E_BASIC_MODE;
                    }
                    else if (((PartLabelCDC)newPartLabelCDC).CurrentMode == eCurrentMode.E_BASIC_MODE)
                    {
                        ((PartLabelCDC)newPartLabelCDC).CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                    }
                    mulFuncBtnAdvBas.CurrentMode = ((PartLabelCDC)newPartLabelCDC).CurrentMode;
                    SetCurrentModeOnUI();
                }
            }

            // Rebuilding clears the selection, so the edited row is selected and scrolled into
            // view again.
            this.PopulateGridData();
            this.EnableDisableControls();
            // BeginUpdate and EndUpdate suspend repainting of the list while it is selected and
            // scrolled.
            generalTabPage.lstCommand.BeginUpdate();
            this.focusListViewItem(resetIndex);
            generalTabPage.lstCommand.EnsureVisible(resetIndex);
            generalTabPage.lstCommand.EndUpdate();
        }

        #region Virtual Methods

        /// <summary>
        /// Combines the OK-time checks into isDeviceValid. The advanced/basic reset prompt runs
        /// only if the user touched the view-switching settings; the trigger device text box check
        /// runs afterwards. That check starts by testing isDeviceValid, so once the prompt has
        /// failed it does nothing.
        /// </summary>
        protected void ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid, string errMessageTitle)
        {
            bool returnFalse = true;

            if (true == IsAdvancedPropVisited)
            {
                // Cancel on the reset prompt makes this false, which stops BtnOk_Click before
                // anything is saved.
                isDeviceValid = ValidationsForAdvancedAndBasicMode();
            }

            if (returnFalse != false)
            {
                ValidationsForGeneralTabPage(ref isDeviceNameToBeKeptEmpty, ref isDeviceValid, errMessageTitle);
            }

        }

        /// <summary>
        /// The trigger device text box is checked only in Advanced mode with the Device view mode.
        /// </summary>
        private void ValidationsForGeneralTabPage(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid, string errMessageTitle)
        {
            if (IsValidationRequiredForViewSwitchingMethodDeviceTxtBx())
            {
                ValidateViewSwitchingMethodDeviceTxtBx(ref isDeviceNameToBeKeptEmpty, ref isDeviceValid);
            }

        }

        /// <summary>
        /// Two checks run in order. First, a non-empty entry must pass the BIT_R_RW device-name
        /// check. Then the empty-name check decides whether an empty entry is acceptable. In both
        /// failure paths the typed text is still copied into SReferenceOrTriggerDevice, and
        /// isDeviceValid becomes false so OK stops.
        /// </summary>
        protected void ValidateViewSwitchingMethodDeviceTxtBx(ref bool isDeviceNameToBeKeptEmpty, ref bool isDeviceValid)
        {
            if (isDeviceValid &&
                !string.IsNullOrEmpty(generalTabPage.viewSwitchingMethodDeviceTxtBx.Text) &&
              !ValidateSelectedDeviceNameForInvalidCase(generalTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW", null, null, false))
            {
                mulFuncBtnAdvBas.SReferenceOrTriggerDevice = generalTabPage.viewSwitchingMethodDeviceTxtBx.Text;
                isDeviceValid = false;
            }

            // The single | evaluates both operands, left to right. The empty-name check runs first
            // and may set isDeviceNameToBeKeptEmpty through ref, and then that flag is read. If
            // the flag ends up true, the entry is stored and the device stays valid; otherwise,
            // when this branch is taken, the device is marked invalid.
            if (isDeviceValid && (this.ValidateOtherThanDestinationDeviceNameForEmpty(generalTabPage.viewSwitchingMethodDeviceTxtBx, ref isDeviceNameToBeKeptEmpty) | isDeviceNameToBeKeptEmpty))
            {
                mulFuncBtnAdvBas.SReferenceOrTriggerDevice = generalTabPage.viewSwitchingMethodDeviceTxtBx.Text;

                if (!isDeviceNameToBeKeptEmpty)
                {
                    isDeviceValid = false;
                }
            }

        }

        protected bool IsValidationRequiredForViewSwitchingMethodDeviceTxtBx()
        {
            Boolean resultOK = false;
            if (mulFuncBtnAdvBas.CurrentMode == eCurrentMode.E_ADVANCED_MODE && (mulFuncBtnAdvBas.ViewMode == eViewMode.E_DEVICE))
            {
                resultOK = true;
            }

            return resultOK;
        }

        /// <summary>
        /// Runs only when the view-switching settings were touched. In Basic mode the user is asked
        /// whether the advanced settings go back to their defaults: OK resets them and returns
        /// true, and Cancel returns false so the OK click is abandoned. In Advanced mode nothing is
        /// asked and the method returns true.
        /// </summary>
        protected bool ValidationsForAdvancedAndBasicMode()
        {
            bool returnResult = true;

            if (mulFuncBtnAdvBas.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                DialogResult resultUI = MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString,
                                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (DialogResult.OK == resultUI)
                {
                    returnResult = true;
                    // The mode here is Basic, so this shows the advanced label on the mode button
                    // and hides the view-switching panel.
                    SetCurrentModeOnUI();

                    mulFuncBtnAdvBas.ViewMode = eViewMode.E_BUTTON;
                    // If this radio was not already checked, its CheckedChanged handler runs and
                    // sets IsAdvancedPropVisited. The flag is cleared again at the end of this
                    // branch.
                    this.generalTabPage.viewSwitchingMethodButtonRb.Checked = true;
                    mulFuncBtnAdvBas.SReferenceOrTriggerDevice = string.Empty;
                    SetButtonState();

                    ResetOptionTabSettings();

                    #region Default Values for Commands

                    // Each child command loses its advanced-only settings. Bit writes get an empty
                    // trigger device and Write 1. Word writes get empty trigger and reference
                    // devices, Button view, writer and transfer values of 1, and both reference
                    // checks off. Go-to-screen commands get Button view and all reference devices
                    // cleared and unchecked. Other command types keep their settings.
                    for (int i = 0; i < mulFuncBtnAdvBas.LstCommandType.Count; i++)
                    {
                        if (mulFuncBtnAdvBas.LstCommandType[i] is BitWriteCommandCDC)
                        {
                            mulFuncBtnAdvBas.LstCommandType[i].SReferenceOrTriggerDevice = string.Empty;
                            ((BitWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).Write = 1;
                        }
                        else if (mulFuncBtnAdvBas.LstCommandType[i] is WordWriteCommandCDC)
                        {
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).SReferenceOrTriggerDevice = string.Empty;
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).SUseRefDevice = string.Empty;
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).SUseRefDestDevice = string.Empty;
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).ViewMode = eViewMode.E_BUTTON;
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).ValueWriter = 1;
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).ValueTransfer = 1;
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).EUseRefDevice = eCheckState.E_UNCHECKED;
                            ((WordWriteCommandCDC)mulFuncBtnAdvBas.LstCommandType[i]).EUseRefDestDevice = eCheckState.E_UNCHECKED;
                        }
                        else if (mulFuncBtnAdvBas.LstCommandType[i] is GotoScreenButtonCDC)
                        {
                            ((GotoScreenButtonCDC)mulFuncBtnAdvBas.LstCommandType[i]).ViewMode = eViewMode.E_BUTTON;
                            ((GotoScreenButtonCDC)mulFuncBtnAdvBas.LstCommandType[i]).SReferenceOrTriggerDevice = string.Empty;
                            ((GotoScreenButtonCDC)mulFuncBtnAdvBas.LstCommandType[i]).CheckUseRefDevice = eCheckState.E_UNCHECKED;
                            ((GotoScreenButtonCDC)mulFuncBtnAdvBas.LstCommandType[i]).CheckUseRefDeviceX = eCheckState.E_UNCHECKED;
                            ((GotoScreenButtonCDC)mulFuncBtnAdvBas.LstCommandType[i]).SUseRefDevice = string.Empty;
                            ((GotoScreenButtonCDC)mulFuncBtnAdvBas.LstCommandType[i]).SUseRefDeviceX = string.Empty;
                            ((GotoScreenButtonCDC)mulFuncBtnAdvBas.LstCommandType[i]).SUseRefDeviceY = string.Empty;
                        }
                    }
                    #endregion

                    #region Reset Visible Trigger Condition Settings

                    // Trigger and visible-trigger conditions are reset unless the working copy's
                    // entity type is the go-to-screen command or the momentary/latch category.
                    if (this.mulFuncBtnAdvBas.EntityType != eEntityType.E_GOTOSCREENCOMMAND && this.mulFuncBtnAdvBas.EntityType != eEntityType.MomentaryLatchBitCategory)
                    {
                        ResetTriggerConditionSettings();
                        ResetVisibleTriggerConditionSettings();
                    }
                    #endregion

                    // Cleared so that a second OK click does not ask again, and so that the radio
                    // change made above does not count as a user visit.
                    IsAdvancedPropVisited = false;
                }
                else
                {
                    // The user refused the reset. The advanced settings stay as they are, and the
                    // false result keeps the dialog open.
                    returnResult = false;
                }
            }

            return returnResult;
        }



        #region Helper Methods

        /// <summary>
        /// Maps the action mode combo box to the CDC: index 0, and any unexpected index, give
        /// E_ALTERNATE; index 1 gives Latch. SetActionModeOnUI applies the reverse mapping. Both
        /// must change together with the item order in PopulateActionModeCmbBx.
        /// </summary>
        protected void SetActionModeInCDC()
        {
            switch (generalTabPage.actionModeCmbBx.SelectedIndex)
            {
                case 0:
                    mulFuncBtnAdvBas.ActionModeForMultiFunction = eActionMode.E_ALTERNATE;
                    break;

                case 1:
                    mulFuncBtnAdvBas.ActionModeForMultiFunction = eActionMode.Latch;
                    break;

                default:
                    mulFuncBtnAdvBas.ActionModeForMultiFunction = eActionMode.E_ALTERNATE;
                    break;
            }

        }

        /// <summary>
        /// Maps the command type combo box selection to the entity type of the command to create.
        /// The value is read from the combo box itself. The index order must match
        /// PopulateCommandTypeCmbBx: 0 bit write, 1 word write, 2 go-to-screen, 3 print, 4 key, 5
        /// script. Any other index falls back to bit write.
        /// </summary>
        private eEntityType GetEntityType(int selectedCommandIndex)
        {
            eEntityType entityType = eEntityType.E_INVALID_ENTITY;

            switch (generalTabPage.cmbCommandType.SelectedIndex)
            {
                case 0:
                    entityType = eEntityType.E_BITWRITECOMMAND;
                    break;

                case 1:
                    entityType = eEntityType.E_WORDWRITECOMMAND;
                    break;

                case 2:
                    entityType = eEntityType.E_GOTOSCREENCOMMAND;
                    break;

                case 3:
                    entityType = eEntityType.E_PRINTCOMMAND;
                    break;

                case 4:
                    entityType = eEntityType.E_KEYBUTTON;
                    break;

                case 5:
                    entityType = eEntityType.E_SCRIPTCOMMAND;
                    break;

                default:
                    entityType = eEntityType.E_BITWRITECOMMAND;
                    break;
            }

            return entityType;
        }

        /// <summary>
        /// Same index-to-type mapping as GetEntityType, stored in CommandType so that
        /// SetCommandTypeOnUI can reselect it when the dialog is built again from this data.
        /// </summary>
        protected void SetCommandTypeInCDC()
        {
            switch (generalTabPage.cmbCommandType.SelectedIndex)
            {
                case 0:
                    mulFuncBtnAdvBas.CommandType = eEntityType.E_BITWRITECOMMAND;
                    break;

                case 1:
                    mulFuncBtnAdvBas.CommandType = eEntityType.E_WORDWRITECOMMAND;
                    break;

                case 2:
                    mulFuncBtnAdvBas.CommandType = eEntityType.E_GOTOSCREENCOMMAND;
                    break;

                case 3:
                    mulFuncBtnAdvBas.CommandType = eEntityType.E_PRINTCOMMAND;
                    break;

                case 4:
                    mulFuncBtnAdvBas.CommandType = eEntityType.E_KEYBUTTON;
                    break;

                case 5:
                    mulFuncBtnAdvBas.CommandType = eEntityType.E_SCRIPTCOMMAND;
                    break;

                default:
                    mulFuncBtnAdvBas.CommandType = eEntityType.E_BITWRITECOMMAND;
                    break;
            }

        }

        /// <summary>
        /// No-image view: the trigger device text is cleared, and its text box and browse button
        /// are disabled.
        /// </summary>
        protected void SetNoImageState()
        {
            mulFuncBtnAdvBas.ViewMode = eViewMode.E_NOIMAGE;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
        }

        /// <summary>
        /// Device view: the trigger device text box and browse button are enabled, and any existing
        /// text is kept.
        /// </summary>
        protected void SetDeviceState()
        {
            mulFuncBtnAdvBas.ViewMode = eViewMode.E_DEVICE;
            if (!generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled)
            {
                generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = true;
                generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the state of the on/off text buttons and the view-tab controls from the image type.
        /// No image turns everything off and clears Blink. A standard image resets to the Standard
        /// style.
        /// </summary>
        protected virtual void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {
            // No image: both text buttons are turned off, Blink is unchecked, and the view-tab
            // controls are disabled.
            if (eImageType.E_NO_IMAGE == this.mulFuncBtnAdvBas.ImageType)
            {
                generalTabPage.offTextBtn.Enabled = false;
                generalTabPage.onTextBtn.Enabled = false;
                this.viewPropertiesTabPage.chkBlink.Checked = false;
                this.EnableDisableControl(false);
                this.EnableDisableOffOnControls(false);
            }
            else
            {
                this.EnableDisableControl(true);

                // A standard image enables the on/off view controls; a picture image disables
                // them. Any other type leaves them as they are.
                if (this.mulFuncBtnAdvBas.ImageType == eImageType.E_STANDARD_IMAGE)
                {
                    this.EnableDisableOffOnControls(true);
                    this.viewPropertiesTabPage.rdoStandard.Checked = true;
                    this.viewPropertiesTabPage.pBoxIcon.Invalidate();
                }
                else if (eImageType.E_PICTURE_IMAGE == this.mulFuncBtnAdvBas.ImageType)
                {
                    this.EnableDisableOffOnControls(false);
                }

                // Text buttons: with the text browser in use, both are switched off. Without it,
                // On needs Set by state checked and a part name, while Off needs only a part name.
                // With an empty part name, this branch switches neither button on and turns Off
                // neither on nor off.
                switch (this.mulFuncBtnAdvBas.UseTextBrowser)
                {
                    case eCheckState.E_UNCHECKED:
                        {
                            switch (this.mulFuncBtnAdvBas.SetByState)
                            {
                                case eCheckState.E_CHECKED:
                                    {
                                        if (!string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                                        {
                                            generalTabPage.onTextBtn.Enabled = true;
                                        }
                                        break;
                                    }

                                case eCheckState.E_UNCHECKED:
                                    {
                                        generalTabPage.onTextBtn.Enabled = false;
                                        break;
                                    }
                            }

                            if (!string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                            {
                                generalTabPage.offTextBtn.Enabled = true;
                            }
                            break;
                        }

                    case eCheckState.E_CHECKED:
                        {
                            generalTabPage.onTextBtn.Enabled = false;
                            generalTabPage.offTextBtn.Enabled = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Button view: same control state as the no-image view, but the view mode is E_BUTTON.
        /// </summary>
        protected void SetButtonState()
        {
            mulFuncBtnAdvBas.ViewMode = eViewMode.E_BUTTON;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Text = string.Empty;
            generalTabPage.viewSwitchingMethodDeviceTxtBx.Enabled = false;
            generalTabPage.viewSwitchingMethodDeviceBtn.Enabled = false;
        }

        /// <summary>
        /// The mode button shows the mode the user can switch to: Basic mode shows the advanced
        /// label, and Advanced mode shows the basic label. The view-switching panel is visible only
        /// in Advanced mode. A mode that is neither leaves the button text unchanged and hides the
        /// panel.
        /// </summary>
        protected virtual void SetCurrentModeOnUI()
        {

            bool visiblity = false;
            if (mulFuncBtnAdvBas.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
                visiblity = false;
            }
            else if (mulFuncBtnAdvBas.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
                visiblity = true;
            }
            generalTabPage.viewSwitchingMethodGroupPanel.Visible = visiblity;
        }

        /// <summary>
        /// The item order defines the indices used by SetActionModeInCDC and SetActionModeOnUI:
        /// index 0 holds the actionModeMomentary string and index 1 the actionModeAlternate string.
        /// </summary>
        protected void PopulateActionModeCmbBx()
        {
            generalTabPage.actionModeCmbBx.SelectedText = string.Empty;
            generalTabPage.actionModeCmbBx.Items.Add(actionModeMomentary);
            generalTabPage.actionModeCmbBx.Items.Add(actionModeAlternate);
        }

        /// <summary>
        /// The item order defines the indices used by GetEntityType, SetCommandTypeInCDC and
        /// SetCommandTypeOnUI, so adding or reordering an entry requires changing all three.
        /// </summary>
        protected void PopulateCommandTypeCmbBx()
        {
            generalTabPage.cmbCommandType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_BITWRITE_50"));
            generalTabPage.cmbCommandType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_WORDWRITE_50"));
            generalTabPage.cmbCommandType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_GOTO_50"));
            generalTabPage.cmbCommandType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_PRINT_50"));
            generalTabPage.cmbCommandType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_KEY_50"));

            generalTabPage.cmbCommandType.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_SCRIPT_50"));
        }

        /// <summary>
        /// Loads the working copy into the General tab controls. Init calls it after the handlers
        /// are attached, so some of them are detached around programmatic selections.
        /// </summary>
        protected void SetDialogInfo()
        {
            // This code will translate all the strings in the winds only.
            // All the user defined strings will not be changed.            
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            generalTabPage.partNameTxtBx.Text = mulFuncBtnAdvBas.PartName;
            // Assigning an empty string to an empty text box raises no TextChanged, so the handler
            // is called directly to set the On/Off text buttons for the empty name.
            if (string.IsNullOrEmpty(this.mulFuncBtnAdvBas.PartName))
                PartNameTxtBx_TextChanged(this.generalTabPage.partNameTxtBx, new EventArgs());

            this.SetCurrentModeOnUI();

            // The items are cleared first so that the two entries are not appended a second time.
            generalTabPage.actionModeCmbBx.Items.Clear();
            this.PopulateActionModeCmbBx();
            // The handler is detached while the stored mode is shown, so selecting the index does
            // not write back into the CDC. Without this, the default branch of SetActionModeInCDC
            // would replace an unexpected stored mode with E_ALTERNATE.
            generalTabPage.actionModeCmbBx.SelectedIndexChanged -= new EventHandler(this.actionModeCmbBx_SelectedIndexChanged);
            this.SetActionModeOnUI();
            generalTabPage.actionModeCmbBx.SelectedIndexChanged += new EventHandler(this.actionModeCmbBx_SelectedIndexChanged);

            this.PopulateCommandTypeCmbBx();
            // Same detach pattern: without it, a CommandType outside the six list types would be
            // overwritten with bit write just by being displayed.
            generalTabPage.cmbCommandType.SelectedIndexChanged -= new EventHandler(this.cmbCommandType_SelectedIndexChanged);
            this.SetCommandTypeOnUI();
            generalTabPage.cmbCommandType.SelectedIndexChanged += new EventHandler(this.cmbCommandType_SelectedIndexChanged);

            // Checking a radio button raises the shared CheckedChanged handler, which applies the
            // matching view state and image type. E_BUTTON, and any other value, select the Button
            // radio.
            switch (mulFuncBtnAdvBas.ViewMode)
            {
                case eViewMode.E_NOIMAGE:
                    {
                        generalTabPage.viewSwitchingMethodNoImageRb.Checked = true;
                        break;
                    }

                case eViewMode.E_DEVICE:
                    {
                        generalTabPage.viewSwitchingMethodDeviceRb.Checked = true;
                        break;
                    }

                default:
                    {
                        generalTabPage.viewSwitchingMethodButtonRb.Checked = true;
                        break;
                    }
            }

            
            // Shows the stored trigger device in the text box via UpdateTextBoxValues.
            UpdateTextBoxValues(this.generalTabPage.viewSwitchingMethodDeviceTxtBx, this.mulFuncBtnAdvBas.SReferenceOrTriggerDevice);
            // A mode that was never set becomes Basic in the working copy.
            if (eCurrentMode.E_MODE_NOT_SET == mulFuncBtnAdvBas.CurrentMode)
            {
                mulFuncBtnAdvBas.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }
            this.PopulateGridData();
        }

        /// <summary>
        /// Reverse of SetActionModeInCDC: Latch selects index 1, and E_ALTERNATE or any other mode
        /// selects index 0.
        /// </summary>
        protected void SetActionModeOnUI()
        {
            switch (mulFuncBtnAdvBas.ActionModeForMultiFunction)
            {
                case eActionMode.E_ALTERNATE:
                    generalTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;

                case eActionMode.Latch:
                    generalTabPage.actionModeCmbBx.SelectedIndex = 1;
                    break;

                default:
                    generalTabPage.actionModeCmbBx.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Reverse of SetCommandTypeInCDC. A CommandType outside the six list types selects index
        /// 0, which is bit write.
        /// </summary>
        protected void SetCommandTypeOnUI()
        {
            switch (mulFuncBtnAdvBas.CommandType)
            {
                case eEntityType.E_BITWRITECOMMAND:
                    generalTabPage.cmbCommandType.SelectedIndex = 0;
                    break;

                case eEntityType.E_WORDWRITECOMMAND:
                    generalTabPage.cmbCommandType.SelectedIndex = 1;
                    break;

                case eEntityType.E_GOTOSCREENCOMMAND:
                    generalTabPage.cmbCommandType.SelectedIndex = 2;
                    break;

                case eEntityType.E_PRINTCOMMAND:
                    generalTabPage.cmbCommandType.SelectedIndex = 3;
                    break;

                case eEntityType.E_KEYBUTTON:
                    generalTabPage.cmbCommandType.SelectedIndex = 4;
                    break;

                case eEntityType.E_SCRIPTCOMMAND:
                    generalTabPage.cmbCommandType.SelectedIndex = 5;
                    break;

                default:
                    generalTabPage.cmbCommandType.SelectedIndex = 0;
                    break;
            }

        }

        /// <summary>
        /// Full recomputation of the On/Off text buttons, used on return to the General tab and
        /// after a part name change. Example: with a picture image, the text browser unchecked, Set
        /// by state unchecked and the name Pump, Off is enabled and On is disabled. No image, a
        /// checked text browser or an empty name turns both off.
        /// </summary>
        protected void EnabledDisableOnOffTextBtn()
        {
            if (eImageType.E_NO_IMAGE == this.mulFuncBtnAdvBas.ImageType)
            {
                generalTabPage.offTextBtn.Enabled = false;
                generalTabPage.onTextBtn.Enabled = false;
                return;
            }

            switch (this.mulFuncBtnAdvBas.UseTextBrowser)
            {
                case eCheckState.E_UNCHECKED:
                    {
                        switch (this.mulFuncBtnAdvBas.SetByState)
                        {
                            case eCheckState.E_CHECKED:
                                {
                                    if (string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                                    {
                                        generalTabPage.onTextBtn.Enabled = false;
                                    }
                                    else
                                    {
                                        generalTabPage.onTextBtn.Enabled = true;
                                    }
                                    break;
                                }

                            case eCheckState.E_UNCHECKED:
                                {
                                    generalTabPage.onTextBtn.Enabled = false;
                                    break;
                                }
                        }
                        if (string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                        {
                            generalTabPage.offTextBtn.Enabled = false;
                        }
                        else
                            generalTabPage.offTextBtn.Enabled = true;
                        break;
                    }

                case eCheckState.E_CHECKED:
                    {
                        generalTabPage.offTextBtn.Enabled = false;
                        generalTabPage.onTextBtn.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Adds the three columns, each 100 pixels wide, with the header text and the column Name
        /// taken from the same resource string. The header order is command type, command name,
        /// device.
        /// </summary>
        protected void InitialiseGrid()
        {
            generalTabPage.lstCommand.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_COMMAND_TYPE_50"));
            generalTabPage.lstCommand.Columns[(int)COMMANDNAME_COL_NO].Width = 100;
            generalTabPage.lstCommand.Columns[(int)COMMANDNAME_COL_NO].Name = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_COMMAND_TYPE_50");

            generalTabPage.lstCommand.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_COMMAND_NAME_50"));
            generalTabPage.lstCommand.Columns[(int)COMMANDTYPE_COL_NO].Width = 100;
            generalTabPage.lstCommand.Columns[(int)COMMANDTYPE_COL_NO].Name = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_COMMAND_NAME_50");

            generalTabPage.lstCommand.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_DEVICE_50"));
            generalTabPage.lstCommand.Columns[(int)DEVICE_COL_NO].Width = 100;
            generalTabPage.lstCommand.Columns[(int)DEVICE_COL_NO].Name = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_DEVICE_50");

        }

        /// <summary>
        /// Rebuilds every row from LstCommandType: the type label, the part name, and the device
        /// text from DrawPartObject.GetDeviceString. Clearing the items also drops the selection,
        /// so callers reselect a row afterwards. Null entries are skipped, and row indices match
        /// list indices only while the list holds none.
        /// </summary>
        protected void PopulateGridData()
        {
            generalTabPage.lstCommand.Items.Clear();
            PartDataCDC objPartDataCDC;
            for (int index = 0; index < (int)mulFuncBtnAdvBas.LstCommandType.Count; index++)
            {

                objPartDataCDC = mulFuncBtnAdvBas.LstCommandType[index] as PartDataCDC;
                if (objPartDataCDC != null)
                {
                    ListViewItem lstItem = new ListViewItem(GetCommandTypeString(objPartDataCDC.EntityType));

                    lstItem.SubItems.Add(objPartDataCDC.PartName);
                    lstItem.SubItems.Add(WindOINV3.Drawing.DrawObjects.DrawPartObject.GetDeviceString(objPartDataCDC));
                    generalTabPage.lstCommand.Items.Add(lstItem);
                }
            }
            generalTabPage.lstCommand.Refresh();
        }

        /// <summary>
        /// Button and command variants of a type share one label. Any other entity type gives an
        /// empty string, which shows as a blank type cell.
        /// </summary>
        private string GetCommandTypeString(eEntityType entityType)
        {
            string strCommandType = string.Empty;

            switch (entityType)
            {
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_BITWRITECOMMAND:
                    {
                        strCommandType = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_BITWRITE_50");
                        break;
                    }

                case eEntityType.E_WORDWRITECOMMAND:
                    {
                        strCommandType = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_WORDWRITE_50");
                        break;
                    }

                case eEntityType.E_KEYBUTTON:
                    {
                        strCommandType = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_KEY_50");
                        break;
                    }

                case eEntityType.E_SCRIPTBUTTON:
                case eEntityType.E_SCRIPTCOMMAND:
                    {
                        strCommandType = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_SCRIPT_50");
                        break;
                    }

                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_GOTOSCREENCOMMAND:
                    {
                        strCommandType = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_BUTTON_PROPERTIES_GENERAL_GOTOSCREENGROUP_50");
                        break;
                    }

                case eEntityType.E_PRINTBUTTON:
                case eEntityType.E_PRINTCOMMAND:
                    {
                        strCommandType = XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_PRINT_50");
                        break;
                    }
            }

            return strCommandType;
        }

        /// <summary>
        /// Function to swap the command list records seleceted Up/Dowm
        /// </summary>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        private void SwapRecords(int row1, int row2)
        {
            // Swaps the two entries by index and rebuilds the grid. Both indices must be valid
            // list positions.
            PartDataCDC ro1, ro2;
            ro1 = mulFuncBtnAdvBas.LstCommandType[row1];
            ro2 = mulFuncBtnAdvBas.LstCommandType[row2];
            mulFuncBtnAdvBas.LstCommandType[row2] = ro1;
            mulFuncBtnAdvBas.LstCommandType[row1] = ro2;
            PopulateGridData();
           
        }
       
        /// <summary>
        /// Gives the list keyboard focus, then selects and focuses one row. The index must refer to
        /// an existing row, or the Items indexer throws.
        /// </summary>
        private void focusListViewItem(int index)
        {
            generalTabPage.lstCommand.Focus();
            generalTabPage.lstCommand.Items[index].Selected = true;
            generalTabPage.lstCommand.Items[index].Focused = true;
            generalTabPage.lstCommand.Refresh();
        }
       

        /// <summary>
        /// Edits one command in its own properties dialog. A temporary PartObjectComponent is
        /// created with the command's part ID and a type key, its data is replaced by the command,
        /// and the matching handler is constructed. The result is read right after construction,
        /// which relies on that constructor showing its dialog modally, as this class's constructor
        /// does. Entity types without a case return Cancel and leave the command unchanged.
        /// </summary>
        private DialogResult InvokeAppropriateCommandDialog(eEntityType entityType, ref PartDataCDC objPartDataCDC, bool isAdd)
        {
            DialogResult result = DialogResult.Cancel;
            WindOINV3.Common.IComponent component = null;
            switch (entityType)
            {
                case eEntityType.E_BITBUTTON:
                case eEntityType.E_BITWRITECOMMAND:
                    {
                        component = new PartObjectComponent(objPartDataCDC.PartID, "BITCOMMAND");
                        // In add mode, the new command takes the default part name from the
                        // temporary component's data before that data is replaced.
                        if (isAdd)
                        {
                            objPartDataCDC.PartName = ((PartObjectComponent)component).partDataCDC.PartName;
                        }
                        ((PartObjectComponent)component).partDataCDC = objPartDataCDC;

                        BitWriteCommandPropertiesDlgHandler bitWriteCommPropHndlr = new BitWriteCommandPropertiesDlgHandler(component, true, true);
                        // The command is read back from the component, and whatever data object it
                        // holds after the dialog is returned to the caller through ref.
                        objPartDataCDC = ((PartObjectComponent)component).partDataCDC;
                        result = bitWriteCommPropHndlr.partObjectPropertiesDialog.DialogResult;

                        break;
                    }

                case eEntityType.E_WORDWRITECOMMAND:
                    {
                        component = new PartObjectComponent(objPartDataCDC.PartID, "WORDCOMMAND");
                        if (isAdd)
                        {
                            objPartDataCDC.PartName = ((PartObjectComponent)component).partDataCDC.PartName;
                        }
                        ((PartObjectComponent)component).partDataCDC = objPartDataCDC;

                        WordWriteCommandPropertiesDlgHandler wordWritePropHndlr = new WordWriteCommandPropertiesDlgHandler(component, true, true);
                        objPartDataCDC = ((PartObjectComponent)component).partDataCDC;
                        result = wordWritePropHndlr.partObjectPropertiesDialog.DialogResult;

                        break;
                    }

                case eEntityType.E_GOTOSCREENBUTTON:
                case eEntityType.E_GOTOSCREENCOMMAND:
                    {
                        component = new PartObjectComponent(objPartDataCDC.PartID, "GOTOSCREENCOMMAND");
                        if (isAdd)
                        {
                            objPartDataCDC.PartName = ((PartObjectComponent)component).partDataCDC.PartName;
                        }
                        ((PartObjectComponent)component).partDataCDC = objPartDataCDC;
                        // isFocusScreenNo is passed only to the go-to-screen dialog, which opens
                        // with the screen number focused when it is true.
                        GOTOScreenCommandPropertiesDlgHandler GotoScreenPropHndlr =
                            new GOTOScreenCommandPropertiesDlgHandler(component, true, this.isFocusScreenNo);

                        objPartDataCDC = ((PartObjectComponent)component).partDataCDC;
                        result = GotoScreenPropHndlr.partObjectPropertiesDialog.DialogResult;
                        break;
                    }

                case eEntityType.E_SCRIPTBUTTON:
                case eEntityType.E_SCRIPTCOMMAND:
                    {
                        component = new PartObjectComponent(objPartDataCDC.PartID, "SCRIPTCOMMAND");
                        if (isAdd)
                        {
                            objPartDataCDC.PartName = ((PartObjectComponent)component).partDataCDC.PartName;
                        }

                        ((PartObjectComponent)component).partDataCDC = objPartDataCDC;
                        ScriptCommandPropertiesDlgHandler scriptCommPropHndlr = new ScriptCommandPropertiesDlgHandler(component, true);
                        objPartDataCDC = ((PartObjectComponent)component).partDataCDC;
                        result = scriptCommPropHndlr.partObjectPropertiesDialog.DialogResult;
                        break;
                    }

                case eEntityType.E_KEYBUTTON:
                    {
                        component = new PartObjectComponent(objPartDataCDC.PartID, "KEYBUTTON");
                        if (isAdd)
                        {
                            // Key commands get a default name made of a resource prefix followed
                            // by the part ID. Example: part ID 3 gives the prefix followed by 3.
                            objPartDataCDC.PartName = XMLResourceManager.Default.GetMLString("WNV_KEY_COMMAND_DEFAULT_PART_NAME_50") + objPartDataCDC.PartID.ToString();
                        }
                        ((PartObjectComponent)component).partDataCDC = objPartDataCDC;

                        KeyButtonPropertiesGeneralDlgHandler keyButtonPropHndlr = new KeyButtonPropertiesGeneralDlgHandler(component, true);

                        objPartDataCDC = ((PartObjectComponent)component).partDataCDC;
                        result = keyButtonPropHndlr.partObjectPropertiesDialog.DialogResult;
                        break;
                    }

                case eEntityType.E_PRINTBUTTON:
                case eEntityType.E_PRINTCOMMAND:
                    {
                        component = new PartObjectComponent(objPartDataCDC.PartID, "PRINTCOMMAND");
                        if (isAdd)
                        {
                            objPartDataCDC.PartName = ((PartObjectComponent)component).partDataCDC.PartName;
                        }
                        ((PartObjectComponent)component).partDataCDC = objPartDataCDC;

                        PrintCommandPropertiesDlgHandler printCommPropHndlr = new PrintCommandPropertiesDlgHandler(component, true);

                        objPartDataCDC = ((PartObjectComponent)component).partDataCDC;
                        result = printCommPropHndlr.partObjectPropertiesDialog.DialogResult;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Creates an empty command of the requested type with a fresh part ID. The active screen
        /// supplies its next free ID for the type key, and GetCurrentDialogMaxPartCommandID then
        /// raises it past the same-type commands already in this dialog's list. Types without a
        /// case return null.
        /// </summary>
        private PartDataCDC GetNewCommandCDCForCommandType(eEntityType entityType)
        {

            PartDataCDC objPartDataCDC = null;
            switch (entityType)
            {
                case eEntityType.E_BITWRITECOMMAND:
                    // Assumes the active screen's component is a ScreenPropertyComponent; the same
                    // cast is repeated for each command type.
                    int newBitCommandPartID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("BITCOMMAND");
                    GetCurrentDialogMaxPartCommandID(entityType, ref newBitCommandPartID);
                    objPartDataCDC = new BitWriteCommandCDC(newBitCommandPartID);
                    break;

                case eEntityType.E_WORDWRITECOMMAND:
                    int newWordCommandPartID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("WORDCOMMAND");
                    GetCurrentDialogMaxPartCommandID(entityType, ref newWordCommandPartID);
                    objPartDataCDC = new WordWriteCommandCDC(newWordCommandPartID);
                    break;

                case eEntityType.E_KEYBUTTON:
                    int newKeyCommandPartID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("KEYBUTTON");
                    GetCurrentDialogMaxPartCommandID(entityType, ref newKeyCommandPartID);
                    objPartDataCDC = new KeyButtonCDC(newKeyCommandPartID);
                    break;

                case eEntityType.E_SCRIPTCOMMAND:
                    int newScriptCommandPartID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("SCRIPTCOMMAND");
                    GetCurrentDialogMaxPartCommandID(entityType, ref newScriptCommandPartID);
                    objPartDataCDC = new ScriptCommandCDC(newScriptCommandPartID);
                    break;

                case eEntityType.E_GOTOSCREENCOMMAND:
                    int newGotoScreenCommandPartID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("GOTOSCREENCOMMAND");
                    GetCurrentDialogMaxPartCommandID(entityType, ref newGotoScreenCommandPartID);
                    objPartDataCDC = new GotoScreenButtonCDC(true, newGotoScreenCommandPartID);
                    break;

                case eEntityType.E_PRINTCOMMAND:
                    int newPrintCommandPartID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID("PRINTCOMMAND");
                    GetCurrentDialogMaxPartCommandID(entityType, ref newPrintCommandPartID);
                    objPartDataCDC = new PrintCommandCDC(newPrintCommandPartID);
                    break;
            }
            return objPartDataCDC;
        }
        /// <summary>
        /// Retrieves the maximum part ID current dialog) for commands which are the same type as the new command
        /// </summary>
        /// <param name="PartObjectType"></param>
        /// <param name="maxPartCommandID"></param>
        private void GetCurrentDialogMaxPartCommandID(eEntityType PartObjectType, ref int maxPartCommandID)
        {

            // Example: the screen offers ID 3, and the list already holds bit write commands with
            // IDs 3 and 5. The loop raises the value to 4 and then to 6, so the new command gets
            // 6. Commands of other entity types are ignored.
            foreach (PartDataCDC objCDC in mulFuncBtnAdvBas.LstCommandType)
            {
                if (objCDC.EntityType.Equals(PartObjectType))
                {
                    if (objCDC.PartID + 1 > maxPartCommandID)
                    {
                        maxPartCommandID = objCDC.PartID + 1;
                    }
                }
            }
        }


        #endregion Helper Methods

        #endregion Virtual Methods

        #region Form Control Methods

        /// <summary>
        /// Any change of selection recomputes the list buttons.
        /// </summary>
        void lstCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        /// <summary>
        /// Duplicates the first selected command through the copy constructor of its type and
        /// appends the copy at the end of the list. The new last row is then selected.
        /// EnableDisableControls enables Copy only with a selected row and fewer than MAX_ROWS
        /// commands.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            PartDataCDC selectedItem = mulFuncBtnAdvBas.LstCommandType[generalTabPage.lstCommand.SelectedIndices[0]];
            PartDataCDC copiedCdc = null;
            switch (selectedItem.EntityType)
            {
                case eEntityType.E_BITWRITECOMMAND:
                    copiedCdc = new BitWriteCommandCDC(((BitWriteCommandCDC)selectedItem));
                    break;

                case eEntityType.E_WORDWRITECOMMAND:
                    copiedCdc = new WordWriteCommandCDC(((WordWriteCommandCDC)selectedItem));
                    break;

                case eEntityType.E_SCRIPTCOMMAND:
                    copiedCdc = new ScriptCommandCDC(((ScriptCommandCDC)selectedItem));
                    break;

                case eEntityType.E_GOTOSCREENCOMMAND:
                    copiedCdc = new GotoScreenButtonCDC(((GotoScreenButtonCDC)selectedItem));
                    break;

                case eEntityType.E_KEYBUTTON:
                    copiedCdc = new KeyButtonCDC(((KeyButtonCDC)selectedItem));
                    break;

                case eEntityType.E_PRINTCOMMAND:
                    copiedCdc = new PrintCommandCDC(((PrintCommandCDC)selectedItem));
                    break;
            }

            mulFuncBtnAdvBas.LstCommandType.Add(copiedCdc);

            this.PopulateGridData();
            this.EnableDisableControls();
            this.focusListViewItem(generalTabPage.lstCommand.Items.Count - 1);
        }

        /// <summary>
        /// Double-clicking the type or name column opens the full command dialog. On the device
        /// column, bit and word write commands get a direct device picker. Script and direct
        /// go-to-screen commands open the full dialog. Overlay or popup go-to-screen commands pick
        /// their reference device when one is in use, and open the full dialog otherwise. Any
        /// exception is logged and the dialog stays open.
        /// </summary>
        private void lstCommand_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                string deviceName = String.Empty;

                // GetItemAt finds the row and HitTest finds the cell; both are needed to know
                // which column was clicked.
                ListViewItem item = generalTabPage.lstCommand.GetItemAt(e.X, e.Y);
                ListViewHitTestInfo info = generalTabPage.lstCommand.HitTest(e.X, e.Y);

                if (item != null && info.SubItem != null)
                {
                    #region Bring up Dialog
                    int colIndex = item.SubItems.IndexOf(info.SubItem);
                    // The clicked row is expected to be selected by the click itself. Its index is
                    // kept so it can be reselected after the grid is rebuilt.
                    int resultIndex = generalTabPage.lstCommand.SelectedIndices[0];
                    // Columns 0 and 1 take the else branch and open the full editor. Here, only
                    // column 2 does anything.
                    if (colIndex < 0 || colIndex > 1)
                    {
                        if (colIndex == DEVICE_COL_NO)
                        {
                            deviceName = info.SubItem.Text;

                            if (generalTabPage.lstCommand.Items.Count > 0)
                            {
                                PartDataCDC objParDataCDC = mulFuncBtnAdvBas.LstCommandType[generalTabPage.lstCommand.SelectedIndices[0]];
                                eEntityType entityType = objParDataCDC.EntityType;

                                switch (entityType)
                                {
                                    case eEntityType.E_BITWRITECOMMAND:
                                        {
                                            // Picker limited to bit devices. An empty result
                                            // leaves the destination device as it was.
                                            deviceName = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(deviceName, "BIT_R_RW", false, false);

                                            if (string.IsNullOrEmpty(deviceName))
                                            {
                                                break;
                                            }

                                            ((BitWriteCommandCDC)objParDataCDC).SDestinationDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);

                                            // The picked name is converted to the CDC address form
                                            // and stored back into the same list slot.
                                            this.mulFuncBtnAdvBas.LstCommandType[generalTabPage.lstCommand.SelectedIndices[0]] = objParDataCDC;
                                            break;

                                        }

                                    case eEntityType.E_WORDWRITECOMMAND:
                                        {
                                            // Same as the bit write case, but the picker is
                                            // limited to word devices.
                                            deviceName = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(deviceName, "WORD_R_RW", false, false);

                                            if (string.IsNullOrEmpty(deviceName))
                                            {
                                                break;
                                            }
                                            ((WordWriteCommandCDC)objParDataCDC).SDestinationDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);

                                            this.mulFuncBtnAdvBas.LstCommandType[generalTabPage.lstCommand.SelectedIndices[0]] = objParDataCDC;
                                            break;
                                        }

                                    case eEntityType.E_SCRIPTCOMMAND:
                                        {
                                            this.OnMultiFunctionbtnEdit();
                                            break;
                                        }

                                    case eEntityType.E_GOTOSCREENCOMMAND:
                                        {
                                            switch (((GotoScreenButtonCDC)objParDataCDC).ScreenCommand)
                                            {
                                                case eScreenCommand.DIRECT:
                                                    {
                                                        // Direct screen change: the full dialog opens with
                                                        // the screen number focused.
                                                        this.isFocusScreenNo = true;
                                                        this.OnMultiFunctionbtnEdit();
                                                        break;
                                                    }

                                                case eScreenCommand.OVERLAY:
                                                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                                                    {
                                                        //Use ref device based on value 
                                                        if (((GotoScreenButtonCDC)objParDataCDC).CheckUseRefDevice == eCheckState.E_CHECKED)
                                                        {
                                                            // With a reference device in use, that device is
                                                            // picked from word devices instead of opening the
                                                            // dialog. Otherwise the full dialog opens with the
                                                            // screen number focused.
                                                            deviceName = WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(deviceName, "WORD_R_RW", false, false);

                                                            if (!string.IsNullOrEmpty(deviceName))
                                                            {
                                                                ((GotoScreenButtonCDC)objParDataCDC).SUseRefDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null);
                                                                this.mulFuncBtnAdvBas.LstCommandType[generalTabPage.lstCommand.SelectedIndices[0]] = objParDataCDC;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            this.isFocusScreenNo = true;
                                                            this.OnMultiFunctionbtnEdit();
                                                        }

                                                        break;
                                                    }

                                                default:
                                                    {
                                                        break;
                                                    }
                                            }
                                            break;
                                        }

                                    default:
                                        {
                                            break;
                                        }
                                }

                            }

                            // The grid is rebuilt even after an unchanged pick. The clicked row is
                            // then reselected and scrolled into view.
                            this.PopulateGridData();
                            generalTabPage.lstCommand.BeginUpdate();
                            this.focusListViewItem(resultIndex);
                            generalTabPage.lstCommand.EnsureVisible(resultIndex);
                            generalTabPage.lstCommand.EndUpdate();

                        }
                        #endregion
                    }
                    else
                    {
                        this.OnMultiFunctionbtnEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed pick or edit leaves the dialog
                // open.
                ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Same path as a double-click on the type or name column.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.OnMultiFunctionbtnEdit();
        }

        /// <summary>
        /// Removes the first selected command. After the rebuild no row is selected, so the buttons
        /// that need a selection turn off.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Int32 selIndex = INVALID_LIST_INDEX;

            if (generalTabPage.lstCommand.SelectedIndices.Count != 0)
            {
                selIndex = generalTabPage.lstCommand.SelectedIndices[0];

                mulFuncBtnAdvBas.LstCommandType.RemoveAt(selIndex);
                this.PopulateGridData();
                this.EnableDisableControls();
            }
        }

        /// <summary>
        /// Writes the chosen action mode into the working copy as soon as it changes.
        /// </summary>
        private void actionModeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetActionModeInCDC();
        }

        /// <summary>
        /// Only closes the dialog; the working copy is not assigned to the component.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            this.partObjectPropertiesDialog.Close();
        }

        /// <summary>
        /// Writes the chosen command type into the working copy as soon as it changes.
        /// </summary>
        private void cmbCommandType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetCommandTypeInCDC();
        }

        /// <summary>
        /// Switches the project's security functions on when they are off and any go-to-screen
        /// command in the list uses the SECURITY screen command. It then resets the project tree's
        /// security group and enables the main form's change-security-group button. It never
        /// switches them off.
        /// </summary>
        protected void UpdateUseSecurityFunctions(MultiFunctionButtonCDC multiFunctionButtonCDC)
        {
            Boolean tempUseSecurity = false;
            foreach (PartDataCDC cmdType in multiFunctionButtonCDC.LstCommandType)
            {
                if (cmdType is GotoScreenButtonCDC && ((GotoScreenButtonCDC)cmdType).ScreenCommand == eScreenCommand.SECURITY)
                {
                    tempUseSecurity = true;
                    break;
                }
            }
            if (tempUseSecurity && !UserManagerCDC.Instance.UseSecurityFunctions)
            {
                //Set CDC value as True if screen command is security in any of the main/Child CDC's
                UserManagerCDC.Instance.UseSecurityFunctions = tempUseSecurity;
                WNVManager.Default.ProjectWindowTreeManager.ResetSecurityGroup();
                WNVScreenEntityManager.Default.MainForm.nvOption.btnChangeSecurityGroup.Enabled = UserManagerCDC.Instance.UseSecurityFunctions;
            }
        }
        /// <summary>
        /// OK sequence: validate, run the base checks, warn about an empty command list, then
        /// register devices, commit the working copy to the component, update fonts, text IDs and
        /// security settings, and close. Any step that fails leaves the dialog open; exceptions are
        /// logged and also leave it open.
        /// </summary>
        protected virtual void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isDeviceNameToBeKeptEmpty = false;
                bool isDeviceValid = true;

                // This call can change isDeviceValid from true to false, which stops everything
                // below.
                ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty, ref isDeviceValid, XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_TITLE_50"));
                if (isDeviceValid)
                {
                    // Any Child Validations
                    base.OnBtnOkClick();

                    // m_ValidateChild is read after base.OnBtnOkClick. ValidateToCommands can
                    // clear it when the user declines to save an empty command list, which is why
                    // it is tested a second time before saving.
                    if (m_ValidateChild)
                    {
                        ValidateToCommands(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_TITLE_50"));
                    }

                    if (m_ValidateChild)
                    {
                        // Devices are added to the symbol table before the data is committed: the
                        // trigger device, the trigger-condition and visible-condition devices, and
                        // each command's devices.
                        this.AddDevicesToSymbolTable();
                        this.AddCommandDevicesToSymbolTable(mulFuncBtnAdvBas);

                        // Update the Fill Pattern
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);

                        //SetLastSelected coordinates from General page
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(((ScreenEntityCDC)newPartLabelCDC).EntityType, newPartLabelCDC);

                        //This method is to update Part List where ever PartCDC properties are changed
                        if (newPartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
                        {
                            // The part list is updated only for a standard image.
                            this.UpdatePartList();
                        }

                        //CDC
                        this.mulFuncBtnAdvBas.SReferenceOrTriggerDevice = this.GetDeviceAddressForCDCValues(generalTabPage.viewSwitchingMethodDeviceTxtBx);

                        // From here the component holds the working copy itself, after its trigger
                        // device has been converted from the text box to address form. Size comes
                        // from the CDC's points: start (10,20) and end (110,60) give width 100 and
                        // height 40.
                        selectedComponent.partDataCDC = mulFuncBtnAdvBas;
                        selectedComponent.StartPoint = new Point(mulFuncBtnAdvBas.ptStart.X, mulFuncBtnAdvBas.ptStart.Y);
                        selectedComponent.EndPoint = new Point(mulFuncBtnAdvBas.ptEnd.X, mulFuncBtnAdvBas.ptEnd.Y);
                        selectedComponent.Width = mulFuncBtnAdvBas.ptEnd.X - mulFuncBtnAdvBas.ptStart.X;
                        selectedComponent.Height = mulFuncBtnAdvBas.ptEnd.Y - mulFuncBtnAdvBas.ptStart.Y;
                        // Restores the layer order captured at construction.
                        selectedComponent.LayerOrder = optionSelMsgScLevelOrder;

                        //Except PartLabelCDC all other objects should Update Textid With Default values
                        WNVScreenEntityManager.Default.SetFontSettingsDafaultValueForPartObjects(newPartLabelCDC.FontIndex, WNVManager.Default.CommunicationCDC);

                        //When OK button is Clicked in Advanced mode of Multiple function Button with default properties,
                        //Initial Text Id Saved in PartTextTrackingMap(which will hold last assigned text id) should be removed and newly assigned Text Id should be saved.
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                        // Security data and project-wide settings are updated from the committed
                        // data before the dialog closes.
                        UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, IsShowInputColumn);
                        UpdateUseSecurityFunctions(mulFuncBtnAdvBas);
                        UpdateStoreSecuritySettingsTopDevice();

                        // If the user changes the data on the dialog without los the changes by clicking the "Cancel" button
                        // The data in the dialog is saved for the next time dialog open
                        mulFuncBtnAdvBas.IsOkButtonClickedOnDialog = true;

                        // Temporary trigger-condition data and device holder settings are
                        // refreshed, and closing the dialog ends the ShowDialog call in Init.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(UserManagerCDC.Instance);
                        partObjectPropertiesDialog.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #region AddValuesToSymbolTable
        /// <summary>
        /// This method is used to check whether the devices are added to the Symbol Table or not
        /// If the devices are not added then add it to the Symbol table
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            // Registers the trigger device from the raw text box text, followed by the
            // trigger-condition and visible-condition devices.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(generalTabPage.viewSwitchingMethodDeviceTxtBx.Text);
            this.CheckAndAddTrigerConditionDevices();
            this.CheckAndAddTrigerConditionDevicesForVisibleCondition();
        }

        /// <summary>
        /// Only bit write, word write and go-to-screen commands have devices registered here;
        /// print, key and script commands are skipped.
        /// </summary>
        protected void AddCommandDevicesToSymbolTable(MultiFunctionButtonCDC multiFunctionButtonCDC)
        {
            for (int i = 0; i < multiFunctionButtonCDC.LstCommandType.Count; i++)
            {
                PartDataCDC objCDC = multiFunctionButtonCDC.LstCommandType[i];
                if (objCDC.EntityType == eEntityType.E_BITWRITECOMMAND)
                {
                    this.AddBitWriteCommandDevicesToSymbolTable(objCDC);
                }
                else if (objCDC.EntityType == eEntityType.E_WORDWRITECOMMAND)
                {
                    this.AddWordWriteCommandDevicesToSymbolTable(objCDC);
                }
                else if (objCDC.EntityType == eEntityType.E_GOTOSCREENCOMMAND)
                {
                    this.AddGotoScreenCommandDevicesToSymbolTable(objCDC);
                }
            }
        }

        /// <summary>
        /// Add any devices that are used in the GoToScreen command to the symbol table
        /// </summary>
        /// <param name="commandCDC"></param>
        private void AddGotoScreenCommandDevicesToSymbolTable(PartDataCDC commandCDC)
        {
            // The reference device is registered when its check is on. The X and Y reference
            // devices both depend on the X check.
            GotoScreenButtonCDC gotoScreenCDC = (GotoScreenButtonCDC)commandCDC;
            if (gotoScreenCDC.CheckUseRefDevice == eCheckState.E_CHECKED)
            {
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(gotoScreenCDC.SUseRefDevice);
            }

            if (gotoScreenCDC.CheckUseRefDeviceX == eCheckState.E_CHECKED)
            {
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(gotoScreenCDC.SUseRefDeviceX);
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(gotoScreenCDC.SUseRefDeviceY);
            }
        }

        /// <summary>
        /// Add any devices that are used in the WordWriteCommand to the symbol table
        /// </summary>
        /// <param name="commandCDC"></param>
        private void AddWordWriteCommandDevicesToSymbolTable(PartDataCDC commandCDC)
        {
            // The destination device is always registered; further devices depend on the action
            // mode.
            WordWriteCommandCDC wordWriteCommandCDC = (WordWriteCommandCDC)commandCDC;

            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(wordWriteCommandCDC.SDestinationDevice);

            // Copy mode adds the source data device, plus the reference destination and reference
            // devices when their checks are on.
            if ((wordWriteCommandCDC.ActionMode == eActionMode.Copy))
            {
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(wordWriteCommandCDC.SSourceDataDevice);

                if ((wordWriteCommandCDC.EUseRefDestDevice == eCheckState.E_CHECKED))
                {
                    WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(wordWriteCommandCDC.SUseRefDestDevice);
                }

                if (wordWriteCommandCDC.EUseRefDevice == eCheckState.E_CHECKED)
                {
                    WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(wordWriteCommandCDC.SUseRefDevice);
                }
            }
            else if ((wordWriteCommandCDC.ActionMode == eActionMode.Three_Function_Add) || (wordWriteCommandCDC.ActionMode == eActionMode.Three_Function_OR)
                || (wordWriteCommandCDC.ActionMode == eActionMode.Three_Function_AND) || (wordWriteCommandCDC.ActionMode == eActionMode.Three_Function_XOR)
                || (wordWriteCommandCDC.ActionMode == eActionMode.Three_Function_Source1PlusSource2EqualsDestination) || (wordWriteCommandCDC.ActionMode == eActionMode.Increment)
                || (wordWriteCommandCDC.ActionMode == eActionMode.Decrement)
                || (wordWriteCommandCDC.ActionMode == eActionMode.Three_Function_Source1MinusSource2EqualsDestination))
            {
                // For the add, OR, AND, XOR, sum, difference, increment and decrement modes,
                // Source1 is registered, and the source data device only when the source data
                // comes from a device. Other action modes register the destination alone.
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(wordWriteCommandCDC.SSource1Device);
                if ((wordWriteCommandCDC.SourceData == eSourceData.DEVICE))
                {
                    WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(wordWriteCommandCDC.SSourceDataDevice);
                }
            }
        }

        /// <summary>
        /// Add any devices that are used in the BitWriteCommandCDC to the symbol table
        /// </summary>
        /// <param name="commandCDC"></param>
        private void AddBitWriteCommandDevicesToSymbolTable(PartDataCDC commandCDC)
        {
            // The destination device is always registered, and the source device is added only in
            // Copy mode.
            BitWriteCommandCDC bitWriteCommandCDC = (BitWriteCommandCDC)commandCDC;

            WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(bitWriteCommandCDC.SDestinationDevice);

            if ((bitWriteCommandCDC.ActionMode == eActionMode.Copy))
            {
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(bitWriteCommandCDC.SSourceDevice);
            }
        }

        #endregion

        /// <summary>
        /// An empty command list switches to the General tab and shows a Yes/No warning. Yes keeps
        /// m_ValidateChild true so saving goes on; No clears it, so BtnOk_Click saves nothing and
        /// the dialog stays open. Device validation of all commands runs in both cases.
        /// </summary>
        protected void ValidateToCommands(string errMessageTitle)
        {
            if (true == m_ValidateChild && 0 == generalTabPage.lstCommand.Items.Count)
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                DialogResult dr = MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_MULTI_BUTTON_PROPERTIES_DIALOG_NOCOMMAND_ERR_50"), errMessageTitle,
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (dr == DialogResult.Yes)
                {
                    m_ValidateChild = true;
                }
                else
                {
                    m_ValidateChild = false;
                }
            }

            ValidateAllCommandDevices(mulFuncBtnAdvBas, generalTabPage.lstCommand);

        }

        /// <summary>
        /// Shared by the three view-switching radios, matched by Name. Each branch sets the view
        /// state, derives the image type, and refreshes the text buttons and view-tab controls.
        /// </summary>
        protected void ViewSwitchingMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.CheckBoxX controlRadioBtn = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            // Marks the view-switching settings as touched, so OK runs the advanced/basic
            // validation.
            this.IsAdvancedPropVisited = true;

            if (controlRadioBtn.Name == generalTabPage.viewSwitchingMethodButtonRb.Name)
            {
                // Button view clears and disables the trigger device controls before the image
                // type is derived.
                SetButtonState();
                // A picture image is kept. Any other type, including no image, becomes standard.
                mulFuncBtnAdvBas.ImageType = eImageType.E_PICTURE_IMAGE == mulFuncBtnAdvBas.ImageType ? eImageType.E_PICTURE_IMAGE : eImageType.E_STANDARD_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
                return;
            }

            if (controlRadioBtn.Name == generalTabPage.viewSwitchingMethodNoImageRb.Name)
            {
                SetNoImageState();
                mulFuncBtnAdvBas.ImageType = eImageType.E_NO_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
                // No image also unchecks Set by state on the registration text tab.
                registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;
                return;
            }

            if (controlRadioBtn.Name == generalTabPage.viewSwitchingMethodDeviceRb.Name)
            {
                SetDeviceState();
                // Same image-type rule as the Button branch: a picture image stays a picture, and
                // anything else becomes standard.
                mulFuncBtnAdvBas.ImageType = eImageType.E_PICTURE_IMAGE == mulFuncBtnAdvBas.ImageType ? eImageType.E_PICTURE_IMAGE : eImageType.E_STANDARD_IMAGE;
                EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck();
            }
        }

        /// <summary>
        /// Opens the device picker bound to the trigger device text box, limited to bit devices. It
        /// also marks the view-switching settings as touched, so OK validates them.
        /// </summary>
        private void DeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(this.generalTabPage.viewSwitchingMethodDeviceTxtBx, "BIT_R_RW");
                this.IsAdvancedPropVisited = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The base class toggles the mode; then the button text and the visibility of the
        /// view-switching panel are refreshed.
        /// </summary>
        protected virtual void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            base.BtnAdvancedBasic_Click();
            this.SetCurrentModeOnUI();
        }

        /// <summary>
        /// Stores the name in the working copy via SavePartName, then sets the On/Off text buttons.
        /// Both are off for no image or an empty name; otherwise EnabledDisableOnOffTextBtn
        /// decides.
        /// </summary>
        protected void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            this.SavePartName(generalTabPage.partNameTxtBx);

            if (eImageType.E_NO_IMAGE == this.mulFuncBtnAdvBas.ImageType)
            {
                generalTabPage.offTextBtn.Enabled = false;
                generalTabPage.onTextBtn.Enabled = false;
            }
            else
            {
                if (string.IsNullOrEmpty(generalTabPage.partNameTxtBx.Text))
                {
                    generalTabPage.offTextBtn.Enabled = false;
                    generalTabPage.onTextBtn.Enabled = false;
                }
                else
                {
                    this.EnabledDisableOnOffTextBtn();
                }
            }
        }

        /// <summary>
        /// Adds a command of the type chosen in the combo box. A fresh CDC with a new part ID opens
        /// in its dialog in add mode, and only on OK is a copy appended to the list. The new
        /// command starts in the button's current mode, and a mode change made in the child dialog
        /// is mirrored onto the button as in OnMultiFunctionbtnEdit.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Int32 selIndex = generalTabPage.cmbCommandType.SelectedIndex;
            eEntityType entityType = GetEntityType(selIndex);
            //set command mode (advance/basic) to its cdc first
            PartDataCDC gotoCommandCDC = GetNewCommandCDCForCommandType(entityType);
            // Null comes back for a type that GetNewCommandCDCForCommandType cannot create, and
            // then nothing happens.
            if (gotoCommandCDC != null)
            {
                gotoCommandCDC.CurrentMode = this.mulFuncBtnAdvBas.CurrentMode;
                //	Open General Tab and settings of the
                //	command are defaulted
                DialogResult result = InvokeAppropriateCommandDialog(entityType, ref gotoCommandCDC, true);

                if (DialogResult.OK == result)
                {
                    // The list receives a copy made by the type's copy constructor, not the object
                    // the dialog edited.
                    PartDataCDC objPartDataCDC = null;
                    switch (gotoCommandCDC.EntityType)
                    {
                        case eEntityType.E_BITWRITECOMMAND:
                            objPartDataCDC = new BitWriteCommandCDC(((BitWriteCommandCDC)gotoCommandCDC));

                            break;

                        case eEntityType.E_WORDWRITECOMMAND:
                            objPartDataCDC = new WordWriteCommandCDC(((WordWriteCommandCDC)gotoCommandCDC));

                            break;

                        case eEntityType.E_SCRIPTCOMMAND:
                            objPartDataCDC = new ScriptCommandCDC(((ScriptCommandCDC)gotoCommandCDC));

                            break;

                        case eEntityType.E_GOTOSCREENCOMMAND:
                            objPartDataCDC = new GotoScreenButtonCDC(((GotoScreenButtonCDC)gotoCommandCDC));

                            break;

                        case eEntityType.E_KEYBUTTON:
                            objPartDataCDC = new KeyButtonCDC(((KeyButtonCDC)gotoCommandCDC));

                            break;

                        case eEntityType.E_PRINTCOMMAND:
                            objPartDataCDC = new PrintCommandCDC(((PrintCommandCDC)gotoCommandCDC));
                            break;
                    }

                    mulFuncBtnAdvBas.LstCommandType.Add(objPartDataCDC);

                    //Whenever Current mode changes in command types,it sets Current mode in Multiple function button
                    if (mulFuncBtnAdvBas.CurrentMode != objPartDataCDC.CurrentMode && mulFuncBtnAdvBas.EntityType == eEntityType.E_MULTIFUNCTION_BUTTON)
                    {
                        // The button follows the mode the new command was left in, as in the edit
                        // path.
                        base.BtnAdvancedBasic_Click();
                        this.SetCurrentModeOnUI();
                    }

                    //For Momentary/Latch Bit Relay Category, ON/OFF label, when set as CURRENT MODE
                    if (mulFuncBtnAdvBas.CurrentMode != objPartDataCDC.CurrentMode && mulFuncBtnAdvBas.EntityType == eEntityType.MomentaryLatchBitCategory)
                    {
                        // The momentary/latch category flips the mode on newPartLabelCDC, the same
                        // object as the working copy.
                        if (((PartLabelCDC)newPartLabelCDC).CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                        {
                            ((PartLabelCDC)newPartLabelCDC).CurrentMode = eCurrentMode.E_BASIC_MODE;
                        }
                        else if (((PartLabelCDC)newPartLabelCDC).CurrentMode == eCurrentMode.E_BASIC_MODE)
                        {
                            ((PartLabelCDC)newPartLabelCDC).CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                        }
                        mulFuncBtnAdvBas.CurrentMode = ((PartLabelCDC)newPartLabelCDC).CurrentMode;
                        SetCurrentModeOnUI();
                    }

                    this.PopulateGridData();
                    this.EnableDisableControls();
                    generalTabPage.lstCommand.BeginUpdate();
                    // The new command is the last row, so that row is selected and scrolled into
                    // view.
                    this.focusListViewItem(generalTabPage.lstCommand.Items.Count - 1);
                    generalTabPage.lstCommand.EnsureVisible(generalTabPage.lstCommand.Items.Count - 1);
                    generalTabPage.lstCommand.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Moves the first selected command one place up. Example: index 3 swaps with index 2, then
        /// row 2 is selected and row 3 deselected. At index 0 the only effect is that Up is
        /// disabled.
        /// </summary>
        private void btnUP_Click(object sender, EventArgs e)
        {
            int selIndex = INVALID_LIST_INDEX;
            selIndex = generalTabPage.lstCommand.SelectedIndices[0];
            generalTabPage.lstCommand.BeginUpdate();
            if (0 == selIndex || INVALID_LIST_INDEX == selIndex)
            {
                generalTabPage.btnUP.Enabled = false;

            }
            else
            {
                SwapRecords(selIndex, selIndex - 1);
                this.focusListViewItem(selIndex - 1);
                generalTabPage.lstCommand.Items[selIndex].Selected = false;
                generalTabPage.lstCommand.Items[selIndex].Focused = false;
                this.EnableDisableControls();
            }
            // The list scrolls to the moved row only when the original index is above 7.
            if (selIndex > 7)
            {
                generalTabPage.lstCommand.EnsureVisible(selIndex - 1);
            }
            generalTabPage.lstCommand.EndUpdate();
        }

        /// <summary>
        /// Moves the first selected command one place down. Example: with 5 rows and index 1
        /// selected, rows 1 and 2 swap and row 2 is selected. On the last row, Down is disabled and
        /// the row is reselected.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            Int32 selIndex = INVALID_LIST_INDEX;
            selIndex = generalTabPage.lstCommand.SelectedIndices[0];
            generalTabPage.lstCommand.BeginUpdate();

            if (selIndex == generalTabPage.lstCommand.Items.Count - 1 || INVALID_LIST_INDEX == selIndex)
            {
                generalTabPage.btnDown.Enabled = false;
                this.focusListViewItem(selIndex);
            }
            else
            {
                SwapRecords(selIndex, selIndex + 1);
                this.focusListViewItem(selIndex + 1);
                generalTabPage.lstCommand.Items[selIndex].Selected = false;
                generalTabPage.lstCommand.Items[selIndex].Focused = false;
                this.EnableDisableControls();
            }
            // The list scrolls only when the new index is above 6.
            if (selIndex + 1 > 6)
            {
                generalTabPage.lstCommand.EnsureVisible(selIndex + 1);
            }
            generalTabPage.lstCommand.EndUpdate();
        }

        /// <summary>
        /// Copies the part name into the OFF label. An existing label is overwritten only after the
        /// user confirms with OK.
        /// </summary>
        protected void OffTextBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.mulFuncBtnAdvBas.OFFLabel))
            {
                this.mulFuncBtnAdvBas.OFFLabel = this.mulFuncBtnAdvBas.PartName;
            }
            else if (DialogResult.OK == MessageBox.Show(this.messageStringOFF_ON_TextValidation,
                dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                this.mulFuncBtnAdvBas.OFFLabel = this.mulFuncBtnAdvBas.PartName;
            }
        }

        /// <summary>
        /// Copies the part name into the ON label. An existing label is overwritten only after the
        /// user confirms with OK.
        /// </summary>
        protected void OnTextBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.mulFuncBtnAdvBas.ONLabel))
            {
                this.mulFuncBtnAdvBas.ONLabel = this.mulFuncBtnAdvBas.PartName;
            }
            else if (DialogResult.OK == MessageBox.Show(this.messageStringOFF_ON_TextValidation,
                dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                this.mulFuncBtnAdvBas.ONLabel = this.mulFuncBtnAdvBas.PartName;
            }
        }

        /// <summary>
        /// Tab index 0 is the General tab and index 2 the registration text tab; other indices do
        /// nothing.
        /// </summary>
        protected virtual void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            int selectedIndex = partObjectPropertiesDialog.tabControl1.SelectedTabIndex;
            switch (selectedIndex)
            {
                //general tab
                case 0:
                    {
                        // Recomputed on each return to General, from the current image type, text
                        // browser and Set by state values.
                        EnabledDisableOnOffTextBtn();
                        break;
                    }
                //Registration text tab
                case 2:
                    {
                        // In no-image view, the registration text tab is disabled, and its text
                        // IDs, labels and Set by state are cleared in both the controls and the
                        // working copy.
                        if (mulFuncBtnAdvBas.ViewMode == eViewMode.E_NOIMAGE)
                        {
                            this.registrationTextPropertiesTabPage.Enabled = false;
                            this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = string.Empty;
                            this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = string.Empty;
                            this.registrationTextPropertiesTabPage.useTextManagerChkBx.Checked = false;
                            this.mulFuncBtnAdvBas.OFFTextID = 0;
                            this.mulFuncBtnAdvBas.ONTextID = 0;
                            this.mulFuncBtnAdvBas.OFFLabel = string.Empty;
                            this.mulFuncBtnAdvBas.ONLabel = string.Empty;
                            registrationTextPropertiesTabPage.setByStateChkBx.Checked = false;

                        }
                        else
                        {
                            if (this.registrationTextPropertiesTabPage == null)
                            {
                                break;
                            }
                            this.registrationTextPropertiesTabPage.Enabled = true;
                        }

                        // The text boxes show the current OFF and ON labels, which the General
                        // tab's text buttons may have filled from the part name.
                        if (!string.Equals(this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text, this.mulFuncBtnAdvBas.OFFLabel))
                        {
                            this.registrationTextPropertiesTabPage.offTextTextIDTxtBx.Text = this.mulFuncBtnAdvBas.OFFLabel;
                        }

                        if (!string.Equals(this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text, this.mulFuncBtnAdvBas.ONLabel))
                        {
                            this.registrationTextPropertiesTabPage.onTextTextIDTxtBx.Text = this.mulFuncBtnAdvBas.ONLabel;
                        }
                        break;
                    }

                default:
                    break;
            }
        }

        #endregion Form Control Methods

        /// <summary>
        /// Entered from any General tab control outside the command list. It clears the list's
        /// selection and then updates the buttons, so the ones that need a selection turn off.
        /// </summary>
        private void OnLostFocusFromFunctionList(object sender, EventArgs e)
        {
            for (int index = 0; index < generalTabPage.lstCommand.SelectedIndices.Count; index++)
            {
                generalTabPage.lstCommand.Items[generalTabPage.lstCommand.SelectedIndices[index]].Selected = false;
            }

            this.EnableDisableControls();
        }

        /// <summary>
        /// Stores the trigger device text in the CDC, converted to address form.
        /// </summary>
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            this.mulFuncBtnAdvBas.SReferenceOrTriggerDevice = this.GetDeviceAddressForCDCValues(generalTabPage.viewSwitchingMethodDeviceTxtBx);
        }
        /// <summary>
        /// Round trip: the text box value is first written to the CDC in address form, then shown
        /// again from the CDC through UpdateTextBoxValues, so the box displays the converted value.
        /// </summary>
        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            this.SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(this.generalTabPage.viewSwitchingMethodDeviceTxtBx, this.mulFuncBtnAdvBas.SReferenceOrTriggerDevice);
        }
        #endregion Methods
    }
}
