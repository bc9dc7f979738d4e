/*
 * Runs the properties dialog for an alarm list display part, alone or inside a group, by editing a
 * clone of the part's CDC and writing it back only when OK succeeds. The constructor clones the
 * CDC, then Init builds the General, View, List, Option and Format tabs, fills them from the clone
 * and shows the dialog modally. Handlers keep the clone and the controls in step. The List tab
 * keeps a dictionary of 16-channel lists keyed by 1-based block number, and the Option tab grid
 * holds 16 screen rows per block. BtnOk_Click validates the tabs, then replaces the component's
 * CDC and resizes group members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.FontManager.Fonts;
using Data.Core;
using WindOINV4.TagManager;
using WindOINV3.Common.MultiOIType;
using ResourceManagement = WindLDR.Globals.ResourceManagement;
using ErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler;


namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Event Handling class for AlarmListDisplayControl Properties Dialog.
    /// Handles all the work to be done when an event on Properties Dialog for Alarm LisrDisplay Control.
    /// </summary>
    internal class AlarmListDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region Private Members

        /// <summary>
        /// AlarmList Properties dialog tab pages.
        /// </summary>

        private AlarmListPropertiesGeneralTabPage alarmListPropertiesGeneralTabPage = null;

        /// <summary>
        /// List tab page with the block-settings grid. Init builds it, but it joins the tab control
        /// only through setVisibilityofGeranarTabControl, which inserts it at index 3 for the
        /// new-message-list setting and removes it for the alarm-log setting.
        /// </summary>
        private AlarmListDisplayPropertiesListTabPage alarmListPropertiesListTabPage = null;

        /// <summary>
        /// Panel that CreateTabPage fills for the General tab; it is passed by ref together with
        /// the tab item.
        /// </summary>
        private DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel = null;

        /// <summary>
        /// copy of the CDC to be modified.
        /// </summary>
        private AlarmListDisplayCDC alarmListDisplayCDC_LocalCopy = null;

        /// <summary>
        /// Holds the values of original CDC, values of this object will not get modified.
        /// </summary>
        private AlarmListDisplayCDC alarmListDisplayCDC_Original = null;

        /// <summary>
        /// Description for ListTbItem.
        /// </summary>
        protected DevComponents.DotNetBar.TabItem ListTbItem = null;
        private ScreenPropertyDlgHandler objScreenProprty = new ScreenPropertyDlgHandler();

        /// <summary>
        /// Panel that CreateTabPage fills for the List tab, paired with ListTbItem.
        /// </summary>
        private DevComponents.DotNetBar.TabControlPanel listTbCtrPanel = null;

        /// <summary>
        /// Part being edited. The constructor stores either the group or the alarm list display
        /// component here. On OK its partDataCDC is replaced and its points and size are set, and
        /// for a group every member is resized and recoloured.
        /// </summary>
        private WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent selectedComponent = null;

        /// <summary>
        /// OFF image ID taken at the end of Init. BtnOk_Click compares it with the ID after the
        /// edits and marks a single alarm list display as user-changed when the two differ.
        /// </summary>
        private UInt16 orginalOFFImageID = 0;

        /// <summary>
        /// Description for listTabTitleString.
        /// </summary>
        protected string listTabTitleString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_LIST_TITLE_50");

        private Int16 nNoOfLines = 1;

        private Int16 nHeight = 0;

        /// <summary>
        /// Line count derived from the stored line height in InitFormatTab; it is truncated to an
        /// integer before it reaches numNoOfLine.
        /// </summary>
        private float fNoOfLines = 0f;

        /// <summary>
        /// Option-grid row of the last double-click, kept so that the row can be selected again
        /// after the inline editor takes focus.
        /// </summary>
        private Int16 selectedRowOnDoubleClick;

        /// <summary>
        /// Set when the screen number column is double-clicked. CheckTheScreenId fills serial rows
        /// only while it is true. It is cleared when the user declines to create a missing screen
        /// or when creation fails.
        /// </summary>
        private bool isScreenNoColumnSelected = false;

        /// <summary>
        /// Screen settings rebuilt by fillScreenGridByCDC. It holds one entry for each stored entry
        /// with a nonzero screen number, with the title looked up from the current screen list.
        /// </summary>
        public List<AlarmListDisplayCDC.ScreenNOSettingMethod> lstSettinglistView = new List<AlarmListDisplayCDC.ScreenNOSettingMethod>();

        /// <summary>
        /// Sort captions. PopulateSortCmbBx always adds ascending and descending as items 0 and 1,
        /// and adds old and new as items 2 and 3 only for the alarm-log setting. SetSortTypeCmbBx
        /// and SetSortTypeCmbBxValueCDC depend on this order.
        /// </summary>
        protected string sortOldSet = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_SORT_OLD_SET_50");

        protected string sortNewSet = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_SORY_NEW_SET_50");

        protected string sortAscendingSet = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_GENERAL_SORT_ASCENDING_SET_50");

        protected string sortDescendingSet = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_GENERAL_SORY_DESCENDING_SET_50");

        /// <summary>
        /// Channel list shared between calls. OpenIndividualSettingsDialog stores the dialog's
        /// result here, the double-click handler and IncreaseKey read it, and IncreaseKey sets it
        /// back to null. FillBlockSettingDataInCDC also uses it as a TryGetValue target.
        /// </summary>
        private List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmlist = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();

        /// <summary>
        /// Channel lists keyed by 1-based block number, 16 entries each. At times this is the same
        /// dictionary as the local copy's AlarmListChannel (set in OpenIndividualSettingsDialog and
        /// FillBlockSettingDataInCDC). At other times it is a new one (from
        /// FillDataInBlockSettingGrid, IncreaseKey or DecreaseKey), and IncreaseKey and DecreaseKey
        /// assign it back to the CDC.
        /// </summary>
        private Dictionary<Int32, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>> individualSettingsChannelData = null;

        /// <summary>
        /// Default alarm-function text given to each channel that GetdefaultList creates.
        /// </summary>
        private string enable = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50");

        /// <summary>
        /// Default value for the nonc field of each channel that GetdefaultList creates.
        /// </summary>
        private string NOON = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NOON_50");

        /// <summary>
        /// Register-text count read back from the individual settings dialog after each
        /// OpenIndividualSettingsDialog call; the callers write it into the ColNoRegText cell.
        /// </summary>
        private int RegNoForBlockSettings;

        private string strProgramFileName = string.Empty;

        /// <summary>
        /// Selection of the active screen. CreateNewScreen saves it and restores it after the new
        /// screen is made, so the part being edited stays selected.
        /// </summary>
        private DrawComponent currentSelectedEntity = null;

        /// <summary>
        /// False while Init builds and fills the dialog. numNoOfBlock_ValueChanged and
        /// rdoUseAlarmLogSetting_CheckedChanged skip their grid and tab work until it becomes true,
        /// so filling the controls from the CDC does not rebuild them.
        /// </summary>
        private bool isInitialized = false;

        /// <summary>
        /// True only while btnInsert_Click runs OpenIndividualSettingsDialog; it makes that dialog
        /// open with no device name and no channel list.
        /// </summary>
        private bool IsInsertButtonPressed = false;

        #endregion

        /// <summary>
        /// Overloaded Constructor
        /// </summary>
        public AlarmListDisplayDlgHandler() : base()
        {
            // Calls the parameterless Init rather than Init(IComponent), so this constructor sets
            // none of the fields that depend on a selected component.
            Init();
        }

        /// <summary>
        /// Overloaded Constructor
        /// </summary>
        /// <param name="component"></param>

        public AlarmListDisplayDlgHandler(IComponent component)
        {
            // Records whether a group is being edited; the value is copied to the working CDC's
            // IsComplexComponent.
            bool isComplexComponent = false;
            // A group is edited as a whole and takes its layer from GetLayerForGroup. Any other
            // component is cast to AlarmListDisplayComponent, so a component of a different type
            // throws InvalidCastException here.
            if (component is GroupComponent)
            {
                selectedComponent = (GroupComponent)component;
                layerOrderFrontBack = GetLayerForGroup(component);
                isComplexComponent = true;
            }
            else
            {
                selectedComponent = (AlarmListDisplayComponent)component;

                layerOrderFrontBack = selectedComponent.LayerOrder;

                isComplexComponent = false;
            }

            entityID = this.selectedComponent.EntityID;

            // The working copy is a clone, so edits in the dialog leave the component's CDC
            // untouched until OK. The uncloned original stays as the reference for the CurrentMode
            // and RefScreenType comparisons in ValidationsOnOkButton and fillScreenGridByCDC.
            alarmListDisplayCDC_LocalCopy = ((AlarmListDisplayCDC)(selectedComponent.partDataCDC as AlarmListDisplayCDC)).Clone() as AlarmListDisplayCDC;

            alarmListDisplayCDC_Original = selectedComponent.partDataCDC as AlarmListDisplayCDC;

            // initialPartLabelCDC is a second clone that keeps the state before any edit; OK uses
            // it for image and text-ID bookkeeping. newPartLabelCDC is the same object as the
            // working copy, so a write through either name changes the same CDC.
            initialPartLabelCDC = alarmListDisplayCDC_LocalCopy.Clone() as AlarmListDisplayCDC;

            newPartLabelCDC = alarmListDisplayCDC_LocalCopy;

            newPartLabelCDC.IsComplexComponent = isComplexComponent;

            // Input security of the working copy starts at 0 for this part.
            newPartLabelCDC.InputSecurity = 0;

            newPartLabelCDC.EntityType = eEntityType.E_ALARMLISTDISPLAY;



            // Builds and shows the dialog, so the constructor returns only after the modal dialog
            // closes.
            Init(component);
        }

        /// <summary>
        /// Initializes the AlarmListDisplay Properties dialog.
        /// </summary>
        private void Init(IComponent component)
        {
            // Cleared first, so after the dialog closes the flag is true only if BtnOk_Click
            // finished a commit.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;

            // Make sure the form is not initilized
            isInitialized = false;

            // initialize dialog title
            dialogTitleString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_DIALOG_TITLE_50");

            // The factory creates a dialog of the type set here, so DialogType must be set before
            // CreateDialog is called.
            WindOINV3.Common.Factory.DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;

            this.partObjectPropertiesDialog = (PartObjectPropertiesDialog)WindOINV3.Common.Factory.DialogFactory.Default.CreateDialog();

            this.partObjectPropertiesDialog.Text = dialogTitleString;

            // general tab page
            alarmListPropertiesGeneralTabPage = new AlarmListPropertiesGeneralTabPage();
            // CreateTabPage fills the tab item and panel passed by ref, so generalTbItem exists
            // only after this call.
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, alarmListPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            /// Change the device IME mode based on setting.
            SetDeviceImeModeFromAutoChangeIME();
            // view properties tab page
            viewPropertiesTabPage = new CommonViewPropertiesTabPage();
            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);

            InitViewTab();

            // general tab page controls
            SetControlNameAndLocationForAlarmLogAndAlarList();

            ViewTabSubEventForAlarmAndDataDisplay();

            // Fixed size and position for the preview box on the View tab.
            viewPropertiesTabPage.pBoxIcon.Size = new Size(301, 141);

            viewPropertiesTabPage.pBoxIcon.Location = new Point(15, 70);

            // For a group, the View tab shows the group size plus one in each direction. Ranges
            // come from the ini settings only when IsUserChanged reports a change for the group.
            if (component is GroupComponent)
            {
                viewPropertiesTabPage.ipSizeW.Value = ((PartDataCDC)newPartLabelCDC).GroupWidth + 1;
                viewPropertiesTabPage.ipSizeH.Value = ((PartDataCDC)newPartLabelCDC).GroupHeight + 1;

                if (IsUserChanged(component, alarmListDisplayCDC_LocalCopy))
                {
                    SetRangesForComplexComponentFromIni();
                }
            }

            // The OFF pattern picker is bound to this component's type, while the ON picker uses
            // the key button type.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = "KEYBUTTON";

            ShowHideFlangeControlData();


            // The List tab is built and its events are wired here, but it is not added to the tab
            // control. setVisibilityofGeranarTabControl, reached through SetDialogInfo, inserts it
            // for the new-message-list setting.
            alarmListPropertiesListTabPage = new AlarmListDisplayPropertiesListTabPage();
            CreateTabPage(ref ListTbItem, ref listTbCtrPanel, alarmListPropertiesListTabPage);
            ListTbItem.Text = listTabTitleString;
            SubscribeEventOfListTab();

            // Add Option Tab
            AddOptionTab();
            // Builds the Option tab's screen grid before SubscribeEvents attaches the Option
            // handlers, so filling the grid raises none of them.
            OpationTabInit();

            // for Format tab
            AddFormatTabToPropertiesDlg(2);
            // InitFormatTab loads the format controls and the line count before SubscribeEvents
            // runs and before SetDialogInfo fills the remaining controls from the CDC.
            InitFormatTab();
            // Subscribe events
            SubscribeEvents();

            // set form size
            SetDialogSize();
            // set important dialog information
            SetDialogInfo();

            // Finished Initialization, so set flag true
            isInitialized = true;

            // select specified tab
            SetSelectedTab(component);


            // set dialog frame size
            SetDialogFrameSize(this);

            // Taken after all tabs are set up. ShowDialog then blocks until the dialog closes, and
            // all edits happen in the handlers.
            this.orginalOFFImageID = this.selectedComponent.partDataCDC.OFFImageID;

            // show dialog here.
            this.partObjectPropertiesDialog.ShowDialog();
        }


         /// <summary>
         /// Applies the IME mode from the auto-change IME setting to the General tab's register
         /// text box.
         /// </summary>
         private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode objImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.ImeMode = objImeMode;
            return;
        }

        /// <summary>
        /// Sets options 
        /// </summary>
        public override void InitOptionTab()
        {
            // Runs the base setup first, then sets display and input security from the selected
            // component into the working CDC.
            base.InitOptionTab();

            this.SetDisplayAndInputSecurity(this.selectedComponent, this.newPartLabelCDC);
        }

        /// <summary>
        /// Sets dialog information.
        /// </summary>
        private void SetDialogInfo()
        {
            // Applies the multi-language strings to the whole dialog before the tabs are filled.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            this.alarmListPropertiesGeneralTabPage.partNameTxtBx.Text = this.alarmListDisplayCDC_LocalCopy.PartName;

            if (isOutlineFontEnabled)
            {
                this.formatPropertiesTabPage.lblMagnifiH.Text = formatTabOutlineSizeString;
            }
            else
            {
                this.formatPropertiesTabPage.lblMagnifiH.Text = formatTabMagnificationString;
            }
            // The General tab is filled first because it decides whether the List tab is present.
            // SetCurrentModeOnUI then uses that to choose where the Option tab goes.
            GernaralTabInfo();
            FormatTabInfo();
            SetCurrentModeOnUI();
            SetLineSpacingValuesVisibility();

            // The Option tab is filled after the General tab. In alarm-log mode the reference
            // screen combo has already been set to index 0 and the screen grid emptied by then.
            OpationTabInfo();

            SetViewTabInfo();
            SetCommentTabData();
            
        }

        /// <summary>
        /// Sets the form size.
        /// </summary>
        private void SetDialogSize()
        {
            // Fixed heights: the dialog is 580 high and the tab control 490, and the four buttons
            // sit at y 500, below the tab control.
            this.partObjectPropertiesDialog.Size = new Size(this.partObjectPropertiesDialog.Size.Width, 580);
            this.partObjectPropertiesDialog.tabControl1.Size = new Size(this.partObjectPropertiesDialog.tabControl1.Size.Width, 490);
            this.optionPropertiesTabPage.Size = new Size(this.optionPropertiesTabPage.Width, 450);
            this.partObjectPropertiesDialog.btnOk.Location = new Point
                (this.partObjectPropertiesDialog.btnOk.Location.X, 500);
            this.partObjectPropertiesDialog.btnCancel.Location = new Point
                (this.partObjectPropertiesDialog.btnCancel.Location.X, 500);
            this.partObjectPropertiesDialog.btnAdvancedBasic.Location = new Point
                (this.partObjectPropertiesDialog.btnAdvancedBasic.Location.X, 500);
            this.partObjectPropertiesDialog.btnPreview.Location = new Point
                (this.partObjectPropertiesDialog.btnPreview.Location.X, 500);

        }




        /// <summary>
        /// Event Handler for Ok button on dialog.
        /// </summary>
        private void BtnOk_Click(Object sender, EventArgs e)
        {
            // Any exception is logged and the dialog stays open, because Close is reached only at
            // the end of the commit path.
            try
            {
                // Let the validation happen for all the tab page
                this.m_ValidateChild = true;

                // Update the image ID for group component key button
                this.UpdateImageIDForGroupComponentKeyButton(ref this.selectedComponent);

                this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;

                // While the inline screen number or title editor is showing, OK acts like Enter.
                // The editors are hidden, the grid moves to the next row when there is one, and
                // the method returns without saving.
                if (this.optionPropertiesTabPage.txtTitle.Visible || this.optionPropertiesTabPage.numBlockNum.Visible)
                {
                    this.HideControl(this.optionPropertiesTabPage.numBlockNum);
                    this.HideControl(this.optionPropertiesTabPage.txtTitle);

                    // press return to move next cell
                    if (this.optionPropertiesTabPage.dgvSetting.CurrentCell != null &&
                        this.optionPropertiesTabPage.dgvSetting.CurrentCell.RowIndex + 1 <
                    this.optionPropertiesTabPage.dgvSetting.Rows.Count)
                    {
                        this.optionPropertiesTabPage.dgvSetting.CurrentCell =
                        this.optionPropertiesTabPage.dgvSetting[this.optionPropertiesTabPage.dgvSetting.CurrentCell.ColumnIndex,
                        this.optionPropertiesTabPage.dgvSetting.CurrentCell.RowIndex + 1];
                    }

                    return;
                }

                // Copy of the group before any change, passed to SetDisplayImage as the old group.
                GroupComponent oldGroupComponent = null;
                if (this.selectedComponent is GroupComponent)
                {
                    oldGroupComponent = (GroupComponent)this.selectedComponent.Clone();
                }

                // This call may show a prompt and reset advanced values to basic defaults in the
                // controls. It runs before the format and option data are read below, so those
                // resets reach the working CDC. Its result only gates the final commit, not the
                // checks that follow.
                Boolean IsAllValid = ValidationsOnOkButton();
                Boolean IsValid = true;
                // Format values move from the controls into the CDC. The font index and name are
                // then taken from the component rather than from the tab.
                UpdateFormatTabDataInCDC();


                (this.newPartLabelCDC as PartDataCDC).FontIndex = this.selectedComponent.partDataCDC.FontIndex;
                (this.newPartLabelCDC as PartDataCDC).FontName = this.selectedComponent.partDataCDC.FontName;
                // Line height, outline size and same-text colour are copied into the working CDC,
                // then the reference screen and the screen-number rows.
                this.SetFormatTabDataOnbtnok();
                SetOpationTabData();


                // The register device is validated only when its box is checked. Otherwise
                // m_ValidateChild keeps the true value set at the start.
                if (this.alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo.Checked)
                {
                    this.m_ValidateChild = ValidateGeneralTab();
                   
                }

                if(this.m_ValidateChild)
                {
                    // No result is read from this call; each later check tests m_ValidateChild
                    // again before it runs.
                    this.ValidateViewTab();
                }
                // Line spacing is checked, then the number of lines against numNoOfLine.MaxValue.
                // Each check runs only if all earlier ones passed.
                if(this.m_ValidateChild)
                    this.m_ValidateChild = VerifyLineSpacingValueForDataDisplays();

                if (this.m_ValidateChild)
                    this.m_ValidateChild = VerifyMaxNumOfLinesValueForDataDisplays(this.formatPropertiesTabPage.numNoOfLine.MaxValue);


                if (this.m_ValidateChild)
                {
                    // The register text, which is emptied when its box is unchecked, is turned
                    // into the CDC device form.
                    this.alarmListDisplayCDC_LocalCopy.DestinationDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Text.ToString(), null);

                    this.alarmListDisplayCDC_LocalCopy.PartName = this.alarmListPropertiesGeneralTabPage.partNameTxtBx.Text;

                    // Comment data is read into newPartLabelCDC, which is the same object as the
                    // working copy.
                    UpdateCommentTabDataInCDC();
                    this.alarmListDisplayCDC_LocalCopy.Comment = this.newPartLabelCDC.Comment;

                    // List data is saved only for the new-message-list setting. An empty trigger
                    // device makes SaveListDataInCDC return false, which blocks the commit.
                    if (this.alarmListPropertiesGeneralTabPage.rdoNewMessageList.Checked)
                        IsValid = this.SaveListDataInCDC();

                    if (IsValid && IsAllValid)
                    {
                        // Layer order follows the Option tab's front-layer setting.
                        selectedComponent.LayerOrder = this.GetFrontLayerForOptionTab();
                        // For the new message list, the OFF label is the message at StartTextID.
                        // Text IDs are 1-based, so 1 is subtracted to get the message index;
                        // StartTextID 5 reads message index 4.
                        if (this.alarmListDisplayCDC_LocalCopy.MessageSetting == eMessageSetting.E_NEW_MESSAGE_LIST)
                        {
                            this.alarmListDisplayCDC_LocalCopy.OFFLabel = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, this.alarmListDisplayCDC_LocalCopy.StartTextID - 1);
                        }
                        else
                        {
                            this.alarmListDisplayCDC_LocalCopy.OFFLabel = String.Empty;
                        }

                        // A group has its members and display image updated from the working copy.
                        // A single part gets its image properties from the CDCs before and after
                        // editing.
                        if (this.selectedComponent is GroupComponent)
                        {
                            UpdateGroupComponent(this.selectedComponent, this.alarmListDisplayCDC_LocalCopy);
                            this.SetDisplayImage(this.initialPartLabelCDC.OFFImageID, eEntityType.E_ALARMLISTDISPLAY, oldGroupComponent, this.selectedComponent);
                        }
                        else
                        {
                            WNVScreenEntityManager.Default.SetImageProperties(this.initialPartLabelCDC, this.newPartLabelCDC);
                        }

                        // Stores these properties as the last selected ones for this entity type.
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(this.newPartLabelCDC.EntityType, newPartLabelCDC);

                        // update in part library list view also
                        if (((PartDataCDC)newPartLabelCDC).ImageType == eImageType.E_STANDARD_IMAGE)
                            this.UpdatePartList();


                        // this value will not set to the local CDC as this value is set seperately. 
                        this.alarmListDisplayCDC_LocalCopy.FontIndex = this.selectedComponent.partDataCDC.FontIndex;
                        this.alarmListDisplayCDC_LocalCopy.FontName = this.selectedComponent.partDataCDC.FontName;
                        // Security data goes into the working copy before the copy becomes the
                        // basis of the component's new CDC on the next line.
                        UpdateSecurityTabDataInComponent(this.alarmListDisplayCDC_LocalCopy, this.IsShowInputColumn);
                        // The component receives a new AlarmListDisplayCDC built from the working
                        // copy, not the working copy itself.
                        this.selectedComponent.partDataCDC = (PartDataCDC)new AlarmListDisplayCDC(alarmListDisplayCDC_LocalCopy);

                        // The start point comes from the CDC and the end point from the View tab's
                        // position and size. Both points are inclusive, so size is end minus start
                        // plus one: ptStart.X 10 and ptEnd.X 109 give Width 100.
                        this.selectedComponent.StartPoint = new Point(this.alarmListDisplayCDC_LocalCopy.ptStart.X, this.alarmListDisplayCDC_LocalCopy.ptStart.Y);
                        this.selectedComponent.EndPoint = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);
                        this.selectedComponent.Width = this.alarmListDisplayCDC_LocalCopy.ptEnd.X - this.alarmListDisplayCDC_LocalCopy.ptStart.X + 1;
                        this.selectedComponent.Height = this.alarmListDisplayCDC_LocalCopy.ptEnd.Y - this.alarmListDisplayCDC_LocalCopy.ptStart.Y + 1;

                        // resize sub components and redraw.
                        // resize to show the resized values in group component.
                        if (this.selectedComponent.ComponentType == "GROUP")
                        {
                            ((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).ResizeSubEntityComponentsForGroup(this.selectedComponent.StartPoint, this.selectedComponent.EndPoint);
                            // redraw sub components to show resized values.
                            foreach (IComponent objSubComponent in (this.selectedComponent as GroupComponent).ComponentList)
                            {
                                // Each member corner is the group start plus the group span times
                                // the member's ratio, with 0.5 added before truncation so that
                                // non-negative values round. Start X 100, end X 300 and ratio 0.25
                                // give (Int32)(100 + 200 × 0.25 + 0.5) = 150.
                                Int32 endpX = (Int32)(this.alarmListDisplayCDC_LocalCopy.ptStart.X + (Math.Abs(this.alarmListDisplayCDC_LocalCopy.ptStart.X - this.alarmListDisplayCDC_LocalCopy.ptEnd.X) * (float)(objSubComponent.XEndPointRatio) + 0.5 /*for rounding*/));
                                Int32 endpY = (Int32)(this.alarmListDisplayCDC_LocalCopy.ptStart.Y + (Math.Abs(this.alarmListDisplayCDC_LocalCopy.ptStart.Y - this.alarmListDisplayCDC_LocalCopy.ptEnd.Y) * (float)(objSubComponent.YEndPointRatio) + 0.5));
                                Int32 startpX = (Int32)(this.alarmListDisplayCDC_LocalCopy.ptStart.X + (Math.Abs(this.alarmListDisplayCDC_LocalCopy.ptStart.X - this.alarmListDisplayCDC_LocalCopy.ptEnd.X) * (float)(objSubComponent.XStartPointRatio) + 0.5));
                                Int32 startpY = (Int32)(this.alarmListDisplayCDC_LocalCopy.ptStart.Y + (Math.Abs(this.alarmListDisplayCDC_LocalCopy.ptStart.Y - this.alarmListDisplayCDC_LocalCopy.ptEnd.Y) * (float)(objSubComponent.YStartPointRatio) + 0.5));

                                objSubComponent.StartPoint = new Point(startpX, startpY);
                                objSubComponent.EndPoint = new Point(endpX, endpY);

                                // set color for group component because CDC values needs to be set in CDC.
                                if (objSubComponent.ComponentType == "KEYBUTTON")
                                {
                                    // Only key buttons with a standard image take colours from the
                                    // working copy. Black counts as no colour, and a pattern of -1
                                    // or E_NONE counts as no pattern; those leave the member's
                                    // setting alone. Otherwise the ON value is written to both the
                                    // member's OFF and ON settings.
                                    if (((PartDataCDC)((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC).ImageType == eImageType.E_STANDARD_IMAGE)

                                    {
                                        #region !Color Settings for SubComponents available for a group!

                                        // ------------ On color ----------------
                                        if ((this.alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchBackColor != Color.Black)
                                        {
                                            ((PartImageCDC)((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC).OffOrFlangeBackColor = (alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchBackColor;
                                            ((PartImageCDC)((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC).OnOrSwitchBackColor = (alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchBackColor;
                                        }
                                        if ((this.alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchForeColor != Color.Black)
                                        {
                                            ((PartImageCDC)((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC).OffOrFlangeForeColor = (alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchForeColor;
                                            ((PartImageCDC)((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC).OnOrSwitchForeColor = (alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchForeColor;
                                        }
                                        if ((Int32)(alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchPattern != -1 && 
                                            (alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchPattern != ePattern.E_NONE
                                            )
                                        {
                                            ((PartImageCDC)((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC).OffOrFlangePattern = (alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchPattern;
                                            ((PartImageCDC)((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC).OnOrSwitchPattern = (alarmListDisplayCDC_LocalCopy as PartImageCDC).OnOrSwitchPattern;
                                        }

                                        ((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC.CurrentMode = alarmListDisplayCDC_LocalCopy.CurrentMode;

                                        #endregion
                                    }
                                }

                                // Assign a new CDC to the alarm list sub component.
                                else if (objSubComponent.ComponentType == "ALARMLISTDISPLAY")
                                {
                                    ((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC = new AlarmListDisplayCDC(this.alarmListDisplayCDC_LocalCopy);
                                }


                                // Members take the group's layer order unless that order is
                                // INVALID.
                                if (this.selectedComponent.LayerOrder != LayerOrderFrontBack.INVALID)
                                    objSubComponent.LayerOrder = this.selectedComponent.LayerOrder;

                                // Security data is applied to each member's CDC with true passed,
                                // where the part itself passes IsShowInputColumn.
                                UpdateSecurityTabDataInComponent(((ShapeComponent)(objSubComponent as PartObjectComponent)).partDataCDC, true);
                            }
                        }

                        // Text-ID usage is updated from the difference between the CDC before
                        // editing and the CDC after editing.
                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);

                        // Register and trigger devices are added to the symbol table, then the
                        // titles typed in the screen grid are written to the screens.
                        this.AddDevicesToSymbolTable();

                        RefreshScreenNames();
                        // A single alarm list display whose OFF image changed during the dialog is
                        // marked user-changed, if it was not marked already.
                        if (this.selectedComponent is AlarmListDisplayComponent && !selectedComponent.partDataCDC.IsUserChanged 
                            && orginalOFFImageID != this.selectedComponent.partDataCDC.OFFImageID)
                        {
                            this.selectedComponent.partDataCDC.IsUserChanged = true;
                        }

                        // okay clicked, so set true.
                        this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;

                        // close dialog
                        this.partObjectPropertiesDialog.Close();
                    }
                    else
                    {
                        // Reached when a cancelled basic-mode prompt or a failed list check blocks
                        // the commit. The dialog stays open, and the register text is rewritten
                        // from the reparsed device.
                        this.alarmListDisplayCDC_LocalCopy.DestinationDevice = GetDeviceAddressForCDCValues(this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo);
                        // set same text here because when we open the dialog for the same component after hint on the yellow box it shows old value.
                        this.UpdateTextBoxValues(this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo, this.alarmListDisplayCDC_LocalCopy.DestinationDevice);
                    }
                }
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Adds the register device to the symbol table. For the new-message-list setting it also
        /// adds each non-empty trigger device in the first numNOofBlocks grid rows.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            // Publish event for Device Symbol add
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Text);



            if (this.alarmListPropertiesGeneralTabPage.rdoNewMessageList.Checked)
            {
                var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;

                string deviceAddress = "";
                // Publish event for Device Symbol add
                for (int nRow = 0; nRow < this.alarmListPropertiesListTabPage.numNOofBlocks.Value; nRow++)
                {
                    if ((gvDialogSettings.Rows[nRow].Cells["TriggerDevice"].Value != null) &&
                        (gvDialogSettings.Rows[nRow].Cells["TriggerDevice"].Value != String.Empty))
                    {
                        deviceAddress = NV3HelperFunctions.GetDeviceAddressForCDCValues(gvDialogSettings.Rows[nRow].Cells["TriggerDevice"].Value.ToString(), null);
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(deviceAddress);
                    }
                }
            }
        }





        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            // Handlers are attached before SetDialogInfo fills the controls, so several of them
            // fire during filling. isInitialized and the temporary detach in GernaralTabInfo keep
            // this from rebuilding tabs and grids.
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(this.BtnOk_Click);
            // For advance and basic dialog mode
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(this.BtnAdvancedBasic_Click);
            alarmListPropertiesGeneralTabPage.rdoUseAlarmLogSetting.CheckedChanged += new EventHandler(this.rdoUseAlarmLogSetting_CheckedChanged);
            ((Control)alarmListPropertiesGeneralTabPage.btnLogSetting).Click += new EventHandler(this.btnLogSetting_Click);
            alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo.CheckedChanged += new EventHandler(this.chkregisterOccurrdNo_CheckedChanged);
            ((ComboBox)alarmListPropertiesGeneralTabPage.sortCmbBx).SelectedIndexChanged += new EventHandler(this.sortCmbBx_SelectedIndexChanged);
            alarmListPropertiesGeneralTabPage.rdoList.CheckedChanged += new EventHandler(this.rdoList_CheckedChanged);
            ((Control)alarmListPropertiesGeneralTabPage.btnRegisterOccurrdNo).Click += new EventHandler(this.btnRegisterOccurrdNo_Click);
            SubscribeEventOfOptionTab();
            ViewTabSubEventForAlarmAndDataDisplay();
        }



        /// <summary>
        /// Event Handler for Advanced/Basic button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdvancedBasic_Click(Object sender, EventArgs e)
        {
            // Toggles the working CDC between basic and advanced mode. Entering advanced mode sets
            // IsAdvancedPropVisited, which makes ValidationsOnOkButton run the basic-mode check on
            // OK.
            try
            {
                if (alarmListDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
                {
                    IsAdvancedPropVisited = true;
                    alarmListDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                }
                else if (alarmListDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                {
                    alarmListDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                }
                SetCurrentModeOnUI();
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// shows hide the control on velue change change(advanace and basic).
        /// </summary>
        private void ShowHindCantrolOnAdvanceandBasicMode(bool isAdvancedMode)
        {

            // Advanced mode shows the line spacing group, the same-text-colour box and colour
            // picker, and the scroll controls; basic mode hides them.
            this.formatPropertiesTabPage.grpLineSpacing.Visible = isAdvancedMode;
            this.formatPropertiesTabPage.chkdisplaywithsametextandColr.Visible = isAdvancedMode;
            this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.Visible = isAdvancedMode;
            ShowHideScrollFormatTabControls(isAdvancedMode);

        }

        /// <summary>
        /// Sets the basic/advanced mode.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // Basic mode removes the Option tab. Advanced mode inserts it after the List tab at
            // index 4 when the List tab is present, or at index 3 when it is not, then reapplies
            // the language strings so the added tab gets its caption.
            if (this.alarmListDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = this.advancedBtnText;
                ShowHindCantrolOnAdvanceandBasicMode(false);
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.optionTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.optionTbItem);
                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                }
            }
            else if (this.alarmListDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = this.basicBtnText;
                ShowHindCantrolOnAdvanceandBasicMode(true);
                if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.optionTbItem))
                {
                    if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.ListTbItem))
                    {
                        this.partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, this.optionTbItem);
                    }
                    else
                    {
                        this.partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, this.optionTbItem);
                    }

                    this.partObjectPropertiesDialog.tabControl1.Refresh();
                    WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                }
            }
        }


        /// <summary>
        /// Validations the on ok button.
        /// </summary>
        private Boolean ValidationsOnOkButton()
        {
            // The basic-mode check runs when advanced mode was entered during this session, or
            // when a part stored in advanced mode is being saved as basic. For example, opening in
            // advanced mode, switching to basic and pressing OK brings up the prompt.
            Boolean IsValid = true;
            if(this.IsAdvancedPropVisited || (this.alarmListDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE &&
                this.alarmListDisplayCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
            {
                IsValid = this.ValidationsForAdvancedAndBasicMode();
            }
            return IsValid;
        }

        /// <summary>
        /// Validations of Dialog fileds when Basic selected from Advanced mode or.
        /// on OK button if both Basic advanced are visited
        /// </summary>
        private Boolean ValidationsForAdvancedAndBasicMode()
        {
            // Only a part now in basic mode is checked; in advanced mode the method returns true.
            // OK on the prompt resets every advanced-only setting in the controls and CDC to the
            // basic defaults. Cancel returns false, which blocks the commit and leaves the dialog
            // open.
            Boolean IsValidAll = true;
            if (alarmListDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                DialogResult result;

                result = MessageBox.Show(this.errMessageAdvancedModeReturnToDefault, this.dialogTitleString,
                    System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    IsValidAll = true;
                    // for basic mode
                    ((PartLabelCDC)this.newPartLabelCDC).Scroll = eCheckState.E_UNCHECKED;
                    ((PartLabelCDC)this.newPartLabelCDC).ScrollSpeed = 3;
                    // With the flag cleared, a later OK in basic mode prompts again only if
                    // advanced mode is entered again or the stored part was in advanced mode.
                    this.IsAdvancedPropVisited = false;
                    this.formatPropertiesTabPage.chkdisplaywithsametextandColr.Checked = false;
                    this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.Enabled = false;
                    this.alarmListDisplayCDC_LocalCopy.ClrTextColor = System.Drawing.Color.Black;
                    // Index 0 is the not-used reference screen, which the combo's handler maps to
                    // VOID.
                    this.optionPropertiesTabPage.cmbReferenceScreen.SelectedIndex = 0;
                    this.formatPropertiesTabPage.numNoOfLine.Value = 1;// for basic mode

                    // With outline fonts the defaults are size 16 and a 24-dot line; otherwise
                    // they are magnification X1 and a 16-dot line. Both set the height by number
                    // of lines.
                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                    {
                        this.formatPropertiesTabPage.SizeIntegerInput.Value = 16;
                        this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.E_SET_WITH_NO_OF_LINE;
                        this.formatPropertiesTabPage.numHightDots.Value = 24;
                    }
                    else
                    {
                        this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.E_SET_WITH_NO_OF_LINE;
                        this.alarmListDisplayCDC_LocalCopy.HeightMagnification = eMagnification.X1;
                        this.formatPropertiesTabPage.numHightDots.Value = 16;
                    }

                    //Coordinates
                    this.optionPropertiesTabPage.numCoordinatsY.Value = 0;
                    // Coordinates return to 0 and the screen number method to serial before the
                    // Option tab settings are reset.
                    this.optionPropertiesTabPage.numXcoordinatas.Value = 0;
                    this.optionPropertiesTabPage.rbSerial.Checked = true;
                    ResetOptionTabSettings();

                    optionPropertiesTabPage.frontLayer.CheckState = System.Windows.Forms.CheckState.Unchecked;

                    // reset the color for alarm list keybuttons
                    this.ResetAllKeyButton(this.selectedComponent);
                }
                else
                {
                    IsValidAll = false;
                }
            }
            return IsValidAll;
        }

        /// <summary>
        /// to open the alarm log setting Dlg
        /// </summary>

        private void btnLogSetting_Click(object sender, System.EventArgs e)
        {
            // Constructs the alarm log settings handler with the shared alarm log settings CDC;
            // nothing is read back from it here.
            try
            {
                AlarmLogSettingDlgHandler objAlarmLogSettingDlgHandler = new AlarmLogSettingDlgHandler(WNVManager.Default.alarmlogSettingsCDC);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// to visible or invisible controls
        /// </summary>
        private void chkregisterOccurrdNo_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Stores the box state in RegisterNo and updates the register controls. It also
                // resets m_ValidateChild, so an earlier failed check no longer blocks OK.
                this.alarmListDisplayCDC_LocalCopy.RegisterNo = this.GetCheckedStatusofCheckboxControl(this.alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo);
                this.VisibilityOfControlOnRegisterOccurredNo();
                this.m_ValidateChild = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Unchecking clears the register text, so OK then stores an empty destination device.
        /// </summary>
        private void VisibilityOfControlOnRegisterOccurredNo()
        {
            if (this.alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo.Checked)
            {
                this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Enabled = true;
                this.alarmListPropertiesGeneralTabPage.btnRegisterOccurrdNo.Enabled = true;
            }
            else
            {
                this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Enabled = false;
                this.alarmListPropertiesGeneralTabPage.btnRegisterOccurrdNo.Enabled = false;
                this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Text = "";
            }
        }
        /// <summary>
        /// to populate string in sort combobox with respectivie setting.
        /// </summary>
        private void PopulateSortCmbBx()
        {
            // The items are rebuilt from scratch, so the selection is lost and SetSortTypeCmbBx
            // must select again from the CDC.
            this.alarmListPropertiesGeneralTabPage.sortCmbBx.Items.Clear();
            this.alarmListPropertiesGeneralTabPage.sortCmbBx.Items.Add(sortAscendingSet);
            this.alarmListPropertiesGeneralTabPage.sortCmbBx.Items.Add(sortDescendingSet);
            if (this.alarmListDisplayCDC_LocalCopy.MessageSetting == eMessageSetting.E_USE_ALARM_LOG)
            {
                this.alarmListPropertiesGeneralTabPage.sortCmbBx.Items.Add(sortOldSet);
                this.alarmListPropertiesGeneralTabPage.sortCmbBx.Items.Add(sortNewSet);
            }
        }

        /// <summary>
        /// Subscribed only on rdoUseAlarmLogSetting, but it fires on both check and uncheck, so it
        /// runs for either choice and reads rdoNewMessageList. Setting index 0 fires the sort
        /// handler, which stores ascending. After Init, the rebuilt sort box then selects ascending
        /// again.
        /// </summary>
        private void rdoUseAlarmLogSetting_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (this.alarmListPropertiesGeneralTabPage.rdoNewMessageList.Checked)
                {
                    this.alarmListDisplayCDC_LocalCopy.MessageSetting = eMessageSetting.E_NEW_MESSAGE_LIST;
                    this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 0;
                }
                else
                {
                    this.alarmListDisplayCDC_LocalCopy.MessageSetting = eMessageSetting.E_USE_ALARM_LOG;
                    this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 0;
                }
                if (this.isInitialized)
                {
                    this.setVisibilityofGeranarTabControl();
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void sortCmbBx_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.SetSortTypeCmbBxValueCDC();
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Stores list or one-line view type, then SetDisplayTypeValue adjusts the sort and scroll
        /// controls to match.
        /// </summary>
        private void rdoList_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (this.alarmListPropertiesGeneralTabPage.rdoList.Checked)
                {
                    this.alarmListDisplayCDC_LocalCopy.ViewType = eViewType.E_LIST;
                }
                else
                {
                    this.alarmListDisplayCDC_LocalCopy.ViewType = eViewType.E_ONE_LINE;
                }
                this.SetDisplayTypeValue();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// List view allows sorting, turns scrolling off with speed 3 and disables start scroll.
        /// One-line view disables sorting, resets it to index 0 (ascending through the sort
        /// handler) and enables the scroll box.
        /// </summary>
        private void SetDisplayTypeValue()
        {
            if (this.alarmListDisplayCDC_LocalCopy.ViewType == eViewType.E_LIST)
            {
                this.alarmListPropertiesGeneralTabPage.rdoList.Checked = true;
                this.alarmListPropertiesGeneralTabPage.sortCmbBx.Enabled = true;
                this.formatPropertiesTabPage.chkScroll.Enabled = false;
                this.formatPropertiesTabPage.chkScroll.Checked = false;
                this.formatPropertiesTabPage.intIpSpeed1Fastest.Enabled = false;
                this.formatPropertiesTabPage.intIpSpeed1Fastest.Value = 3;
                this.formatPropertiesTabPage.chkStartScroll.Enabled = false;
            }
            else
            {
                this.alarmListPropertiesGeneralTabPage.rdoOneLine.Checked = true;
                this.alarmListPropertiesGeneralTabPage.sortCmbBx.Enabled = false;
                this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 0;
                this.formatPropertiesTabPage.chkScroll.Enabled = true;
            }
        }

        /// <summary>
        /// The alarm-log setting disables the register box, drops the List tab, offers four sort
        /// choices, sets the reference screen to not used and empties the screen grid. The
        /// new-message-list setting enables the register box, inserts the List tab, builds the
        /// screen grid and the List tab, and offers only ascending and descending.
        /// </summary>
        private void setVisibilityofGeranarTabControl()
        {
            if (this.alarmListDisplayCDC_LocalCopy.MessageSetting == eMessageSetting.E_USE_ALARM_LOG)
            {
                this.alarmListPropertiesGeneralTabPage.btnLogSetting.Enabled = true;
                this.alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo.Enabled = false;
                this.alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo.Checked = false;
                this.VisibilityOfControlOnRegisterOccurredNo();
                if (this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.ListTbItem))
                {
                    this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.ListTbItem);
                }
                this.partObjectPropertiesDialog.tabControl1.Refresh();
                PopulateSortCmbBx();
                SetSortTypeCmbBx();

                //Controls of Option Tab
                this.optionPropertiesTabPage.cmbReferenceScreen.Enabled = false;
                this.optionPropertiesTabPage.rbSerial.Enabled = false;
                this.optionPropertiesTabPage.rbRandom.Enabled = false;
                // Index 0 is the not-used reference screen.
                this.optionPropertiesTabPage.cmbReferenceScreen.SelectedIndex = 0;
                // Each row is removed from a copy of the rows (Mono's row collection, unlike
                // Windows', refuses to go on once a row is removed); a throw is swallowed and the
                // outer loop repeats until no rows remain.
                do
                {
                    foreach (DataGridViewRow dr in optionPropertiesTabPage.dgvSetting.Rows.Cast<DataGridViewRow>().ToList())
                    {
                        try
                        {
                           optionPropertiesTabPage.dgvSetting.Rows.Remove(dr);
                        }
                        catch (Exception)
                        {
                        }
                    }
                } while (optionPropertiesTabPage.dgvSetting.Rows.Count > 0);
            }
            else
            {
                this.alarmListPropertiesGeneralTabPage.btnLogSetting.Enabled = false;
                this.alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo.Enabled = true;
                this.VisibilityOfControlOnRegisterOccurredNo();
                // Inserted without a presence check. This branch runs either from Init, before the
                // tab was ever added, or after the alarm-log branch removed it.
                partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, this.ListTbItem);
                // Builds the Option grid rows if the grid is empty, then fills the List tab from
                // the CDC.
                this.FillScreenNoGridview();
                this.SetListTabInfo();

                WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
                this.partObjectPropertiesDialog.tabControl1.Refresh();
                PopulateSortCmbBx();
                SetSortTypeCmbBx();

                //Controls of Option Tab
                this.optionPropertiesTabPage.cmbReferenceScreen.Enabled = true;
                this.optionPropertiesTabPage.rbSerial.Enabled = true;
                this.optionPropertiesTabPage.rbRandom.Enabled = true;
                this.optionPropertiesTabPage.dgvSetting.Enabled = true;

            }

        }

        /// <summary>
        /// E_OLD and E_NEW select items 2 and 3, which exist only in alarm-log mode; any other sort
        /// type leaves the selection unchanged.
        /// </summary>
        private void SetSortTypeCmbBx()
        {
            switch (this.alarmListDisplayCDC_LocalCopy.SortType)
            {
                case eSortOrder.E_SORT_ASCENDING: this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 0;
                    break;

                case eSortOrder.E_SORT_DESCENDING: this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 1;
                    break;

                case eSortOrder.E_OLD: this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 2;
                    break;

                case eSortOrder.E_NEW: this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex = 3;
                    break;

            }
        }

        /// <summary>
        /// Maps the box index back to the CDC; index -1 or any index above 3 leaves SortType
        /// unchanged.
        /// </summary>
        private void SetSortTypeCmbBxValueCDC()
        {
            switch (this.alarmListPropertiesGeneralTabPage.sortCmbBx.SelectedIndex)
            {
                case 0: this.alarmListDisplayCDC_LocalCopy.SortType = eSortOrder.E_SORT_ASCENDING;
                    break;

                case 1: this.alarmListDisplayCDC_LocalCopy.SortType = eSortOrder.E_SORT_DESCENDING;
                    break;

                case 2: this.alarmListDisplayCDC_LocalCopy.SortType = eSortOrder.E_OLD;
                    break;

                case 3: this.alarmListDisplayCDC_LocalCopy.SortType = eSortOrder.E_NEW;
                    break;
            }
        }


        private void btnRegisterOccurrdNo_Click(Object sender, EventArgs e)
        {
            try
            {
                // Opens the device picker with the WORD_RW device type and puts the chosen address
                // into the register text box.
                NV3HelperFunctions.ShowTCEDialogForAll(this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo, "WORD_RW");

            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Fills the General tab, with the visibility step first. In alarm-log mode that step
        /// unchecks the register box; if the box was checked, its handler writes the unchecked
        /// state into RegisterNo before the box is set from RegisterNo.
        /// </summary>
        private void GernaralTabInfo()
        {
            setVisibilityofGeranarTabControl();
            this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.alarmListDisplayCDC_LocalCopy.DestinationDevice, true);

            SetDisplayTypeValue();

            this.SetCheckedStatusofCheckboxControl(this.alarmListPropertiesGeneralTabPage.chkregisterOccurrdNo, this.alarmListDisplayCDC_LocalCopy.RegisterNo);

            // The handler is detached while the radio buttons are set from the CDC, so this does
            // not reset the sort type or repeat the tab changes; it is attached again right after.
            this.alarmListPropertiesGeneralTabPage.rdoUseAlarmLogSetting.CheckedChanged -= new System.EventHandler(this.rdoUseAlarmLogSetting_CheckedChanged);
            if (alarmListDisplayCDC_LocalCopy.MessageSetting == eMessageSetting.E_USE_ALARM_LOG)
            {
                this.alarmListPropertiesGeneralTabPage.rdoNewMessageList.Checked = false;
                this.alarmListPropertiesGeneralTabPage.rdoUseAlarmLogSetting.Checked = true;
            }
            else
            {
                this.alarmListPropertiesGeneralTabPage.rdoNewMessageList.Checked = true;
                this.alarmListPropertiesGeneralTabPage.rdoUseAlarmLogSetting.Checked = false;
            }
            this.alarmListPropertiesGeneralTabPage.rdoUseAlarmLogSetting.CheckedChanged += new System.EventHandler(this.rdoUseAlarmLogSetting_CheckedChanged);

        }

        /// <summary>
        /// Empty or not, the register text goes through the same WORD_RW check. The result is
        /// stored in m_ValidateChild and also returned.
        /// </summary>
        private Boolean ValidateGeneralTab()
        {
            if (this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Text != "")
            {
                if (!this.ValidateSelectedDeviceNameForInvalidCase(this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo, "WORD_RW"))

                {
                    this.m_ValidateChild = false;
                }
                else
                    this.m_ValidateChild = true;
            }
            else if (this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo.Text == "")
            {
                if (!this.ValidateSelectedDeviceNameForInvalidCase(this.alarmListPropertiesGeneralTabPage.txtRegisterOccurrdNo, "WORD_RW"))
                {
                    this.m_ValidateChild = false;
                }
                else
                    this.m_ValidateChild = true;
            }
            return m_ValidateChild;
        }



        /// <summary>
        /// Loads the format combos, hides the controls this part does not use, keeps line spacing
        /// and scroll, arranges the font group and wires the events. It then derives the line count
        /// from the stored line height.
        /// </summary>
        public override void InitFormatTab()
        {
            //Loading choice of Warnings and Style Items
            this.LoadStyleCmbBx(ref this.formatPropertiesTabPage.StyleCmdEx);
            this.LoadMagnificationCmbBoxes(ref this.formatPropertiesTabPage.magnificationWcmbBx, ref this.formatPropertiesTabPage.magnificationHcmbBx);
            this.LoadAlignTextVerticalCmbBXWithDefaultValues(ref this.formatPropertiesTabPage.AlignTextVerticalCmbX);
            this.LoadAlignTextHorizontalCmbBXWithDefaultValues(ref this.formatPropertiesTabPage.AlignTextHorizantalCmbX);

            this.ShowHideColorAndBlinkControls(false);
            this.SetNumericDisplayVisibility(false);
            this.SetNumericDataDisplayVisibility(false);
            this.SetCharacterDisplayVisibility(false);
            this.SetSizeControlVisibility(false);
            this.SetAlignTextHorizontalVertical(true);
            this.formatPropertiesTabPage.grpLineSpacing.Visible = true;
            this.formatPropertiesTabPage.SizeIntegerInput.Visible = false;
            this.formatPropertiesTabPage.chkChangeFontWith.Visible = false;
            this.formatPropertiesTabPage.lblFont.Visible = false;
            this.formatPropertiesTabPage.FontCmbBx.Visible = false;
            this.formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = false;
            this.formatPropertiesTabPage.lblAligntextHorizontal.Visible = false;
            this.formatPropertiesTabPage.chkVerticalWriting.Visible = false;
            this.formatPropertiesTabPage.lbltextColor.Visible = false;
            this.formatPropertiesTabPage.clrPcrEntryMode.Visible = false;
            this.formatPropertiesTabPage.customClrPkrTextColorF.Visible = false;
            this.formatPropertiesTabPage.lblAligntextVertical.Visible = false;
            this.formatPropertiesTabPage.AlignTextVerticalCmbX.Visible = false;
            this.formatPropertiesTabPage.SizeIntegerInput.Visible = false;
            this.formatPropertiesTabPage.grpBxTextColor.Visible = false;


            this.ShowHideScrollFormatTabControls(true);
            this.formatPropertiesTabPage.chkAligntextWithMessage.Visible = false;
            this.SetFormatPageInformation();
            this.formatPropertiesTabPage.SizeCmbEx.Visible = false;  //hide the SizeCombobox
            //Give events to Alignment
            FormatTabpageSubscribeEvents();

            //DevComponents Subscribe events
            FormatTabpageSubscribeEvents_Sub();

            SetControlLoction();

            //fill NumofLine and Height dot
            float fmag = 0;

            // No magnification counts as a factor of 0.5; any other value uses the enum's numeric
            // value as the factor.
            if (this.newPartLabelCDC.HeightMagnification == eMagnification.None)
            {
                fmag = 0.5f;
            }
            else
            {
                fmag = (int)this.newPartLabelCDC.HeightMagnification;
            }


            if (this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE)
            {
                float fMaxNumLines = 0;
                // For outline fonts, lines = (line height + spacing) / (glyph height + spacing),
                // with the glyph height measured for the letter A. Line height 68, spacing 4 and
                // glyph height 20 give 72 / 24 = 3 lines.
                if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
                {
                    Int32 height = WNV4OutlineFont.GetOutlineTextSize("A",
                        this.alarmListDisplayCDC_LocalCopy.OutlineFontSize, this.alarmListDisplayCDC_LocalCopy.FontIndex, false, false, 0).Height;
                    this.fNoOfLines = ((float)this.alarmListDisplayCDC_LocalCopy.LineHeightOfList +
                        this.alarmListDisplayCDC_LocalCopy.LineSpacing) /
                        ((float)height + this.alarmListDisplayCDC_LocalCopy.LineSpacing);

                    fMaxNumLines = WindOINV3.CDC.Helper.CalculateMaxNumOfLines(WNVManager.Default.ActiveScreen.GetComponent().Height,
                       height, true, this.alarmListDisplayCDC_LocalCopy.LineSpacing);
                }
                else
                {
                    // For bitmap fonts each line is 16 dots times the factor, so line height 48
                    // gives 3 lines at factor 1 and 6 lines at factor 0.5.
                    this.fNoOfLines = (float)(this.alarmListDisplayCDC_LocalCopy.LineHeightOfList / (fmag * 16));
                    fMaxNumLines = WindOINV3.CDC.Helper.CalculateMaxNumOfLines(WNVManager.Default.ActiveScreen.GetComponent().Height,
                        (float)16.0 * fmag, false, 0);
                }

                // The maximum is set before the value, and the float count is truncated, so 2.9
                // lines shows as 2.
                this.formatPropertiesTabPage.numNoOfLine.MaxValue = (Int32)fMaxNumLines;
                this.formatPropertiesTabPage.numNoOfLine.Value = (Int32)this.fNoOfLines;
            }


            // Line height in dots is capped at the screen height minus 3.
            this.formatPropertiesTabPage.numHightDots.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Height - 3;



        }




        /// <summary>
        /// The number of lines, both magnifications, the outline size and the line spacing all lead
        /// to CalculateHeight, so the dot height follows any of them. The Leave handlers refill
        /// boxes left empty.
        /// </summary>
        public virtual void FormatTabpageSubscribeEvents_Sub()
        {
            this.formatPropertiesTabPage.chkdisplaywithsametextandColr.CheckedChanged += this.chkdisplaywithsametextandColr_CheckedChanged;
            this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.SelectedColorChanged += this.clrdisplaywithsametextandcolor_SelectedColorChanged;
            this.formatPropertiesTabPage.numHightDots.Leave += this.numHightDots_Leave;
            this.formatPropertiesTabPage.numNoOfLine.Leave += numNoOfLine_Leave;
            this.formatPropertiesTabPage.rbSetWithNoOfLine.CheckedChanged += this.rbSetWithNoOfLine_CheckedChanged;
            this.formatPropertiesTabPage.numNoOfLine.ValueChanged += this.numNoOfLine_ValueChanged;
            this.formatPropertiesTabPage.magnificationHcmbBx.SelectedIndexChanged += this.magnificationCmbBx_SelectedIndexChanged;
            this.formatPropertiesTabPage.magnificationWcmbBx.SelectedIndexChanged += this.magnificationCmbBx_SelectedIndexChanged;
            this.formatPropertiesTabPage.SizeIntegerInput.ValueChanged += SizeOrLineSpacing_ValueChanged;
            this.formatPropertiesTabPage.integerLineSpacing.ValueChanged += SizeOrLineSpacing_ValueChanged;


        }

        /// <summary>
        /// Places the format controls at fixed heights and moves style and magnification into the
        /// font group. With outline fonts, the size input (maximum 150) goes where the
        /// magnification box is, and the line spacing input goes where the style box is.
        /// </summary>
        private void SetControlLoction()
        {
            this.formatPropertiesTabPage.grpFont.Visible = true;
            this.formatPropertiesTabPage.chkdisplaywithsametextandColr.Location = new Point(this.formatPropertiesTabPage.chkdisplaywithsametextandColr.Location.X, 125);
            this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.Location = new Point(this.formatPropertiesTabPage.chkdisplaywithsametextandColr.Location.X + this.formatPropertiesTabPage.chkdisplaywithsametextandColr.Width + 20, 125);
            this.formatPropertiesTabPage.grpLineSpacing.Location = new Point(this.formatPropertiesTabPage.grpLineSpacing.Location.X, 150);

            this.formatPropertiesTabPage.chkScroll.Location = new Point(this.formatPropertiesTabPage.chkScroll.Location.X, 260);
            this.formatPropertiesTabPage.lblSpeed1Fastest.Location = new Point(this.formatPropertiesTabPage.lblSpeed1Fastest.Location.X, 280);
            this.formatPropertiesTabPage.intIpSpeed1Fastest.Location = new Point(150, 280);
            this.formatPropertiesTabPage.chkStartScroll.Location = new Point(this.formatPropertiesTabPage.chkStartScroll.Location.X, 307);

            this.formatPropertiesTabPage.lblStyle.Parent = this.formatPropertiesTabPage.grpFont;
            this.formatPropertiesTabPage.StyleCmdEx.Parent = this.formatPropertiesTabPage.grpFont;
            this.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
            this.formatPropertiesTabPage.labelSizeForNumUpDown.Parent = this.formatPropertiesTabPage.grpFont;
            this.formatPropertiesTabPage.magnificationWcmbBx.Parent = this.formatPropertiesTabPage.grpFont;
            this.formatPropertiesTabPage.magnificationHcmbBx.Parent = this.formatPropertiesTabPage.grpFont;
            this.formatPropertiesTabPage.lblMagnificationH.Parent = this.formatPropertiesTabPage.grpFont;
            this.formatPropertiesTabPage.lblMagnification.Parent = this.formatPropertiesTabPage.grpFont;
            this.formatPropertiesTabPage.magnificationHcmbBx.Parent = this.formatPropertiesTabPage.grpFont;

            this.formatPropertiesTabPage.lblStyle.Location = new Point(this.formatPropertiesTabPage.lblStyle.Location.X, 2);
            this.formatPropertiesTabPage.StyleCmdEx.Location = new Point(this.formatPropertiesTabPage.StyleCmdEx.Location.X, 2);
            this.formatPropertiesTabPage.lblMagnification.Location = new Point(this.formatPropertiesTabPage.lblMagnification.Location.X, 33);
            this.formatPropertiesTabPage.magnificationWcmbBx.Location = new Point(this.formatPropertiesTabPage.magnificationWcmbBx.Location.X, 33);
            this.formatPropertiesTabPage.magnificationHcmbBx.Location = new Point(this.formatPropertiesTabPage.magnificationHcmbBx.Location.X, 33);
            this.formatPropertiesTabPage.lblMagnificationH.Location = new Point(this.formatPropertiesTabPage.lblMagnificationH.Location.X, 33);
            // The caption is given as a Tag with the TXT= prefix, the same form used for the other
            // translated captions in this class.
            this.formatPropertiesTabPage.rbSetWithNoOfLine.Tag = "TXT=" + ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_SETWITHNOOFLINE_ALARMLISTDISPLAY_LABEL_50");

            //Customisations for Outline font
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Location = this.formatPropertiesTabPage.lblMagnification.Location;
                this.formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                this.formatPropertiesTabPage.SizeIntegerInput.Location = this.formatPropertiesTabPage.magnificationWcmbBx.Location;
                this.formatPropertiesTabPage.SizeIntegerInput.MaxValue = 150;
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Parent = this.formatPropertiesTabPage.grpFont;
                this.formatPropertiesTabPage.SizeIntegerInput.Parent = this.formatPropertiesTabPage.grpFont;
               //Line Spacing
                this.formatPropertiesTabPage.lblLineSpacing.Visible = true;
                this.formatPropertiesTabPage.lblLineSpacing.Location = this.formatPropertiesTabPage.lblStyle.Location;
                this.formatPropertiesTabPage.lblLineSpacing.Parent = this.formatPropertiesTabPage.grpFont;
                this.formatPropertiesTabPage.integerLineSpacing.Visible = true;
                this.formatPropertiesTabPage.integerLineSpacing.Location = this.formatPropertiesTabPage.StyleCmdEx.Location;
                this.formatPropertiesTabPage.integerLineSpacing.Parent = this.formatPropertiesTabPage.grpFont;
            }
        }

        /// <summary>
        /// Fills the Format tab from the CDC. A maximum line count of 0 means no line fits on the
        /// screen, so the height falls back to 8 dots; otherwise the stored line height is shown.
        /// </summary>
        private void FormatTabInfo()
        {
            this.formatPropertiesTabPage.SizeIntegerInput.Value = this.alarmListDisplayCDC_LocalCopy.OutlineFontSize;

            this.SetCheckedStatusofCheckboxControl(this.formatPropertiesTabPage.chkdisplaywithsametextandColr, this.alarmListDisplayCDC_LocalCopy.DispWithSameTextColor);
            this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.SelectedColor = this.alarmListDisplayCDC_LocalCopy.ClrTextColor;
            this.VisibilityOfDisplaywithSameTextColorbutton();

            this.formatPropertiesTabPage.rbSetWithNoOfLine.Checked = this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE;
            this.formatPropertiesTabPage.rbSetWithDots.Checked = this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_DOTS;

            if (this.formatPropertiesTabPage.numNoOfLine.MaxValue == 0)
            {
                this.formatPropertiesTabPage.numHightDots.Value = 8;
                this.formatPropertiesTabPage.lblNoOfLine.Text = ((short)8).ToString();
            }
            else
            {
                this.formatPropertiesTabPage.numHightDots.Value = this.alarmListDisplayCDC_LocalCopy.LineHeightOfList;
                this.formatPropertiesTabPage.lblNoOfLine.Text = this.alarmListDisplayCDC_LocalCopy.LineHeightOfList.ToString();
            }
        }

        private void chkdisplaywithsametextandColr_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // Stores the box state, then enables the colour picker only while the box is
                // checked.
                this.alarmListDisplayCDC_LocalCopy.DispWithSameTextColor = this.GetCheckedStatusofCheckboxControl(this.formatPropertiesTabPage.chkdisplaywithsametextandColr);
                this.VisibilityOfDisplaywithSameTextColorbutton();
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }


        }

        private void VisibilityOfDisplaywithSameTextColorbutton()
        {
            if (this.alarmListDisplayCDC_LocalCopy.DispWithSameTextColor == eCheckState.E_CHECKED)
            {
                this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.Enabled = true;
            }
            else
            {
                this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.Enabled = false;
            }
        }

        private void clrdisplaywithsametextandcolor_SelectedColorChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A box emptied by the user is reset to 1 line when focus leaves it.
        /// </summary>
        private void numNoOfLine_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.formatPropertiesTabPage.numNoOfLine.Text == "")
                {
                    this.formatPropertiesTabPage.numNoOfLine.Value = 1;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// A box emptied by the user is reset to 8 dots when focus leaves it.
        /// </summary>
        private void numHightDots_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.formatPropertiesTabPage.numHightDots.Text == "")
                {
                    this.formatPropertiesTabPage.numHightDots.Value = 8;

                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Line mode recomputes the dot height from the line count. Dots mode resets the line count
        /// to 1, which fires numNoOfLine_ValueChanged; CalculateHeight writes the dot height only
        /// in line mode, so the typed dot value stays.
        /// </summary>
        private void rbSetWithNoOfLine_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {

                if (this.formatPropertiesTabPage.rbSetWithNoOfLine.Checked)
                {
                    this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.E_SET_WITH_NO_OF_LINE;
                    CalculateHeight();
                }
                else
                {
                    this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually = eLineHeight.E_SET_WITH_DOTS;
                    this.formatPropertiesTabPage.numNoOfLine.Value = 1;

                }
                this.SetLineSpacingValuesVisibility();


            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Line mode shows the line count and the computed height label and hides the dot input;
        /// dots mode does the opposite.
        /// </summary>
        private void SetLineSpacingValuesVisibility()
        {
            if (this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE)
            {
                this.formatPropertiesTabPage.numHightDots.Enabled = false;
                this.formatPropertiesTabPage.numHightDots.Visible = false;
                this.formatPropertiesTabPage.lblNoOfLine.Visible = true;
                this.formatPropertiesTabPage.numNoOfLine.Visible = true;
                this.formatPropertiesTabPage.lblMagnifiH.Visible = true;
            }
            else
            {
                this.formatPropertiesTabPage.numHightDots.Enabled = true;
                this.formatPropertiesTabPage.numHightDots.Visible = true;
                this.formatPropertiesTabPage.lblNoOfLine.Visible = false;
                this.formatPropertiesTabPage.numNoOfLine.Visible = false;
                this.formatPropertiesTabPage.lblMagnifiH.Visible = false;
            }
        }

        /// <summary>
        /// Gets the maximum line count and the height in dots from the base overload, using the
        /// line count, outline size and line spacing boxes. A maximum of 0 lowers the minimum to 0
        /// so the box can hold it. The height is written only in line mode.
        /// </summary>
        private void CalculateHeight()
        {
            Int32 maxNumOfLines_AliasForNoOfLines = 0;
            Int16 calculatedHeightOfAlarmList = 0;

            Int16 noOfLines = (Int16)this.formatPropertiesTabPage.numNoOfLine.Value;
            Int16 lineSpacing = (Int16)this.formatPropertiesTabPage.integerLineSpacing.Value;

            CalculateHeight(noOfLines, ref maxNumOfLines_AliasForNoOfLines,
                ref calculatedHeightOfAlarmList, this.formatPropertiesTabPage.SizeIntegerInput.Value, lineSpacing);

            this.formatPropertiesTabPage.numNoOfLine.MaxValue = maxNumOfLines_AliasForNoOfLines;
            if (maxNumOfLines_AliasForNoOfLines == 0)
            {
                this.formatPropertiesTabPage.numNoOfLine.MinValue = 0;
            }
            else
            {
                this.formatPropertiesTabPage.numNoOfLine.MinValue = 1;
            }


            if (this.alarmListDisplayCDC_LocalCopy.AdjustHeightManually == eLineHeight.E_SET_WITH_NO_OF_LINE)
            {
                this.formatPropertiesTabPage.numHightDots.Value = calculatedHeightOfAlarmList;
                this.formatPropertiesTabPage.lblNoOfLine.Text = this.formatPropertiesTabPage.numHightDots.Value.ToString();
            }
        }

        private void numNoOfLine_ValueChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.CalculateHeight();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The height is recomputed first, then the sender's magnification is stored. The sender is
        /// matched to the width or height box by a case-insensitive name compare; a sender that is
        /// not a ComboBoxEx gives null, and the resulting exception is logged.
        /// </summary>
        private void magnificationCmbBx_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.CalculateHeight();

                if (this.formatPropertiesTabPage != null)
                {
                    DevComponents.DotNetBar.Controls.ComboBoxEx flTemp = sender as DevComponents.DotNetBar.Controls.ComboBoxEx;

                    // check for the magnification type
                    if (string.Equals(flTemp.Name.ToLowerInvariant(), this.formatPropertiesTabPage.magnificationWcmbBx.Name.ToLowerInvariant()))
                    {
                        this.newPartLabelCDC.WidthMagnification = this.GetMagnification(flTemp);
                    }
                    else if (string.Equals(flTemp.Name.ToLowerInvariant(), this.formatPropertiesTabPage.magnificationHcmbBx.Name.ToLowerInvariant()))
                    {
                        this.newPartLabelCDC.HeightMagnification = this.GetMagnification(flTemp);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        // for Outline font
        public void SizeOrLineSpacing_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CalculateHeight();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Outline size and line height always move into the CDC. The same-text colour moves only
        /// when its box is checked, so an unchecked box keeps the earlier colour.
        /// </summary>
        private void SetFormatTabDataOnbtnok()
        {
            this.alarmListDisplayCDC_LocalCopy.OutlineFontSize = this.formatPropertiesTabPage.SizeIntegerInput.Value;
            this.alarmListDisplayCDC_LocalCopy.LineHeightOfList = (short)this.formatPropertiesTabPage.numHightDots.Value;

            if (this.formatPropertiesTabPage.chkdisplaywithsametextandColr.Checked)
            {
                this.alarmListDisplayCDC_LocalCopy.ClrTextColor = this.formatPropertiesTabPage.clrdisplaywithsametextandcolor.SelectedColor;
            }
        }



        /// <summary>
        /// Wires the List tab: the block count, grid clicks, the Edit, Insert and Delete buttons,
        /// the text ID browser, and arrow keys on the block count.
        /// </summary>
        private void SubscribeEventOfListTab()
        {
            this.alarmListPropertiesListTabPage.numNOofBlocks.ValueChanged += numNoOfBlock_ValueChanged;
            this.alarmListPropertiesListTabPage.dgvBlockSetting.CellDoubleClick += new DataGridViewCellEventHandler(dgvBlockSetting_CellDoubleClick);
            this.alarmListPropertiesListTabPage.dgvBlockSetting.CellClick += new DataGridViewCellEventHandler(dgvBlockSetting_CellClick);
            this.alarmListPropertiesListTabPage.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            alarmListPropertiesListTabPage.btnInsert.Click += new EventHandler(btnInsert_Click);
            alarmListPropertiesListTabPage.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.alarmListPropertiesListTabPage.dgvBlockSetting.GotFocus += new EventHandler(this.dgvBlockSettings_GotFocus);
            this.alarmListPropertiesListTabPage.btnStartTextId.Click += btnTextID_Click;
            this.alarmListPropertiesListTabPage.numNOofBlocks.PreviewKeyDown += new PreviewKeyDownEventHandler(this.iNumberOfItems_PreviewKeyDown);
            this.alarmListPropertiesListTabPage.numNOofBlocks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.iNumberOfItems_KeyDown);
        }



        /// <summary>
        /// Specilize handle the up and dowm key press
        /// </summary>

        private void iNumberOfItems_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks Up and Down as input keys, so the block count box receives them in KeyDown
            // instead of the form moving focus.
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    e.IsInputKey = true;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Up raises and Down lowers the block count by one from the typed text, with Down stopping
        /// at 0, then the grid is resized. Setting Value also fires numNoOfBlock_ValueChanged,
        /// which resizes the grid too; the second SetBlockGridData finds the counts equal and
        /// returns. Text out of Int16 range throws, and the error is shown in a message box.
        /// </summary>
        private void iNumberOfItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                try
                {
                    DevComponents.Editors.IntegerInput input = (DevComponents.Editors.IntegerInput)sender;
                    if (input.Text != string.Empty)
                    {
                        int value = Convert.ToInt16(input.Text);
                        if (e.KeyData == Keys.Up)
                        {
                            this.alarmListPropertiesListTabPage.numNOofBlocks.Value = value + 1;
                            value++;
                        }
                        else if (e.KeyData == Keys.Down)
                        {
                            if (this.alarmListPropertiesListTabPage.numNOofBlocks.Value != 0)
                            {
                                this.alarmListPropertiesListTabPage.numNOofBlocks.Value = value - 1;
                                value--;
                            }
                        }
                        this.SetBlockGridData();
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }

        }


        /// <summary>
        /// Fills the List tab from the CDC and rebuilds AlarmListChannel from AlarmBlockSetting,
        /// with the i-th stored block under key i + 1. Clearing first keeps Add from hitting a
        /// duplicate key.
        /// </summary>
        private void SetListTabInfo()
        {
            if (this.alarmListDisplayCDC_LocalCopy.DeviceSettingMethod == eSettingMethod.E_SERIAL_SETTING_METHOD)
            {
                this.alarmListPropertiesListTabPage.rdoSerial.Checked = true;
            }
            else
            {
                this.alarmListPropertiesListTabPage.rboRandom.Checked = true;
            }
            this.alarmListPropertiesListTabPage.numNOofBlocks.Value = this.alarmListDisplayCDC_LocalCopy.MessageBlockNo;
            this.alarmListPropertiesListTabPage.numStartTextId.Value = this.alarmListDisplayCDC_LocalCopy.StartTextID;

            this.alarmListDisplayCDC_LocalCopy.AlarmListChannel.Clear();
            for (int i = 0; i < this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting.Count; i++)
            {
                this.alarmListDisplayCDC_LocalCopy.AlarmListChannel.Add(i + 1, this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting[i].objAlarmChannelList);
            }
            // Builds the grid only the first time; later calls find the columns present and leave
            // the rows as they are.
            this.CreateBlockSettingGrid();

        }

        /// <summary>
        /// After the List tab passes validation, the method, block count and start text ID are
        /// stored before UpdateAlarmListChannelInCDC runs. The order matters because
        /// RefershAlarmList numbers text IDs from the stored StartTextID.
        /// </summary>
        private Boolean SaveListDataInCDC()
        {
            bool IsValid = false;
            if (ValidateListTab())
            {
                if (this.alarmListPropertiesListTabPage.rdoSerial.Checked)
                {
                    this.alarmListDisplayCDC_LocalCopy.DeviceSettingMethod = eSettingMethod.E_SERIAL_SETTING_METHOD;
                }
                else
                {
                    this.alarmListDisplayCDC_LocalCopy.DeviceSettingMethod = eSettingMethod.E_RANDOM_SETTING_METHOD;
                }

                this.alarmListDisplayCDC_LocalCopy.MessageBlockNo = this.alarmListPropertiesListTabPage.numNOofBlocks.Value;
                this.alarmListDisplayCDC_LocalCopy.StartTextID = (Int16)this.alarmListPropertiesListTabPage.numStartTextId.Value;

                this.UpdateAlarmListChannelInCDC();

                FillBlockSettingDataInCDC();
                IsValid = true;
            }

            return IsValid;
        }

        /// <summary>
        /// Builds a new channel dictionary for blocks 1 to numNOofBlocks. Each block reuses its
        /// list or gets a default one, and text IDs are renumbered; keys above the block count are
        /// dropped.
        /// </summary>
        private void UpdateAlarmListChannelInCDC()
        {

            List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmlist;
            Dictionary<Int32, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>> dicChannels = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();

            for (int nRow = 0; nRow < this.alarmListPropertiesListTabPage.numNOofBlocks.Value; nRow++)
            {
                this.alarmListDisplayCDC_LocalCopy.AlarmListChannel.TryGetValue(nRow + 1, out lstAlarmlist);
                if (null != lstAlarmlist)
                {
                    lstAlarmlist = this.RefershAlarmList(nRow, lstAlarmlist);
                }
                else
                {
                    lstAlarmlist = this.RefershAlarmList(nRow, this.GetdefaultList(nRow));
                }
                dicChannels.Add(nRow + 1, lstAlarmlist);
            }
            this.alarmListDisplayCDC_LocalCopy.AlarmListChannel = dicChannels;
        }

        /// <summary>
        /// Stops at the first grid row with no trigger device: it selects the List tab, shows an
        /// error and selects that cell.
        /// </summary>
        private bool ValidateListTab()
        {
            Boolean IsValid = true;
            #region Validate device address in block settings grid
            var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;

            for (int nRow = 0; nRow < gvDialogSettings.RowCount; nRow++)
            {
                if ((gvDialogSettings.Rows[nRow].Cells["TriggerDevice"].Value == null) ||
                    (gvDialogSettings.Rows[nRow].Cells["TriggerDevice"].Value.ToString() == String.Empty))
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.ListTbItem;
                    MessageBox.Show(this.errorInvalidDevice, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    gvDialogSettings.Rows[nRow].Cells["TriggerDevice"].Selected = true;
                    IsValid = false;
                    break;
                }
            }
            #endregion
            return IsValid;
        }


        /// <summary>
        /// Rebuilds AlarmBlockSetting from the first numNOofBlocks grid rows, pairing each row with
        /// its channel list from AlarmListChannel. The colBlock and ColNoRegText cells must hold
        /// boxed Int32 values, which the grid fill and default-row code store.
        /// </summary>
        private void FillBlockSettingDataInCDC()
        {
            var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;
            this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting = new List<AlarmListDisplayCDC.ALARMBLOCKSETTINGS>();
            String triggerDevice = String.Empty;

            individualSettingsChannelData = this.alarmListDisplayCDC_LocalCopy.AlarmListChannel;

            for (Int32 messageBlockNo = 0; messageBlockNo < this.alarmListPropertiesListTabPage.numNOofBlocks.Value; messageBlockNo++)
            {
                individualSettingsChannelData.TryGetValue(messageBlockNo + 1, out this.lstAlarmlist);
                triggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(gvDialogSettings.Rows[messageBlockNo].Cells["TriggerDevice"].Value.ToString(), null);
                if (individualSettingsChannelData.ContainsKey(messageBlockNo + 1))
                {
                    this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting.Add(new AlarmListDisplayCDC.ALARMBLOCKSETTINGS(this.lstAlarmlist, (Int32)gvDialogSettings.Rows[messageBlockNo].Cells["colBlock"].Value, triggerDevice, (Int32)gvDialogSettings.Rows[messageBlockNo].Cells["ColNoRegText"].Value));
                }
                else
                {
                    this.lstAlarmlist = this.GetdefaultList(messageBlockNo);
                    this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting.Add(new AlarmListDisplayCDC.ALARMBLOCKSETTINGS(this.lstAlarmlist, (Int32)gvDialogSettings.Rows[messageBlockNo].Cells["colBlock"].Value, triggerDevice, (Int32)gvDialogSettings.Rows[messageBlockNo].Cells["ColNoRegText"].Value));
                }
            }
        }

        /// <summary>
        /// Returns 16 new entries that keep each entry's message number, alarm function and nonc
        /// value. Text IDs run from the stored StartTextID plus 16 per block, so StartTextID 1 and
        /// block index 2 give IDs 33 to 48. The list passed in must hold at least 16 entries.
        /// </summary>
        private List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> RefershAlarmList(Int32 selectedRowNo, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmlist)
        {
            AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT updatedAlarmListThreeElement;
            List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstupdatedAlarmlist = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();

            for (int nRwNo = 0; nRwNo < 16; nRwNo++)
            {
                Int32 textID = this.alarmListDisplayCDC_LocalCopy.StartTextID + (selectedRowNo * 16) + nRwNo;
                updatedAlarmListThreeElement = new AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT(lstAlarmlist[nRwNo].msgNo,
                                    lstAlarmlist[nRwNo].alarmFunction, textID, GetTextValueByTextID(textID), lstAlarmlist[nRwNo].nonc);
                lstupdatedAlarmlist.Add(updatedAlarmListThreeElement);
            }

            return lstupdatedAlarmlist;
        }



        /// <summary>
        /// Creates 16 channels for a block, with message numbers in the form block-channel (block
        /// 1-based, channel 0 to 15), default alarm function and nonc value, empty text, and text
        /// IDs from the start text ID box. Row index 1 with start ID 1 gives 2-0 to 2-15 and IDs 17
        /// to 32.
        /// </summary>
        private List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> GetdefaultList(int RowIndex)
        {
            List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstDefaultlist = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();
            for (int nChnlNO = 0; nChnlNO < 16; nChnlNO++)
            {
                String MsgNo = (RowIndex + 1).ToString() + "-" + nChnlNO;
                Int32 textId = this.alarmListPropertiesListTabPage.numStartTextId.Value + ((RowIndex + 1 - 1) * 16) + nChnlNO;
                lstDefaultlist.Add(new AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT(MsgNo, this.enable, textId, String.Empty, this.NOON));

            }
            return lstDefaultlist;
        }

        private void InitListTab()
        {
            this.individualSettingsChannelData = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();
            this.CreateBlockSettingGrid();

        }

        /// <summary>
        /// After Init, a block count change builds the grid if needed, brings the block rows to the
        /// count and sets the Option grid to 16 rows per block.
        /// </summary>
        private void numNoOfBlock_ValueChanged(Object sender, EventArgs e)
        {
            if (this.isInitialized)
            {
                this.CreateBlockSettingGrid();
                this.SetBlockGridData();
                this.SetScreenGridData();
            }

        }

        /// <summary>
        /// Double-clicking a trigger device opens the device picker. With the serial method, the
        /// picked address starts a run of consecutive addresses for this row and every row below,
        /// so with 4 rows a click on row 1 fills rows 1 to 3. With the random method only this row
        /// is set. Block and register-text cells open the row's individual settings dialog instead.
        /// </summary>
        private void dgvBlockSetting_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if ((e.ColumnIndex > -1) && (e.RowIndex > -1))
                {
                    switch (this.alarmListPropertiesListTabPage.dgvBlockSetting.Columns[e.ColumnIndex].Name)
                    {
                        case "TriggerDevice":
                            String deviceAddressToFill = String.Empty;
                            if (this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                                deviceAddressToFill = this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            deviceAddressToFill = NV3HelperFunctions.ShowTCEDialogForAll(deviceAddressToFill, "WORD_R_RW", false, false);
                            int rowIndex = e.RowIndex;

                            if (this.alarmListPropertiesListTabPage.rdoSerial.Checked)
                            {

                                List<String> lstDeviceSequenceForSerialAssignment = new List<String>();

                                lstDeviceSequenceForSerialAssignment =
                                   NV3HelperFunctions.GetTriggerDeviceAddress(NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddressToFill, null),
                                  (this.alarmListPropertiesListTabPage.dgvBlockSetting.RowCount - e.RowIndex), 0);

                                foreach (String strDeviceName in lstDeviceSequenceForSerialAssignment)
                                {
                                    this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[rowIndex].Cells[e.ColumnIndex].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(strDeviceName, true);
                                    rowIndex++;
                                }
                            }
                            else
                            {
                                this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[rowIndex].Cells[e.ColumnIndex].Value = deviceAddressToFill;
                            }
                            break;

                        case "colBlock":
                        case "ColNoRegText":

                            // The dialog's device and register count go into the row, and a
                            // returned channel list replaces the row's entry under key row + 1.
                            this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[e.RowIndex].Cells["TriggerDevice"].Value = OpenIndividualSettingsDialog();
                            this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[e.RowIndex].Cells["ColNoRegText"].Value = RegNoForBlockSettings;
                            SetEnabilityOfInsertButton(e.RowIndex);
                            if (this.lstAlarmlist != null)
                            {
                                individualSettingsChannelData.Remove(e.RowIndex + 1);
                                individualSettingsChannelData.Add(e.RowIndex + 1, lstAlarmlist);
                            }
                            break;
                    }
                    SetEnabilityOfInsertButton(e.RowIndex);
                    SetEnabilityOfDeleteButton(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void dgvBlockSetting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex > -1) && (e.RowIndex > -1))
            {
                SetEnabilityOfInsertButton(e.RowIndex);
                SetEnabilityOfDeleteButton(e.RowIndex);
            }
        }

        /// <summary>
        /// Delete is enabled only on a row that has a trigger device.
        /// </summary>
        private void SetEnabilityOfDeleteButton(int rowIndex)
        {
            if ((this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[rowIndex].Cells["TriggerDevice"].Value == null)
                        || (this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[rowIndex].Cells["TriggerDevice"].Value == String.Empty))
            {
                this.alarmListPropertiesListTabPage.btnDelete.Enabled = false;
            }
            else
            {
                this.alarmListPropertiesListTabPage.btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Insert is disabled on the last row and on an empty row. On any other row it is enabled
        /// only when ConfiguredAllRows returns false, which happens when the last row is still
        /// empty.
        /// </summary>
        private void SetEnabilityOfInsertButton(int rowIndex)
        {
            if (rowIndex == this.alarmListPropertiesListTabPage.dgvBlockSetting.RowCount - 1 || (alarmListPropertiesListTabPage.dgvBlockSetting.Rows[rowIndex].Cells["TriggerDevice"].Value == null) || (alarmListPropertiesListTabPage.dgvBlockSetting.Rows[rowIndex].Cells["TriggerDevice"].Value == String.Empty))
                this.alarmListPropertiesListTabPage.btnInsert.Enabled = false;
            else
            {
                if (ConfiguredAllRows())
                    this.alarmListPropertiesListTabPage.btnInsert.Enabled = false;
                else
                    this.alarmListPropertiesListTabPage.btnInsert.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true when no row is empty. At the first empty row it returns false if the last
        /// row is empty and true if the last row holds a device. Rows [A, empty, C] give true; rows
        /// [A, B, empty] give false.
        /// </summary>
        private bool ConfiguredAllRows()
        {
            bool checkConfigured = true;
            int NoOfRowsInGrid = this.alarmListPropertiesListTabPage.dgvBlockSetting.RowCount;
            for (int row_num = 0; row_num < NoOfRowsInGrid; row_num++)
            {
                if ((this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[row_num].Cells["TriggerDevice"].Value == null) || (this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[row_num].Cells["TriggerDevice"].Value.ToString() == String.Empty))
                {
                    if ((this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[NoOfRowsInGrid - 1].Cells["TriggerDevice"].Value == null) || (this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[NoOfRowsInGrid - 1].Cells["TriggerDevice"].Value.ToString() == String.Empty))// if last row is also not configured
                    {
                        checkConfigured = false;
                        break;
                    }
                    else//if last row is configured then we can add one more device in the last
                    {
                        checkConfigured = true;
                        break;
                    }
                }
            }
            return checkConfigured;
        }

        /// <summary>
        /// Opens the individual settings dialog for the current row. The dictionary is pointed at
        /// the CDC's AlarmListChannel, and the start text ID is stored in the CDC before the dialog
        /// receives the CDC; for an insert the dialog opens blank. The returned list goes to
        /// lstAlarmlist, and when it is null the device name reverts to the cell's value, so
        /// callers write back what was there. The register count is always read back.
        /// </summary>
        private String OpenIndividualSettingsDialog()
        {
            int selectedRowNo = this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index + 1;
            individualSettingsChannelData = this.alarmListDisplayCDC_LocalCopy.AlarmListChannel;
            List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstAlarmlist;
            individualSettingsChannelData.TryGetValue(selectedRowNo, out lstAlarmlist);
            this.alarmListDisplayCDC_LocalCopy.StartTextID = (Int16)this.alarmListPropertiesListTabPage.numStartTextId.Value;
            IndividualSettingDlg objIndividualSettingDlg = new IndividualSettingDlg(this.alarmListDisplayCDC_LocalCopy);


            if (this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Cells["TriggerDevice"].Value != null)
                objIndividualSettingDlg.DeviceName = this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Cells["TriggerDevice"].Value.ToString();
            else
                objIndividualSettingDlg.DeviceName = String.Empty;

            if (this.IsInsertButtonPressed)
            {
                objIndividualSettingDlg.DeviceName = String.Empty;
                objIndividualSettingDlg.LstAlarmListChannelData = null;
            }
            else
            {
                objIndividualSettingDlg.LstAlarmListChannelData = lstAlarmlist;


            }

            objIndividualSettingDlg.StartIndex = this.alarmListPropertiesListTabPage.numStartTextId.Value;
            objIndividualSettingDlg.SelectedRowNo = selectedRowNo;
            objIndividualSettingDlg.RegisterNo = (Int32)this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Cells["ColNoRegText"].Value;
            objIndividualSettingDlg.ShowDialog();
            this.lstAlarmlist = objIndividualSettingDlg.LstAlarmListChannelData;

            if (this.lstAlarmlist == null)
            {
                if (this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Cells["TriggerDevice"].Value != null)
                    objIndividualSettingDlg.DeviceName = this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Cells["TriggerDevice"].Value.ToString();
                else
                    objIndividualSettingDlg.DeviceName = String.Empty;
            }
            this.RegNoForBlockSettings = objIndividualSettingDlg.RegisterNo;
            return objIndividualSettingDlg.DeviceName;


        }

        /// <summary>
        /// Focus on the grid enables Edit and sets the Insert state for the current row.
        /// </summary>
        private void dgvBlockSettings_GotFocus(Object sender, EventArgs e)
        {
            this.alarmListPropertiesListTabPage.btnEdit.Enabled = true;
            this.SetEnabilityOfInsertButton(this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index);
        }

        /// <summary>
        /// Opens the individual settings dialog for the current row. With the serial method the
        /// returned address starts a run of consecutive addresses down to the last row, and each
        /// following block without a channel list gets one from CreateIndividualSettingsList. With
        /// the random method only the current row changes.
        /// </summary>
        private void btnEdit_Click(Object sender, EventArgs e)
        {
            try
            {
                // get current row index.
                int crtRowIndex = this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index;

                String deviceName = this.OpenIndividualSettingsDialog();

                if (this.alarmListPropertiesListTabPage.rdoSerial.Checked)
                {
                    List<String> lstDeviceSequenceForSerialAssignment = new List<String>();
                    lstDeviceSequenceForSerialAssignment =
                                   NV3HelperFunctions.GetTriggerDeviceAddress(NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null),
                                   (this.alarmListPropertiesListTabPage.dgvBlockSetting.RowCount - crtRowIndex), 0);

                    foreach (String strDeviceName in lstDeviceSequenceForSerialAssignment)
                    {
                        this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[crtRowIndex].Cells["TriggerDevice"].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(strDeviceName, true);
                        crtRowIndex++;
                        if(crtRowIndex < this.alarmListPropertiesListTabPage.dgvBlockSetting.RowCount)

                        {
                            // After the increment, crtRowIndex is the next row's index, so key
                            // crtRowIndex + 1 is that row's 1-based block number.
                            if(!individualSettingsChannelData.ContainsKey(crtRowIndex + 1))
                            {
                                individualSettingsChannelData.Add(crtRowIndex + 1, CreateIndividualSettingsList(crtRowIndex));
                            }
                        }
                    }
                }
                else
                {
                    this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index].Cells["TriggerDevice"].Value = deviceName;
                }


                this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index].Cells["ColNoRegText"].Value = this.RegNoForBlockSettings;
                SetEnabilityOfDeleteButton(this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index);
                SetEnabilityOfInsertButton(this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index);
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Works like GetdefaultList but takes the start text ID from the CDC and reloads the
        /// default strings; row 0 with StartTextID 10 gives IDs 10 to 25.
        /// </summary>
        private List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> CreateIndividualSettingsList(int currentRow)
        {
            List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstDefaultlist = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();
            String enable = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ENABLE_50");
            String NOON = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NOON_50");
            for (int nChnlNO = 0; nChnlNO < 16; nChnlNO++)
            {
                String MsgNo = (currentRow + 1).ToString() + "-" + nChnlNO;
                Int32 textId = this.alarmListDisplayCDC_LocalCopy.StartTextID + (16 * currentRow) + nChnlNO;
                lstDefaultlist.Add(new AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT(MsgNo, enable, textId, String.Empty, NOON));
            }
            return lstDefaultlist;
        }



        /// <summary>
        /// Opens a blank individual settings dialog. If a list comes back, the device goes into the
        /// current row, plus consecutive addresses into the rows below with the serial method. The
        /// channel lists then move down one key with the new list after the current row, and the
        /// block numbers are renewed.
        /// </summary>
        private void btnInsert_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                IsInsertButtonPressed = true;
                var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;
                String deviceName = OpenIndividualSettingsDialog();
                IsInsertButtonPressed = false;
                if (this.lstAlarmlist != null)

                {
                    int rowindex = gvDialogSettings.CurrentRow.Index;
                    if (this.alarmListPropertiesListTabPage.rdoSerial.Checked)
                    {
                        List<String> lstDeviceSequenceForSerialAssignment = new List<String>();
                        lstDeviceSequenceForSerialAssignment =
                                       NV3HelperFunctions.GetTriggerDeviceAddress(NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceName, null),
                                       (gvDialogSettings.RowCount - rowindex), 0);

                        foreach (String strDeviceName in lstDeviceSequenceForSerialAssignment)
                        {
                            gvDialogSettings.Rows[rowindex].Cells["TriggerDevice"].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(strDeviceName, true);
                            rowindex++;
                        }
                    }
                    else
                    {
                        gvDialogSettings.Rows[rowindex].Cells["TriggerDevice"].Value = deviceName;
                    }

                    rowindex = gvDialogSettings.CurrentRow.Index;
                    gvDialogSettings.Rows[rowindex].Cells["ColNoRegText"].Value = this.RegNoForBlockSettings;
                    this.IncreaseKey(rowindex);
                    this.RefreshBlockSettingsGrid(rowindex);
                    SetEnabilityOfInsertButton(rowindex);
                    SetEnabilityOfDeleteButton(rowindex);
                }
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Removes the current row and its channel list, then appends a default row so the row
        /// count still equals the block count. The following lists shift up one key, and the last
        /// block gets a default list. With 4 blocks and row 1 deleted, key 2 is removed, keys 3 and
        /// 4 become 2 and 3, and key 4 gets a default list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int rowIndex = this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index;

            this.DeleteRow(rowIndex);
            this.AddRowWithDefaultValuesInBlockGrid();
            DecreaseKey(rowIndex);

            // If no dictionary existed, DecreaseKey did nothing, and the new dictionary holds only
            // the last block's default list.
            if (individualSettingsChannelData == null)
            {
                individualSettingsChannelData = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();
            }
            individualSettingsChannelData.Add(this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows.Count, GetdefaultList(this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows.Count - 1));

            this.RefreshBlockSettingsGrid(rowIndex);

            // check whether to focus goes on device name cell or not...
            if (rowIndex == this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows.Count - 1)
            {
                this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentCell
                    = this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[rowIndex].Cells["TriggerDevice"];
            }

            SetEnabilityOfDeleteButton(rowIndex);
            SetEnabilityOfInsertButton(rowIndex);
        }

        /// <summary>
        /// Rebuilds the dictionary with lstAlarmlist inserted after rowindex. Keys 1 to rowindex +
        /// 1 stay, key rowindex + 2 gets the new list, and later lists move up one key with
        /// renumbered message numbers; the list at key numNOofBlocks is dropped. With 4 blocks and
        /// rowindex 1, keys 1 and 2 stay, 3 is the new list, old 3 becomes 4 and old 4 is dropped.
        /// </summary>
        private void IncreaseKey(int rowindex)
        {
            Dictionary<Int32, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>> dicIndividualSettingsChannelDataCopy = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();
            // The local name refers to the existing dictionary object, and a new one is then
            // assigned to the field, so the old entries can be read while the new map is filled.
            dicIndividualSettingsChannelDataCopy = individualSettingsChannelData;
            individualSettingsChannelData = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();

            for (int row_num = 0; row_num < this.alarmListPropertiesListTabPage.numNOofBlocks.Value; row_num++)
            {
                if (row_num < rowindex + 1)
                {
                    if (dicIndividualSettingsChannelDataCopy.ContainsKey(row_num + 1))
                        individualSettingsChannelData.Add(row_num + 1, dicIndividualSettingsChannelDataCopy[row_num + 1]);
                }
                else if (row_num == rowindex + 1)
                {
                    individualSettingsChannelData.Add(rowindex + 2, lstAlarmlist);
                    lstAlarmlist = null;
                }
                else
                {
                    if (dicIndividualSettingsChannelDataCopy.ContainsKey(row_num))
                        individualSettingsChannelData.Add(row_num + 1, UpdateMessageNo(dicIndividualSettingsChannelDataCopy[row_num], row_num));
                }
            }
            this.alarmListDisplayCDC_LocalCopy.AlarmListChannel = individualSettingsChannelData;
        }

        /// <summary>
        /// Closes the gap left by a deleted row. Keys up to rowindex stay, and each later key k + 1
        /// moves to k with renumbered message numbers, for numNOofBlocks − 1 keys in total. Nothing
        /// happens when no dictionary exists.
        /// </summary>
        private void DecreaseKey(int rowindex)
        {
            Dictionary<Int32, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>> dicIndividualSettingsChannelDataCopy = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();
            dicIndividualSettingsChannelDataCopy = individualSettingsChannelData;

            if (dicIndividualSettingsChannelDataCopy != null)
            {
                individualSettingsChannelData = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();
                for (int row_num = 0; row_num < this.alarmListPropertiesListTabPage.numNOofBlocks.Value - 1; row_num++)
                {
                    if (row_num < rowindex)
                    {
                        if (dicIndividualSettingsChannelDataCopy.ContainsKey(row_num + 1))
                            individualSettingsChannelData.Add(row_num + 1, dicIndividualSettingsChannelDataCopy[row_num + 1]);
                    }
                    else
                    {
                        if (dicIndividualSettingsChannelDataCopy.ContainsKey(row_num + 2))
                            individualSettingsChannelData.Add(row_num + 1, UpdateMessageNo(dicIndividualSettingsChannelDataCopy[row_num + 2], row_num));
                    }
                }
                this.alarmListDisplayCDC_LocalCopy.AlarmListChannel = individualSettingsChannelData;
            }
        }

        /// <summary>
        /// Keeps each channel's alarm function and nonc value, and renumbers message numbers and
        /// text IDs for the block at rowIndex from the start text ID box. rowIndex 2 with start ID
        /// 1 gives 3-0 to 3-15 and IDs 33 to 48.
        /// </summary>
        private List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> UpdateMessageNo(List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstchannelData, int rowIndex)
        {
            List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT> lstupdatedchannelData = new List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>();

            for (int nChnlNO = 0; nChnlNO < 16; nChnlNO++)
            {
                String MsgNo = (rowIndex + 1).ToString() + "-" + nChnlNO;
                Int32 textId = this.alarmListPropertiesListTabPage.numStartTextId.Value + (rowIndex * 16) + nChnlNO;

                lstupdatedchannelData.Add(new AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT(MsgNo, lstchannelData[nChnlNO].alarmFunction, textId, GetTextValueByTextID(textId), lstchannelData[nChnlNO].nonc));
            }
            return lstupdatedchannelData;
        }

        /// <summary>
        /// Text IDs are 1-based and message indexes are 0-based, so ID 5 reads index 4 of the
        /// display text group.
        /// </summary>
        private String GetTextValueByTextID(int textID)
        {
            return WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
        }

        /// <summary>
        /// Removes the row's channel list under key rowindex + 1 before removing the grid row.
        /// </summary>
        private void DeleteRow(int rowindex)
        {
            if (individualSettingsChannelData != null) individualSettingsChannelData.Remove(rowindex + 1);
            this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows.RemoveAt(rowindex);

        }


        /// <summary>
        /// Renumbers colBlock with 1-based numbers from rowIndex to the end; a rowIndex of -1
        /// starts from row 0.
        /// </summary>
        private void RefreshBlockSettingsGrid(int rowIndex)
        {
            var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;
            if (rowIndex < 0) rowIndex++;
            for (int row_num = rowIndex; row_num < gvDialogSettings.RowCount; row_num++)
            {
                gvDialogSettings.Rows[row_num].Cells["colBlock"].Value = (row_num + 1);
            }
        }

        /// <summary>
        /// Adds one row at the end with its 1-based block number and a default register-text count
        /// of 16.
        /// </summary>
        private void AddRowWithDefaultValuesInBlockGrid()
        {
            var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;
            gvDialogSettings.Rows.Add();
            Int32 rowindex = gvDialogSettings.RowCount - 1;
            if (rowindex > -1)
            {
                gvDialogSettings.Rows[rowindex].Cells["colBlock"].Value = (rowindex + 1);
                gvDialogSettings.Rows[rowindex].Cells["ColNoRegText"].Value = 16;
            }
        }

        /// <summary>
        /// Numbers the new rows counting back from the end, so with 2 rows and 3 added, rows 4, 3
        /// and 2 get 5, 4 and 3. Each new row gets a register-text count of 16.
        /// </summary>
        private void AddMultipleRowsWithDefaultValues(Int32 numberOfRows)
        {
            var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;
            gvDialogSettings.Rows.Add(numberOfRows);

            for (Int32 nNoOfRws = 1; nNoOfRws <= numberOfRows; nNoOfRws++)
            {
                gvDialogSettings.Rows[gvDialogSettings.RowCount - (nNoOfRws)].Cells["colBlock"].Value = (gvDialogSettings.RowCount - (nNoOfRws) + 1);
                gvDialogSettings.Rows[gvDialogSettings.RowCount - (nNoOfRws)].Cells["ColNoRegText"].Value = 16;

            }

        }

        /// <summary>
        /// Brings the grid row count to numNOofBlocks and stores the count in the CDC. A shortfall
        /// is added in one step, while a surplus is removed one row per recursive call; the early
        /// return ends the recursion once the counts match. Removed rows keep their dictionary
        /// entries, which later steps ignore above the block count.
        /// </summary>
        private void SetBlockGridData()
        {
            var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;
            this.alarmListDisplayCDC_LocalCopy.MessageBlockNo = this.alarmListPropertiesListTabPage.numNOofBlocks.Value;
            if (this.alarmListPropertiesListTabPage.numNOofBlocks.Value > gvDialogSettings.RowCount)
            {
                this.AddMultipleRowsWithDefaultValues(this.alarmListPropertiesListTabPage.numNOofBlocks.Value - gvDialogSettings.RowCount);
            }
            else if (this.alarmListPropertiesListTabPage.numNOofBlocks.Value < this.alarmListPropertiesListTabPage.dgvBlockSetting.RowCount)
            {
                gvDialogSettings.Rows.RemoveAt(this.alarmListPropertiesListTabPage.dgvBlockSetting.RowCount - 1);
            }
            else return;
            SetBlockGridData();
            // Needs a current row; the button states follow it.
            SetEnabilityOfInsertButton(gvDialogSettings.CurrentRow.Index);
            SetEnabilityOfDeleteButton(gvDialogSettings.CurrentRow.Index);
        }

        /// <summary>
        /// Brings the Option grid to 16 rows per block, so 3 blocks need 48 rows. Rows are added in
        /// one step or removed one at a time, and the recursion ends when the counts match.
        /// </summary>
        private void SetScreenGridData()
        {
            var gvSettings = this.optionPropertiesTabPage.dgvSetting;
            int noOfRowsRequiredInScreenNoGridView = this.alarmListPropertiesListTabPage.numNOofBlocks.Value * 16;
            if (noOfRowsRequiredInScreenNoGridView > gvSettings.RowCount)
            {
                this.AddNumberOfRowsTosettingListView(noOfRowsRequiredInScreenNoGridView - gvSettings.RowCount);
            }
            else if (noOfRowsRequiredInScreenNoGridView < gvSettings.RowCount)
            {
                this.RemoveNoOfRowsFromSettingGridView(noOfRowsRequiredInScreenNoGridView);
            }
            else return;
            SetScreenGridData();
        }

        /// <summary>
        /// Creates the three read-only, unsortable columns only once. Rows come from the stored
        /// block settings, or one default row is added when none are stored. The first row's
        /// trigger device becomes the current cell, Edit is enabled and Insert is disabled.
        /// </summary>
        private void CreateBlockSettingGrid()
        {
            var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;

            if (gvDialogSettings.ColumnCount == 0)
            {
                gvDialogSettings.AllowUserToResizeColumns = true;

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "colBlock";
                col.HeaderText = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_BLOCKNO_50");// "Block";
                col.ReadOnly = true;
                col.Width = 90;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                gvDialogSettings.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "TriggerDevice";
                col.HeaderText = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_TRIGGERDEVICE_50");// "Trigger Device";
                col.ReadOnly = true;
                col.Width = 200;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                gvDialogSettings.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "ColNoRegText";
                col.HeaderText = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LISTDISPLAY_PROPERTIES_LIST_NOREGTEXT_50");// "No of Reg Text";
                col.ReadOnly = true;
                col.Width = 110;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                gvDialogSettings.Columns.Add(col);
                if (this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting.Count == 0)
                {
                    this.AddRowWithDefaultValuesInBlockGrid();
                }
                else
                {
                    this.FillDataInBlockSettingGrid();
                }
                this.alarmListPropertiesListTabPage.dgvBlockSetting.CurrentCell = this.alarmListPropertiesListTabPage.dgvBlockSetting.Rows[0].Cells["TriggerDevice"];
                this.alarmListPropertiesListTabPage.btnEdit.Enabled = true;
                this.alarmListPropertiesListTabPage.btnInsert.Enabled = false;
                if (alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index > -1)
                {
                    SetEnabilityOfDeleteButton(alarmListPropertiesListTabPage.dgvBlockSetting.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// Opens the text browser at the current start text ID. When its dialog ends with OK, the
        /// selected text ID becomes the new start text ID.
        /// </summary>
        private void btnTextID_Click(Object sender, EventArgs e)
        {
            try
            {
                TextBrowserDialogHandler objTextBrowserDlgHandler = new WindOINV3.DialogEventHandlers.TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, this.alarmListPropertiesListTabPage.numStartTextId.Value);

                if (DialogResult.OK == objTextBrowserDlgHandler.TextManagerDlg.DialogResult)
                {
                    int iSelectedLine = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                    string objMsg = string.Empty;
                    objMsg = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, iSelectedLine - 1);
                    this.alarmListPropertiesListTabPage.numStartTextId.Value = iSelectedLine;
                }
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Adds one grid row per stored block with its block number, display-form trigger device
        /// and register count. It also rebuilds the channel dictionary from the stored lists under
        /// keys 1, 2 and so on.
        /// </summary>
        private void FillDataInBlockSettingGrid()
        {
            individualSettingsChannelData = new Dictionary<int, List<AlarmListDisplayCDC.ALARM_LIST_CHANNEL_DATA_STRUCT>>();
            for (int messageBlockNo = 0; messageBlockNo < this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting.Count; messageBlockNo++)
            {
                var gvDialogSettings = this.alarmListPropertiesListTabPage.dgvBlockSetting;
                gvDialogSettings.Rows.Add();
                gvDialogSettings.Rows[gvDialogSettings.RowCount - 1].Cells["colBlock"].Value = this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting[messageBlockNo].messageBlockNo;
                gvDialogSettings.Rows[gvDialogSettings.RowCount - 1].Cells["TriggerDevice"].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting[messageBlockNo].triggerDevice, true);
                gvDialogSettings.Rows[gvDialogSettings.RowCount - 1].Cells["ColNoRegText"].Value = this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting[messageBlockNo].regNo;
                individualSettingsChannelData.Add(messageBlockNo + 1, this.alarmListDisplayCDC_LocalCopy.AlarmBlockSetting[messageBlockNo].objAlarmChannelList);

            }
        }

        /// <summary>
        /// Sets up the Option tab: layout, reference screen choices and the screen grid.
        /// </summary>
        private void OpationTabInit()
        {
            this.optionPropertiesTabPage.grpReferenceScreenSetting.Visible = true;
            LoctionOfOpationTabControl();
            ShowHindOpatinTabControl();
            PopulateRefrencesScreenName();
            FillScreenNoGridview();
        }

        /// <summary>
        /// Fills the Option tab from the CDC. When this changes the reference screen combo's index,
        /// its handler clears and refills the screen grid. The block number editor's maximum is
        /// 3000 for base screens and 3015 for popup screens.
        /// </summary>
        private void OpationTabInfo()
        {
            SetRefreanceScreenName();
            this.optionPropertiesTabPage.numXcoordinatas.Value = this.alarmListDisplayCDC_LocalCopy.CordinateX;
            this.optionPropertiesTabPage.numCoordinatsY.Value = this.alarmListDisplayCDC_LocalCopy.CordinateY;
            this.SetScreenNoSettingMethodValue();
            if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_BASESCREN)
            {
                this.optionPropertiesTabPage.numBlockNum.MaxValue = 3000;
            }
            else if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_POPUPSCREEN)
            {
                this.optionPropertiesTabPage.numBlockNum.MaxValue = 3015;
            }

            this.SetFrontLayerForOptionTab(this.layerOrderFrontBack);
        }

        private void LoctionOfOpationTabControl()
        {
            this.optionPropertiesTabPage.frontLayer.Location = new System.Drawing.Point(8, 330);

        }

        /// <summary>
        /// Moves the reference screen and coordinate controls out of their group onto the page,
        /// then hides the group and the timing and sound options. Coordinates are limited to the
        /// screen size minus 1.
        /// </summary>
        private void ShowHindOpatinTabControl()
        {
            this.optionPropertiesTabPage.grpReferenceScreenSetting.Visible = false;

            this.optionPropertiesTabPage.labelX1.Parent = this.optionPropertiesTabPage;
            this.optionPropertiesTabPage.labelX3.Parent = this.optionPropertiesTabPage;
            this.optionPropertiesTabPage.labelX4.Parent = this.optionPropertiesTabPage;
            this.optionPropertiesTabPage.numCoordinatsY.Parent = this.optionPropertiesTabPage;
            this.optionPropertiesTabPage.numXcoordinatas.Parent = this.optionPropertiesTabPage;
            this.optionPropertiesTabPage.cmbReferenceScreen.Parent = this.optionPropertiesTabPage;





            this.optionPropertiesTabPage.cmbReferenceScreen.Visible = true;
            this.optionPropertiesTabPage.chkOnDelay.Visible = false;
            this.optionPropertiesTabPage.ipTimeSec.Visible = false;
            this.optionPropertiesTabPage.lblBitButtonOptionTime.Visible = false;
            this.optionPropertiesTabPage.chkNoCheckSound.Visible = false;
            this.optionPropertiesTabPage.frontLayer.Visible = true;

            this.optionPropertiesTabPage.labelX1.Tag = "TXT=" + ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_REFERANCESCREENNAME_OPATION_50");
            this.optionPropertiesTabPage.labelX3.Visible = true;
            this.optionPropertiesTabPage.labelX1.Visible = true;

            this.optionPropertiesTabPage.lblScreenNoSettingMethod.Visible = true;
            this.optionPropertiesTabPage.rbRandom.Visible = true;
            this.optionPropertiesTabPage.rbSerial.Visible = true;

            this.optionPropertiesTabPage.dgvSetting.Visible = true;

            this.optionPropertiesTabPage.numCoordinatsY.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Height - 1;

            this.optionPropertiesTabPage.numXcoordinatas.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Width - 1;
        }

        private void SubscribeEventOfOptionTab()
        {
            // rb events
            this.optionPropertiesTabPage.cmbReferenceScreen.SelectedIndexChanged += new EventHandler(cmbReferenceScreen_SelectedIndexChanged);
            optionPropertiesTabPage.rbSerial.CheckedChanged += rbSerial_CheckedChanged;
            this.optionPropertiesTabPage.numCoordinatsY.ValueChanged += new EventHandler(numCoordinatsY_ValueChanged);
            this.optionPropertiesTabPage.numXcoordinatas.ValueChanged += new EventHandler(numXcoordinatas_ValueChanged);
            this.optionPropertiesTabPage.dgvSetting.CellDoubleClick += new DataGridViewCellEventHandler(dgvSetting_CellDoubleClick);
            this.optionPropertiesTabPage.numBlockNum.LostFocus += new EventHandler(numBlockNum_LostFocus);
            this.optionPropertiesTabPage.txtTitle.LostFocus += new EventHandler(txtTitle_LostFocus);
            optionPropertiesTabPage.dgvSetting.Scroll += new ScrollEventHandler(dgvSetting_Scroll);
            this.optionPropertiesTabPage.numBlockNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(numBlockNum_KeyPress);
            this.optionPropertiesTabPage.numBlockNum.TextChanged += new System.EventHandler(this.numBlockNum_TextChanged);
        }

        /// <summary>
        /// Subscribed only on rbSerial, but it fires on both check and uncheck, so either choice
        /// stores the method.
        /// </summary>
        private void rbSerial_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.optionPropertiesTabPage.rbSerial.Checked)
                {
                    this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethod = eSettingMethod.E_SERIAL_SETTING_METHOD;
                }
                else
                {
                    this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethod = eSettingMethod.E_RANDOM_SETTING_METHOD;
                }
                this.SetScreenNoSettingMethodValue();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Stores the chosen reference type and updates the coordinate controls. Base and popup
        /// screens set the editor maximum, clear the grid and restore stored screen numbers; not
        /// used only clears the grid.
        /// </summary>
        private void cmbReferenceScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetRefrencesScreenValueOnCDC();
                this.SetRefreanceScreenName();

                if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_BASESCREN)
                {
                    this.optionPropertiesTabPage.numBlockNum.MaxValue = 3000;
                    this.FormatDgvSetting();
                    this.fillScreenGridByCDC();
                }
                else if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_POPUPSCREEN)
                {
                    this.optionPropertiesTabPage.numBlockNum.MaxValue = 3015;
                    this.FormatDgvSetting();
                    this.fillScreenGridByCDC();
                }
                else if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.VOID)
                {
                    FormatDgvSetting();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Clears screen numbers and titles; message numbers stay.
        /// </summary>
        private void FormatDgvSetting()
        {
            foreach (DataGridViewRow dr in optionPropertiesTabPage.dgvSetting.Rows)
            {
                dr.Cells["colScreenNo"].Value = null;
                dr.Cells["colTitle"].Value = null;
            }
        }

        /// <summary>
        /// The value passes through Int16 before it is stored as Int32.
        /// </summary>
        private void numCoordinatsY_ValueChanged(object sender, EventArgs e)
        {
            this.alarmListDisplayCDC_LocalCopy.CordinateY = (Int32)(Int16)this.optionPropertiesTabPage.numCoordinatsY.Value;
        }

        private void numXcoordinatas_ValueChanged(object sender, EventArgs e)
        {
            this.alarmListDisplayCDC_LocalCopy.CordinateX = (Int32)(Int16)this.optionPropertiesTabPage.numXcoordinatas.Value;
        }

        /// <summary>
        /// Item order must match SetRefrencesScreenValueOnCDC and SetRefreanceScreenName: 0 is not
        /// used, 1 is base screen and 2 is popup screen.
        /// </summary>
        private void PopulateRefrencesScreenName()
        {
            this.optionPropertiesTabPage.cmbReferenceScreen.Items.Add(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NOT_USE_50"));
            this.optionPropertiesTabPage.cmbReferenceScreen.Items.Add(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50"));
            this.optionPropertiesTabPage.cmbReferenceScreen.Items.Add(ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50"));
        }

        /// <summary>
        /// Coordinates are enabled only for a popup reference screen. Setting the index raises
        /// cmbReferenceScreen_SelectedIndexChanged when the index changes.
        /// </summary>
        public void SetRefreanceScreenName()
        {
            //default always display no and pop ups and set XY value to zero
            this.optionPropertiesTabPage.numCoordinatsY.Enabled = false;
            this.optionPropertiesTabPage.numXcoordinatas.Enabled = false;
            this.optionPropertiesTabPage.labelX4.Enabled = false;
            this.optionPropertiesTabPage.labelX3.Enabled = false;
            switch (this.alarmListDisplayCDC_LocalCopy.RefScreenType)
            {
                case eRefScreenType.VOID: this.optionPropertiesTabPage.cmbReferenceScreen.SelectedIndex = 0;
                    break;

                case eRefScreenType.E_REF_BASESCREN: this.optionPropertiesTabPage.cmbReferenceScreen.SelectedIndex = 1;
                    break;

                case eRefScreenType.E_REF_POPUPSCREEN: this.optionPropertiesTabPage.cmbReferenceScreen.SelectedIndex = 2;
                    this.optionPropertiesTabPage.numCoordinatsY.Enabled = true;
                    this.optionPropertiesTabPage.numXcoordinatas.Enabled = true;
                    this.optionPropertiesTabPage.labelX4.Enabled = true;
                    this.optionPropertiesTabPage.labelX3.Enabled = true;
                    break;

            }
        }

        private void SetRefrencesScreenValueOnCDC()
        {
            switch (this.optionPropertiesTabPage.cmbReferenceScreen.SelectedIndex)
            {
                case 0: this.alarmListDisplayCDC_LocalCopy.RefScreenType = eRefScreenType.VOID;
                    break;

                case 1: this.alarmListDisplayCDC_LocalCopy.RefScreenType = eRefScreenType.E_REF_BASESCREN;
                    break;

                case 2: this.alarmListDisplayCDC_LocalCopy.RefScreenType = eRefScreenType.E_REF_POPUPSCREEN;
                    break;
            }
        }

        private void SetScreenNoSettingMethodValue()
        {
            if (this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethod == eSettingMethod.E_SERIAL_SETTING_METHOD)
            {
                this.optionPropertiesTabPage.rbSerial.Checked = true;
            }
            else
            {
                this.optionPropertiesTabPage.rbRandom.Checked = true;
            }
        }

        /// <summary>
        /// Columns are created only once, and rows are added only while the grid is empty.
        /// </summary>
        private void FillScreenNoGridview()
        {
            var gvSettings = this.optionPropertiesTabPage.dgvSetting;

            if (gvSettings.ColumnCount == 0)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "colMessgNo";
                col.HeaderText = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_OPATION_MESSAGENO_COLUMN_50");
                col.ReadOnly = true;
                col.Width = 100;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                gvSettings.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "colScreenNo";
                col.HeaderText = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_OPATION_SCREENNO_COLUMN_50");
                col.ReadOnly = true;
                col.Width = 206;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                gvSettings.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "colTitle";
                col.HeaderText = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_OPATION_TITLE_COLUMN_50");
                col.ReadOnly = true;
                col.Width = 100;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                gvSettings.Columns.Add(col);
            }
            this.InitializeScreenGridView();
        }

        /// <summary>
        /// With no stored blocks, MessageBlockNo blocks of 16 rows get labels in the form
        /// block-channel, so 2 blocks give 1-0 to 2-15. With stored blocks, the rows are added and
        /// the stored screen numbers restored.
        /// </summary>
        private void InitializeScreenGridView()
        {
            if (this.optionPropertiesTabPage.dgvSetting.RowCount == 0)
            {
                if (alarmListDisplayCDC_LocalCopy.AlarmBlockSetting.Count == 0)
                {
                    Int32 messageNo = 0;
                    for (int messageBlockNo = 0; messageBlockNo < this.alarmListDisplayCDC_LocalCopy.MessageBlockNo; messageBlockNo++)
                    {
                        for (int nRwNo = 0; nRwNo < 16; nRwNo++)
                        {
                            this.optionPropertiesTabPage.dgvSetting.Rows.Add();
                            this.optionPropertiesTabPage.dgvSetting.Rows[messageNo].Cells["colMessgNo"].Value = (messageBlockNo + 1).ToString() + "-" + nRwNo;
                            messageNo++;
                        }
                    }
                }
                else
                {
                    this.AddNumberOfRowsTosettingListView(alarmListDisplayCDC_LocalCopy.MessageBlockNo * 16);
                    this.fillScreenGridByCDC();
                }
            }
        }

        /// <summary>
        /// Restores stored screen numbers only while the reference type is still the one the part
        /// was opened with; after a switch to another type the grid stays cleared. Entries with
        /// screen number 0 are skipped, titles come from the current screens, and entry i fills
        /// grid row i.
        /// </summary>
        private void fillScreenGridByCDC()
        {
            this.lstSettinglistView.Clear();
            if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == this.alarmListDisplayCDC_Original.RefScreenType && this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct != null && this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct.Count > 0)
            {
                string currentSelectedScreenType = GetSelectedScreenType();
                for (int index = 0; index < this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct.Count; index++)
                {
                    if (this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct[index].screenNo != 0)

                    {
                        string title = GetScreenTitleByScreenNo(this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct[index].screenNo, currentSelectedScreenType);
                        this.lstSettinglistView.Add(new AlarmListDisplayCDC.ScreenNOSettingMethod(this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct[index].message, this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct[index].screenNo, title));
                        this.optionPropertiesTabPage.dgvSetting.Rows[index].Cells["colScreenNo"].Value = this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct[index].screenNo;
                        this.optionPropertiesTabPage.dgvSetting.Rows[index].Cells["colTitle"].Value = title;
                    }
                }
            }
        }

        /// <summary>
        /// Each new row is labelled from the row count. The block is the count before adding
        /// divided by 16, plus 1, and the channel is the new count minus 1 minus 16 per full block.
        /// With 16 rows the next row is 2-0; with 17 rows it is 2-1.
        /// </summary>
        private void AddNumberOfRowsTosettingListView(int numberOfRows)
        {
            var gvSettings = this.optionPropertiesTabPage.dgvSetting;
            for (int i = 1; i <= numberOfRows; i++)
            {
                int rowCount = gvSettings.RowCount / 16;
                this.optionPropertiesTabPage.dgvSetting.Rows.Add();
                int totalRowCount = this.optionPropertiesTabPage.dgvSetting.RowCount;
                gvSettings.Rows[gvSettings.RowCount - 1].Cells["colMessgNo"].Value = (rowCount + 1).ToString() + "-" + (totalRowCount - 1 - rowCount * 16).ToString();
            }
            this.optionPropertiesTabPage.dgvSetting.Enabled = true;
        }

        /// <summary>
        /// Removes the last row on each recursive call until NoOfRowsRequired rows remain.
        /// </summary>
        private void RemoveNoOfRowsFromSettingGridView(int NoOfRowsRequired)
        {
            var gvSettings = this.optionPropertiesTabPage.dgvSetting;
            int crtRow = gvSettings.RowCount;

            if (crtRow > NoOfRowsRequired)
            {
                this.optionPropertiesTabPage.dgvSetting.Rows.RemoveAt(crtRow - 1);

                this.RemoveNoOfRowsFromSettingGridView(NoOfRowsRequired);
            }
        }

        /// <summary>
        /// Shows the inline editor for the double-clicked cell, then selects that row again.
        /// </summary>
        private void dgvSetting_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex > -1) && (e.RowIndex > -1))
                {
                    this.selectedRowOnDoubleClick = (Int16)e.RowIndex;
                    DataGridViewCell selectedCell = this.optionPropertiesTabPage.dgvSetting.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.OnGridDoubleClick(this.optionPropertiesTabPage.dgvSetting, e.ColumnIndex, e.RowIndex);
                    this.optionPropertiesTabPage.dgvSetting.Rows[this.selectedRowOnDoubleClick].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Nothing can be edited while the reference screen is not used. The screen number column
        /// shows the number editor and marks that column as chosen; the title column shows the
        /// title editor.
        /// </summary>
        private void OnGridDoubleClick(DataGridView dgvSettings, int ColumnIndex, int RowIndex)
        {
            if (this.alarmListDisplayCDC_LocalCopy.RefScreenType != eRefScreenType.VOID)
            {
                string columnName = dgvSettings.Columns[ColumnIndex].Name;
                switch (columnName)
                {
                    case "colScreenNo":
                        this.SetScreenTextToCell(dgvSettings, RowIndex, ColumnIndex);
                        isScreenNoColumnSelected = true;
                        break;

                    case "colTitle":
                        this.SetTitleTextToCell(dgvSettings, RowIndex, ColumnIndex);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Lays the number editor over the cell. The cell rectangle is relative to the grid, so the
        /// grid's location is added to place the editor on the page. IME is off because entry is
        /// numeric.
        /// </summary>
        private void SetScreenTextToCell(DataGridView dgvSettings, Int32 rowIndex, Int32 colIndex)
        {
            // move the control to currently selected text box
            DevComponents.Editors.IntegerInput input = this.optionPropertiesTabPage.numBlockNum;

            int selectedRow = this.optionPropertiesTabPage.dgvSetting.SelectedCells[0].RowIndex;

            // add control to panel
            this.optionPropertiesTabPage.Controls.Add(input);

            // set control location to text box
            input.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;

            // update the location with current panel location
            input.Location = new Point(input.Location.X + dgvSettings.Location.X, input.Location.Y + dgvSettings.Location.Y);

            // set size to text box
            input.Size = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;

            // disable ime
            input.ImeMode = System.Windows.Forms.ImeMode.Disable;

            // make text visible
            input.Visible = true;
            if (dgvSettings.Rows[rowIndex].Cells["colScreenNo"].Value != null)
                input.Text = dgvSettings.Rows[rowIndex].Cells["colScreenNo"].Value.ToString();

            // move to top
            input.BringToFront();

            // focus it to receive key press
            input.Focus();
        }

        /// <summary>
        /// The title editor appears only when the selected row has a screen number. Its values come
        /// from the selected row, while its position comes from rowIndex.
        /// </summary>
        private void SetTitleTextToCell(DataGridView dgvSettings, Int32 rowIndex, Int32 colIndex)
        {
            int selectedRow = 0;
            selectedRow = this.optionPropertiesTabPage.dgvSetting.SelectedCells[0].RowIndex;
            if (dgvSettings.Rows[selectedRow].Cells["colScreenNo"].Value != null && dgvSettings.Rows[selectedRow].Cells["colScreenNo"].Value.ToString() != string.Empty)
            {
                var input = this.optionPropertiesTabPage.txtTitle;

                // add control to panel
                this.optionPropertiesTabPage.Controls.Add(input);

                // set control location to text box
                input.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;

                // update the location with current panel location
                input.Location = new Point(input.Location.X + dgvSettings.Location.X, input.Location.Y + dgvSettings.Location.Y);

                // set size to text box
                input.Size = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;

                // make text visible
                input.Visible = true;
                if (dgvSettings.Rows[selectedRow].Cells["colTitle"].Value != null)
                    input.Text = dgvSettings.Rows[selectedRow].Cells["colTitle"].Value.ToString();

                // move to top
                input.BringToFront();

                // focus it to receive key press
                input.Focus();
            }
        }

        /// <summary>
        /// A non-empty title is written to the selected row and the box is emptied; an empty box
        /// leaves the title unchanged. The editor is then hidden and focus returns to the grid.
        /// </summary>
        private void txtTitle_LostFocus(object sender, EventArgs e)
        {
            try
            {
                var input = this.optionPropertiesTabPage.txtTitle;
                if (!string.IsNullOrEmpty(this.optionPropertiesTabPage.txtTitle.Text))
                {
                    int selectedRow = this.optionPropertiesTabPage.dgvSetting.SelectedCells[0].RowIndex;
                    this.optionPropertiesTabPage.dgvSetting.Rows[selectedRow].Cells["colTitle"].Value = this.optionPropertiesTabPage.txtTitle.Text;
                    input.Text = string.Empty;
                }

                this.HideControl(input);
                this.optionPropertiesTabPage.dgvSetting.Focus();
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        private int GetTabIndexofScreen(string screenTitle)
        {
            int tabIndex = -1;
            for (int i = 0; i < WNVScreenEntityManager.Default.MainForm.wnvBar.Items.Count; i++)
            {
                string title = WNVScreenEntityManager.Default.MainForm.wnvBar.Items[i].Text.ToString();
                title = title.Replace(" ", "");
                if (string.Compare(screenTitle, title) == 0)
                {
                    tabIndex = i;
                    break;
                }
            }
            return tabIndex;
        }

        /// <summary>
        /// Hide the control if is visaslbe.
        /// </summary>
        /// <param name="input">control to hide.</param>
        private void HideControl(DevComponents.Editors.IntegerInput input)
        {
            if (input.Focused || input.Visible)
            {
                input.Visible = false;
                input.SendToBack();
            }
        }

        private void HideControl(TextBox input)
        {
            if (input.Focused || input.Visible)
            {
                input.Visible = false;
                input.SendToBack();
            }
        }


        /// <summary>
        /// Commits the number editor. A value of 0 clears the row's screen number and title; a
        /// positive number goes to CheckTheScreenId. The editor text is cleared afterwards.
        /// </summary>
        private void numBlockNum_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.optionPropertiesTabPage.numBlockNum.Value >= 0)
                {
                    int rowIndex = this.optionPropertiesTabPage.dgvSetting.SelectedCells[0].RowIndex;
                    this.HideControl(this.optionPropertiesTabPage.numBlockNum);
                    this.HideControl(this.optionPropertiesTabPage.txtTitle);
                    Int32 CurrentTextEnteredInTextBox = this.optionPropertiesTabPage.numBlockNum.Value;
                    if (this.optionPropertiesTabPage.numBlockNum.Value == 0)
                    {
                        rowIndex = this.optionPropertiesTabPage.dgvSetting.SelectedCells[0].RowIndex;
                        this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colScreenNo"].Value = null;
                        this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colTitle"].Value = null;
                    }
                    else
                    {
                        CheckTheScreenId(GetSelectedScreenType(), CurrentTextEnteredInTextBox);
                    }
                    this.optionPropertiesTabPage.numBlockNum.Text = null;
                    this.optionPropertiesTabPage.dgvSetting.Focus();
                }
            }
            catch (Exception ex)
            {
                // log error
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Scrolling hides both editors, because their position over the cell would no longer
        /// match.
        /// </summary>
        private void dgvSetting_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.HideControl(this.optionPropertiesTabPage.numBlockNum);
            this.HideControl((TextBox)this.optionPropertiesTabPage.txtTitle);
        }

        /// <summary>
        /// Writes an entered screen number into the grid. With the serial method, while the screen
        /// number column is chosen, rows from the selected one down get screenID, screenID + 1 and
        /// so on: entering 10 on row 5 gives rows 5, 6 and 7 the numbers 10, 11 and 12. A number
        /// with no screen of the chosen type asks to create one, and No or a failed creation stops
        /// there. The random method sets only the selected row.
        /// </summary>
        private void CheckTheScreenId(string selectedScreenType, int screenID)
        {
            int rowIndex = 0;
            rowIndex = this.optionPropertiesTabPage.dgvSetting.SelectedCells[0].RowIndex;
            String strScreenNewScreenTitle = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_OPATION_NEWSCREENCREATION_COLUMN_50");
            String strScreenNoDlgTitle = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLISTDISPLAY_PROPERTIES_DIALOG_TITLE_50");
            var screenList = WNVScreenEntityManager.Default;
            var screen = WNVManager.Default.ActiveScreen.GetComponent();
            if (screenID > 0)
            {
                if (alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethod == eSettingMethod.E_SERIAL_SETTING_METHOD)
                {
                    for (int rowindex = rowIndex; rowindex < this.optionPropertiesTabPage.dgvSetting.RowCount; rowindex++)
                    {

                        if (isScreenNoColumnSelected)
                        {
                            if (!IsScreenPresent(screenID, selectedScreenType))
                            {
                                if (DialogResult.Yes == MessageBox.Show(strScreenNewScreenTitle, strScreenNoDlgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                                {
                                    // When a screen is created, CreateNewScreen writes its number
                                    // and title into the row itself.
                                    if (!CreateNewScreen(screenID, rowindex))

                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    this.isScreenNoColumnSelected = false;
                                    return;
                                }
                            }
                            else
                            {
                                this.optionPropertiesTabPage.dgvSetting.Rows[rowindex].Cells["colScreenNo"].Value = screenID;
                                this.optionPropertiesTabPage.dgvSetting.Rows[rowindex].Cells["colTitle"].Value = GetScreenTitleByScreenNo(screenID, selectedScreenType);
                            }
                            screenID++;
                        }
                    }
                }
                else
                {
                    if (!IsScreenPresent(screenID, selectedScreenType))
                    {
                        if (DialogResult.Yes == MessageBox.Show(strScreenNewScreenTitle, strScreenNoDlgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                        {
                            if (CreateNewScreen(screenID, rowIndex))
                            {
                                this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colScreenNo"].Value = screenID;
                                this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colTitle"].Value = GetScreenTitleByScreenNo(screenID, GetSelectedScreenType());
                            }
                            else
                            {
                                this.isScreenNoColumnSelected = false;
                                return;
                            }
                        }
                        else
                        {
                            this.isScreenNoColumnSelected = false;
                            return;
                        }
                    }
                    else
                    {
                        this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colScreenNo"].Value = screenID;
                        this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colTitle"].Value = GetScreenTitleByScreenNo(screenID, GetSelectedScreenType());
                    }
                }
            }
        }

        /// <summary>
        /// Any reference type other than base, including not used, maps to the popup type string.
        /// These strings are compared with each screen's Type.
        /// </summary>
        private string GetSelectedScreenType()
        {
            string currentSelectedScreenType = "Base Screen";
            if (this.alarmListDisplayCDC_LocalCopy.RefScreenType != eRefScreenType.E_REF_BASESCREN)
            {
                currentSelectedScreenType = "Popup Screen";
            }
            return currentSelectedScreenType;
        }

        /// <summary>
        /// Creates a screen through properties on the screen entity manager: the requested number
        /// and the row's title are set, then CreateNewScreen is called. On success, the returned
        /// number and title, which may differ from the request, are copied into the row. The
        /// selection and the invoked flag are restored whether or not creation succeeded.
        /// </summary>
        private bool CreateNewScreen(int screenID, int index)
        {
            bool isCreated = true;
            this.currentSelectedEntity = (DrawComponent)WNVManager.Default.ActiveScreen.SelectedEntity;
            WNVScreenEntityManager.Default.IsInvokedScreenPropFromPropertyDlg = true;
            WNVScreenEntityManager.Default.ScreenNoSelectedFromPropDlg = screenID;
            if (this.optionPropertiesTabPage.dgvSetting.Rows[index].Cells["colTitle"].Value != null)
                WNVScreenEntityManager.Default.ScreenTitle = this.optionPropertiesTabPage.dgvSetting.Rows[index].Cells["colTitle"].Value.ToString();
            else
                WNVScreenEntityManager.Default.ScreenTitle = String.Empty;

            WNVScreenEntityManager.Default.CreateNewScreen(GetSelectedScreenType(), "", false);

            if (WNVScreenEntityManager.Default.OKScreenCreation)
            {
                this.optionPropertiesTabPage.dgvSetting.Rows[index].Cells["colScreenNo"].Value = WNVScreenEntityManager.Default.ScreenNoSelectedFromPropDlg;
                this.optionPropertiesTabPage.dgvSetting.Rows[index].Cells["colTitle"].Value = WNVScreenEntityManager.Default.ScreenTitle;
            }
            else
            {
                isCreated = false;
            }
            WNVManager.Default.ActiveScreen.SelectedEntity = this.currentSelectedEntity;
            WNVScreenEntityManager.Default.IsInvokedScreenPropFromPropertyDlg = false;
            return isCreated;
        }

        /// <summary>
        /// Returns the title of the first screen with that type and number, or an empty string when
        /// none matches.
        /// </summary>
        private string GetScreenTitleByScreenNo(long screenNo, string screenTYpe)
        {
            string screenTitle = string.Empty;
            foreach (IDrawScreen drawScreen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                var screen = drawScreen.GetComponent();
                if (screen != null && screen.Type == screenTYpe && screen.Number == screenNo)
                {
                    screenTitle = screen.Title;
                    break;
                }
            }
            return screenTitle;
        }

        /// <summary>
        /// Each screen in the list is cast to DrawScreen to read its type and number.
        /// </summary>
        private bool IsScreenPresent(int screenId, string SelectedScreenType)
        {
            bool isPresent = false;
            Int32 nScreenCount = WNVScreenEntityManager.Default.ScreenList.Count;
            for (int screenCounter = 0; screenCounter < nScreenCount; screenCounter++)
            {
                if ((((DrawScreen)WNVScreenEntityManager.Default.ScreenList[screenCounter]).GetComponent()).Type == SelectedScreenType && (((DrawScreen)WNVScreenEntityManager.Default.ScreenList[screenCounter]).GetComponent()).Number == screenId)
                {
                    isPresent = true;
                    break;
                }
            }
            return isPresent;
        }

        /// <summary>
        /// Stores coordinates as 0 unless the reference is a popup screen. It then rebuilds the
        /// screen settings with one entry per grid row: message number row + 1, screen number 0
        /// when the cell is empty, and the title text.
        /// </summary>
        private void SetOpationTabData()
        {
            if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.VOID || this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_BASESCREN)
            {
                this.alarmListDisplayCDC_LocalCopy.CordinateX = 0;
                this.alarmListDisplayCDC_LocalCopy.CordinateY = 0;
            }
            this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct = new List<AlarmListDisplayCDC.ScreenNOSettingMethod>();
            for (var rowIndex = 0; rowIndex < this.optionPropertiesTabPage.dgvSetting.RowCount; rowIndex++)
            {
                String title = String.Empty;
                UInt32 screenNo = 0;
                if (this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colScreenNo"].Value != null)
                    screenNo = Convert.ToUInt32(this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colScreenNo"].Value);

                if (this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colTitle"].Value != null)
                    title = this.optionPropertiesTabPage.dgvSetting.Rows[rowIndex].Cells["colTitle"].Value.ToString();

                this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct.Add(new AlarmListDisplayCDC.ScreenNOSettingMethod((UInt32)(rowIndex + 1), screenNo, title));
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the numBlockNum control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numBlockNum_TextChanged(object sender, System.EventArgs e)
        {
            // Clears text that does not match this pattern: an optional leading question mark, an
            // optional sign, digits and commas, and at most two decimals. It then resets the
            // maximum from the reference type.
            try
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(this.optionPropertiesTabPage.numBlockNum.Text,
                 "^\\??[+-]?[\\d,]*\\.?\\d{0,2}$"))
                {
                    this.optionPropertiesTabPage.numBlockNum.Text = "";
                }
                if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_BASESCREN)
                {
                    this.optionPropertiesTabPage.numBlockNum.MaxValue = 3000;
                }
                else if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_POPUPSCREEN)
                {
                    this.optionPropertiesTabPage.numBlockNum.MaxValue = 3015;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Drops every character that is neither a digit nor a control character, so only digits
        /// and editing keys such as backspace get through.
        /// </summary>
        private void numBlockNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = !(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar));
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// For base or popup reference screens, writes each stored title to the existing screen
        /// with that number and type; numbers with no screen are skipped.
        /// </summary>
        private void RefreshScreenNames()
        {
            if (this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_POPUPSCREEN || this.alarmListDisplayCDC_LocalCopy.RefScreenType == eRefScreenType.E_REF_BASESCREN)
            {
                String strScreenTitle;
                int currentScreenNo;
                foreach (AlarmListDisplayCDC.ScreenNOSettingMethod screenNoSetting in this.alarmListDisplayCDC_LocalCopy.ScreenNoSettingMethodInfoStruct)
                {
                    strScreenTitle = screenNoSetting.title;
                    currentScreenNo = Convert.ToInt32(screenNoSetting.screenNo);
                    DrawScreen currentScreen = WNVScreenEntityManager.Default.GetScreen(currentScreenNo, GetSelectedScreenType());
                    if (currentScreen != null)
                    {
                        WNVScreenEntityManager.Default.UpdateScreenTitle(currentScreen.GetComponent(), currentScreenNo, strScreenTitle, false);
                    }
                }
            }
        }

        /// <summary>
        /// Control visibility follows the rules shared by the alarm log and list displays.
        /// </summary>
        public override void ShowHideControls()
        {
            this.ShowHideControlForAlarmLogAndListDataLogDisplay();
        }

        protected override void SetProperRanges()
        {
            // call to set property range for complex component to avoid code duplication
            base.SetProperRangesForComplexRepresentation(this.selectedComponent);
        }

        /// <summary>
        /// Fills the View tab's line colour and the OFF, ON and plate colours and patterns from the
        /// working CDC. It also looks up the representation for the part's OFF image.
        /// </summary>
        private void SetViewTabInfo()
        {
            SetVisibilityOfLineColor();
            this.SetCheckedStatusofCheckboxControl(viewPropertiesTabPage.chkLineColor, alarmListDisplayCDC_LocalCopy.LineColor);
            viewPropertiesTabPage.sliderColor.SelectedColor = alarmListDisplayCDC_LocalCopy.ClrlineColor;

            viewPropertiesTabPage.foreColorOff.SelectedColor = alarmListDisplayCDC_LocalCopy.OffOrFlangeForeColor;
            viewPropertiesTabPage.backColorOff.SelectedColor = alarmListDisplayCDC_LocalCopy.OffOrFlangeBackColor;
            viewPropertiesTabPage.offPatternPicker.SelectedPattern = alarmListDisplayCDC_LocalCopy.OffOrFlangePattern;

            viewPropertiesTabPage.foreColorOn.SelectedColor = alarmListDisplayCDC_LocalCopy.OnOrSwitchForeColor;
            viewPropertiesTabPage.backColorOn.SelectedColor = alarmListDisplayCDC_LocalCopy.OnOrSwitchBackColor;
            viewPropertiesTabPage.OnPatternPicker.SelectedPattern = alarmListDisplayCDC_LocalCopy.OnOrSwitchPattern;
            viewPropertiesTabPage.plateColor.SelectedColor = alarmListDisplayCDC_LocalCopy.PlateColor;

            // see rect
            WindOINV3.RepManager.RepresentationManager.Default.SetPartCurrentName(this.newPartLabelCDC.EntityType);
            WindOINV3.RepManager.RepresentationClasses.Representation ObjRep = WindOINV3.RepManager.RepresentationManager.Default.RepPartsMap.GetParticularRepresentation
          (WindOINV3.RepManager.RepresentationManager.Default.GetPartCurrentName(), (Int32)this.newPartLabelCDC.OFFImageID);

            Int32 leftMargin = 0;
            Int32 topMargin = 0;
            Int32 width = 0;
            Int32 height = 0;

            ObjRep.GetBoundingRect(out leftMargin, out topMargin, out width, out height);
        }

        private void SetViewTabInfoOnOk()
        {
            this.alarmListDisplayCDC_LocalCopy.OffOrFlangeForeColor = (this.newPartLabelCDC as PartImageCDC).OffOrFlangeForeColor;
            this.alarmListDisplayCDC_LocalCopy.OffOrFlangePattern = (this.newPartLabelCDC as PartImageCDC).OffOrFlangePattern;

            this.alarmListDisplayCDC_LocalCopy.OffOrFlangeBackColor = (this.newPartLabelCDC as PartImageCDC).OffOrFlangeBackColor;

            this.alarmListDisplayCDC_LocalCopy.OnOrSwitchPattern = (this.newPartLabelCDC as PartImageCDC).OnOrSwitchPattern;

            this.alarmListDisplayCDC_LocalCopy.OnOrSwitchForeColor = (this.newPartLabelCDC as PartImageCDC).OnOrSwitchForeColor;
            this.alarmListDisplayCDC_LocalCopy.OnOrSwitchBackColor = (this.newPartLabelCDC as PartImageCDC).OnOrSwitchBackColor;
            this.alarmListDisplayCDC_LocalCopy.PlateColor = (this.newPartLabelCDC as PartImageCDC).PlateColor;

            this.alarmListDisplayCDC_LocalCopy.LineColor = (this.newPartLabelCDC as AlarmListDisplayCDC).LineColor;
            this.alarmListDisplayCDC_LocalCopy.ClrlineColor = (this.newPartLabelCDC as AlarmListDisplayCDC).ClrlineColor;
        }

        /// <summary>
        /// After a new image is chosen, a single part keeps the width and height shown before
        /// browsing, while a group keeps whatever size the update set.
        /// </summary>
        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            int wdth = viewPropertiesTabPage.ipSizeW.Value;
            int hght = viewPropertiesTabPage.ipSizeH.Value;
            this.UpdateImageForGroupComponent(sender, e, ref selectedComponent);
            ShowHideFlangeControlData();
            if (selectedComponent is AlarmListDisplayComponent)
            {
                viewPropertiesTabPage.ipSizeW.Value = wdth;
                viewPropertiesTabPage.ipSizeH.Value = hght;
            }
        }
    }
}
