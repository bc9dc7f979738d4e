/*
 * Builds and runs the modal properties dialog for an alarm log display part, or for a group that
 * holds one. The component constructor clones the part's AlarmLogDisplayCDC into a working copy
 * that the dialog edits, and keeps a reference to the original plus a second clone as a snapshot.
 * Init creates the general, log and view tabs, then the format and option tabs, wires events,
 * fills the controls from the working copy through SetDialogInfo and blocks in ShowDialog. The
 * remaining handlers keep keyboard navigation between the grid's text editor and the show-items
 * grid consistent, and set tooltips on its first four columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.Serialization;
using ResourceManagement = WindLDR.Globals.ResourceManagement;


namespace WindOINV3.DialogEventHandlers
{
    partial class AlramLogDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region Variable Declaration
        
        /// <summary>
        /// Tab page for the general settings; its controls are wired in SubscribeEvents and filled
        /// from the working copy in SetDialogInfo.
        /// </summary>
        private AlramLogDisplayGeneralTab alarmLogDisplaynPropertiesGeneralTabPage;       
        
        private bool firstTime = true;
        private bool flagIsDoubleClickCell = false;
        /// <summary>
        /// Cleared at the start of Init while the controls are built and filled, and set back to
        /// true just before ShowDialog.
        /// </summary>
        private bool isInitializedDialog = true;        
        private WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent selectedComponent;
        private bool inpLimitsSet = true;
        /// <summary>
        /// Working copy that the dialog edits; the constructor also stores it as newPartLabelCDC,
        /// so both fields name the same object.
        /// </summary>
        private AlarmLogDisplayCDC alramLogDisplayCDC_LocalCopy;
        /// <summary>
        /// Reference to the component's own CDC, kept apart from the working copy.
        /// </summary>
        private AlarmLogDisplayCDC alramLogDisplay_Original;
       
        /// <summary>
        /// Off-image ID read from the component's own CDC near the end of Init, before the dialog
        /// is shown.
        /// </summary>
        private ushort orginalOFFImageID;

        /// <summary>
        /// These display strings come from the resource manager when the handler is created, so
        /// they follow the UI language of that moment.
        /// </summary>
        protected string sortOldSet = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_SORT_OLD_SET_50");                    
        protected string sortNewSet = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_SORY_NEW_SET_50");        
        protected string sortNewLevelSet = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_GENERAL_SORY_NEW_LEVEL_50");        
        protected string sortdateYMD = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEYMD_NEW_SET_50");       
        protected string sortdateMDY = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEMDY_NEW_SET_50");
        protected string sortdateMD = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEMD_NEW_SET_50");
        protected string sortdateDMY = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEDMY_NEW_SET_50");       
        protected string sortdateDM = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATEDM_NEW_SET_50");
        protected string sortdateNone = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_SORTDATENONE_NEW_SET_50");
        protected string sortTimeHM = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_TIMEHM_NEW_SET_50");
        protected string sortTimeHMS = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_TIMEHMS_NEW_SET_50");
        protected string sorTimeNone = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARM_LOGDISPLAY_PROPERTIES_LOG_TIMENONE_NEW_SET_50");
        protected string logTabTitleString = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLOGDISPLAY_PROPERTIES_LOG_TITLE_50");
        public List<ItemData> lstSettinglistView = new List<ItemData>();
        private string stroccrrencetime = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_OCCURRENCETIMECOLUMNVALUE_SHOWITEMS_50");
        private string strMessage = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_MESSAGE_SHOWITEMS_50");
        private string strRecoveryTime = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_RECOVERCOLUMNVALUE_SHOWITEMS_50");
        private string strConfirmationtime = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_CONFIRMCOLUMNVALUE_SHOWITEMS_50");
        private string strTitle = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_COL_TITLE_50");
        private string strFigurUnit = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_AlarmlogDisplay_Figure_50");  
        protected string errMessageOperatetheAlarmOnListDirectly = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLOGDISPLAY_GENERAL_PROPERTIES_MESSAGE_OPERATETHEALARMONLISTDIRECTLY_DEFAULT_50");
        /// <summary>
        /// Grid column stored by the text editor's key handler; -1 means no column is stored.
        /// </summary>
        private int indexOfSelectedCell = -1;
        
        /// <summary>
        /// Line count for the display, starting at 1.
        /// </summary>
        private short nNoOfLines = 1;
        private bool firstTimeGotoFormat = true;

       
        string FlashY = XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_FLASH_YES_CELL_50");
        string FlashN = XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_FLASH_NO_CELL_50");

        // OPTION TAB RELATED VARIABLES
        private List<int> byBlockNosArray = new List<int>();
        /// <summary>
        /// Fixed limits for the option tab's block-number input: at most 20 characters and block
        /// numbers from 1 through 64.
        /// </summary>
        private int MAX_BLOCK_CHAR_LIMIT = 20;
        private int MIN_VALID_BLOCK_NO = 1;
        private int MAX_VALID_BLOCK_NO = 64;        
        private string blockRange = string.Empty;

        /// <summary>
        /// Panels and tab items filled by CreateTabPage through ref arguments in Init.
        /// </summary>
        private TabControlPanel generalTbCtrlPanel;
        private AlarmLogDisplayPropertiesLogTabPage alarmLogTabPage;
        protected TabItem LogTbItem;
        private TabControlPanel logTbCtrPanel;
        private short nHeight;
        private float fNoOfLines;
        private int numHightDotsValue = 17;
        private const int minHeightDots = 8;
        private const int minNoOfLines = 1;
        private const int minStartLineNo = 1;
        private AlarmLogDisplayFormatTabPage formatPropertiesTabPage;

        /// position and size of data grid
        private int topOfDg;
        /// <summary>
        /// Together with topOfDg, the left edge and size of the data grid.
        /// </summary>
        private int leftOfDg;
        private int heightOfDg;
        private int widthOfDg;
        private ulong m_i64BlockSettings;
        #endregion
        
        /// <summary>
        /// Runs the parameterless Init overload rather than the component one, so no CDC is cloned
        /// and the CDC fields stay unset.
        /// </summary>
        public AlramLogDisplayDlgHandler() : base()
        {
            Init();
        }

        /// <summary>
        /// Shows the dialog as part of construction: Init ends in ShowDialog, so this constructor
        /// returns only after the dialog closes.
        /// </summary>
        public AlramLogDisplayDlgHandler(WindOINV3.Common.IComponent component)
        {
            
            // Marks the working copy as a complex component when the selection is a group.
            bool isComplexComponent=false;

            // A group takes its layer order from GetLayerForGroup. Any other component must be an
            // AlarmLogDisplayComponent, or the cast in the else branch throws
            // InvalidCastException.
            if (component is GroupComponent)
            {
                selectedComponent = (WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)component;
                layerOrderFrontBack = GetLayerForGroup(component);
                isComplexComponent = true;
            }
            else
            {
                // Any other component takes the layer order stored on the component itself.
                selectedComponent = (WindOINV3.Data.DataObjects.ShapeComponents.AlarmLogDisplayComponent)component;
                layerOrderFrontBack = selectedComponent.LayerOrder;
                isComplexComponent = false;
            }
            // The entity ID is copied before cloning, so it names the component that is being
            // edited.
            this.entityID = selectedComponent.EntityID;
           
            // The component's partDataCDC must be an AlarmLogDisplayCDC. Otherwise the "as" cast
            // yields null and the Clone call throws.
            this.alramLogDisplayCDC_LocalCopy = (AlarmLogDisplayCDC)((selectedComponent.partDataCDC as AlarmLogDisplayCDC)).Clone();
            // The original is stored by reference and not cloned, so the edits made in the dialog
            // don't reach it through this field.
            this.alramLogDisplay_Original = selectedComponent.partDataCDC as AlarmLogDisplayCDC;
            // A separate clone taken before any change, kept as initialPartLabelCDC so the
            // starting values can be compared or restored.
            this.initialPartLabelCDC = (PartLabelCDC)this.alramLogDisplayCDC_LocalCopy.Clone();

            // From here on, writes to newPartLabelCDC change the working copy, because both fields
            // refer to the same object.
            this.newPartLabelCDC = this.alramLogDisplayCDC_LocalCopy;

            //set the complex component flag if the complex component.
            this.newPartLabelCDC.IsComplexComponent = isComplexComponent;

            //set the default inputsecurity for data object
            this.newPartLabelCDC.InputSecurity = 0;
            
            // The entity type is fixed to alarm log display, even for a group.
            this.newPartLabelCDC.EntityType = eEntityType.E_ALARMLOGDISPLAY;

            this.Init(component);
        }

        /// <summary>
        /// Builds the dialog in a fixed order: tabs first, then event wiring, then filling the
        /// controls, then ShowDialog. The event wiring needs formatPropertiesTabPage, so the format
        /// tab must exist before it. Because the events are wired before SetDialogInfo, their
        /// handlers can fire while the values are filled.
        /// </summary>
        private void Init(WindOINV3.Common.IComponent component)
        {
            // Clears the OK flag on the component's own CDC and not on the working copy, so a
            // dialog closed any other way leaves it false.
            this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            this.isInitializedDialog = false;

            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_GENERAL_PROPERTIES_DIALOG_TITLE_50");

            // CreateDialog is called right after DialogType is set, and its result is cast to
            // PartObjectPropertiesDialog; any other dialog type would throw here.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            
            partObjectPropertiesDialog.Text = dialogTitleString;

            //step1:Create General Page
            alarmLogDisplaynPropertiesGeneralTabPage = new AlramLogDisplayGeneralTab();
            // CreateTabPage fills the tab item and its panel through the ref arguments, so
            // generalTbItem can be used only after this call.
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, alarmLogDisplaynPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            //step1:Create Log Page
            alarmLogTabPage = new AlarmLogDisplayPropertiesLogTabPage();
            CreateTabPage(ref LogTbItem, ref logTbCtrPanel, alarmLogTabPage);
            LogTbItem.Text = logTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(LogTbItem);

            
            //step2:Create view page
            //view page and create tab page are come from abstract
            viewPropertiesTabPage = new CommonViewPropertiesTabPage();
            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);

            //Initialization of view page available from other host
            InitViewTab();


            //set proper sizes to control on dialog
            SetProperRanges();
            //set the information on UI from IComponent
            SetViewPageInformation();

            #region For View TabPage
            // Places and names the view-tab controls shared with the alarm list before the preview
            // box is resized below.
            SetControlNameAndLocationForAlarmLogAndAlarList();
            //Set visibility for some controls used by both Alarm List and DataDispaly  
            ViewTabSubEventForAlarmAndDataDisplay();
            #endregion;


            //overridden for Alramlogdisplay: Change preview size of alramlogdisplay
            viewPropertiesTabPage.pBoxIcon.Size = new System.Drawing.Size(301,141);
            viewPropertiesTabPage.pBoxIcon.Location = new System.Drawing.Point(15, 70);

            // For a group, the size inputs show the group's width and height plus one, taken from
            // the working copy.
            if (component is GroupComponent)
            {
                viewPropertiesTabPage.ipSizeW.Value = ((PartDataCDC)newPartLabelCDC).GroupWidth + 1;
                viewPropertiesTabPage.ipSizeH.Value = ((PartDataCDC)newPartLabelCDC).GroupHeight + 1;
                // The ranges are reloaded from the ini settings only when IsUserChanged reports a
                // change for this component and working copy.
                if (IsUserChanged(component, this.alramLogDisplayCDC_LocalCopy))
                {
                    SetRangesForComplexComponentFromIni();
                }
            }
            // The off pattern picker follows the component's type, while the on picker is always
            // set to KEYBUTTON.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = this.selectedComponent.ComponentType;
            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = "KEYBUTTON";
            ShowHideFlangeControlData();

            //For format tab
            AddFormatTabToAlarmLog(3);
            // Runs after AddFormatTabToAlarmLog, which has to supply formatPropertiesTabPage,
            // because InitFormatTab uses its controls.
            InitFormatTab();
            AddOptionTab();
            // Moves the block-number group up 9 pixels. The front-layer control is then placed
            // from the group's new position, so these two lines must stay in this order.
            optionPropertiesTabPage.grpDisplayBlockNo.Location = new System.Drawing.Point(optionPropertiesTabPage.grpDisplayBlockNo.Location.X, optionPropertiesTabPage.grpDisplayBlockNo.Location.Y - 9);            

            // Places the front layer 6 pixels below the bottom of the moved group. For example, a
            // group moved to Y 91 with height 50 puts it at Y 147.
            optionPropertiesTabPage.frontLayer.Location = new System.Drawing.Point(optionPropertiesTabPage.frontLayer.Location.X, optionPropertiesTabPage.grpDisplayBlockNo.Location.Y + optionPropertiesTabPage.grpDisplayBlockNo.Size.Height + 6);
            partObjectPropertiesDialog.tabControl1.Refresh();
            // Runs once per dialog; running it again would attach every handler a second time.
            SubscribeEvents();
            PopulateSortCmbBx();
            //	VT222-E BIT_DISPLAY_PROPERTIES GENERAL_PAGE_CMB_BX_FOCUS_ON_LIST	
            PopulateFocusCombox();
            // Fills the column names of the data set before the grid colours and title colour are
            // applied.
            this.FillDataSetColumnName();
            SetItemDataGridColor();

            SetTitleColor();

            // Fills every tab from the working copy; the combo boxes must already be populated, so
            // that sortCmbBx.SelectedValue can match an item.
            this.SetDialogInfo();

            SetStartLineValue();
            setFontTitleVisibility();
          
            InitTimeTypeCombo();

            // Chooses the tab that opens first, based on the component.
            SetSelectedTab(component);

            // Widens the dialog to 970 pixels after all tabs are built.
            partObjectPropertiesDialog.Width = 970;

            // The component's CDC must also be a PartImageCDC, or this cast throws.
            orginalOFFImageID = ((WindOINV3.CDC.PartImageCDC)this.selectedComponent.partDataCDC).OFFImageID;

           
            // Set only after every control is filled, just before the dialog opens.
            this.isInitializedDialog = true;
            // Blocks until the user closes the dialog; the OK and Cancel handlers wired in
            // SubscribeEvents run during this call.
            this.partObjectPropertiesDialog.ShowDialog();

        }
        #region Subscribe Events
        /// <summary>
        /// Attaches the handlers once, to the general-tab, log-tab, dialog and format-tab controls.
        /// Several controls share a handler: the four Text ID buttons use btnTextID_Click, and the
        /// editor controls send their value changes to OnInpipWord_ValueChanged.
        /// </summary>
        private void SubscribeEvents()
        {
            #region General tab event binding

            partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(BtnOk_Click);
            partObjectPropertiesDialog.btnCancel.Click += new System.EventHandler(BtnCancel_Click);

            partObjectPropertiesDialog.btnAdvancedBasic.Click += new System.EventHandler(BtnAdvancedBasic_Click);
            partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(TabControl1_SelectedTabChanged);
            alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.ValueChanged += new System.EventHandler(startLineIntegerInput_ValueChanged);
            //	VT222-D GENERAL_PAGE_SORT_CMB_BX_SELECTED_INDEX_CHANGE	
            alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.SelectedIndexChanged += new System.EventHandler(sortCmbBx_SelectedIndexChanged);
            //	VT222-E BIT_DISPLAY_PROPERTIES GENERAL_PAGE_CMB_BX_FOCUS_ON_LIST	
            alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFocusOnList.CheckedChanged += new System.EventHandler(chkDisplayFocusOnList_CheckedChanged);

            //Log setting click event
            alarmLogDisplaynPropertiesGeneralTabPage.btnLogSetting.Click += new System.EventHandler(btnLogSetting_Click);

            //	VT222-E ALARM_LIST_PROPERTIES GENERAL_PAGE_ALARM_RECOVERY	
            alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayRefrencesScreen.CheckedChanged += new System.EventHandler(chkDisplayRefrencesScreen_CheckedChanged);
            //	VT222-E ALARM_LIST_PROPERTIES GENERAL_PAGE_NOT_RECOVER	
            alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredConfirmedAlram.CheckedChanged += new System.EventHandler(chkNotRecoveredConfirmedAlram_CheckedChanged);
            //	VT222-G ALARM_LIST_PROPERTIES GENERAL_PAGE_NOT_RECOVER_NOT_CONFIRM	
            alarmLogDisplaynPropertiesGeneralTabPage.chkNotRecoveredUnconfirmedAlram.CheckedChanged += new System.EventHandler(chkNotRecoveredUnconfirmedAlram_CheckedChanged);
            //	VT222-i ALARM_LIST_PROPERTIES GENERAL_PAGE_RECOVERED	
            alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredConfirmedAlram.CheckedChanged += new System.EventHandler(chkRecoveredConfirmedAlram_CheckedChanged);
            //	VT222-E ALARM_LIST_PROPERTIES GENERAL_PAGE_RECOVER_NOT_CONFIRM	
            alarmLogDisplaynPropertiesGeneralTabPage.chkRecoveredUnconfirmedAlram.CheckedChanged += new System.EventHandler(chkRecoveredUnconfirmedAlram_CheckedChanged);
            //	VT222-E ALARM_LIST_PROPERTIES GENERAL_PAGE_NOT_RECOVER	
            alarmLogDisplaynPropertiesGeneralTabPage.chkDisplayFirstAlramtoFristList.CheckedChanged += new System.EventHandler(chkDisplayFirstAlramtoFristList_CheckedChanged);
            //	VT222-P ALARM_LIST_PROPERTIES FORMAT_PAGE_CHANGE_COLOR_OFF_FIRST_ALARM	
            formatPropertiesTabPage.chkChangeColorOffFirstAlarm.CheckedChanged += new System.EventHandler(this.chkChangeColorOffFirstAlarm_CheckedChanged);
            //	VT222-E ALARM_LIST_PROPERTIES GENERAL_PAGE_DISPLAY_OPERATED_ALARM	
            alarmLogDisplaynPropertiesGeneralTabPage.chkOparateFirstAlram.CheckedChanged += new System.EventHandler(chkOparateFirstAlram_CheckedChanged);

            // The start-line input also handles Leave, so that an empty box is reset when focus
            // moves away.
            alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.Leave += new EventHandler(startLineIntegerInput_Leave);
            #endregion
            #region Log Binding

            alarmLogTabPage.chkConfirmationTime.CheckedChanged += new System.EventHandler(chkConfirmationTime_CheckedChanged);
            alarmLogTabPage.chkTitle.CheckedChanged += new System.EventHandler(chkTitle_CheckedChanged);
            alarmLogTabPage.chkOccurrenceTime.CheckedChanged += new System.EventHandler(chkOccurrenceTime_CheckedChanged);
            alarmLogTabPage.chkRecoveryTime.CheckedChanged += new System.EventHandler(chkRecoveryTime_CheckedChanged);
            alarmLogTabPage.chkUseTextManeger.CheckedChanged += new System.EventHandler(chkUseTextManeger_CheckedChanged);
          
            //Text ID controlls Events
            alarmLogTabPage.btnTextId1.Click += new System.EventHandler(btnTextID_Click);
            // All four Text ID buttons go to the same handler, which has to tell them apart by
            // sender.
            alarmLogTabPage.btnTextId2.Click += new System.EventHandler(btnTextID_Click);
            alarmLogTabPage.btnTextId3.Click += new System.EventHandler(btnTextID_Click);
            alarmLogTabPage.btnTextId4.Click += new System.EventHandler(btnTextID_Click);
            alarmLogTabPage.dgvShowItemsDetails.Scroll += new System.Windows.Forms.ScrollEventHandler(dgvShowItemsDetails_Scroll);
            alarmLogTabPage.dgvShowItemsDetails.CellDoubleClick += new DataGridViewCellEventHandler(dgvShowItemsDetails_CellDoubleClick);

            // Leave and LostFocus of intgrid both go to the same handler, and the text editor's
            // Leave does too.
            alarmLogTabPage.intgrid.Leave += new System.EventHandler(OnInpipWord_LostFocus);
            alarmLogTabPage.intgrid.LostFocus += new System.EventHandler(OnInpipWord_LostFocus);
            alarmLogTabPage.txtgrid.Leave += new System.EventHandler(OnInpipWord_LostFocus);
            // The time combo and the general combo share one Leave handler.
            alarmLogTabPage.cmbgrid.Leave += new EventHandler(combTime_Leave);
            alarmLogTabPage.combTime.Leave += new EventHandler(combTime_Leave);

            // The integer, combo, time and text editors all report changes through one handler.
            alarmLogTabPage.intgrid.ValueChanged += new System.EventHandler(OnInpipWord_ValueChanged);
            alarmLogTabPage.cmbgrid.SelectedIndexChanged += new System.EventHandler(OnInpipWord_ValueChanged);
            alarmLogTabPage.combTime.SelectedIndexChanged += new System.EventHandler(OnInpipWord_ValueChanged);
            alarmLogTabPage.txtgrid.TextChanged += new EventHandler(OnInpipWord_ValueChanged);
            // The four column integer inputs share one value-changed handler.
            alarmLogTabPage.intOccurence.ValueChanged += new System.EventHandler(integerText_ValueChanged);
            alarmLogTabPage.intMessage.ValueChanged += new System.EventHandler(integerText_ValueChanged);
            alarmLogTabPage.intRecoveryTime.ValueChanged += new System.EventHandler(integerText_ValueChanged);
            alarmLogTabPage.intConfirmation.ValueChanged += new System.EventHandler(integerText_ValueChanged);

            // Tooltips are set as cells are formatted, so each redraw of the grid sets them again.
            alarmLogTabPage.dgvShowItemsDetails.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvShowItemsDetails_CellFormatting);
            alarmLogTabPage.dgvShowItemsDetails.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgvShowItemsDetails_CellEnter);
            // PreviewKeyDown handles arrow keys and Enter in the text editor before the control
            // itself acts on them.
            alarmLogTabPage.txtgrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtGrid_PreviewKeyDown);
            #endregion;
        }
        #endregion;

        #region Event Handler

        /// <summary>
        /// An empty start-line box is set back to 1 when it loses focus, so the value is never left
        /// blank.
        /// </summary>
        private void startLineIntegerInput_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.Text))
            {
                alarmLogDisplaynPropertiesGeneralTabPage.startLineIntegerInput.Value = 1;
            }
        }


        /// <summary>
        /// Moves the caret by one character within the grid's text editor, and records the current
        /// grid column the first time it does so. At the edge of the text with no selection, or on
        /// Enter, Up or Down, it hands focus back to the grid. If the grid has lost its selection,
        /// it first reselects the recorded column in row 0.
        /// </summary>
        private void txtGrid_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // With a selection, the caret first goes to the end of the selection and then back one
            // place. For example, in "abcd" with start 1 and length 2, the caret goes to 3 and
            // then to 2.
            if (e.KeyData == System.Windows.Forms.Keys.Left && alarmLogTabPage.txtgrid.SelectionStart > 0)
            {
                if (alarmLogTabPage.txtgrid.SelectionLength > 0)
                {
                    alarmLogTabPage.txtgrid.Select(alarmLogTabPage.txtgrid.SelectionStart + alarmLogTabPage.txtgrid.SelectionLength, 0);
                }
                alarmLogTabPage.txtgrid.SelectionStart--;
                // Only the first column is recorded; later keystrokes keep it until the selection
                // is restored.
                if (indexOfSelectedCell == -1)
                {
                    indexOfSelectedCell = alarmLogTabPage.dgvShowItemsDetails.CurrentCell.ColumnIndex;
                }
            }
            else if ((e.KeyData == System.Windows.Forms.Keys.Left) && (alarmLogTabPage.txtgrid.SelectionStart == 0) && (alarmLogTabPage.txtgrid.SelectionLength > 0))
            {
                alarmLogTabPage.txtgrid.Select(alarmLogTabPage.txtgrid.SelectionStart + alarmLogTabPage.txtgrid.SelectionLength, 0);
                alarmLogTabPage.txtgrid.SelectionStart--;
                if (indexOfSelectedCell == -1)
                {
                    indexOfSelectedCell = alarmLogTabPage.dgvShowItemsDetails.CurrentCell.ColumnIndex;
                }
            }
            else if (e.KeyData == System.Windows.Forms.Keys.Right && alarmLogTabPage.txtgrid.SelectionStart < alarmLogTabPage.txtgrid.TextLength)
            {
                if (alarmLogTabPage.txtgrid.SelectionLength > 0)
                {
                    alarmLogTabPage.txtgrid.Select(alarmLogTabPage.txtgrid.SelectionStart + alarmLogTabPage.txtgrid.SelectionLength, 0);
                }
                alarmLogTabPage.txtgrid.SelectionStart++;
                if (indexOfSelectedCell == -1)
                {
                    indexOfSelectedCell = alarmLogTabPage.dgvShowItemsDetails.CurrentCell.ColumnIndex;
                }
            }
            else if ((e.KeyData == System.Windows.Forms.Keys.Right) && (alarmLogTabPage.txtgrid.SelectionStart == alarmLogTabPage.txtgrid.TextLength) && (alarmLogTabPage.txtgrid.SelectionLength > 0))
            {
                alarmLogTabPage.txtgrid.Select(alarmLogTabPage.txtgrid.SelectionStart + alarmLogTabPage.txtgrid.SelectionLength, 0);
                alarmLogTabPage.txtgrid.SelectionStart++;
                if (indexOfSelectedCell == -1)
                {
                    indexOfSelectedCell = alarmLogTabPage.dgvShowItemsDetails.CurrentCell.ColumnIndex;
                }
            }
            else if (e.KeyData == System.Windows.Forms.Keys.Return || ((e.KeyData == System.Windows.Forms.Keys.Right) && (alarmLogTabPage.txtgrid.SelectionStart == alarmLogTabPage.txtgrid.TextLength) && (alarmLogTabPage.txtgrid.SelectionLength == 0) || (e.KeyData == System.Windows.Forms.Keys.Left) && (alarmLogTabPage.txtgrid.SelectionStart == 0) && (alarmLogTabPage.txtgrid.SelectionLength == 0) || (e.KeyData == System.Windows.Forms.Keys.Up) || (e.KeyData == System.Windows.Forms.Keys.Down)))
            {
                // If the grid has lost its selection and a column has been stored, the stored
                // column of row 0 is reselected and the stored index is reset to -1.
                if (alarmLogTabPage.dgvShowItemsDetails.SelectedCells.Count == 0 && indexOfSelectedCell != -1)
                {
                    // Always reselects in row 0, so the grid needs at least one row and the stored
                    // column must still exist.
                    alarmLogTabPage.dgvShowItemsDetails.Rows[0].Cells[indexOfSelectedCell].Selected = true;
                    indexOfSelectedCell = -1;
                }
                alarmLogTabPage.dgvShowItemsDetails.Focus();
            }
        }

        private void dgvShowItemsDetails_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Compares against the indexes of columns 0 to 3, which matches any cell in the first
            // four columns; the grid must have at least four columns, or Columns[3] throws.
            if (e.ColumnIndex == alarmLogTabPage.dgvShowItemsDetails.Columns[0].Index || e.ColumnIndex == alarmLogTabPage.dgvShowItemsDetails.Columns[1].Index || e.ColumnIndex == alarmLogTabPage.dgvShowItemsDetails.Columns[2].Index || e.ColumnIndex == alarmLogTabPage.dgvShowItemsDetails.Columns[3].Index)
            {
                DataGridViewCell cell = alarmLogTabPage.dgvShowItemsDetails.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The tooltip text is read from the resource manager on each formatting call.
                string toltipMessage = ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ALARMLOGDISPLAY_LOG_PROPERTIES_TOOLTIO_MESSAGE_50");
                cell.ToolTipText = toltipMessage;
            }
        }


        /// <summary>
        /// When the text editor has focus, entering a cell clears the grid's selection; the key
        /// handler above restores it later. Otherwise focus moves to the grid.
        /// </summary>
        private void dgvShowItemsDetails_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (alarmLogTabPage.txtgrid.Focused)
            {   
                    alarmLogTabPage.dgvShowItemsDetails.ClearSelection();
            }
            else
            {  
                alarmLogTabPage.dgvShowItemsDetails.Focus();
            }
        }
        #endregion;

       
        #region override methods
        /// <summary>
        /// UpdateStrings runs first, so that localised texts are set before the labels and values
        /// below override them. The mode is normalised before SetCurrentModeOnUI, and the tab
        /// setters run after that.
        /// </summary>
        private void SetDialogInfo()
        {
            ResourceManagement.MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);

            // The magnification label reads as an outline size when outline fonts are enabled.
            if (isOutlineFontEnabled)
            {
                this.formatPropertiesTabPage.lblMagnifiH.Text = formatTabOutlineSizeString;
            }
            else
            {
                this.formatPropertiesTabPage.lblMagnifiH.Text = formatTabMagnificationString;
            }

            this.alarmLogDisplaynPropertiesGeneralTabPage.partNameTxtBx.Text = this.alramLogDisplayCDC_LocalCopy.PartName;
            // SelectedValue matches only when the combo already holds the sort items.
            this.alarmLogDisplaynPropertiesGeneralTabPage.sortCmbBx.SelectedValue = this.alramLogDisplayCDC_LocalCopy.SortType;

            // A mode other than advanced (a new part takes PartDataCDC.Mode) is turned into basic
            // in the working copy before the UI is filled, so saving keeps basic.
            if (this.alramLogDisplayCDC_LocalCopy.CurrentMode != eCurrentMode.E_ADVANCED_MODE)
            {
                this.alramLogDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }

            // Shows the mode after it has been normalised above.
            SetCurrentModeOnUI();

            SetLogDilogInfoOnLoad();
            SetGernalTabInfo();
            SetViewTabInfo();
            SetFormatTabData();
            SetOpationTabData();
            VisibleTitelBoxControl();
            SetSortTypeCmbBx();
            SetCommentTabData();
        }

        public override void InitFormatTab()
        {
            // The text editor's encoding comes from the font combo's selected index, so the font
            // combo must be loaded first; Encoding.GetEncoding throws for a name it doesn't know.
            this.LoadFontCmbBx(ref formatPropertiesTabPage.FontCmbBx);
            alarmLogTabPage.txtgrid.TextEncoding = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(formatPropertiesTabPage.FontCmbBx.SelectedIndex));

            this.LoadStyleCmbBx(ref formatPropertiesTabPage.StyleCmdEx);
            this.LoadMagnificationCmbBoxes(ref formatPropertiesTabPage.magnificationWcmbBx, ref formatPropertiesTabPage.magnificationHcmbBx);
            // Whether outline fonts are enabled is taken from the current OI type.
            ShowHideMagnificationStyleSize(CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled());

            SetLineSpacingValuesVisibility();
            InitLevelList();

            // Events are attached after the combo boxes are loaded.
            this.FormatTabpage_SubscribeEvents();
            ChangeLocationOfControlsOnDialog();
        }

        /// <summary>
        /// Sets the option tab from the layer order fixed in the constructor and from the
        /// component's display and input security.
        /// </summary>
        public override void InitOptionTab()
        {
            SetAlarmLogDisplayOptionTabVisibility();
            SubscribeEventOfOptionTab();
            SetFrontLayerForOptionTab(layerOrderFrontBack);
            SetDisplayAndInputSecurity(selectedComponent, this.newPartLabelCDC);
        }
        #endregion;
    }
}
