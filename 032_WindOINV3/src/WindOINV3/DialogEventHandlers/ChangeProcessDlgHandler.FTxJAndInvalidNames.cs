/*
 * Adjusts a project while its OI type is being changed: it moves device 0's network settings,
 * document and symbols to another slot, resets serial host settings, renames log and key-button
 * paths that fail a Linux file-name check, renames picture files, and rescales component fonts and
 * line spacing. The adjusting methods report each change by adding a warning to the static
 * ChangeProcessDlgHandler.CharMessageLst. Most state is shared through singletons such as
 * WNVManager.Default and TCEManager.Instance, which the methods change in place. The font methods
 * branch on instance flags (isOldLinuxOIType, isOldSupportFreeFont, diffOutlineSize,
 * diffLineSpacing, isZoomingConversion) that they only read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TCE;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager.Fonts;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Windows;
using WindOINV4.TagManager;
using Document = global::Data.Core.Document;
using NV3Symbol = global::TagManager.NV3Symbol;

namespace WindOINV3.DialogEventHandlers
{
  public partial class ChangeProcessDlgHandler
  {
    /// <summary>
    /// Runs only when device 0 uses neither ETHERNET nor EtherCAT. It moves device 0's settings and
    /// document into the first Ethernet slot, then rewrites the symbols and device addresses that
    /// point at device 0. The code treats device n's document as the one at position n + 1 in the
    /// Documents dictionary's enumeration order.
    /// </summary>
    private void HandleExternalDeviceID0ForFTxJ(ref ProjectSettingCDC projectSettingCDC)
    {
      DirectoryInfo directoryInfo = new DirectoryInfo(WNVManager.Default.TemporaryFolderPath);
      // Captured before any documents are swapped, so this is device 0's original program file
      // name; the symbol loop below matches on it.
      string programFiles = TCEManager.Instance.DocMgr.Documents.Values.ElementAt<Document>(1).PrgFileName;
      string lscProgram = string.Empty;
      string lscTag = string.Empty;
      // Matches only the plain numbers 0 to 31 with no leading zero. "7" and "31" match, while
      // "05", "32" and names with letters do not; the method uses it to tell numeric device IDs
      // from user-chosen names.
      Regex deviceIdRegex = new Regex("^([0-9]|([12][0-9])|(3[01]))$", RegexOptions.Compiled);
      eExternalDeviceCommunication deviceZeroCommunication = projectSettingCDC.objHostIFNetworkCDC.NetworkList[0].ExternalDeviceCommunication;
      if (deviceZeroCommunication != eExternalDeviceCommunication.ETHERNET && deviceZeroCommunication != eExternalDeviceCommunication.EtherCAT)
      {
        // FindIndex gives -1 when no network entry is Ethernet. Index 0 cannot be Ethernet here,
        // so the check below treats any positive index as a real target. Example: a list of
        // [Serial, Serial, ETHERNET] gives 2.
        NV3HelperFunctions.ChangedExtDeviceID = projectSettingCDC.objHostIFNetworkCDC.NetworkList.FindIndex((Predicate<NetworkSettingForDeviceCDC>) (netWork => netWork.ExternalDeviceCommunication == eExternalDeviceCommunication.ETHERNET));
        if (NV3HelperFunctions.ChangedExtDeviceID > 0)
        {
          string deviceZeroName = projectSettingCDC.objHostIFNetworkCDC.NetworkList[0].ExternalDeviceName;
          // Device 0's entry is cloned over the target slot, and the clone is then given the
          // target's own ID. A numeric name follows the new ID: with target 2, the name "0"
          // becomes "2", while a name such as "PLC" is kept.
          projectSettingCDC.objHostIFNetworkCDC.NetworkList[NV3HelperFunctions.ChangedExtDeviceID] = projectSettingCDC.objHostIFNetworkCDC.NetworkList[0].Clone() as NetworkSettingForDeviceCDC;
          projectSettingCDC.objHostIFNetworkCDC.NetworkList[NV3HelperFunctions.ChangedExtDeviceID].ExternalDeviceID = NV3HelperFunctions.ChangedExtDeviceID;
          projectSettingCDC.objHostIFNetworkCDC.NetworkList[NV3HelperFunctions.ChangedExtDeviceID].ExternalDeviceName = deviceIdRegex.IsMatch(deviceZeroName) ? NV3HelperFunctions.ChangedExtDeviceID.ToString() : deviceZeroName;
          projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[NV3HelperFunctions.ChangedExtDeviceID] = projectSettingCDC.objHostIFNetworkCDC.ArrEthernetParamInfo[0].Clone() as ParameterInfo;
          Document deviceZeroDocument = TCEManager.Instance.DocMgr.Documents.Values.ElementAt<Document>(1);
          Document targetDocument = TCEManager.Instance.DocMgr.Documents.Values.ElementAt<Document>(NV3HelperFunctions.ChangedExtDeviceID + 1);
          // The target document's program and tag file names are read before the swap. Later they
          // are the non-empty signal that a move happened, and they are the names given to the
          // rewritten symbols.
          lscProgram = targetDocument.PrgFileName;
          lscTag = targetDocument.TagFileName;
          string targetDocumentKey = TCEManager.Instance.DocMgr.Documents.ElementAt<KeyValuePair<string, Document>>(NV3HelperFunctions.ChangedExtDeviceID + 1).Key;
          // The two Document values trade places under their existing keys, so the dictionary
          // order and its keys stay the same and only the contents move.
          TCEManager.Instance.DocMgr.Documents[targetDocumentKey] = deviceZeroDocument;
          string deviceZeroDocumentKey = TCEManager.Instance.DocMgr.Documents.ElementAt<KeyValuePair<string, Document>>(1).Key;
          TCEManager.Instance.DocMgr.Documents[deviceZeroDocumentKey] = targetDocument;
          if (deviceZeroDocument.PrgFile.IsABNativeTag() || deviceZeroDocument.PrgFile.IsABMicro800ControllerTag())
          {
            if ((object) deviceZeroDocument.ABTagInformation != null)
            {
              // Each tag file is found by its exact file name among the files directly inside the
              // temporary folder. If either file is missing, the files are left untouched.
              FileInfo deviceZeroTagFile = ((IEnumerable<FileInfo>) directoryInfo.GetFiles()).ToList<FileInfo>().Find((Predicate<FileInfo>) (u => Path.GetFileName(u.FullName) == deviceZeroDocument.TagFileName));
              FileInfo targetTagFile = ((IEnumerable<FileInfo>) directoryInfo.GetFiles()).ToList<FileInfo>().Find((Predicate<FileInfo>) (u => Path.GetFileName(u.FullName) == targetDocument.TagFileName));
              if (deviceZeroTagFile != null && targetTagFile != null)
              {
                // The temporary name is needed because the two tag files swap places: targetDocument's
                // file is moved aside first so deviceZeroDocument's file can take its name without a
                // collision.
                string tempFileName = Path.DirectorySeparatorChar.ToString() + "temp.tag";
                string path = WNVManager.Default.TemporaryFolderPath + tempFileName;
                File.Move(targetTagFile.FullName, path);
                File.Move(deviceZeroTagFile.FullName, targetTagFile.FullName);
                // The moved-aside file is deleted here, so after the swap only deviceZeroDocument's tag
                // data remains, under targetDocument's file name.
                if (File.Exists(path))
                  File.Delete(path);
              }
            }
          }
          // Warns that external device 0 was moved to the reported ID.
          Error error = new Error(string.Format(this.MessOfExternalID0ToOtherID, (object) NV3HelperFunctions.ChangedExtDeviceID.ToString()), Severity.Warning, ErrorCategory.WindOIConfigBackupRestore, (object) ProjectDialog.PROJECT_SETTINGS, (string) null);
          ChangeProcessDlgHandler.CharMessageLst.Add((IError) error);
        }
        else
        {
          // No Ethernet slot exists, so nothing is moved. The warning reports device 0's
          // communication type as its integer value, together with ID 0.
          Error error = new Error(string.Format(this.MessOfDeletedExternalID, (object) ((int) deviceZeroCommunication).ToString(), (object) 0), Severity.Warning, ErrorCategory.WindOIConfigBackupRestore, (object) ProjectDialog.PROJECT_SETTINGS, (string) null);
          ChangeProcessDlgHandler.CharMessageLst.Add((IError) error);
        }
      }
      // Every symbol is visited. Symbols of device 0's original program file are moved only when a
      // swap took place; symbols of that program file are never checked against the second branch.
      foreach (ISymbol symbol in WNVManager.Default.NV3SymbolTable.GetSymbolList())
      {
        NV3Symbol nv3Symbol = (NV3Symbol) symbol;
        if (nv3Symbol.SymbolType != null && nv3Symbol.SymbolType == programFiles)
        {
          if (!string.IsNullOrEmpty(lscProgram) && !string.IsNullOrEmpty(lscTag))
          {
            // A numeric device type is replaced by the new ID, and a named device type is kept.
            nv3Symbol.ExtDeviceType = deviceIdRegex.IsMatch(nv3Symbol.ExtDeviceType) ? NV3HelperFunctions.ChangedExtDeviceID.ToString() : nv3Symbol.ExtDeviceType;
            // The new symbol type keeps the part of the target program file name before its first
            // ':' and appends the device type. Only the fields that are already non-null are
            // overwritten, so null references stay null.
            string newSymbolType = lscProgram.Split(":".ToCharArray())[0] + ":" + nv3Symbol.ExtDeviceType;
            nv3Symbol.SymbolType = newSymbolType;
            symbol.ProgramFileName = symbol.ProgramFileName != null ? newSymbolType : null;
            symbol.TagFileName = symbol.TagFileName != null ? lscTag : null;
            nv3Symbol.DeviceCDC.ProgramFileName = nv3Symbol.DeviceCDC.ProgramFileName != null ? newSymbolType : null;
            nv3Symbol.DeviceCDC.TagFileName = nv3Symbol.DeviceCDC.TagFileName != null ? lscTag : null;
            // PortNo is stored as a byte.
            nv3Symbol.DeviceCDC.PortNo = (byte) NV3HelperFunctions.ChangedExtDeviceID;
            string allocationNumber = symbol.GetAllocationNumber();
            string oldDeviceId = allocationNumber.Split(":".ToCharArray())[0];
            // Only the segment before the first ':' is swapped for the new ID. Example: with ID 2,
            // "0:D100" becomes "2:D100". An allocation number with no ':' is replaced entirely by
            // the ID.
            allocationNumber = NV3HelperFunctions.ChangedExtDeviceID.ToString() + allocationNumber.Substring(oldDeviceId.Length);
            symbol.SetAllocationNumber(allocationNumber);
          }
        }
        else if (nv3Symbol.SymbolType != null && nv3Symbol.SymbolType.Contains(XMLResourceManager.Default.GetMLString("WNV_HOST_50")) && deviceIdRegex.IsMatch(nv3Symbol.ExtDeviceType))
        {
          // For other host symbols whose device type is numeric, the device type is reset to the
          // leading segment of the symbol's own allocation number. Its symbol type and program
          // file name are then rebuilt to match, while TagFileName is left as it is.
          nv3Symbol.ExtDeviceType = symbol.GetAllocationNumber().Split(":".ToCharArray())[0];
          string newSymbolType = nv3Symbol.SymbolType.Split(":".ToCharArray())[0] + ":" + nv3Symbol.ExtDeviceType;
          nv3Symbol.SymbolType = newSymbolType;
          symbol.ProgramFileName = symbol.ProgramFileName != null ? newSymbolType : null;
          nv3Symbol.DeviceCDC.ProgramFileName = nv3Symbol.DeviceCDC.ProgramFileName != null ? newSymbolType : null;
        }
      }
      // Keys are taken by position because the loop writes values back into the map. Each entry
      // whose value starts with a numeric device ID gets its ID replaced by the key's leading
      // segment. Example: key Item1 "2:D100" with value "0:D100" becomes "2:D100".
      for (int index = 0; index < WNVHelperFunction.ValidateDeviceAddressDispMap.Count; ++index)
      {
        Tuple<string, string> key = WNVHelperFunction.ValidateDeviceAddressDispMap.Keys.ElementAt<Tuple<string, string>>(index);
        if (key.Item1.Contains(":") && deviceIdRegex.IsMatch(WNVHelperFunction.ValidateDeviceAddressDispMap[key].Split(":".ToCharArray())[0]))
        {
          string keyDeviceId = key.Item1.Split(":".ToCharArray())[0];
          string oldDeviceId = WNVHelperFunction.ValidateDeviceAddressDispMap[key].Split(":".ToCharArray())[0];
          WNVHelperFunction.ValidateDeviceAddressDispMap[key] = keyDeviceId + WNVHelperFunction.ValidateDeviceAddressDispMap[key].Substring(oldDeviceId.Length);
        }
      }
    }

    /// <summary>
    /// Does nothing unless a Serial0 interface uses the RSLinx_Classic_11_55_OA_Linux protocol.
    /// When one exists, the host protocol defaults for that protocol are applied first, and then
    /// the serial interface values are reset through SetSerial3InterfaceDataInCDC.
    /// </summary>
    private void ConvertFTxJToOtherType(ref ProjectSettingCDC projectSettingCDC)
    {
      InterfaceBaseCDC interfaceBaseCdc = projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.FirstOrDefault<InterfaceBaseCDC>((Func<InterfaceBaseCDC, bool>) (u => u.CommunicationInterfaceType == eCommunicationInterfaceType.Serial0 && u.SelectableProtocol == eSelectableProtocol.RSLinx_Classic_11_55_OA_Linux));
      if ((object) interfaceBaseCdc == null)
        return;
      ConfigurationDataBase.Default.OItypeData.SetDefaultHostCommunicationProtocolData(ref projectSettingCDC, interfaceBaseCdc.SelectableProtocol);
      this.ResetSerialDefaultValue(interfaceBaseCdc, ref projectSettingCDC, new ChangeProcessDlgHandler.SetDefaultInterfaceCDC(ConfigurationDataBase.Default.OItypeData.SetSerial3InterfaceDataInCDC));
    }

    private void AddTagCommentForControlDevice()
    {
      // The control-device comment file's location is read from NV4.INI under the application
      // folder. An empty INI value leaves just the application path plus a separator.
      string controlDeviceFile = WindLDR.ConfigurationManagement.ConfigurationManager.ApplicationPath + (object) Path.DirectorySeparatorChar + ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "TCE_FILE_PATH", "ControlDeviceFile", string.Empty);
      Dictionary<string, string> dictionary = WNVManager.Default.ImportCommentForLSMandLSDOrControlDevice(controlDeviceFile);
      // The RefreshDevice handler is unhooked while symbols are re-added in bulk and re-hooked
      // afterwards. This keeps ObjectListManager from refreshing once for every symbol.
      NV3HelperFunctions.DeviceChanged -= new NV3HelperFunctions.RefreshDevice(ObjectListManager.Default.RefreshDevice);
      foreach (string key in dictionary.Keys)
      {
        // Deleting first lets the re-added symbol, carrying the imported comment, take the place
        // of any existing symbol with that key. Every symbol is assigned to the second program
        // file in programFilesForAll.
        WNVManager.Default.NV3SymbolTable.Delete(key);
        NV3HelperFunctions.CheckAndAddNewSymbol(string.Empty, key, dictionary[key], NV3ProgramFiles.Default.programFilesForAll[1].ToString(), NV3ProgramFiles.Default.programFilesForAll[1].TagFileName, WNVManager.Default.NV3SymbolTable, false, true);
      }
      NV3HelperFunctions.DeviceChanged += new NV3HelperFunctions.RefreshDevice(ObjectListManager.Default.RefreshDevice);
    }

    /// <summary>
    /// Renames a log file name only when its option is checked, the name is non-empty and the name
    /// fails the Linux file-name check. The caller must pass the CDC type that matches the dialog;
    /// any other dialog value changes nothing and adds no warning.
    /// </summary>
    private void ConvertLogSettingInvalidName(CommonLogCDC logCDC, ProjectDialog dialog, int channelNo = 0)
    {
      bool batchRenamed = false;
      bool realTimeRenamed = false;
      bool lineChartRenamed = false;
      string settingName = string.Empty;
      switch (dialog)
      {
        case ProjectDialog.DATA_LOG_SETTINGS:
          settingName = XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_SETTINGS_50");
          ChannelDataCDC channelDataCdc = logCDC as ChannelDataCDC;
          if (channelDataCdc.Batch == eCheckState.E_CHECKED && !string.IsNullOrEmpty(channelDataCdc.BatchFileName) && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(channelDataCdc.BatchFileName, false))
          {
            // The channel number is padded to two digits, so channel 3 gives "LOGO03" and the
            // real-time name "LOGA03".
            channelDataCdc.BatchFileName = string.Format("LOGO{0}", (object) string.Format("{0:D2}", (object) channelNo));
            batchRenamed = true;
          }
          if (channelDataCdc.RealTime == eCheckState.E_CHECKED && !string.IsNullOrEmpty(channelDataCdc.RealTimeFileName) && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(channelDataCdc.RealTimeFileName, false))
          {
            channelDataCdc.RealTimeFileName = string.Format("LOGA{0}", (object) string.Format("{0:D2}", (object) channelNo));
            realTimeRenamed = true;
            // The line-chart warning is raised only together with a real-time rename, when line
            // chart data generation is checked.
            if (channelDataCdc.CheckGenerateLinechartData == eCheckState.E_CHECKED)
              lineChartRenamed = true;
          }
          break;
        case ProjectDialog.OPERATION_LOG_SETTINGS:
          settingName = XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50");
          OperationLogDataCDC operationLogDataCdc = logCDC as OperationLogDataCDC;
          if (operationLogDataCdc.Batch == eCheckState.E_CHECKED && !string.IsNullOrEmpty(operationLogDataCdc.BatchFileName) && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(operationLogDataCdc.BatchFileName, false))
          {
            operationLogDataCdc.BatchFileName = "OPLOGO";
            batchRenamed = true;
          }
          if (operationLogDataCdc.RealTime == eCheckState.E_CHECKED && !string.IsNullOrEmpty(operationLogDataCdc.RealTimeFileName) && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(operationLogDataCdc.RealTimeFileName, false))
          {
            operationLogDataCdc.RealTimeFileName = "OPLOGA";
            realTimeRenamed = true;
            break;
          }
          break;
        case ProjectDialog.ALARM_LOG_SETTINGS:
          settingName = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
          AlarmLogSettingsCDC alarmLogSettingsCdc = logCDC as AlarmLogSettingsCDC;
          if (alarmLogSettingsCdc.CheckBatch == eCheckState.E_CHECKED && !string.IsNullOrEmpty(alarmLogSettingsCdc.BatchFileName) && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(alarmLogSettingsCdc.BatchFileName, false))
          {
            alarmLogSettingsCdc.BatchFileName = "ALMHTO";
            batchRenamed = true;
          }
          if (alarmLogSettingsCdc.CheckRealTime == eCheckState.E_CHECKED && !string.IsNullOrEmpty(alarmLogSettingsCdc.RealTimeFileName) && WindOINV3.CDC.Helper.IsInvalidLinuxFileName(alarmLogSettingsCdc.RealTimeFileName, false))
          {
            alarmLogSettingsCdc.RealTimeFileName = "ALMHTA";
            realTimeRenamed = true;
            break;
          }
          break;
      }
      // One warning object is built and added once for each rename that took place, so the list
      // can get up to three identical entries for a single call.
      IError error = (IError) new Error(string.Format(this.InvalidMessOfExtMemoInLogSetting, (object) settingName), Severity.Warning, ErrorCategory.WindOIConfigBackupRestore, (object) dialog, (string) null);
      if (batchRenamed)
        ChangeProcessDlgHandler.CharMessageLst.Add(error);
      if (realTimeRenamed)
        ChangeProcessDlgHandler.CharMessageLst.Add(error);
      if (!lineChartRenamed)
        return;
      ChangeProcessDlgHandler.CharMessageLst.Add(error);
    }

    /// <summary>
    /// Normalises a key button's source and destination paths for the target OI type. At most one
    /// warning is added for each path, even when both the separators and the folder change.
    /// </summary>
    private void ConvertKeyButtonInvalidName(IDrawScreen screen, KeyButtonCDC keyButtonCDC, int componentID)
    {
      // Locates the key button by screen type, screen number and component ID, so the warning can
      // point to it.
      InfoWindowTarget infoWindowTarget = new InfoWindowTarget();
      infoWindowTarget.ScreenType = screen.GetComponent().Type;
      infoWindowTarget.ScreenNumber = screen.GetComponent().Number;
      infoWindowTarget.ComponentType = "KEYBUTTON";
      infoWindowTarget.ComponentID = componentID;
      IError error = (IError) new Error(string.Format(this.InvalidMessOfKeyButton, (object) infoWindowTarget.ScreenType, (object) infoWindowTarget.ScreenNumber.ToString(), (object) keyButtonCDC.PartName), Severity.Warning, ErrorCategory.WindOIScreen, (object) infoWindowTarget, (string) null);
      string pathPrefix = string.Empty;
      string fileExtension = string.Empty;
      string folderPath = string.Empty;
      // Only the source path of key codes 65472, 65474 and 65476 is processed. The first three
      // characters are kept as a prefix, so the path must be at least three characters long.
      if ((keyButtonCDC.KeyCode == 65472 || keyButtonCDC.KeyCode == 65474 || keyButtonCDC.KeyCode == 65476) && !string.IsNullOrEmpty(keyButtonCDC.SourcePath))
      {
        string sourcePath = keyButtonCDC.SourcePath;
        pathPrefix = sourcePath.Substring(0, 3);
        int startIndex = sourcePath.LastIndexOf('.');
        // Key code 65476 paths have no extension, so the whole remainder counts as the folder. For
        // the others, a path with no '.' is treated the same way.
        fileExtension = keyButtonCDC.KeyCode != 65476 && startIndex >= 0 ? sourcePath.Substring(startIndex, sourcePath.Length - startIndex) : string.Empty;
        // Example: "ABCsub\\a.csv" splits into the prefix "ABC", the folder "sub\\a" and the
        // extension ".csv".
        folderPath = sourcePath.Substring(3, sourcePath.Length - 3 - fileExtension.Length);
        if (!string.IsNullOrEmpty(folderPath))
        {
          bool sourceChanged = false;
          // Old Linux types get backslashes, and other types get forward slashes. On other types
          // the Linux name check runs on the converted folder; if the check fails, the folder is
          // replaced by the project's CFAccessFolder.
          if (this.isOldLinuxOIType && folderPath.Contains("/"))
          {
            folderPath = folderPath.Replace("/", "\\");
            keyButtonCDC.SourcePath = pathPrefix + folderPath + fileExtension;
            sourceChanged = true;
          }
          else if (!this.isOldLinuxOIType)
          {
            if (folderPath.Contains("\\"))
            {
              folderPath = folderPath.Replace("\\", "/");
              keyButtonCDC.SourcePath = pathPrefix + folderPath + fileExtension;
              sourceChanged = true;
            }
            if (WindOINV3.CDC.Helper.IsInvalidLinuxFileName(folderPath, true))
            {
              keyButtonCDC.SourcePath = pathPrefix + WNVManager.Default.projectSettingCDC.CFAccessFolder + fileExtension;
              sourceChanged = true;
            }
          }
          if (sourceChanged)
            ChangeProcessDlgHandler.CharMessageLst.Add(error);
        }
      }
      // Key codes 65473, 65475 and 65476 have a destination path. Key code 65476 appears in both
      // sets, so it can have both its source and its destination rewritten.
      if (keyButtonCDC.KeyCode != 65473 && keyButtonCDC.KeyCode != 65475 && keyButtonCDC.KeyCode != 65476 || string.IsNullOrEmpty(keyButtonCDC.DestinationPath))
        return;
      pathPrefix = keyButtonCDC.DestinationPath.Substring(0, 3);
      // Unlike the source, the destination path keeps no extension, so everything after the
      // three-character prefix is treated as the folder.
      folderPath = keyButtonCDC.DestinationPath.Substring(3, keyButtonCDC.DestinationPath.Length - 3);
      if (string.IsNullOrEmpty(folderPath))
        return;
      bool destinationChanged = false;
      if (this.isOldLinuxOIType && folderPath.Contains("/"))
      {
        folderPath = folderPath.Replace("/", "\\");
        keyButtonCDC.DestinationPath = pathPrefix + folderPath;
        destinationChanged = true;
      }
      else if (!this.isOldLinuxOIType)
      {
        if (folderPath.Contains("\\"))
        {
          folderPath = folderPath.Replace("\\", "/");
          keyButtonCDC.DestinationPath = pathPrefix + folderPath;
          destinationChanged = true;
        }
        if (WindOINV3.CDC.Helper.IsInvalidLinuxFileName(folderPath, true))
        {
          keyButtonCDC.DestinationPath = pathPrefix + WNVManager.Default.projectSettingCDC.CFAccessFolder;
          destinationChanged = true;
        }
      }
      if (destinationChanged)
        ChangeProcessDlgHandler.CharMessageLst.Add(error);
    }

    /// <summary>
    /// Searches the LIB folder under the temporary folder for the first file, other than .NMF
    /// files, whose name without extension equals oldName. That file is renamed to newName and
    /// keeps its extension. When no file matches, nothing happens, and File.Move throws if the new
    /// name already exists.
    /// </summary>
    private void ConvertPictureFileName(string oldName, string newName)
    {
      string rootFolder = WNVManager.Default.TemporaryFolderPath;
      DirectoryInfo directoryInfo = new DirectoryInfo(rootFolder + (object) Path.DirectorySeparatorChar + "LIB");
      FileInfo file = ((IEnumerable<FileInfo>) directoryInfo.GetFiles()).ToList<FileInfo>().Find((Predicate<FileInfo>) (u =>
      {
        if (u.Extension != ".NMF")
          return Path.GetFileNameWithoutExtension(u.FullName) == oldName;
        return false;
      }));
      if (file != null)
      {
        string destPathWithoutExtension = WNVManager.Default.TemporaryFolderPath + (object) Path.DirectorySeparatorChar + (object) "LIB\\" + newName;
        string destFileName = destPathWithoutExtension + file.Extension;
        File.Move(file.FullName, destFileName);
      }
    }

    /// <summary>
    /// Rescales a component's fonts and picks its line spacing. For non-Windows fonts, the size is
    /// converted first and the spacing is chosen afterwards, so the lookup uses the converted size.
    /// The spacing rule is: an old type without free font on a type with outline fonts uses the
    /// table value, an old type with free font on a type without outline fonts gets 0, and when
    /// both have them and only the size differs, the old spacing is restored.
    /// </summary>
    private void ConvertComponentFontSize(IComponent com, Size txtSize)
    {
      int oldLineSpacing = 0;
      float normalLineSpaceDensity = 0.0f;
      switch (com.ComponentType)
      {
        case "TEXTCOMPONENT":
          TextComponent textComponent = com as TextComponent;
          if (textComponent.TextCDC.FontType != WindOINV3.Common.Enums.FontInformationConstants.FONT_WINDOWS_TYPE)
          {
            if (this.diffOutlineSize)
            {
              // The spacing-to-size ratio is taken before conversion so the converter can keep it.
              // Example: spacing 4 with size index 16 gives 0.25.
              normalLineSpaceDensity = (float) textComponent.TextCDC.LineSpacing / (float) textComponent.TextCDC.FontSizeIndex;
              oldLineSpacing = (int) textComponent.TextCDC.LineSpacing;
              WNVScreenEntityManager.Default.ConvertComponentFontSizeWithoutWinfont(com, txtSize, normalLineSpaceDensity);
            }
            if (!this.isOldSupportFreeFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
              textComponent.TextCDC.LineSpacing = WNV4OutlineFont.Default.LineSpaceDic[textComponent.TextCDC.FontSizeIndex];
            else if (this.isOldSupportFreeFont && !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
              textComponent.TextCDC.LineSpacing = 0;
            else if (this.isOldSupportFreeFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && this.diffOutlineSize && !this.diffLineSpacing)
              textComponent.TextCDC.LineSpacing = oldLineSpacing;
            if (textComponent.TextCDC.UseTextArea == eCheckState.E_UNCHECKED)
            {
              // With the text area off, the text coordinates are converted as well.
              WNVScreenEntityManager.Default.ConvertTextCoordinateUseTextAreaOFF(textComponent);
              break;
            }
            break;
          }
          // A Windows-font component is converted only during a zooming conversion.
          if (textComponent.TextCDC.FontType != WindOINV3.Common.Enums.FontInformationConstants.FONT_WINDOWS_TYPE || !this.isZoomingConversion)
            break;
          this.ConvertWindowsFontByComponent(com);
          break;
        case "BITBUTTON":
        case "KEYBUTTON":
        case "PILOTLAMP":
        case "WORDBUTTON":
        case "GOTOSCREENBUTTON":
        case "ALARMLISTDISPLAY":
        case "NUMERICALDISPLAY":
        case "PRINTBUTTON":
        case "MULTIBUTTON":
        case "MULTISTATELAMP":
        case "MESSAGEDISPLAY":
        case "DATALOGDISPLAY":
        case "NUMERICALINPUT":
        case "CHARACTERINPUT":
        case "MESSAGESWITCHINGDISPLAY":
        case "ALARMLOGDISPLAY":
        case "CALENDAR":
          PartDataCDC partDataCdc = (com as PartObjectComponent).partDataCDC;
          if (partDataCdc.FontType != WindOINV3.Common.Enums.FontInformationConstants.FONT_WINDOWS_TYPE)
          {
            // The ratio and the old spacing are captured only in this case and only for types
            // other than the four listed. Those four keep a ratio of 0 and an oldLineSpacing of 0,
            // so the restore case below sets their spacing to 0.
            if (this.isOldSupportFreeFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && (com.ComponentType != "NUMERICALINPUT" && com.ComponentType != "NUMERICALDISPLAY") && (com.ComponentType != "CHARACTERINPUT" && com.ComponentType != "CALENDAR"))
            {
              normalLineSpaceDensity = (float) partDataCdc.LineSpacing / (float) partDataCdc.OutlineFontSize;
              oldLineSpacing = (int) partDataCdc.LineSpacing;
            }
            if (this.diffOutlineSize)
              WNVScreenEntityManager.Default.ConvertComponentFontSizeWithoutWinfont(com, txtSize, normalLineSpaceDensity);
            if (!this.isOldSupportFreeFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
              partDataCdc.LineSpacing = WNV4OutlineFont.Default.LineSpaceDic[partDataCdc.OutlineFontSize];
              break;
            }
            if (this.isOldSupportFreeFont && !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
            {
              partDataCdc.LineSpacing = 0;
              break;
            }
            if (this.isOldSupportFreeFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled() && (this.diffOutlineSize && !this.diffLineSpacing))
            {
              partDataCdc.LineSpacing = oldLineSpacing;
              break;
            }
            break;
          }
          if (partDataCdc.FontType != WindOINV3.Common.Enums.FontInformationConstants.FONT_WINDOWS_TYPE || !this.isZoomingConversion)
            break;
          this.ConvertWindowsFontByComponent(com);
          break;
        case "BARCHART":
          // Bar charts are always converted with a ratio of 0, whatever the flags are.
          WNVScreenEntityManager.Default.ConvertComponentFontSizeWithoutWinfont(com, txtSize, normalLineSpaceDensity);
          break;
      }
    }

    /// <summary>
    /// Returns how many list lines fit in an alarm log, alarm list or data log display that uses
    /// automatic line height. Every other case returns 1. The data log display uses DotsNumber as
    /// its line height.
    /// </summary>
    private int GetLineNumberOfDisplay(IComponent com)
    {
      int lineCount = 1;
      short lineHeightOfList = 0;
      bool isAutoLineHeight = false;
      PartDataCDC partDataCdc = (com as PartObjectComponent).partDataCDC;
      switch (com.ComponentType)
      {
        case "ALARMLOGDISPLAY":
          lineHeightOfList = (partDataCdc as AlarmLogDisplayCDC).LineHeightOfList;
          isAutoLineHeight = (partDataCdc as AlarmLogDisplayCDC).AdjustHeightManually == eLineHeight.Auto;
          break;
        case "ALARMLISTDISPLAY":
          lineHeightOfList = (partDataCdc as AlarmListDisplayCDC).LineHeightOfList;
          isAutoLineHeight = (partDataCdc as AlarmListDisplayCDC).AdjustHeightManually == eLineHeight.Auto;
          break;
        case "DATALOGDISPLAY":
          lineHeightOfList = (partDataCdc as DataLogDisplayCDC).DotsNumber;
          isAutoLineHeight = (partDataCdc as DataLogDisplayCDC).AdjustHeightManually == eLineHeight.Auto;
          break;
      }
      if (isAutoLineHeight)
      {
        if (this.isOldSupportFreeFont)
        {
          Size textSize = WNV4OutlineFont.GetOutlineTextSize(string.Empty + (object) 'A', partDataCdc.OutlineFontSize, WindOINV3.CDC.Helper.GetFontIndexByFontType(partDataCdc.FontType), false, false, 0);
          // Integer division, with the spacing added on top so the last line needs no gap after
          // it. Example: a line height of 60, spacing of 4 and an 'A' height of 12 give 64 / 16 =
          // 4.
          lineCount = ((int) lineHeightOfList + (int) partDataCdc.LineSpacing) / (textSize.Height + (int) partDataCdc.LineSpacing);
        }
        else
          lineCount = (int) ((float) lineHeightOfList / (16f * ((int) partDataCdc.HeightMagnification == 0 ? 0.5f : (float) (int) partDataCdc.HeightMagnification)));
      }
      return lineCount;
    }
  }
}
