using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.TriggerConditionManager;
using Convert = System.Convert;
using WindOINV3.ProjectDB;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects.ShapeComponents;

using WindOINV4.TagManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using DevComponents.Editors;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Message Display Properties Dialog Event Handler.
    /// </summary>
    internal class MessageDisplayPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        #region Class Level Variables
        /// <summary>
        /// Object for the structure STRUCT_CHANNEL_INFO with default size as 8
        /// </summary>
        private struct STRUCT_CHANNEL_INFO
        {
            public string sNo;
            public string sWords;
            public string sDeviceRegistered;

            public STRUCT_CHANNEL_INFO(string No, string DeviceRegistered, string Words)
            {
                sNo = No;
                sWords = Words;
                sDeviceRegistered = DeviceRegistered;
            }
        }
        private List<STRUCT_CHANNEL_INFO> lstSettinglistView = new List<STRUCT_CHANNEL_INFO>();

        /// <summary>
        /// Object for the structure MessageDisplayPropertiesGeneralTabPage 
        /// </summary>
        private MessageDisplayPropertiesGeneralTabPage messageDisplayPropertiesgeneraltabpage;

        /// <summary>
        /// Panel of the general tab page
        /// </summary>
        private DevComponents.DotNetBar.TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// Object for the  MessageDisplay Component
        /// </summary>
        private PartObjectComponent selectedComponent;
        protected MessageDisplayCDC MessageDisplayCDC_LocalCopy; //A temporary CDC copy that will used by the dialog. 
        //The original one available in the MessageDisplay Component will be used for Undo operations.
        protected MessageDisplayCDC MessageDisplayCDC_Original; // Original CDC.
        private WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable;

        private bool bIsAdvanced;
        /// <summary>
        /// Constant for the maximum length of channels.
        /// </summary>
        private const int iTotalChannelsRegistered = 8;
        private int iMaxMesgDispChannels = 0;
        /// <summary>
        /// String for Channel
        /// </summary>
        private string sChannel;
        /// <summary>
        /// String for Primary
        /// </summary>
        private string sPrimary;

        /// <summary>
        /// String for Advanced
        /// </summary>
        private string sAdvanced;
        /// <summary>
        /// String for Message
        /// </summary>
        private string sMessage;
        /// <summary>
        /// String for FontName
        /// </summary>
        private string sFontName;
        /// <summary>
        /// object for class FontDialog
        /// </summary>
        private System.Windows.Forms.FontDialog Font;
        /// <summary>
        /// object for structure LOGFONT
        /// </summary>
        private WindOINV3.CDC.LOGFONT TextLogFont;

        /// <summary>
        /// String for Unregisered
        /// </summary>
        private string sUnregisterd;

        /// <summary>
        /// Prefix of the channel numbers.
        /// </summary>
        private const string channel = "Ch";

        #endregion
        #region Constructor

        public MessageDisplayPropertiesDlgHandler()
        {

        }

        /// <summary>
        /// Constructor for Message Display Properties Dialog Handler
        /// </summary>
        /// <param name="component">Objected for common interface component</param>
        public MessageDisplayPropertiesDlgHandler(IComponent component)
        {
            selectedComponent = (PartObjectComponent)component;
            this.entityID = selectedComponent.EntityID;
            this.layerOrderFrontBack = selectedComponent.LayerOrder;
            // The dialog edits a clone of the component's CDC. newPartLabelCDC points at that same
            // clone, so edits through either field change the same object.
            MessageDisplayCDC_LocalCopy = (MessageDisplayCDC)((MessageDisplayCDC)(((ShapeComponent)selectedComponent).partDataCDC)).Clone();
            MessageDisplayCDC_Original = ((ShapeComponent)selectedComponent).partDataCDC as MessageDisplayCDC;

            // A second clone keeps the state from before editing. It is later compared with the
            // new CDC when image properties and the TextID usage are updated.
            initialPartLabelCDC = (PartCommonDataCDC)MessageDisplayCDC_LocalCopy.Clone();
            newPartLabelCDC = MessageDisplayCDC_LocalCopy;

            newPartLabelCDC.EntityType = eEntityType.E_MESSAGEDISPLAY;
            WindOINV3.RepManager.RepresentationManager.Default.SetPartCurrentName(eEntityType.E_MESSAGEDISPLAY);
            Init();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Method to Init
        /// </summary>
        private void Init()
        {
            ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;

            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");
            this.symbolTable = WNVManager.Default.NV3SymbolTable;

            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            this.partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = this.dialogTitleString;
            /* Set the tab page for General Properties. */
            #region Set the tab page for General Properties.
            this.messageDisplayPropertiesgeneraltabpage = new WindOINV3.DialogManager.MessageDisplayPropertiesGeneralTabPage();
            // The part name is limited to 20 bytes, not 20 characters.
            this.messageDisplayPropertiesgeneraltabpage.txtPartName.MaxByteLength = 20u;
            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, messageDisplayPropertiesgeneraltabpage);
            generalTbItem.Text = this.generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            #endregion

            sUnregisterd = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_UNREGISTERED_DEVICE_50");

            // The base init must run before InitFormatTab, because the format-tab controls in formatPropertiesTabPage
            // are used right after it.
            base.Init(2);
            /* Initialise Format Tabpage. */
            InitFormatTab();

            /*Defect No:2397
             * Set the Encoding attribute as used in TOP-dialog box.
             */
            GetEncoding(messageDisplayPropertiesgeneraltabpage.txtMessage, formatPropertiesTabPage.FontCmbBx.SelectedIndex, messageDisplayPropertiesgeneraltabpage.chkTextManager.Checked, null);

            this.partObjectPropertiesDialog.tabControl1.Refresh();

            // Gets the selected offpattrn from the model object.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            this.IsAdvancedPropVisited = false;
            // Subscribe all the events.
            this.SubscribeEvents();

            // Initialise the UI data from the DLL object.
            this.SetDialogInfo();

            //Defect No: 2519//  
            partObjectPropertiesDialog.Width = this.formatPropertiesTabPage.Width + 60;
            // The dialog size follows the tab page and the format tab. Changing their layout
            // changes the dialog's size.
            partObjectPropertiesDialog.tabControl1.Height = this.messageDisplayPropertiesgeneraltabpage.Height + 50;
            partObjectPropertiesDialog.Height = partObjectPropertiesDialog.tabControl1.Height + 100;
            //Sets the selected tab based on the the Right click option on Screen editor.
            this.SetSelectedTab(selectedComponent);
            // ShowDialog blocks the caller. All saving happens in the event handlers before the
            // dialog closes.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Set Dialog Info.
        /// </summary>
        private void SetDialogInfo()
        {
            try
            {
                MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

                /* Set part name. */
                this.messageDisplayPropertiesgeneraltabpage.txtPartName.Text = MessageDisplayCDC_LocalCopy.PartName;
                /* Set text message. */
                this.messageDisplayPropertiesgeneraltabpage.txtMessage.Text = MessageDisplayCDC_LocalCopy.TextMessage;
                /* Set the maximum length of the text message to 610. To allow the user to enter the device word variables as /Dn along with the fixed text message of 300 characters. */
                messageDisplayPropertiesgeneraltabpage.txtMessage.MaxByteLength = 610u;
                /* Initialise the TextID UI elements. */
                if (MessageDisplayCDC_LocalCopy.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    this.messageDisplayPropertiesgeneraltabpage.txtMessage.Text = MessageDisplayCDC_LocalCopy.TextMessage;
                    this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Value = MessageDisplayCDC_LocalCopy.TextID;
                    this.messageDisplayPropertiesgeneraltabpage.chkTextManager.Checked = true;
                }

                // With no saved name, the TextChanged handler is called by hand so that
                // SavePartName still runs for the empty name.
                if (string.IsNullOrEmpty(MessageDisplayCDC_LocalCopy.PartName))
                {
                    PartNameTxtBx_TextChanged(messageDisplayPropertiesgeneraltabpage.txtPartName, new EventArgs());
                }

                /* Set flange grp panel. */
                this.viewPropertiesTabPage.offGroupPanel.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_FLANGE_GRPBOX_CAPTION_50");


                this.FillChannelGridview();

                // A CDC that never had a mode is treated as Basic before the UI is set up.
                if (MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.NoMode)
                {
                    MessageDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                }

                this.SetCurrentModeOnUI();
            }
            catch (Exception /* objExp */)
            {
                throw;
            }
        }

        protected override void OnBtnOkClick()
        {
            m_ValidateChild = true;
            if (newPartLabelCDC.ImageType != eImageType.NonDeviceImage && viewPropertiesTabPage.rdoPicture.Checked)
            {
                // Validate the selection of off pattern 
                if (!ValidateOnOffPictureSelection())
                {
                    m_ValidateChild = false;
                }
            }
            if (m_ValidateChild == true && (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
            {

                if (m_ValidateChild == true)
                {
                    m_ValidateChild = ValidationForColorAndBlink();
                }
                if (m_ValidateChild == true)
                {
                    // The end point is inclusive. For example, X = 10 with W = 50 gives an end X
                    // of 59.
                    newPartLabelCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
                    newPartLabelCDC.ptEnd = new Point
                         (viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);
                    {
                        ValidateTriggerConditionTab();
                    }
                }
                // Option-tab data is copied into the CDC in Advanced mode even if the colour or
                // blink check above failed.
                this.UpdateOptionTabDataInCDC();
                ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
            }
            if (m_ValidateChild == true)
            {
                ValidateViewTab();
            }
            // Format data and the font type are written whether or not validation passed. The
            // line-spacing check then runs only if everything before it succeeded.
            this.UpdateFormatTabDataInCDC();
            this.newPartLabelCDC.FontType = WindOINV3.CDC.Helper.GetMesssageObjAndSelectSwitchFontTypeByFontIndex(newPartLabelCDC.FontIndex);
            if (m_ValidateChild == true)
            {
                m_ValidateChild = VerifyLineSpacingValue();
            }
            this.UpdateCommentTabDataInCDC();
        }

        /// <summary>
        /// Initializes Format Tab.
        /// </summary>
        public override void InitFormatTab()
        {
            #region Init Functions
            this.SetDeviceImeModeForFormatTab();
            this.LoadFontCmbBx(ref formatPropertiesTabPage.FontCmbBx);
            // With more than nine fonts loaded, the last one is removed, which leaves at most nine
            // entries, index 0 to 8.
            if (formatPropertiesTabPage.FontCmbBx.Items.Count > 9)
            {
                formatPropertiesTabPage.FontCmbBx.Items.RemoveAt(formatPropertiesTabPage.FontCmbBx.Items.Count - 1);
            }
            this.LoadStyleCmbBx(ref formatPropertiesTabPage.StyleCmdEx);
            this.LoadMagnificationCmbBoxes(ref formatPropertiesTabPage.magnificationWcmbBx, ref formatPropertiesTabPage.magnificationHcmbBx);
            this.LoadAlignTextVerticalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
            this.LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
            this.formatPropertiesTabPage.SizeCmbEx.Visible = false;
            this.SetAlignTextHorizontalVertical(true);
            this.formatPropertiesTabPage.chkVerticalWriting.Visible = true;
            this.SetTextColorVisibility(true);
            this.SetChangeColorControlVisibility(true);
            this.SetNumericDisplayVisibility(false);
            SetMessageDataDisplayVisibility(false);
            this.SetNumericDataDisplayVisibility(false);
            this.SetCharacterDisplayVisibility(false);
            this.SetSizeControlVisibility(false);
            this.FormatTabpageSubscribeEvents();
            this.SetFormatPageInformation();
            // Scrolling is switched off and cleared for bit-pattern and non-device images.
            if (newPartLabelCDC.ImageType == eImageType.BitPatternDisplay || newPartLabelCDC.ImageType == eImageType.NonDeviceImage)
            {
                this.formatPropertiesTabPage.chkScroll.Enabled = false;
                this.formatPropertiesTabPage.chkScroll.Checked = false;
            }
            MaskControlsForUseTextManagerForGroupObjects();
            if (this.newPartLabelCDC.IsGroupObjectProperty)
            {
                ShowHideSetMessageDisplayFormatTabControls(true);
            }
            #endregion

        }

        /// <summary>
        /// Method to Subscribe Events
        /// </summary>
        private void SubscribeEvents()
        {
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);

            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);

            this.partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);

            //To enable or disable the Use Text Manager Controls.
            this.messageDisplayPropertiesgeneraltabpage.chkTextManager.CheckedChanged += new EventHandler(UseTextManagerChk_CheckedChanged);

            this.messageDisplayPropertiesgeneraltabpage.txtPartName.TextChanged += new EventHandler(PartNameTxtBx_TextChanged);

            this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.ValueChanged += new EventHandler(this.intIpTextId_ValueChanged);
            this.messageDisplayPropertiesgeneraltabpage.TextIdButtonX.Click += new EventHandler(btnTextID_Click);
            this.messageDisplayPropertiesgeneraltabpage.txtMessage.TextChanged += new EventHandler(txtMessage_TextChanged);
            this.messageDisplayPropertiesgeneraltabpage.btnDelete.Click += new EventHandler(DeleteButton_Click);
            this.messageDisplayPropertiesgeneraltabpage.btnUP.Click += new EventHandler(UPButton_Click);
            this.messageDisplayPropertiesgeneraltabpage.btnDown.Click += new EventHandler(DownButton_Click);
            this.messageDisplayPropertiesgeneraltabpage.dgvChannel.SelectionChanged += new EventHandler(dgvChannel_SelectedIndexChanged);
            this.messageDisplayPropertiesgeneraltabpage.dgvChannel.CellDoubleClick += new DataGridViewCellEventHandler(dgvChannel_CellDoubleClick);
            this.messageDisplayPropertiesgeneraltabpage.intipWord.ValueChanged += new EventHandler(OnInpipWord_ValueChanged);
            this.messageDisplayPropertiesgeneraltabpage.intipWord.Leave += new EventHandler(OnInpipWord_LostFocus);

            /*Defect No:2364*/
            this.messageDisplayPropertiesgeneraltabpage.dgvChannel.CellClick += new DataGridViewCellEventHandler(dgvChannel_CellClick);
            this.messageDisplayPropertiesgeneraltabpage.dgvChannel.KeyDown += new KeyEventHandler(dgvChannel_keyDown);
            this.messageDisplayPropertiesgeneraltabpage.dgvChannel.Scroll += new ScrollEventHandler(dgvChannel_Scroll);
            this.messageDisplayPropertiesgeneraltabpage.dgvChannel.MouseWheel += new MouseEventHandler(dgvChannel_MouseWheel);
            this.messageDisplayPropertiesgeneraltabpage.txtMessage.KeyDown += new KeyEventHandler(TextMessageEnter_Keydown);
        }

        /// <summary>
        /// Fills the Channel Gridview
        /// </summary>
        private void FillChannelGridview()
        {
            DataGridView dgvChannel = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
            int i;

            if (dgvChannel.ColumnCount == 0)
            {
                DataGridViewTextBoxColumn colTextBox = new DataGridViewTextBoxColumn();
                colTextBox.Name = "colNo";
                colTextBox.HeaderText = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_NO_COLUMN_50");
                colTextBox.ReadOnly = true;
                colTextBox.Width = 60;
                dgvChannel.Columns.Add(colTextBox);

                colTextBox = new DataGridViewTextBoxColumn();
                colTextBox.Name = "colDevice";
                colTextBox.HeaderText = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_DEVICE_COLUMN_50");
                colTextBox.ReadOnly = true;
                colTextBox.Width = 206;
                dgvChannel.Columns.Add(colTextBox);

                colTextBox = new DataGridViewTextBoxColumn();
                colTextBox.Name = "colWords";
                colTextBox.HeaderText = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_WORDS_COLUMN_50");
                colTextBox.ReadOnly = true;
                colTextBox.Width = 100;
                dgvChannel.Columns.Add(colTextBox);
            }

            int iChannelCount = 1;

            // With no saved channels, eight unregistered rows are created, each with one word, so
            // the grid always starts with exactly iTotalChannelsRegistered rows.
            if (this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct == null || this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct.Count == 0)
            {
                // This guard keeps a second call from adding another eight rows to the list that
                // is already filled.
                if (lstSettinglistView.Count == 0)
                {
                    for (iChannelCount = 1; iChannelCount <= iTotalChannelsRegistered; iChannelCount++)
                    {
                        lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + iChannelCount.ToString(), sUnregisterd, "1"));
                    }
                }
            }
            else
            {
                for (i = 0; i < this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct.Count; i++)
                {
                    // A stored channel with an empty device is still shown as a row, but under the
                    // unregistered label instead of an empty cell.
                    if (this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct[i].sDevice != String.Empty)
                    {
                        // Numbers come from the running list count rather than the loop index, so
                        // "Ch" numbering stays continuous whatever the stored order was.
                        lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + (lstSettinglistView.Count + 1).ToString(), this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct[i].sDevice, Convert.ToString(this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct[i].iWords)));
                    }
                    else
                    {
                        lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + (lstSettinglistView.Count + 1).ToString(), sUnregisterd, Convert.ToString(this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct[i].iWords)));
                    }
                }
                // Pads the grid up to eight rows. For example, with 3 saved channels the loop adds
                // Ch4 to Ch8, each unregistered with one word.
                if (lstSettinglistView.Count < iTotalChannelsRegistered)
                {
                    for (iChannelCount = (lstSettinglistView.Count); iChannelCount < iTotalChannelsRegistered; iChannelCount++)
                    {
                        lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + (lstSettinglistView.Count + 1).ToString(), sUnregisterd, "1"));
                    }
                }
            }
            try
            {
                // Grid rows are added one at a time and filled by index, which assumes the grid
                // held no rows before this call.
                for (int j = 0; j < lstSettinglistView.Count; j++)
                {
                    dgvChannel.Rows.Add();
                    dgvChannel.Rows[j].Cells["colNo"].Value = lstSettinglistView[j].sNo;
                    // The device column shows the display form of the stored CDC address.
                    // SaveDataOnGeneralTabPage turns that display form back into a CDC address.
                    dgvChannel.Rows[j].Cells["colDevice"].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(lstSettinglistView[j].sDeviceRegistered, true);
                    dgvChannel.Rows[j].Cells["colWords"].Value = lstSettinglistView[j].sWords;
                }
                // Row 0 always exists here, because the list is padded to at least eight entries.
                dgvChannel.Rows[0].Selected = true;
            }
            catch (Exception /* objEx */)
            {
                throw;
            }
        }
        /// <summary>
        /// On the change in Font Combobox, this method is called to validate the message as per the number of characters.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView</param>
        /// <param name="e">Contains no event data.</param>
        protected override void FontCmbBxSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // For group objects the message encoding and byte limit are not touched. Only the
                // font fields below are updated.
                if (!this.newPartLabelCDC.IsGroupObjectProperty)
                {
                    GetEncoding(this.messageDisplayPropertiesgeneraltabpage.txtMessage, this.formatPropertiesTabPage.FontCmbBx.SelectedIndex, this.messageDisplayPropertiesgeneraltabpage.chkTextManager.Checked, null);

                    if (!this.messageDisplayPropertiesgeneraltabpage.chkTextManager.Checked)
                    {
                        WindOINV3.CDC.Helper.LimitTextBoxMaxByteLength(new WindOINV3.Global.WNVTextBoxControl[] { messageDisplayPropertiesgeneraltabpage.txtMessage }, this.dialogTitleString);
                    }
                }
                this.newPartLabelCDC.FontIndex = this.formatPropertiesTabPage.FontCmbBx.SelectedIndex;
                this.newPartLabelCDC.FontType = WindOINV3.CDC.Helper.GetMesssageObjAndSelectSwitchFontTypeByFontIndex(newPartLabelCDC.FontIndex);
                if ((formatPropertiesTabPage.FontCmbBx.SelectedItem) != null)
                {
                    SetFontInfo(this.formatPropertiesTabPage.FontCmbBx.SelectedItem);
                }

                // Index 8 is the last font that InitFormatTab keeps. It uses a size input in place
                // of the magnification boxes.
                if (this.formatPropertiesTabPage.FontCmbBx.SelectedIndex == 8) //Outline font
                {
                    OnStrokfontSelected();
                    this.formatPropertiesTabPage.SizeIntegerInput.Visible = true;
                    this.formatPropertiesTabPage.SizeIntegerInput.Location = this.formatPropertiesTabPage.magnificationWcmbBx.Location;
                    EnableDisableControlsBasedOnSelectedFont(false);
                    this.formatPropertiesTabPage.lblStyle.Visible = true;
                    this.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = true;
                    this.formatPropertiesTabPage.labelSizeForNumUpDown.Location = this.formatPropertiesTabPage.lblMagnification.Location;
                }
                else
                {
                    this.formatPropertiesTabPage.chkVerticalWriting.Enabled = true;
                    bool isSelectedFontScalable = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
                    this.EnableDisableStyleControl(!isSelectedFontScalable);
                    SetMagnificationControlVisibility(!isSelectedFontScalable);
                    this.SetSizeControlVisibility(isSelectedFontScalable);
                    this.formatPropertiesTabPage.labelSizeForNumUpDown.Visible = isSelectedFontScalable;
                }
                this.EnableDisableControlsForGroupProperties();
                // The style is reset to the first entry on every font change. For group objects
                // this happens only when a font is actually selected.
                if ((!this.newPartLabelCDC.IsGroupObjectProperty) || (this.newPartLabelCDC.IsGroupObjectProperty && formatPropertiesTabPage.FontCmbBx.SelectedIndex != -1))
                {
                    if (this.formatPropertiesTabPage.StyleCmdEx.Items.Count > 0)
                    {
                        this.formatPropertiesTabPage.StyleCmdEx.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// On Cilck of Ok Button , storing the data entered in the dialog.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button</param>
        /// <param name="e">Contains no event data.</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool isDeviceNameToBeKeptEmpty = false;
                bool performValidation = ValidationsOnOkButton(ref isDeviceNameToBeKeptEmpty);
                // OnBtnOkClick also runs when validation fails but the ref flag was set.
                // ValidationsOnOkButton never sets that flag, so here the flag stays false.
                if ((performValidation == true) || ((performValidation == false) & isDeviceNameToBeKeptEmpty))
                {
                    this.OnBtnOkClick();
                    // m_ValidateChild is set inside OnBtnOkClick, so nothing is committed and the
                    // dialog stays open if any tab fails validation.
                    if (m_ValidateChild)
                    {
                        AddDevicesToSymbolTable();
                        this.CheckAndAddFormatTabDevices();

                        SetFontInfo(this.formatPropertiesTabPage.FontCmbBx.SelectedItem);

                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);

                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);

                        //To update the n X N table in Global data display portion.
                        if (this.newPartLabelCDC.ImageType == eImageType.E_NO_IMAGE)
                        {
                            UpdatePartList();
                        }

                        if (this.newPartLabelCDC.WinFontONCDC.IsModified)
                        {
                            this.newPartLabelCDC.WinFontONCDC.IsModified = false;
                        }

                        if (this.newPartLabelCDC.WinFontOFFCDC.IsModified)
                        {
                            this.newPartLabelCDC.WinFontOFFCDC.IsModified = false;
                        }

                        ((PartImageCDC)((ShapeComponent)selectedComponent).partDataCDC).ViewMode = eViewMode.None;

                        // Channels and the message must be saved into the local copy before it
                        // replaces the component's CDC a few lines below.
                        this.SaveDataOnGeneralTabPage();
                        this.SetFontInfo(this.formatPropertiesTabPage.FontCmbBx.SelectedItem);

                        ((ShapeComponent)selectedComponent).partDataCDC = this.MessageDisplayCDC_LocalCopy;
                        newPartLabelCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
                        newPartLabelCDC.ptEnd = new Point
                            (viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);

                        selectedComponent.StartPoint = newPartLabelCDC.ptStart;
                        selectedComponent.EndPoint = newPartLabelCDC.ptEnd;
                        // Width and height are end minus start. Because ptEnd is start plus size
                        // minus 1, a size of 100 gives a value of 99.
                        selectedComponent.Width = MessageDisplayCDC_LocalCopy.ptEnd.X - MessageDisplayCDC_LocalCopy.ptStart.X;
                        selectedComponent.Height = MessageDisplayCDC_LocalCopy.ptEnd.Y - MessageDisplayCDC_LocalCopy.ptStart.Y;
                        selectedComponent.LayerOrder = layerOrderFrontBack;

                        WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(this.newPartLabelCDC, initialPartLabelCDC);
                        UpdateSecurityTabDataInComponent(((ShapeComponent)selectedComponent).partDataCDC, IsShowInputColumn);
                        ((ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                        // Trigger-condition registrations are reset only on a successful OK, just
                        // before the dialog closes.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        this.partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Method to Add Devices To SymbolTable
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            if (this.MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                CheckAndAddTrigerConditionDevices();
                CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
        }

        /// <summary>
        /// Cell click event of the datagridview. Used to select the row on which user has clicked.
        /// Defect No: 2258
        /// </summary>
        /// <param name="sender">Represents the DataGridView that raised the event.</param>
        /// <param name="e">contains event data of DataGridViewCellEventArgs</param>
        private void dgvChannel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    this.messageDisplayPropertiesgeneraltabpage.dgvChannel.Rows[e.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// 2 click Cell event of the datagridview. Used for invoking TCE dialog and aslo for showing the intip word.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView</param>
        /// <param name="e">contains event data of DataGridViewCellEventArgs</param>
        private void dgvChannel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    switch (this.messageDisplayPropertiesgeneraltabpage.dgvChannel.Columns[e.ColumnIndex].Name)
                    {

                        case "colDevice":
                            string strTempChanString = this.messageDisplayPropertiesgeneraltabpage.dgvChannel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            // An unregistered cell is passed on as an empty string, so the device
                            // dialog opens with no device filled in.
                            if (sUnregisterd.Equals(strTempChanString))
                            {
                                strTempChanString = string.Empty;
                            }

                            strTempChanString = NV3HelperFunctions.ShowTCEDialogForAll(strTempChanString, "WORD_R_RW", false, false);

                            // A cancelled or empty result leaves the cell unchanged.
                            if (string.IsNullOrEmpty(strTempChanString))
                            {
                                break;
                            }
                            this.messageDisplayPropertiesgeneraltabpage.dgvChannel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strTempChanString;
                            this.messageDisplayPropertiesgeneraltabpage.btnDelete.Enabled = true;
                            break;

                        case "colWords":
                            DataGridView dgvchannel = messageDisplayPropertiesgeneraltabpage.dgvChannel;
                            IntegerInput InputWord = this.messageDisplayPropertiesgeneraltabpage.intipWord;

                            /* Only for the registered channels the columns will contain data and so the control InputWord will be made visible. */
                            if (Convert.ToString(dgvchannel.Rows[e.RowIndex].Cells["colDevice"].Value) != sUnregisterd)
                            {
                                dgvchannel.Controls.Add(this.messageDisplayPropertiesgeneraltabpage.intipWord);
                                InputWord.Location = dgvchannel.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                                InputWord.Size = dgvchannel.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Size;

                                InputWord.Visible = true;
                                //Defect No: 2457
                                InputWord.Value = Convert.ToInt16(dgvchannel.CurrentCell.Value);
                                InputWord.BringToFront();
                                InputWord.Focus();
                                break;
                            }
                            else
                            {
                                InputWord.Visible = false;
                                InputWord.SendToBack();
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// Method to scroll the selected cell.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView</param>
        /// <param name="e">contains event data of DataGridViewScrollEventArgs</param>
        private void dgvChannel_Scroll(object sender, ScrollEventArgs e)
        {
            // The overlaid word editor does not move with the grid, so it is hidden when the grid
            // scrolls.
            if (this.messageDisplayPropertiesgeneraltabpage.intipWord.Focused)
            {
                OnInpipWord_LostFocus(null, null);
            }
        }

        /// <summary>
        /// Event Handler For MouseWheel. 
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView.</param>
        /// <param name="e">contains event data of DataGridViewMouseEventArgs </param>
        private void dgvChannel_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                HandledMouseEventArgs hme = e as HandledMouseEventArgs;

                if (this.messageDisplayPropertiesgeneraltabpage.intipWord.Focused)
                {
                    // The wheel is swallowed while the word editor has focus, so the wheel changes
                    // the editor value rather than scrolling the grid out from under it.
                    hme.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Key down Event Handler For changing focus of buttons(delete,up,down). 
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView</param>
        /// <param name="e">contains event data of KeyEventArgs</param>
        private void dgvChannel_keyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Tab moves to the first enabled button in the order Delete, Up, Down. If neither
                // Delete nor Up is enabled, Down gets focus without checking whether it is
                // enabled.
                if (e.KeyCode == Keys.Tab)
                {
                    if (!this.messageDisplayPropertiesgeneraltabpage.btnDelete.Enabled)
                        if (!this.messageDisplayPropertiesgeneraltabpage.btnUP.Enabled)
                            this.messageDisplayPropertiesgeneraltabpage.btnDown.Focus();
                        else
                            this.messageDisplayPropertiesgeneraltabpage.btnUP.Focus();
                    else
                        this.messageDisplayPropertiesgeneraltabpage.btnDelete.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Cell Touch event of the datagridview. Used for enabling and disabling Delete,UP,Down buttons.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView</param>
        /// <param name="e">Contains no event data.</param>
        private void dgvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.messageDisplayPropertiesgeneraltabpage.dgvChannel.SelectedCells.Count > 0)
                {
                    DataGridView dgvChannel = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
                    int iRowIndex = dgvChannel.SelectedCells[0].RowIndex;
                    // Down is disabled on the last row and Up on the first, which keeps the move
                    // handlers within the grid.
                    if (iRowIndex == (dgvChannel.RowCount - 1))
                    {
                        this.messageDisplayPropertiesgeneraltabpage.btnDown.Enabled = false;
                    }
                    else
                    {
                        this.messageDisplayPropertiesgeneraltabpage.btnDown.Enabled = true;
                    }
                    if (iRowIndex == 0)
                    {
                        this.messageDisplayPropertiesgeneraltabpage.btnUP.Enabled = false;
                    }
                    else
                    {
                        this.messageDisplayPropertiesgeneraltabpage.btnUP.Enabled = true;
                    }
                    /* Defect No:1837- Start */
                    if (dgvChannel.Rows[iRowIndex].Cells["colDevice"].Value.ToString() == sUnregisterd)
                        this.messageDisplayPropertiesgeneraltabpage.btnDelete.Enabled = false;
                    else
                        this.messageDisplayPropertiesgeneraltabpage.btnDelete.Enabled = true;
                    /* Defect No:1837- End */
                    dgvChannel.Focus();
                }
            }
            catch (Exception /*e1*/)
            {
                throw;
            }
        }
        /// <summary>
        /// Method called on the change in TextID NumericUpDown control to change the message accordingly.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class IntegerInput</param>
        /// <param name="e">Contains no event data.</param>
        private void intIpTextId_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                IntegerInput ipTextID = sender as IntegerInput;
                OnTextID_Changed(ipTextID.Text, ipTextID.Value);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// Method called on TextId change.
        /// </summary>
        /// <param name="textidText">Text ID.</param>
        /// <param name="textidValue">Text ID value.</param>
        private void OnTextID_Changed(string textidText, int textidValue)
        {
            // An empty Text ID or a Text ID of 0 means no text is chosen, and the message is
            // cleared. Otherwise the Text ID counts from 1, so Text ID 5 reads message index 4.
            if (!string.IsNullOrEmpty(textidText) && textidText != "0")
            {
                /*Defect No: 2071 */
                messageDisplayPropertiesgeneraltabpage.txtMessage.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textidValue - 1);
                this.MessageDisplayCDC_LocalCopy.TextID = System.Convert.ToInt32(textidText);
            }
            else
            {
                this.messageDisplayPropertiesgeneraltabpage.txtMessage.Text = string.Empty;
            }
        }

        /// <summary>
        /// Method to Set Channel GridRows 
        /// </summary>
        /// <param name="fromindex">Represents the index from whihc the grid rows are set</param>
        private void SetChannelGridRows_OnIndextChange(int fromindex)
        {
            DataGridView dchnGrid = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
            for (int i = fromindex; i < dchnGrid.RowCount; i++)
            {
                dchnGrid.Rows[i].Cells["colNo"].Value = channel + (i + 1).ToString();
            }
        }

        /// <summary>
        /// Method to delete the selected grid row and set the index
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button</param>
        /// <param name="e">Contains no event data.</param>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dchnGrid = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
                if (dchnGrid.SelectedCells.Count > 0)
                {
                    int iRowIndex = dchnGrid.SelectedCells[0].RowIndex;
                    // Deleting keeps the grid at eight rows. The remaining rows move up and are
                    // renumbered, then an unregistered row is added at the end.
                    dchnGrid.Rows.RemoveAt(iRowIndex);

                    SetChannelGridRows_OnIndextChange(iRowIndex);

                    dchnGrid.Rows.Add();
                    // The name is fixed rather than built from the row count, which is right only
                    // while the grid has eight rows.
                    dchnGrid.Rows[dchnGrid.RowCount - 1].Cells["colNo"].Value = "Ch8";
                    dchnGrid.Rows[dchnGrid.RowCount - 1].Cells["colDevice"].Value = sUnregisterd; //Defect No 1837 changes
                    dchnGrid.Rows[dchnGrid.RowCount - 1].Cells["colWords"].Value = 1;

                    // Called directly so the button states match the row that is now selected.
                    dgvChannel_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// Method to reshuffle selected grid row,when clicked on UP button
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button</param>
        /// <param name="e">Contains no event data.</param>
        private void UPButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dchnGrid = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
                if (dchnGrid.SelectedCells.Count > 0)
                {
                    int iRowIndex = dchnGrid.SelectedCells[0].RowIndex;
                    DataGridViewRow dgvRow = dchnGrid.Rows[iRowIndex];
                    dchnGrid.Rows.RemoveAt(iRowIndex);
                    // The same row object is moved up by one, and the rows from the new position
                    // down are renumbered so "Ch" stays in order.
                    dchnGrid.Rows.Insert(iRowIndex - 1, dgvRow);
                    dchnGrid.CurrentCell = dchnGrid.Rows[iRowIndex - 1].Cells["colDevice"];
                    dchnGrid.Rows[iRowIndex - 1].Selected = true;

                    SetChannelGridRows_OnIndextChange(iRowIndex - 1);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// Method to reshuffle selected grid row,when clicked on DOWN button
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button</param>
        /// <param name="e">Contains no event data.</param>
        private void DownButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dchnGrid = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
                if (dchnGrid.SelectedCells.Count > 0)
                {
                    int iRowIndex = dchnGrid.SelectedCells[0].RowIndex;
                    DataGridViewRow dgvRow = dchnGrid.Rows[iRowIndex];
                    dchnGrid.Rows.RemoveAt(iRowIndex);
                    dchnGrid.Rows.Insert(iRowIndex + 1, dgvRow);
                    dchnGrid.CurrentCell = dchnGrid.Rows[iRowIndex + 1].Cells["colDevice"];
                    dchnGrid.Rows[iRowIndex + 1].Selected = true;

                    // Renumbering starts one row above the old position, or at 0, so both moved
                    // rows get new numbers.
                    if (iRowIndex > 0)
                    {
                        SetChannelGridRows_OnIndextChange(iRowIndex - 1);
                    }
                    else
                    {
                        SetChannelGridRows_OnIndextChange(0);
                    }
                }
            }
            catch (Exception /*e1*/)
            {
                throw;
            }
        }

        /// <summary>
        /// Called on the selction change of the IntipObject to display the selected device in the grid.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView</param>
        /// <param name="e">Contains no event data.</param>
        private void OnInpipWord_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgvchnGrid = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
                // The word count is written to the first selected row, which the double-click set
                // to the row being edited.
                int iRowIndex = dgvchnGrid.SelectedCells[0].RowIndex;
                dgvchnGrid.Rows[iRowIndex].Cells["colWords"].Value = this.messageDisplayPropertiesgeneraltabpage.intipWord.Value;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// On LostFocus of the IntipObject hides the control
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class dataGridView</param>
        /// <param name="e">Contains no event data.</param>
        private void OnInpipWord_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.messageDisplayPropertiesgeneraltabpage.intipWord.Visible = false;
                this.messageDisplayPropertiesgeneraltabpage.intipWord.SendToBack();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// Button click event of the Textid Browse button
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button.</param>
        /// <param name="e">Contains no event data.</param>
        private void btnTextID_Click(object sender, EventArgs e)
        {
            TextBrowserDialogHandler textManagerObj = new TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC, messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Value);
            if (DialogResult.OK == textManagerObj.TextManagerDlg.DialogResult)
            {
                int textID = WNVManager.Default.MessageBrowserCDC.SelectedTextID;
                string message = string.Empty;
                // The selected Text ID counts from 1, so it is lowered by one to get the message
                // index.
                message = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, textID - 1);
                this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Value = textID;
                this.messageDisplayPropertiesgeneraltabpage.txtMessage.Text = message;
            }
        }

        /// <summary>
        /// Method to set Message
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class RichTextBox</param>
        /// <param name="e">Contains no event data.</param>
        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            // Every edit goes straight into the local copy. The component's CDC changes only when
            // OK replaces it.
            MessageDisplayCDC_LocalCopy.TextMessage = this.messageDisplayPropertiesgeneraltabpage.txtMessage.Text;
        }

        /// <summary>
        /// Enter keydown event of the textmessage.On pressing enter, focus will be shifted to Ok button.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button.</param>
        /// <param name="e">contains event data of KeyEventArgs </param>
        private void TextMessageEnter_Keydown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.messageDisplayPropertiesgeneraltabpage.txtMessage.Focus();
            }
        }

        /// <summary>
        /// Enables or disables the UI (ipTextId, cmbTextGroup, customClrPkrTextColorF and btnTextColor)
        /// </summary>		
        private void UseTextManagerChk_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = messageDisplayPropertiesgeneraltabpage.chkTextManager.Checked;

            this.messageDisplayPropertiesgeneraltabpage.lblTextID.Visible = enable;
            this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Visible = enable;

            this.messageDisplayPropertiesgeneraltabpage.TextIdButtonX.Visible = enable;
            this.messageDisplayPropertiesgeneraltabpage.lblMessage.Enabled = !enable;
            this.messageDisplayPropertiesgeneraltabpage.txtMessage.Enabled = !enable;
            this.formatPropertiesTabPage.FontCmbBx.Enabled = !enable;
            this.formatPropertiesTabPage.lblFont.Enabled = !enable;
            // Switching the Text Manager option resets the font to the default, because the font
            // box is locked while Text Manager is in use.
            this.SetDefaultFont(this.formatPropertiesTabPage.FontCmbBx);
            this.newPartLabelCDC.UseTextBrowser = GetCheckedStatusofCheckboxControl(this.messageDisplayPropertiesgeneraltabpage.chkTextManager);
            if (enable)
            {
                this.formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = true;
                this.formatPropertiesTabPage.btnTextColor2.ShowTMCBtn = true;
                this.formatPropertiesTabPage.btnTextColor3.ShowTMCBtn = true;
            }
            else
            {
                // Text Manager colours are not allowed without the Text Manager, so such colours
                // fall back to black, red and white.
                this.formatPropertiesTabPage.customClrPkrTextColorF.ShowTMCBtn = false;
                if (this.formatPropertiesTabPage.customClrPkrTextColorF.IsTMCColor())
                {
                    this.formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor = System.Drawing.Color.Black;
                }

                this.formatPropertiesTabPage.btnTextColor2.ShowTMCBtn = false;
                if (this.formatPropertiesTabPage.btnTextColor2.IsTMCColor())
                {
                    this.formatPropertiesTabPage.btnTextColor2.SelectedColor = System.Drawing.Color.Red;
                }

                this.formatPropertiesTabPage.btnTextColor3.ShowTMCBtn = false;
                if (this.formatPropertiesTabPage.btnTextColor3.IsTMCColor())
                {
                    this.formatPropertiesTabPage.btnTextColor3.SelectedColor = System.Drawing.Color.White;
                }
            }
            this.LoadAligntextVerticalCbmBx(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
            // Centre vertical alignment is changed to Top here.
            if (this.newPartLabelCDC.TextAlignVertical == eTextAlign.E_ALIGN_CENTER)
            {
                this.newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;
                this.LoadAlignTexthorizontalcmbBx(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                this.SetAlignTextHorizontalCmbBXSelection(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
                this.newPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;
            }
            this.SetAlignTextVerticalCmbBXSelection(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
            if (this.messageDisplayPropertiesgeneraltabpage.chkTextManager.Checked == true)
            {
                OnTextID_Changed(this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Text, this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Value);
            }
        }

        /// <summary>
        /// Button cancel click event to close the dialog.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button</param>
        /// <param name="e">Contains no event data.</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.partObjectPropertiesDialog.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        /// <summary>
        /// Enable or disables the UI for the currentmode.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            if (MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = this.advancedBtnText;
                SetMessageDataDisplayVisibility(false);
                return;
            }
            else if (MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                SetMessageDataDisplayVisibility(true);
                triggerConditionPropertiesTabPage.lblInputLine.Visible = false;
                triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;
                partObjectPropertiesDialog.btnAdvancedBasic.Text = this.basicBtnText;
                this.IsAdvancedPropVisited = true;
                IsAdvancedPropVisited = true;
            }
        }
        /// <summary>
        /// Method called on the click of the BtnAdvancedBasic
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for class Button</param>
        /// <param name="e">Contains no event data.</param>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
                {
                    //Defect(2371): 
                    /*Added to decide whether to show High or Default security on Option Tab. */
                    IsAdvancedPropVisited = true;
                    this.MessageDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                    if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.triggerConditionTbItem))
                    {
                        // The trigger and option tabs are added at fixed positions 3 and 4, and
                        // only once.
                        this.partObjectPropertiesDialog.tabControl1.Tabs.Insert(3, this.triggerConditionTbItem);
                        this.partObjectPropertiesDialog.tabControl1.Refresh();
                        MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                    }

                    if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.optionTbItem))
                    {
                        partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, this.optionTbItem);
                        this.partObjectPropertiesDialog.tabControl1.Refresh();
                        MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                    }

                }
                else if (this.MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                {
                    // Leaves an advanced tab before it is removed, so a tab that no longer exists
                    // is not left selected.
                    if (this.partObjectPropertiesDialog.tabControl1.SelectedTab == this.triggerConditionTbItem || this.partObjectPropertiesDialog.tabControl1.SelectedTab == this.optionTbItem)
                    {
                        this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.formatTbItem;
                    }
                    this.MessageDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                    //To enable the (Alert Trigger Condition Tab Page) OK button 
                    if (newPartLabelCDC.ViewMode != eViewMode.NORMAL)
                    {
                        IsAdvancedPropVisited = true;
                    }
                    RemoveFromOptionAndTriggerCondtionTab();
                }
                this.SetCurrentModeOnUI();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Method to Validations On Ok Button
        /// </summary>
        /// <param name="isDeviceNameToBeKeptEmpty">Device Name(Empty)</param>
        /// <returns>True or false</returns>
        private bool ValidationsOnOkButton(ref bool isDeviceNameToBeKeptEmpty)
        {
            bool performValidation = true;
            //Performs validations on Ok click only if advanced properties are modified or the object is being changed from Advanced to Basic mode.
            if (IsAdvancedPropVisited || (MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE && MessageDisplayCDC_Original.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
            {
                // If the user cancels the reset prompt, the general-tab check is skipped and false
                // is returned.
                performValidation = ValidationsForAdvancedAndBasicMode();
            }
            if (performValidation == true)
            {

                performValidation = ValidationForGeneralTabPage();
            }
            return performValidation;
        }

        /// <summary>
        /// Method to Validation For General Tab Page
        /// </summary>
        /// <returns>True or false</returns>
        private bool ValidationForGeneralTabPage()
        {
            bool performValidation = false;
            // CheckDevices always returns true, so whether this passes depends only on the message
            // check below.
            if (CheckDevices())
            {
                // ValidateInputedMessage receives iMaxMesgDispChannels by ref, after CheckDevices
                // has set it to the count of valid registered channels. Validation passes only
                // when the helper brings that count back to zero.
                if (WindOINV3.CDC.Helper.ValidateInputedMessage(this.messageDisplayPropertiesgeneraltabpage.txtMessage.Text, ref iMaxMesgDispChannels) && iMaxMesgDispChannels == 0)
                {
                    performValidation = true;
                }
                else
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                    MessageBox.Show(this.errMessageInvalidVariable, this.dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.messageDisplayPropertiesgeneraltabpage.txtMessage.Focus();
                }
            }

            return performValidation;
        }

        /// <summary>
        /// Method to Validations For Advanced and Basic Mode
        /// </summary>
        /// <returns>True or false</returns>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool performValidation = true;
            if (MessageDisplayCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                //alert the user that changing to basic will reset the advanced properties...!

                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, this.dialogTitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    performValidation = true;
                    //reset to default values for advanced.
                    this.newPartLabelCDC.Scroll = eCheckState.E_UNCHECKED;
                    ((PartCommonDataCDC)this.newPartLabelCDC).AlignTextDependingOnLengthOfVariableMessage = eCheckState.E_UNCHECKED;
                    this.newPartLabelCDC.ScrollSpeed = 3;
                    ResetTriggerConditionSettings();
                    ResetColorAndBlinkSettings();
                    ResetOptionTabSettings();
                    IsAdvancedPropVisited = false;
                    layerOrderFrontBack = LayerOrderFrontBack.FRONT_LAYER;
                }
                else
                {
                    performValidation = false;
                }
            }

            return performValidation;
        }
        /// <summary>
        /// Checks the devices assigned in the datagridview and counts the registered channels.
        /// </summary>
        private bool CheckDevices()
        {
            DataGridView dchnGrid = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;
            //Defect No: 2176
            iMaxMesgDispChannels = 0;
            string sDevice;

            for (int i = 0; i < dchnGrid.Rows.Count; i++)
            {
                sDevice = Convert.ToString(dchnGrid.Rows[i].Cells["colDevice"].Value);

                // Rows still showing the unregistered label are skipped. Each remaining row that
                // passes the device check adds one to the count of channels.
                if (sUnregisterd != sDevice)
                {
                    if (!ValidateSelectedDeviceName(sDevice, "WORD_R_RW"))
                    {
                        // An invalid device only moves the current cell to that row. It does not
                        // stop the loop and does not change the return value.
                        dchnGrid.CurrentCell = dchnGrid.Rows[i].Cells["colDevice"];
                    }
                    else
                    {
                        iMaxMesgDispChannels++;
                    }
                }
            }

            return true;
        }

        #region SaveDataOnGeneralTabPage

        /// <summary>
        /// Save Data On General Tab Page
        /// </summary>
        private void SaveDataOnGeneralTabPage()
        {
            this.newPartLabelCDC.ONLabelColor = this.formatPropertiesTabPage.customClrPkrTextColorF.SelectedColor;

            // The Text ID is kept only when Text Manager is checked; otherwise it is saved as 0.
            this.MessageDisplayCDC_LocalCopy.TextID = this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Value;
            if (this.messageDisplayPropertiesgeneraltabpage.chkTextManager.Checked)
            {
                this.newPartLabelCDC.UseTextBrowser = eCheckState.E_CHECKED;
                this.MessageDisplayCDC_LocalCopy.TextID = this.messageDisplayPropertiesgeneraltabpage.TextIDintegerinput.Value;
            }
            else
            {
                this.newPartLabelCDC.UseTextBrowser = eCheckState.E_UNCHECKED;
                this.MessageDisplayCDC_LocalCopy.TextID = 0;
            }


            this.MessageDisplayCDC_LocalCopy.TextMessage = this.messageDisplayPropertiesgeneraltabpage.txtMessage.Text;
            // The previous channel list is thrown away. Only rows whose device cell differs from
            // the unregistered label are stored, in grid order, so unregistered gaps between
            // channels are dropped.
            this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct = new List<MessageDisplayCDC.CHANNEL_INFO_STRUCT>();
            List<MessageDisplayCDC.CHANNEL_INFO_STRUCT> lstChannelInfo = this.MessageDisplayCDC_LocalCopy.ChannelInfoStruct;
            DataGridView dgChannel = this.messageDisplayPropertiesgeneraltabpage.dgvChannel;

            int iRowCount;
            for (iRowCount = 0; iRowCount < this.messageDisplayPropertiesgeneraltabpage.dgvChannel.RowCount; iRowCount++)
            {
                if (dgChannel.Rows[iRowCount].Cells["colDevice"].Value.ToString() != sUnregisterd)
                {
                    // The word count is read back from the cell text through Convert.ToInt16. A
                    // cell holding text that is not a number throws here, and that exception is
                    // caught in BtnOk_Click.
                    lstChannelInfo.Add(new MessageDisplayCDC.CHANNEL_INFO_STRUCT(
                        WindOINV4.TagManager.NV3HelperFunctions.GetDeviceAddressForCDCValues(dgChannel.Rows[iRowCount].Cells["colDevice"].Value.ToString(), null), Convert.ToInt16(dgChannel.Rows[iRowCount].Cells["colWords"].Value.ToString())));
                    //Added for device name persistance in NV4
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dgChannel.Rows[iRowCount].Cells["colDevice"].Value.ToString());
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles the Leave event of the messageDisplayPropertiesgeneraltabpage.
        /// </summary>
        /// <param name="sender">Represents the class that raised the event.Here its object for messageDisplayPropertiesgeneraltabpage</param>
        /// <param name="e">Contains no event data.</param>
        private void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            SavePartName(messageDisplayPropertiesgeneraltabpage.txtPartName);
        }
        #endregion
    }
}
