/*
 * Holds one snapshot of monitor-side PLC state as plain get/set properties with no logic of their
 * own. It covers the last seen run/stop, timer-counter change and protect states, the PLC type,
 * paired Int/Dec current and maximum values, the firmware version, date-time text and error code.
 * It also holds LED flags, two refresh flags, a force status character, a protect-release result
 * and a list of current error codes. The constructor is the only logic and gives each field its
 * starting value. Callers read and overwrite the values through the properties, so any comparison
 * of a new reading against a Previous value happens outside this class.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;

namespace WindLDR.MonitorSimulationManager
{
    public class PLCStatusData : IPLCStatusData
    {
        /// <summary>
        /// The CurrentErrorCodes setter replaces this field with the caller's list reference rather
        /// than a copy, so later edits to that list by the caller show through here.
        /// </summary>
        private List<UInt16> m_lCurrentErrorCodes;
        private byte previousRunStopState;
        private byte previousTimCntChangeState;
        private byte reviousProtectState;
        private UInt32 previousPlcType;
        private UInt32 previousCurrentInt;
        private UInt32 previousCurrentDec;
        private UInt32 previousMaximumInt;
        private UInt32 previousMaximumDec;
        private UInt32 previousFirmwareVersion;
        private string previousDateTime;

        private UInt32 previousErrorCode;
        private bool runLED;
        private bool errorLED;
        private bool statusLED;

        private bool refreshPLCStatus;
        private bool refreshCommStatus;

        private char forceStatus;

        /// <summary>
        /// Nullable so that "no result stored" (null, the default) can be told apart from a stored
        /// true or false.
        /// </summary>
        private bool? releaseProtect;
        private bool errorStatus;

        public PLCStatusData()
        {
            // The three byte states and the PLC type start at 0xFF, while the numeric values start
            // at 0. A first reading of 0 for a state or the type therefore differs from its stored
            // value, but a first reading of 0 for a numeric value matches it.
            previousRunStopState = 0xFF;
            previousTimCntChangeState = 0xFF;
            reviousProtectState = 0xFF;
            previousPlcType = 0xFF;
            previousCurrentInt = 0;
            previousCurrentDec = 0;
            previousMaximumInt = 0;
            previousMaximumDec = 0;
            previousFirmwareVersion = 0;
            previousDateTime = string.Empty;
            previousErrorCode = 0;

            // Only the communication refresh flag starts true; refreshPLCStatus keeps its default
            // of false.
            refreshCommStatus = true;

            runLED = false;
            errorLED = false;
            statusLED = false;
            errorStatus = false;
            m_lCurrentErrorCodes = new List<UInt16>();
            // Starts as the NUL character, which is the same as the char default.
            forceStatus = '\0';
            // Pre-fills six zero codes so indices 0 to 5 can be read or assigned before any real
            // codes arrive. Index 6 or higher throws until a longer list is assigned.
            for (int index = 0; index < 6; index++)
            {
                m_lCurrentErrorCodes.Add(0);
            }
        }

        public byte PreviousRunStopState
        {
            get
            {
                return previousRunStopState;
            }
            set
            {
                this.previousRunStopState = value;
            }
        }

        public byte PreviousTimCntChangeState
        {
            get
            {
                return previousTimCntChangeState;
            }
            set
            {

                this.previousTimCntChangeState = value;
            }
        }

        public byte PreviousProtectState
        {
            get
            {
                return reviousProtectState;

            }
            set
            {
                this.reviousProtectState = value;
            }
        }

        public UInt32 PreviousPlcType
        {
            get
            {
                return this.previousPlcType;
            }
            set
            {
                this.previousPlcType = value;
            }
        }

        public UInt32 PreviousCurrentInt
        {
            get
            {
                return this.previousCurrentInt;
            }

            set
            {
                this.previousCurrentInt = value;
            }
        }

        public UInt32 PreviousCurrentDec
        {
            get
            {
                return this.previousCurrentDec;
            }
            set
            {
                this.previousCurrentDec = value;
            }
        }

        public UInt32 PreviousMaximumInt
        {
            get
            {
                return this.previousMaximumInt;
            }
            set
            {
                this.previousMaximumInt = value;
            }
        }

        public UInt32 PreviousMaximumDec
        {
            get
            {
                return this.previousMaximumDec;
            }
            set
            {
                this.previousMaximumDec = value;
            }
        }

        public String PreviousDateTime
        {
            get
            {
                return this.previousDateTime;
            }
            set
            {
                this.previousDateTime = value;
            }
        }

        public UInt32 PreviousErrorCode
        {
            get
            {
                return this.previousErrorCode;
            }
            set
            {
                this.previousErrorCode = value;
            }
        }
        public bool RunLED
        {
            get
            {
                return runLED;

            }
            set
            {
                this.runLED = value;
            }
        }

        public bool ErrorLED
        {
            get
            {
                return errorLED;

            }
            set
            {
                this.errorLED = value;
            }

        }
        public bool ErrorStatus
        {
            get
            {
                return errorStatus;
            }
            set
            {
                this.errorStatus = value;
            }
        }

        public bool StatusLED
        {

            get
            {
                return statusLED;
            }
            set
            {
                this.statusLED = value;
            }
        }

        public UInt32 PreviousFirmwareVersion
        {
            set
            {
                this.previousFirmwareVersion = value;
            }
            get
            {
                return previousFirmwareVersion;
            }

        }


        /// <summary>
        /// The getter returns the live list, so changing its items through the getter changes this
        /// object's state directly.
        /// </summary>
        public List<UInt16> CurrentErrorCodes
        {
            set
            {
                this.m_lCurrentErrorCodes = value;
            }
            get
            {
                return m_lCurrentErrorCodes;
            }
        }

        public bool RefreshPLCStatus
        {
            set
            {
                this.refreshPLCStatus = value;
            }
            get
            {
                return this.refreshPLCStatus;
            }
        }

        public bool RefreshCommStatus
        {
            set
            {
                this.refreshCommStatus = value;
            }
            get
            {
                return this.refreshCommStatus;
            }
        }

        public bool? IsReleaseProtectSuccessful
        {
            get
            {
                return releaseProtect;
            }
            set
            {
                releaseProtect = value;
            }
        }

        public char ForceStatus
        {
            get
            {
                return forceStatus;
            }
            set
            {
                forceStatus = value;
            }
        }

    }
}
