using System.Collections.Generic;
using System.ServiceModel;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// For WindO/I-NV4 to communicate with WindLDR Server
    /// </summary>
    [ServiceContract]
    public interface IWindLDRServerToNV
    {
        /// <summary>
        /// Open Project file
        /// </summary>
        /// <param name="NV4Handler">WindO/I-NV4 Window hanlder</param>
        /// <param name="pjwCodFilePath">PJW Project File Path(*.d4w, *.d8w)</param>
        /// <param name="oiType">Communication Type. Protocol.NET(0), UDP(1), or RPS(5)</param>
        /// <returns>WindLDRInit Instance</returns>
        [OperationContract]
        WindLDRInit OpenWindLDRProject(int NV4Handler, string pjwCodFilePath, int oiType);

        /// <summary>
        /// Show BACnet Dialog
        /// </summary>
        /// <param name="tagInfoList">Tag Information List</param>
        /// <param name="owner">Owner window handler</param>
        /// <returns>0: Success, Otherwise: Fail</returns>
        [OperationContract]
        int ShowBACnetDialog(List<TagInfo> tagInfoList, nint owner);

        /// <summary>
        /// Show Expansion Module Editor Dialog
        /// </summary>
        /// <param name="tagInfoList">Tag Information List</param>
        /// <param name="owner">Owner window handler</param>
        /// <returns>0: Success, Otherwise: Fail</returns>
        [OperationContract]
        int ShowExpansionModuleEditorDialog(List<TagInfo> tagInfoList, nint owner);

        /// <summary>
        /// Download project cod files to plc
        /// </summary>
        /// <param name="codFilePath">cod file path</param>
        /// <returns>0: Success, Otherwise: Fail</returns>
        [OperationContract]
        int DownloadWindLDRProject(string codFilePath);

        /// <summary>
        /// Save project file(*.pjw) as
        /// </summary>
        /// <param name="savingPath">Saving Path.</param>
        /// <returns> 0: Success, Otherwise: Fail</returns>
        [OperationContract]
        int SaveWindLDRProjectAs(string savingPath);

        /// <summary>
        /// Change current OI Type
        /// </summary>
        /// <param name="oiType">Communication Type. Protocol.NET(0), UDP(1), or RPS(5)</param>
        /// <param name="endian">Byte order. 0(Default/LittleEndian), 1(BigEndian) </param>
        /// <returns>0: Success, Otherwise: Fail</returns>
        [OperationContract]
        int ChangeWindLDROIType(int oiType, int endian = 0);
        
        /// <summary>
        /// Exit WindLDR process(kill process)
        /// </summary>
        /// <param name="isForce">true : Force(No Message box to ask saving project before exit)</param>
        /// <returns>0: Success, Otherwise: Fail</returns>
        [OperationContract]
        int ExitWindLDRProcess(bool isForce = false);

        /// <summary>
        /// Get Tag Information
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        System.Tuple<List<TagInfo>, List<string>> GetTagInfo();

        /// <summary>
        /// Update current WindLDR endian in comm set dialog/bacnet dialog
        /// </summary>
        /// <param name="endian">Byte order. 0(Default/LittleEndian), 1(BigEndian) </param>
        /// <returns></returns>
        [OperationContract]
        int UpdateWindLDREndian(int endian);

        /// <summary>
        /// Get Expansion Module Information in Expansion Module Editor Dialog
        /// </summary>
        /// <returns>Expanison Module Information</returns>
        [OperationContract]
        List<ExpansionModuleInfo> GetExpansionModuleInfoInExpansionModuleEditorDialog();

        /// <summary>
        /// Get Expansion Module Systemsoftware Information
        /// </summary>
        /// <param name="expansionModuleType">Type of expansion module</param>
        /// <returns>Systemsoftware information to show in BACnet dialog</returns>
        [OperationContract]
        List<ExpansionModuleSystemSoftware> GetExpansionModuleSystemsoftware(int expansionModuleType);

        /// <summary>
        /// Show WindLDR Window
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int ShowWindLDRWindow();

        /// <summary>
        /// Is WindLDR data changed
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int IsWindLDRDataChanged();

        /// <summary>
        /// Close WindLDRWindow
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        int CloseWindLDRWindow();
    }
}
