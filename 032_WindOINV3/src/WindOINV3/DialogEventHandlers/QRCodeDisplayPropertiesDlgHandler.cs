/*
 * Drives the modal properties dialog for a QR code part. The constructor works on a cloned copy of
 * the part's data, Init builds the tabs and shows the dialog, and SetDialogInfo copies that data
 * into the General and View tab controls. While the dialog is open, event handlers edit an
 * eight-row channel grid, switch controls on and off, pick devices and pictures, and redraw a
 * preview. Pressing OK runs ValidationOnOKButton, then SaveQRCodeInfo writes the controls back
 * into the copy, and only then is the copy assigned to the selected component, with undo data
 * recorded. The QRCodeDisplayCDC_LocalCopy field and the grid rows are the shared state that all
 * these steps read and write.
 */
namespace WindOINV3.DialogEventHandlers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Text;

    using WindOINV3.Data.DataObjects;
    using WindOINV3.Common.Factory;
    using WindOINV3.Common;
    using WindOINV3.DialogManager;
    using WindOINV3.CDC;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using WindOINV3.TriggerConditionManager;
    using WindOINV3.ProjectDB;
    using WindOINV4.WNVHelp;
    using WindOINV4.TagManager;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

    using WindLDR.CommonInterfaces.TagManager;
    using DevComponents.DotNetBar;
    using WindOINV3.PictureManager;

    /// <summary>
    /// This class handles all events of the QR Code Display Dialog.
    /// </summary>
    internal class QRCodeDisplayPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// Localized error texts shown by ValidationOnOKButton, each loaded once when the handler
        /// is created; errMessageInvalidWidth blocks OK, while warMessageInvalidWidth only asks a
        /// Yes/No question and lets the user keep the size.
        /// </summary>
        string errMessageInvalidVar = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ERROR_INVALID_VAR_50");
        string errMessageOverMaxLength = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ERROR_EXCEED_50");
        string errMessageNoneInfo = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ERROR_NO_DATA_50");
        string errMessageLogoLevel = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ERROR_CORRECTION_50");
        string errMessageLogoEmpty = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ERROR_ICON_50");
        string errMessageInvalidWidth = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ERROR_INVALID_WIDTH_50");
        string warMessageInvalidWidth = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_WARNNING_EXCEED_50");

        /// <summary>
        /// Localized names of the text encodings. Init adds them to cmbEncode in an order that
        /// differs from the order of these fields, and EncodeText is stored as the combo index, so
        /// the Add order in Init decides which stored number means which encoding.
        /// </summary>
        string encodeUTF8 = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_UTF8_50");
        string encodeWestern = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_WEST_50");
        string encodeJapanese = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_JAP_50");
        string encodeSChinese = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_SCIN_50");
        string encodeTChinese = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_TCIN_50");
        string encodeHangul = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_HANG_50");
        string encodeCentralEuro = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_CENEUR_50");
        string encodeBaltic = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_BALT_50");
        string encodeCyrillic = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_ENCODE_CYRI_50");

        QRCodeDisplayPropertiesGeneralTabPage qrCodeDisplayPropertiesGeneralTabPage;
        QRCodeDisplayPropertiesViewTabPage qrCodeDisplayPropertiesViewTabPage;
        TabControlPanel generalTbCtrlPanel;
        PartObjectComponent selectedComponent;

        /// <summary>
        /// Working copy of the part data that every tab reads from and writes to. It replaces the
        /// component's partDataCDC only in BtnOk_Click after validation passes, so closing the
        /// dialog any other way leaves the component holding its earlier data object.
        /// </summary>
        protected QRCodeDisplayCDC QRCodeDisplayCDC_LocalCopy;
        ISymbolTable symbolTable;

        /// <summary>
        /// Number of rows the channel list is padded to; FillChannelGridview adds placeholder rows
        /// until the list has this many.
        /// </summary>
        private const int iTotalChannelsRegistered = 8;
        /// <summary>
        /// Count of registered channel rows found by CheckDevices; ValidationOnOKButton then hands
        /// it by reference to Helper.ValidateInputedMessage and accepts the message only if the
        /// value comes back as zero.
        /// </summary>
        private int iMaxMesgDispChannels;
        /// <summary>
        /// Localized placeholder text shown in the Device column of an unused channel row. Every
        /// test for an unused row compares cell text against this string, so a row counts as unused
        /// only when its text matches exactly.
        /// </summary>
        private string sUnregisterd;
        private const string channel = "Ch";
        /// <summary>
        /// Row data built by FillChannelGridview from the saved channels. It is only appended to;
        /// later edits and SaveQRCodeInfo work on the grid rows, not on this list.
        /// </summary>
        private List<STRUCT_CHANNEL_INFO> lstSettinglistView = new List<STRUCT_CHANNEL_INFO>();
        /// <summary>
        /// Shared out target for PictureManager.TryGetPicture in SetDialogInfo, DrawQRPreview and
        /// btnBrowse_Click, so it holds whichever picture was looked up last.
        /// </summary>
        private PictureCDC pictureCDC = new PictureCDC();

        /// <summary>
        /// Constructs the  QRCodeDisplayPropertiesDlgHandler
        /// </summary> 
        public QRCodeDisplayPropertiesDlgHandler()
        {
            
        }

        /// <summary>
        /// Constructs the QRCodeDisplayPropertiesDlgHandler with seclected component.
        /// </summary>
        /// <param name="component"></param>
        public QRCodeDisplayPropertiesDlgHandler(WindOINV3.Common.IComponent component)
        {
            // The component is cast to PartObjectComponent here and to ShapeComponent below, so
            // whatever is passed in must be both. The constructor does not return until the dialog
            // closes, because Init ends with the modal ShowDialog call.
            this.selectedComponent = (PartObjectComponent)component;
            this.entityID = this.selectedComponent.EntityID;
            this.layerOrderFrontBack = this.selectedComponent.LayerOrder;
            // All dialog edits go to this clone; the component keeps its own partDataCDC object
            // until BtnOk_Click assigns the clone to it.
            this.QRCodeDisplayCDC_LocalCopy = (QRCodeDisplayCDC)((ShapeComponent)this.selectedComponent).partDataCDC.Clone();
            //Used for Manually generating undo steps
            this.initialPartLabelCDC = (PartCommonDataCDC)this.QRCodeDisplayCDC_LocalCopy.Clone();
            // newPartLabelCDC is the same object as the working copy, not another clone, so the
            // undo step built in BtnOk_Click compares the untouched second clone against the
            // edited copy.
            this.newPartLabelCDC = this.QRCodeDisplayCDC_LocalCopy;
            this.newPartLabelCDC.EntityType = eEntityType.QRCode;
            WindOINV3.RepManager.RepresentationManager.Default.SetPartCurrentName(eEntityType.QRCode);
            this.Init();

        }

        /// <summary>
        /// Builds the dialog in a fixed order: General, View, trigger condition, Option, Security
        /// when enabled, then Comment. That order makes General tab index 0 and View index 1, which
        /// ValidationOnOKButton relies on when it switches tabs to show an error. Events are
        /// subscribed before SetDialogInfo fills the controls, so setting checkboxes and colours
        /// there already fires their handlers. Showing the dialog modally is the last step, after
        /// sizing and tab selection.
        /// </summary>
        private void Init()
        {
            ((ShapeComponent)this.selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;

            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_DATADISPLAY_PROPERTIES_DIALOG_TITLE_50");
            this.symbolTable = WNVManager.Default.NV3SymbolTable;
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            this.partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            this.partObjectPropertiesDialog.Text = this.dialogTitleString;

            //Arrange As Required
            this.partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;
            // Hides the Advanced button and shifts the remaining buttons: Cancel takes the
            // Advanced button's place and OK takes Cancel's old place.
            System.Drawing.Point pt = this.partObjectPropertiesDialog.btnCancel.Location;
            this.partObjectPropertiesDialog.btnCancel.Location = this.partObjectPropertiesDialog.btnAdvancedBasic.Location;
            this.partObjectPropertiesDialog.btnOk.Location = pt;


            this.qrCodeDisplayPropertiesGeneralTabPage = new QRCodeDisplayPropertiesGeneralTabPage();
            // The part name limit is counted in bytes, not characters.
            this.qrCodeDisplayPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            this.CreateTabPage(ref this.generalTbItem, ref this.generalTbCtrlPanel, qrCodeDisplayPropertiesGeneralTabPage);
            this.generalTbItem.Text = this.generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.generalTbItem);

            sUnregisterd = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_DATA_UNREGISTER_50");
            // The four correction levels are added as L, M, Q, H at indices 0 to 3. SetDialogInfo
            // and SaveQRCodeInfo convert between this index and EcLevel with a plain cast, and the
            // icon check in ValidationOnOKButton treats index 3 as the H entry.
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.Items.Add("L (7%)");
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.Items.Add("M (15%)");
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.Items.Add("Q (25%)");
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.Items.Add("H (30%)");
            // H is only the initial choice; SetDialogInfo replaces it with the saved EcLevel.
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.Text = "H (30%)";

            // UTF-8 is item 0, the same value SaveQRCodeInfo stores when the encoding combo is
            // disabled.
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeUTF8);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeJapanese);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeWestern);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeSChinese);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeTChinese);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeHangul);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeCentralEuro);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeBaltic);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Items.Add(this.encodeCyrillic);
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Text = this.encodeUTF8;

            this.qrCodeDisplayPropertiesViewTabPage = new QRCodeDisplayPropertiesViewTabPage();
            this.CreateTabPage(ref this.viewTbItem, ref viewTbCtrlPanel, this.qrCodeDisplayPropertiesViewTabPage);
            this.viewTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_TITLE_50");
            // Default colours only; SetDialogInfo replaces them with the saved colours.
            this.qrCodeDisplayPropertiesViewTabPage.foreColor.SelectedColor = Color.Black;
            this.qrCodeDisplayPropertiesViewTabPage.backColor.SelectedColor = Color.White;

            // The shorter screen side limits the margin. For a 480 by 272 screen the shorter side
            // is 272, so the margin maximum is (272 - 42) / 2 = 115.
            int _maxSizeW = WNVManager.Default.ActiveScreen.GetComponent().Height <= WNVManager.Default.ActiveScreen.GetComponent().Width ?
                WNVManager.Default.ActiveScreen.GetComponent().Height : WNVManager.Default.ActiveScreen.GetComponent().Width;
            this.qrCodeDisplayPropertiesViewTabPage.ipMargin.MaxValue = (_maxSizeW - 42) / 2;

            // The size maximum is the shorter screen side plus one, for example 273 on a 480 by
            // 272 screen.
            this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.MaxValue = WNVManager.Default.ActiveScreen.GetComponent().Height <= WNVManager.Default.ActiveScreen.GetComponent().Width ?
                WNVManager.Default.ActiveScreen.GetComponent().Height + 1 : WNVManager.Default.ActiveScreen.GetComponent().Width + 1;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.viewTbItem);

            this.AddTriggerConditionTabToPropertiesDlg();

            //Create/Add the Option Tab Page and Panel for Components
            this.optionPropertiesTabPage = new CommonOptionPropertiesTabPage();
            this.CreateTabPage(ref this.optionTbItem, ref this.optionTbCtrlPanel, this.optionPropertiesTabPage);
            this.optionTbItem.Text = this.optionTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.optionTbItem);
            this.InitOptionTab();
            MultiLanguage.Default.UpdateControlText(optionTbCtrlPanel);
            // The Security tab is added only when user security functions are on, so the Comment
            // tab's position depends on this setting.
            if (UserManagerCDC.Instance.UseSecurityFunctions)
            {

                this.AddSecurityTabToPropertiesDlg();
            }

            this.AddCommentTabToPropertiesDlg();

            //Events Subscription
            this.SubscribeEvents();

            //Informs CDC/dialog Initialization
            this.SetDialogInfo();
            
            //Adjust with current control size
            this.partObjectPropertiesDialog.tabControl1.Height = this.qrCodeDisplayPropertiesGeneralTabPage.Height + 50;
            // Runs after SetDialogInfo: the tab control has just been sized to the General page
            // height plus 50, and the dialog is made 100 taller than the tab control.
            this.partObjectPropertiesDialog.Height = this.partObjectPropertiesDialog.tabControl1.Height + 100;

            // sets the selected tab in the dialog based on last selected tab
            SetSelectedTab(this.selectedComponent);
            this.partObjectPropertiesDialog.ShowDialog();

        }

        /// <summary>
        /// Wires each control to its handler. It must run before SetDialogInfo, because loading
        /// values into the checkboxes and colour pickers there relies on these handlers to update
        /// enabled states and the preview.
        /// </summary>
        private void SubscribeEvents()
        {
            this.qrCodeDisplayPropertiesGeneralTabPage.chkTextID.CheckedChanged += new EventHandler(chkTextID_CheckedChanged);

            this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.SelectionChanged += new EventHandler(dgvChannel_SelectedIndexChanged);
            // intipWord is a single integer editor that CellDoubleClick places over a Words cell;
            // its ValueChanged writes the value into the selected row, and Leave hides it again.
            this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.CellDoubleClick += new DataGridViewCellEventHandler(dgvChannel_CellDoubleClick);
            qrCodeDisplayPropertiesGeneralTabPage.intipWord.ValueChanged += new EventHandler(OnInpipWord_ValueChanged);
            qrCodeDisplayPropertiesGeneralTabPage.intipWord.Leave += new EventHandler(OnInpipWord_LostFocus);

            this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.CellClick += new DataGridViewCellEventHandler(dgvChannel_CellClick);
            // The Scroll and MouseWheel handlers keep the floating Words editor from staying over
            // the wrong cell while the grid moves.
            this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.Scroll += new ScrollEventHandler(dgvChannel_Scroll);
            this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.MouseWheel += new MouseEventHandler(dgvChannel_MouseWheel);
            this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.KeyDown += new KeyEventHandler(dgvChannel_keyDown);

            this.qrCodeDisplayPropertiesGeneralTabPage.btnDelete.Click += new EventHandler(DeleteButton_Click);
            this.qrCodeDisplayPropertiesGeneralTabPage.btnUP.Click += new EventHandler(UPButton_Click);
            this.qrCodeDisplayPropertiesGeneralTabPage.btnDown.Click += new EventHandler(DownButton_Click);

            this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.CheckedChanged += new EventHandler(chkStatusReport_CheckedChanged);
            this.qrCodeDisplayPropertiesGeneralTabPage.btnTextIDDevice.Click += new EventHandler(btnTextIDDevice_Click);
            this.qrCodeDisplayPropertiesGeneralTabPage.btnRefreshDevice.Click += new EventHandler(btnRefreshDevice_Click);
            this.qrCodeDisplayPropertiesGeneralTabPage.btnStatusReport.Click += new EventHandler(btnStatusReport_Click);

            //=> To support enter hit action in QR TextBox
            this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.KeyDown += new KeyEventHandler(TextMessageEnter_Keydown);

            this.qrCodeDisplayPropertiesViewTabPage.foreColor.SelectedColorChanged += new EventHandler(foreColor_SelectedColorChanged);
            this.qrCodeDisplayPropertiesViewTabPage.backColor.SelectedColorChanged += new EventHandler(backColor_SelectedColorChanged);
            this.qrCodeDisplayPropertiesViewTabPage.chkUseMargin.CheckedChanged += new EventHandler(chkUseMargin_CheckedChanged);
            this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.CheckedChanged += new EventHandler(chkUseIcon_CheckedChanged);
            this.qrCodeDisplayPropertiesViewTabPage.btnBrowse.Click += new EventHandler(btnBrowse_Click);
            this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.ValueChanged += new EventHandler(ipSizeW_ValueChanged);
            this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Leave += new EventHandler(ipMargin_Leave);
            this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Leave += new EventHandler(ipCordX_Leave);
            this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Leave += new EventHandler(ipCordY_Leave);
            this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Leave += new EventHandler(ipSizeW_Leave);

            //Click of Ok button
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
        }

        /// <summary>
        /// Copies the working copy into the controls. Because events are already subscribed,
        /// setting chkUseMargin, chkUseIcon and the colour pickers here runs their handlers when a
        /// value changes. The explicit EnableDisable calls cover the case where a value stays the
        /// same and no event fires.
        /// </summary>
        void SetDialogInfo()
        {
            MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
            this.QRCodeDisplayCDC_LocalCopy.CurrentMode = eCurrentMode.DialogMode;

            this.qrCodeDisplayPropertiesGeneralTabPage.txtPartName.Text = this.QRCodeDisplayCDC_LocalCopy.PartName;
            if(string.IsNullOrEmpty(this.QRCodeDisplayCDC_LocalCopy.PartName))
            {
                // With an empty saved name the handler is called directly, not raised as an event,
                // so SavePartName runs on the empty text box.
                PartNameTxtBx_TextChanged(qrCodeDisplayPropertiesGeneralTabPage.txtPartName, new EventArgs());
            }
            // The saved level is used directly as the combo index; see the item order in Init.
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.SelectedIndex = (int)this.QRCodeDisplayCDC_LocalCopy.EcLevel;

            this.qrCodeDisplayPropertiesGeneralTabPage.chkTextID.Checked = this.QRCodeDisplayCDC_LocalCopy.UseTextID;
            this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Checked = this.QRCodeDisplayCDC_LocalCopy.SetStatusDevice;
            // Only one data source is loaded: the text ID device when UseTextID is set, otherwise
            // the fixed message. This matches what SaveQRCodeInfo keeps for each mode.
            if (this.QRCodeDisplayCDC_LocalCopy.UseTextID)
            {
                UpdateTextBoxValues(qrCodeDisplayPropertiesGeneralTabPage.txtTextIDDevice, this.QRCodeDisplayCDC_LocalCopy.TextIDDevice);
            }
            else
            {
                this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text = this.QRCodeDisplayCDC_LocalCopy.TextMessage;
            }
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.SelectedIndex = this.QRCodeDisplayCDC_LocalCopy.EncodeText;

            // The grid must be filled before EnableDisableGeneralControls, which reads the Device
            // cells to decide whether any channel is registered.
            FillChannelGridview();

            UpdateTextBoxValues(qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice, this.QRCodeDisplayCDC_LocalCopy.RefreshDevice);
            // The status device is shown only when SetStatusDevice is set; SaveQRCodeInfo stores
            // it as empty otherwise.
            if (this.QRCodeDisplayCDC_LocalCopy.SetStatusDevice)
            {
                UpdateTextBoxValues(qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport, this.QRCodeDisplayCDC_LocalCopy.StatusDevice);
            }
            this.EnableDisableGeneralControls();
            this.EnableDisableErrorStatusControls();

            this.EnableDisableMargin();
            this.EnableDisableIcon();
            this.qrCodeDisplayPropertiesViewTabPage.foreColor.SelectedColor = this.QRCodeDisplayCDC_LocalCopy.OffOrFlangeForeColor;
            this.qrCodeDisplayPropertiesViewTabPage.backColor.SelectedColor = this.QRCodeDisplayCDC_LocalCopy.OffOrFlangeBackColor;
            this.qrCodeDisplayPropertiesViewTabPage.chkUseMargin.Checked = this.QRCodeDisplayCDC_LocalCopy.IfUseMargin;
            // When margins are off the input shows 8 rather than the stored value, because
            // SaveQRCodeInfo stores 0 in that case.
            this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Value = (this.QRCodeDisplayCDC_LocalCopy.IfUseMargin) ? this.QRCodeDisplayCDC_LocalCopy.Margin : 8;

            this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.Checked = this.QRCodeDisplayCDC_LocalCopy.IfUseIcon;
            // The icon name is shown only for a positive picture ID that PictureManager can find.
            // Otherwise the name box stays empty, and ValidationOnOKButton rejects OK while Use
            // Icon is checked.
            if (this.QRCodeDisplayCDC_LocalCopy.IfUseIcon && this.QRCodeDisplayCDC_LocalCopy.IconImageID > 0)
            {
                if (PictureManager.Default.TryGetPicture(this.QRCodeDisplayCDC_LocalCopy.IconImageID, out pictureCDC))
                    this.qrCodeDisplayPropertiesViewTabPage.txtUseIcon.Text = pictureCDC.PictureName;
            }

            this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Value = this.QRCodeDisplayCDC_LocalCopy.ptStart.X;
            this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Value = this.QRCodeDisplayCDC_LocalCopy.ptStart.Y;
            // Sizes are inclusive of both end points: ptStart.X 10 and ptEnd.X 109 give a width of
            // 109 - 10 + 1 = 100.
            this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Value = this.QRCodeDisplayCDC_LocalCopy.ptEnd.X - this.QRCodeDisplayCDC_LocalCopy.ptStart.X + 1;
            this.qrCodeDisplayPropertiesViewTabPage.ipSizeH.Value = this.QRCodeDisplayCDC_LocalCopy.ptEnd.Y - this.QRCodeDisplayCDC_LocalCopy.ptStart.Y + 1;

            // Drawn last so the preview uses the loaded colours, margin and icon settings.
            this.DrawQRPreview();
        }

        /// <summary>
        /// Builds the three-column No/Device/Words grid, creating the columns only if the grid has
        /// none. With no saved channels it makes eight placeholder rows, Ch1 to Ch8, each with one
        /// word. Otherwise each saved channel becomes a row in saved order, labelled by position,
        /// and placeholders pad the list up to eight. For example, three saved channels give rows
        /// Ch1 to Ch3 from the data and Ch4 to Ch8 as placeholders.
        /// </summary>
        private void FillChannelGridview()
        {
            DataGridView dgv = this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
            if (dgv.ColumnCount == 0)
            {
                DataGridViewTextBoxColumn nocol = new DataGridViewTextBoxColumn();
                nocol.Name = "colNo";
                nocol.HeaderText = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_DATA_NO_50");
                nocol.ReadOnly = true;
                nocol.Width = 60;
                nocol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(nocol);

                nocol = new DataGridViewTextBoxColumn();
                nocol.Name = "colDevice";
                nocol.HeaderText = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_DATA_DEVICE_50");
                nocol.ReadOnly = true;
                nocol.Width = 246;
                nocol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(nocol);

                nocol = new DataGridViewTextBoxColumn();
                nocol.Name = "colWords";
                nocol.HeaderText = XMLResourceManager.Default.GetMLString("WNV_QR_CODE_DISPLAY_DATA_WORDS_50");
                nocol.ReadOnly = true;
                nocol.Width = 100;
                nocol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(nocol);
            }

            int i = 1;
            if (this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct == null || this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct.Count == 0)
            {
                // The list is filled only while it is empty, so a second call in this branch does
                // not add another set of placeholders.
                if (this.lstSettinglistView.Count == 0)
                {
                    for (i = 1; i <= iTotalChannelsRegistered; i++)
                    {
                        this.lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + i.ToString(), sUnregisterd, "1"));
                    }
                }
            }
            else
            {
                i = 0;
                for (i = 0; i < this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct.Count; i++)
                {
                    // A saved entry with an empty device still gets its own row, shown with the
                    // placeholder text but keeping its stored word count.
                    if(this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct[i].sDevice != string.Empty)
                        this.lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + (this.lstSettinglistView.Count+1).ToString(), 
                            this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct[i].sDevice,
                            Convert.ToString(this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct[i].iWords)));
                    else
                        this.lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + (this.lstSettinglistView.Count + 1).ToString(), sUnregisterd, 
                            Convert.ToString(this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct[i].iWords)));
                }
                // Padding labels come from the list's current length, so they continue the
                // numbering after the saved rows.
                if (this.lstSettinglistView.Count < iTotalChannelsRegistered)
                {
                    for (i = this.lstSettinglistView.Count; i < iTotalChannelsRegistered; i++)
                        this.lstSettinglistView.Add(new STRUCT_CHANNEL_INFO(channel + (this.lstSettinglistView.Count + 1).ToString(), sUnregisterd, "1"));
                }
            }
            // Rows are filled by index i, which assumes the grid had no rows before this call.
            // Device text is shown in display form here, and SaveQRCodeInfo converts it back with
            // GetDeviceAddressForCDCValues.
            for (i = 0; i < this.lstSettinglistView.Count; i++)
            {
                dgv.Rows.Add();
                dgv.Rows[i].Cells["colNo"].Value = lstSettinglistView[i].sNo;
                dgv.Rows[i].Cells["colDevice"].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(lstSettinglistView[i].sDeviceRegistered, true);
                dgv.Rows[i].Cells["colWords"].Value = lstSettinglistView[i].sWords;
            }
            // The list has at least eight entries by now, so row 0 exists. Selecting it raises
            // SelectionChanged, which sets the Up, Down and Delete button states.
            dgv.Rows[0].Selected = true;
            
        }
        /// <summary>
        /// Switches between the two data sources. With Use Text ID checked, only the text ID device
        /// controls are active; otherwise the message box and the channel panel are. The encoding
        /// combo is active only in message mode with at least one registered channel. The refresh
        /// controls and the status checkbox are active when text ID is on or a channel is
        /// registered, and the status device fields also need the status checkbox checked. For
        /// example, message mode with all eight rows unregistered disables encoding, refresh and
        /// status.
        /// </summary>
        private void EnableDisableGeneralControls()
        {
            bool bEnabled = this.qrCodeDisplayPropertiesGeneralTabPage.chkTextID.Checked;
            this.qrCodeDisplayPropertiesGeneralTabPage.txtTextIDDevice.Enabled = bEnabled;
            this.qrCodeDisplayPropertiesGeneralTabPage.btnTextIDDevice.Enabled = bEnabled;

            this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Enabled = !bEnabled;
            this.qrCodeDisplayPropertiesGeneralTabPage.DataGroupPanel.Enabled = !bEnabled;

            bool dataPnlState = false;
            if (this.qrCodeDisplayPropertiesGeneralTabPage.DataGroupPanel.Enabled)
            {
                foreach (DataGridViewRow dr in this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.Rows)
                {
                    // Cells[1] is the Device column, the second column FillChannelGridview adds;
                    // the loop stops at the first row whose text is not the placeholder.
                    if (!sUnregisterd.Equals(dr.Cells[1].Value.ToString()))
                    {
                        dataPnlState = true;
                        break;
                    }
                }
            }
            this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Enabled = !bEnabled & dataPnlState;

            this.qrCodeDisplayPropertiesGeneralTabPage.lblRefreshDevice.Enabled = bEnabled|dataPnlState;
            this.qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice.Enabled = bEnabled|dataPnlState;
            this.qrCodeDisplayPropertiesGeneralTabPage.btnRefreshDevice.Enabled = bEnabled | dataPnlState;

            this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Enabled = bEnabled | dataPnlState;
            this.qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport.Enabled = this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Enabled
                                                                                    && this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Checked;
            this.qrCodeDisplayPropertiesGeneralTabPage.btnStatusReport.Enabled = this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Enabled
                                                                                    && this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Checked;
        }

        /// <summary>
        /// Sets the two status device controls from the checkbox alone. In SetDialogInfo it runs
        /// after EnableDisableGeneralControls, so its result is the one that stands for these
        /// controls; it also runs on every status checkbox change.
        /// </summary>
        void EnableDisableErrorStatusControls()
        {
            bool bEnabled = this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Checked;

            this.qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport.Enabled = bEnabled;
            this.qrCodeDisplayPropertiesGeneralTabPage.btnStatusReport.Enabled = bEnabled;

        }

        /// <summary>
        /// Called on load and from chkUseMargin_CheckedChanged. The margin value stays in the input
        /// while it is disabled, and SaveQRCodeInfo ignores it then.
        /// </summary>
        void EnableDisableMargin()
        {
            this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Enabled = this.qrCodeDisplayPropertiesViewTabPage.chkUseMargin.Checked;
            this.qrCodeDisplayPropertiesViewTabPage.lblDots.Enabled = this.qrCodeDisplayPropertiesViewTabPage.chkUseMargin.Checked;
        }

        /// <summary>
        /// Only the icon controls follow Use Icon here. IconImageID itself is cleared in
        /// SaveQRCodeInfo when the box is unchecked.
        /// </summary>
        void EnableDisableIcon()
        {
            this.qrCodeDisplayPropertiesViewTabPage.txtUseIcon.Enabled = this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.Checked;
            this.qrCodeDisplayPropertiesViewTabPage.btnBrowse.Enabled = this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.Checked;
        }

        /// <summary>
        /// Renders a preview into pBoxQRCode. It always encodes a fixed sample text rather than the
        /// entered message, so the preview reflects colours, margin and icon placement, not the
        /// real code. The module scale is how many whole times the scale-1 image width fits into
        /// the space left inside the margins, with a floor of 1. For example, a 200-pixel box with
        /// margin 15 leaves 170; if the scale-1 image were 25 wide, the scale would be 170 / 25 =
        /// 6.
        /// </summary>
        void DrawQRPreview()
        {
            int _size = this.qrCodeDisplayPropertiesViewTabPage.pBoxQRCode.Size.Width;
            // The preview uses a fixed 15-pixel margin when margins are on, not the ipMargin
            // value.
            int _margin = this.qrCodeDisplayPropertiesViewTabPage.chkUseMargin.Checked ? 15 : 0;

            Size _smallest_size = Helper.GetQRImageSize("https://qr.example/", ErrorCorrectionLevel.H, 1, Color.Black, Color.White);
            int _detale = (_size - _margin * 2) >= _smallest_size.Width ? (_size - _margin * 2) / _smallest_size.Width : 1;

            Bitmap _logo = null;
            if (this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.Checked && this.QRCodeDisplayCDC_LocalCopy.IconImageID > 0)
            {
                if (PictureManager.Default.TryGetPicture(this.QRCodeDisplayCDC_LocalCopy.IconImageID, out pictureCDC))
                {
                    // The picture is loaded at 100 by 100 and made transparent at the configured
                    // colour when the picture asks for it; Helper.GetLogoImage then fits it to the
                    // inner drawing square.
                    Bitmap _image = Helper.GetBitmap(pictureCDC.PictureFilePath, 100, 100);
                    if (pictureCDC.IsTransparentColor)
                    {
                        _image.MakeTransparent(ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr);
                    }

                    _logo = Helper.GetLogoImage(_image, _size - _margin * 2);
                    // The source bitmap is disposed only when GetLogoImage returned a different
                    // object, so the logo drawn below is never a disposed bitmap.
                    if (!ReferenceEquals(_logo, _image))
                    {
                        _image.Dispose();
                    }
                }
            }

            Bitmap _image_qr = (Bitmap)Helper.GenerateQRImage("https://qr.example/", ErrorCorrectionLevel.H, _detale,
                this.qrCodeDisplayPropertiesViewTabPage.foreColor.SelectedColor,
                this.qrCodeDisplayPropertiesViewTabPage.backColor.SelectedColor);

            // The final image fills the background with the back colour, stretches the QR image
            // into the square inside the margins, and draws the logo on top.
            Bitmap _image_show = new Bitmap(_size, _size);
            using (Graphics _graph = Graphics.FromImage(_image_show))
            {
                _graph.Clear(this.qrCodeDisplayPropertiesViewTabPage.backColor.SelectedColor);
                _graph.DrawImage(_image_qr, _margin, _margin, _size - _margin * 2, _size - _margin * 2);
                if (_logo != null)
                {
                    // The logo is centred in the inner square. A 200 box, margin 15 and logo width
                    // 50 give (200 - 30 - 50) / 2 + 15 = 75; the same offset is used for x and y,
                    // and the logo height is not consulted.
                    int _pt = (_size - _margin * 2 - _logo.Width) / 2 + _margin;
                    _graph.DrawImage(_logo, _pt, _pt);
                }
            }
            _image_qr.Dispose();
            if (_logo != null)
            {
                _logo.Dispose();
            }

            // The new image is assigned before the old one is disposed, so the picture box never
            // holds a disposed image.
            Image _old_image = this.qrCodeDisplayPropertiesViewTabPage.pBoxQRCode.Image;
            this.qrCodeDisplayPropertiesViewTabPage.pBoxQRCode.Image = _image_show;
            if (_old_image != null)
            {
                _old_image.Dispose();
            }
        }

        /// <summary>
        /// Writes every control back into the working copy and is called only after
        /// ValidationOnOKButton has passed. Values tied to disabled controls are stored as empty or
        /// zero: the refresh device is kept only when its text box is enabled, the status device
        /// only when its checkbox is both enabled and checked, and the encoding index only when the
        /// combo is enabled, otherwise 0.
        /// </summary>
        private void SaveQRCodeInfo()
        {
            this.QRCodeDisplayCDC_LocalCopy.PartName = qrCodeDisplayPropertiesGeneralTabPage.txtPartName.Text;
            this.QRCodeDisplayCDC_LocalCopy.EcLevel = (ErrorCorrectionLevel)qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.SelectedIndex;

            this.QRCodeDisplayCDC_LocalCopy.UseTextID = this.qrCodeDisplayPropertiesGeneralTabPage.chkTextID.Checked;
            if (this.QRCodeDisplayCDC_LocalCopy.UseTextID)
            {
                // ChangeState is refreshed from the screen state number only in text ID mode.
                this.QRCodeDisplayCDC_LocalCopy.TextIDDevice = GetDeviceAddressForCDCValues(qrCodeDisplayPropertiesGeneralTabPage.txtTextIDDevice);
                this.QRCodeDisplayCDC_LocalCopy.ChangeState = WNVScreenEntityManager.Default.GetScreenStateNumber();
                this.QRCodeDisplayCDC_LocalCopy.TextMessage = string.Empty;
                // In text ID mode the message and all channels are dropped. This assigns a new
                // empty list, so the list that came with the cloned data is not changed in place.
                this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct = new List<QRCodeDisplayCDC.CHANNEL_INFO_STRUCT>();
            }
            else
            {
                this.QRCodeDisplayCDC_LocalCopy.TextIDDevice = string.Empty;
                this.QRCodeDisplayCDC_LocalCopy.TextMessage = this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text;

                // The channel list is rebuilt from the grid in its current row order, so Up and
                // Down moves change the saved order. Placeholder rows are skipped, so the saved
                // list has no gaps: registered devices in rows 2 and 5 become entries 0 and 1.
                this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct = new List<QRCodeDisplayCDC.CHANNEL_INFO_STRUCT>();
                int i = 0;
                List<QRCodeDisplayCDC.CHANNEL_INFO_STRUCT> _temp = this.QRCodeDisplayCDC_LocalCopy.ChannelInfoStruct;
                DataGridView dgv = this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                for (i = 0; i < this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.RowCount; i++)
                {
                    if (dgv.Rows[i].Cells["colDevice"].Value.ToString() != sUnregisterd)
                    {
                        // Words is read through ToString and Convert.ToInt16 because the cell can
                        // hold a string from FillChannelGridview or a number set by the Words
                        // editor or by Delete.
                        _temp.Add(new QRCodeDisplayCDC.CHANNEL_INFO_STRUCT(
                            NV3HelperFunctions.GetDeviceAddressForCDCValues(dgv.Rows[i].Cells["colDevice"].Value.ToString()),
                            Convert.ToInt16(dgv.Rows[i].Cells["colWords"].Value.ToString())));
                        // Each registered device is also passed, in its display text, to
                        // CheckAndAddNewSymbolForDisplayDevice.
                        WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(dgv.Rows[i].Cells["colDevice"].Value.ToString());
                    }
                    
                }
            }

            if (this.qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice.Enabled)
            {
                this.QRCodeDisplayCDC_LocalCopy.RefreshDevice = GetDeviceAddressForCDCValues(qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice);
            }
            else
            {
                this.QRCodeDisplayCDC_LocalCopy.RefreshDevice = string.Empty;
            }

            this.QRCodeDisplayCDC_LocalCopy.SetStatusDevice = this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Enabled
                && this.qrCodeDisplayPropertiesGeneralTabPage.chkStatusReport.Checked;
            if (this.QRCodeDisplayCDC_LocalCopy.SetStatusDevice)
            {
                this.QRCodeDisplayCDC_LocalCopy.StatusDevice = GetDeviceAddressForCDCValues(qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport);
            }
            else
            {
                this.QRCodeDisplayCDC_LocalCopy.StatusDevice = string.Empty;
            }

            if (this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.Enabled)
            {
                this.QRCodeDisplayCDC_LocalCopy.EncodeText = this.qrCodeDisplayPropertiesGeneralTabPage.cmbEncode.SelectedIndex;
            }
            else
            {
                this.QRCodeDisplayCDC_LocalCopy.EncodeText = 0;
            }

            this.QRCodeDisplayCDC_LocalCopy.OffOrFlangeForeColor = this.qrCodeDisplayPropertiesViewTabPage.foreColor.SelectedColor;
            this.QRCodeDisplayCDC_LocalCopy.OffOrFlangeBackColor = this.qrCodeDisplayPropertiesViewTabPage.backColor.SelectedColor;
            this.QRCodeDisplayCDC_LocalCopy.IfUseMargin = this.qrCodeDisplayPropertiesViewTabPage.chkUseMargin.Checked;
            // Margin is stored as 0 when unused; SetDialogInfo shows 8 in that case.
            this.QRCodeDisplayCDC_LocalCopy.Margin = (this.QRCodeDisplayCDC_LocalCopy.IfUseMargin) ? this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Value : 0;
            this.QRCodeDisplayCDC_LocalCopy.IfUseIcon = this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.Checked;
            // btnBrowse_Click writes IconImageID directly during editing. Here it is kept only if
            // Use Icon is checked, and a zero ID also clears both picture paths.
            this.QRCodeDisplayCDC_LocalCopy.IconImageID = (this.QRCodeDisplayCDC_LocalCopy.IfUseIcon) ? this.QRCodeDisplayCDC_LocalCopy.IconImageID : (ushort)0;
            if (this.QRCodeDisplayCDC_LocalCopy.IconImageID == 0)
            {
                this.QRCodeDisplayCDC_LocalCopy.IconImagePicPath = string.Empty;
                this.QRCodeDisplayCDC_LocalCopy.IconImagePicLibPath = string.Empty;
            }

            // SmallestEdge starts at 42. In message mode with text, it becomes the width of the QR
            // image for the message at scale 2, with every backslash-@ pair removed first, which
            // is the same text ValidationOnOKButton measures.
            int _tmp_edge = 42;
            if (!this.QRCodeDisplayCDC_LocalCopy.UseTextID && !string.IsNullOrEmpty(this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text))
            {
                _tmp_edge = Helper.GetQRImageSize(this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text.Replace("\\@", string.Empty), this.QRCodeDisplayCDC_LocalCopy.EcLevel, 2, Color.Black, Color.White).Width;
            }
            this.QRCodeDisplayCDC_LocalCopy.SmallestEdge = _tmp_edge;

            // The inputs hold inclusive sizes, so one is subtracted to reach the end point: X 10
            // with size 100 gives ptEnd.X 109.
            int width = this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Value - 1;
            int height = this.qrCodeDisplayPropertiesViewTabPage.ipSizeH.Value - 1;
            this.QRCodeDisplayCDC_LocalCopy.ptStart = new Point(this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Value, this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Value);
            this.QRCodeDisplayCDC_LocalCopy.ptEnd = new Point(
                this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Value + width,
                this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Value + height
                );//Seems to be end point & start point difference resolves with +1 & -1

            // Option and Comment tab values are written last, into the same working copy.
            this.UpdateOptionTabDataInCDC();
            this.UpdateCommentTabDataInCDC();
        }

        /// <summary>
        /// Runs the checks in a fixed order and shows at most one error, because every later check
        /// is guarded by bRet. On failure it switches to the tab holding the bad control, 0 for
        /// General or 1 for View, and focuses that control. Text ID mode checks only the text ID
        /// device; message mode checks the channel devices, the message placeholders, a 512-byte
        /// limit and that there is some data. The refresh and status devices, the icon rules,
        /// trigger conditions, QR width and position follow.
        /// </summary>
        private bool ValidationOnOKButton()
        {
            bool bRet = true;
            // bytes stays 0 in text ID mode and is still passed to GetBiggestSizeEdge below.
            int bytes = 0;
            if (qrCodeDisplayPropertiesGeneralTabPage.chkTextID.Checked)
            {
                // The text ID device must pass the word read or read/write check; no message box
                // is shown in this method for that case.
                if (!ValidateSelectedDeviceNameForInvalidCase(this.qrCodeDisplayPropertiesGeneralTabPage.txtTextIDDevice, "WORD_R_RW"))
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                    qrCodeDisplayPropertiesGeneralTabPage.txtTextIDDevice.Focus();
                    bRet = false;
                }
            }
            else 
            {
                // channelCount receives the sum of the Words values of all registered rows from
                // CheckDevices, not the number of rows.
                int channelCount = 0;
                if (CheckDevices(ref channelCount))
                {
                    // CheckDevices has just set iMaxMesgDispChannels to the number of registered
                    // rows. The message is accepted only when ValidateInputedMessage returns true
                    // and leaves that counter at zero.
                    if (Helper.ValidateInputedMessage(qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text, ref this.iMaxMesgDispChannels)
                        && this.iMaxMesgDispChannels == 0)
                    {
                        bRet = true;
                    }
                    else
                    {
                        this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                        System.Windows.Forms.MessageBox.Show(errMessageInvalidVar,
                        dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Focus();
                        bRet = false;
                    }
                }
                else
                {
                    // CheckDevices has already made the failing Device cell current, so no message
                    // or tab switch is done here.
                    bRet = false;
                }

                if (bRet)
                {
                    // Size budget: the UTF-8 bytes of the message with each backslash-@ pair
                    // removed, plus two bytes per channel word. For example, the message ABC with
                    // rows of 4 and 2 words gives 3 + 6 * 2 = 15 bytes; anything over 512 is
                    // rejected.
                    string _tmp = this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text.Replace("\\@", string.Empty);
                    bytes = Encoding.UTF8.GetByteCount(_tmp) + channelCount * 2;
                    if (bytes > 512)
                    {
                        this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                        System.Windows.Forms.MessageBox.Show(errMessageOverMaxLength,
                        dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Focus();
                        bRet = false;
                    }
                }

                // An empty message with no channel words would leave nothing to encode.
                if (bRet && string.IsNullOrEmpty(qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text) && channelCount == 0)
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                    System.Windows.Forms.MessageBox.Show(errMessageNoneInfo,
                        dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Focus();
                    bRet = false;
                }
            }

            // The refresh and status devices are checked only when their text boxes are enabled,
            // the same condition SaveQRCodeInfo uses to store them.
            if (bRet && this.qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice.Enabled
                && !ValidateSelectedDeviceNameForInvalidCase(this.qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice, "BIT_R_RW"))
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice.Focus();
                bRet = false;
            }

            if (bRet && this.qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport.Enabled
                && !ValidateSelectedDeviceNameForInvalidCase(this.qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport, "WORD_R_RW"))
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport.Focus();
                bRet = false;
            }

            // Using an icon requires correction level index 3, the H (30%) item.
            if (bRet && this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.Checked && this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.SelectedIndex != 3)
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 0;
                qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.Focus();
                System.Windows.Forms.MessageBox.Show(errMessageLogoLevel,
                    dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bRet = false;
            }

            // Using an icon also requires a picture name in txtUseIcon, which is filled only by
            // SetDialogInfo or by a successful browse.
            if (bRet && this.qrCodeDisplayPropertiesViewTabPage.chkUseIcon.Checked && string.IsNullOrEmpty(this.qrCodeDisplayPropertiesViewTabPage.txtUseIcon.Text))
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 1;
                qrCodeDisplayPropertiesViewTabPage.btnBrowse.Focus();
                System.Windows.Forms.MessageBox.Show(errMessageLogoEmpty,
                    dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bRet = false;
            }

            if (bRet)
            {
                // bRet then takes m_ValidateChild, which BtnOk_Click sets to true just before
                // calling this method.
                InitVisibleTriggerCondition();					
                bRet = m_ValidateChild;
            }
            // Margin counts on both sides plus one pixel: with the minimum edge 42 and margin 8,
            // the size must be at least 42 + 16 + 1 = 59.
            int _margin = this.qrCodeDisplayPropertiesViewTabPage.chkUseMargin.Checked ? this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Value : 0;
            if (bRet && GetSmallestSizeEdge() + _margin * 2 + 1 > this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Value)
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 1;
                qrCodeDisplayPropertiesViewTabPage.ipSizeW.Focus();
                System.Windows.Forms.MessageBox.Show(errMessageInvalidWidth,
                    dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bRet = false;
            }
            // The second width test uses the largest QR size for the byte count and only warns;
            // answering Yes keeps bRet true.
            if (bRet && GetBiggestSizeEdge(bytes) + _margin * 2 + 1 > this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Value)
            {
                if (System.Windows.Forms.MessageBox.Show(warMessageInvalidWidth,
                    dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 1;
                    qrCodeDisplayPropertiesViewTabPage.ipSizeW.Focus();
                    bRet = false;
                }
            }
            

            if (bRet)
            {
                // Position is checked last, only when everything else has passed.
                bRet = ValidateSize();
            }
            return bRet;
        }

        /// <summary>
        /// Checks that the position keeps the part on the screen size returned for "Base Screen".
        /// The largest allowed X is the screen width minus the size plus one, so on an 800-wide
        /// screen with size 100, X may run from 0 to 701. An empty or out-of-range X or Y shows a
        /// Yes/No warning with the allowed range; Yes accepts the value, while No focuses the field
        /// and fails. Y is checked only when X passed or was accepted.
        /// </summary>
        bool ValidateSize()
        { 
            bool bRet = true;
            Size size_screen = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            int maxW = size_screen.Width - this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Value + 1;
            int maxH = size_screen.Height - this.qrCodeDisplayPropertiesViewTabPage.ipSizeH.Value + 1;
            if (string.IsNullOrEmpty(this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Text) || this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Value > maxW || this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Value < 0)
            {
                string messageStr = string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"),
                    XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_X_50"), this.qrCodeDisplayPropertiesViewTabPage.ipCordX.MinValue, maxW);
                this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 1;
                if (System.Windows.Forms.MessageBox.Show(messageStr,
                        dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Focus();
                    bRet = false;
                }
            }
            if (bRet)
            {
                if (string.IsNullOrEmpty(this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Text) || this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Value > maxH || this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Value < 0)
                {
                    string messageStr = string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_ERROR_MESSAGE_FOR_X_OR_Y_INVALID_50"),
                    XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_PROPERTIES_VIEW_PAGE_CORD_Y_50"), this.qrCodeDisplayPropertiesViewTabPage.ipCordY.MinValue, maxH);
                    this.partObjectPropertiesDialog.tabControl1.SelectedTabIndex = 1;
                    if (System.Windows.Forms.MessageBox.Show(messageStr,
                            dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Focus();
                        bRet = false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Returns the width in pixels of the QR image at scale 2 for the entered message, with
        /// backslash-@ pairs removed, at the selected correction level, never below 42. Text ID
        /// mode and an empty message return 42. A full image is generated only to read its width.
        /// </summary>
        int GetSmallestSizeEdge()
        {
            int _temp = 42;
            if (!this.qrCodeDisplayPropertiesGeneralTabPage.chkTextID.Checked && !string.IsNullOrEmpty(this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text))
            {
                Image _tmp = Helper.GenerateQRImage(this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Text.Replace("\\@", string.Empty), (ErrorCorrectionLevel)this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.SelectedIndex, 2, Color.Black, Color.White);
                _temp = (_tmp.Width > 42) ? _tmp.Width : 42;
            }
            
            return _temp;
        }

        /// <summary>
        /// Returns the width from Helper.GetQRImageByLength for the byte count at scale 2 and the
        /// selected level, never below 42; in text ID mode it is always 42.
        /// </summary>
        int GetBiggestSizeEdge(int bytes)
        {
            int _temp = 42;
            if (!this.qrCodeDisplayPropertiesGeneralTabPage.chkTextID.Checked)
            {
                Size _tmp = Helper.GetQRImageByLength(bytes, (ErrorCorrectionLevel)this.qrCodeDisplayPropertiesGeneralTabPage.cmbCorrectionLevel.SelectedIndex, 2);
                _temp = (_tmp.Width < 42) ? 42 : _tmp.Width;
            }

            return _temp;
        }

        /// <summary>
        /// Walks the grid rows, skipping placeholders, and checks each device as a word read or
        /// read/write device. Each valid row increments iMaxMesgDispChannels and adds its Words to
        /// the by-reference total, so the caller must pass the total in as 0. At the first invalid
        /// device it makes that cell current, resets the total to 0 and returns false.
        /// </summary>
        bool CheckDevices(ref int words)
        {
            bool bRet = true;
            DataGridView dgv = this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
            iMaxMesgDispChannels = 0;
            int i = 0;
            for (i = 0; i < dgv.Rows.Count; i++)
            {
                string _dev = Convert.ToString(dgv.Rows[i].Cells["colDevice"].Value);
                if (sUnregisterd != _dev)
                {
                    if (!ValidateSelectedDeviceName(_dev, "WORD_R_RW"))
                    {
                        dgv.CurrentCell = dgv.Rows[i].Cells["colDevice"];
                        bRet = false;
                        words = 0;
                        break;
                    }
                    else
                    {
                        iMaxMesgDispChannels++;
                        words += Convert.ToInt32(dgv.Rows[i].Cells["colWords"].Value);
                    }

                }
                
            }             
            return bRet;
        }        
        
        /// <summary>
        /// Any exception from SavePartName is logged and swallowed so the dialog stays open; the
        /// other handlers below follow the same pattern.
        /// </summary>
        private void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SavePartName(qrCodeDisplayPropertiesGeneralTabPage.txtPartName);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void chkTextID_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnableDisableGeneralControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// On Return, focus is put back on the message box.
        /// </summary>
        void TextMessageEnter_Keydown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.qrCodeDisplayPropertiesGeneralTabPage.txtMessage.Focus();
            }
        }

        /// <summary>
        /// Sets Up, Down and Delete for the row of the first selected cell: Down is off on the last
        /// row, Up is off on the first, and Delete is off on a placeholder row. DeleteButton_Click
        /// also calls it directly with null arguments, which it does not use.
        /// </summary>
        void dgvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.SelectedCells.Count > 0)
                {
                    DataGridView dgv = qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                    int index = dgv.SelectedCells[0].RowIndex;
                    if (index == dgv.RowCount - 1)
                    {
                        //Added to shift the focus to 'Correction Level' Label in the current tab
                        this.qrCodeDisplayPropertiesGeneralTabPage.lblCorrectionLevel.Focus();
                        qrCodeDisplayPropertiesGeneralTabPage.btnDown.Enabled = false;
                    }
                    else
                    {
                        qrCodeDisplayPropertiesGeneralTabPage.btnDown.Enabled = true;
                    }
                    if (index == 0)
                    {
                        qrCodeDisplayPropertiesGeneralTabPage.btnUP.Enabled = false;
                    }
                    else
                    {
                        qrCodeDisplayPropertiesGeneralTabPage.btnUP.Enabled = true;
                    }

                    if (dgv.Rows[index].Cells["colDevice"].Value.ToString() == sUnregisterd)
                    {
                        qrCodeDisplayPropertiesGeneralTabPage.btnDelete.Enabled = false;
                    }
                    else
                    {
                        qrCodeDisplayPropertiesGeneralTabPage.btnDelete.Enabled = true;
                    }
                    //Added for focus issue
                    dgv.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Double-clicking a Device cell opens the device picker, starting from empty text for a
        /// placeholder row; an empty result leaves the cell unchanged. Double-clicking Words on a
        /// registered row lays intipWord over that cell with the cell's value, while on a
        /// placeholder row the editor is hidden instead. Header clicks, where an index is -1, are
        /// ignored, and the general controls are refreshed in every case.
        /// </summary>
        void dgvChannel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    switch (qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.Columns[e.ColumnIndex].Name)
                    {
                        case "colDevice":
                            {
                                string _dev = qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                                if (sUnregisterd.Equals(_dev))
                                {
                                    _dev = string.Empty;
                                }

                                _dev = NV3HelperFunctions.ShowTCEDialogForAll(_dev, "WORD_R_RW", false);
                                if (!string.IsNullOrEmpty(_dev))
                                {
                                    qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = _dev;
                                    qrCodeDisplayPropertiesGeneralTabPage.btnDelete.Enabled = true;
                                }
                            }
                            break;
                        case "colWords":
                            {
                                DataGridView dgv = qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                                DevComponents.Editors.IntegerInput tmpipword = qrCodeDisplayPropertiesGeneralTabPage.intipWord;
                                if (Convert.ToString(dgv.Rows[e.RowIndex].Cells["colDevice"].Value) != sUnregisterd)
                                {
                                    dgv.Controls.Add(qrCodeDisplayPropertiesGeneralTabPage.intipWord);
                                    tmpipword.Location = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                                    tmpipword.Size = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Size;
                                    tmpipword.Visible = true;
                                    // The starting value is read from CurrentCell, which the
                                    // double-click has made the Words cell.
                                    tmpipword.Value = Convert.ToInt16(dgv.CurrentCell.Value);
                                    tmpipword.BringToFront();
                                    tmpipword.Focus();
                                }
                                else
                                {
                                    tmpipword.Visible = false;
                                    tmpipword.SendToBack();
                                }
                                break;
                            }
                    }
                    
                }
                
                EnableDisableGeneralControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Writes the editor value into the Words cell of the first selected cell's row; if nothing
        /// is selected, the index access throws and the exception is logged.
        /// </summary>
        void OnInpipWord_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                int index = dgv.SelectedCells[0].RowIndex;
                dgv.Rows[index].Cells["colWords"].Value = qrCodeDisplayPropertiesGeneralTabPage.intipWord.Value;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Hiding the editor is all that ends an edit, since ValueChanged has already written each
        /// value into the grid.
        /// </summary>
        void OnInpipWord_LostFocus(object sender, EventArgs e)
        {
            try
            {
                qrCodeDisplayPropertiesGeneralTabPage.intipWord.Visible = false;
                qrCodeDisplayPropertiesGeneralTabPage.intipWord.SendToBack();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// A click on any cell selects its whole row, so SelectedCells[0] gives the row that the
        /// buttons act on.
        /// </summary>
        void dgvChannel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    qrCodeDisplayPropertiesGeneralTabPage.dgvChannel.Rows[e.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The editor sits at fixed coordinates over the cell it was opened on, so it is hidden
        /// when the grid scrolls while it has focus.
        /// </summary>
        void dgvChannel_Scroll(object sender, ScrollEventArgs e)
        {
            if (qrCodeDisplayPropertiesGeneralTabPage.intipWord.Focused)
            {
                OnInpipWord_LostFocus(null, null);
            }
        }

        /// <summary>
        /// While the editor has focus, the wheel event is marked handled so the grid does not
        /// scroll under it.
        /// </summary>
        void dgvChannel_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                HandledMouseEventArgs hme = e as HandledMouseEventArgs;
                if (qrCodeDisplayPropertiesGeneralTabPage.intipWord.Focused)
                {
                    hme.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Tab from the grid goes to Delete if it is enabled, otherwise to Up, otherwise to Down.
        /// </summary>
        void dgvChannel_keyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab)
                {
                    if (!(qrCodeDisplayPropertiesGeneralTabPage.btnDelete.Enabled))
                    {
                        if (!(qrCodeDisplayPropertiesGeneralTabPage.btnUP.Enabled))
                        {
                            qrCodeDisplayPropertiesGeneralTabPage.btnDown.Focus();
                        }
                        else
                        {
                            qrCodeDisplayPropertiesGeneralTabPage.btnUP.Focus();
                        }
                    }
                    else
                        qrCodeDisplayPropertiesGeneralTabPage.btnDelete.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Delete does not remove the row: it turns the selected row back into a placeholder with
        /// one word, so the grid keeps its row count and the row keeps its label.
        /// </summary>
        void DeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                if (dgv.SelectedCells.Count > 0)
                {
                    int index = dgv.SelectedCells[0].RowIndex;
                    dgv.Rows[index].Cells["colDevice"].Value = sUnregisterd;
                    dgv.Rows[index].Cells["colWords"].Value = 1;
                    this.dgvChannel_SelectedIndexChanged(null, null);
                    EnableDisableGeneralControls();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Moves the selected row up by removing it and reinserting the same row object one index
        /// higher. The selection handler disables Up on row 0; if this ran there, Insert(-1) would
        /// throw and the exception would be logged.
        /// </summary>
        void UPButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                if (dgv.SelectedCells.Count > 0)
                {
                    int index = dgv.SelectedCells[0].RowIndex;
                    DataGridViewRow row = dgv.Rows[index];
                    dgv.Rows.RemoveAt(index);
                    dgv.Rows.Insert(index-1, row);
                    dgv.CurrentCell = dgv.Rows[index-1].Cells["colDevice"];
                    dgv.Rows[index-1].Selected = true;
                    // Only the No labels are rewritten, since the device and word cells travel
                    // with the row. Moving index 2 up relabels from index 1 onward, giving Ch2 and
                    // Ch3 for the two swapped rows.
                    this.SetChannelGridRows_OnIndextChange(index-1);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Moves the selected row down the same way. Relabelling starts one above the old index, or
        /// at 0 for the first row, which covers both swapped rows; for example, moving index 2 down
        /// relabels from row 1 onward.
        /// </summary>
        void DownButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = this.qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                if (dgv.SelectedCells.Count > 0)
                {
                    int index = dgv.SelectedCells[0].RowIndex;
                    DataGridViewRow row = dgv.Rows[index];
                    dgv.Rows.RemoveAt(index);
                    dgv.Rows.Insert(index + 1, row);
                    dgv.CurrentCell = dgv.Rows[index + 1].Cells["colDevice"];
                    dgv.Rows[index + 1].Selected = true;
                    //Added condition to check if  the shifted row is the first row
                    if (index > 0)
                    {
                        this.SetChannelGridRows_OnIndextChange(index - 1);
                    }
                    else
                    {
                        this.SetChannelGridRows_OnIndextChange(0);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Rewrites the No label of each row from fromindex to the end as Ch followed by its
        /// one-based position.
        /// </summary>
        private void SetChannelGridRows_OnIndextChange(int fromindex)
        {
            try
            {
                DataGridView dgv = qrCodeDisplayPropertiesGeneralTabPage.dgvChannel;
                for (int i = fromindex; i < dgv.RowCount; i++)
                {
                    dgv.Rows[i].Cells["colNo"].Value = channel + (i + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void chkStatusReport_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableErrorStatusControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The device picker writes its result straight into the given text box. The text ID and
        /// status devices use the word filter, and the refresh device uses the bit filter.
        /// </summary>
        void btnTextIDDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.qrCodeDisplayPropertiesGeneralTabPage.txtTextIDDevice, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Refresh uses the bit filter, the same one ValidationOnOKButton checks against.
        /// </summary>
        void btnRefreshDevice_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.qrCodeDisplayPropertiesGeneralTabPage.txtRefreshDevice, "BIT_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void btnStatusReport_Click(object sender, EventArgs e)
        {
            try
            {
                NV3HelperFunctions.ShowTCEDialogForAll(this.qrCodeDisplayPropertiesGeneralTabPage.txtStatusReport, "WORD_R_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The fore and back colour handlers only redraw the preview; the colours reach the working
        /// copy in SaveQRCodeInfo.
        /// </summary>
        void foreColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                this.DrawQRPreview();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void backColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                this.DrawQRPreview();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void chkUseMargin_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnableDisableMargin();
                this.DrawQRPreview();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void chkUseIcon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnableDisableIcon();
                this.DrawQRPreview();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The ID, picture name and library name go into the working copy only when the picture
        /// manager returns OK and the chosen ID resolves to a picture; the preview is redrawn
        /// either way.
        /// </summary>
        void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                if (PictureManager.Default.InvokePictureManagerDlg(true, false, null) == DialogResult.OK
                    && PictureManager.Default.TryGetPicture(PictureManager.Default.PictureBrowserCDC.SelectedPictureID, out pictureCDC))
                {
                    this.QRCodeDisplayCDC_LocalCopy.IconImageID = PictureManager.Default.PictureBrowserCDC.SelectedPictureID;
                    this.QRCodeDisplayCDC_LocalCopy.IconImagePicPath = PictureManager.Default.PictureBrowserCDC.SelectedPictureName;
                    this.QRCodeDisplayCDC_LocalCopy.IconImagePicLibPath = PictureManager.Default.PictureBrowserCDC.LastSelectedBookName;
                    this.qrCodeDisplayPropertiesViewTabPage.txtUseIcon.Text = pictureCDC.PictureName;
                }
                this.DrawQRPreview();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Keeps the part square, since every width change is copied to the height.
        /// </summary>
        void ipSizeW_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.qrCodeDisplayPropertiesViewTabPage.ipSizeH.Value = this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Value;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Leaving the size box empty resets both its value and its text to the minimum; the
        /// coordinate and margin boxes below do the same.
        /// </summary>
        void ipSizeW_Leave(object sender, EventArgs e)
        {
            try
            {
                if (qrCodeDisplayPropertiesViewTabPage.ipSizeW.Text.Length == 0)
                {
                    this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Value = this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.MinValue;
                    this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.Text = Convert.ToString(this.qrCodeDisplayPropertiesViewTabPage.ipSizeW.MinValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void ipCordY_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Text.Length == 0)
                {
                    this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Value = this.qrCodeDisplayPropertiesViewTabPage.ipCordY.MinValue;
                    this.qrCodeDisplayPropertiesViewTabPage.ipCordY.Text = Convert.ToString(this.qrCodeDisplayPropertiesViewTabPage.ipCordY.MinValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void ipCordX_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Text.Length == 0)
                {
                    this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Value = this.qrCodeDisplayPropertiesViewTabPage.ipCordX.MinValue;
                    this.qrCodeDisplayPropertiesViewTabPage.ipCordX.Text = Convert.ToString(this.qrCodeDisplayPropertiesViewTabPage.ipCordX.MinValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        void ipMargin_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Text.Length == 0)
                {
                    this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Value = this.qrCodeDisplayPropertiesViewTabPage.ipMargin.MinValue;
                    this.qrCodeDisplayPropertiesViewTabPage.ipMargin.Text = Convert.ToString(this.qrCodeDisplayPropertiesViewTabPage.ipMargin.MinValue);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Validates, saves and applies the edits. If validation fails the dialog stays open for
        /// correction. Undo data is recorded from the untouched clone and the edited copy before
        /// the copy is assigned to the component, and the dialog closes only after every step has
        /// succeeded.
        /// </summary>
        void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
               // m_ValidateChild is set true first because ValidationOnOKButton copies it into its
               // result after the trigger condition step.
               this.m_ValidateChild = true;
               this.m_ValidateChild = ValidationOnOKButton();
                if (this.m_ValidateChild)
                {
                    SaveQRCodeInfo();
                    //Added for manual generating undo steps
                    WNVScreenEntityManager.Default.SetImageProperties(this.initialPartLabelCDC, this.newPartLabelCDC);

                    WNVScreenEntityManager.Default.SetLastSelectedProperties(this.newPartLabelCDC.EntityType, this.newPartLabelCDC);
                    
                    //Reflects new changes to Selected part
                    ((ShapeComponent)this.selectedComponent).partDataCDC = this.QRCodeDisplayCDC_LocalCopy;
                    this.selectedComponent.StartPoint = new Point(this.QRCodeDisplayCDC_LocalCopy.ptStart.X, this.QRCodeDisplayCDC_LocalCopy.ptStart.Y);
                    this.selectedComponent.EndPoint = new Point(this.QRCodeDisplayCDC_LocalCopy.ptEnd.X, this.QRCodeDisplayCDC_LocalCopy.ptEnd.Y);
                    // Width and Height are end minus start, without the +1 used in the dialog: a
                    // 100-pixel size stored as 10 to 109 gives a Width of 99.
                    this.selectedComponent.Width = this.QRCodeDisplayCDC_LocalCopy.ptEnd.X - this.QRCodeDisplayCDC_LocalCopy.ptStart.X;
                    this.selectedComponent.Height = this.QRCodeDisplayCDC_LocalCopy.ptEnd.Y - this.QRCodeDisplayCDC_LocalCopy.ptStart.Y;
                    this.selectedComponent.LayerOrder = this.layerOrderFrontBack;

                    this.UpdateSecurityTabDataInComponent(((ShapeComponent)this.selectedComponent).partDataCDC, IsShowInputColumn);
                    ((ShapeComponent)this.selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;						  
                    // The temporary trigger condition map is applied only on a successful OK.
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.Default.TempRegTrigCondtnMap);

                    // Any exception in the steps above is logged and skips this Close, leaving the
                    // dialog open.
                    this.partObjectPropertiesDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Text values for one grid row as loaded: the Ch label, the device text or placeholder,
        /// and the word count as a string. The constructor takes the device before the words,
        /// unlike the field order.
        /// </summary>
        private struct STRUCT_CHANNEL_INFO
        {
            public string sNo;
            public string sWords;
            public string sDeviceRegistered;
            public STRUCT_CHANNEL_INFO(string No, string DeviceRegistered,  string Words)
            {
                sNo = No;
                sWords = Words;
                sDeviceRegistered = DeviceRegistered;
            }
        }
    }

}
