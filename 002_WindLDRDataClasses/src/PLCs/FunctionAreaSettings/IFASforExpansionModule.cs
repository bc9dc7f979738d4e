/*
 * Declares, as properties and methods only, the settings an expansion module editor reads and
 * writes. These are three analog cartridge byte blocks, Bluetooth settings by port, and expansion
 * module data addressed by a total module number with slot and line. They also cover the CPU
 * module type with booster and HMI module use, the HMI module network addresses, and serial port
 * parameters, slave numbers and communication module data by port.
 */
using System.Collections;
using System.Collections.Generic;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// The function area settings that the expansion module editor configures.
    /// </summary>
    public interface IFASforExpansionModule
    {
        byte[] AnalogCartridgesSettings1 { get; set; }
        byte[] AnalogCartridgesSettings2 { get; set; }
        byte[] AnalogCartridgesSettings3 { get; set; }
        byte[] InitialiseDefaultCartridgeValues(string cartridgeType);
        void WriteFC6AAnalogCartridgeToFASData();

        FAS_FC6A.BluetoothSettings GetBluetoothSettings(int port);
        void SetBluetoothSettings(int port, FAS_FC6A.BluetoothSettings settings);
        void DataMemberToFASBluetoothSettings(int port);

        bool IsPendingReflectionToFAS { get; set; }
        bool IsConfigurationValidationOfExpansionModules { get; set; }
        byte[] GetExpansionModuleDataFromFAS(int moduleTotalNo);
        void SetExpansionModuleDataToFAS(int moduleTotalNo, byte[] data, int slotNo, int lineNo, string moduleName);
        void InsertExpansionModuleSlotData(int moduleTotalNo, byte[] data, int slotNo, int lineNo, string moduleName);
        void RemoveExpansionModuleSlotData(int moduleTotalNo, bool isModuleReplace);

        int ReadCPUModuleType();
        void WriteCPUModuleType(int moduleType);
        void WriteUsedInfoOfBooster(bool isUsed, int position, string moduleName);
        void WriteUsedInfoOfHMIModule(bool isUsed);
        /// <summary>
        /// Held as an int rather than the enum; the
        /// FunctionAreaSettings.FC6A_NetworkDhcpIpForHMIModule codes 0, 1 and 2 select the fixed
        /// address, DHCP or the data registers.
        /// </summary>
        int NetworkDhcpIpForHMIModule { get; set; }
        byte[] NetworkIpAddressForHMIModule { get; set; }
        byte[] NetworkSubnetMaskForHMIModule { get; set; }
        byte[] NetworkDefaultGatewayForHMIModule { get; set; }
        byte[] NetworkPrimaryDnsForHMIModule { get; set; }
        byte[] NetworkSecondaryDnsForHMIModule { get; set; }
        LCDSettings LCDSetting { get; set; }

        uint CommunicationParametersPort1 { get; set; }
        uint CommunicationParametersPort2 { get; set; }
        uint CommunicationParametersPort3 { get; set; }
        byte CommunicationSlaveNoPort1 { get; set; }
        byte CommunicationSlaveNoPort2 { get; set; }
        byte CommunicationSlaveNoPort3 { get; set; }
        uint GetCommunicationParametersPortN(int port);
        byte GetCommSlaveNumber(int port);
        /// <summary>
        /// Here the Modbus information is an untyped Hashtable, while CommunicationModuleSetData
        /// takes it as an array of ushort lists.
        /// </summary>
        void CommunicationModuleGetFromFAS(Hashtable modbusInfo);
        void CommunicationModuleSetToFAS(Hashtable modbusInfo);
        byte[] CommunicationModuleGetData(int port);
        void CommunicationModuleSetData(byte[] data, int port, List<ushort>[] modbusInfo);
        void CommunicationModuleSetDefaultValue(int port);
        void CommunicationModuleInsert(int port);
        /// <summary>
        /// srcPort is passed by reference, so an implementation can change the caller's value.
        /// </summary>
        void CommunicationModuleInsertCopy(ref int srcPort, int port);
        void CommunicationModuleDelete(int port);
    }
}
