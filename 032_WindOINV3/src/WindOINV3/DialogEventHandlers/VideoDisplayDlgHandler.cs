/*
 * Drives the modal properties dialog for a video display part, which is either a standalone
 * VideoDisplayComponent or a GroupComponent that wraps one. The constructor clones the part's
 * VideoDisplayCDC into a local copy that every tab edits. It then calls Init, which builds the
 * General, View and Option tabs, wires the handlers and shows the dialog. Radio-button handlers
 * switch the General tab among four play modes and enable or disable the default-ID controls and a
 * movie list capped at eight rows. When OK passes validation, BtnOK_Click copies the UI and
 * view-tab values into the local copy, assigns a new VideoDisplayCDC built from it to the
 * component, and resizes the part. For a group, it also repositions every child by its stored
 * ratios. IsOkButtonClickedOnDialog is cleared in Init and is set to true only at the end of a
 * successful OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Global;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Responsible for adding data to Video Display
    /// </summary>
    class VideoDisplayDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// General tab content; the radio-button handlers toggle its controls, and
        /// UpdateGeneralTabDataInCDC reads them back into the local copy on OK.
        /// </summary>
        private VideoDisplayPropertiesGeneralTabPage videoDisplayPropertiesGeneralTabPage;

        /// <summary>
        /// Panel that CreateTabPage fills in alongside generalTbItem, so the general tab page is
        /// hosted inside the dialog's tab control.
        /// </summary>
        private TabControlPanel generalTbCtrlPanel;
        /// <summary>
        /// The part being edited, either a GroupComponent or a VideoDisplayComponent; it is passed
        /// by ref to base helpers (UpdateImageIDForGroupComponentKeyButton,
        /// UpdateImageForGroupComponent) that may replace it.
        /// </summary>
        private ShapeComponent selectedComponent;
        /// <summary>
        /// Working clone of the part's CDC that all tabs edit; the constructor also assigns it to
        /// newPartLabelCDC, so writes through either reference land on the same object.
        /// </summary>
        private VideoDisplayCDC videoDisplayCDCLocalCopy;
        /// <summary>
        /// The component's CDC as it stood when the dialog opened; ValidationsOnOkButton compares
        /// its CurrentMode with the local copy's to detect a switch from advanced to basic mode.
        /// </summary>
        private VideoDisplayCDC videoDisplayCDCOriginal;

        private CustomColorPicker colorPickerObj = new CustomColorPicker();
        /// <summary>
        /// To Check whether initialization is going on or has been completed.
        /// If isInit is true it means init is going on.
        /// If isInit is false it means init has completed and UI has been shown.
        /// </summary>
        private bool isInit;

        /// <summary>
        /// OFF image ID read from the component's CDC at the end of Init; BtnOK_Click compares the
        /// saved CDC's ID against it to decide whether to mark the image as user changed.
        /// </summary>
        private UInt16 orginalOFFImageID;

        /// <summary>
        /// VideoDisplayDlgHandler handles events of VideoDisplay Dialog
        /// </summary>
        public VideoDisplayDlgHandler(IComponent component)
        {
            #region Variables & Properties Initialisation

            // Records whether the edited part is a group; the value is copied into
            // newPartLabelCDC.IsComplexComponent below.
            bool isComplexComponent = false;
            // Groups take their layer from GetLayerForGroup because the group itself carries the
            // video display data for the dialog.
            if (component is GroupComponent)
            {
                this.selectedComponent = component as GroupComponent;
                this.layerOrderFrontBack = GetLayerForGroup(component as GroupComponent);
                isComplexComponent = true;
            }
            else
            {
                // Any component that is not a group is cast directly, so a
                // non-VideoDisplayComponent argument throws InvalidCastException here.
                this.selectedComponent = (VideoDisplayComponent)component;
                this.layerOrderFrontBack = this.selectedComponent.LayerOrder;
                isComplexComponent = false;
            }
            // Entity ID is kept for the base class helpers that work on this part.
            this.entityID = this.selectedComponent.EntityID;

            // Edits go to this clone so the component's own CDC is not touched by the tabs; if
            // partDataCDC is not a VideoDisplayCDC the as-cast yields null and Clone throws.
            this.videoDisplayCDCLocalCopy = (VideoDisplayCDC)(selectedComponent.partDataCDC as VideoDisplayCDC).Clone();
            // Kept as a plain reference, not a clone, so it reflects the component's CDC as it was
            // at dialog creation until OK assigns a new one.
            this.videoDisplayCDCOriginal = selectedComponent.partDataCDC as VideoDisplayCDC;
            // A second, independent clone taken before any edits; BtnOK_Click passes it as the
            // starting state to SetImageProperties and reads its OFFImageID for SetDisplayImage.
            this.initialPartLabelCDC = (PartLabelCDC)this.videoDisplayCDCLocalCopy.Clone();

            // From here on newPartLabelCDC and videoDisplayCDCLocalCopy are the same object, so
            // base-class tab code edits the local copy directly.
            this.newPartLabelCDC = this.videoDisplayCDCLocalCopy;
            newPartLabelCDC.IsComplexComponent = isComplexComponent;
            // Input security starts at zero for this part type before the option tab loads its
            // settings.
            newPartLabelCDC.InputSecurity = 0;
            newPartLabelCDC.EntityType = eEntityType.VideoDisplayInput;

            #endregion Variables & Properties Initialisation

            // Init ends with ShowDialog, so the constructor does not return until the dialog has
            // been closed.
            this.Init(component);
        }

        private void Init(IComponent component)
        {
            // While isInit is true, EnableDisableDefaultIDForGeneralTab loads the saved DefaultID
            // into the input; this matters because InitGeneralTab sets radio buttons, which raises
            // the CheckedChanged handlers during init.
            isInit = true;
            // Cleared on every open; only a successful OK sets it back to true, so a cancelled
            // dialog leaves it false.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;

            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_VIDEO_DISPLAY_GENERAL_PROPERTIES_DIALOG_TITLE_50");

            // The factory's DialogType must be set before CreateDialog, because the factory builds
            // whichever dialog type is currently selected.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;
            videoDisplayPropertiesGeneralTabPage = new VideoDisplayPropertiesGeneralTabPage();
            // Part names are limited by byte length, not character count, to 20 bytes.
            videoDisplayPropertiesGeneralTabPage.txtPartName.MaxByteLength = 20;
            this.CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, videoDisplayPropertiesGeneralTabPage);
            this.generalTbItem.Text = this.generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.generalTbItem);

            // Handlers are subscribed before InitGeneralTab on purpose: setting a radio button
            // there fires its CheckedChanged handler, which sets the enabled state of the
            // dependent check boxes, default-ID controls and movie list.
            SubscribeEvents();
            InitGeneralTab();

            // The view tab is created after the general tab, so it lands at index 1; the Option
            // tab is later inserted at index 2 by BtnAdvancedBasic_Click.
            viewPropertiesTabPage = new CommonViewPropertiesTabPage();
            CreateTabPage(ref viewTbItem, ref viewTbCtrlPanel, viewPropertiesTabPage);
            viewTbItem.Text = viewTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(viewTbItem);
            InitViewTab();

            // SetViewPageInformation and the following base helpers fill and arrange the view tab
            // before the group-specific size override below.
            SetViewPageInformation();
            SetControlNameAndLocationForVideoDisplay();

            ViewTabSubEventForVideoDisplay();

            if (component is GroupComponent)
            {
                // For a group the size inputs show GroupWidth and GroupHeight plus one, matching
                // the inclusive end-minus-start-plus-one sizing used in BtnOK_Click.
                viewPropertiesTabPage.ipSizeW.Value = newPartLabelCDC.GroupWidth + 1;
                viewPropertiesTabPage.ipSizeH.Value = newPartLabelCDC.GroupHeight + 1;
                // Complex-component ranges are only reloaded from the ini settings when
                // IsUserChanged reports a change for this component and local copy.
                if (IsUserChanged(component, this.videoDisplayCDCLocalCopy))
                    SetRangesForComplexComponentFromIni();
            }

            // The OFF pattern picker previews the edited component's own type, while the ON picker
            // is fixed to the key button look.
            viewPropertiesTabPage.offPatternPicker.SelectedComponent = selectedComponent.ComponentType;
            viewPropertiesTabPage.OnPatternPicker.SelectedComponent = "KEYBUTTON";
            ShowHideFlangeControlData();
            
            // The option tab is added after the general and view tabs so their indexes stay at 0
            // and 1.
            this.AddOptionTab();

            // Reset after all tabs are built, so only a later press of the Advanced/Basic button
            // marks advanced properties as visited.
            this.IsAdvancedPropVisited = false;

            // Localised strings are applied only after every tab has been added, so the new tab
            // pages get translated text too.
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            partObjectPropertiesDialog.tabControl1.Refresh();
            SetViewTabInfo();

            SetCurrentModeOnUI();
            SetSelectedTab(component);
            SetDialogFrameSize(this);
            // Read from the component's CDC, not the local copy, and after every init step, so the
            // value is the image ID the dialog started with.
            orginalOFFImageID = ((PartImageCDC)selectedComponent.partDataCDC).OFFImageID;
            // From here on the CheckedChanged handlers no longer reload DefaultID from the local
            // copy.
            isInit = false;
            // Modal call; returns after BtnOK_Click closes the dialog or the user cancels it.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Loads the base option tab first, then applies display and input security for this
        /// component onto newPartLabelCDC.
        /// </summary>
        public override void InitOptionTab()
        {
            base.InitOptionTab();
            SetDisplayAndInputSecurity(selectedComponent, this.newPartLabelCDC);
            
        }

        #region Events Function
        
        /// <summary>
        /// Subscribe events of the Video Display dialog
        /// </summary>
        private void SubscribeEvents()
        {
            // Each of the four play-mode radio buttons has its own handler; each handler runs on
            // both checking and unchecking.
            videoDisplayPropertiesGeneralTabPage.rbtPlayFromTheVideoInput.CheckedChanged += new EventHandler(RbtPlayFromTheVideoInput_CheckedChanged);
            videoDisplayPropertiesGeneralTabPage.rbtPlayFromTheFileScreen.CheckedChanged += new EventHandler(RbtPlayFromTheFileScreen_CheckedChanged);
            videoDisplayPropertiesGeneralTabPage.rbtPlayTheMovieFileList.CheckedChanged += new EventHandler(RbtPlayTheMovieFileList_CheckedChanged);
            videoDisplayPropertiesGeneralTabPage.rbtPlayTheSpecifiedMovie.CheckedChanged += new EventHandler(RbtPlayTheSpecifiedMovie_CheckedChanged);

            // Movie-list buttons and selection changes all recompute the enabled state through
            // EnableDisableMovieListViewAndButtonsForGeneralTab.
            videoDisplayPropertiesGeneralTabPage.btnDefaultID.Click += new EventHandler(BtnDefaultID_Click);
            videoDisplayPropertiesGeneralTabPage.btnAdd.Click += new EventHandler(BtnAdd_Click);
            videoDisplayPropertiesGeneralTabPage.btnDelete.Click += new EventHandler(BtnDelete_Click);
            videoDisplayPropertiesGeneralTabPage.btnUP.Click += new EventHandler(BtnUP_Click);
            videoDisplayPropertiesGeneralTabPage.btnDown.Click +=new EventHandler(BtnDown_Click);
            videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedIndexChanged += new EventHandler(LstMovieList_SelectedIndexChanged);


            // OK saves everything; Advanced/Basic toggles the Option tab; Shown enlarges the
            // layout once the dialog is on screen.
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOK_Click);
            partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(BtnAdvancedBasic_Click);
            partObjectPropertiesDialog.Shown += new EventHandler(this.PartObjectPropertiesDialog_Shown);
            // The full-screen device controls are wired only for OI types with dual channel and
            // AVI movie support, the same condition under which SetChannelControlSettings makes
            // them visible.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie()) 
            {
                videoDisplayPropertiesGeneralTabPage.chkFullScreenDevice.CheckedChanged += new EventHandler(ChkFullScreenDevice_CheckedChanged);
                videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.btnOpen.Click += new EventHandler(BtnDeviceOpen_Click);
            }

        }

        /// <summary>
        /// Enlarges the dialog, tab control and view page by 50 pixels and shifts the view controls
        /// right, or the footer down, by the same 50 so they clear the larger icon box.
        /// </summary>
        private void PartObjectPropertiesDialog_Shown(object sender, EventArgs e)
        {
            try
            {

                partObjectPropertiesDialog.Width += 50;
                partObjectPropertiesDialog.Height += 50;
                partObjectPropertiesDialog.tabControl1.Height += 50;

                viewPropertiesTabPage.Width += 50;
                viewPropertiesTabPage.Height += 50;
                viewPropertiesTabPage.pBoxIcon.Width += 50;
                viewPropertiesTabPage.pBoxIcon.Height += 50;
                viewPropertiesTabPage.SliderTablePanel.Left += 50;
                viewPropertiesTabPage.offGroupPanel.Left += 50;
                viewPropertiesTabPage.onGroupPanel.Left += 50;
                viewPropertiesTabPage.lblSize.Left += 50;
                viewPropertiesTabPage.lblSizeH.Left += 50;
                viewPropertiesTabPage.ipSizeW.Left += 50;
                viewPropertiesTabPage.ipSizeH.Left += 50;
                viewPropertiesTabPage.lblCoordinates.Left += 50;
                viewPropertiesTabPage.lblCordinateY.Left += 50;
                viewPropertiesTabPage.ipCordX.Left += 50;
                viewPropertiesTabPage.ipCordY.Left += 50;
                viewPropertiesTabPage.lblFoot.Top += 50;
            }
            catch (Exception ex)
            {
                // Layout failures are logged and swallowed, so the dialog still opens with its
                // default layout.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #region Refresh - Minimal OI TCP/IP video display 

        /// <summary>
        /// Create Movie List to be displayed on LCD Screen
        /// </summary>
        private void CreateMovieList()
        {
            // Column 0 holds the movie ID and column 1 the file path; UpdateActionDataInCDC and
            // BtnAdd_Click read SubItems[0] as the ID, so this order must not change.
            videoDisplayPropertiesGeneralTabPage.lstMovieList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_VIDEO_DISPLAY_MOVIE_LIST_ID_50"));
            videoDisplayPropertiesGeneralTabPage.lstMovieList.Columns[0].Width = 50;
            videoDisplayPropertiesGeneralTabPage.lstMovieList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_VIDEO_DISPLAY_MOVIE_LIST_FILE_PATH_50"));
            videoDisplayPropertiesGeneralTabPage.lstMovieList.Columns[1].Width = 250;
            videoDisplayPropertiesGeneralTabPage.lstMovieList.Refresh();
        }

        /// <summary>
        /// Enable Disable Movie ListView and Buttons
        /// </summary>
        /// <param name="playMode"></param>
        private void EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode playMode)
        {
            // Only the multiple-playback mode uses the list; the Add button stays enabled while
            // the list has fewer than eight rows, the same cap BtnAdd_Click enforces.
            if (playMode == PlayMode.MultiplePlayback)
            {
                videoDisplayPropertiesGeneralTabPage.lstMovieList.Enabled = true;
                if (videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count < 8)
                {
                    videoDisplayPropertiesGeneralTabPage.btnAdd.Enabled = true;
                }
                else
                {
                    videoDisplayPropertiesGeneralTabPage.btnAdd.Enabled = false;
                }

                // Delete, Up and Down all need at least one selected row.
                if (videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count > 0 && videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedIndices.Count > 0)
                {
                    videoDisplayPropertiesGeneralTabPage.btnDelete.Enabled = true;
                    // With a single row nothing can move, so Up and Down are both disabled and the
                    // rest of the checks are skipped.
                    if (videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count == 1)
                    {
                        videoDisplayPropertiesGeneralTabPage.btnUP.Enabled = false;
                        videoDisplayPropertiesGeneralTabPage.btnDown.Enabled = false;
                        return;
                    }
                    // Up is disabled when the first row is selected and Down when the last row is
                    // selected; for example with three rows and row 2 selected, Up is enabled and
                    // Down disabled.
                    if (videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedIndices.Contains(0))
                    {
                        videoDisplayPropertiesGeneralTabPage.btnUP.Enabled = false;
                    }
                    else
                    {
                        videoDisplayPropertiesGeneralTabPage.btnUP.Enabled = true;
                    }

                    if (videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedIndices.Contains(videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count - 1))
                    {
                        videoDisplayPropertiesGeneralTabPage.btnDown.Enabled = false;
                    }
                    else
                    {
                        videoDisplayPropertiesGeneralTabPage.btnDown.Enabled = true;
                    }
                }
                else
                {
                    // A non-empty list with no selection still allows Add but nothing else.
                    videoDisplayPropertiesGeneralTabPage.btnDelete.Enabled = false;
                    videoDisplayPropertiesGeneralTabPage.btnUP.Enabled = false;
                    videoDisplayPropertiesGeneralTabPage.btnDown.Enabled = false;
                }
            }
            else
            {
                // Every other mode disables the list and its buttons and drops any selection.
                videoDisplayPropertiesGeneralTabPage.lstMovieList.Enabled = false;
                videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedIndices.Clear();
                videoDisplayPropertiesGeneralTabPage.btnAdd.Enabled = false;
                videoDisplayPropertiesGeneralTabPage.btnDelete.Enabled = false;
                videoDisplayPropertiesGeneralTabPage.btnUP.Enabled = false;
                videoDisplayPropertiesGeneralTabPage.btnDown.Enabled = false;
            }
        }

        /// <summary>
        /// Enable Disable Default Id
        /// </summary>
        /// <param name="playMode"></param>
        private void EnableDisableDefaultIDForGeneralTab(PlayMode playMode)
        {
            //to handle: all fields shows empty if user do not check any radio button
            if (isInit)
            {
                // Only during initialisation: a saved DefaultID other than 1 is copied into the
                // numeric input, so the value survives the radio handlers that fire while the tab
                // is being filled.
                if (videoDisplayCDCLocalCopy.DefaultID != 1)
                    videoDisplayPropertiesGeneralTabPage.intInptDefaultID.Value = (Int32)videoDisplayCDCLocalCopy.DefaultID;
                else
                    videoDisplayCDCLocalCopy.DefaultID = 1;
            }
            // Only the movie-file-list mode uses a default ID, so only it enables the label, input
            // and picker button.
            if (playMode == PlayMode.MoviePlaybackByDefaultID)
            {
                videoDisplayPropertiesGeneralTabPage.lblDefaultID.Enabled = true;
                videoDisplayPropertiesGeneralTabPage.intInptDefaultID.Enabled = true;
                videoDisplayPropertiesGeneralTabPage.btnDefaultID.Enabled = true;
            }
            else
            {
                videoDisplayPropertiesGeneralTabPage.lblDefaultID.Enabled = false;
                videoDisplayPropertiesGeneralTabPage.intInptDefaultID.Enabled = false;
                videoDisplayPropertiesGeneralTabPage.btnDefaultID.Enabled = false;
            }
        }

        /// <summary>
        /// Initialise General Tab
        /// </summary>
        private void InitGeneralTab()
        {
            SetChannelControlSettings();

            //handling with old project
            if ((videoDisplayCDCLocalCopy.PlayMode == PlayMode.MoviePlaybackByDefaultID) && (videoDisplayCDCLocalCopy.DisplayInput == DisplayInput.VIDEO_INPUT))
            {
                // UpdateActionDataInCDC saves the video input choice as MoviePlaybackByDefaultID
                // with VIDEO_INPUT, so that pair is mapped back to VideoInput here to select the
                // right radio button.
                videoDisplayCDCLocalCopy.PlayMode = PlayMode.VideoInput;
            }

            //Set Name & Id
            videoDisplayPropertiesGeneralTabPage.txtPartName.Text = this.videoDisplayCDCLocalCopy.PartName;

            //Movie List
            CreateMovieList();


            // Setting Checked raises the matching handler, which sets the enabled state of the
            // dependent controls; any unknown mode falls back to video input.
            switch (this.videoDisplayCDCLocalCopy.PlayMode)
            {
                case PlayMode.AttachFile:
                    videoDisplayPropertiesGeneralTabPage.rbtPlayFromTheFileScreen.Checked = true;
                    break;
                case PlayMode.MoviePlaybackByDefaultID:
                    videoDisplayPropertiesGeneralTabPage.rbtPlayTheMovieFileList.Checked = true;
                    break;
                case PlayMode.MultiplePlayback:
                    // The list is filled before its radio is checked so the handler finds rows and
                    // can select the first one.
                    FillMovieList();
                    videoDisplayPropertiesGeneralTabPage.rbtPlayTheSpecifiedMovie.Checked = true;
                    break;
                case PlayMode.VideoInput:
                default:
                    videoDisplayPropertiesGeneralTabPage.rbtPlayFromTheVideoInput.Checked = true;
                    break;
            }

            // Restores the saved no-audio flag before the audio-input rule below may override it.
            if (this.videoDisplayCDCLocalCopy.NoAudio == eCheckState.E_CHECKED)
            {
                videoDisplayPropertiesGeneralTabPage.chkNoAudio.Checked = true;
            }
            else
            {
                videoDisplayPropertiesGeneralTabPage.chkNoAudio.Checked = false;
            }

            // When the OI type has no audio input and video input is selected, no audio is forced
            // on and locked, the same rule RbtPlayFromTheVideoInput_CheckedChanged applies.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsAudioInputEnabled())
            {
                if (videoDisplayPropertiesGeneralTabPage.rbtPlayFromTheVideoInput.Checked)
                {
                    videoDisplayPropertiesGeneralTabPage.chkNoAudio.Enabled = false;
                    videoDisplayPropertiesGeneralTabPage.chkNoAudio.Checked = true;
                }
            }
            // Repeat and autoplay are restored after the radio handlers ran, so saved values
            // replace the defaults those handlers set, though the enabled states the handlers
            // chose remain.
            videoDisplayPropertiesGeneralTabPage.chkRepeat.Checked = (this.videoDisplayCDCLocalCopy.Repeat == eCheckState.E_CHECKED);

            videoDisplayPropertiesGeneralTabPage.chkAutoplay.Checked = (this.videoDisplayCDCLocalCopy.Autoplay == eCheckState.E_CHECKED);
            // On dual-channel types the saved channel must index one of the two items added in
            // SetChannelControlSettings, and the combo is only usable in video input mode.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
            {
                videoDisplayPropertiesGeneralTabPage.cmbChannel.SelectedIndex = this.videoDisplayCDCLocalCopy.SelectedChannel;
                videoDisplayPropertiesGeneralTabPage.cmbChannel.Enabled = (this.videoDisplayCDCLocalCopy.PlayMode == PlayMode.VideoInput);

                videoDisplayPropertiesGeneralTabPage.chkFullScreenAsDefault.Checked = (this.videoDisplayCDCLocalCopy.FullScreenAsDefault == eCheckState.E_CHECKED);
                videoDisplayPropertiesGeneralTabPage.chkFullScreenDevice.Checked = (this.videoDisplayCDCLocalCopy.FullScreenDeviceCheck == eCheckState.E_CHECKED);
                videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.Enabled = videoDisplayPropertiesGeneralTabPage.chkFullScreenDevice.Checked;
                // The stored device is turned back into editable address text by the helper, the
                // inverse of the conversion in UpdateShowAndPlayDataInCDC.
                videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.txtInput.Text = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(this.videoDisplayCDCLocalCopy.FullScreenDevice, true);
            }
            else
            {
                // Other OI types only have the single full-screen check box.
                videoDisplayPropertiesGeneralTabPage.chkFullScreen.Checked = (this.videoDisplayCDCLocalCopy.FullScreen == eCheckState.E_CHECKED);
            }
        }

        /// <summary>
        /// Shows either the channel combo plus full-screen panel (dual channel) or the single
        /// full-screen check box, then places the check-box group 6 pixels below whichever is
        /// visible; it runs once per dialog, and a second call would add the channel items twice.
        /// </summary>
        private void SetChannelControlSettings()
        {
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
            {
                videoDisplayPropertiesGeneralTabPage.cmbChannel.Visible = true;
                videoDisplayPropertiesGeneralTabPage.panelFullScreenDefault.Visible = true;
                videoDisplayPropertiesGeneralTabPage.chkFullScreen.Visible = false;
                videoDisplayPropertiesGeneralTabPage.pannelCheckBoxGroup.Top = videoDisplayPropertiesGeneralTabPage.panelFullScreenDefault.Bottom + 6;
                videoDisplayPropertiesGeneralTabPage.cmbChannel.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_RECORDING_CHANNEL_1_LABEL_50"));
                videoDisplayPropertiesGeneralTabPage.cmbChannel.Items.Add(XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_RECORDING_CHANNEL_2_LABEL_50"));
                videoDisplayPropertiesGeneralTabPage.cmbChannel.SelectedIndex = 0;
            }
            else
            {
                videoDisplayPropertiesGeneralTabPage.cmbChannel.Visible = false;
                videoDisplayPropertiesGeneralTabPage.panelFullScreenDefault.Visible = false;
                videoDisplayPropertiesGeneralTabPage.chkFullScreen.Visible = true;
                videoDisplayPropertiesGeneralTabPage.pannelCheckBoxGroup.Top = videoDisplayPropertiesGeneralTabPage.chkFullScreen.Bottom + 6;
            }
        }

        /// <summary>
        /// Load MovieList from a file on to LCDScreen
        /// </summary>
        private void FillMovieList()
        {
            // MovieData holds 1-based indexes into the multimedia FilePathList; each becomes a row
            // with the ID in column 0 and the path in column 1.
            ListViewItem lvt;
            for (int i = 0; i < videoDisplayCDCLocalCopy.MovieData.Count; i++)
            {
                //Inavlid Movie ID
                if (videoDisplayCDCLocalCopy.MovieData[i] == 0 ||
                    videoDisplayCDCLocalCopy.MovieData[i] > WNVManager.Default.MultimediaCDC.FilePathList.Count)
                {
                    // Loading stops at the first ID that is zero or past the end of FilePathList,
                    // so later entries are not shown; for example, IDs 2, 5, 1 with three paths
                    // show only row 2.
                    break;
                }

                lvt = new ListViewItem(videoDisplayCDCLocalCopy.MovieData[i].ToString());
                // Minus one converts the 1-based movie ID into the list index.
                lvt.SubItems.Add(WNVManager.Default.MultimediaCDC.FilePathList[videoDisplayCDCLocalCopy.MovieData[i] - 1]);
                videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Add(lvt);
            }
        }

        #endregion Refresh - Minimal OI TCP/IP video display 


        /// <summary>
        /// Apply changes to VideoDisplayColl
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The base handler and ValidationsOnOkButton both report through m_ValidateChild;
                // when either leaves it false, nothing is saved and the dialog stays open.
                base.OnBtnOkClick();
                if(m_ValidateChild)
                    ValidationsOnOkButton();
                if (m_ValidateChild)
                {
                    // Runs before the group snapshot below, and may replace selectedComponent
                    // through the ref parameter.
                    UpdateImageIDForGroupComponentKeyButton(ref selectedComponent);
                    GroupComponent comp = null;
                    if (this.selectedComponent is GroupComponent)
                    {
                        // A clone of the group as it is before the updates, passed to
                        // SetDisplayImage as the prior state.
                        comp = (GroupComponent)this.selectedComponent.Clone();
                    }

                    // General-tab values are copied first, then view-tab colours and patterns,
                    // then the fields the other tabs set on newPartLabelCDC.
                    UpdateGeneralTabDataInCDC();
                    UpdateViewTabPageDataInCDC();
                    this.videoDisplayCDCLocalCopy.DisplaySecurityGroupID = newPartLabelCDC.DisplaySecurityGroupID;
                    this.videoDisplayCDCLocalCopy.InputSecurityGroupID = newPartLabelCDC.InputSecurityGroupID;
                    this.videoDisplayCDCLocalCopy.Comment = newPartLabelCDC.Comment;


                    this.videoDisplayCDCLocalCopy.OFFImageID = newPartLabelCDC.OFFImageID;
                    this.videoDisplayCDCLocalCopy.ONImageID = newPartLabelCDC.ONImageID;
                    this.videoDisplayCDCLocalCopy.ptStart = newPartLabelCDC.ptStart;
                    this.videoDisplayCDCLocalCopy.ptEnd = newPartLabelCDC.ptEnd;

                    // Security tab data is written into the local copy before it is used to build
                    // the component's new CDC.
                    UpdateSecurityTabDataInComponent(videoDisplayCDCLocalCopy, IsShowInputColumn);

                    if (selectedComponent is GroupComponent)
                    {

                        // Groups update their children's data and display image from the local
                        // copy; single parts update image properties from the before and after
                        // CDCs.
                        UpdateGroupComponent(this.selectedComponent, this.videoDisplayCDCLocalCopy);
                        SetDisplayImage(initialPartLabelCDC.OFFImageID, eEntityType.VideoDisplayInput, comp, selectedComponent);
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                    }
                    // Records this part's settings as the last selected properties for its entity
                    // type.
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);

                    this.UpdatePartList();
                    this.selectedComponent.LayerOrder = GetFrontLayerForOptionTab();
                    // The component receives a new VideoDisplayCDC built from the local copy, so
                    // later edits to the local copy do not reach the saved data through this
                    // reference.
                    selectedComponent.partDataCDC = new VideoDisplayCDC(videoDisplayCDCLocalCopy);
                    this.selectedComponent.StartPoint = new Point(this.videoDisplayCDCLocalCopy.ptStart.X, this.videoDisplayCDCLocalCopy.ptStart.Y);
                    this.selectedComponent.EndPoint = new Point(this.videoDisplayCDCLocalCopy.ptEnd.X, this.videoDisplayCDCLocalCopy.ptEnd.Y);
                    // Sizes are inclusive of both end points: start (10,20) and end (109,69) give
                    // width 100 and height 50.
                    selectedComponent.Width = this.videoDisplayCDCLocalCopy.ptEnd.X - this.videoDisplayCDCLocalCopy.ptStart.X + 1;
                    selectedComponent.Height = this.videoDisplayCDCLocalCopy.ptEnd.Y - this.videoDisplayCDCLocalCopy.ptStart.Y + 1;

                    VideoDisplayCDC videoDisplayCDC = null;

                    // For a group, the drawn group entity resizes its sub-entities to the new
                    // bounds, then the data children are repositioned, and the first VIDEODISPLAY
                    // child's CDC is taken for the size check.
                    if (this.selectedComponent.ComponentType == "GROUP")
                    {
                        ((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity).ResizeSubEntityComponentsForGroup(this.selectedComponent.StartPoint, this.selectedComponent.EndPoint);
                        UpdateSubComponents();
                        videoDisplayCDC = ((ShapeComponent)((GroupComponent)selectedComponent).ComponentList.Where(subComp => subComp.ComponentType == "VIDEODISPLAY").FirstOrDefault() as VideoDisplayComponent).partDataCDC as VideoDisplayCDC;
                    }

                    // Restores the layer order captured when the dialog opened.
                    this.selectedComponent.LayerOrder = layerOrderFrontBack;
                    if (selectedComponent is VideoDisplayComponent)
                    {
                        // If the saved OFF image ID differs from the one captured at the end of
                        // Init, the image is marked as user changed; a flag that is already set is
                        // left as it is.
                        if (!((PartImageCDC)((VideoDisplayComponent)selectedComponent).partDataCDC).IsUserChanged && orginalOFFImageID != ((PartImageCDC)((VideoDisplayComponent)selectedComponent).partDataCDC).OFFImageID)
                        {
                            ((PartImageCDC)((VideoDisplayComponent)selectedComponent).partDataCDC).IsUserChanged = true;
                        }

                        videoDisplayCDC = ((VideoDisplayComponent)selectedComponent).partDataCDC as VideoDisplayCDC;
                    }

                    // Shows a warning dialog when the manager reports a size problem for this
                    // video input CDC; the save has already happened either way.
                    if (WNVManager.Default.IsSizeWarningByVideoInput(videoDisplayCDC))
                    {
                        (new VideoDisplaySizeWarningDialog()).ShowDialog();
                    }
                    // Set only here, after every update succeeded, then the dialog closes.
                    this.selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                    this.partObjectPropertiesDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void UpdateSubComponents()
        {
            foreach (var comp in ((GroupComponent)selectedComponent).ComponentList)
            {
                // Each child's corner is the group start plus the group span times the child's
                // stored ratio, rounded by adding 0.5 before truncating; for start X 100, end X
                // 300 and ratio 0.25 this gives (int)(100 + 50.5) = 150.
                int newX = (int)(this.videoDisplayCDCLocalCopy.ptStart.X + (Math.Abs(this.videoDisplayCDCLocalCopy.ptStart.X - this.videoDisplayCDCLocalCopy.ptEnd.X) * comp.XEndPointRatio + .5));
                int newY = (int)(this.videoDisplayCDCLocalCopy.ptStart.Y + (Math.Abs(this.videoDisplayCDCLocalCopy.ptStart.Y - this.videoDisplayCDCLocalCopy.ptEnd.Y) * comp.YEndPointRatio + .5));
                int x1 = (int)(this.videoDisplayCDCLocalCopy.ptStart.X + (Math.Abs(this.videoDisplayCDCLocalCopy.ptStart.X - this.videoDisplayCDCLocalCopy.ptEnd.X) * comp.XStartPointRatio + .5));
                int y1 = (int)(this.videoDisplayCDCLocalCopy.ptStart.Y + (Math.Abs(this.videoDisplayCDCLocalCopy.ptStart.Y - this.videoDisplayCDCLocalCopy.ptEnd.Y) * comp.YStartPointRatio + .5));
                comp.StartPoint = new Point(x1, y1);
                comp.EndPoint = new Point(newX, newY);
                // Key-button children take the video display's ON colours and pattern; video
                // display children get their own new CDC from the local copy with their own start
                // and end points.
                if (comp.ComponentType == "KEYBUTTON")
                {
                    UpdateSubComponentForKeybutton(comp);
                }
                else if (comp.ComponentType == "VIDEODISPLAY")
                {
                    ((ShapeComponent)(PartObjectComponent)comp).partDataCDC = new VideoDisplayCDC(videoDisplayCDCLocalCopy);
                    ((ShapeComponent)(PartObjectComponent)comp).partDataCDC.ptStart = comp.StartPoint;
                    ((ShapeComponent)(PartObjectComponent)comp).partDataCDC.ptEnd = comp.EndPoint;
                }
                // Security settings are applied to every child, whatever its type.
                UpdateSecurityTabDataInComponent(((ShapeComponent)(PartObjectComponent)comp).partDataCDC, true);
                // Children inherit the group's layer order, which BtnOK_Click has set to the
                // option tab's front layer, unless it is INVALID.
                if (selectedComponent.LayerOrder != LayerOrderFrontBack.INVALID)
                {
                    comp.LayerOrder = selectedComponent.LayerOrder;
                }
            }
        }

        private void UpdateSubComponentForKeybutton(IComponent comKeyButton)
        {
            // Only text and text-image key buttons are restyled; image buttons keep their own
            // look.
            if (((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).ImageType == eImageType.TEXT
                || ((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).ImageType == eImageType.TextImage)
            {
                // A black colour from the local copy is skipped, so the button keeps its existing
                // colour; otherwise both the OFF and ON colours are set to the video display's ON
                // colour.
                if (this.videoDisplayCDCLocalCopy.OnOrSwitchBackColor != Color.Black)
                {
                    ((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).OffOrFlangeBackColor =
                        this.videoDisplayCDCLocalCopy.OnOrSwitchBackColor;
                    ((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).OnOrSwitchBackColor =
                        this.videoDisplayCDCLocalCopy.OnOrSwitchBackColor;
                }
                if (this.videoDisplayCDCLocalCopy.OnOrSwitchForeColor != Color.Black)
                {
                    ((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).OffOrFlangeForeColor =
                                    this.videoDisplayCDCLocalCopy.OnOrSwitchForeColor;
                    ((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).OnOrSwitchForeColor =
                                        this.videoDisplayCDCLocalCopy.OnOrSwitchForeColor;
                }
                // A pattern of -1 or E_NONE is skipped; any other pattern is copied to both the
                // OFF and ON pattern of the button.
                if ((int)videoDisplayCDCLocalCopy.OnOrSwitchPattern != -1 && videoDisplayCDCLocalCopy.OnOrSwitchPattern != ePattern.E_NONE)
                {
                    ((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).OffOrFlangePattern =
                        this.videoDisplayCDCLocalCopy.OnOrSwitchPattern;
                    ((PartImageCDC)((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC).OnOrSwitchPattern =
                        this.videoDisplayCDCLocalCopy.OnOrSwitchPattern;
                }
                ((ShapeComponent)(PartObjectComponent)comKeyButton).partDataCDC.CurrentMode = this.videoDisplayCDCLocalCopy.CurrentMode;
            }
        }

        /// <summary>
        /// Update the ViewTab Related Info in the CDC properties
        /// </summary>
        private void UpdateViewTabPageDataInCDC()
        {
            // Copies the view-tab colours and patterns, as edited on newPartLabelCDC, into the
            // local copy that BtnOK_Click saves.
            this.videoDisplayCDCLocalCopy.OffOrFlangeForeColor = this.newPartLabelCDC.OffOrFlangeForeColor;
            this.videoDisplayCDCLocalCopy.OffOrFlangePattern = this.newPartLabelCDC.OffOrFlangePattern;
            this.videoDisplayCDCLocalCopy.OffOrFlangeBackColor = newPartLabelCDC.OffOrFlangeBackColor;

            this.videoDisplayCDCLocalCopy.OnOrSwitchPattern = this.newPartLabelCDC.OnOrSwitchPattern;
            this.videoDisplayCDCLocalCopy.OnOrSwitchForeColor = this.newPartLabelCDC.OnOrSwitchForeColor;
            this.videoDisplayCDCLocalCopy.OnOrSwitchBackColor = this.newPartLabelCDC.OnOrSwitchBackColor;
            this.videoDisplayCDCLocalCopy.PlateColor = this.newPartLabelCDC.PlateColor;
        }

        /// <summary>
        /// Update the GeneralTab Related Info in CDC Properties
        /// </summary>
        private void UpdateGeneralTabDataInCDC()
        {
            //Copy the Name and ID into the new CDC
            this.videoDisplayCDCLocalCopy.PartName = videoDisplayPropertiesGeneralTabPage.txtPartName.Text;

            // Play-mode data is written first, then the check-box settings.
            UpdateActionDataInCDC();
            UpdateShowAndPlayDataInCDC();
        }

        private void UpdateActionDataInCDC()
        {
            // Channel defaults to 0 and is only taken from the combo for video input on
            // dual-channel types.
            videoDisplayCDCLocalCopy.SelectedChannel = 0;
            if (videoDisplayPropertiesGeneralTabPage.rbtPlayFromTheVideoInput.Checked)
            {
                // Video input is stored as MoviePlaybackByDefaultID with DisplayInput VIDEO_INPUT
                // and DefaultID 1; InitGeneralTab maps this pair back to VideoInput.
                videoDisplayCDCLocalCopy.PlayMode = PlayMode.MoviePlaybackByDefaultID;
                videoDisplayCDCLocalCopy.DisplayInput = DisplayInput.VIDEO_INPUT;
                videoDisplayCDCLocalCopy.DefaultID = 1;
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
                {
                    videoDisplayCDCLocalCopy.SelectedChannel = videoDisplayPropertiesGeneralTabPage.cmbChannel.SelectedIndex;
                }
                // ListView.Clear also removes the list's columns; this runs only after validation
                // passed, just before the dialog closes.
                videoDisplayPropertiesGeneralTabPage.lstMovieList.Clear();
            }
            else if (videoDisplayPropertiesGeneralTabPage.rbtPlayFromTheFileScreen.Checked)
            {
                videoDisplayCDCLocalCopy.PlayMode = PlayMode.AttachFile;
                videoDisplayCDCLocalCopy.DisplayInput = DisplayInput.NoVideoInput;
                videoDisplayCDCLocalCopy.DefaultID = 1;
                videoDisplayPropertiesGeneralTabPage.lstMovieList.Clear();

            }
            else if (videoDisplayPropertiesGeneralTabPage.rbtPlayTheMovieFileList.Checked)
            {
                videoDisplayCDCLocalCopy.PlayMode = PlayMode.MoviePlaybackByDefaultID;
                videoDisplayCDCLocalCopy.DisplayInput = DisplayInput.NoVideoInput;
                // Only this mode keeps the user's default ID, cast to Int16; the other modes reset
                // it to 1.
                videoDisplayCDCLocalCopy.DefaultID = (Int16)videoDisplayPropertiesGeneralTabPage.intInptDefaultID.Value;
                videoDisplayPropertiesGeneralTabPage.lstMovieList.Clear();
            }
            else if (videoDisplayPropertiesGeneralTabPage.rbtPlayTheSpecifiedMovie.Checked)
            {
                videoDisplayCDCLocalCopy.PlayMode = PlayMode.MultiplePlayback;
                videoDisplayCDCLocalCopy.DisplayInput = DisplayInput.NoVideoInput;
                videoDisplayCDCLocalCopy.DefaultID = 1;
                // MovieData is rebuilt in the list's display order, so Up and Down moves decide
                // playback order; each ID is parsed from column 0 with Convert.ToInt32.
                videoDisplayCDCLocalCopy.MovieData.Clear();
                if (videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count > 0)
                {
                    for (int i = 0; i < videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count; i++)
                    {
                        videoDisplayCDCLocalCopy.MovieData.Add(Convert.ToInt32(videoDisplayPropertiesGeneralTabPage.lstMovieList.Items[i].SubItems[0].Text));
                    }
                }
            }
        }

        private void UpdateShowAndPlayDataInCDC()
        {
            // Each check box maps to E_CHECKED or E_UNCHECKED in the CDC.
            videoDisplayCDCLocalCopy.NoAudio = videoDisplayPropertiesGeneralTabPage.chkNoAudio.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            videoDisplayCDCLocalCopy.Repeat = videoDisplayPropertiesGeneralTabPage.chkRepeat.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            videoDisplayCDCLocalCopy.Autoplay = videoDisplayPropertiesGeneralTabPage.chkAutoplay.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
            {
                videoDisplayCDCLocalCopy.FullScreenAsDefault = videoDisplayPropertiesGeneralTabPage.chkFullScreenAsDefault.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                videoDisplayCDCLocalCopy.FullScreenDeviceCheck = videoDisplayPropertiesGeneralTabPage.chkFullScreenDevice.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                // The device address text is converted for storage only while its check box is
                // ticked; otherwise the stored device is an empty string.
                videoDisplayCDCLocalCopy.FullScreenDevice = videoDisplayPropertiesGeneralTabPage.chkFullScreenDevice.Checked ? NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.txtInput.Text, "BIT_R_RW", false, false) : String.Empty;
            }
            else
            {
                videoDisplayCDCLocalCopy.FullScreen = videoDisplayPropertiesGeneralTabPage.chkFullScreen.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }

        }

        /// <summary>
        /// The advanced/basic check runs when the Advanced button was pressed in this session, or
        /// when the original CDC was advanced and the local copy is now basic; the device check
        /// runs only if that passed.
        /// </summary>
        private void ValidationsOnOkButton()
        {
            if (IsAdvancedPropVisited || ((this.videoDisplayCDCLocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE) && (this.videoDisplayCDCOriginal.CurrentMode == eCurrentMode.E_ADVANCED_MODE)))
            {
                this.m_ValidateChild = ValidationsForAdvancedAndBasicMode();
            }
            if (this.m_ValidateChild && CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie() && videoDisplayPropertiesGeneralTabPage.chkFullScreenDevice.Checked)
            {
                // On dual-channel types with the device box ticked, an empty or invalid address
                // shows a message and blocks the save, and focus moves to the address field.
                this.m_ValidateChild = WNVManager.Default.CheckDeviceEmptyOrInvalid(videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.txtInput.Text, "BIT_R_RW", XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), XMLResourceManager.Default.GetMLString("WNV_VIDEO_DISPLAY_GENERAL_DEVICE_EMPTY_50"), XMLResourceManager.Default.GetMLString("WNV_VIDEO_DISPLAY_GENERAL_DEVICE_INVALID_50"), false, false);
                if (!this.m_ValidateChild)
                {
                    videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.txtInput.Focus();
                }
            }
        }

        /// <summary>
        /// In basic mode the user must confirm that advanced settings return to defaults; OK resets
        /// the option tab and all key buttons, and Cancel returns false so the save is blocked. In
        /// advanced mode it always returns true.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool isValidToProceed = true;    
            if (this.videoDisplayCDCLocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    isValidToProceed = true;
                    ResetOptionTabSettings();
                    ResetAllKeyButton(selectedComponent);
                    this.IsAdvancedPropVisited = false;
                }
                else
                {
                    isValidToProceed = false;
                }
            }
            return isValidToProceed;
        }

        /// <summary>
        /// Set UI mode based on Current Mode in CDC
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // The button text names the mode the user can switch to: a basic part shows the
            // advanced label and vice versa.
            if (this.videoDisplayCDCLocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
            }
            else if (this.videoDisplayCDCLocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
            }
        }

        /// <summary>
        /// Click event handler of Advanced/Basic button
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            try
            {
                //If Advanced User, then existing Option Tab will be loaded and tab text will be set to "Basic"
                //For Basic User, Option Tab will be removed
                if (this.videoDisplayCDCLocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
                {
                    this.IsAdvancedPropVisited = true;
                    this.videoDisplayCDCLocalCopy.CurrentMode = eCurrentMode.E_ADVANCED_MODE;

                    if (!this.partObjectPropertiesDialog.tabControl1.Tabs.Contains(this.optionTbItem))
                    {
                        this.partObjectPropertiesDialog.tabControl1.Tabs.Insert(2, this.optionTbItem);
                        this.partObjectPropertiesDialog.tabControl1.Refresh();
                        MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                    }
                }
                else if (this.videoDisplayCDCLocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
                {
                    // Going from advanced to basic first moves the selection off the Option tab,
                    // then removes it only when more than one tab exists.
                    if (this.partObjectPropertiesDialog.tabControl1.SelectedTab == this.optionTbItem)
                    {
                        this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.viewTbItem;
                    }
                    if (this.partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                    {
                        this.partObjectPropertiesDialog.tabControl1.Tabs.Remove(this.optionTbItem);
                        this.partObjectPropertiesDialog.tabControl1.Refresh();
                    }
                    this.videoDisplayCDCLocalCopy.CurrentMode = eCurrentMode.E_BASIC_MODE;
                }

                // The button text is refreshed after every toggle so it always names the other
                // mode.
                this.SetCurrentModeOnUI();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Checked Changed event handler of FullScreenDevice checkbox
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>        
        private void ChkFullScreenDevice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The device address box is usable only while its check box is ticked.
                videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.Enabled = videoDisplayPropertiesGeneralTabPage.chkFullScreenDevice.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnDeviceOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker starts from the current text; an empty or null result leaves the
                // field unchanged.
                string contactdevice = videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.txtInput.Text;
                contactdevice = NV3HelperFunctions.ShowTCEDialogForAll(contactdevice, "BIT_R_RW", false, false);
                if (!string.IsNullOrEmpty(contactdevice))
                {
                    videoDisplayPropertiesGeneralTabPage.txtFullScreenDevice.txtInput.Text = contactdevice;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void RbtPlayFromTheVideoInput_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Video input forces repeat off and autoplay on and locks both; without audio
                // input support, no audio is also forced on and locked, and the channel combo is
                // enabled if it is shown.
                if ((sender as RadioButton).Checked)
                {
                    videoDisplayPropertiesGeneralTabPage.chkRepeat.Checked = false;
                    videoDisplayPropertiesGeneralTabPage.chkRepeat.Enabled = false;
                    videoDisplayPropertiesGeneralTabPage.chkAutoplay.Checked = true;
                    videoDisplayPropertiesGeneralTabPage.chkAutoplay.Enabled = false;

                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsAudioInputEnabled())
                    {
                        videoDisplayPropertiesGeneralTabPage.chkNoAudio.Checked = true;
                        videoDisplayPropertiesGeneralTabPage.chkNoAudio.Enabled = false;
                    }
                    if (videoDisplayPropertiesGeneralTabPage.cmbChannel.Visible)
                    {
                        videoDisplayPropertiesGeneralTabPage.cmbChannel.Enabled = true;
                    }
                }
               else
                {
                     // Leaving video input unlocks the check boxes; no audio is unticked only when
                     // it had been locked by the audio-input rule, so a user's own choice is kept.
                     videoDisplayPropertiesGeneralTabPage.chkRepeat.Enabled = true;
                    videoDisplayPropertiesGeneralTabPage.chkAutoplay.Enabled = true;
                    if (!CurrentOITypeHelper.Instance.CurrentOIType.IsAudioInputEnabled() && !videoDisplayPropertiesGeneralTabPage.chkNoAudio.Enabled)
                        videoDisplayPropertiesGeneralTabPage.chkNoAudio.Checked = false;
                    videoDisplayPropertiesGeneralTabPage.chkNoAudio.Enabled = true;

                    if (videoDisplayPropertiesGeneralTabPage.cmbChannel.Visible)
                    {
                        videoDisplayPropertiesGeneralTabPage.cmbChannel.Enabled = false;
                    }
                }

                // Default-ID and movie-list controls are disabled for this mode, using the same
                // VideoInput argument whether the radio was checked or unchecked.
                EnableDisableDefaultIDForGeneralTab(PlayMode.VideoInput);
                EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode.VideoInput);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        private void RbtPlayFromTheFileScreen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Attach-file mode forces autoplay off and locks it; on leaving, autoplay is
                // ticked again only if it had been locked, then unlocked.
                if ((sender as RadioButton).Checked)
                {
                    videoDisplayPropertiesGeneralTabPage.chkAutoplay.Checked = false;
                    videoDisplayPropertiesGeneralTabPage.chkAutoplay.Enabled = false;
                }
                else
                {
                    if (!videoDisplayPropertiesGeneralTabPage.chkAutoplay.Enabled)
                        videoDisplayPropertiesGeneralTabPage.chkAutoplay.Checked = true;
                    videoDisplayPropertiesGeneralTabPage.chkAutoplay.Enabled = true;
                }

                EnableDisableDefaultIDForGeneralTab(PlayMode.AttachFile);
                EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode.AttachFile);
            }
            catch(Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void RbtPlayTheMovieFileList_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This mode enables only the default-ID controls and turns off the movie list.
                EnableDisableDefaultIDForGeneralTab(PlayMode.MoviePlaybackByDefaultID);
                EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode.MoviePlaybackByDefaultID);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        private void RbtPlayTheSpecifiedMovie_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radioBtn = sender as RadioButton;
                // The list and its buttons are set as for multiple playback first; the checked
                // state below then decides whether the list stays enabled.
                EnableDisableDefaultIDForGeneralTab(PlayMode.MultiplePlayback);
                EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode.MultiplePlayback);
                if (radioBtn.Checked)
                {
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Enabled = true;
                    // Selecting row 0 raises SelectedIndexChanged, which enables Delete, Up and
                    // Down to match the new selection.
                    if(videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count > 0)
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedIndices.Add(0);
                }
                else
                {
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnDefaultID_Click(object sender, EventArgs e)
        {
            try
            {
                // The launch source is set before the settings handler is built; its SelectedFiles
                // are read right after, and each entry holds the ID text at [0] and the path at
                // [1].
                WNVManager.Default.MultimediaCDC.DialogLaunchFrom = DialogLaunchFrom.VideoPropertyDlg;
                MultimediaSettingsDlgHandler multiMediaSettingDlgHandler = new MultimediaSettingsDlgHandler();
                var selectedFiles = multiMediaSettingDlgHandler.SelectedFiles;
                if (selectedFiles != null && selectedFiles.Count > 0)
                {
                    var currentSelection = selectedFiles[0];
                    // Only the first selected entry is used, and its ID text is parsed into the
                    // default-ID input.
                    videoDisplayPropertiesGeneralTabPage.intInptDefaultID.Value = Convert.ToInt32(currentSelection[0]);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
            WNVManager.Default.MultimediaCDC.DialogLaunchFrom = DialogLaunchFrom.VideoPropertyDlg;
            MultimediaSettingsDlgHandler multiMediaSettingDlgHandler = new MultimediaSettingsDlgHandler();
                var selectedFiles = multiMediaSettingDlgHandler.SelectedFiles;
                // Adding happens only while the list has fewer than eight rows.
                if ((selectedFiles != null) && (selectedFiles.Count > 0) && (videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count < 8))
                {
                    // Down is enabled here and then recomputed by the call at the end of the
                    // handler.
                    videoDisplayPropertiesGeneralTabPage.btnDown.Enabled = true;

                    ListViewItem listItem;
                    for (int i = 0; i < selectedFiles.Count; i++)
                    {
                        //check this ID and remove existing one
                        for (int j = 0; j < videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count; j++)
                        {
                            listItem = videoDisplayPropertiesGeneralTabPage.lstMovieList.Items[j];
                            // Any existing row with the same ID has its path text replaced by the
                            // new path.
                            if (listItem.SubItems[0].Text == selectedFiles[i][0])
                            {
                                listItem.SubItems[1].Text = selectedFiles[i][1];
                            }
                        }

                        //Add new item
                        listItem = new ListViewItem(selectedFiles[i][0]);
                        listItem.SubItems.Add(selectedFiles[i][1]);

                        // Rows are appended until the list holds eight; for example, with seven
                        // rows and three files selected, only the first file is added.
                        if (videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Count >= 8)
                            break;

                        videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Add(listItem);
                    }
                }
                // Button states are recomputed whether or not anything was added.
                EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode.MultiplePlayback);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The count is captured first because SelectedItems shrinks as rows are removed,
                // so each pass removes the current first selected row; three selected rows mean
                // three removals.
                int count = videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems.Count;
                for (int i = 0; i < count; i++)
                {
                    //remove the selected item
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Remove(videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems[0]);
                }
                // After removal, Delete, Up and Down are recomputed, and Add is re-enabled once
                // the list is below eight rows.
                EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode.MultiplePlayback);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        public override void btnBrowse_Click(object sender, EventArgs e)
        {
            // The size inputs are saved before the base image update and restored afterwards for a
            // standalone video display, so choosing a new image does not change the part's size.
            int oldWidth = viewPropertiesTabPage.ipSizeW.Value;
            int oldHeight = viewPropertiesTabPage.ipSizeH.Value;
            UpdateImageForGroupComponent(sender, e, ref selectedComponent);
            ShowHideFlangeControlData();
            if (selectedComponent is VideoDisplayComponent)
            {
                viewPropertiesTabPage.ipSizeW.Value = oldWidth;
                viewPropertiesTabPage.ipSizeH.Value = oldHeight;
            }
        }

        private void BtnUP_Click(object sender, EventArgs e)
        {
            try
            {
                // Each selected row is removed and reinserted one position earlier; Up is only
                // enabled when the first row is not selected, so currentIndex - 1 stays at zero or
                // above.
                int currentIndex = -1;
                ListViewItem item = null;
                for (int i = 0; i < videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems.Count; i++)
                {
                    item = videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems[i];
                    currentIndex = item.Index;
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Remove(item);
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Insert(currentIndex - 1, item);
                }
                // Scrolls the first selected row into view after the move.
                if (videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems.Count > 0)
                {
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems[0].EnsureVisible();
                }

                // Focus stays on Up while it can still be used; otherwise it moves to Down.
                if (videoDisplayPropertiesGeneralTabPage.btnUP.Enabled)
                {
                    videoDisplayPropertiesGeneralTabPage.btnUP.Focus();
                }
                else
                {
                    videoDisplayPropertiesGeneralTabPage.btnDown.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            try
            {
                int currentIndex = -1;
                ListViewItem item = null;
                // Rows are moved from the bottom of the selection upward, so each row moves into a
                // place that is not held by another selected row; Down is only enabled when the
                // last row is not selected, so currentIndex + 1 stays within the list.
                for (int i = (videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems.Count) - 1; i >= 0; i--)
                {
                    item = videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems[i];
                    currentIndex = item.Index;
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Remove(item);
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Items.Insert(currentIndex + 1, item);
                }
                if (videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems.Count > 0)
                {
                    // Scrolls the last selected row into view after the move.
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems[videoDisplayPropertiesGeneralTabPage.lstMovieList.SelectedItems.Count - 1].EnsureVisible();
                }
                // Focus stays on Down while it can still be used; otherwise it moves to the
                // full-screen check box.
                if (videoDisplayPropertiesGeneralTabPage.btnDown.Enabled)
                {
                    videoDisplayPropertiesGeneralTabPage.btnDown.Focus();
                }
                else
                {
                    videoDisplayPropertiesGeneralTabPage.chkFullScreen.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void LstMovieList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {   
                // The shared routine enables the list for multiple playback, so it is disabled
                // again here unless the specified-movie radio button is checked.
                EnableDisableMovieListViewAndButtonsForGeneralTab(PlayMode.MultiplePlayback);
                if (!videoDisplayPropertiesGeneralTabPage.rbtPlayTheSpecifiedMovie.Checked)
                {
                    videoDisplayPropertiesGeneralTabPage.lstMovieList.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }


        #endregion Refresh - Minimal OI TCP/IP video display


        #region Virtual Functions

        /// <summary>
        /// Set ColorPicker UI and CDC based on Part Type
        /// </summary>
        private void SetViewTabInfo()
        {
            // The plate colour picker on the view tab starts from the saved plate colour;
            // UpdateViewTabPageDataInCDC copies it back on OK.
            this.viewPropertiesTabPage.plateColor.SelectedColor = videoDisplayCDCLocalCopy.PlateColor;
        }

        public override void ShowHideControls()
        {
            // Base hook that hides or shows view-tab controls; the video display variant is used
            // here.
            ShowHideControlForVideoDisplay();
        }

        protected override void SetProperRanges()
        {
            // Base hook for size and position limits; the ranges depend on whether the edited part
            // is a group or a single video display.
            SetProperRangesForComplexRepresentation(this.selectedComponent);
        }

        #endregion
    }
}
