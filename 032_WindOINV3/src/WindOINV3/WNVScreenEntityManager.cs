using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.Editors.DateTimeAdv;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Threading;
using System.Security.Permissions;
using System.Net.Sockets;
using WindOINV3.Global;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using System.Drawing.Printing;
using WindOINV3.ProjectDB;
using System.Windows.Forms;
using System.Linq;
using Config;
using WindOINV3.Common;
using WindOINV3.Controls;
using System.Windows.Forms.VisualStyles;
using Helper = WindOINV3.CDC.Helper;
using System.Diagnostics.CodeAnalysis;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Variable declaration

        #region Public Variable

        /// <summary>
        /// Variable to enable or disable the line type value
        /// </summary>
        public bool enableLineValue;

        //enablePatternValue is used to enable or disable the Pattern value in the toolstrip dropdown
        public bool enablePatternValue;

        //EnableFoColValue is used to enable or disable the foreground color value in the toolstrip dropdown
        public bool enableFoColValue;

        //EnableBaColValue is used to enable or disable the background color value in the toolstrip dropdown
        public bool enableBaColValue;

        //EnableTMCValue is used to enable or disable the transparent mode value in the toolstrip dropdown
        public bool enableTMCValue;

        //IsLineWidthBlank is used to detect that linestyle value is blank or not while drawing the line object
        public bool isLineWidthBlank;

        //IsLineTypeBlank is used to detect that linetype value is blank or not while drawing the line object
        public bool isLineTypeBlank;

        public int drawingLineWidth;

        public WindOINV3.CDC.eLineStyle drawingLineStyle;

        public bool enableTextShadowColor;

        public bool enableDialogLaunch;

        public bool IsInvokeFromFTPFileTransfer;
        #endregion

        #region Private Variables
        private WINDLDR.MainForm mainForm;

        private WindOINV3.Command.MoveCommand MoveCmd;

        //zoom value of screen
        private int intZoomValue;

        private int nextAddressOfTimer;

        //highest screen numbers in use, by screen type; password input popups are numbered from 3026
        private static int BaseScreenCounter;
        private static int PopUpScreenCounter;
        private static int passwordInputScreenCounter = 3025;

        /// <summary>
        /// This dictionary is use for copy/paste process.
        /// Key is Old Id,
        /// Value is new id replaced
        /// </summary>
        private Dictionary<int, int> oldNewScriptIdDic = null;
        private Dictionary<int, WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult> handledScriptIdDic = null;
        private bool isYesToAllClickedForScript = false;
        private bool isCancelClickedForScript = false;

        /// <summary>
        /// This dictionary is use for copy/paste process.
        /// Key is Old key,
        /// Value is new key replaced
        /// </summary>
        private Dictionary<ushort, ushort> oldNewPictureIdDic = null;
        private Dictionary<string, WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult> handledPictureIdDic = null;
        private bool isYesToAllClickedForPicture = false;
        private bool isCancelClickedForPicture = false;

        private Dictionary<int, ChangingValues> oldNewTextIdDic = null;
        private Dictionary<int, WindOINV3.PictureManager.Handlers.ConfirmationDialogBoxResult> handledTextIdDic = null;
        private bool isYesToAllClickedForText = false;

        /// <summary>
        /// Devices checked in the scripts of the parts being copied or pasted; the pasted scripts are
        /// validated against it.
        /// </summary>
        private WindOINV3.CDC.ValidateDeviceInformation ValidateInfoOfScriptInCopyPaste;
        private bool isCancelClickedForText = false;

        /// <summary>
        /// This is used to check whether device address is selected or not
        /// </summary>
        private bool isDeviceAddressSelected = false;

        /// <summary>
        /// This is used to check whether Image property modified or not
        /// </summary>
        private bool isImageModified = false;

        /// <summary>
        /// This is used to check screen properties invoked from property dialog or not
        /// </summary>
        private bool isInvokedScreenPropFromPropertyDlg = false;

        private bool isScreenListModified;

        private bool isTimerPeriodScreenListModified;

        /// <summary>
        /// This is used to enable or disable the ChangeScreenSecurityGroup control in the screen properties dialog window.
        /// </summary>
        private bool isChangeSecurityGroupEnabled = false;

        private List<WindOINV3.Data.DataObjects.Component> lstComponent;

        private bool isGetSelectorSwitchPropForPartList;

        private bool isGetPotentiometerPropForPartList;

        private bool isUserGrouped;

        private int screenNoSelectedFromPropDlg;

        private Color baseScreenColor;

        private Color popScreenColor;

        private Color passScreenColor;

        private WindOINV3.CDC.DefaultPropertiesContainerCDC m_defaultPropertiesContainerCDC;

        private WindOINV3.Data.DataObjects.ShapeComponents.ClosedShapeComponent defaultShapeProperty;

        private bool isHorizontalSpacingAlreadyDone;

        #endregion

        public WNVScreenList WorkSpaceScreenList;

        public RibbonControl RibbonControl;

        public Bar StatusBar;

        public Bar WnvStatusBar;

        public WindOINV3.CDC.ApplicationState applicationState;

        public HashSet<string> DeviceHolderSettingsCDCList = new HashSet<string>();
        public Dictionary<WindOINV3.Drawing.Interfaces.IDrawScreen, Dictionary<WindOINV3.Common.IComponent, FIND_DEVICE_STRUCT>> DeviceHolderComponentDict = new Dictionary<WindOINV3.Drawing.Interfaces.IDrawScreen, Dictionary<WindOINV3.Common.IComponent, FIND_DEVICE_STRUCT>>();

        #region Compilation

        public DelCompile Compile
        {
            get { return delCompile; }
            set { delCompile = value; }
        }
        #endregion

        #region Property DeviceAddress

        public bool IsDeviceAddressSelected
        {
            get { return isDeviceAddressSelected; }
            set { isDeviceAddressSelected = value; }
        }
        #endregion

        #region Property Group Component

        public WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent GroupComp
        {
            get { return groupComp; }
            set { groupComp = value; }
        }

        #endregion

        #region Property MaxSecurityGrp
        /// <summary>
        /// This property is used to check whether maximum security group value is present or not
        /// </summary>
        public bool IsMaxSecuritygrp
        {
            get { return isMaxSecurityGrp; }
            set { isMaxSecurityGrp = value; }
        }

        #endregion

        #region Property SelectorSwitchPartList

        public bool IsGetSelectorSwitchPropForPartList
        {
            get { return isGetSelectorSwitchPropForPartList; }
            set { isGetSelectorSwitchPropForPartList = value; }
        }

        #endregion

        #region Property Potentiometer

        public bool IsGetPotentiometerPropForPartList
        {
            get { return isGetPotentiometerPropForPartList; }
            set { isGetPotentiometerPropForPartList = value; }
        }

        #endregion

        #region Property UserGrouped

        public bool IsUserGrouped
        {
            get { return isUserGrouped; }
            set { isUserGrouped = value; }
        }

        #endregion

        #region IsScreenListModifed
        public bool IsScreenListModified
        {
            get { return isScreenListModified; }
            set
            {
                isScreenListModified = value;
                // The timer-period flag latches. Setting IsScreenListModified to true also sets
                // it, but setting it to false leaves it unchanged, so it can only be cleared
                // through IsTimerPeriodScreenListModified.
                isTimerPeriodScreenListModified = isScreenListModified || isTimerPeriodScreenListModified;
            }
        }

        #endregion

        #region IsTimerPeriodScreenListModifed
        public bool IsTimerPeriodScreenListModified
        {
            get { return isTimerPeriodScreenListModified; }
            set { isTimerPeriodScreenListModified = value; }
        }

        #endregion

        #region ReuserScreenTempFolderPath
        public string ReuserScreenTempFolderPath
        {
            get { return reuserScreenTempFolderPath; }
            set { reuserScreenTempFolderPath = value; }
        }

        #endregion

        #region Property for Zoom Value

        /// <summary>
        /// zoom value of screen
        /// </summary>
        public int ZoomValue
        {
            get { return intZoomValue; }
            set { intZoomValue = value; }
        }

        #endregion

        #region Property NextAddressOfTimer

        public int NextAddressOfTimer
        {
            get { return nextAddressOfTimer; }
            set { nextAddressOfTimer = value; }
        }

        #endregion

        #region Property GridSettings

        public WindOINV3.Common.GridSettings GridSettings
        {
            get { return settings; }
            set { settings = value; }
        }

        #endregion

        #region Property IsInvokedScreenPropFromPropertyDlg
        /// <summary>
        /// This is used to check screen properties invoked from property dialog or not
        /// </summary>
        public bool IsInvokedScreenPropFromPropertyDlg
        {
            get { return isInvokedScreenPropFromPropertyDlg; }
            set { isInvokedScreenPropFromPropertyDlg = value; }
        }

        #endregion

        #region Screen Title

        public string ScreenTitle
        {
            get { return screenTitle; }
            set { screenTitle = value; }
        }

        #endregion

        #region Screen No Selected From Prop Dlg

        public int ScreenNoSelectedFromPropDlg
        {
            get { return screenNoSelectedFromPropDlg; }
            set { screenNoSelectedFromPropDlg = value; }
        }

        #endregion

        #region Default Scren Colors

        public Color BaseScreenColor
        {
            get { return baseScreenColor; }
            set { baseScreenColor = value; }
        }
        public Color PopScreenColor
        {
            get { return popScreenColor; }
            set { popScreenColor = value; }
        }
        public Color PassScreenColor
        {
            get { return passScreenColor; }
            set { passScreenColor = value; }
        }

        #endregion

        #region DefaultPropertiesContainer - CDC

        /// <summary>
        /// This defines CDC's default properties container
        /// </summary>
        public WindOINV3.CDC.DefaultPropertiesContainerCDC DefaultPropertiesContainerCDC
        {
            get { return m_defaultPropertiesContainerCDC; }
            set { m_defaultPropertiesContainerCDC = value; }
        }

        #endregion

        #region Property OKScreenCreation
        public bool OKScreenCreation
        {
            get { return okScreenCreation; }
            set { okScreenCreation = value; }
        }
        #endregion

        #region property TceBackDocument
        public List<global::Data.Core.TCEDocument> TceBackDocument
        {
            get { return tceBackDocument; }
            set { tceBackDocument = value; }
        }

        #endregion

        #region property TceBackName
        public List<string> TceBackName
        {
            get { return tceBackName; }
            set { tceBackName = value; }
        }

        #endregion

        #region property TceBackNameForNew
        public List<string> TceBackNameForNew
        {
            get { return tceBackNameForNew; }
            set { tceBackNameForNew = value; }
        }

        #endregion

        #region property Back Up for network List
        public List<WindOINV3.CDC.NetworkSettingForDeviceCDC> BackForNetWorkList
        {
            get { return backForNetWorkList; }
            set { backForNetWorkList = value; }
        }

        #endregion

        /// <summary>
        /// The instance is created lazily with no lock. Concurrent first access from two threads
        /// could build two instances and register the PictureManager and Helper handlers twice.
        /// </summary>
        private static WNVScreenEntityManager _default;

        public static WNVScreenEntityManager Default
        {
            get
            {
                if (_default == null)
                {
                    _default = new WNVScreenEntityManager();
                }
                return _default;
            }
        }

        public WINDLDR.MainForm MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        /// <summary>
        /// This is a default closed shape component which is based on free shape or shapes represnted by machine type.
        /// </summary>
        public WindOINV3.Data.DataObjects.ShapeComponents.ClosedShapeComponent DefaultShapeProperty
        {
            get { return defaultShapeProperty; }
            set { defaultShapeProperty = value; }
        }

        public WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawScreen> ScreenList = new WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawScreen>();

        public WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawScreen> ReuseScreenList = new WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawScreen>();

        public bool isFirstTimeKeyPress = true;

        private WindOINV3.Common.GridSettings settings = new WindOINV3.Common.GridSettings();

        #region CorrelationID

        //_90DEGREE is used to rotate the object
        private String _90DEGREE = "90 DEGREE";

        //_180DEGREE is used to rotate the object
        private String _180DEGREE = "180 DEGREE";

        //_270DEGREE is used to rotate the object
        private String _270DEGREE = "270 DEGREE";

        private int operatorKeyCode = 0xFFE8;

        private string operateDevice = "LSM 71";

        private Dictionary<int, int> redirectedGroupID = new Dictionary<int, int>();

        //store set of line chart is shown by groupable component in case the line chart is not selected.
        //key is screen number, value is line chart;
        private Dictionary<int, WindOINV3.Common.IComponent> changedLineChartsWhenGroup = new Dictionary<int, WindOINV3.Common.IComponent>();
        #endregion

        /// <summary>
        /// Temporary Changes
        /// To disable some values in Format tab
        /// </summary>
        /// 
        public bool disableThreeAndFiveDot = true;
        public bool disableTwoDot = true;
        public bool disableAllExceptSolid = true;
        public bool disablePatternValue = true;
        public bool disableBaColValue = true;

        //object for deleting connection points

        WindOINV3.Drawing.DrawObjects.ConnectionPoint deleteConnectionPoint = new WindOINV3.Drawing.DrawObjects.ConnectionPoint();

        /// <summary>
        /// This is used to detect whether Width and Height props to be kept same for
        /// the not selected shape components when we change only either width or height of
        /// another not selected shape component
        /// </summary>
        private bool isCalledForMakeSameWidthHeight = false;

        /// <summary>
        /// creating the object for the eight menu and the four context menu items

        /// </summary>
        private ButtonItem screenMainMenu = new ButtonItem();
        private ButtonItem partobjectMainMenu = new ButtonItem();
        private ButtonItem drawobjectMainMenu = new ButtonItem();
        private ButtonItem reshapeMainMenu = new ButtonItem();

        private ContextMenuBar screenContextMenuBar = new ContextMenuBar();
        private ContextMenuBar partobjectContextMenuBar = new ContextMenuBar();
        private ContextMenuBar drawobjectContextMenuBar = new ContextMenuBar();
        private ContextMenuBar reshapeContextMenuBar = new ContextMenuBar();

        private WindOINV3.Drawing.DrawScreen copyDrawScreen = null;

        WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent groupComp = null;

        private WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT previousState = new WindOINV3.CDC.MultiStateLampCDC.STATEDATA_STRUCT();

        private List<global::Data.Core.TCEDocument> tceBackDocument = new List<global::Data.Core.TCEDocument>();

        private List<string> tceBackName = new List<string>();
        private List<string> tceBackNameForNew = new List<string>();

        private List<WindOINV3.CDC.NetworkSettingForDeviceCDC> backForNetWorkList = new List<WindOINV3.CDC.NetworkSettingForDeviceCDC>();

        Dictionary<WindOINV3.Common.IComponent, List<string>> comAndPicNameDic;

        #region Property - Compile
        private long refreshAllDeviceThreadCount = 0;

        #endregion
        #endregion

        #region resetting screen without closing objects
        /// <summary>
        /// created object with flag false so that the screen processing
        /// will be stopped until the time we need for resetting the screen
        /// </summary>
        private WindOINV3.Drawing.DrawScreen drawScreenForNMF = null;

        private DelCompile delCompile;
        #endregion

        private System.Threading.AutoResetEvent resetHandler = new System.Threading.AutoResetEvent(false);

        private string screenTitle = String.Empty;

        private bool result = true;

        private bool isMaxSecurityGrp = false;

        private WindOINV3.Drawing.DrawScreen drawScreen = null;

        private List<string> importedPictureList;

        private string reuserScreenTempFolderPath;

        private bool okScreenCreation = false;

        /// <summary>
        /// The constructor is private so that all access goes through Default. It wires the
        /// PictureManager and Helper callbacks once, for the life of the process.
        /// </summary>
        private WNVScreenEntityManager()
        {
            // A value of -1 marks that no timer address has been assigned yet. Deinitialize
            // restores the same marker.
            nextAddressOfTimer = -1;
            WindOINV3.PictureManager.PictureManager.Default.SaveSelectedComponentsToNMFfile += new WindOINV3.PictureManager.PictureManager.SaveSelectedComponentsToNMF(SaveSelectedShapeComponentsToNMFfile);
            WindOINV3.PictureManager.PictureManager.Default.GetBitmapFromNMFfile += new WindOINV3.PictureManager.PictureManager.GetBitmapFromNMF(GetBitmapFromNMFfile);
            WindOINV3.PictureManager.PictureManager.Default.SetImportedNMFToPictureManger += new WindOINV3.PictureManager.PictureManager.SaveImportedNMFToPictureManger(SaveImportedNMFToPictureManger);
            WindOINV3.CDC.Helper.GetBitmapFromNMFForDrawingOnScreen += GetBitmapFromNMFForDrawingOnPictureManager;
            WindOINV3.CDC.Helper.getLastSelectedRepresentationId += WNVScreenEntityManager_getLastSelectedRepresentationID;
            WindOINV3.CDC.Helper.ToGetOutlineFontTextMaxSize = WindOINV3.FontManager.Fonts.WNV4OutlineFont.GetOutlineTextSize;
            WindOINV3.CDC.Helper.ToGetBitmapFontTextMaxSize = WindOINV3.FontManager.WNV3FontManager.GetBitmapTextMaxSize;
            WindOINV3.CDC.Helper.ToGetWindowsFontTextMaxSize = WindOINV3.FontManager.Fonts.WNV3WindowsStrokeFont.GetWindowsFontTextSize;
            WindOINV3.CDC.Helper.ToGetEncodedTextForWindows = WindOINV3.FontManager.Fonts.WNV3WindowsStrokeFont.GetEncodedLinesForWindows;
            InitialMonitorDelegate();

            WindOINV3.CDC.Helper.ToGetFontInfo = GetCurrentFontInfo;
            WindOINV3.PictureManager.PictureManager.Default.DrawNMFPicture += DrawNMFOnScreen;
            WindOINV3.CDC.WindOINV4OptionsCDC.Instance.ResetUseOptionsDefaultFlag();

            WindOINV3.PictureManager.PictureManager.Default.JudgeNMFContaininTextOrFillByPathEvent += JudgeNmfFileIsNeedChangeTextOrFillByOIType;
            WindOINV3.PictureManager.PictureManager.Default.ConvertImportNMFEvent += ConvertNmfFile;
        }

        #region Initialize & Deinitialize WindOI Project

        /// <summary>
        /// This is to Initialize the event handlers.
        /// </summary>
        public void InitializeEventHandlers()
        {
            // Removing each handler before adding it keeps this method idempotent. Calling it more
            // than once still leaves exactly one subscription per event.
            ScreenList.ItemAdding -= OnScreenListItemAdding;
            ScreenList.ItemAdding += OnScreenListItemAdding;

            ScreenList.ItemDeleting -= OnScreenListItemDeleting;
            ScreenList.ItemDeleting += OnScreenListItemDeleting;

            // The device-holder dictionary is rebuilt only when an active screen exists. With none
            // open it stays as it was.
            if (WNVManager.Default.ActiveScreen != null)
            {
                RefreshDeviceHolderComponentDict(WNVManager.Default.ActiveScreen);
            }
        }

        /// <summary>
        /// This is to get the current font information.
        /// </summary>
        public uint GetCurrentFontInfo()
        {
            // This returns the font information held by the communication CDC of the WNVManager
            // singleton.
            return WNVManager.Default.CommunicationCDC.m_dwFontInformation;
        }

        /// <summary>
        /// This is to get the Screen List.
        /// </summary>
        public WindOINV3.Drawing.Collections.DrawList<WindOINV3.Drawing.Interfaces.IDrawScreen> GetScreenList()
        {
            // This returns the singleton's list, whatever instance the method is called on.
            return Default.ScreenList;
        }
        #endregion
        #region Events

        public event EventHandler OnScreenPropertyChanged;
        public event EventHandler OnScreenComponentsUpdated;

        public event EventHandler OnComponentPropertyChanged;

        public event EventHandler OnTextManagerTextChanged;

        public event EventHandler OnScreenClosed;

        private event EventHandler onScreenComponentDeviceChanged;
        /// <summary>
        /// Every new subscriber causes a rebuild of the device-holder dictionary for the active
        /// screen. This keeps the data current for the new listener, but it adds work on each
        /// subscription.
        /// </summary>
        public event EventHandler OnScreenComponentDeviceChanged
        {

            add
            {
                onScreenComponentDeviceChanged += value;
                if (WNVManager.Default.ActiveScreen != null)
                {
                    RefreshDeviceHolderComponentDict(WNVManager.Default.ActiveScreen);
                }
            }
            remove
            {
                onScreenComponentDeviceChanged -= value;
            }
        }
        #endregion
        private Dictionary<string, bool> usedOpenUserAccountSettingsDict = new Dictionary<string, bool>();

        public bool IsUseOpenUserAccountSettings
        {
            get
            {
                // This is true as soon as any entry is flagged true. An empty dictionary gives
                // false.
                return usedOpenUserAccountSettingsDict.Where(item => item.Value).ToList().Count > 0;
            }
        }

        /// <summary>
        /// Deinitialize the WindOI Project
        /// </summary>
        public void Deinitialize()
        {
            // Base Screen Counter
            BaseScreenCounter = 0;
            // Popup Screen Counter
            PopUpScreenCounter = 0;
            // Reset Next Address Of Timer
            nextAddressOfTimer = -1;

            // Memberbank dictionary for default screen size
            WindOINV3.CDC.Helper.PicDefaultSizeDic.Clear();

            // The CDC defaults are rebuilt for the current OI model because the maximum component
            // and shape limits depend on it. Reusing the old container could keep limits from a
            // different model.
            string OIModelString = WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();
            //It is required to regenerate CDC properties, because of the fact that maximum components/shapes could limit exceeded
            m_defaultPropertiesContainerCDC = new WindOINV3.CDC.DefaultPropertiesContainerCDC(OIModelString);
            //Reset flags to be used options defaults every time CDC default is being deleted or reset
            WindOINV3.CDC.WindOINV4OptionsCDC.Instance.ResetUseOptionsDefaultFlag();

            defaultShapeProperty = new WindOINV3.Data.DataObjects.ShapeComponents.ClosedShapeComponent();

            DeviceHolderSettingsCDCList.Clear();
            DeviceHolderComponentDict.Clear();
            // The ScreenList handlers are released last, after the shared lists are cleared.
            // InitializeEventHandlers must be called again before ScreenList events are handled.
            ReleaseEventHandlers();
        }

        /// <summary>
        /// This is to release the event handlers.
        /// </summary>
        public void ReleaseEventHandlers()
        {
            ScreenList.ItemAdding -= OnScreenListItemAdding;

            ScreenList.ItemDeleting -= OnScreenListItemDeleting;
        }
        #region Create New Screen

        public WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent PreCreateNewScreen(string screenType, string propertyDlgName, bool isPasswordInputScreen = false)
        {
            WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent newScreen = new WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent();

            newScreen.CurrentScreenAcivity = WindOINV3.CDC.eScreenActivity.MonitorSimulation;
            newScreen.Type = screenType;

            // Get the present count for screen numbering
            RefreshCounter();

            // Auto-numbering applies only when the screen is not opened from a property dialog.
            // Otherwise the number chosen in that dialog is used as given.
            if (!Default.isInvokedScreenPropFromPropertyDlg)
            {
                // The type strings must match exactly. Any other screen type keeps the default
                // number of a new ScreenPropertyComponent here.
                if (screenType == "Base Screen")
                {
                    newScreen.Number = (BaseScreenCounter + 1);
                }

                else if (screenType == "Popup Screen")
                {
                    if (isPasswordInputScreen)
                    {
                        newScreen.Number = (passwordInputScreenCounter + 1);
                    }
                    else
                    {
                        newScreen.Number = (PopUpScreenCounter + 1);
                    }
                }
            }
            else
            {
                // Only the NumInput and ChrInput dialogs let the user change the screen number
                // afterwards. Every other property dialog fixes it.
                if (propertyDlgName.Equals("NumInput") || propertyDlgName.Equals("ChrInput"))
                {
                    newScreen.IsNumberChangeable = true;
                }
                else
                {
                    newScreen.IsNumberChangeable = false;
                }
                newScreen.Number = Default.screenNoSelectedFromPropDlg;
            }

            if (newScreen.Type == "Base Screen")
            {
                // The options dictionary is indexed directly. A missing key would throw, so the
                // BASE_SCREEN, POPUP_SCREEN and PASSWORD_INPUT_SCREEN keys must exist before this
                // runs.
                if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsUseOptionsScreenColorDic["BASE_SCREEN"]) // colorful OI - mono OI
                {
                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                    {
                        newScreen.BackColor = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.ColorsBaseScreens;
                    }
                    else
                    {
                        newScreen.BackColor = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.MonoBaseScreens;
                    }
                }
                else
                {
                    newScreen.BackColor = Default.BaseScreenColor;
                }
            }

            if (newScreen.Type == "Popup Screen")
            {
                if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsUseOptionsScreenColorDic["POPUP_SCREEN"])
                {
                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                        newScreen.BackColor = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.ColorsPopupScreens;
                    else
                    {
                        newScreen.BackColor = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.MonoPopupScreens;
                    }
                }
                else
                {
                    newScreen.BackColor = Default.popScreenColor;
                }
            }
            // This check comes after the popup block on purpose. A password-input screen is also
            // of type Popup Screen, so its popup colour is overwritten here with the password
            // colour.
            if (isPasswordInputScreen)
            {
                if (WindOINV3.CDC.WindOINV4OptionsCDC.Instance.IsUseOptionsScreenColorDic["PASSWORD_INPUT_SCREEN"])
                {
                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                        newScreen.BackColor = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.ColorsPasswordScreens;
                    else
                    {
                        newScreen.BackColor = WindOINV3.CDC.WindOINV4OptionsCDC.Instance.MonoPasswordScreens;
                    }
                }
                else
                {
                    newScreen.BackColor = Default.passScreenColor;
                }
            }

            // Get the Default Screen Height  
            newScreen.Height = ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(screenType).Height;
            // Get the Default Screen Width 
            newScreen.Width = ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(screenType).Width;

            return newScreen;
        }

        public void SetScreenCount(int count, string type, bool isPasswordInputScreen = false)
        {
            // The base counter only moves upward. A smaller count falls through to the end and
            // triggers a full RefreshCounter instead of lowering the counter directly.
            if (type == "Base Screen" && count >= BaseScreenCounter)
            {
                BaseScreenCounter = count;

                return;
            }

            // Popup counts keep the larger of the stored and given values, then return without a
            // rescan. Any other screen type falls through to RefreshCounter.
            if (type == "Popup Screen")
            {
                if (isPasswordInputScreen)
                {
                    passwordInputScreenCounter = count >= passwordInputScreenCounter ? count : passwordInputScreenCounter;
                }
                else
                {
                    PopUpScreenCounter = count >= PopUpScreenCounter ? count : PopUpScreenCounter;
                }

                return;
            }
            // This is reached for non-base, non-popup types, and for base counts below the current
            // counter. Either way the counters are rebuilt from ScreenList.
            RefreshCounter();
        }

        public void RefreshCounter()
        {
            int baseScreenCounter = 0;
            int popUpScreenCounter = 0;
            // Password-input screens are numbered from a floor of 3025, so the first one created
            // gets 3026 even when none exist. Popup screens start from 0 and never share this
            // floor.
            int passwordInputScreenCounter = 3025;

            // The counters are rebuilt from the screens actually in the list, not incremented. For
            // example, base screens 1, 2 and 7 leave BaseScreenCounter at 7, and the next new base
            // screen gets 8 rather than filling the gap.
            foreach (WindOINV3.Drawing.Interfaces.IDrawScreen drawScreen in Default.ScreenList.List)
            {
                WindOINV3.Common.IScreen screen = drawScreen.GetComponent() as WindOINV3.Common.IScreen;

                if (screen != null)
                {
                    if (screen.Type == "Base Screen")
                    {
                        if (screen.Number > baseScreenCounter)
                            baseScreenCounter = screen.Number;
                    }
                    else if (screen.Type == "Popup Screen")
                    {
                        // A popup screen counts toward either the password-input counter or the
                        // ordinary popup counter, never both. Each family keeps its own highest
                        // number.
                        if (WindOINV3.CDC.Helper.IsPasswordInputScreen(screen))
                        {
                            if (screen.Number > passwordInputScreenCounter)
                                passwordInputScreenCounter = screen.Number;
                        }
                        else
                        {
                            if (screen.Number > popUpScreenCounter)
                                popUpScreenCounter = screen.Number;
                        }
                    }
                }
            }
            BaseScreenCounter = baseScreenCounter;
            PopUpScreenCounter = popUpScreenCounter;
            // The local variable hides the static field of the same name, so the class name is
            // needed here to write back to the static counter.
            WNVScreenEntityManager.passwordInputScreenCounter = passwordInputScreenCounter;
        }

        /// <summary>
        /// Create a new screen
        /// </summary>
        /// <param name="screenType">Define the type of screen to be created</param>
        public void CreateNewScreen(string screenType, String propertyDlgName = "", bool isPasswordInputScreen = false)
        {
            try
            {
                //WindOI-NV: Freeze and crash issue is observed, when the project is about to open
                if (WINDLDR.MainController.Instance.IsOpenFileFromExeOrAppMenu())
                {

                    WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent newScreen = PreCreateNewScreen(screenType, propertyDlgName, isPasswordInputScreen);

                    WindOINV3.DialogEventHandlers.ScreenPropertyDlgHandler screenPropertyDialog = new WindOINV3.DialogEventHandlers.ScreenPropertyDlgHandler(newScreen, true, isPasswordInputScreen);
                    // The dialog's result is read right after the handler is constructed, so the
                    // handler is expected to have shown the dialog modally already.
                    if (screenPropertyDialog.screenPropertyDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        ScreenTitle = screenPropertyDialog.ScreenTitle;
                        newScreen.IsModified = true;
                        newScreen.IsScreenInternallySaved = false;
                        newScreen.CurrentScreenAcivity = WindOINV3.CDC.eScreenActivity.Design;
                        // The file path is computed before CreateScreen, which receives the screen
                        // with its path already set.
                        newScreen.FilePath = GetFilePathForScreen(newScreen);
                        CreateScreen(newScreen, true, false, false);

                        if (newScreen.Type == "Popup Screen")
                        {
                            //To make the popup frame visible in the new screen of type popup screen
                            SetPopupFrameVisible();
                            //To set the calculated popup screen frame size
                            SetPopUpScreenFrameSize();
                        }

                        WindOINV3.Data.UndoRedoManager.Default.CheckAndAddNewEntryForScreen(WNVManager.Default.GetUndoRedoManagerkey(null));

                        if (Default.ZoomValue > 0)
                        {
                            Default.MainForm.UpdateZoomValue(Default.ZoomValue);
                        }
                        // The flag is set before saving. If SaveScreen throws, the flag still
                        // reports success while the exception is only logged.
                        okScreenCreation = true;
                        WindOINV3.Serialization.SerializationManager.Default.SaveScreen(newScreen, true);
                        WNVManager.Default.ProjectModified = true;
                        // The ribbon is refreshed only in the WNV4 mode, after the project is
                        // marked as modified.
                        if (WNVManager.Default.IsWNV4)
                        {
                            Default.UpdateMainRibbonControl(WindOINV3.CDC.ApplicationState.Design);
                            Default.EnableDisableHomeTabControl();
                            Default.EnableDisableRibbonFormatTabControls();
                        }

                    }
                    else
                    {
                        // A cancelled dialog leaves no screen created and reports failure through
                        // okScreenCreation.
                        okScreenCreation = false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. Callers learn the outcome only through
                // okScreenCreation, which may be stale if the failure came before it was assigned.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion
    }
}
