namespace WindOINV3.DialogEventHandlers
{
  using global::Data.Core;
  using global::TagManager;
  using global::WindLDR.Globals.Functions;
  using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
  using WindLDR.Globals.Enums;
  using WindLDR.Globals.ResourceManagement;
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Threading;
  using System.Windows.Forms;
  using TCE;
  using TCE.Core;
  using WindLDR.CommonInterfaces.TagManager;
  using WindOINV3.CDC;
  using WindOINV3.DialogManager;
  using WindOINV3.Common.MultiOIType;
  using WindOINV3.RepManager;
  using WindOINV4.TagManager;
  using WindOINV4.WNVHelp;
  using GartaVan.Constants;
  using WindOINV3.ProjectDB;
  using WindOINV3.Common.KeyBrowserDataClasses;

  /// <summary>
  /// The change process dialog handler.
  /// </summary>
  public partial class ChangeProcessDlgHandler
  {
    #region Constants and Fields

    /// <summary>
    /// Gets or sets a value indicating whether (win65) succeed flag.
    /// </summary>
    public bool SucceedFlag { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether (win65) succeed flag for WindLDR.
    /// </summary>
    public bool SucceedFlagForWindLDR { get; set; } = true;

    /// <summary>
    /// change type flag.
    /// </summary>
    private ChangeType changeTypeFlag;
    /// <summary>
    /// Gets or sets the change type flag.
    /// </summary>
    public ChangeType ChangeTypeFlag
    {
      get { return this.changeTypeFlag; }
      set { this.changeTypeFlag = value; }
    }

    /// <summary>
    /// change process dialog.
    /// </summary>
    public ChangeProcessDialog changeProcessDialog;

    /// <summary>
    /// get min size.
    /// </summary>
    public GetStartAndEndPointByMinimumSize getMiniSize;

    /// <summary>
    /// title name.
    /// </summary>
    private string titleName = string.Empty;

    /// <summary>
    /// The process.
    /// </summary>
    private Thread process;

    /// <summary>
    /// A flag indicating whether the conversion uses zooming.
    /// </summary>
    private bool isZoomingConversion;

    /// <summary>
    /// The base screen size.
    /// </summary>
    private Size baseScreenSize;

    /// <summary>
    /// The base screen size for zooming.
    /// </summary>
    private Size baseScreenSizeForZoom;

    /// <summary>
    /// The new screen size for zooming.
    /// </summary>
    private Size newScreenSizeForZoom;

    /// <summary>
    /// The OI/HOST object.
    /// </summary>
    private OITypeDlgHandler.OI_HOSTType oiHostType;

    /// <summary>
    /// dtable process.
    /// </summary>
    private DataTable dtProcess = new DataTable();

    /// <summary>
    /// grid column name.
    /// </summary>
    private const string COLUMN_STATUS_NAME = "colStatus";

    /// <summary>
    /// count file.
    /// </summary>
    private int CountFile;

    /// <summary>
    /// The filter.
    /// </summary>
    private string o2fFilter = "*." + ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn();
    /// <summary>
    /// The add process alarm.
    /// </summary>
    private AutoResetEvent addProcessFlag = new AutoResetEvent(false);
    /// <summary>
    /// The set precent alarm.
    /// </summary>
    private AutoResetEvent setPrecentFlag = new AutoResetEvent(false);
    /// <summary>
    /// The set last process alarm.
    /// </summary>
    private AutoResetEvent setLastProcessFlag = new AutoResetEvent(false);
    /// <summary>
    /// The set control state alarm.
    /// </summary>
    private AutoResetEvent setControlStateFlag = new AutoResetEvent(false);

    /// <summary>
    /// Whether the HOST to change is before.
    /// </summary>
    private bool isOldOITypeColor = true;
    /// <summary>
    /// The invalid message for FTPServer name.
    /// </summary>
    private string InvalidMessOfFTPServer = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_FTPSERVER_50");
    /// <summary>
    /// The invalid message for External Memory name.
    /// </summary>
    private string InvalidMessOfExtMemoInProjectSetting = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_EXTERNALMEMORY1_50");
    /// <summary>
    /// The invalid message for External Memory name.
    /// </summary>
    private string InvalidMessOfExtMemoInLogSetting = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_EXTERNALMEMORY2_50");
    /// <summary>
    /// The invalid message for Recipe name.
    /// </summary>
    private string InvalidMessOfRecipe = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_RECIPE_50");
    /// <summary>
    /// The invalid message for File Transfer name.
    /// </summary>
    private string InvalidMessOfFileTransfer = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_FILETRANS_50");
    /// <summary>
    /// The invalid message for Key Button name.
    /// </summary>
    private string InvalidMessOfKeyButton = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_KEYBUTTON_50");
    /// <summary>
    /// The invalid message for Picture Manager name.
    /// </summary>
    private string InvalidMessOfPicManager = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_PICTUREMAN_50");
    /// <summary>
    /// The invalid message for Security name.
    /// </summary>
    private string InvalidMessOfSecurity = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_NAME_SECURITY_50");
    /// <summary>
    /// The invalid message for change speaker device to USB2.
    /// </summary>
    private string MessOfSpeakertoUSB2 = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_SPEAKER_TO_USB2_50");
    /// <summary>
    /// The invalid message for deleted external ID.
    /// </summary>
    private string MessOfDeletedExternalID = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_EXTERNAL_ID_DELETE_50");
    /// <summary>
    /// The invalid message for changed external ID 0 to other id.
    /// </summary>
    private string MessOfExternalID0ToOtherID = XMLResourceManager.Default.GetMLString("WNV_INFOWIN_EXTERNAL0_TO_OTHER_ID_50");

    // Constants

    /// <summary>
    /// Zero text.
    /// </summary>
    private const string ZERO = "0";

    /// <summary>
    /// start index = 2.
    /// </summary>
    private const int START_INDEX = 2;

    /// <summary>
    /// one hundred.
    /// </summary>
    private const int HUNDRED = 100;

    /// <summary>
    /// 2f file conversion percent of all.
    /// </summary>
    private const int CONVERSION_2F_PERCENT = 85;

    /// <summary>
    /// Tag file conversion percent of all.
    /// </summary>
    private const int CONVERSION_TAG_FILES_PERCENT = 90;

    /// <summary>
    /// Removed unused devices conversion percent of all.
    /// </summary>
    private const int CONVERSION_REMOVE_DEVICES_PERCENT = 95;

    /// <summary>
    /// 1 second in milli-seconds.
    /// </summary>
    private const int ONE_SECOND = 1000;

    /// <summary>
    /// SERIAL INFOR PORT 0.
    /// </summary>
    private const string SERIAL_INFO_PORT_0 = "0";
    /// <summary>
    /// SERIAL INFOR PORT 1.
    /// </summary>
    private const string SERIAL_INFO_PORT_1 = "1";
    /// <summary>
    /// SERIAL INFOR PORT 2.
    /// </summary>
    private const string SERIAL_INFO_PORT_2 = "2";

    /// <summary>
    /// Update protocol string.
    /// </summary>
    private const string MFC_AB = "Allen-Bradley";

    /// <summary>
    /// Update protocol for LogixNativeTag.
    /// </summary>
    private const string PROTOCOL_LNT = "Ethernet/IP(Logix Native Tag)";

    /// <summary>
    /// Config file counts for updating the config data.
    /// </summary>
    private const int CONFIG_FILE_COUNT_OITYPE_CHANGED = 7;

    /// <summary>
    /// project database FEB files counts.
    /// </summary>
    private const int Q2F_E2F_B2F_FILE_COUNT = 3;

    /// <summary>
    /// Retry connecting with Com manager while starting WindLDR.
    /// </summary>
    private const int WINDLDR_RUNNING_INTERVAL = 1;

    /// <summary>
    /// The chart scale font type is standard.
    /// </summary>
    private const byte CHART_SCRALE_FONT_TYPE_STANDARD = 0;
    /// <summary>
    /// The chart scale font type is stroke.
    /// </summary>
    private const byte CHART_SCRALE_FONT_TYPE_STROKE = 1;
    /// <summary>
    /// The chart scale font type is 7segment.
    /// </summary>
    private const byte CHART_SCRALE_FONT_TYPE_7_SEGMENT = 2;

    /// <summary>
    /// Communication interface COM1 index.
    /// </summary>
    private const int COMMUNICATION_INTERFACE_COM1_INDEX = 0;
    /// <summary>
    /// Communication interface COM2 index.
    /// </summary>
    private const int COMMUNICATION_INTERFACE_COM2_INDEX = 1;
    /// <summary>
    /// The external device communication 1 index.
    /// For HG2G-5T(U)/4T/4J-T* and HG1P-PD.
    /// </summary>
    private const int EXTERNAL_DEVICE_COMMUNICATION_1_INDEX = 0;

    /// <summary>
    /// a flag indicating whether the HOST to change from supports inching or not.
    /// </summary>
    private bool isOldSupportInching;

    /// <summary>
    /// a flag indicating whether the HOST to change from has "Audio to Level Meter" or not.
    /// </summary>
    private bool isOldAudioInputEnabled;

    /// <summary>
    /// a flag indicating whether the old OI-type project is required WindLDR or not.
    /// </summary>
    private bool isOldNeedWindLDR;

    /// <summary>
    /// a flag indicating whether the HOST to change from supports CP3 or not.
    /// </summary>
    private bool isOldSupportCOM3;

    /// <summary>
    /// store the old CP3 interface during changing to ET2 OI-Types.
    /// </summary>
    private InterfaceBaseCDC tempCOM3Interface;

    /// <summary>
    /// a flag indicating whether the HOST to change from supports hiragana or not.
    /// </summary>
    private bool isOldSupportHiragana;

    /// <summary>
    /// a list of hiragana keys.
    /// </summary>
    private List<KeyBrowserKeyCodes.KEYCODE> hiraganaKeyList;

    /// <summary>
    /// a flag indicating whether the HOST to change from supports free font or not
    /// </summary>
    private bool isOldSupportFreeFont;

    /// <summary>
    /// a flag indicating whether the HOST to change from supports Filling in text/image or not
    /// </summary>
    private bool isOldSupportFill;

    /// <summary>
    /// a flag indicating whether the HOST to change from supports XV/Linux or not
    /// </summary>
    private bool isOldLinuxOIType;

    /// <summary>
    /// a flag indicating whether the HOST to change from supports FTxJ or not
    /// </summary>
    private bool isOldFTxJ;

    /// <summary>
    /// A flag indicating whether the OI to change from supports BACNet by start of NV FIG5
    /// </summary>
    private bool isOldSupportBACNetStartByNV;

    /// <summary>
    /// A flag indicating whether the OI to change from supports BACNet on XV/Linux
    /// </summary>
    private bool isOldSupportBACNet;

    /// <summary>
    /// A flag indicating true if the diff line spacing of OI-Type Conversion
    /// </summary>
    private bool diffLineSpacing;

    /// <summary>
    /// A flag indicating true if the diff outline size of OI-Type Conversion
    /// </summary>
    private bool diffOutlineSize = true;
    #endregion
    #region Constructors and Destructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ChangeProcessDlgHandler"/> class.
    /// </summary>
    /// <param name="changeType">
    /// The change type.
    /// </param>
    /// <param name="oiHostType">
    /// The OI/HOST object.
    /// </param>
    public ChangeProcessDlgHandler(ChangeType changeType, OITypeDlgHandler.OI_HOSTType oiHostType)
    {
      // Init runs last, because it shows the dialog modally and the fields must already be set.
      this.changeTypeFlag = changeType;
      this.oiHostType = oiHostType;
      this.Init();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChangeProcessDlgHandler"/> class.
    /// </summary>
    /// <param name="titleName">
    /// The title name.
    /// </param>
    /// <param name="changeType">
    /// The change type.
    /// </param>
    /// <param name="oiHostType">
    /// The OI/HOST object.
    /// </param>
    public ChangeProcessDlgHandler(string titleName, ChangeType changeType, OITypeDlgHandler.OI_HOSTType oiHostType)
    {
      // The title must be set before Init, which applies it to the dialog.
      this.titleName = titleName;
      this.changeTypeFlag = changeType;
      this.oiHostType = oiHostType;
      this.Init();
    }
    #endregion
    #region Public Methods

    /// <summary>
    /// set data table column.
    /// </summary>
    public void SetDataTableColumn()
    {
      // The DataTable gets one column per grid column, in grid order. AddProcess writes by
      // position, so column 0 must be the process and column 1 the status.
      this.changeProcessDialog.ProcessGrid.Columns.Cast<DataGridViewColumn>().Select(col => col.Name).ToList().ForEach(r => this.dtProcess.Columns.Add(r));
      // Binding the table makes rows added to dtProcess appear in the grid.
      this.changeProcessDialog.ProcessGrid.DataSource = this.dtProcess;
    }

    /// <summary>
    /// Init control.
    /// </summary>
    public void Init()
    {
      this.changeProcessDialog = new ChangeProcessDialog();
      MultiLanguage.Default.UpdateStrings(this.changeProcessDialog);
      // The supplied title is used only when it is not empty; otherwise the localised default is
      // kept.
      this.changeProcessDialog.Text = string.IsNullOrEmpty(this.titleName) ? this.changeProcessDialog.Text : this.titleName;
      // The label starts at 0% before any step is reported.
      this.changeProcessDialog.lblProcess.Text = "0%";

      this.SetDataTableColumn();

      this.SubscribeEvents();

      this.hiraganaKeyList = KeyCodes.Instance.GetHiraganaKeyList();

      // ShowDialog blocks until the dialog closes, so the constructor returns only after the
      // conversion has finished or the dialog was closed. Callers should read SucceedFlag and
      // SucceedFlagForWindLDR only after construction.
      this.changeProcessDialog.ShowDialog();
    }

    /// <summary>
    /// Subscribe controls.
    /// </summary>
    private void SubscribeEvents()
    {
      // button click event
      this.changeProcessDialog.CancelCloseButton.Click += this.CancelCloseButton_Click;

      // form load
      this.changeProcessDialog.Load += this.Dialog_Load;
    }

    /// <summary>
    /// SelecteProcess.
    /// </summary>
    private void SelecteProcess()
    {
      switch (this.ChangeTypeFlag)
      {
        case ChangeType.OIType:
          // Only the OI_TYPE change starts a worker; any other change type does nothing. The
          // thread runs in the background, so it does not keep the application alive, and it uses
          // the converted culture for any text it builds.
          this.process = new Thread(DoProcessForOITypeChange);
          this.process.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(this.process);
          this.process.IsBackground = true;
          this.process.Start();
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Add process.
    /// </summary>
    /// <param name="process">
    /// The process.
    /// </param>
    /// <param name="status">
    /// The status.
    /// </param>
    public void AddProcess(string process, string status)
    {
      if (this.changeProcessDialog.ProcessGrid.InvokeRequired)
      {
        OperateProcess unitaryProcess = new OperateProcess(this.AddProcess);
        // Invoke is synchronous, so the worker waits until the UI thread has added the row.
        this.changeProcessDialog.Invoke(unitaryProcess, new object[] { process, status });
      }
      else
      {
        DataRow row = this.dtProcess.NewRow();
        int indexer = 0;
        row[indexer++] = process;
        row[indexer++] = status;
        this.dtProcess.Rows.Add(row);

        // The grid scrolls so the newest row is visible.
        this.changeProcessDialog.ProcessGrid.FirstDisplayedScrollingRowIndex = this.changeProcessDialog.ProcessGrid.RowCount - 1;
        this.changeProcessDialog.ProcessGrid.Refresh();
        // This pause runs on the UI thread and slows each step down so the user can follow it.
        Thread.Sleep(HUNDRED);
        this.addProcessFlag.Set();
      }
    }

    /// <summary>
    /// Set last process.
    /// </summary>
    /// <param name="process">
    /// The process.
    /// </param>
    /// <param name="status">
    /// The status.
    /// </param>
    public void SetLastProcess(string process, string status)
    {
      if (this.changeProcessDialog.ProcessGrid.InvokeRequired)
      {
        OperateProcess unitaryProcess = new OperateProcess(this.SetLastProcess);
        this.changeProcessDialog.Invoke(unitaryProcess, new object[] { process, status });
      }
      else
      {
        // This needs at least one row. Only the status of the last row changes; the process
        // argument is not used here.
        this.dtProcess.Rows[this.dtProcess.Rows.Count - 1][COLUMN_STATUS_NAME] = status;
        this.changeProcessDialog.ProcessGrid.Refresh();
        Thread.Sleep(HUNDRED);
        this.setLastProcessFlag.Set();
      }
    }

    /// <summary>
    /// The handle for SetPercent.
    /// </summary>
    /// <param name="percent">
    /// The handle for SetPercent.
    /// </param>
    public void SetPercent(int percent)
    {
      if (this.changeProcessDialog.progressBar.InvokeRequired)
      {
        OperateSetProcessBar operateSetProcessBar = new OperateSetProcessBar(this.SetPercent);
        this.changeProcessDialog.Invoke(operateSetProcessBar, new object[] { percent });
      }
      else
      {
        // ProgressBar.Value throws if percent is outside the bar's Minimum to Maximum range, so
        // callers pass values from 0 to 100.
        this.changeProcessDialog.progressBar.Value = percent;
        this.changeProcessDialog.lblProcess.Text = percent.ToString() + "%";
        Thread.Sleep(HUNDRED);
        this.setPrecentFlag.Set();
      }
    }

    /// <summary>
    /// Show save project fail message.
    /// </summary>
    public void ShowSaveProjectFaildMessage()
    {
      WNVManager.Default.ShowSaveProjectFaildMessage(false);
    }

    /// <summary>
    /// set control enable.
    /// </summary>
    /// <param name="control">
    /// The control.
    /// </param>
    /// <param name="isEnabled">
    /// The is enabled.
    /// </param>
    private void SetControlEnable(Control control, bool isEnabled)
    {
      if (control.InvokeRequired)
      {
        // The control is marshalled to the dialog's thread, where its Enabled state can be
        // changed.
        Action<Control, bool> delete = this.SetControlEnable;
        this.changeProcessDialog.Invoke(delete, new object[] { control, isEnabled });
      }
      else
      {
        control.Enabled = isEnabled;
        Thread.Sleep(HUNDRED);
        this.setControlStateFlag.Set();
      }
    }
    #endregion

    public int GetPercent(int completedCount)
    {
      // The cast to decimal avoids integer division, and the final cast truncates. Example: 40
      // screen files give CountFile = 40 + 7 + 3 = 50; after the 7 config files the result is 7 /
      // 50 * 85 = 11.9, shown as 11%. File conversion never goes past 85%. Later steps use the
      // fixed values 90, 95 and 100. CountFile must be set to a value above zero before this is
      // called.
      return (int)((decimal)completedCount / this.CountFile * CONVERSION_2F_PERCENT);
    }

    private int CalaculateMinLength(int soucreConvert)
    {
      int minLength;

      //calculate the screen position after zooming
      if (this.newScreenSizeForZoom.Height / (double)this.baseScreenSizeForZoom.Height >= this.newScreenSizeForZoom.Width / (double)this.baseScreenSizeForZoom.Width)
      {
        minLength = this.CalculateZoomingWidth(soucreConvert);
      }
      else
      {
        minLength = this.CalculateZoomingHeight(soucreConvert);
      }

      return minLength;
    }

    /// <summary>
    /// Do OI change process.
    /// </summary>
    private void DoProcessForOITypeChange()
    {
      try
      {
        //// Check ConversionType flag.
        this.isZoomingConversion = this.oiHostType.ConversionType == eConversionOption.Zoom;

        //// The HOST correlates to each OI-TYPE.
        //// Thus, judge the original OI-TYPE because it cannot be changed solely the HOST.

        //// To check the change mode in each OI-TYPE.
        if (this.isZoomingConversion)
        {
          //// As a specification of NV3, these OI-TYPE use zooming mode only between the same OI TYPE.
          //// If the change OI-TYPE is other OI TYPE changing to, we need to change the mode to changing HOST.
          if (ConfigurationDataBase.Default.GetCurrentOIType() == eOIType.E_HG1G_RZ || ConfigurationDataBase.Default.GetCurrentOIType() == eOIType.E_HG1P_RZ ||
              this.oiHostType.SelectedOIType == "HG1G-RZ" || this.oiHostType.SelectedOIType == "HG1P-RZ")
          {
            string currentOITypeString = string.Empty;
            ConfigurationDataBase.Default.QueryOITypeStringFromEnum(ConfigurationDataBase.Default.GetCurrentOIType(), ref currentOITypeString);
            if (currentOITypeString != this.oiHostType.SelectedOIType)
            {
              this.isZoomingConversion = false;
            }
          }
        }

        int completedCount = 0;

        // Initialize to get the features supported by the old OI-TYPE.
        ConfigurationDataBase.GetProfileNameFromPath(ConfigurationDataBase.Default.GetINIFilePathFromOITypeString(this.oiHostType.SelectedOIType));
        this.isOldSupportFreeFont = CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
        this.isOldSupportFill = CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill();
        this.isOldLinuxOIType = CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries();
        this.isOldFTxJ = CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled();
        this.isOldSupportBACNetStartByNV = CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV();
        this.isOldSupportBACNet = CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled();

        // Only the top folder is searched, for files with the screen data extension.
        List<string> files = Directory.GetFiles(WNVManager.Default.TemporaryFolderPath, this.o2fFilter, SearchOption.TopDirectoryOnly).ToList();

        // These security settings screens are taken out of the list by exact full path, so they
        // are neither converted here nor counted. The path must be built exactly as
        // Directory.GetFiles returns it, or Remove silently does nothing.
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3001));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3021));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3022));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3023));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3024));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3025));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3016));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3017));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3018));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3019));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3034));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3035));
        files.Remove(WNVManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + WindOINV3.CDC.Helper.GetHMISecuritySettingsScreenName(3036));

        // This short pause comes before the first row is reported.
        Thread.Sleep(300);
        this.AddProcess(string.Format(XMLResourceManager.Default.GetMLString("WNV_CONVERT_PROJECT"), WNVManager.Default.NewProjectName), XMLResourceManager.Default.GetMLString("WNV_CONVERT_STARTED"));
        // Each UI call signals an AutoResetEvent once the grid has been updated. The one-second
        // timeout means the worker goes on even if the signal is missed, so waits never block
        // indefinitely.
        this.addProcessFlag.WaitOne(ONE_SECOND);

        // The total counts screen files plus the 7 config steps plus the 3 Q2F/E2F/B2F steps. It
        // is taken after the security screens are removed, so those screens never count toward the
        // percentage.
        this.CountFile = files.Count + CONFIG_FILE_COUNT_OITYPE_CHANGED + Q2F_E2F_B2F_FILE_COUNT;

        // Start to changeing OI-TYPE, wait for CountPercent.
        this.AddProcess(XMLResourceManager.Default.GetMLString("WNV_CONVERT_T2F"), XMLResourceManager.Default.GetMLString("WNV_CONVERT_IN_PROCESS"));

        // First, chanage T2F setting
        // Because of changing text's font, color and size by re-using OITypeDlgHandler. So change it clone object.
        ProjectSettingCDC tempSetting = (ProjectSettingCDC)WNVManager.Default.projectSettingCDC.Clone();
        this.ChangeT2FForOITypeChange(ref tempSetting);
        this.ChangeP2FForOITypeChange(ref tempSetting);

        // ChangeP2FForOITypeChange has possibility changing the CP3 setting to null.
        this.ChangeU2FForOITypeChange();
        this.ChangeV2FForOITypeChange(ref tempSetting);
        this.ChangeX2FForOITypeChange();
        this.ChangeL2FForOITypeChange(ref tempSetting);
        this.ChangeM2FForOITypeChange();

        if (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR()) // Check project requiring WindLDR).
        {
          // The WindLDR program step counts as one more unit of work. completedCount gets the
          // matching +1 further down.
          CountFile++;
        }

        // Reset ProjectSettingCDC except dtps2fdeviceaddress.
        //// There isn't table of "dtps2fdeviceaddress" in database of new OITypeConversion.
        WNVManager.Default.projectSettingCDC = tempSetting;

        // This sets completedCount to the 7 config steps; the value set earlier is overwritten,
        // not added to.
        completedCount = CONFIG_FILE_COUNT_OITYPE_CHANGED;
        this.SetPercent(this.GetPercent(completedCount));
        this.SetLastProcess(string.Empty, XMLResourceManager.Default.GetMLString("WNV_CONVERT_COMPLETED"));
        this.setPrecentFlag.WaitOne(ONE_SECOND);
        this.setLastProcessFlag.WaitOne(ONE_SECOND);

        //// to check whether to color to display or not, and supporting Free font or not.
        if (this.isOldOITypeColor != CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
        {
          RepresentationManager.Default.Initialize();
          RepresentationManager.Default.ReadRepresentationData();
        }

        this.ChangeO2FForOITypeChange(ref completedCount);
        this.ChangeQ2FForOITypeChange();
        this.ChangeE2FForOITypeChange();

        //// DtType corresponds to the latest OI-TYPE as is.
        this.ChangeMQTForOITypeChange();

        //// Change from the ET2/XV type become other type.
        this.ChangeEIPForOITypeChange(tempSetting);
        this.ChangeB2FForOITypeChange();

        // This adds the 3 Q2F/E2F/B2F steps that were counted in CountFile.
        completedCount = completedCount + Q2F_E2F_B2F_FILE_COUNT;
        this.SetPercent(this.GetPercent(completedCount));
        this.setPrecentFlag.WaitOne(ONE_SECOND);

        // PerHGDeviceSettings.
        NV3ProgramFiles.Default.LoadProgramFilesAaPerHGDeviceSettings(WNVManager.Default.ProjectName, ConfigurationDataBase.Default.GetCurrentOIType(), tempSetting.Protocol, tempSetting.GetMapOfExternalDeviceNameAndProtocol());

        // The tag comment editor is rebuilt against the converted program files and the new
        // maximum LKR and LK addresses.
        NV3HelperFunctions.ReInitializeTagCommentEditor(
          WNVManager.Default.TemporaryFolderPath,
          NV3ProgramFiles.Default.programFilesForAll,
          WNVManager.Default.projectSettingCDC.MaxLKRAddress,
          WNVManager.Default.projectSettingCDC.MaxLKAddress);

        // On failure the method returns early and the dialog closes with SucceedFlagForWindLDR
        // false. The finally block still resets the shared conversion flags.
        if (!this.ChangeWindLDRPjwForOITypeChange())
        {
          this.SetProcessErrorByWindLDR();
          return;
        }

        if (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
        {
          // This matches the extra unit added to CountFile when the new type needs WindLDR.
          completedCount = completedCount + 1;
        }

        //// Only Profile (g75) doesn't convert Micro/I and FT-Control. "FTxJ Device Operation" has them.
        if (GlobalFunctions.IsConvertingOldProjectFromNV3 || CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
        {
          this.SetPercent(this.GetPercent(completedCount));
          this.SetLastProcess(string.Empty, XMLResourceManager.Default.GetMLString("WNV_CONVERT_COMPLETED"));
          this.setPrecentFlag.WaitOne(ONE_SECOND);
          this.setLastProcessFlag.WaitOne(ONE_SECOND);
        }
        else
        {
          this.SetPercent(this.GetPercent(completedCount));
          this.setPrecentFlag.WaitOne(ONE_SECOND);
        }

        // Conversion to FT-Control or from FT-Control
        TCEValidator tceValidator = new TCEValidator();
        foreach (ISymbol symbol in WNVManager.Default.NV3SymbolTable.GetSymbolList())
        {
          // The pattern matches one letter followed by digits only. Tag names of that form are
          // cleared when the new type needs WindLDR.
          Regex r = new Regex("^[a-zA-Z]\\d+$", RegexOptions.Compiled);
          if (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR() && !string.IsNullOrEmpty(symbol.TagName) && r.IsMatch(symbol.TagName))
          {
            // The tag name is cleared, not the symbol.
            symbol.SetTagName(string.Empty);
          }

          // The casts assume every symbol is an NV3Symbol. Any other type throws, and the catch
          // block then logs the error.
          if (NV3HelperFunctions.IsChangeToFTxJ && TCEManager.Instance.DocMgr.Documents.ContainsKey(TCEProgramFilesInfoForWNV.Instance.ControlDeviceText) && ((NV3Symbol)symbol).SymbolType == "MICRO/I")
          {
            ((NV3Symbol)symbol).SymbolType = XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50");
            if (!tceValidator.ValidateTagNameForControlDevice(symbol.TagName, false))
            {
              symbol.SetTagName(string.Empty);
            }
          }
          else if (NV3HelperFunctions.IsChangeFromFTxJ && ((NV3Symbol)symbol).SymbolType == XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50"))
          {
            ((NV3Symbol)symbol).SymbolType = "MICRO/I";
          }
          else if (GlobalFunctions.IsConvertingOldProjectFromNV3 && ((NV3Symbol)symbol).SymbolType == string.Format("{0} 0:0", XMLResourceManager.Default.GetMLString("WNV_HOST_50")))
          {
            ((NV3Symbol)symbol).SymbolType = XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50");
          }

          string validDevAdds = string.Empty;
          global::Data.Core.Document doc = null;
          // IsForciblyReadDocDevice is set only around the address lookup. The finally block
          // resets it as well, in case an exception is thrown in between.
          if (NV3HelperFunctions.ValidateDeviceAddressInTCE(symbol.GetAllocationNumber(), "ALL", out validDevAdds, out doc, true, false))
          {
            NV3HelperFunctions.IsForciblyReadDocDevice = true;
            validDevAdds = NV3HelperFunctions.GetDeviceAddressForCDCValues(validDevAdds, doc);
            symbol.SetAllocationNumber(validDevAdds);
            NV3HelperFunctions.IsForciblyReadDocDevice = false;
          }
          else if (GlobalFunctions.IsConvertingOldProjectFromNV3 && ((NV3Symbol)symbol).SymbolType == XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50"))
          {
            symbol.SetTagName(string.Empty);
          }
        }

        // Tag comments for the control device are added only for a plain change to FTxJ, not when
        // converting an old NV3 project.
        if (NV3HelperFunctions.IsChangeToFTxJ && !GlobalFunctions.IsConvertingOldProjectFromNV3)
        {
          this.AddTagCommentForControlDevice();
        }

        // Tag conversion is reported as a fixed 90%, independent of CountFile.
        SetPercent(CONVERSION_TAG_FILES_PERCENT);
        setPrecentFlag.WaitOne(ONE_SECOND);

        //// Change the Device Name of All Screen Objects
        WNVScreenEntityManager.Default.ValidateAndReplaceDeviceAddressForALL(new ValidateDeviceInformation(ValidateDeviceMode.ALL, new List<string>(), null));
        // Device-address replacement is reported as a fixed 95%.
        SetPercent(CONVERSION_REMOVE_DEVICES_PERCENT);
        setPrecentFlag.WaitOne(ONE_SECOND);

        ////First, Save Project.
        WNVManager.Default.SaveProject();
        ////Second, Display if the Project was saved.
        if (WNVHelpFile.SaveSucceed())
        {
          // SucceedFlag is set only on this path. Enabling the button lets the user close the
          // dialog once the conversion has finished.
          this.SetPercent(HUNDRED);
          this.setPrecentFlag.WaitOne(ONE_SECOND);
          Thread.Sleep(ONE_SECOND);
          this.SucceedFlag = true;
          this.SetControlEnable(this.changeProcessDialog.CancelCloseButton, true);
          this.setControlStateFlag.WaitOne(ONE_SECOND);
        }
        else if (!WNVHelpFile.SaveSucceed())
        {
          // The message box is shown on the UI thread, because this method runs on the worker
          // thread.
          if (this.changeProcessDialog.InvokeRequired)
          {
            ShowErrorMessage delete = new ShowErrorMessage(this.ShowSaveProjectFaildMessage);
            this.changeProcessDialog.Invoke(delete);
          }
          else
          {
            this.ShowSaveProjectFaildMessage();
          }

          // The dialog is closed through the main form's Invoke, so the close happens on the UI
          // thread.
          WNVManager.Default.mainForm.Invoke(new Action(() => this.changeProcessDialog.Close()));
        }
        else
        {
          if (WNVManager.Default.IsWindLDRErrorInChangeOIType)
          {
            this.SetProcessErrorByWindLDR();
          }
          else
          {
            WNVManager.Default.mainForm.Invoke(new Action(() => this.changeProcessDialog.Close()));
          }
        }
      }
      catch (Exception exp)
      {
        // After an exception, SucceedFlag stays false and the button is enabled so the user can
        // still close the dialog.
        this.SetControlEnable(this.changeProcessDialog.CancelCloseButton, true);
        this.setControlStateFlag.WaitOne(ONE_SECOND);
        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception), null);
      }
      finally
      {
        // These shared static flags are reset on every exit path, so the next conversion does not
        // inherit state from this one.
        NV3HelperFunctions.IsNeedToConvertDeviceName = false;
        WNVManager.Default.IsStartingInChangeOIType = false;
        WNVManager.Default.IsWindLDRErrorInChangeOIType = false;
        WNVManager.Default.IsWindLDRChangeCompleted = false;
        NV3HelperFunctions.IsChangeToFTxJ = false;
        NV3HelperFunctions.IsChangeFromFTxJ = false;
        NV3HelperFunctions.ChangedExtDeviceID = -1;
        NV3HelperFunctions.IsForciblyReadDocDevice = false;
      }
    }

    private void SetProcessErrorByWindLDR()
    {
      // SucceedFlagForWindLDR is cleared before the dialog closes, so callers can tell a WindLDR
      // failure apart from other outcomes.
      this.SucceedFlagForWindLDR = false;
      WNVManager.Default.mainForm.Invoke(new Action(() => this.changeProcessDialog.Close()));
    }

    private void DeleteWindLDRFilesNotSupported()
    {
      // Delete unnecessary files
      foreach (var file in Directory.GetFiles(WNVManager.Default.TemporaryFolderPath, "*.*", SearchOption.TopDirectoryOnly)
                                    .Where(s => s.Contains("project.cod") || s.Contains("project.pjw") || s.Contains("project.cmt"))
                                    .ToArray())
      {
        File.Delete(file);
      }
    }
  }
}
