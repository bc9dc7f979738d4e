/*
 * Adapts the FC6A function area settings to the Brick model. InitializeFunctionAreaSetting
 * rebuilds the settings array as functionAreaSize zero bytes, runs FASToDataMembers over it,
 * clears the key matrix and sets up the simulator COM settings, in that order.
 * CheckFunctionAreaSettings refreshes Modbus information from the program and sets the firmware
 * version code. The simulator section describes 11 ports and turns a port's mode byte into a
 * Communication value.
 */
using System;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FC6A Brick series function area setting data
    /// difference with other brick series.
    /// 1. Ethernet IP Address, Obmelio Address, etc... are stored in separate memory.
    /// </summary>
    public class FAS_FC6A_Brick : FAS_FC6A
    {
        string webServerSelectedLanguage = string.Empty;

        /// <summary>
        /// Copies the startup language once, so a later change to that option does not reach an
        /// existing instance.
        /// </summary>
        public FAS_FC6A_Brick()
        {
            WindLDROptionsData wrdOption = WindLDROptionsData.Instance;
            webServerSelectedLanguage = wrdOption.StartupLanguage;
        }

        
        /// <summary>
        /// Initialize the Function Area Settings to its default values.
        /// </summary>
        public override void InitializeFunctionAreaSetting()
        {
            // Replaces any existing array, so earlier settings are discarded before decoding.
            arrFunctionAreaSettings = new byte[this.functionAreaSize];

            // must be initialized to ZERO before BinaryToDataMember. 
            for( int i = 0 ; i < functionAreaSize ; i++ )
                arrFunctionAreaSettings[i] = 0x00;

            this.FASToDataMembers();

            this.KeyMatrix.DeleteAllSettings();
            InitializeCOMSettingsForSimulator();
        }

        public override void DataMembersToFAS()
        {
        }

        public override void FASToDataMembers()
        {
            this.CopyToLocalVariables();
        }

        private void CopyToLocalVariables()
        {
        }

        /// <summary>
        /// The cast through ILadder requires the program object to implement ILadder, otherwise an
        /// InvalidCastException is thrown. The symbol table is not used, and FWVersionCode is set
        /// to 1 on every check.
        /// </summary>
        public override void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable)
        {
            ( (IProgramEditor)(ILadder)program ).GetModbusInfo();
            FWVersionCode = 0x1;
        }

        /// <summary>
        /// Only ever raises updated_version: 3 with version 5 becomes 5, while 5 with version 3
        /// stays 5. The cast to byte keeps only the low 8 bits of versions above 255.
        /// </summary>
        public override void UpgradeVersionNo(ref byte updated_version, int version)
        {
            // highest version, otherwise no change required
            if (updated_version < version)
            {
                updated_version = (byte)version;
            }
        }

        #region Simulator 

        public override int GetPlcComPortCount()
        {
            return 11;
        }

        // Get the communication type of com port given
        public override Byte GetCommModePort(int index)
        {
            // Every index, including those outside 1 to 11, returns 0x0.
            switch (index)
            {
                case 1:        //Ethernet
                    return 0x0;

                case 2:
                    return 0x0;

                case 3:
                    return 0x0;

                case 4:
                    return 0x0;

                case 5:
                    return 0x0;

                case 6:
                    return 0x0;

                case 7:
                    return 0x0;

                case 8:
                    return 0x0;

                case 9:
                    return 0x0;

                case 10:
                    return 0x0;

                case 11:
                    return 0x0;
            }

            return 0x0;
        }
        /// <summary>
        /// Ports above 11 are unavailable, and port 1 is Ethernet before any mode byte is read.
        /// Otherwise a nonzero low nibble means EEPROM_WRITE, and if it is zero the high nibble
        /// selects the protocol. Because GetCommModePort here returns 0 for every port, ports 2 to
        /// 11 and any port below 1 resolve to FLEXIBLE.
        /// </summary>
        public override Communication GetCommunicationPrt(int port)
        {
            if (port > GetPlcComPortCount())
                return Communication.NOT_AVAILABLE;
            if (port == 1)
                return Communication.ETHERNET;
            byte commMode = GetCommModePort(port);
            if ((commMode & 0x0f) != 0)
                return Communication.EEPROM_WRITE;

            switch(commMode & 0xf0)
            {
                case 0x00:
                    return Communication.FLEXIBLE;
                case 0x10:
                    return Communication.ModbusRTUSlave;
                case 0x20:
                    return Communication.CALENDAR;
                case 0x30:
                    return Communication.PC_PLC3;
                case 0x40:
                    return Communication.ModbusRTUMaster;
                case 0x50:
                    return Communication.PEAP2PEAP;
                case 0x60:
                    return Communication.PCPLC_HOSTLINK;
                case 0x70:
                    return Communication.NANO10;
                case 0x80:
                    return Communication.COMPUTER_LINK;
                case 0x90:
                    return Communication.IO_INTERFACE;
                default:
                    return Communication.FLEXIBLE;
            }
        }

        #endregion

    }
}
