using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.MonitorSimulationManager;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// Monitor Handler Interface.
    /// </summary>
    public interface IMonitorHandler : IMonitorSimulationHandler
    {
        /// <summary>
        /// Establish connection with PLC body.
        /// </summary>
        /// <returns>true if connection is established.</returns>
        bool InitializeDataLinkCommunication();
        
        /// <summary>
        /// Read error status.
        /// </summary>
        /// <param name="a_errorData">Error data buffer.</param>
        /// <param name="status">Status bytes buffer.</param>
        /// <returns>true if reading status is successful.</returns>
        bool ReadErrorStatus(List<ushort> a_errorData, byte[] status);

        /// <summary>
        /// Read calender clock.
        /// </summary>
        /// <returns>string value containing date and time.</returns>
        string ReadCalendarClock();

        /// <summary>
        /// To write User program protection password in the PLC.
        /// </summary>
        /// <param name="protectType">Protection type.</param>
        /// <param name="protectCode">Protect type array.</param>
        /// <returns>true if writing is successful.</returns>
        bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode);

        /// <summary>
        /// To release user program protect.
        /// </summary>
        /// <param name="protectCode">List of ushort values.</param>
        /// <returns>true if releasing is successful.</returns>
        bool ReleaseUserProgramProtect(List<ushort> protectCode);
        /// <summary>
        /// To read PLC firmware version data.
        /// </summary>
        /// <returns>It returns -1 if reading is failed, otherwise it returns version in BCD format.</returns>
        int ReadPlcFirmwareVersion();

        /// <summary>
        /// To clear the data specified.
        /// </summary>
        /// <param name="type">System data type Character.</param>
        /// <returns>true if data cleared.</returns>
        bool DataClear(char type);

        /// <summary>
        /// Suspend/Releases all the force turned ON/OFF contacts on the PLC memory.
        /// </summary>
        /// <param name="suspend">Suspend/Release</param>
        /// <returns>0 for Released or success, 1 for suspended, -1 for error.</returns>
        int SuspendForce(bool suspend);
        /// <summary>
        /// To check the connection is still exist between PLC and the application.
        /// </summary>
        /// <returns>Returns true if connection is exist.</returns>
        bool IsPLCConnceted();
    }
}
