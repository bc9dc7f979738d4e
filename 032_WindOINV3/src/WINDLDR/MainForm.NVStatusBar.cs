/*
 * Builds and keeps up to date the main form's status bar and its right-click menu: captions come
 * from localized resources, the host interface drivers and project data size are shown, and which
 * status bar items are visible is stored in NV4PREFERENCES.INI. InitializeWNVStatusBar is the
 * entry point. It first writes into each context menu button's Tag the space-separated names of
 * the status bar items that button controls, and the later steps read those names back with
 * TextPart.DATA_TEXT. So InitializeWNVStatusBarContextMenu must run before
 * LoadWNVStatusBarStateFromIni and before any menu click. The QAT helpers choose which quick
 * access toolbar buttons get a super tooltip built from their own text.
 */
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;

namespace WINDLDR {
    /// <summary>
    /// Contains the Implementation for WND4 StatusBar
    /// </summary>
    public partial class MainForm : Office2007RibbonForm, IObserver, WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR {
        /// <summary>
        /// Opens the sound settings. An exception is only written to the error log and does not
        /// leave this click handler.
        /// </summary>
        private void btnSound_click(object sender, EventArgs e) {
            try {
                WindOINV3.WNVManager.Default.OpenSoundSettings();
            }
            catch( Exception ex ) {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog( ex.Message , ex.StackTrace , ErrorType.Exception ) );
            }
        }

        private void btnUserAccount_click(object sender , EventArgs e) {
            try {
                WindOINV3.WNVManager.Default.OpenUserAccounts();
                // Runs only if OpenUserAccounts returned without throwing; an exception skips it
                // and goes straight to the error log.
                WindOINV3.WNVScreenEntityManager.Default.ShowHideDisplayInputControl();

            }
            catch( Exception ex ) {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog( ex.Message , ex.StackTrace , ErrorType.Exception ) );
            }
        }

        private void btnMultimedia_Click(object sender, EventArgs e) {
            try {
                // The launch source is set on the shared multimedia data before the handler is
                // built, so the handler sees it. The handler object is not kept; only its
                // constructor's work is used.
                WindOINV3.WNVManager.Default.MultimediaCDC.DialogLaunchFrom = DialogLaunchFrom.Statusbar;
                new MultimediaSettingsDlgHandler();
            }
            catch( Exception ex ) {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog( ex.Message , ex.StackTrace , ErrorType.Exception ) );
            }
        }

        /// <summary>
        /// Initializes the wnv status bar.
        /// </summary>
        public void InitializeWNVStatusBar(bool isToRefeshQat = true) {

            // Must come first: it writes into the context menu tags the item names that
            // LoadWNVStatusBarStateFromIni reads at the end of this method.
            InitializeWNVStatusBarContextMenu( );

            this.btnWNVStbrMode.Text = XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_DEFAULT_MODE_50" );
            // The mode tooltip resource is used as a format string, and the mode caption just set
            // above fills its {0} slot.
            WNVManager.Default.mainForm.btnWNVStbrMode.Tooltip =
                string.Format( XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_MODE_TOOLTIP_50" ), WNVManager.Default.mainForm.btnWNVStbrMode.Text );
            
            string textPart = string.Empty;
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_MODE_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                // The menu caption is the localized label, a run of spaces, then the current mode
                // text, so the menu entry also shows the current mode.
                this.btnWNVStbrMenuMode.Text = XMLResourceManager.Default.GetMLString( textPart ) + "                   " + this.btnWNVStbrMode.Text;
            }

            this.btnWNVStbrOIType.Text = ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();

            // Each menu caption below takes its resource key from the DISPLAY_TEXT part of a fixed
            // tag string; when that part is empty, the caption is left as it was.
            this.labelItem25.Text = XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_CONTEXT_STATUS_BAR_CONFIGURATION_50" );
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_OITYPE_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuOIType.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_HOSTIF_DRIVER_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuHostIFDriver.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_DATA_SIZE_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuDataSize.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_POSITION_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuPosition.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_TEXT_GROUP_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuTextGroup.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_ACTIVE_USER_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuActiveUser.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_GRID_SETTINGS_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuGridSettings.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_PREVIEW_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuPreview.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_ZOOM_SLIDER_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuZoomSlider.Text = XMLResourceManager.Default.GetMLString( textPart );
            }

            //setting driver and data size
            string driverNameToolTipText = string.Empty;
            // Drivers 0 to 2 are read without any check, so LstCommunicationDriver needs at least
            // three entries, and four when the control device is not enabled. The label is cut to
            // 12 characters including the 3-character prefix, so "1: " plus a 12-character name
            // (15 in all) keeps only the first 9 characters of the name.
            this.btnWNVStbrHostIFDriver.Text = "1: " + GetCommunicationDriverNameAndToolTip(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[0].Protocol , out driverNameToolTipText);
            if( this.btnWNVStbrHostIFDriver.Text.Length > 12 )
                this.btnWNVStbrHostIFDriver.Text = this.btnWNVStbrHostIFDriver.Text.Remove( 12 );
            // The tooltip keeps the full protocol or manufacturer name plus the help line, even
            // when the button text was cut.
            this.btnWNVStbrHostIFDriver.Tooltip = driverNameToolTipText;

            this.btnWNVStbrHostIFDriver1.Text = "2: " + GetCommunicationDriverNameAndToolTip(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[1].Protocol , out driverNameToolTipText);
            if( this.btnWNVStbrHostIFDriver1.Text.Length > 12 )
                this.btnWNVStbrHostIFDriver1.Text = this.btnWNVStbrHostIFDriver1.Text.Remove( 12 );
            this.btnWNVStbrHostIFDriver1.Tooltip = driverNameToolTipText;

            this.btnWNVStbrHostIFDriver2.Text = "3: " + GetCommunicationDriverNameAndToolTip(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[2].Protocol , out driverNameToolTipText);
            if( this.btnWNVStbrHostIFDriver2.Text.Length > 12 )
                this.btnWNVStbrHostIFDriver2.Text = this.btnWNVStbrHostIFDriver2.Text.Remove( 12 );
            this.btnWNVStbrHostIFDriver2.Tooltip = driverNameToolTipText;

            // The fourth driver is filled only when the control device is not enabled; otherwise
            // its text and tooltip are cleared. This matches the visibility set in
            // InitializeWNVStatusBarContextMenu.
            if( !CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() ) {
                this.btnWNVStbrHostIFDriver3.Text = "4: " + GetCommunicationDriverNameAndToolTip(WNVManager.Default.projectSettingCDC.LstCommunicationDriver[3].Protocol , out driverNameToolTipText);
                if( this.btnWNVStbrHostIFDriver3.Text.Length > 12 )
                    this.btnWNVStbrHostIFDriver3.Text = this.btnWNVStbrHostIFDriver3.Text.Remove( 12 );
                this.btnWNVStbrHostIFDriver3.Tooltip = driverNameToolTipText;
            }
            else {
                this.btnWNVStbrHostIFDriver3.Text = string.Empty;
                this.btnWNVStbrHostIFDriver3.Tooltip = string.Empty;
            }
            // Called only after all four driver texts are set, so it works with their final text.
            ArrangeTheHostIfDriverBtns();

            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_DATA_SIZE_50" , TextPart.DISPLAY_TEXT );
            if( !string.IsNullOrEmpty( textPart ) ) {
                this.labelItem19.Text = XMLResourceManager.Default.GetMLString( textPart );
            }
            if ( this.prgBrItmWNVStbrDataSize != null ) {
                // The progress bar maximum is set before the value, so the value is checked
                // against the current project's limit.
                this.prgBrItmWNVStbrDataSize.Maximum = Convert.ToInt32( ConfigurationDataBase.Default.ProjectData.QueryMaxProjectDataSize() );

                // A user data size of zero leaves the bar empty with no caption. Any other size is
                // shown as a number and as text, for example 2048 gives "2048 bytes".
                if ( WNVManager.Default.projectSettingCDC.UserDataSize == 0 ) {
                    this.prgBrItmWNVStbrDataSize.Value = 0;
                    this.prgBrItmWNVStbrDataSize.Text = string.Empty;
                }
                else {
                    UInt32 calculatedUserSize = WNVManager.Default.projectSettingCDC.UserDataSize;
                    this.prgBrItmWNVStbrDataSize.Text = calculatedUserSize.ToString() + " bytes";
                    this.prgBrItmWNVStbrDataSize.Value = Convert.ToInt32( calculatedUserSize );
                    this.prgBrItmWNVStbrDataSize.Refresh();
                }
            }

            // The text group index passed is DefaultTextGroup minus one, for example group 1 is
            // passed as 0.
            this.LoadTextGroupNames( WNVManager.Default.MessageBrowserCDC.DefaultTextGroup - 1 , isToRefeshQat);

            WindOINV3.WNVScreenEntityManager.Default.AddUserIntoSecurityGrpToStatusBar(isToRefeshQat);

            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_SNAPTO_GRID_50" , TextPart.DISPLAY_TEXT );
            // The status bar snap button and the options ribbon snap button are set to the same
            // checked state. The menu caption gets the localized ON or OFF word. The else-if test
            // is the exact opposite of the if, so one of the two branches always runs.
            if( WNVScreenEntityManager.Default.GridSettings.SnapToGrid ) {
                this.btnWNVStbrMenuSnapToGrid.Text = XMLResourceManager.Default.GetMLString( textPart ) + "       " + XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_CONTEXT_MENU_SNAPTO_GRID_ON_50" );
                this.btnWNVStbrSnapToGrid.Checked = true;
                mainForm.nvOption.btnSnapToGrid.Checked = true;
            }
            else if( !WNVScreenEntityManager.Default.GridSettings.SnapToGrid ) {
                this.btnWNVStbrMenuSnapToGrid.Text = XMLResourceManager.Default.GetMLString( textPart ) + "      " + XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_CONTEXT_MENU_SNAPTO_GRID_OFF_50" );
                this.btnWNVStbrSnapToGrid.Checked = false;
                mainForm.nvOption.btnSnapToGrid.Checked = false;
            }

            // The zoom value is converted to an int for UpdateZoomValue. The menu caption shows
            // the value with a percent sign, for example the label, spaces, then "100%".
            UpdateZoomValue( Convert.ToInt32( WNVScreenEntityManager.Default.ZoomValue ) );
            textPart = GlobalFunctions.GetTextPart( "TXT=WNV_STATUSBAR_CONTEXT_MENU_ZOOM_50" , TextPart.DISPLAY_TEXT );
            if( !String.IsNullOrEmpty( textPart ) ) {
                this.btnWNVStbrMenuZoom.Text = XMLResourceManager.Default.GetMLString( textPart ) + "                   " + WNVScreenEntityManager.Default.ZoomValue.ToString() + "%";
                this.btnWNVStbrMenuZoom.Text = this.btnWNVStbrMenuZoom.Text.TrimEnd();
            }
            // This overwrites the preview caption that was set earlier from the tag's display
            // text, this time reading the resource key directly.
            this.btnWNVStbrMenuPreview.Text = XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_CONTEXT_MENU_PREVIEW_50" );
            // Tooltips are read from the tags after the tags were filled above. The saved
            // visibility from the INI file is applied last, after every caption and driver text is
            // in place.
            LoadWNVStatusBarToolTips();
            setBtnFocusOrderState();
            LoadWNVStatusBarStateFromIni();
        }

        /// <summary>
        /// Compares the manufacturer taken from the protocol with the default manufacturer of the
        /// current OI type. If they differ, the name is the protocol cut to 12 characters and the
        /// tooltip is the full protocol. If they match, both are the manufacturer name. In every
        /// case the tooltip then gets a new line and the localized driver help text.
        /// </summary>
        public string GetCommunicationDriverNameAndToolTip(string protocol , out string toolTip) {            
            string driverName = string.Empty;
            string oitypeDriverName = ConfigurationDataBase.Default.OItypeData.QueryDefaultManufacturer();
            if( !NV3HelperFunctions.GetManufacturerFromProtocol( protocol ).Equals( oitypeDriverName ) ) {
                // For example, a 20-character protocol gives its first 12 characters, and an
                // 8-character protocol is used as it is.
                driverName = protocol.Length <= 12 ? protocol : protocol.Substring( 0 , 12 );
                toolTip = protocol;
            }
            else {
                driverName = oitypeDriverName;
                toolTip = oitypeDriverName;
            }
            toolTip = toolTip + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_STATUSBAR_HOSTIF_DRIVER_TOOLTIP_50"); //continuation of old statusbar code for showing description when mouseovered on driverbtn                            
            return driverName;
        }

        /// <summary>
        /// Writes into the DATA_TEXT part of each menu button's tag the name or names of the status
        /// bar items it toggles, separated by spaces. The host interface entry's tag is first reset
        /// to its bare key on every call, so its data part is rebuilt from nothing each time.
        /// </summary>
        private void InitializeWNVStatusBarContextMenu() {
            this.btnWNVStbrMenuMode.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuMode.Tag.ToString() , this.btnWNVStbrMode.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuOIType.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuOIType.Tag.ToString() , this.btnWNVStbrOIType.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuHostIFDriver.Tag = "TXT=WNV_STATUSBAR_CONTEXT_MENU_HOSTIF_DRIVER_50";

            // With the control device disabled, the driver entry lists four button names and
            // driver 3 is visible. Otherwise it lists three and driver 3 is hidden. That is why
            // wnvStatusbarButton_Click writes driver 3's state separately in the enabled case.
            if( !CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() ) {
                this.btnWNVStbrHostIFDriver3.Visible = true;
                this.btnWNVStbrMenuHostIFDriver.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuHostIFDriver.Tag.ToString() , this.btnWNVStbrHostIFDriver.Name + " " + this.btnWNVStbrHostIFDriver1.Name + " " + this.btnWNVStbrHostIFDriver2.Name + " " + this.btnWNVStbrHostIFDriver3.Name , TextPart.DATA_TEXT );
            }
            else {
                this.btnWNVStbrHostIFDriver3.Visible = false;
                this.btnWNVStbrMenuHostIFDriver.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuHostIFDriver.Tag.ToString() , this.btnWNVStbrHostIFDriver.Name + " " + this.btnWNVStbrHostIFDriver1.Name + " " + this.btnWNVStbrHostIFDriver2.Name , TextPart.DATA_TEXT );
            }

            this.btnWNVStbrMenuDataSize.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuDataSize.Tag.ToString() , this.itmCntrWNVStbrDataSize.Name , TextPart.DATA_TEXT );
            // The position entry uses a fixed item name rather than a control's Name property.
            this.btnWNVStbrMenuPosition.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuPosition.Tag.ToString() , "itmCntrWNVStbrPosition" , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuTextGroup.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuTextGroup.Tag.ToString() , this.cmbBxItmWNVStbrTextGroup.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuActiveUser.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuActiveUser.Tag.ToString() , this.cmbBxItmWNVStbrActiveUser.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuSnapToGrid.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuSnapToGrid.Tag.ToString() , this.btnWNVStbrSnapToGrid.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuGridSettings.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuGridSettings.Tag.ToString() , this.btnGridSettings.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuPreview.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuPreview.Tag.ToString() , this.btnWNVStbrPreview.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuZoom.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuZoom.Tag.ToString() , this.btnWNVStbrZoom.Name , TextPart.DATA_TEXT );
            this.btnWNVStbrMenuZoomSlider.Tag = GlobalFunctions.SetTextPart( this.btnWNVStbrMenuZoomSlider.Tag.ToString() , this.btnWNVStbrZoomSlider.Name , TextPart.DATA_TEXT );
        }

        /// <summary>
        /// Walks the top-level status bar items. Each non-empty tag's TOOLTIP_TEXT part is used as
        /// a resource key for that item's tooltip, and items with sub items are visited through
        /// LoadControlToolTips. The preview and zoom super tooltips are set after the loop.
        /// </summary>
        private void LoadWNVStatusBarToolTips() {
            foreach( BaseItem item in this.mainWNVStatusBar.Items ) {
                // An item with a null or empty tag keeps its current tooltip, but its sub items
                // are still visited.
                if( item.Tag != null && !item.Tag.ToString().Equals( string.Empty ) ) {
                    string textPart = string.Empty;
                    textPart = GlobalFunctions.GetTextPart( item.Tag.ToString() , TextPart.TOOLTIP_TEXT );
                    item.Tooltip = XMLResourceManager.Default.GetMLString( textPart );
                }
                if( item.SubItems.Count > 0 ) {
                    LoadControlToolTips( item );
                }
            }
            SetSuperToolTip( this.btnWNVStbrPreview , null , this.btnWNVStbrPreview.Icon.ToBitmap() , XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_PREVIEW_TOOLTIP_50" ) );
            SetSuperToolTip( this.btnWNVStbrZoom , XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_CONTEXT_MENU_ZOOM_50" ) , null , XMLResourceManager.Default.GetMLString( "WNV_STATUSBAR_ZOOM_TOOLTIP_50" ) );
        }

        /// <summary>
        /// Goes depth first through the sub items, setting each tooltip from the TOOLTIP_TEXT part
        /// of its tag the same way as the top-level loop.
        /// </summary>
        private void LoadControlToolTips( BaseItem control ) {
            string textPart = string.Empty;
            foreach( BaseItem item in control.SubItems ) {
                if( item.Tag != null && !string.IsNullOrEmpty( item.Tag.ToString() ) ) {
                    textPart = GlobalFunctions.GetTextPart( item.Tag.ToString() , TextPart.TOOLTIP_TEXT );
                    item.Tooltip = XMLResourceManager.Default.GetMLString( textPart );
                }
                if( item.SubItems.Count > 0 ) {
                    LoadControlToolTips( item );
                }
                // After initializing WNV Status Bar buttons we are appending Tooltip to Mode button as below instead of using GetMLString from resource
                if( item.Name == "btnWNVStbrMode" ) {
                    // The tooltip already set from the resource is used as a format string. For
                    // example, with tooltip "Mode: {0}" and mode text "M", the result is "M", a
                    // new line, then "Mode: M".
                    item.Tooltip = this.btnWNVStbrMode.Text + Environment.NewLine + string.Format( item.Tooltip , this.btnWNVStbrMode.Text );
                }
            }
           
        }

        #region SetToolTipsForQAT

        /// <summary>
        /// Only ButtonItem entries that have non-empty text and whose Name is in the list get a
        /// super tooltip. Its text is the caption with every "&amp;" removed, for example
        /// "&amp;Save" becomes "Save".
        /// </summary>
        public void SetToolTipsForQAT( SubItemsCollection quickToolbarItems , List<string> buttonNameListForQAT ) {
            for( int j = 0; j < quickToolbarItems.Count; j++ ) {
                if( quickToolbarItems[ j ] is ButtonItem ) {
                    ButtonItem item = quickToolbarItems[ j ] as ButtonItem;
                    if( !string.IsNullOrEmpty( item.Text ) && buttonNameListForQAT.Contains( item.Name ) ) {
                        this.SetSuperToolTip( item , null , null , item.Text.Replace( "&" , "" ) );
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty list when the localized "not in ribbon" key is missing from
        /// CommandDetails. Otherwise it returns the command names that are not already in the
        /// ribbon, plus the align button.
        /// </summary>
        public List<string> GetButtonNameListForQAT() {
            List<string> buttonNameListForQAT = new List<string>();
            string key = XMLResourceManager.Default.GetMLString( "WNV_WNV4OPTION_COMMANDNOTINRIBBON_50" );
            if( WindLDROptionsData.Instance.CommandDetails.ContainsKey( key ) ) {
                Dictionary<string , Bitmap> listOfCommands = WindLDROptionsData.Instance.CommandDetails[ key ];
                //skipping buttons already in ribbon
                List<string> buttonNamesInRibbon = new List<string>();
                buttonNamesInRibbon.AddRange( new string[] {"btnWNVHelp", "btnWNVHMISpecialRelay", "btnWNVHMISpecialDataRegister",
                                                            "btnWNVSystemArea", "btnUSBDriver", "btnReadme", "btnRevisionHistory",
                                                            "btnVersionInfo", "btnSoftwareRegistration", "btnDownloadCenter",
                                                            "btnContactQA", "btnUpdateSettings", "btnCheckUpdates", "btnAboutWindLDR"} );

                foreach( KeyValuePair<string , Bitmap> item in listOfCommands ) {
                    // Each key is cut before its last "||". A key without "||" makes LastIndexOf
                    // return -1, and then Substring throws ArgumentOutOfRangeException.
                    string buttonName = item.Key.Substring( 0 , item.Key.LastIndexOf( "||" ) );
                    if( !buttonNamesInRibbon.Contains( buttonName ) ) {
                        buttonNameListForQAT.Add( buttonName );
                    }
                }
                buttonNameListForQAT.Add( mainForm.nvEditing.BtnAlign.Name ); //btnAlign is not in csv file so adding manually
            }
            return buttonNameListForQAT;
        }

        #endregion
        
        #region WND 3 Specification :StatusBarrelated:

        /// <summary>
        /// For each entry of the first context menu item, splits the DATA_TEXT part of its tag into
        /// item names. Each name's state is read from the WNV3_STATUSBAR_DEFAULT_STATE section with
        /// 0 (hidden) as the default, and that state sets both the item's visibility and the menu
        /// check. Every entry needs a non-null Tag and must be a ButtonItem. When a tag lists
        /// several names, the check mark ends up showing the state of the last name.
        /// </summary>
        private void LoadWNVStatusBarStateFromIni( ) {
            int state = 0;
            foreach( BaseItem item in this.wnvStatusBarContextMenu.Items[ 0 ].SubItems ) {
                foreach( string statusItemName in GlobalFunctions.GetTextPart( item.Tag.ToString( ) , TextPart.DATA_TEXT ).Split( " ".ToCharArray( ) ) ) {
                    if( !string.IsNullOrEmpty( statusItemName ) ) {
                        // State is reset to the default before each read, so a name missing from
                        // the file is hidden rather than taking the previous name's value.
                        state = 0;
                        state = ConfigurationDataBase.Default.GetValueForIniFile( "NV4PREFERENCES.INI" , "WNV3_STATUSBAR_DEFAULT_STATE" , statusItemName , state );
                        ( item as ButtonItem ).Checked = Convert.ToBoolean( state );
                        SetVisibilityOfStatusBarItem( Convert.ToBoolean( state ) , statusItemName );
                    }
                }
            }
        }

        /// <summary>
        /// Toggles every item named in the clicked entry's tag. Visibility is set to the opposite
        /// of the current check before the check is flipped. The new state (1 or 0) is then written
        /// for each name, and the profile is saved.
        /// </summary>
        private void wnvStatusbarButton_Click( object sender , EventArgs e ) {
            string[] buttons = GlobalFunctions.GetTextPart( ( ( ButtonItem )sender ).Tag.ToString( ) , TextPart.DATA_TEXT ).Split( ' ' );
            int state = 0;
            foreach( string itemName in buttons ) {
                // For example, a checked entry hides its items, becomes unchecked, and writes 0
                // for each name.
                SetVisibilityOfStatusBarItem( !( sender as ButtonItem ).Checked , itemName );
            }

            ( ( ButtonItem )sender ).Checked = !( ( ButtonItem )sender ).Checked;
            state = Convert.ToInt32( ( ( ButtonItem )sender ).Checked );

            foreach( string item in buttons ) {
                ConfigurationDataBase.Default.SetValueForIniFile( "NV4PREFERENCES.INI" , "WNV3_STATUSBAR_DEFAULT_STATE" , item , state );
            }
            // When the control device is enabled, the host interface tag does not list driver 3,
            // so its INI state is written here to keep it the same as the other drivers.
            if( CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && sender == this.btnWNVStbrMenuHostIFDriver ) {
                ConfigurationDataBase.Default.SetValueForIniFile( "NV4PREFERENCES.INI" , "WNV3_STATUSBAR_DEFAULT_STATE" , "btnWNVStbrHostIFDriver3" , state );
            }
            // Saves the file after all the writes, then redraws the status bar so the visibility
            // changes show.
            ConfigurationDataBase.Default.SaveProfileAndRefresh( "NV4PREFERENCES.INI" );
            this.mainWNVStatusBar.Refresh();
        }

        #endregion
    }

}
