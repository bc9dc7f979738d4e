/*
 * Loads editor, font, colour and backup preferences from ConfigurationDataBase into the shared
 * WindOINV4OptionsCDC instance, reads communication driver data from .sif INI profiles, and writes
 * the project either to its temporary folder or to a recovery folder. Startup code fills the
 * options instance first, and later methods such as GetImeModeFromAutoChangeIME read from it.
 * FetchSifData updates one driver's pass-through state and then hands the same file to
 * GetProtocolMessageFromSifFile, which refills the parameter list and sets host-interface and
 * baud-rate fields on this manager. SaveProject trims the temporary folder down to the screens
 * that may be saved plus fixed security and sa files, then saves the remaining project settings
 * only while WNVHelpFile reports success. SaveProjectForRecovery runs a similar sequence against a
 * folder the caller gives and returns a success flag instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Defines;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using static WindLDRConstants;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using WindOINV4.WNVHelp;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3
{
    public partial class WNVManager
    {
        /// <summary>
        /// Initializes the wno2 ioption cdc.
        /// </summary>
        public void InitWindOIWNV4OptionCDC(TALVINIAApplications invoker)
        {
            #region PartDataCDC
            PartDataCDC partDataCDC = new PartDataCDC();
            partDataCDC.Mode = ConfigurationDataBase.Default.QueryPropertySettingMode() ? eCurrentMode.V40Mode : eCurrentMode.V51Mode;
            #endregion

            #region WindOINV4OptionsCDC
            // Each option is fetched once here and stored on the shared WindOINV4OptionsCDC
            // instance, which the rest of this class reads afterwards; for example,
            // GetImeModeFromAutoChangeIME reads AutoChangeIME.
            WindOINV4OptionsCDC.Instance.EnableIncrementAddress = ConfigurationDataBase.Default.QueryUserSettingsEnableIncrementAddress();
            WindOINV4OptionsCDC.Instance.IncrementAddress = ConfigurationDataBase.Default.QueryUserSettingsIncrementAddress();
            WindOINV4OptionsCDC.Instance.EnableTextAutoResizing = ConfigurationDataBase.Default.QueryUserSettingsTextAutoResize();
            WindOINV4OptionsCDC.Instance.AutoChangeIME = ConfigurationDataBase.Default.QueryUserSettingsEnableImeToDeviceSettings();
            WindOINV4OptionsCDC.Instance.NotationMode = ConfigurationDataBase.Default.QueryUserSettingsNotationMode();
            // The global bit separator follows the notation mode: xxDotxx gives ".", and every
            // other mode gives "-". NotationMode must therefore be loaded before this line.
            StaticVariables.CURRENT_BIT_SEPERATOR = (WindOINV4OptionsCDC.Instance.NotationMode == eNotationMode.xxDotxx) ? "." : "-";

            // Fills the workspace part of the same options instance: image-name display, zoom
            // factor and the object-list columns.
            InitWorkSpaceSetupCDC();

            WindOINV4OptionsCDC.Instance.IsPreviousVersionFnsCompatible = ConfigurationDataBase.Default.QueryPreviousVersionFnsCompatible();

            WindOINV4OptionsCDC.Instance.IsHG1BCompatible = ConfigurationDataBase.Default.QueryHG1BCompatible();

            // Only the exact string "1" turns validation on; any other value, including an empty
            // string or null, leaves it off.
            WindOINV4OptionsCDC.Instance.IsEnableEmailAddressValidation = "1".Equals(ConfigurationDataBase.Default.GetEnableEmailAddressValidation());

            // The stored LOGFONT is passed by ref, so GetDefaultFontOrUpdateFont can replace or
            // adjust it before the name, size, style and character set are taken from it.
            LOGFONT logFont = ConfigurationDataBase.Default.GetWindowsLogFont();
            Helper.GetDefaultFontOrUpdateFont(ref logFont);
            string fontName = logFont.lfFaceName;
            // The point size is worked out from lfHeight by the helper and kept as a string, like
            // the other font fields.
            string fontsize = WNVHelperFunction.GetWindowsLogFontSizeByHeight(logFont.lfHeight).ToString();
            string strFontStyle = Helper.GetFontStyleName(logFont); string strCharacterset = Helper.GetCharactersetString(logFont.lfCharSet);

            WindOINV4OptionsCDC.Instance.FontName = fontName;
            WindOINV4OptionsCDC.Instance.FontSize = fontsize;
            WindOINV4OptionsCDC.Instance.FontStyle = strFontStyle;
            WindOINV4OptionsCDC.Instance.CharacterSet = strCharacterset;
            WindOINV4OptionsCDC.Instance.LogFont = logFont;

            // Screen background colours for colour and mono LCDs come from two sections, keyed by
            // screen kind: base, popup and password input.
            WindOINV4OptionsCDC.Instance.ColorsBaseScreens = ConfigurationDataBase.Default.GetColorFromPreIni("NV4OPTIONS_DEFAULT_COLORLCD_SCREENCOLOR", "BASE_SCREEN");
            WindOINV4OptionsCDC.Instance.ColorsPopupScreens = ConfigurationDataBase.Default.GetColorFromPreIni("NV4OPTIONS_DEFAULT_COLORLCD_SCREENCOLOR", "POPUP_SCREEN");
            WindOINV4OptionsCDC.Instance.ColorsPasswordScreens = ConfigurationDataBase.Default.GetColorFromPreIni("NV4OPTIONS_DEFAULT_COLORLCD_SCREENCOLOR", "PASSWORD_INPUT_SCREEN");

            WindOINV4OptionsCDC.Instance.MonoBaseScreens = ConfigurationDataBase.Default.GetColorFromPreIni("NV4OPTIONS_DEFAULT_MONOLCD_SCREENCOLOR", "BASE_SCREEN");
            WindOINV4OptionsCDC.Instance.MonoPopupScreens = ConfigurationDataBase.Default.GetColorFromPreIni("NV4OPTIONS_DEFAULT_MONOLCD_SCREENCOLOR", "POPUP_SCREEN");
            WindOINV4OptionsCDC.Instance.MonoPasswordScreens = ConfigurationDataBase.Default.GetColorFromPreIni("NV4OPTIONS_DEFAULT_MONOLCD_SCREENCOLOR", "PASSWORD_INPUT_SCREEN");

            // 1 is passed as the fallback, so device auto-setting is on unless the key holds some
            // other number, such as 0.
            WindOINV4OptionsCDC.Instance.IsSetDeviceDefault = (ConfigurationDataBase.Default.GetIntValueFromPreIni("NV4OPTIONS_DEFAULT_COMMON_PARTS", "SetDeviceAutomatically", 1) == 1);

            // One call fills both default-size dictionaries, the colour LCD one and the mono LCD
            // one.
            ConfigurationDataBase.Default.GetAllObjectDefaultSizeFromIni(WindOINV4OptionsCDC.Instance.ColorLCDDefObjSizeDic, WindOINV4OptionsCDC.Instance.MonoLCDDefObjSizeDic);
            ConfigurationDataBase.Default.SetDefaultFontByNVLang();
            ConfigurationDataBase.Default.GetColorMonoObjectDefaultPreFromIni();
            // Runs after every default above has been loaded.
            WindOINV4OptionsCDC.Instance.ResetUseOptionsDefaultFlag();
            //Backup and Recover
            string windowsDisk = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The user's Personal (Documents) folder is passed as the fallback location.
            WindOINV4OptionsCDC.Instance.DefaultFileLocation = ConfigurationDataBase.Default.GetDefaultSaveLocation(windowsDisk);
            WindOINV4OptionsCDC.Instance.AutomaticFileSaveDuration = ConfigurationDataBase.Default.GetAutomaticSaveDuration();
            WindOINV4OptionsCDC.Instance.AutomaticRecoverFile = (ConfigurationDataBase.Default.GetAutomaticSave() == "1");
            // When the converter application is the invoker, automatic recovery is forced off
            // whatever the stored setting says.
            WindOINV4OptionsCDC.Instance.AutomaticRecoverFile &= (invoker != TALVINIAApplications.NV4Converter);

            WindOINV4OptionsCDC.Instance.Backup = (ConfigurationDataBase.Default.GetBackup() == "1");
            // Must come after both flags above, since it is on when either one is; for example,
            // recovery off with backup on gives true.
            WindOINV4OptionsCDC.Instance.AutomaticFileSave = (WindOINV4OptionsCDC.Instance.AutomaticRecoverFile || WindOINV4OptionsCDC.Instance.Backup);

            // The fallback backup folder is a fixed subfolder under Documents, used when no backup
            // location is stored.
            string backupDefaultSaveLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\WindOI-NV4\\backup";
            WindOINV4OptionsCDC.Instance.BackupFileLocation = ConfigurationDataBase.Default.GetBackupLocation(backupDefaultSaveLocation);
            WindOINV4OptionsCDC.Instance.BackupFilesNumber = ConfigurationDataBase.Default.GetBackupFilesNumber();
            #endregion
        }

        //Communication Settings option
        public void InitializeCommunicationCDC()
        {
            // The setting is stored in minutes and converted to milliseconds, so 5 becomes 300000.
            // A missing value reads as 0.
            Default.CommunicationCDC.m_dwEthernetPlusTime = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI", "COMMUNICATIONSETTINGS", "Plus Time", 0) * 60000;
        }

        /// <summary>
        /// Only eAutoChangeIME.Disable maps to ImeMode.Disable. Every other value maps to
        /// ImeMode.NoControl, which leaves the IME state to the user.
        /// </summary>
        public ImeMode GetImeModeFromAutoChangeIME()
        {
            ImeMode mode;
            if (eAutoChangeIME.Disable.Equals(WindOINV4OptionsCDC.Instance.AutoChangeIME))
            {
                mode = ImeMode.Disable;
            }
            else
            {
                mode = ImeMode.NoControl;
            }

            return mode;
        }

        /// <summary>
        /// Sets the same mode on the device, trigger and trigger-visible text boxes. It needs both
        /// the options loaded and mainForm's object list created.
        /// </summary>
        public void SetImeModeOfDeviceOrTriggerConditionOnObjectList()
        {
            ImeMode mode = GetImeModeFromAutoChangeIME();
            Default.mainForm.wnvObjectList1.txtDevice.ImeMode = mode;

            Default.mainForm.wnvObjectList1.txtTrigger.ImeMode = mode;
            Default.mainForm.wnvObjectList1.txtTriggerVisible.ImeMode = mode;
        }

        /// <summary>
        /// Fetch the data from .sif file.
        /// </summary>
        /// <param name="file">File Path of .sif.</param>
        /// <param name="lstCommunicationDriver">Communication drivers whose pass-through state is updated.</param>
        /// <param name="indexOfCommunicationDriver">Index of the driver to update.</param>
        /// <param name="parameters">Driver parameters read from .sif.</param>
        public void FetchSifData(string file, ref List<WindOINV3.Common.CDC.CommunicationDriverCDC> lstCommunicationDriver, int indexOfCommunicationDriver, ref List<ParameterInfo> parameters)
        {
            // Every exception, including any from GetProtocolMessageFromSifFile, is caught and
            // shown with its full text in a message box; nothing is rethrown.
            try
            {
                string sifFileName = Path.GetFileName(file);
                // The profile is keyed by the bare file name, so two .sif files with the same name
                // in different folders share one entry. Name is then set to the full path.
                if (Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, sifFileName))
                {
                    IProfile updatedIni = Configuration.Default.Profiles[sifFileName];
                    updatedIni.Name = file;
                    // Sections are cleared and re-read only when File.Exists on
                    // updatedIni.ToString() is false. Otherwise the driver state is left as it is,
                    // and only the parameter read at the end runs.
                    if (File.Exists(updatedIni.ToString()) == false)
                    {
                        updatedIni.Sections.Clear();
                        updatedIni.Read();

                        // When the driver currently hides the check box, the .sif may set it to
                        // any of the three known states. A missing section or a value outside
                        // those states leaves it unchanged.
                        if (lstCommunicationDriver[indexOfCommunicationDriver].EnablePassThroughCheck == PassThroughCheckBoxState.NotDisplay)
                        {
                            if (updatedIni.GetSection("PASSTHROUGH") != null)
                            {
                                string StrPassThroughFun = updatedIni.GetValue("PASSTHROUGH", "pass_through_function", "").Trim();
                                // Matching against the three enum values as strings keeps
                                // int.Parse below from ever seeing other text; for example, a
                                // value of spaces trims to "" and matches nothing.
                                if (((int)PassThroughCheckBoxState.NotDisplay).ToString().Equals(StrPassThroughFun) || ((int)PassThroughCheckBoxState.Enabled).ToString().Equals(StrPassThroughFun) || ((int)PassThroughCheckBoxState.Disable).ToString().Equals(StrPassThroughFun))
                                {
                                    lstCommunicationDriver[indexOfCommunicationDriver].EnablePassThroughCheck = (PassThroughCheckBoxState)int.Parse(StrPassThroughFun);
                                }
                            }
                        }
                        else
                        {
                            // When the check box is already displayed, the .sif can only hide it.
                            // It does so when PASSTHROUGH asks for NotDisplay, and also when the
                            // section is absent.
                            if (updatedIni.GetSection("PASSTHROUGH") != null)
                            {
                                string StrPassThroughFun = updatedIni.GetValue("PASSTHROUGH", "pass_through_function", "").Trim();
                                if (((int)PassThroughCheckBoxState.NotDisplay).ToString().Equals(StrPassThroughFun))
                                {
                                    lstCommunicationDriver[indexOfCommunicationDriver].EnablePassThroughCheck = PassThroughCheckBoxState.NotDisplay;
                                }
                            }
                            else
                            {
                                lstCommunicationDriver[indexOfCommunicationDriver].EnablePassThroughCheck = PassThroughCheckBoxState.NotDisplay;
                            }
                        }

                    }
                }
                // Runs whether or not the profile registration above succeeded, so the parameter
                // list is always refilled from this file.
                GetProtocolMessageFromSifFile(file, ref parameters);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Builds one ParameterInfo per plc_driver_parameterN key in PLC_DRIVER_PARAMETER, then
        /// sets isgpPLCHostEnable, isMonitorConnecStatusShow and defaultCOMBaudRate from the HOSTIF
        /// and SERIALINFO sections.
        /// </summary>
        public void GetProtocolMessageFromSifFile(string file, ref List<ParameterInfo> parameters)
        {
            int i = 0;
            string[] station = null;
            // The list is cleared first, so it holds only this file's entries. It stays empty when
            // the profile cannot be set up or the section is missing.
            parameters.Clear();
            // Min and Max live outside the loop and start at 0..255. An entry without fields 4 and
            // 5 therefore inherits the limits of the entry before it: if entry 1 gives 1..31 and
            // entry 2 has only four fields, entry 2 also gets 1..31.
            int Max = 255;
            int Min = 0;
            string[] SplitStr = null;
            if (Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, Path.GetFileName(file)))
            {
                Configuration.Default.Profiles[Path.GetFileName(file)].Name = file;
                if (File.Exists(Configuration.Default.Profiles[Path.GetFileName(file)].ToString()) == false)
                {
                    Configuration.Default.Profiles[Path.GetFileName(file)].Sections.Clear();
                    Configuration.Default.Profiles[Path.GetFileName(file)].Read();
                    IProfile updatedIni = Configuration.Default.Profiles[Path.GetFileName(file)];
                    if (updatedIni.GetSection("PLC_DRIVER_PARAMETER") != null)
                    {

#region Protocol_Message
                        // Keys are numbered from 1 up to the section's entry count, so the lookup
                        // only works if the keys are numbered without gaps.
                        for (i = 1; i <= updatedIni.GetSection("PLC_DRIVER_PARAMETER").count; i++)
                        {
                            ParameterInfo param;
                            param = new ParameterInfo();
                            // Each value is a comma list: a presence flag, a title, then key=value
                            // fields for radix, default, min and max. For example,
                            // "1,T,a=10,b=1,c=0,d=31" gives present, title T, radix 10, default 1
                            // and range 0..31.
                            SplitStr = Configuration.Default.Profiles[Path.GetFileName(file)].GetValue("PLC_DRIVER_PARAMETER", "plc_driver_parameter" + i, string.Empty).Split(',');
                            // Only "1" after trimming marks the parameter present; anything else,
                            // including an empty value, marks it absent.
                            if (SplitStr[0].Trim() == "1")
                            {
                                param.Ispresent = true;
                            }
                            else
                            {
                                param.Ispresent = false;
                            }
                            if (SplitStr.Length > 1)
                            {
                                param.Title = SplitStr[1].Trim();
                            }
                            if (SplitStr.Length > 3)
                            {
                                string[] str = SplitStr[3].Split('=');
                                if (str.Length > 1)
                                {
                                    param.Default = Convert.ToInt32(str[1].ToString());
                                }
                            }

                            // The last field is compared without trimming, so it must be exactly
                            // STATION_NO.
                            if (SplitStr[SplitStr.Length - 1] == "STATION_NO")
                            {
                                param.StationNo = "STATION_NO";
                            }

                            // For the fourth entry, when present, Default starts at 2 and is then
                            // taken from the text after "=" in field 2 instead of field 3,
                            // overriding the value set above.
                            if (i == 4 && SplitStr[0].Trim() == "1")
                            {
                                param.Default = 2;
                                if (SplitStr.Length > 2)
                                {
                                    string[] str = SplitStr[2].Split('=');
                                    if (str.Length > 1)
                                    {
                                        param.Default = Convert.ToInt32(str[1].ToString());
                                    }
                                    param.Default = Convert.ToInt32(str[1].ToString());
                                }
                            }
                            if (SplitStr.Length > 2)
                            {
                                // Field 2 must contain "=" followed by an integer. Otherwise the
                                // exception leaves this method, and FetchSifData shows it.
                                int Radix = Convert.ToInt32((SplitStr[2].Split('='))[1]);
                                param.Radix = Radix;
                            }
                            if (SplitStr.Length > 5)
                            {
                                // The limits are parsed as Int16, so they must fit in
                                // -32768..32767.
                                Min = Convert.ToInt16((SplitStr[4].Split('='))[1].ToString());
                                Max = Convert.ToInt16((SplitStr[5].Split('='))[1].ToString());
                            }
                            param.Max = Max;
                            param.Min = Min;
                            parameters.Add(param);
                        }
#endregion

                    }
                    // A first field of "0" turns both the host interface and the status display
                    // off. Otherwise the host is on, and the connection status is shown only for
                    // "2,SERVER": "2,SERVER" gives true/true, "2,CLIENT" gives true/false, and "1"
                    // gives true/false.
                    if (updatedIni.GetSection("HOSTIF") != null)
                    {
                        station = Configuration.Default.Profiles[Path.GetFileName(file)].GetValue("HOSTIF", "INTERFACE", string.Empty).Split(',');
                        if (station[0].Trim() == "0")
                        {
                            isgpPLCHostEnable = false;
                            isMonitorConnecStatusShow = false;
                        }
                        else
                        {
                            isgpPLCHostEnable = true;
                            if (station.Length > 1)
                            {
                                if (station[0].Trim() == "2" && station[1].Trim().Equals("SERVER"))
                                {
                                    isMonitorConnecStatusShow = true;
                                }
                                else
                                {
                                    isMonitorConnecStatusShow = false;
                                }
                            }
                            else
                            {
                                isMonitorConnecStatusShow = false;
                            }
                        }

                    }
                    if (updatedIni.GetSection("SERIALINFO") != null)
                    {
                        // -1 is the fallback, so a missing key leaves defaultCOMBaudRate
                        // untouched. A present value is cast straight to eBaudRate, so it must be
                        // the enum's numeric value.
                        int nBaudRate = updatedIni.GetValue("SERIALINFO", "BAUDRATE", -1);
                        if (nBaudRate != -1)
                        {
                            defaultCOMBaudRate = (eBaudRate)nBaudRate;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes Workspace setting CDC .
        /// </summary>
        private void InitWorkSpaceSetupCDC()
        {
            WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ShowImageName = ConfigurationDataBase.Default.GetShowImageNameCheckStatus();
            WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ZoomFactor = ConfigurationDataBase.Default.GetZoomFactor();

            string displayItemsSetting = ConfigurationDataBase.Default.GetObjectListDisplayItems();
            // The setting is a comma list of ObjectListDisplayItem names; for example, "A,,B,"
            // adds A and then B, and the empty pieces are skipped.
            string[] displayItemNames = displayItemsSetting.Split(',');

            // Clearing first means repeated calls replace the column list instead of adding
            // duplicates to it.
            WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ArrObjectListDisplayItem.Clear();

            if (displayItemNames != null && displayItemNames.Length > 0)
            {
                for (int i = 0; i < displayItemNames.Length; i++)
                {
                    if (!string.IsNullOrEmpty(displayItemNames[i]))
                    {
                        // Enum.Parse is case-sensitive and throws ArgumentException for an unknown
                        // name. There is no catch here, so the exception reaches whoever called
                        // InitWindOIWNV4OptionCDC.
                        WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ArrObjectListDisplayItem.Add((ObjectListDisplayItem)Enum.Parse(typeof(ObjectListDisplayItem), displayItemNames[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new project surrogate.
        /// </summary>
        public void LoadOITypeDialog()
        {
            // Replaces any existing surrogate with a fresh instance; nothing from the old one is
            // carried over.
            objProjectSurrogateCDC = new ProjectSurrogateCDC();
        }

        /// <summary>
        /// To save a project
        /// </summary>
        public void SaveProject()
        {
            // These three flags record whether any open document uses AB native tags, Micro800
            // controller tags or the DRAVEVIO protocol.
            bool isExistABNativeTag = false;
            bool isExistControl = false;
            bool isExistDRAVEVIOTotalFlow = false;
            // Both flags are set before any work, so they hold these values if the method later
            // returns early or an exception is thrown.
            this.saveWindLDRProjectSuccess = true;
            WNVHelpFile.SetFatalErrorFlag(true);

            try
            {
                // Off the thread that owns TCEHdr, the method runs itself again synchronously
                // through mainForm.Invoke and returns, so the body below runs only where TCEHdr
                // needs no invoke.
                if (TCE.TCEManager.Instance.TCEHdr.InvokeRequired)
                {
                    SaveProjectInvokeCallback sync = new SaveProjectInvokeCallback(SaveProject);
                    Default.mainForm.Invoke(sync);
                    return;
                }

                // Scripts and the project name are refreshed before the name and path are copied
                // into projectSettingCDC.
                UpdateAllScript();
                Default.ProjectWindowTreeManager.ResetProjectName();
                NV3HelperFunctions.UpdateTagCommentEditor(Default.ProjectName, NV3ProgramFiles.Default.programFilesForAll);
                projectSettingCDC.OriginalProjectPath = Default.saveProjectPath;
                projectSettingCDC.ProjectName = Default.ProjectName;

                // The serializer needs the current symbol table before any file is written.
                SerializationManager.Default.SymbolTable = Default.NV3SymbolTable;

                #region check Exist nativeTag And Control
                // A document counts toward only the first matching kind in the else-if chain, and
                // the scan stops as soon as all three kinds are found.
                foreach (global::Data.Core.Document document in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                {
                    if (document.PrgFile.IsABNativeTag())
                    {
                        isExistABNativeTag = true;
                    }
                    else if (document.PrgFile.IsABMicro800ControllerTag())
                    {
                        isExistControl = true;
                    }
                    else if (document.PrgFile.IsDRAVEVIOProtocol())
                    {
                        isExistDRAVEVIOTotalFlow = true;
                    }

                    if (isExistABNativeTag && isExistControl && isExistDRAVEVIOTotalFlow)
                    {
                        break;
                    }
                }
                #endregion

                // The project is scanned first for AB native tags, Micro800 controller tags and
                // the DRAVEVIO protocol. Screens using them then get IsScreenSaved cleared, so they
                // drop out of the keep-list and their temporary files are deleted below.
                foreach (DrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
                {
                    // Every screen's FilePath is recomputed inside the temporary folder, including
                    // screens that will not be kept, because the keep-list below is built from
                    // these paths.
                    screen.GetComponent().FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screen.GetComponent(), TemporaryFolderPath);
                    //If exit nativeTag or control or DRAVEVIOTotalflow,then the screen which use the AB tag or control or DRAVEVIOTotalflow should not save.
                    if ((isExistABNativeTag || isExistControl || isExistDRAVEVIOTotalFlow) && screen.GetComponent().IsScreenSaved)
                    {
                        // Only screens still marked saved are checked here. A screen already
                        // marked unsaved is never set back to saved by this loop.
                        screen.GetComponent().IsScreenSaved = !WNVScreenEntityManager.Default.IsUseABtagOrDRAVEVIOTotalflowInScreen(screen);
                    }
                }

                // List.Contains below compares strings ordinally, so these paths must match what
                // Directory.GetFiles returns exactly, including case and separators.
                List<string> keptFilePaths = WNVScreenEntityManager.Default.ScreenList.List.Where<IDrawScreen>(item => { return item.GetComponent().IsScreenSaved; }).Select<IDrawScreen, string>(item => item.GetComponent().FilePath).ToList();

                // When user account settings are in use, thirteen fixed security screen files,
                // named through GetHMISecuritySettingsScreenName, are also kept.
                if (WNVScreenEntityManager.Default.IsUseOpenUserAccountSettings)
                {
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3001));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3021));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3022));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3023));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3024));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3025));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3016));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3017));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3018));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3019));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3034));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3035));
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName(3036));
                }
                // The eight files sa3026.o2f through sa3033.o2f are kept whether or not account
                // settings are used.
                for (int index = 3026; index <= 3033; index++)
                {
                    keptFilePaths.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + "sa" + index + ".o2f");
                }

                // Only the top level of the folder is scanned. Every file there that is not kept
                // and does not end in .tag is deleted; the extension check ignores case, so
                // "X.TAG" also survives.
                foreach (string filePath in Directory.GetFiles(TemporaryFolderPath))
                {
                    if (!keptFilePaths.Contains(filePath) && !filePath.ToLowerInvariant().EndsWith(".tag"))
                    {
                        File.Delete(filePath);
                    }
                }
                // The fatal-error flag becomes true only when both WNVHelpFile.SaveSucceed and
                // this result are true.
                this.saveWindLDRProjectSuccess = Default.IsSaveWindLDRProject();
                WNVHelpFile.SetFatalErrorFlag(WNVHelpFile.SaveSucceed() && this.saveWindLDRProjectSuccess);
                // Settings are saved only after a successful save. The follow-up work — clearing
                // isNeedToSaveAllScreenAgain, AfterSavingProject, clearing the tag block and
                // asking the monitor to refresh its screen list — happens only if SaveSucceed
                // still holds after that.
                if (WNVHelpFile.SaveSucceed())
                {
                    SaveProjectSettingsExcludeScreens();
                    if (WNVHelpFile.SaveSucceed())
                    {
                        this.isNeedToSaveAllScreenAgain = false;
                        AfterSavingProject();
                        SerializationManager.Default.TagInformationBlock.Clear();
                        WNVMonitorManager.Instance.IsUpdateScreenList = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the flags keep whatever values they
                // had reached.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }

        /// <summary>
        /// Get save project failed messages.
        /// </summary>
        /// <returns>Error messages.</returns>
        public string GetSaveProjectFailedMessage()
        {
            // Sets CommunicationErrorType to WriteProject as a side effect, so the lookup in
            // GetErrorMessageByAction uses the write-project action.
            string errorMsg = string.Empty;
            CommunicationErrorType = CommunicationErrorType.WriteProject;
            errorMsg = GetErrorMessageByAction();
            return errorMsg;
        }

        /// <summary>
        /// Display Error message.
        /// </summary>
        /// <param name="isProjectModified">Modified state to set on the project afterwards.</param>
        public void ShowSaveProjectFaildMessage(bool isProjectModified = true)
        {
            string errorMsg = string.Empty;
            CommunicationErrorType = CommunicationErrorType.WriteProject;
            errorMsg = GetErrorMessageByAction();
            // The box appears only when SaveWindLDRProjectSuccess is true. ProjectModified is set
            // either way, and by default it marks the project modified.
            if (this.SaveWindLDRProjectSuccess)
            {
                MessageBox.Show(GetSaveProjectFailedMessage(), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.ProjectModified = isProjectModified;
        }

        /// <summary>
        /// Save .Ver and HMISecurity screens
        /// </summary>
        public void SaveNecessaryFilesForDownload()
        {
            // Re-import happens only when account settings are in use and the stored top device
            // differs from the one recorded at the last re-import.
            if (WNVScreenEntityManager.Default.IsUseOpenUserAccountSettings && storeSecuritySettingsTopDevice != UserManagerCDC.Instance.StoreSecuritySettingsTopDevice)
            {
                isLoadProjectNotSaved = true;
                //if User account setting is true and the device is not same.
                //Importing the security settings again.
                ImportSecurityScreens("LDR 0000", UserManagerCDC.Instance.StoreSecuritySettingsTopDevice);
                // After the import, the security screens are taken off the screen list and the
                // modify status is reset, in that order.
                RemoveSecurityScreensFromScreenList();
                WNVScreenEntityManager.Default.ResetModifyStatus();
                // Records the device so that the next call compares against it and does not import
                // again.
                storeSecuritySettingsTopDevice = UserManagerCDC.Instance.StoreSecuritySettingsTopDevice;
            }

            // Parts-library data is saved under ProjectName with an empty second argument while
            // the loaded project is flagged as unsaved.
            if (isLoadProjectNotSaved)
            {
                //Save the .Ver and .HMISecurity for downloading when the project is opened.
                SerializationManager.Default.SavePartsLibraryData(ProjectName, "");
            }
            else
            {
                isLoadProjectNotSaved = false;
            }
        }

        /// <summary>
        /// To remove Security screens from ScreenList.
        /// </summary>
        private void RemoveSecurityScreensFromScreenList()
        {
            // This runs backwards so that removals do not shift entries still to be visited.
            for (int i = WNVScreenEntityManager.Default.ScreenList.Count - 1; i >= 0; i--)
            {
                // Helper.IsSecurityScreen decides for each component whether its screen is
                // removed.
                if (Helper.IsSecurityScreen(WNVScreenEntityManager.Default.ScreenList[i].GetComponent()))
                {
                    WNVScreenEntityManager.Default.ScreenList.Remove(WNVScreenEntityManager.Default.ScreenList[i]);
                }
            }
        }

        /// <summary>
        /// To save the SoundSettings dataFiles
        /// </summary>
        /// <param name="projectName"></param>
        /// <param name="temporaryFolderPath"></param>
        private void SaveSoundSettingsDataFile(string projectName = "", string temporaryFolderPath = "")
        {
            SerializationManager serializationManager = SerializationManager.Default;

            // When projectName is empty, the data is saved under Default.ProjectName with an empty
            // folder, and temporaryFolderPath is ignored; ("", "D") saves the same as ("", "").
            if (string.IsNullOrEmpty(projectName))
            {
                serializationManager.SaveU2f(Default.projectCDC.SoundSettingsCDC, Default.ProjectName, "");
                return;
            }
            serializationManager.SaveU2f(Default.projectCDC.SoundSettingsCDC, projectName, temporaryFolderPath);
        }

        /// <summary>
        /// Save the project for recovery function.
        /// </summary>
        /// <param name="recoveryProjectPath">The project path for recovery.</param>
        /// <param name="recoveryProjectName">The project name for recovery.</param>
        public bool SaveProjectForRecovery(string recoveryProjectName,string recoveryProjectPath)
        {
            bool isSaveProjectSuccess = true;
            try
            {
                // Device data is refreshed from tag info only when the current OI type enables the
                // control function and the other application exists and has finished starting.
                if (CurrentOITypeHelper.Instance.CurrentOIType != null && CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    if (Default.IsWindLDRExists() && Default.IsWindLDRStartingComplete)
                    {
                        Default.UpdateNVDeviceByWindLDRTagInfo(null);
                    }
                }

                // The extension is dropped for the tag comment editor, so "P.ext" becomes "P".
                string recoveryProjectNameNoExtension = Path.GetFileNameWithoutExtension(recoveryProjectName);
                SerializationManager.Default.SymbolTable = Default.NV3SymbolTable;
                UpdateAllScript();
                NV3HelperFunctions.UpdateTagCommentEditor(recoveryProjectNameNoExtension, NV3ProgramFiles.Default.programFilesForAll);

                // Top-level files whose path contains the screen-data extension text anywhere
                // survive; every other file in the recovery folder is deleted.
                foreach (string file in Directory.GetFiles(recoveryProjectPath))
                {
                    if (!file.Contains(ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn()))
                    {
                        File.Delete(file);
                    }
                }

                // Cross-reference data is filtered from the temporary folder and written into the
                // recovery folder, under Default.ProjectName rather than the recovery name.
                List<TCE.ICore.Data.DeviceInfo> crossReferenceDevices = GetNVCrossReferenceData();
                SerializationManager.Default.SaveABTagDataFile(Default.ProjectName, recoveryProjectPath,
                     SerializationManager.Default.FilterCrossReferenceData(TemporaryFolderPath, NV3SymbolTable, crossReferenceDevices, true));
                // Screens go into the recovery folder before the project save, whose result
                // decides whether settings are written.
                SaveScreensData(recoveryProjectPath);
                isSaveProjectSuccess = Default.IsSaveWindLDRProject(true, recoveryProjectPath);
                if (isSaveProjectSuccess)
                {
                    SaveProjectSettingsExcludeScreens(Default.ProjectName, recoveryProjectPath);
                    // Points the tag comment editor back at Default.ProjectName after the recovery
                    // name was used above.
                    NV3HelperFunctions.UpdateTagCommentEditor(Default.ProjectName, NV3ProgramFiles.Default.programFilesForAll);
                }
            }
            catch (Exception ex)
            {
                // Unlike SaveProject, this logs with a null second argument and reports failure by
                // returning false.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
                isSaveProjectSuccess = false;
            }
            return isSaveProjectSuccess;
        }
    }
}
