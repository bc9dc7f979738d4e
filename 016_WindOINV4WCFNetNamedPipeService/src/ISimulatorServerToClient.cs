using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Server - Client interface between WindO/I-NV4 Simulator
    /// </summary>
    [ServiceContract]
    public interface ISimulatorServerToClient
    {
        /// <summary>
        /// Simulator Valid Check.
        /// result message is not empty character.
        /// result dialog is user select dialogResult
        /// </summary>
        /// <param name="errorMessage">Simulator Valid Result.</param>
        /// <param name="dlgResult">User Select Result.</param>
        /// <returns>Simulator Valid ChecK Result</returns>
        [OperationContract]
        bool IsSimulatorValid(ref string errorMessage, DialogResult dlgResult);

        /// <summary>
        /// Determines whether to store the project.
        /// </summary>
        /// <returns> true if need saving Project</returns>
        [OperationContract]
        bool IsProjectNeedSaving();

        /// <summary>
        /// Initial information setting of WindO/I-NV4 Simulator.
        /// </summary>
        /// <param name="processID">Process ID</param>
        /// <param name="formHandle">Window Handle</param>
        [OperationContract]
        void SetSimulatorInfo(int processID, int formHandle);

        /// <summary>
        /// Set Project Modified flag on Simulator side
        /// </summary>
        /// <param name="isModified">true : Modified</param>
        [OperationContract]
        void SetNVProjectModified(bool isModified);

        /// <summary>
        /// Set Simulator Ribbon button state
        /// </summary>
        [OperationContract]
        void SetNVSimulatorRibbonButtonState();

        /// <summary>
        /// Get Monitor Data
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<byte> GetMonitorData();

        /// <summary>
        /// Get Project File(*.nsp) Data - Screen Information
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<byte> GetNVProjectData();
        /// <summary>
        /// Get Driver File(*.nsd) Data - Device Information
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        List<byte> GetNVDriverData();

        /// <summary>
        /// Get Script Debug Data
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetScriptDebugInfoCDCData();        

        /// <summary>
        /// Set Association WindLDR Information
        /// </summary>
        /// <param name="processID">Process ID</param>
        /// <param name="formHandle">Window Handle</param>
        [OperationContract]
        void SetAssociationWindLDRInfo(int processID, int formHandle);

        /// <summary>
        /// Get Association Window Simulator Information
        /// </summary>
        /// <returns>WindLDRInit</returns>
        [OperationContract]
        WindLDRInit GetAssociationWindLDRInfo();
    }
}
