/*
 * Runs the properties dialog of a message-switching display part, so the user can edit its trigger
 * device, switching method, per-state messages and colours, and the shared format, view and mode
 * tabs. The constructor clones the part's data object into a local copy, keeps a reference to the
 * original, and calls Init, which builds the tabs, loads them from the copy, wires the events and
 * then blocks in a modal ShowDialog. The message grid is mirrored by messageSettingsList, which is
 * padded to 1000 entries. Each cell edit, reset or row move is applied to both the grid and the
 * list at the same index. On OK, the checks run in order through the inherited m_ValidateChild
 * flag, and only when all pass are the grid rows written into the copy's messagelist and the copy
 * set as the component's partDataCDC. Cancel only closes the dialog, so the original object stays
 * on the component.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.CDC;
using WindOINV3.Global;
using WindOINV3.Common.CDC.DataDisplayCDC;
using System.Text;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.DotNetBar;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers
{
    internal class MessageSwitchingDisplayPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
	  #region Private Fields

        /// <summary>
        /// General tab page: holds the part name, the trigger device text box with its browse
        /// button, and the bit / value / text ID radio buttons that pick the switching method.
        /// </summary>
        private MessageSwitchingPropertiesGeneralTabPage MessageSwitchingDisplayPropertiesgeneraltabpage;
        /// <summary>
        /// Message tab page: holds the settings grid, the overlay text box and colour picker used
        /// to edit its cells, the Remove / Up / Down buttons and the text manager checkbox.
        /// </summary>
        private MessageSwitchingMessagePropertiesTabPage MessageSwitchingDisplayPropertiesmessagetabpage;
        /// <summary>
        /// Passed by ref to both CreateTabPage calls in Init, so the general and the message tab
        /// each receive a panel through the same field.
        /// </summary>
        private TabControlPanel generalTbCtrlPanel;
        /// <summary>
        /// Column name constants. They are the Name of each grid column set in
        /// CreateSettingsGridview, and the case labels in UpdateValueToMessageSettingsList and
        /// OnGridDoubleClick. A rename must keep all three places in step, or cell lookups by name
        /// fail.
        /// </summary>
        private const string ColNameText     = "colText"; 
        private const string ColNamePlate    = "colPlate";
        private const string ColNameChange   = "colChange";
        private const string ColNameMessage  = "colMessage";
        private const string ColNameTextID   = "colTextID";
        private const string ColNameNo       = "colNo";
        /// <summary>
        /// Prefix of the row label in the No column, built as prefix plus row index: row 0 shows
        /// Msg0 and row 15 shows Msg15. Moving rows rewrites these labels through SetSettingsRowNo.
        /// </summary>
        private string messagePrefix         = "Msg"; 
        /// <summary>
        /// Localized question shown by ValidateSettingGrid when no row holds a message; answering
        /// No cancels the OK.
        /// </summary>
        private string ValidateMessage;
        /// <summary>
        /// Gates the one-time F2 keystroke and select-all in SetMessageTextToCell. It is cleared
        /// after the first inline edit and set again whenever the switching method changes.
        /// </summary>
        private bool IsKeySend               = true;
        /// <summary>
        /// The part being edited. It is cast to ShapeComponent wherever its partDataCDC is read or
        /// replaced.
        /// </summary>
        private PartObjectComponent selectedComponent;
        /// <summary>
        /// Working clone that every control edits. The base class also writes to it through
        /// newPartLabelCDC, which the constructor points at this same object.
        /// </summary>
        protected MessageSwitchingDisplayCDC MessageSwitchingDisplayCDC_LocalCopy;
        /// <summary>
        /// The part's data object as it was before the dialog opened. It is read in
        /// ValidationsOnOkButton to detect an advanced-to-basic mode change.
        /// </summary>
        protected MessageSwitchingDisplayCDC MessageSwitchingDisplayCDC_Original;
        private string messageTabTitleString;
        private ISymbolTable symbolTable;
        /// <summary>
        /// Text ID last chosen in the text browser. It is used as the browser's starting ID when a
        /// row has no ID of its own.
        /// </summary>
        private int editTextId;
        /// <summary>
        /// Highest row index that received a message through the text browser. Init resets it to 0.
        /// </summary>
        private short approxRowNo;
        /// <summary>
        /// Row of the last double-clicked cell. The overlay editor's Leave handler and the colour
        /// picker handler write their results back to this row.
        /// </summary>
        private short selectedRowOnDoubleClick;
        /// <summary>
        /// Mouse wheel delta of one notch in Windows Forms. Dividing MouseEventArgs.Delta by it
        /// gives the number of notches turned.
        /// </summary>
        private const int WHEEL_DELTA = 120;
        /// <summary>
        /// Shadow of the grid contents: entry i describes grid row i. AddDefaultRows pads it to
        /// 1000 entries. It stays that long in bit mode, where the grid shows only 16 rows, so rows
        /// beyond 15 keep their values when the user switches back to value mode.
        /// </summary>
        private List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> messageSettingsList = new List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT>();
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Leaves every field unset and does not call Init, so no dialog is built or shown.
        /// </summary>
        public MessageSwitchingDisplayPropertiesDlgHandler() : base()
        { }
        
        /// <summary>
        /// The component must be both a PartObjectComponent and a ShapeComponent whose partDataCDC
        /// is a MessageSwitchingDisplayCDC. Otherwise a cast throws, or the as-cast yields null and
        /// Clone fails.
        /// </summary>
        public MessageSwitchingDisplayPropertiesDlgHandler(IComponent component)
        {
            selectedComponent              = (PartObjectComponent)component;
            // The entity ID and layer order are copied here. OK restores the layer order onto the
            // component through layerOrderFrontBack.
            entityID                       = selectedComponent.EntityID;
            layerOrderFrontBack                             = selectedComponent.LayerOrder;
            // Editing a clone keeps the on-screen part unchanged until OK assigns the clone back.
            // Cancel therefore needs no undo.
            MessageSwitchingDisplayCDC_LocalCopy = (MessageSwitchingDisplayCDC)(((ShapeComponent)selectedComponent).partDataCDC as MessageSwitchingDisplayCDC).Clone();            
            MessageSwitchingDisplayCDC_Original = ((ShapeComponent)selectedComponent).partDataCDC as MessageSwitchingDisplayCDC;
            // A second, separate clone that stays as the pre-edit snapshot. OK passes it with the
            // edited copy to SetImageProperties and UpdateTextIdUsedDictionaryForPartObject, which
            // receive the old and new state together.
            initialPartLabelCDC            = (PartCommonDataCDC)(MessageSwitchingDisplayCDC_LocalCopy).Clone();
            // newPartLabelCDC and the local copy are the same instance, so base-class tab code and
            // this class's code change one object.
            newPartLabelCDC                = MessageSwitchingDisplayCDC_LocalCopy;
            newPartLabelCDC.EntityType     = eEntityType.E_MESSAGESWITCHINGDISPLAY;
            // Init ends in ShowDialog, so the constructor returns only after the user closes the
            // dialog.
            Init();
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// This method is used to initialize the instance variable of MessageSwitchingDisplayPropertiesDlgHandler
        /// </summary>
        private void Init()
        {
            ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;

            // The dialog title is also the caption of the message boxes raised by this handler.
            dialogTitleString    = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");
            messageTabTitleString = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_DATADISPLAY_PROPERTIES_MESSAGETAB_TITLE_50");
            ValidateMessage      = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_ERRORMESSAGE_50");            
            symbolTable          = WNVManager.Default.NV3SymbolTable;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            // DialogType is set on the shared factory just before CreateDialog, which then returns
            // the part-object properties dialog that this handler fills.
            partObjectPropertiesDialog =  (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;
            MessageSwitchingDisplayPropertiesgeneraltabpage = new MessageSwitchingPropertiesGeneralTabPage();
            // Limits the part name to 20 bytes.
            MessageSwitchingDisplayPropertiesgeneraltabpage.txtPartName.MaxByteLength = 20;
            // The general tab is added first, so it sits at index 0. SetMessageTabVisiblity later
            // inserts the message tab at index 1, right after it.
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, MessageSwitchingDisplayPropertiesgeneraltabpage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            // Applies the application's automatic IME setting to the trigger device text box.
            SetDeviceImeModeFromAutoChangeIME();

            MessageSwitchingDisplayPropertiesmessagetabpage = new MessageSwitchingMessagePropertiesTabPage();
            // textbox 'TextLength' rule
            MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.MaxByteLength = 3750;
            // Reuses generalTbCtrlPanel as the panel ref for the message tab, as the general tab
            // did.
            CreateTabPage(ref messageTbItem, ref generalTbCtrlPanel, MessageSwitchingDisplayPropertiesmessagetabpage);
            messageTbItem.Text = messageTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(messageTbItem);
            // Nothing has been chosen through the text browser yet when the dialog opens.
            approxRowNo = 0; 
            // Builds the inherited tabs after the general and message tabs, so those two come
            // first in the tab order.
            base.Init(3);

            // Runs after base.Init and before SetDialogInfo, which writes colours into
            // formatPropertiesTabPage and viewPropertiesTabPage controls.
            InitFormatTab();
            partObjectPropertiesDialog.tabControl1.Refresh();
            // Tells the off-pattern picker which kind of component it is choosing a pattern for.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;

            // Loads every control from the local copy while no handlers of this class are attached
            // yet. Setting the radio buttons or the text manager checkbox here therefore does not
            // fire rdoSwitchingMethod_CheckedChanged or UseTextManagerChk_CheckedChanged.
            SetDialogInfo();
            // Recomputes row heights for rows whose message spans several lines, using the
            // helper's fixed sizing arguments.
            WindOINV3.CDC.Helper.ResizeRowHeightForMultiLines(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, 37, 23, true);
            // Wired only after SetDialogInfo, so loading values does not trigger the change
            // handlers.
            SubscribeEvents();
            // Starts each session with no advanced-mode visit recorded. ValidationsOnOkButton
            // reads this flag.
            IsAdvancedPropVisited = false;
            // The dialog's width and heights follow the format tab's size, with fixed margins
            // added for the tab strip and the buttons.
            partObjectPropertiesDialog.Width = formatPropertiesTabPage.Width;
            this.partObjectPropertiesDialog.tabControl1.Height = this.formatPropertiesTabPage.Height + 30;
            partObjectPropertiesDialog.Height = formatPropertiesTabPage.Height + 130;
            SetDialogFrameSize(this);
            // Chooses which tab is in front before the dialog appears.
            SetSelectedTab(selectedComponent);
            // Modal: the calling thread waits here until OK or Cancel closes the dialog.
            partObjectPropertiesDialog.ShowDialog();                       
        }
        
        /// <summary>
        /// Copies the IME mode that WNVManager derives from its automatic-change setting onto the
        /// trigger device box.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice.ImeMode = imeMode;
        }

        /// <summary>
        /// This function sets the dialog information obtaining it from the 
        /// current messageswitching part CDC.
        /// </summary>
        private void SetDialogInfo()
        {
            // Localizes every string of the dialog before values are filled in.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            // Shows the copy's stored trigger device address in the trigger device text box.
            UpdateTextBoxValues(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice, MessageSwitchingDisplayCDC_LocalCopy.TriggerDevice);
            MessageSwitchingDisplayPropertiesgeneraltabpage.txtPartName.Text              = MessageSwitchingDisplayCDC_LocalCopy.PartName;

            //////Setting for TextManager CheckBox
            if (MessageSwitchingDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
            {
                // The checkbox is set directly, and its handler is not attached yet.
                // SetSettingGridOnTextmanager is therefore called by hand. messageSettingsList is
                // still empty at this point because AddDefaultRows runs further down, so its
                // clearing step has nothing to reset.
                MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked = true;
                SetSettingGridOnTextmanager(true);
            }
            
            //Creating DataGridview Structure                
            if (MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.ColumnCount == 0)
            {
                // The columns are created only once. A grid that already has columns keeps them.
                CreateSettingsGridview(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings);
            }
            // Fills the shadow list from the saved messagelist and pads it to 1000 entries. For
            // example, 3 saved entries get 997 default ones appended.
            AddDefaultRows(messageSettingsList, 1000);

            // Selects the radio button that matches the stored method. A value outside the three
            // branches leaves all three unchecked, and UpdateMessageTabFromSwitchingMethod then
            // leaves the message tab as it is.
            if (MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod == eSwitchingMethod.E_BIT)
            {
                MessageSwitchingDisplayPropertiesgeneraltabpage.rdoBit.Checked = true;
            }
            else if (MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod == eSwitchingMethod.E_VALUE)
            {
                MessageSwitchingDisplayPropertiesgeneraltabpage.rdoValue.Checked = true;
            }
            else if (MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod == eSwitchingMethod.E_TEXTID)
            {
                MessageSwitchingDisplayPropertiesgeneraltabpage.rdoTextID.Checked = true;
            }

            //Update Message Tab according to switching method
            UpdateMessageTabFromSwitchingMethod(true);
            // Restores the colours saved from the format and view tabs.
            // UpdateMessageTabFromSwitchingMethod has run just above, so the grid is already
            // filled when the colours are set.
            formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor     = MessageSwitchingDisplayCDC_LocalCopy.FormatTabTextClr;
            viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor = MessageSwitchingDisplayCDC_LocalCopy.ViewTabPlateClr;
            // An empty part name goes through the TextChanged handler by hand, since that event is
            // not yet subscribed. SavePartName then runs for the empty value.
            if (string.IsNullOrEmpty(MessageSwitchingDisplayCDC_LocalCopy.PartName))
            {
                this.PartNameTxtBx_TextChanged(MessageSwitchingDisplayPropertiesgeneraltabpage.txtPartName, new EventArgs());
            }

            //When user copies an object to new size on addtional screen, if it is dragged, then the mode of object will be Unchecked. Fix it
            if ((int)MessageSwitchingDisplayCDC_LocalCopy.CurrentMode == -1)
            {
                // The mode is read as an int because the stored value can be -1, which falls
                // outside the two modes that SetCurrentModeOnUI handles.
                MessageSwitchingDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
            }

            //Task No. 262: Setting default value of textmanager for each tab.
            formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked;
            // All three format-tab colour buttons show the text manager colour button exactly when
            // the checkbox is checked.
            formatPropertiesTabPage.btnTextColor3.ShowTMCBtn = MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked;
            formatPropertiesTabPage.btnTextColor2.ShowTMCBtn = MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked;

            // Sets the Advanced/Basic button caption and the message data display controls to
            // match the copy's mode.
            SetCurrentModeOnUI();
        }


        /// <summary>
        /// This method updates message tab from switching method.
        /// </summary>
        /// <param name="isInitialize"></param>
        private void UpdateMessageTabFromSwitchingMethod(bool isInitialize)
        {
            // Bit mode shows up to 16 rows and value mode up to 1000. Both rebuild the grid from
            // messageSettingsList, not from the copy's messagelist, so going from value to bit and
            // back redisplays the same 1000 entries. The null check is on the copy's list.
            if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoBit.Checked)
            {
                SetMessageTabVisiblity(true);
                if (MessageSwitchingDisplayCDC_LocalCopy.messagelist != null)
                {
                    FillSettingsGridFromList(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, messageSettingsList, 16);
                }
            }
            else if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoValue.Checked)
            {
                SetMessageTabVisiblity(true);
                if (MessageSwitchingDisplayCDC_LocalCopy.messagelist != null)
                {
                    FillSettingsGridFromList(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, messageSettingsList, 1000);
                }
            }
            else if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoTextID.Checked)
            {
                // Text ID mode has no per-row messages, so the message tab is removed.
                SetMessageTabVisiblity(false);
            }
            // isInitialize is false only on a user change of method. Only then are the alignment
            // combos reloaded and the font reset to default.
            if (!isInitialize)
            {
                SetAlignControls();
                SetDefaultFont(formatPropertiesTabPage.FontCmbBx);
            }
            //Task No. 262: Setting default value of textmanager for each tab.
            setTMCBtn();
            // Runs after setTMCBtn and after the tab has been shown or hidden, because both reads
            // depend on whether the message tab is present.
            SetMaskConditionForFont();
            // When the tab is present, the grid has at least one row because the list is padded to
            // 1000. Row 0's No cell becomes current, and the Up/Down/Remove buttons are set for
            // that first row.
            if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(messageTbItem))
            {
                this.MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.CurrentCell = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Rows[0].Cells[ColNameNo];
                SetEnabilityOfButtons(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings);
            }
        }
        /// <summary>
        /// The font label and combo are enabled only while the message tab is shown and the text
        /// manager is off. Either condition failing greys both out; for example, text ID mode (tab
        /// removed) disables them even with the text manager off.
        /// </summary>
        private void SetMaskConditionForFont()
        {
            bool isTabVisible = partObjectPropertiesDialog.tabControl1.Tabs.Contains(messageTbItem);
            bool status = !MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked;
            formatPropertiesTabPage.lblFont.Enabled = isTabVisible && status ? true : false;

            formatPropertiesTabPage.FontCmbBx.Enabled = isTabVisible && status ? true : false;
        }
        /// <summary>
        /// This method used to show hide the message tab.
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetMessageTabVisiblity(bool isVisible)
        {
            // Inserts at index 1, right after the general tab. The Contains checks make repeated
            // calls with the same value do nothing, so the tab is never added twice or removed
            // when already absent.
            if (isVisible)
            {
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(messageTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(1, messageTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
            }
            else if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(messageTbItem))
            {
                partObjectPropertiesDialog.tabControl1.Tabs.Remove(messageTbItem);
                partObjectPropertiesDialog.tabControl1.Refresh();
            }
        }

        /// <summary>
        /// A non-empty trigger device must pass the base device check for word access with the
        /// "WORD_R_RW" category. An empty box is not checked here and the flag is returned as it
        /// came in. BtnOk_Click sets it to true beforehand, and CheckForDeviceEmpty handles
        /// emptiness later.
        /// </summary>
        private bool ValidateGeneralTab()
        {
            if (!string.IsNullOrEmpty(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice.Text))
            {
                if (!ValidateSelectedDeviceNameForInvalidCase(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice, "WORD_R_RW", null, null))
                {
                    m_ValidateChild = false;
                }
                else
                {
                    m_ValidateChild = true;
                }
            }
            return m_ValidateChild;
        }

        #region Event handlers

        /// <summary>
        /// Each later step runs only while m_ValidateChild is still true, so the first failing
        /// check stops the rest. BtnOk_Click then reads the flag to decide whether to save and
        /// close.
        /// </summary>
        protected override void OnBtnOkClick()
        {
            m_ValidateChild = ValidateGeneralTab();
            if (m_ValidateChild)
            {
                //Checks whether the on / Off picture has been selected in case of picture display
                if (newPartLabelCDC.ImageType != eImageType.WINDOWS_FONT_ON_OFF_IMAGE && viewPropertiesTabPage.rdoPicture.Checked)
                {
                    if (!ValidateOnOffPictureSelection())
                    {
                        m_ValidateChild = false;
                    }
                }
                if (m_ValidateChild)
                {
                    // The colour-and-blink check replaces the flag with its own result.
                    m_ValidateChild = ValidationForColorAndBlink();
                }
                if (m_ValidateChild)
                {
                    ValidateViewTab();
                }
                if (m_ValidateChild)
                {
                    // ptEnd is inclusive, hence the -1. For X=10, Y=20, W=100, H=40 the part spans
                    // (10,20) to (109,59).
                    newPartLabelCDC.ptStart        = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
                    newPartLabelCDC.ptEnd          = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);

                    UpdateCommentTabDataInCDC();
                    ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
                    // The format tab data is copied into the CDC before the font type is derived
                    // from its FontIndex on the next line.
                    UpdateFormatTabDataInCDC();
                    newPartLabelCDC.FontType = WindOINV3.CDC.Helper.GetMesssageObjAndSelectSwitchFontTypeByFontIndex(newPartLabelCDC.FontIndex);
                    // The line spacing result sets the flag for the byte-limit check below, while
                    // the option tab data is still copied either way.
                    m_ValidateChild = VerifyLineSpacingValue();
                    UpdateOptionTabDataInCDC();
                }
                if (m_ValidateChild)
                {
                    // The total-byte check comes last and reads messageSettingsList together with
                    // the font now selected.
                    m_ValidateChild = CheckLimitOK_MessageMaxByteLength();
                }
            }   //No validation error
        }   //OnBtnOkClick()


        #region Format Tab related methods

        /// <summary>
        /// This method initializes the Format Tab of Message Switching Display details dialog box and sets the 
        /// available list of fonts in the combo box that is available as per the current OI Type setting.
        /// </summary>
        public override void InitFormatTab()
        {
            // Applies the IME setting to the format tab's device boxes before the combos are
            // loaded.
            SetDeviceImeModeForFormatTab();

            //Loading Format TabPage Items
            LoadFontCmbBx(ref formatPropertiesTabPage.FontCmbBx);
            //Remove Number Font 
            if (formatPropertiesTabPage.FontCmbBx.Items.Count > 9)
            {
                formatPropertiesTabPage.FontCmbBx.Items.RemoveAt(formatPropertiesTabPage.FontCmbBx.Items.Count - 1);
            }
            LoadStyleCmbBx(ref formatPropertiesTabPage.StyleCmdEx);
            LoadAlignTextVerticalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
            LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
            LoadMagnificationCmbBoxes(ref formatPropertiesTabPage.magnificationWcmbBx, ref formatPropertiesTabPage.magnificationHcmbBx);
            // Shows the controls a message-switching display uses: vertical writing and text
            // colour. It hides the change colour, numeric, message, character and size controls.
            // SetChangeColorLocation repositions the change colour controls.
            formatPropertiesTabPage.SizeCmbEx.Visible = false;
            SetAlignTextHorizontalVertical(true);            
            formatPropertiesTabPage.chkVerticalWriting.Visible = true;
            SetTextColorVisibility(true);
            SetChangeColorControlVisibility(false);
            SetChangeColorLocation();
            SetNumericDisplayVisibility(false);
            SetMessageDataDisplayVisibility(false);
            SetNumericDataDisplayVisibility(false);
            SetCharacterDisplayVisibility(false);
            SetSizeControlVisibility(false);
            /////End Loading Items
            
            FormatTabpageSubscribeEvents();
            SetFormatPageInformation();

            // Masks controls for group objects using the text manager. A group-property edit then
            // also shows the message-display format controls.
            MaskControlsForUseTextManagerForGroupObjects();
            if (newPartLabelCDC.IsGroupObjectProperty)
            {
                ShowHideSetMessageDisplayFormatTabControls(true);
            }
        }

        /// <summary>
        /// After the base fills the format tab, scrolling is turned off and unchecked for picture
        /// or Windows-font on/off image types.
        /// </summary>
        public override void SetFormatPageInformation()
        {
            base.SetFormatPageInformation();
            if (newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE || newPartLabelCDC.ImageType == eImageType.WINDOWS_FONT_ON_OFF_IMAGE)
            {
                formatPropertiesTabPage.chkScroll.Enabled = false;
                formatPropertiesTabPage.chkScroll.Checked = false;
            }
        }
        #endregion //=================================
        #endregion

        #region Method to Subscribe various events
        /// <summary>
        /// Called once, from Init, after every control has its starting value. All three radio
        /// buttons share one handler. Changing the selection raises CheckedChanged on the button
        /// being unchecked and on the one being checked, so the handler runs twice. It reads the
        /// current radio state each time, so both runs produce the same result.
        /// </summary>
        private void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnOk.Click                                         +=BtnOk_Click;
            partObjectPropertiesDialog.btnCancel.Click                                     +=BtnCancel_Click;
            partObjectPropertiesDialog.btnAdvancedBasic.Click                              += BtnAdvancedBasic_Click;
            MessageSwitchingDisplayPropertiesgeneraltabpage.txtPartName.TextChanged        +=PartNameTxtBx_TextChanged;
            MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.CheckedChanged  += UseTextManagerChk_CheckedChanged;
            MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Click                += RemoveButton_Click;
            MessageSwitchingDisplayPropertiesmessagetabpage.btnUP.Click                    += UPButton_Click;
            MessageSwitchingDisplayPropertiesmessagetabpage.btnDown.Click                  += DownButton_Click;
            // SelectionChanged drives the Up/Down/Remove button states.
            // rdoSwitchingMethod_CheckedChanged detaches it while the grid is rebuilt.
            MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.SelectionChanged   += dgvSettings_SelectedIndexChanged;
            MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.CellDoubleClick    += dgvSettings_CellDoubleClick;
            MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Scroll             += dgvSettings_Scroll;
            MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.MouseWheel          += txtMessage_MouseWheel;
            MessageSwitchingDisplayPropertiesgeneraltabpage.btnTriggerDevice.Click         += btnTriggerDevice_Click;
            // The colour picker and the message text box are overlays placed on grid cells. Their
            // Leave handlers hide them and commit the edit.
            MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.Leave        += OnColorPicker_LostFocus;
            MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Leave               += txtMessage_LostFocus;
            MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.SelectedColorChanged += customColorPicker_OnSelectedColorChanged;
            MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.CellClick          += dgvSettings_CellClick;
            MessageSwitchingDisplayPropertiesgeneraltabpage.rdoBit.CheckedChanged          += rdoSwitchingMethod_CheckedChanged;
            MessageSwitchingDisplayPropertiesgeneraltabpage.rdoValue.CheckedChanged        += rdoSwitchingMethod_CheckedChanged;
            MessageSwitchingDisplayPropertiesgeneraltabpage.rdoTextID.CheckedChanged       += rdoSwitchingMethod_CheckedChanged;
            MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.CellValueChanged += dgvSettings_CellValueChanged;
            MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.TextChanged += txtMessage_TextChanged;
            // The Tab key in the grid moves focus to the first enabled row button.
            MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.KeyDown += new KeyEventHandler(datagridView_keyDown);
        }
        

        #endregion

        #region OK / Cancel /EXIT / ***ShowContent Events
        /// <summary>
        /// This is called when user clicks Ok button of MessageSwitchingDisplay properties dialog box.
        /// It checks whether the property values are valid. If values are valid then it 
        /// will save the values otherwise display message.
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">EventArgs</param>
        private void BtnOk_Click(Object sender, EventArgs e)
        {
            try
            {

                // ValidationsOnOkButton is false only when the user cancels the advanced-to-basic
                // reset prompt. That skips the save and leaves the dialog open.
                bool isDeviceNameToBeKeptEmpty = false;
                bool isValidationReqd = ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty);
                // Resets the flag so a failure left over from an earlier OK click does not block
                // this one.
                m_ValidateChild = true;   
                if (isValidationReqd || (!isValidationReqd && isDeviceNameToBeKeptEmpty))
                {
                    OnBtnOkClick();
                    if (m_ValidateChild)
                    {
                        // Visible trigger conditions are set up only for advanced mode.
                        if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                        {
                            InitVisibleTriggerCondition();
                        }
                    }
                    if (m_ValidateChild)
                    {
                        // May ask about an empty message grid. Answering No clears m_ValidateChild
                        // and stops the save below.
                        CheckForDeviceEmpty();
                    }
                    if (m_ValidateChild)
                    {
                        // The devices go into the symbol table only after every check has passed.
                        AddDevicesToSymbolTable();
                        CheckAndAddFormatTabDevices();
                        SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
                        WindOINV3.WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        // Remembers these properties as the last used for this entity type, and
                        // hands old and new state to SetImageProperties.
                        WindOINV3.WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                        // The part list is refreshed only when the part has no image.
                        if (newPartLabelCDC.ImageType == eImageType.E_NO_IMAGE)
                        {
                            UpdatePartList();
                        }


                        // Clears the modified flags of the on/off Windows-font data once the edit
                        // is being saved.
                        if (((PartDataCDC)newPartLabelCDC).WinFontOFFCDC.IsModified)
                            ((PartDataCDC)newPartLabelCDC).WinFontOFFCDC.IsModified = false;
                        if (((PartDataCDC)newPartLabelCDC).WinFontONCDC.IsModified)
                            ((PartDataCDC)newPartLabelCDC).WinFontONCDC.IsModified = false;
                        ((PartImageCDC)((ShapeComponent)selectedComponent).partDataCDC).ViewMode = eViewMode.UNKNOWN_VIEWMODE;
                        // Must run before the copy goes back to the component: it writes the
                        // switching method, the trigger device and the grid rows into the local
                        // copy.
                        SaveDataOnGeneralTabPage();
                        // Takes the shown message from the grid row of the copy's current state
                        // number, clamped to the last row.
                        SetDisplayText();
                        // Both the change state and the current state number take the screen's
                        // current state number.
                        MessageSwitchingDisplayCDC_LocalCopy.ChangeState = WNVScreenEntityManager.Default.GetScreenStateNumber();
                        MessageSwitchingDisplayCDC_LocalCopy.CurrentStateNumber = WNVScreenEntityManager.Default.GetScreenStateNumber();                        
                        ((ShapeComponent)selectedComponent).partDataCDC = MessageSwitchingDisplayCDC_LocalCopy;
                        // The local copy has just replaced partDataCDC, so the component's
                        // geometry now follows the copy. Width and height are end minus start:
                        // with X=10 and W=100, ptEnd.X is 109 and Width becomes 99.
                        selectedComponent.StartPoint = new Point(MessageSwitchingDisplayCDC_LocalCopy.ptStart.X, MessageSwitchingDisplayCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(MessageSwitchingDisplayCDC_LocalCopy.ptEnd.X, MessageSwitchingDisplayCDC_LocalCopy.ptEnd.Y);
                        // The OFF text ID is taken from whatever ID the shared message browser
                        // currently has selected.
                        newPartLabelCDC.OFFTextID = (ulong)WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                        selectedComponent.Width = MessageSwitchingDisplayCDC_LocalCopy.ptEnd.X - MessageSwitchingDisplayCDC_LocalCopy.ptStart.X;
                        selectedComponent.Height = MessageSwitchingDisplayCDC_LocalCopy.ptEnd.Y - MessageSwitchingDisplayCDC_LocalCopy.ptStart.Y;
                        // Restores the layer order captured in the constructor.
                        selectedComponent.LayerOrder = layerOrderFrontBack;
                        // Picks the ON label colour from the current state's row when its Change
                        // cell is set, or from the format tab colour otherwise. It also stores the
                        // plate and text colours in the copy.
                        SetPlateAndTextColor();
                        // Updates the record of text IDs used, comparing the snapshot taken at
                        // open with the edited data.
                        WindOINV3.WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                        //To update the CDC with the values in the security Tab
                        UpdateSecurityTabDataInComponent(((ShapeComponent)selectedComponent).partDataCDC, IsShowInputColumn);

                        ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                        // Resets the registered trigger condition map using the temporary map held
                        // by the trigger condition manager.
                        WindOINV3.WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        // Closes only after every step above has succeeded. Any exception goes to
                        // the catch, which logs it and leaves the dialog open.
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Text ID mode has no grid rows, so the display text is left as it is.
        /// </summary>
        private void SetDisplayText()
        {
            if (!MessageSwitchingDisplayPropertiesgeneraltabpage.rdoTextID.Checked)
            {
                int selectedRowNumber = 0;
                System.Windows.Forms.DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
                // The state number selects a grid row when it is in range. Otherwise the last row
                // is used and the screen state number is reset to it: in bit mode (16 rows) a
                // state of 20 uses row 15 and resets the state to 15.
                if (dgvSettings.Rows.Count > MessageSwitchingDisplayCDC_LocalCopy.CurrentStateNumber)
                {
                    selectedRowNumber = MessageSwitchingDisplayCDC_LocalCopy.CurrentStateNumber;
                }
                else
                {
                    selectedRowNumber = dgvSettings.Rows.Count - 1;
                    WNVScreenEntityManager.Default.ResetStateNumber(selectedRowNumber);
                }
                // The chosen row's message cell feeds both the displayed message and the OFF
                // label. The cell's value must not be null here.
                MessageSwitchingDisplayCDC_LocalCopy.DisplayMessage = dgvSettings.Rows[selectedRowNumber].Cells[ColNameMessage].Value.ToString();
                MessageSwitchingDisplayCDC_LocalCopy.OFFLabel = dgvSettings.Rows[selectedRowNumber].Cells[ColNameMessage].Value.ToString();
            }
        }

        /// <summary>
        /// Checks the trigger device for emptiness, then the message grid, both only while
        /// m_ValidateChild is still true.
        /// </summary>
        private bool CheckForDeviceEmpty()
        {
            bool isEmpty = false;
            bool isErrorCheckContinue = true;
            if(m_ValidateChild)
            {
                isEmpty = false;
                // The flag is the opposite of the base empty-device check's result.
                // ValidateSettingGrid prompts only while it is still true, so one OK click shows
                // at most one prompt from these two checks.
                isErrorCheckContinue = !ValidateSelectedDeviceNameForEmpty(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice, ref isEmpty);
            }
            if (m_ValidateChild)
            {
                ValidateSettingGrid(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, ref isErrorCheckContinue);
            }
            return isErrorCheckContinue;
        }

        /// <summary>
        /// The trigger device always goes into the symbol table. Trigger condition devices are
        /// added only in advanced mode.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice.Text);
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                CheckAndAddTrigerConditionDevices();
                CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
        }

        private void btnTriggerDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the device entry dialog for the trigger device box, with the same
                // "WORD_R_RW" category that ValidateGeneralTab checks against.
                NV3HelperFunctions.ShowTCEDialogForAll((TextBox)MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }

        }



        /// <summary>
        /// Closes without copying anything back. The local copy is dropped and the original data
        /// object stays on the component.
        /// </summary>
        private void BtnCancel_Click(Object sender, EventArgs e)
        {
            try
            {
                partObjectPropertiesDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion
        /// <summary>
        /// The button caption names the mode the user can switch to: "advanced" while in basic mode
        /// and "basic" while in advanced mode. A mode value that is neither leaves the UI
        /// unchanged.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            if (MessageSwitchingDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = this.advancedBtnText;
                SetMessageDataDisplayVisibility(false);
            }
            else if (MessageSwitchingDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                SetMessageDataDisplayVisibility(true);
                partObjectPropertiesDialog.btnAdvancedBasic.Text = this.basicBtnText;
            }
        }

        /// <summary>
        /// After the base class sets visibility, the align-text-with-message option stays hidden in
        /// every mode for this part.
        /// </summary>
        public override void SetMessageDataDisplayVisibility(bool isVisible)
        {
            base.SetMessageDataDisplayVisibility(isVisible);
            formatPropertiesTabPage.chkAligntextWithMessage.Visible = false;

        }

        /// <summary>
        /// Switches the copy's mode and shows or hides the trigger condition and option tabs. Going
        /// to basic mode records IsAdvancedPropVisited, so the reset prompt appears on OK.
        /// </summary>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageSwitchingDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
                {
                    IsAdvancedPropVisited = true;
                    MessageSwitchingDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                    if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem))
                    {
                        // The trigger condition and option tabs go in at indexes 4 and 5. Strings
                        // are localized again after each insert so the new tab captions are
                        // translated.
                        partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, triggerConditionTbItem);
                        partObjectPropertiesDialog.tabControl1.Refresh();
                        WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                    }
                    if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                    {
                        partObjectPropertiesDialog.tabControl1.Tabs.Insert(5, optionTbItem);
                        partObjectPropertiesDialog.tabControl1.Refresh();
                        WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                    }

                }
                else if (MessageSwitchingDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                {
                    // If one of the tabs about to be removed is in front, the format tab is
                    // brought forward first.
                    if (partObjectPropertiesDialog.tabControl1.SelectedTab == triggerConditionTbItem || partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem)
                        partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                    MessageSwitchingDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                    // A view mode other than BORDER_ZERO_WIDTH also sets the visited flag on going
                    // back to basic mode.
                    if (MessageSwitchingDisplayCDC_LocalCopy.ViewMode != eViewMode.BORDER_ZERO_WIDTH )
                        IsAdvancedPropVisited = true;
                    RemoveFromOptionAndTriggerCondtionTab();
                }
                SetCurrentModeOnUI();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// This function validates the data entered by the user when ok button is clicked.
        /// </summary>
        /// <returns></returns>
        private bool ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty)
        {
            // Validation is needed when advanced properties were visited this session, or when the
            // part was saved in advanced mode and is now basic. For example, opening an advanced
            // part and clicking Basic triggers the check even without viewing its advanced tabs.
            bool returnValue = true;

            if (IsAdvancedPropVisited || (MessageSwitchingDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE && MessageSwitchingDisplayCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
            {
                returnValue = ValidationsForAdvancedAndBasicMode();
            }
            return returnValue;
        }

        /// <summary>
        /// Only a copy in basic mode gets the OK/Cancel question. OK resets every advanced setting,
        /// and Cancel returns false so the OK click is abandoned. A copy still in advanced mode
        /// returns true without asking.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool returnValue = true;
            if (MessageSwitchingDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (MessageBox.Show(this.errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    returnValue = true;
                    // Resetting to defaults turns scrolling off with speed 3, turns off
                    // align-by-message-length, and clears visible trigger, colour/blink and option
                    // settings. The visited flag is then cleared so the question is not asked
                    // again.
                    newPartLabelCDC.Scroll = eCheckState.E_UNCHECKED;
                    ((PartCommonDataCDC)newPartLabelCDC).AlignTextDependingOnLengthOfVariableMessage = eCheckState.E_UNCHECKED;
                    newPartLabelCDC.ScrollSpeed = 3;
                    ResetVisibleTriggerConditionSettings();
                    ResetColorAndBlinkSettings();
                    this.ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                }
                else
                {
                    returnValue = false;
                }
            }            
            return returnValue;
        }

        public override void OnPlateColor_SelectedColorChanged(Object sender, EventArgs e)
        {
            // The picker's colour goes to the plate colour and to the saved view-tab plate colour.
            // The preview icon is redrawn to show it.
            newPartLabelCDC.PlateColor = viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor;
            MessageSwitchingDisplayCDC_LocalCopy.ViewTabPlateClr = viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }

        #region Message Setting Tab related methods

        /// <summary>
        /// This method gives Message text so will show the text browser.
        /// </summary>
        private string btnTextID_Click(ref int selectedTextID, string strMessage)
        {
            // A row with text ID 0 starts the browser at the last ID chosen (editTextId).
            // Otherwise it starts at the row's own ID.
            int localTextId = 1;
            if (selectedTextID == 0)
            {
                localTextId = editTextId;
            }
            else
            {
                localTextId = selectedTextID;
            }
            TextBrowserDialogHandler textBrowserDialogHandler = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, localTextId);
            // The result is read straight after the handler is built. Only OK changes the ID and
            // text. Any other result returns strMessage as passed and leaves selectedTextID
            // unchanged.
            if (System.Windows.Forms.DialogResult.OK == textBrowserDialogHandler.TextManagerDlg.DialogResult)
            {
                selectedTextID = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                // Text IDs are one-based and the message store is indexed from zero: ID 5 reads
                // entry 4 of the current display text group.
                strMessage = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, selectedTextID - 1);
                editTextId = selectedTextID;
            }
            return strMessage;
        }
        /// <summary>
        /// This method enables the remove button if there are text in message field
        /// otherwise disenables the remove button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            // The Remove button follows the overlay editor's text: enabled only while it holds
            // something.
            if (string.IsNullOrEmpty(MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Text))
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = false;
            }
            else
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = true;
            }
        }

        /// <summary>
        /// Toggling the text manager either way wipes every grid row and every list entry to
        /// defaults and clears DisplayMessage. Typed messages and text IDs do not carry over
        /// between the two modes.
        /// </summary>
        private void UseTextManagerChk_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                SetDefaultFont(formatPropertiesTabPage.FontCmbBx);
                // The same check state is written through both references to the one copy, once
                // before and once after the grid reset.
                MessageSwitchingDisplayCDC_LocalCopy.UseTextBrowser = GetCheckedStatusofCheckboxControl(MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager);
                SetSettingGridOnTextmanager(true);
                newPartLabelCDC.UseTextBrowser = GetCheckedStatusofCheckboxControl(MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager);
                setTMCBtn();
                SetAlignControls();
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = false;
                MessageSwitchingDisplayCDC_LocalCopy.DisplayMessage = string.Empty;
                WindOINV3.CDC.Helper.ResizeRowHeightForMultiLines(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, 37, 23, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// This method is used to set items of Aligntext combo boxes of Basic Format Tabpage.
        /// </summary>
        private void SetAlignControls()
        {
            // Reloads the vertical align combo. A stored vertical-writing alignment is replaced
            // with top alignment, and the horizontal combo is reloaded before the selections are
            // set again.
            LoadAligntextVerticalCbmBx(ref formatPropertiesTabPage.AlignTextVerticalCmbX);

            if (newPartLabelCDC.TextAlignVertical == eTextAlign.VERTICAL)
            {
                newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;
                LoadAlignTexthorizontalcmbBx(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                SetAlignTextHorizontalCmbBXSelection(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
                newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;
            }

            SetAlignTextVerticalCmbBXSelection(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
        }

        //Task No. 262: Setting default value of textmanager for each tab.
        private void setTMCBtn()
        {
            // The text manager colour buttons appear only while the message tab is shown and the
            // text manager is on. When they are hidden, a colour taken from the text manager
            // palette is replaced: black for the main text colour, red for the second, white for
            // the third.
            if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(messageTbItem) && MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked)
            {
                formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = true;
                formatPropertiesTabPage.btnTextColor2.ShowTMCBtn = true;
                formatPropertiesTabPage.btnTextColor3.ShowTMCBtn = true;
            }
            else
            {
                formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = false;
                if (formatPropertiesTabPage.customClrPkrTextColorF.IsTMCColor())
                    formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor = Color.Black;
                formatPropertiesTabPage.btnTextColor2.ShowTMCBtn = false;
                if (formatPropertiesTabPage.btnTextColor2.IsTMCColor())
                    formatPropertiesTabPage.btnTextColor2.SelectedColor = Color.Red;
                formatPropertiesTabPage.btnTextColor3.ShowTMCBtn = false;
                if (formatPropertiesTabPage.btnTextColor3.IsTMCColor())
                    formatPropertiesTabPage.btnTextColor3.SelectedColor = Color.White;
            }
        }
        /// <summary>
        /// Stores the font index and derives the font type from it, then switches between the
        /// stroke-font size input and the magnification or size controls. Every font change ends by
        /// re-checking message byte lengths.
        /// </summary>
        protected override void FontCmbBxSelectedIndexChanged(Object sender, EventArgs e)
        {
            newPartLabelCDC.FontIndex = formatPropertiesTabPage.FontCmbBx.SelectedIndex;
            newPartLabelCDC.FontType = WindOINV3.CDC.Helper.GetMesssageObjAndSelectSwitchFontTypeByFontIndex(newPartLabelCDC.FontIndex);
            if (formatPropertiesTabPage.FontCmbBx.SelectedItem != null)
            {
                SetFontInfo(formatPropertiesTabPage.FontCmbBx.SelectedItem);
            }

            // The stroke font swaps the magnification combo for a numeric size input placed at the
            // same location.
            if (formatPropertiesTabPage.FontCmbBx.SelectedIndex == (byte)WindOINV3.Common.Enums.SelectorSwitchConstants.FONT_INDEX_STROKE)
            {
                OnStrokfontSelected();
                formatPropertiesTabPage.SizeIntegerInput.Location = formatPropertiesTabPage.magnificationWcmbBx.Location;
                formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                EnableDisableControlsBasedOnSelectedFont(false);
                formatPropertiesTabPage.lblStyle.Visible = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                formatPropertiesTabPage.labelSizeForNumUpDown.Location = formatPropertiesTabPage.lblMagnification.Location;
            }
            else
            {
                formatPropertiesTabPage.chkVerticalWriting.Enabled = true;
                // Other fonts use the size controls when the current OI type has outline fonts, or
                // the style and magnification controls when it does not.
                bool cmnOutlineFont = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
                this.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = cmnOutlineFont;
                EnableDisableStyleControl(!cmnOutlineFont);
                SetMagnificationControlVisibility(!cmnOutlineFont);
                SetSizeControlVisibility(cmnOutlineFont);
            }
            EnableDisableControlsForGroupProperties();
            // The style resets to its first entry, except for a group edit with no font selected
            // (index -1).
            if (!newPartLabelCDC.IsGroupObjectProperty || (newPartLabelCDC.IsGroupObjectProperty && formatPropertiesTabPage.FontCmbBx.SelectedIndex != -1))
            {
                if (formatPropertiesTabPage.StyleCmdEx.Items.Count > 0)
                {
                    formatPropertiesTabPage.StyleCmdEx.SelectedIndex = 0;
                }
            }
            // A new font can change the encoding, so each stored message's byte length is checked
            // again against the editor's limit.
            LimitMessageMaxByteLength();
        }

        /// <summary>
        /// This method is used to set the max allowed length for message when textmanager is not checked.
        /// </summary>
        private void LimitMessageMaxByteLength()
        {
            // Only typed messages are checked. With the text manager on, rows hold text IDs and
            // nothing is checked here.
            if (!MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked)
            {
                // Non-empty messages and their list indexes are gathered in parallel. With
                // messages at rows 2 and 7, indecses is [2, 7] and valArray[0] belongs to row 2.
                List<int> indecses = new List<int>();
                List<string> valList = new List<string>();
                for (int listIndex = 0; listIndex < messageSettingsList.Count; listIndex++)
                {
                    string message = messageSettingsList[listIndex].message;
                    if (message != null && !string.IsNullOrEmpty(message))
                    {
                        indecses.Add(listIndex);
                        valList.Add(message);
                    }
                }
                if(valList.Count>0)
                {
                    string[] valArray = valList.ToArray();
                    Encoding textEncoding = WindOINV3.CDC.Helper.GetEncoding((Int32)formatPropertiesTabPage.FontCmbBx.SelectedIndex, eEntityType.E_MESSAGESWITCHINGDISPLAY);
                    // The helper checks each string against the editor's byte limit under the
                    // font's encoding. When it returns true, the strings as it leaves them are
                    // written back to the list and to the grid.
                    if (WindOINV3.CDC.Helper.LimitTextBoxMaxByteLength(ref valArray, textEncoding, MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.MaxByteLength, dialogTitleString))
                    {
                        for (int i = 0; i < indecses.Count; i++)
                        {
                            var index = indecses[i];
                            var messageStruct = messageSettingsList[index];
                            messageStruct.message = valArray[i];
                            messageSettingsList[index] = messageStruct;
                            var dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
                            // The list can be longer than the grid: in bit mode an entry at index
                            // 20 is updated in the list only, because the grid has 16 rows.
                            if (index < dgvSettings.RowCount)
                            {
                                MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Rows[index].Cells[ColNameMessage].Value = messageSettingsList[index].message;

                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// This function checks whether the total byte length of all messages of the value type is within 61000 bytes
        /// </summary>
        private bool CheckLimitOK_MessageMaxByteLength()
        {
            // Only value mode with typed messages is limited. The byte count of every non-empty
            // entry in the list is summed under the selected font's encoding.
            bool returnValue = true;
            if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoValue.Checked)
            {
                if (!MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked)
                {
                    int messageByteCount = 0;
                    Encoding textEncoding = WindOINV3.CDC.Helper.GetEncoding((Int32)formatPropertiesTabPage.FontCmbBx.SelectedIndex, eEntityType.E_MESSAGESWITCHINGDISPLAY);
                    string strMessage = string.Empty;
                    for (int i = 0; i < messageSettingsList.Count; i++)
                    {
                        strMessage = messageSettingsList[i].message;
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            messageByteCount += WindOINV3.CDC.Helper.GetByteCount(strMessage, textEncoding);
                        }
                    }
                    // Over 61000 bytes, an error shows the total, the message tab is brought
                    // forward and the editor takes focus, and false makes OnBtnOkClick fail.
                    if (messageByteCount > 61000)
                    {
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_MAX_LENGTH_ERROR"), messageByteCount.ToString()), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        partObjectPropertiesDialog.tabControl1.SelectedTab = messageTbItem;
                        MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Focus();
                        returnValue = false;
                    }
                }
            }
            return returnValue;
        }

        private void SaveDataOnGeneralTabPage()
        {
            // The ON label colour is first set from the format tab. SetPlateAndTextColor, which
            // BtnOk_Click calls later, may replace it with the current state's row colour.
            MessageSwitchingDisplayCDC_LocalCopy.ONLabelColor = formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor;
            if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoBit.Checked)
            {
                MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_BIT;
            }
            else if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoValue.Checked)
            {
                MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_VALUE;
            }
            else
            {
                MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_TEXTID;
            }
            // The trigger device text is converted to the address form stored in the CDC.
            MessageSwitchingDisplayCDC_LocalCopy.TriggerDevice = NV3HelperFunctions.GetDeviceAddressForCDCValues(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice.Text, null);

            // With the message tab shown, the grid is saved and the text manager state kept. Text
            // ID mode (tab removed) stores an empty message list with the text manager off.
            if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(messageTbItem))
            {
                SaveGridData();

                if (MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked)
                {
                    MessageSwitchingDisplayCDC_LocalCopy.UseTextBrowser = eCheckState.E_CHECKED;
                }
                else
                {
                    MessageSwitchingDisplayCDC_LocalCopy.UseTextBrowser = eCheckState.E_UNCHECKED;
                }
            }
            else
            {
                MessageSwitchingDisplayCDC_LocalCopy.messagelist.Clear();
                MessageSwitchingDisplayCDC_LocalCopy.UseTextBrowser = eCheckState.E_UNCHECKED;
            }
        }

        /// <summary>
        /// Any edit of the part name is saved at once. Exceptions are logged, not shown.
        /// </summary>
        private void PartNameTxtBx_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                SavePartName(MessageSwitchingDisplayPropertiesgeneraltabpage.txtPartName);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #region Message Setting Tab Methods
        #region Event Handlers



        /// <summary>
        /// Visual cue only: the Change cell looks active while its row has a message and greyed
        /// while it is empty. The message cell's value must be non-null. OnGridDoubleClick enforces
        /// the same rule by ignoring Change clicks on empty rows.
        /// </summary>
        private void SetChangeColumnEnability(System.Windows.Forms.DataGridView dgvSettings, int rowIndex)
        {
            System.Windows.Forms.DataGridViewRow currentRow = dgvSettings.Rows[rowIndex];
            if (!string.IsNullOrEmpty(currentRow.Cells[ColNameMessage].Value.ToString()))
            {
                currentRow.Cells[ColNameChange].Style.BackColor = Color.White;
                currentRow.Cells[ColNameChange].Style.ForeColor = Color.Black;
            }
            else
            {
                currentRow.Cells[ColNameChange].Style.BackColor = Color.LightGray;
                currentRow.Cells[ColNameChange].Style.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// This method call methods to remove an entry from the message list 
        /// </summary>
        private void RemoveButton_Click(Object sender, EventArgs e)
        {
            try
            {
                // The current row index is read before the reset, and the row height is then
                // recomputed for empty text. ResetRowData itself acts on the row of the first
                // selected cell.
                var rowIndex = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.CurrentRow.Index;
                ResetRowData(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings);
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = false;
                WindOINV3.CDC.Helper.ResizeHeightByCell(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, string.Empty, rowIndex, 37, 23, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }



        /// <summary>
        /// This method call method to change the position of selected row in the grid
        /// </summary>
        private void UPButton_Click(Object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
                // Up is disabled on row 0 by OnGridSelectedIndexChanged, so the selected index is
                // at least 1 when the move runs.
                if (dgvSettings.SelectedCells.Count > 0)
                {
                    int selectectItemIndex = dgvSettings.SelectedCells[0].RowIndex;
                    ClickUpButton(dgvSettings, selectectItemIndex);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// This method makes the row 1 position up in the grid
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="selectectItemIndex"></param>
        private void ClickUpButton(System.Windows.Forms.DataGridView dataGridView, int selectectItemIndex)
        {
            // The same row object is removed and inserted one place higher. With row 3 selected,
            // it lands at index 2 and the old row 2 slides down to 3. Its No label moves with it,
            // so SetSettingsRowNo rewrites rows 2 and 3 to Msg2 and Msg3, and the two list entries
            // are swapped to match.
            System.Windows.Forms.DataGridViewRow row2EntryRemoved = dataGridView.Rows[selectectItemIndex];
            dataGridView.Rows[selectectItemIndex - 1].Selected = true;
            dataGridView.Rows.RemoveAt(selectectItemIndex);
            dataGridView.Rows.Insert(selectectItemIndex - 1, row2EntryRemoved);
            dataGridView.CurrentCell = dataGridView.Rows[(int)(selectectItemIndex - 1)].Cells[ColNameText];
            dataGridView.Rows[selectectItemIndex - 1].Selected = true;
            SetSettingsRowNo(dataGridView, selectectItemIndex - 1, selectectItemIndex);
            ExchangeMessageSettingsList(messageSettingsList, selectectItemIndex - 1, selectectItemIndex);
        }

        /// <summary>
        /// Swaps two entries so the list follows the grid after an Up or Down move.
        /// </summary>
        private void ExchangeMessageSettingsList(List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> list, int rowIndex1, int rowIndex2)
        {
            MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT swapStruct = list[rowIndex1];
            messageSettingsList[rowIndex1] = list[rowIndex2];
            messageSettingsList[rowIndex2] = swapStruct;
        }
        /// <summary>
        /// This method call method to change the position of selected row in the grid
        /// </summary>
        private void DownButton_Click(Object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
                if (dgvSettings.SelectedCells.Count > 0)
                {
                    // Down is disabled on the last row by OnGridSelectedIndexChanged, so index + 1
                    // is a valid row when the move runs.
                    int selectectItemIndex = dgvSettings.SelectedCells[0].RowIndex;
                    ClickDownButton(dgvSettings, selectectItemIndex);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        ///  This method makes the row 1 position down in the grid
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="selectectItemIndex"></param>
        private void ClickDownButton(System.Windows.Forms.DataGridView dataGridView, int selectectItemIndex)
        {
            // Mirror of ClickUpButton. With row 3 selected it moves to index 4, labels Msg3 and
            // Msg4 are rewritten, and list entries 3 and 4 are swapped.
            System.Windows.Forms.DataGridViewRow row1EntryRemoved = dataGridView.Rows[selectectItemIndex];
            dataGridView.Rows[selectectItemIndex + 1].Selected = true;
            dataGridView.Rows.RemoveAt(selectectItemIndex);
            dataGridView.Rows.Insert(selectectItemIndex + 1, row1EntryRemoved);
            dataGridView.CurrentCell = dataGridView.Rows[selectectItemIndex + 1].Cells[ColNameText];
            dataGridView.Rows[selectectItemIndex + 1].Selected = true;
            SetSettingsRowNo(dataGridView, selectectItemIndex, selectectItemIndex + 1);
            ExchangeMessageSettingsList(messageSettingsList, selectectItemIndex, selectectItemIndex + 1);
        }


        private void OnColorPicker_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The colour picker is an overlay on the grid. It is hidden and sent behind the
                // grid as soon as it loses focus.
                MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.Visible = false;
                MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.SendToBack();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void txtMessage_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                // An empty editor resets the whole double-clicked row: message, colours, change
                // flag and text ID, in grid and list. Any other text goes into the row's message
                // cell and list entry.
                if (string.IsNullOrEmpty(MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Text.ToString()))
                {
                    ResetRowData(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, selectedRowOnDoubleClick);
                }
                else
                {
                    MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Rows[selectedRowOnDoubleClick].Cells[ColNameMessage].Value = MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Text;
                    UpdateValueToMessageSettingsList(messageSettingsList, selectedRowOnDoubleClick, ColNameMessage, MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Text);
                }
                // Hides the overlay editor and sets the row height to fit the committed text.
                MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Visible = false;
                MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.SendToBack();
                WindOINV3.CDC.Helper.ResizeHeightByCell(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage.Text, selectedRowOnDoubleClick, 37, 23, true);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// This method takes column and row and value to be updated in message settings list
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colName"></param>
        /// <param name="value"></param>
        /// <param name="color"></param>
        private void UpdateValueToMessageSettingsList(List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> list, int rowIndex, string colName, string value, Color color = new Color())
        {
            // The entry is read, changed and stored back at the same index, the same pattern as
            // the other updates of this list. Only the field matching colName changes. Colour is
            // used only by the Text and Plate columns, and defaults to an empty Color for the
            // rest.
            MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT setStruct = list[rowIndex];
            switch (colName)
            {
                case ColNameMessage:
                    setStruct.message = value;
                    break;

                case ColNameChange:
                    setStruct.changeColor = value;

                    break;

                case ColNameText:
                    setStruct.textColorText = value;
                    setStruct.textColor = color;
                    break;

                case ColNamePlate:
                    setStruct.plateColorText = value;
                    setStruct.plateColor = color;
                    break;

                // Convert.ToUInt16 throws for text that is not a number or falls outside 0 to
                // 65535. Callers pass IDs read from the grid or returned by the text browser.
                case ColNameTextID:
                    setStruct.textID = Convert.ToUInt16(value);
                    break;
            }
            list[rowIndex] = setStruct;
        }

        private void customColorPicker_OnSelectedColorChanged(Object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
                // The grid cell comes from CurrentCell, while the list update uses
                // selectedRowOnDoubleClick. The two match because the double-click handler sets
                // both to the same row before the picker opens.
                int RowIndex = dgvSettings.CurrentCell.RowIndex;
                int ColumnIndex = dgvSettings.CurrentCell.ColumnIndex;

                SetSelectedColorToGrid(dgvSettings, RowIndex, ColumnIndex);
                Color selectedColor = MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.SelectedColor;
                string colorText = MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.ColorNo.Trim();
                String colName = dgvSettings.CurrentCell.OwningColumn.Name;
                UpdateValueToMessageSettingsList(messageSettingsList, selectedRowOnDoubleClick, colName, colorText, selectedColor);
                // Moving focus to the checkbox takes it off the picker, whose Leave handler then
                // hides it.
                MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// This method sets Back color and value in Text to Selected Color and it's value
        /// </summary>
        private void SetSelectedColorToGrid(System.Windows.Forms.DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {
            // The cell's background shows the chosen colour and its text shows the picker's colour
            // number. The foreground is the label colour that the OI type data returns for that
            // RGB value.
            Color selectedColor = MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.SelectedColor;
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Style.BackColor = MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.SelectedColor;
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value = MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.ColorNo.Trim();
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Style.ForeColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryLabelColorFromRGB(selectedColor);
        }

        /// <summary>
        /// Places the shared message text box over the cell, inside the grid's own controls, with
        /// the current font's encoding applied. It then loads the cell's text and focuses the box.
        /// The cell's value must not be null.
        /// </summary>
        private void SetMessageTextToCell(System.Windows.Forms.DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            WNVTextBoxControl txtMessage = MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage;
            int charSetId = CDC.Helper.GetCorrectFontIndex((Int32)formatPropertiesTabPage.FontCmbBx.SelectedIndex, newPartLabelCDC);
            WindOINV3.CDC.Helper.UpdateEncoding(txtMessage, charSetId, false);
            dgvSettings.Controls.Add(txtMessage);
            txtMessage.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            txtMessage.Size = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Size;
            txtMessage.Visible = true;
            txtMessage.Text = dgvSettings.Rows[rowIndex].Cells[ColNameMessage].Value.ToString();
            txtMessage.BringToFront();
            txtMessage.Focus();
            // Only the first inline edit after opening or after a method change sends F2 to the
            // focused box and selects all its text. Later edits keep the caret as it is.
            if (IsKeySend)
            {
                SendKeys.SendWait("{F2}");
                txtMessage.SelectAll();
                IsKeySend = false;
            }
        }

        /// <summary>
        /// Places the shared colour picker over the cell and starts it on the cell's current
        /// background colour.
        /// </summary>
        private void SetColorToCell(System.Windows.Forms.DataGridView dgvSettings, int rowIndex, int colIndex)
        {
            CustomColorPicker customColorPicker = MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker;
            dgvSettings.Controls.Add(MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker);
            customColorPicker.Location = dgvSettings.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            customColorPicker.SelectedColor = dgvSettings.Rows[rowIndex].Cells[colIndex].Style.BackColor;
            customColorPicker.Visible = true;
            customColorPicker.BringToFront();
            customColorPicker.Focus();
        }

        private void rdoSwitchingMethod_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // The grid is rebuilt below, and clearing and adding rows raises SelectionChanged.
                // The selection handler is detached for the rebuild and attached again afterwards.
                MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.SelectionChanged -= dgvSettings_SelectedIndexChanged;
                if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoBit.Checked)
                {
                    MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_BIT;
                }
                else if (MessageSwitchingDisplayPropertiesgeneraltabpage.rdoValue.Checked)
                {
                    MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_VALUE;
                }
                else
                {
                    MessageSwitchingDisplayCDC_LocalCopy.SwitchingMethod = eSwitchingMethod.E_TEXTID;
                }
                UpdateMessageTabFromSwitchingMethod(false);
                WindOINV3.CDC.Helper.ResizeRowHeightForMultiLines(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, 37, 23, true);
                // The next inline edit sends F2 and selects all again.
                IsKeySend = true;
                MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.SelectionChanged += dgvSettings_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// This method sets the enability of the up, down and remove buttons for the first row of the grid.
        /// </summary>
        private void SetEnabilityOfButtons(System.Windows.Forms.DataGridView dgvSettings)
        {
            // Used right after row 0 becomes current: Up is off and Down is on. Remove depends on
            // whether row 0's message is non-empty.
            MessageSwitchingDisplayPropertiesmessagetabpage.btnUP.Enabled = false;
            MessageSwitchingDisplayPropertiesmessagetabpage.btnDown.Enabled = true;
            if (dgvSettings.Rows[0].Cells[ColNameMessage].Value != null && !string.IsNullOrEmpty(dgvSettings.Rows[0].Cells[ColNameMessage].Value.ToString()))
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = true;
            }
            else
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = false;
            }
        }

        private void SetPlateAndTextColor()
        {
            System.Windows.Forms.DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
            // Uses the same row choice as SetDisplayText: the current state number when it is a
            // valid row, otherwise the last row. The Rows.Count > 0 test is checked first, so an
            // empty grid never reaches the row index of -1.
            int rowIndex = dgvSettings.Rows.Count > MessageSwitchingDisplayCDC_LocalCopy.CurrentStateNumber ? MessageSwitchingDisplayCDC_LocalCopy.CurrentStateNumber : dgvSettings.Rows.Count - 1;
            // A row whose Change cell reads the localized "Y" text gives its Text cell background
            // as the ON label colour. For example, state 2 with row 2 marked Y and a black Text
            // cell gives black. Any other case uses the format tab's text colour.
            if (dgvSettings.Rows.Count > 0 && dgvSettings.Rows[rowIndex].Cells[ColNameChange].Value != null && dgvSettings.Rows[rowIndex].Cells[ColNameChange].Value.ToString() == XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
            {
                newPartLabelCDC.ONLabelColor = dgvSettings.Rows[rowIndex].Cells[ColNameText].Style.BackColor;
            }
            else
            {
                newPartLabelCDC.ONLabelColor = formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor;
            }
            // The view tab plate colour and the format tab text colour are saved into the copy on
            // every OK, whatever the rows hold.
            newPartLabelCDC.PlateColor = viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor;
            MessageSwitchingDisplayCDC_LocalCopy.ViewTabPlateClr = viewPropertiesTabPage.customClrPkrPlateColor.SelectedColor;
            MessageSwitchingDisplayCDC_LocalCopy.FormatTabTextClr = formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor;
        }

        /// <summary>
        /// This method asks the user whether to continue when no message has been set in the grid.
        /// </summary>
        private void ValidateSettingGrid(System.Windows.Forms.DataGridView dgvSettings, ref bool isErrorCheckContinue)
        {
            // Bit mode scans 16 rows and value mode 1000. Text ID mode is not checked. The
            // question appears only when no row has a message and no earlier check has already
            // stopped the flow.
            if (!MessageSwitchingDisplayPropertiesgeneraltabpage.rdoTextID.Checked)
            {
                int totalRowCount = MessageSwitchingDisplayPropertiesgeneraltabpage.rdoBit.Checked ? 16 : 1000;
                if (GetNumberOfMessage(dgvSettings, totalRowCount) <= 0 && isErrorCheckContinue)
                {
                    isErrorCheckContinue = false;
                    partObjectPropertiesDialog.tabControl1.SelectedTab = messageTbItem;
                    // No cancels the OK. Yes accepts an empty message list and lets the save
                    // continue.
                    if (MessageBox.Show(ValidateMessage, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        m_ValidateChild = false;
                        return;
                    }
                    m_ValidateChild = true;
                }
            }
        }

        /// <summary>
        /// This method returns the number of rows up to the last row that holds a message.
        /// </summary>
        private int GetNumberOfMessage(System.Windows.Forms.DataGridView dgvSettings, int totalRowCount)
        {
            // Scans upward from the last row and returns the index plus one of the last filled
            // row, or 0 when none is filled. With rows 0 and 4 filled out of 1000, the result is
            // 5.
            int numberOfMessage = 0;
            for (int i = totalRowCount - 1; i >= 0; i--)
            {
                // With the text manager on, only the text ID decides: a non-zero ID counts and
                // zero moves on. The message cell is read only when the text manager is off.
                if (MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked)
                {
                    if (dgvSettings.Rows[i].Cells[ColNameTextID].Value == null || UInt16.Parse(dgvSettings.Rows[i].Cells[ColNameTextID].Value.ToString()) == 0)
                    {
                        continue;
                    }
                    numberOfMessage = i + 1;
                    break;
                }
                if (dgvSettings.Rows[i].Cells[ColNameMessage].Value != null && !string.IsNullOrEmpty(dgvSettings.Rows[i].Cells[ColNameMessage].Value.ToString()))
                {
                    numberOfMessage = i + 1;
                    break;
                }
            }
            return numberOfMessage;
        }

        /// <summary>
        /// Resets the row of the first selected cell. With no selection nothing changes.
        /// </summary>
        private void ResetRowData(System.Windows.Forms.DataGridView dgvSettings)
        {
            if (dgvSettings.SelectedCells.Count > 0)
            {
                ResetRowData(dgvSettings, dgvSettings.SelectedCells[0].RowIndex);
            }
        }

        private void ResetRowData(System.Windows.Forms.DataGridView dgvSettings, int rowIndex)
        {
            // The grid row and its list entry receive the same defaults: empty message, change set
            // to the localized "N" text, greyed colour cells holding "000" and "255", and text ID
            // 0. This keeps grid and list in step.
            String change = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50");
            int selectedRowISelectedRowInde = rowIndex;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameMessage].Value = "";
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameText].Value = "000";
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameText].Style.BackColor = Color.LightGray;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameText].Style.ForeColor = Color.Gray;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNamePlate].Value = "255";
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNamePlate].Style.BackColor = Color.LightGray;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNamePlate].Style.ForeColor = Color.Gray;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameTextID].Value = 0;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameChange].Style.BackColor = Color.LightGray;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameChange].Style.ForeColor = Color.Gray;
            dgvSettings.Rows[selectedRowISelectedRowInde].Cells[ColNameChange].Value = change;


            messageSettingsList[selectedRowISelectedRowInde] = new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT("", change, Color.LightGray, Color.LightGray, 0, "000", "255");
        }
        /// <summary>
        /// The parameter hides the field of the same name, though the callers pass that field.
        /// Saved entries are appended first, then default entries are added until rowCount is
        /// reached. A saved list already at or over 1000 gets no padding and keeps all its entries.
        /// </summary>
        private void AddDefaultRows(List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> messageSettingsList, Int32 rowCount)
        {
            List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> MessageLists = MessageSwitchingDisplayCDC_LocalCopy.messagelist;
            if (MessageLists != null && MessageLists.Count > 0)
            {
                messageSettingsList.AddRange(MessageLists);
            }

            if (messageSettingsList.Count < rowCount)
            {
                String change = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50");
                for (int i = messageSettingsList.Count; i < rowCount; i++)
                {
                    MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT messageSettingStruct = new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT("", change, Color.LightGray,
                    Color.LightGray, 0, "000", "255");
                    messageSettingsList.Add(messageSettingStruct);
                }
            }
        }

        /// <summary>
        /// Only changes to the message column recolour that row's Change cell. DataGridView also
        /// raises this event when code sets a cell's Value, so resets and refills recolour the
        /// Change cell too.
        /// </summary>
        private void dgvSettings_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                System.Windows.Forms.DataGridView dgvSettings = (System.Windows.Forms.DataGridView)sender;
                int colIndex = e.ColumnIndex;
                int rowIndex = e.RowIndex;
                System.Windows.Forms.DataGridViewCell dataGridViewCell = dgvSettings.Rows[rowIndex].Cells[colIndex];
                if (dataGridViewCell != null && dataGridViewCell.OwningColumn.Name == ColNameMessage)
                {
                    SetChangeColumnEnability(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, rowIndex);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// This method is used to save the grid data
        /// </summary>
        private void SaveGridData()
        {
            // The copy's list is rebuilt from scratch on every save, one entry per grid row: 16 in
            // bit mode and up to 1000 in value mode.
            if (MessageSwitchingDisplayCDC_LocalCopy.messagelist == null)
            {
                MessageSwitchingDisplayCDC_LocalCopy.messagelist = new List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT>();
            }
            else
            {
                MessageSwitchingDisplayCDC_LocalCopy.messagelist.Clear();
            }
            System.Windows.Forms.DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
            if (dgvSettings.Rows.Count > 0)
            {
                for (short i = 0; i < dgvSettings.RowCount; i++)
                {
                    string displayMsg = "";
                    string change = "";
                    // Typed text is stored only when the text manager is off. With it on, the row
                    // keeps just its text ID and the message stays empty.
                    if ((string.IsNullOrEmpty(dgvSettings.Rows[i].Cells[ColNameMessage].Value.ToString()) == false) && (!MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked))
                    {
                        displayMsg = (dgvSettings.Rows[i].Cells[ColNameMessage].Value.ToString());
                    }
                    if (string.IsNullOrEmpty(dgvSettings.Rows[i].Cells[ColNameChange].Value.ToString()) == false)
                    {
                        change = (dgvSettings.Rows[i].Cells[ColNameChange].Value.ToString());
                    }

                    // UInt16.Parse requires every row's text ID cell to hold a number from 0 to
                    // 65535. Resets and refills put 0 there.
                    UInt16 textId = UInt16.Parse(dgvSettings.Rows[i].Cells[ColNameTextID].Value.ToString());
                    // Rows marked with the localized "Y" keep their Text and Plate colours and
                    // colour-number texts. Other rows are stored with black, white, "000" and
                    // "255".
                    if (change == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
                    {

                        MessageSwitchingDisplayCDC_LocalCopy.messagelist.Add(new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT(displayMsg, change,
                            dgvSettings.Rows[i].Cells[ColNameText].Style.BackColor, dgvSettings.Rows[i].Cells[ColNamePlate].Style.BackColor, textId,
                            dgvSettings.Rows[i].Cells[ColNameText].Value.ToString(), dgvSettings.Rows[i].Cells[ColNamePlate].Value.ToString()));
                    }
                    else
                    {
                        MessageSwitchingDisplayCDC_LocalCopy.messagelist.Add(new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT(displayMsg, change,
                            Color.Black, Color.White, textId, "000", "255"));
                    }

                }
                // Rebuilds the parallel ID list after the rows are saved.
                AddintoMessageListID(MessageSwitchingDisplayCDC_LocalCopy.messagelist);
            }
        }

        /// <summary>
        /// This method takes the list and extracts TextIDs and appends to List of TextIds in CDC
        /// </summary>
        /// <param name="list"></param>
        private void AddintoMessageListID(List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> list)
        {
            // After this rebuild, entry i of MessageListID holds the text ID of message entry i.
            MessageSwitchingDisplayCDC_LocalCopy.MessageListID.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                MessageSwitchingDisplayCDC_LocalCopy.MessageListID.Add((int)list[i].textID);
            }
        }

        private void FillCellValues(System.Windows.Forms.DataGridView dgvsetting, String change, Color platebackColor, Color textbackColor, String textText, String platetext, bool initialize, Int16 rwIndex)
        {
            // Labels the row with its index and change text, and colours the plate cell. The
            // Change cell is grey unless it reads the localized "Y" text.
            dgvsetting.Rows[rwIndex].Cells[ColNameNo].Value = messagePrefix + rwIndex.ToString();
            dgvsetting.Rows[rwIndex].Cells[ColNameChange].Value = change;
            dgvsetting.Rows[rwIndex].Cells[ColNamePlate].Style.BackColor = platebackColor;
            dgvsetting.Rows[rwIndex].Cells[ColNamePlate].Value = platetext;
            dgvsetting.Rows[rwIndex].Cells[ColNamePlate].Style.ForeColor = Color.Gray;
            if (dgvsetting.Rows[rwIndex].Cells[ColNameChange].Value != null && dgvsetting.Rows[rwIndex].Cells[ColNameChange].Value.ToString() != WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
            {
                dgvsetting.Rows[rwIndex].Cells[ColNameChange].Style.BackColor = Color.Gray;
            }
            else
            {
                dgvsetting.Rows[rwIndex].Cells[ColNameChange].Style.BackColor = Color.White;
            }
            // An initializing fill also clears the message, sets the text colour cell, greys the
            // Change cell and puts 0 in the text ID.
            if (initialize)
            {
                dgvsetting.Rows[rwIndex].Cells[ColNameMessage].Value = string.Empty;
                dgvsetting.Rows[rwIndex].Cells[ColNameText].Style.BackColor = textbackColor;
                dgvsetting.Rows[rwIndex].Cells[ColNameChange].Style.BackColor = Color.LightGray;
                dgvsetting.Rows[rwIndex].Cells[ColNameChange].Style.ForeColor = Color.Gray;
                dgvsetting.Rows[rwIndex].Cells[ColNameText].Style.ForeColor = Color.Gray;
                dgvsetting.Rows[rwIndex].Cells[ColNamePlate].Style.ForeColor = Color.Gray;
                dgvsetting.Rows[rwIndex].Cells[ColNameText].Value = textText;
                dgvsetting.Rows[rwIndex].Cells[ColNameTextID].Value = 0;
            }
        }

        private void datagridView_keyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Tab moves focus to Remove when it is enabled, otherwise to Up, otherwise to
                // Down.
                if (e.KeyCode == Keys.Tab)
                {
                    if (!MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled)
                    {
                        if (!MessageSwitchingDisplayPropertiesmessagetabpage.btnUP.Enabled)
                        {
                            MessageSwitchingDisplayPropertiesmessagetabpage.btnDown.Focus();
                        }
                        else
                        {
                            MessageSwitchingDisplayPropertiesmessagetabpage.btnUP.Focus();
                        }
                    }
                    else
                    {
                        MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Greys or enables the font controls, then resets every grid row and every list entry to
        /// the same defaults. Both the checkbox handler and SetDialogInfo use it.
        /// </summary>
        private void SetSettingGridOnTextmanager(bool fillWholeGrid)
        {
            SetMaskConditionForFont();
            string change = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50");
            FillSettingGridOnUseTextManagerChanged(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, change, Color.LightGray, Color.LightGray, "000", "255", fillWholeGrid);
            ClearMessageSettingsList(messageSettingsList);
        }

        /// <summary>
        /// This method clears the values in message settings list
        /// </summary>
        private void ClearMessageSettingsList(List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> list)
        {
            // Each entry is replaced with a default one. The count stays the same, so a padded
            // list keeps its 1000 entries.
            String change = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50");
            if (list != null && list.Count > 0)
            {
                for (int rwIndex = 0; rwIndex < list.Count; rwIndex++)
                {
                    MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT messageStruct = new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT("", change, Color.LightGray, Color.LightGray, 0, "000", "255");
                    list[rwIndex] = messageStruct;
                }
            }
        }

        /// <summary>
        /// Relabels every row from indexFrom to indexTo, both ends included, with the prefix plus
        /// its index.
        /// </summary>
        private void SetSettingsRowNo(System.Windows.Forms.DataGridView dgvSettings, int indexFrom, int indexTo)
        {
            for (int i = indexFrom; i <= indexTo; i++)
            {
                dgvSettings.Rows[i].Cells[ColNameNo].Value = messagePrefix + i.ToString();
            }
        }



        /// <summary>
        /// This method fills the settings card of the grid for each row whenever
        /// there is change in the use of textmanager checkbox.
        /// </summary>
        /// <param name="dgvsetting"></param>
        /// <param name="change"></param>
        /// <param name="platebackColor"></param>
        /// <param name="textbackColor"></param>
        /// <param name="textText"></param>
        /// <param name="platetext"></param>
        /// <param name="initialize"></param>
        private void FillSettingGridOnUseTextManagerChanged(System.Windows.Forms.DataGridView dgvsetting, String change, Color platebackColor, Color textbackColor, String textText, String platetext, bool initialize)
        {
            // Fills every row currently in the grid, 16 or up to 1000 depending on the method.
            for(Int16 rowIndex = 0; rowIndex < dgvsetting.Rows.Count;rowIndex++)
            {
                FillCellValues(dgvsetting, change, platebackColor, textbackColor, textText,platetext, initialize, rowIndex);
            }
        }

        private void dgvSettings_CellDoubleClick(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on headers report index -1 and are ignored.
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    // Stored before any overlay opens, because the editor's Leave handler and the
                    // colour handler write their results back to this row.
                    selectedRowOnDoubleClick = (short)e.RowIndex;
                    DataGridViewCell selectedCell = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.CurrentCell = selectedCell;
                    OnGridDoubleClick(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, e.ColumnIndex, e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Keeps the overlay editor or colour picker over its cell while the grid scrolls. An empty
        /// display rectangle means the cell is out of view.
        /// </summary>
        private void dgvSettings_Scroll(Object sender, ScrollEventArgs e)
        {
            WNVTextBoxControl txtMessage = MessageSwitchingDisplayPropertiesmessagetabpage.txtMessage;
            DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;

            DataGridViewCell dgvcell = dgvSettings.CurrentCell;
            Rectangle tmpRect =
                dgvSettings.GetCellDisplayRectangle(
                dgvcell.ColumnIndex, dgvcell.RowIndex, true);

            if (txtMessage.Focused)
            {
                if (tmpRect.Width == 0 && tmpRect.Height == 0)
                {
                    // For a cell out of view that becomes the new first row, the overlay is pinned
                    // just under the column headers. Any other hidden cell sends it to negative
                    // coordinates, off the visible grid.
                    if (dgvcell.RowIndex == e.NewValue)
                    {
                        txtMessage.Location =
                            new Point(
                            dgvSettings.GetColumnDisplayRectangle(
                            dgvcell.ColumnIndex, true).Left,
                            dgvSettings.ColumnHeadersHeight);
                    }
                    else
                    {
                        txtMessage.Location =
                            new Point(-txtMessage.Width, -txtMessage.Height);
                    }
                }
                else
                {
                    txtMessage.Location = tmpRect.Location;
                }
            }
            CustomColorPicker customColorPicker = MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker;

            if (customColorPicker.Visible)
            {
                if (tmpRect.Width == 0 && tmpRect.Height == 0)
                {
                    if (dgvcell.RowIndex == e.NewValue)
                    {
                        customColorPicker.Location =
                            new Point(
                            dgvSettings.GetColumnDisplayRectangle(
                            dgvcell.ColumnIndex, true).Left,
                            dgvSettings.ColumnHeadersHeight);
                    }
                    else
                    {
                        customColorPicker.Location = new Point(-customColorPicker.Width, -customColorPicker.Height);
                    }
                }
                else
                {
                    customColorPicker.Location = tmpRect.Location;
                }
            }
        }

        private void txtMessage_MouseWheel(Object sender, MouseEventArgs e)
        {
            DataGridView dgvSettings = MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings;
            // One notch up (Delta 120) scrolls back one row, and two notches down (Delta -240)
            // scroll forward two. Integer division turns a partial delta such as 60 into 0 rows.
            // The move happens only if the new first row stays inside the grid.
            if (dgvSettings.FirstDisplayedScrollingRowIndex - e.Delta / WHEEL_DELTA >= 0 && dgvSettings.FirstDisplayedScrollingRowIndex - e.Delta / WHEEL_DELTA < dgvSettings.Rows.Count)
            {
                dgvSettings.FirstDisplayedScrollingRowIndex -= e.Delta / WHEEL_DELTA;
            }
        }

        private void dgvSettings_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, row 0 is selected. That raises SelectionChanged again, so
                // the button update runs in the nested call and once more here.
                if (MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.SelectedCells.Count > 0)
                {
                    OnGridSelectedIndexChanged(ref MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings);
                }
                else
                {
                    MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Rows[0].Selected = true;
                    OnGridSelectedIndexChanged(ref MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void OnGridSelectedIndexChanged(ref System.Windows.Forms.DataGridView dgvSettings)
        {
            // Up is off on the first row and Down is off on the last. Remove follows whether the
            // selected row's message is non-empty. Focus then goes back to the grid.
            Int32 selectedRowIndex = dgvSettings.SelectedCells[0].RowIndex;
            if (selectedRowIndex == dgvSettings.RowCount - 1)
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnDown.Enabled = false;
            }
            else
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnDown.Enabled = true;
            }
            if (selectedRowIndex == 0)
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnUP.Enabled = false;
            }
            else
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnUP.Enabled = true;
            }

            if (!string.IsNullOrEmpty(dgvSettings.Rows[selectedRowIndex].Cells[ColNameMessage].Value.ToString()))
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = true;
            }
            else
            {
                MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = false;
            }
            dgvSettings.Focus();
        }

        private void OnGridDoubleClick(System.Windows.Forms.DataGridView dgvSettings, int ColumnIndex, int RowIndex)
        {

            // The double-clicked column decides the edit. Message opens the text browser or the
            // inline editor. Change toggles the row's colour override. Text and Plate open the
            // colour picker only on rows already marked with the localized "Y".
            String ColumnName = dgvSettings.Columns[ColumnIndex].Name;
            switch (ColumnName)
            {
                case ColNameMessage:
                    if (MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked)
                    {
                        int txtText = 0;
                        // With the text manager on, the row's ID starts the browser. An empty ID
                        // cell starts it from 0, so editTextId is used.
                        if (!string.IsNullOrEmpty(dgvSettings.Rows[RowIndex].Cells[ColNameTextID].Value.ToString()))
                        {
                            txtText = Convert.ToInt32(dgvSettings.Rows[RowIndex].Cells[ColNameTextID].Value.ToString());
                        }

                        dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value = btnTextID_Click(ref txtText, dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value.ToString());
                        if (string.IsNullOrEmpty(dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value.ToString()))
                        {
                            // A browser result with no text resets the whole selected row.
                            ResetRowData(dgvSettings);
                        }
                        if (txtText != 0)
                        {
                            dgvSettings.Rows[RowIndex].Cells[ColNameTextID].Value = txtText;
                            UpdateValueToMessageSettingsList(messageSettingsList, RowIndex, ColNameTextID, txtText.ToString());
                        }
                        if (!string.IsNullOrEmpty(dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value.ToString()))
                        {
                            MessageSwitchingDisplayPropertiesmessagetabpage.btnRemove.Enabled = true;
                            // Records the highest row index that has received a message through
                            // the browser.
                            if (approxRowNo < RowIndex)
                            {
                                approxRowNo = (short)RowIndex;
                            }
                        }
                        if (RowIndex == 0)
                        {
                            // Row 0's message also becomes the copy's display message.
                            MessageSwitchingDisplayCDC_LocalCopy.DisplayMessage = dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value.ToString();
                        }
                        // Reloads the text of every row from its stored ID, so all rows show the
                        // text manager's current strings after the browser closes.
                        RefreshMessageOfSettings(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings);
                    }
                    else
                    {
                        SetMessageTextToCell(dgvSettings, RowIndex, ColumnIndex);
                    }
                    break;
                case ColNameChange:
                    // The Change column toggles only on rows with a message. Empty or "N" turns to
                    // "Y" with default black text and white plate. "Y" turns back to "N" through
                    // ChangeYtoN.
                    if (!string.IsNullOrEmpty(dgvSettings.Rows[RowIndex].Cells[ColNameMessage].Value.ToString()))
                    {
                        if (string.IsNullOrEmpty(dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value.ToString()) || dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_N_50"))
                        {
                            SetNameChangeToGrid(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, RowIndex, ColumnIndex);

                            // selectedRowOnDoubleClick equals RowIndex here, since the
                            // double-click handler has just set it. The new entry keeps the row's
                            // message and text ID.
                            String message = messageSettingsList[selectedRowOnDoubleClick].message;
                            UInt16 textID = messageSettingsList[selectedRowOnDoubleClick].textID;
                            messageSettingsList[selectedRowOnDoubleClick] = new MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT(message, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"), Color.Black, Color.White, textID, "000", "255");
                        }
                        else
                        {
                            ChangeYtoN(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, RowIndex, ColumnIndex);

                        }
                    }
                    break;

                case ColNameText:
                    if (dgvSettings.Rows[RowIndex].Cells[ColNameChange].Value.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
                    {
                        // The text colour picker offers the text manager colour button only while
                        // the text manager is on. The plate picker below leaves that setting as it
                        // is.
                        MessageSwitchingDisplayPropertiesmessagetabpage.customColorPicker.ShowTMCBtn = MessageSwitchingDisplayPropertiesmessagetabpage.chkTextManager.Checked;
                        SetColorToCell(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, RowIndex, ColumnIndex);
                    }
                    break;

                case ColNamePlate:
                    if (dgvSettings.Rows[RowIndex].Cells[ColNameChange].Value.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50"))
                    {
                        SetColorToCell(MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings, RowIndex, ColumnIndex);
                    }
                    break;

            }
        }

        private void RefreshMessageOfSettings(DataGridView dgvSetting)
        {
            int txtTextID = 0;
            string message = string.Empty;
            if (dgvSetting != null)
            {
                for (int i = 0; i < dgvSetting.RowCount; i++)
                {
                    // Rows whose text ID cell parses as a number get their message from the
                    // one-based ID: ID 12 reads entry 11 of the display text group.
                    if (int.TryParse(dgvSetting.Rows[i].Cells[ColNameTextID].Value.ToString(), out txtTextID))
                    {
                        message = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, txtTextID - 1);
                        dgvSetting.Rows[i].Cells[ColNameMessage].Value = message;
                    }
                }
            }
        }


        /// <summary>
        /// The message and text ID are saved before the reset and put back after it. The row loses
        /// only its colour override and becomes "N".
        /// </summary>
        private void ChangeYtoN(System.Windows.Forms.DataGridView dgvSettings, int rowIndex, int columnIndex)
        {
            String message = dgvSettings.Rows[rowIndex].Cells[ColNameMessage].Value.ToString();
            Int32 textID = Convert.ToInt32(dgvSettings.Rows[rowIndex].Cells[ColNameTextID].Value);
            ResetRowData(dgvSettings, rowIndex);
            dgvSettings.Rows[rowIndex].Cells[ColNameMessage].Value = message;
            dgvSettings.Rows[rowIndex].Cells[ColNameTextID].Value = textID;
            UpdateValueToMessageSettingsList(messageSettingsList, rowIndex, ColNameMessage, message);
            UpdateValueToMessageSettingsList(messageSettingsList, rowIndex, ColNameTextID, textID.ToString());
        }

        private void SetNameChangeToGrid(System.Windows.Forms.DataGridView dgvSettings, int RowIndex, int ColumnIndex)
        {
            // Marks the row "Y": black text cell with white writing and "000", white plate cell
            // with black writing and "255", and a white Change cell. These are the same defaults
            // SaveGridData stores for rows that are not marked.
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Value = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50");
            dgvSettings.Rows[RowIndex].Cells[ColNameText].Style.BackColor = Color.Black;
            dgvSettings.Rows[RowIndex].Cells[ColNameText].Style.ForeColor = Color.White;
            dgvSettings.Rows[RowIndex].Cells[ColNameText].Value = "000";
            dgvSettings.Rows[RowIndex].Cells[ColNamePlate].Style.BackColor = Color.White;
            dgvSettings.Rows[RowIndex].Cells[ColNamePlate].Value = "255";
            dgvSettings.Rows[RowIndex].Cells[ColNamePlate].Style.ForeColor = Color.Black;
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Style.BackColor = Color.White;
            dgvSettings.Rows[RowIndex].Cells[ColumnIndex].Style.ForeColor = Color.Black;


        }
        /// <summary>
        /// Builds six read-only, unsortable columns: No, Message, Change, Text, Plate and the
        /// hidden text ID. Users change cells only through the overlay editor, the colour picker
        /// and double-click toggles, which keep the list in step.
        /// </summary>
        private void CreateSettingsGridview(System.Windows.Forms.DataGridView dgvSettings)
        {
            if (dgvSettings.ColumnCount == 0)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn col = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col.Name = ColNameNo;
                col.HeaderText = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_NO_COLUMN_50");
                col.ReadOnly = true;
                col.Width = 70;
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                dgvSettings.Columns.Add(col);

                col = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col.Name = ColNameMessage;
                col.HeaderText = this.messageTabTitleString;
                col.ReadOnly = true;
                col.Width = 210;
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                dgvSettings.Columns.Add(col);

                col = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col.Name = ColNameChange;
                col.HeaderText = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_MESSAGE_CHANGE_COLUMN_50");
                col.ReadOnly = true;
                col.Width = 70;
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                dgvSettings.Columns.Add(col);

                col = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col.Name = ColNameText;
                col.HeaderText = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_MESSAGE_TEXT_COLUMN_50");
                col.ReadOnly = true;
                col.Width = 90;
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                dgvSettings.Columns.Add(col);
         
                col = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col.Name = ColNamePlate;
                col.HeaderText = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCHINGDISPLAY_PROPERTIES_MESSAGE_PLATE_COLUMN_50");
                col.ReadOnly = true;
                col.Width = 90;
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                // The Plate column is hidden for picture images and unknown image types.
                // radioPicture_CheckedChanged updates it later when the view type changes.
                if (this.newPartLabelCDC.ImageType == eImageType.E_PICTURE_IMAGE || this.newPartLabelCDC.ImageType == eImageType.UNKNOWN)
                {
                    col.Visible = false;
                }
                else
                {
                    col.Visible = true;
                }
                dgvSettings.Columns.Add(col);
                col = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col.Name = ColNameTextID;
                col.ReadOnly = true;
                // The text-ID column is hidden but holds each row's ID for the save and
                // text-manager lookups. Its width is the least a column takes (Windows takes 0 as that
                // least; Mono refuses it).
                col.Width = col.MinimumWidth;
                col.Visible = false;
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                dgvSettings.Columns.Add(col);
            }
        }

        private void dgvSettings_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on any data cell selects its whole row. Header clicks, which report
                // index -1, are ignored.
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Rows[e.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void FillSettingsGridFromList(System.Windows.Forms.DataGridView dgvSetting, List<MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT> list, Int16 rowCount)
        {
            int totalCount = 0;
            String change = XMLResourceManager.Default.GetMLString("WNV_MESSAGESWITCH_DISPLAY_CHANGE_Y_50");
            // Clears the grid and adds one row per list entry, up to rowCount. In bit mode a
            // 1000-entry list shows as 16 rows, and the list itself is left unchanged.
            dgvSetting.Rows.Clear();
            if (list != null)
            {
                totalCount = Math.Min(list.Count, rowCount);
                for (int i = 0; i < totalCount; i++)
                {
                    dgvSetting.Rows.Add();
                    dgvSetting.Rows[i].Cells[ColNameNo].Value = messagePrefix + i.ToString();
                    // With the text browser in use, each row's text is read from its one-based
                    // text ID (ID 3 reads entry 2). Otherwise the stored message is shown.
                    if(MessageSwitchingDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        UInt16 textId = list[i].textID;                      
                       string message = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textId - 1);
                        dgvSetting.Rows[i].Cells[ColNameMessage].Value = message;
                    }
                    else
                    {
                        dgvSetting.Rows[i].Cells[ColNameMessage].Value = list[i].message;
                    }
                    dgvSetting.Rows[i].Cells[ColNameChange].Value = list[i].changeColor;
                    dgvSetting.Rows[i].Cells[ColNameText].Value = list[i].textColorText;
                    dgvSetting.Rows[i].Cells[ColNamePlate].Value = list[i].plateColorText;
                    dgvSetting.Rows[i].Cells[ColNameTextID].Value = list[i].textID;
                    // Rows marked with the localized "Y" show their saved colours. Each foreground
                    // is the label colour the OI type data returns for that RGB. Other rows are
                    // greyed.
                    if (change.Equals(list[i].changeColor))
                    {
                        dgvSetting.Rows[i].Cells[ColNameText].Style.ForeColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryLabelColorFromRGB(list[i].textColor);
                        dgvSetting.Rows[i].Cells[ColNameText].Style.BackColor = list[i].textColor;
                        dgvSetting.Rows[i].Cells[ColNamePlate].Style.ForeColor = ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryLabelColorFromRGB(list[i].plateColor);
                        dgvSetting.Rows[i].Cells[ColNamePlate].Style.BackColor = list[i].plateColor;
                    }
                    else
                    {
                        dgvSetting.Rows[i].Cells[ColNameText].Style.ForeColor = Color.Gray;
                        dgvSetting.Rows[i].Cells[ColNameText].Style.BackColor = Color.LightGray;
                        dgvSetting.Rows[i].Cells[ColNamePlate].Style.ForeColor = Color.Gray;
                        dgvSetting.Rows[i].Cells[ColNamePlate].Style.BackColor = Color.LightGray;
                    }

                    // The Change cell looks active when the row is marked "Y" or has a message,
                    // and greyed otherwise.
                    if (change.Equals(list[i].changeColor) || !string.IsNullOrEmpty(dgvSetting.Rows[i].Cells[ColNameMessage].Value.ToString()))
                    {
                        dgvSetting.Rows[i].Cells[ColNameChange].Style.ForeColor = Color.Black;
                        dgvSetting.Rows[i].Cells[ColNameChange].Style.BackColor = Color.White;
                    }
                    else
                    {
                        dgvSetting.Rows[i].Cells[ColNameChange].Style.ForeColor = Color.Gray;
                        dgvSetting.Rows[i].Cells[ColNameChange].Style.BackColor = Color.LightGray;
                    }

                }
            }

        }

        #endregion

        #endregion
        #region View Properties Tab Methods
        protected override void radioPicture_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // After the base handles the switch, the Plate column is hidden while a picture
                // view is selected. Group-object edits leave the column alone.
                base.radioPicture_CheckedChanged(sender, e);
                if (!newPartLabelCDC.IsGroupObjectProperty)
                    MessageSwitchingDisplayPropertiesmessagetabpage.dgvSettings.Columns[ColNamePlate].Visible = !viewPropertiesTabPage.rdoPicture.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // First parses the text box into the copy's TriggerDevice, then writes that value back
            // into the same box, so the box shows the address as stored in the CDC.
            SetDeviceAddressValuesFromTextBoxToCDC();
            UpdateTextBoxValues(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice, MessageSwitchingDisplayCDC_LocalCopy.TriggerDevice);
        }
        private void SetDeviceAddressValuesFromTextBoxToCDC()
        {
            // Converts the trigger device box's text with the base class's address conversion and
            // stores it in the copy.
            MessageSwitchingDisplayCDC_LocalCopy.TriggerDevice = GetDeviceAddressForCDCValues(MessageSwitchingDisplayPropertiesgeneraltabpage.txtTriggerDevice);
        }
       
        #endregion

        #endregion


    }
}
