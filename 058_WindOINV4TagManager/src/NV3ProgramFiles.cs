/*
 * Builds and holds the program file entries for a project in one shared instance reached through
 * Default. LoadProgramFilesAaPerHGDeviceSettings first empties all four lists. It then initializes
 * the shared TCEProgramFilesInfoForWNV settings for the OI type and calls
 * CreateProgramFileInformation, which hands off to CreateTCEProgramFileInformationForHG2G5T. That
 * method puts the HG head entry and one entry per external device into programFilesForAll, a
 * separate HG entry into programFilesForInternal, and one host communication entry per configured
 * host protocol into programFilesForExtend. The load then copies programFilesForAll into the
 * filtered list, and GetSIFNodeID supplies the node identifier each entry carries.
 */
using System.Collections.Generic;
using System.Linq;
using TCE;
using TCE.ICore;
using TCE.ICore.Data;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;

namespace WindOINV4.TagManager
{
    /// <summary>
    /// This class contains the common program files of V3 and V2
    /// Singleton
    /// </summary>
    public class NV3ProgramFiles
    {
        /// <summary>
        /// Created lazily by Default and reused for every later access.
        /// </summary>
        private static NV3ProgramFiles instance;
        /// <summary>
        /// Joined to each host protocol name to give both the protocol and the node id of an extend
        /// entry; protocol "X" gives "SubHostCommunication_X".
        /// </summary>
        const string PREFIXOFEXHOST = "SubHostCommunication_";

        /// <summary>
        /// Returns the list object itself, not a copy, so a caller holding it sees the entries of
        /// every later load.
        /// </summary>
        public List<ProgramFile> ProgramFilesExceptABNativeTag { get { return programFilesExceptABNativeTagDRAVEVIOFlow; } }
        /// <summary>
        /// Filled with the HG head entry first, then one entry per external device in the order the
        /// device dictionary enumerates.
        /// </summary>
        public List<ProgramFile> programFilesForAll = new List<ProgramFile>();
        /// <summary>
        /// Gets the HG head entry built a second time, as a distinct object with the same values as
        /// the one in programFilesForAll.
        /// </summary>
        public List<ProgramFile> programFilesForInternal = new List<ProgramFile>();
        /// <summary>
        /// Gets one entry per protocol in the host info configuration, built from the global
        /// ConfigurationDataBase and not from the arguments.
        /// </summary>
        public List<ProgramFile> programFilesForExtend = new List<ProgramFile>();
        private List<ProgramFile> programFilesExceptABNativeTagDRAVEVIOFlow = new List<ProgramFile>();

        #region Constructor
        /// <summary>
        /// Private so the only way to get an instance is through Default.
        /// </summary>
        private NV3ProgramFiles()
        {
        }
        #endregion
        /// <summary>
        /// Rebuilds every list from scratch for one project. It needs to run before the lists are
        /// read, and each call discards the previous contents. The dictionary values may be changed
        /// in place while the entries are built.
        /// </summary>
        public void LoadProgramFilesAaPerHGDeviceSettings(string projectName, eOIType oITYpe, string protocol, Dictionary<string, CommunicationDriverCDC> mapExternalDeviceProtocol)
        {
            // Clearing first keeps repeated loads from appending duplicate entries to the public
            // lists.
            programFilesForAll.Clear();
            programFilesForInternal.Clear();
            programFilesForExtend.Clear();
            programFilesExceptABNativeTagDRAVEVIOFlow.Clear();

            // Runs before any entry is built, because the builders read display texts and section
            // names from this same TCEProgramFilesInfoForWNV instance.
            TCEProgramFilesInfoForWNV.Instance.InitalizeTCEProgramFileInformationAsPerProjectSettings(oITYpe);
            CreateProgramFileInformation(16, projectName, protocol, oITYpe, mapExternalDeviceProtocol);
            // Runs after the full list is built, so the filtered list always holds the same
            // entries in the same order, minus AB native, AB Micro800 and DRAVEVIO entries.
            foreach (var item in programFilesForAll)
            {
                // An entry that matches any one of the three tests is left out.
                if (!(item.IsABNativeTag() || item.IsABMicro800ControllerTag()|| item.IsDRAVEVIOProtocol()))
                {
                    programFilesExceptABNativeTagDRAVEVIOFlow.Add(item);
                }
            }
        }

        /// <summary>
        /// Passes the call on to the HG2G5T builder, which takes the number of external device
        /// entries from the dictionary count.
        /// </summary>
        private void CreateProgramFileInformation(int stationNumbers, string projectName, string protocol, eOIType oITYpe, Dictionary<string, CommunicationDriverCDC> mapExternalDeviceProtocol)
        {
            #region Add program files
            {
                CreateTCEProgramFileInformationForHG2G5T(oITYpe, projectName, protocol, mapExternalDeviceProtocol);
            }
            #endregion
        }

        /// <summary>
        /// Builds FT1A-style entries: the HG head entry and then stationNumbers numbered devices.
        /// With stationNumbers 2 it adds "External Device0" and "External Device1", each with
        /// channel "&lt;project&gt;.External DeviceN.XRF" and order 2. It also adds the control
        /// function entry and the host entries.
        /// </summary>
        private void CreateTCEProgramFileInformationForFT1ATouch(int stationNumbers, string projectName, string protocol)
        {
            string headProgramFileName = projectName + ".HG.XRF";
            string sifNode = GetSIFNodeID(eOIType.E_FT1A, protocol, true);
            string sifNodeForPLCExp = GetSIFNodeID(eOIType.E_FT1A, protocol);
            programFilesForAll.Add(TCEHelper.CreatProgramFile(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText, "HG.tag", protocol, TCEProgramFilesInfoForWNV.Instance.HGSectionName, headProgramFileName, 1, sifNode));
            #region For 1st
            string channelName = string.Empty;
            string programFileName = string.Empty;
            string pgm_file_name = string.Empty;
            for (int i = 0; i < stationNumbers; i++)
            {
                // The device number here is the loop index, so names run from 0 to stationNumbers
                // minus 1 with no gaps.
                pgm_file_name = "External Device" + i.ToString();
                programFileName = pgm_file_name + ".tag";
                channelName = string.Format("{0}.{1}{2}", projectName, pgm_file_name, ".XRF");
                ProgramFile programFileInfo = TCEHelper.CreatProgramFile(pgm_file_name, programFileName, protocol, TCEProgramFilesInfoForWNV.Instance.PLCSetionName, channelName, 2, sifNodeForPLCExp);
                programFileInfo.ValueText = "External Device" + i.ToString();
                programFilesForAll.Add(programFileInfo);
            }
            #endregion For 1st
            #region for Internal use
            programFilesForInternal.Add(TCE.TCEManager.Instance.PrgFiles.programFiles[TCEProgramFilesInfoForWNV.Instance.ControlFunctionText]);
            programFilesForInternal.Add(TCEHelper.CreatProgramFile(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText, "HG.tag", protocol, TCEProgramFilesInfoForWNV.Instance.HGSectionName, headProgramFileName, 1, sifNode));
            #endregion for Internal use
            #region multi hosts
            #region extend use
            int count = ConfigurationDataBase.Default.HostInfoData.ProtocolItemList.Count();
            string protocolFile = string.Empty;
            for (int i = 0; i < count; i++)
            {
                protocolFile = PREFIXOFEXHOST + ConfigurationDataBase.Default.HostInfoData.ProtocolItemList[i];
                programFilesForExtend.Add(TCEHelper.CreatProgramFile(ConfigurationDataBase.Default.HostInfoData.ProtocolItemList[i], projectName + ".tag", protocolFile, TCEProgramFilesInfoForWNV.Instance.PLCSetionName, headProgramFileName, 1, protocolFile));
            }
            #endregion extend use
            #endregion   multi hosts
        }

        /// <summary>
        /// Adds one entry per dictionary pair. For project "P" and keys "A/0" and "B/3" it creates
        /// "External Device0.tag" and "External Device1.tag" with channels "P.External Device0.XRF"
        /// and "P.External Device1.XRF". Their display names end in " 0:0" and " 1:3".
        /// </summary>
        private void CreateTCEProgramFileInformationForHG2G5T(eOIType oITYpe, string projectName, string protocolForHG, Dictionary<string, CommunicationDriverCDC> mapExternalDeviceProtocol)
        {
            string headProgramFileName = projectName + ".HG.XRF";
            // The internal form of the node id, which holds no driver code.
            string sifNode = GetSIFNodeID(oITYpe, protocolForHG, true);
            programFilesForAll.Add(TCEHelper.CreatProgramFile(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText, "HG.tag", protocolForHG, TCEProgramFilesInfoForWNV.Instance.HGSectionName, headProgramFileName, 1, sifNode));
            #region multi plc
            string pgmFileNameCtrl = string.Empty;
            string portChannelName = string.Empty;
            string protocol = string.Empty;
            string pgmFileName = string.Empty;
            // Counts entries in enumeration order, so device numbering follows the dictionary, not
            // the station number inside the key.
            int stationOfList = 0;
            string pgmFileNamePLCExp = string.Empty;
            eDeviceAddressFormat eDspFormatOfEachController = eDeviceAddressFormat.NONE;
            bool isDevDspFormatEnabledOfEachController = false;
            string sifNodeForPLCExp = string.Empty;
            foreach (var item in mapExternalDeviceProtocol)
            {
                pgmFileNamePLCExp = "External Device" + stationOfList.ToString();
                pgmFileNameCtrl = pgmFileNamePLCExp + ".tag";
                portChannelName = string.Format("{0}.{1}{2}", projectName, pgmFileNamePLCExp, ".XRF");
                // Takes the text after the first '/': "A/0" gives "0" and "A/0/1" also gives "0".
                // A key with no '/' gives an empty station, so the display name ends with ":".
                string stationNo = item.Key.Split('/').Count() > 1 ? item.Key.Split('/')[1] : string.Empty;
                pgmFileName = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText + " " + stationOfList.ToString() + ":" + stationNo;
                if (null != item.Value)
                {
                    // Only station "0" qualifies, and only when the current OI type enables
                    // control devices. The Protocol is overwritten on the caller's dictionary
                    // value, so the change outlives this method.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && stationNo == "0")
                    {
                        pgmFileName = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50");
                        item.Value.Protocol = WindOINV3.CDC.HGDefines.CONTROL_DEVICE_DRIVER;
                    }
                    protocol = item.Value.Protocol;
                    eDspFormatOfEachController = item.Value.DeviceAddressFormat;
                    // Asks the configuration whether this driver supports a device display format;
                    // the answer is stored on the entry.
                    isDevDspFormatEnabledOfEachController = ConfigurationDataBase.Default.OItypeData.QueryDriverDevDispFormat(protocol);
                    sifNodeForPLCExp = GetSIFNodeID(oITYpe, protocol);
                }
                else
                {
                    // A null driver still yields an entry, with blank protocol and node id, so
                    // device numbers stay contiguous.
                    protocol = string.Empty;
                    eDspFormatOfEachController = eDeviceAddressFormat.NONE;
                    isDevDspFormatEnabledOfEachController = false;
                    sifNodeForPLCExp = string.Empty;
                }
                ProgramFile programFileInfo = TCEHelper.CreatProgramFile(pgmFileName, pgmFileNameCtrl, protocol, TCEProgramFilesInfoForWNV.Instance.PLCSetionName, portChannelName, 1, sifNodeForPLCExp);
                programFileInfo.ValueText = "External Device" + stationOfList.ToString();
                // Enum-to-enum cast by underlying numeric value, which relies on both enums giving
                // matching values to the same format.
                programFileInfo.DeviceFormat = (Common.Defines.DeviceAddressFormat)eDspFormatOfEachController;
                programFileInfo.DeviceFormatEnabled = isDevDspFormatEnabledOfEachController;
                programFilesForAll.Add(programFileInfo);
                stationOfList++;
            }
            #endregion multi plc
            #region for Internal use
            programFilesForInternal.Add(TCEHelper.CreatProgramFile(TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText, "HG.tag", protocolForHG, TCEProgramFilesInfoForWNV.Instance.HGSectionName, headProgramFileName, 1, sifNode));
            #endregion for Internal use
            #region multi hosts
            #region extend use
            // Each host protocol yields an entry whose tag file is "<project>.tag" and whose
            // channel is the HG head channel.
            int count = ConfigurationDataBase.Default.HostInfoData.ProtocolItemList.Count();
            string protocolFile = string.Empty;
            for (int i = 0; i < count; i++)
            {
                protocolFile = PREFIXOFEXHOST + ConfigurationDataBase.Default.HostInfoData.ProtocolItemList[i];
                programFilesForExtend.Add(TCEHelper.CreatProgramFile(ConfigurationDataBase.Default.HostInfoData.ProtocolItemList[i], projectName + ".tag", protocolFile, TCEProgramFilesInfoForWNV.Instance.PLCSetionName, headProgramFileName, 1, protocolFile));
            }
            #endregion extend use
            #endregion   multi hosts
        }

        /// <summary>
        /// Returns "NV4-&lt;oi&gt;" for internal use and otherwise "NV4-&lt;oi&gt;-&lt;driver
        /// code&gt;". An OI string "T" with driver code 5 gives "NV4-T-5".
        /// </summary>
        private string GetSIFNodeID(eOIType oITYpe, string protocol, bool forInternal = false)
        {
            string oiTypeSifNode = ConfigurationDataBase.Default.QueryOITypeStringForConfig(oITYpe);
            string sifNode = string.Empty;
            if (forInternal)
            {
                sifNode = string.Format("NV4-{0}", oiTypeSifNode);
            }
            else
            {
                int serialNO = ConfigurationDataBase.Default.OItypeData.QueryDriverCode(protocol);
                sifNode = string.Format("NV4-{0}-{1}", oiTypeSifNode, serialNO.ToString());
            }
            return sifNode;
        }

        #region Singleton
        /// <summary>
        /// Creates the instance on first access and hands back that same instance afterwards.
        /// </summary>
        public static NV3ProgramFiles Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new NV3ProgramFiles();
                }
                return instance;
            }
        }
        #endregion
    }
}
