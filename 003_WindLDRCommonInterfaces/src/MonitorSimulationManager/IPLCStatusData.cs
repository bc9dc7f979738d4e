/*
 * Holds controller status: current error codes, LED and error flags, force state and a
 * release-protect outcome, plus a set of Previous values and two refresh flags.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.CommonInterfaces.MonitorSimulationManager
{
    /// <summary>
    /// This interface has all the information of the PLC status
    /// </summary>
    public interface IPLCStatusData
    {
        List<UInt16> CurrentErrorCodes { get; set; }

        bool ErrorLED { get; set; }

        bool ErrorStatus { get; set; }

        /// <summary>
        /// Typed char here, unlike the ForceStatus type that IMonitorSimulationManager uses for
        /// per-operand force state.
        /// </summary>
        char ForceStatus { get; set; }

        /// <summary>
        /// A nullable bool, so it has a third state, null, apart from true and false.
        /// </summary>
        bool? IsReleaseProtectSuccessful { get; set; }

        UInt32 PreviousCurrentDec { get; set; }
        UInt32 PreviousCurrentInt { get; set; }
        string PreviousDateTime { get; set; }
        UInt32 PreviousErrorCode { get; set; }
        UInt32 PreviousFirmwareVersion { get; set; }
        UInt32 PreviousMaximumDec { get; set; }
        UInt32 PreviousMaximumInt { get; set; }
        UInt32 PreviousPlcType { get; set; }
        byte PreviousProtectState { get; set; }
        byte PreviousRunStopState { get; set; }
        byte PreviousTimCntChangeState { get; set; }
        bool RefreshCommStatus { get; set; }
        bool RefreshPLCStatus { get; set; }
        bool RunLED { get; set; }
        bool StatusLED { get; set; }
    }
}
