using System;
using System.Collections;
using System.Collections.Generic;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area setting data common to the FC6A series (brick and book CPU modules):
    /// expansion module slots, cartridges, the ports of communication modules, Bluetooth, the HMI
    /// module network and the CPU module type. The settings are kept as data members; the
    /// DataMemberTo.../Write... methods commit a member to the stored settings and the
    /// FASToDataMember... methods read it back.
    /// </summary>
    public class FAS_FC6A : FAS, IFASforExpansionModule
    {
        #region Bluetooth

        public enum BluetoothSettingsProtocol
        {
            Maintenance,
            User
        }

        public enum BluetoothSettingsParing
        {
            Open,
            PINCode,
            SSPJustWorks,
            SSPKeyboard,
            /// <summary>Pairing that needs a password: the PIN code.</summary>
            HasPassword = PINCode
        }

        public enum BluetoothSettingsSpecifyingMethod
        {
            OBMELIOAddress,
            SpecifiedDARegisters
        }

        /// <summary>
        /// Settings of a Bluetooth communication cartridge in one cartridge port.
        /// </summary>
        [Serializable]
        public class BluetoothSettings : ICloneable
        {
            public string DeviceName = string.Empty;
            public BluetoothSettingsProtocol Protocol = BluetoothSettingsProtocol.Maintenance;
            public bool ConnectionModeSwitch;
            public BluetoothSettingsParing Paring = BluetoothSettingsParing.Open;
            public string PINCode = string.Empty;
            /// <summary>1 once the settings were confirmed, so the control devices below hold values.</summary>
            public int IsBluetoothSettingCompleted;
            public uint Status;
            public uint OwnOBMELIOAddress;
            public uint ConnectedDeviceMasAddress;
            public uint ConnectRemoteOBMELIOAddress;
            public uint ConnectionStatus;
            public uint ConnectionTrigger;
            public uint DisconnectionTrigger;
            public bool MakeConnectionFromPLC;
            public BluetoothSettingsSpecifyingMethod SpecifyingMethod = BluetoothSettingsSpecifyingMethod.SpecifiedDARegisters;
            public string RemoteOBMELIOAddress = string.Empty;

            public object Clone()
            {
                return MemberwiseClone();
            }
        }

        /// <summary>
        /// Cartridge ports that can hold a Bluetooth cartridge.
        /// </summary>
        public const int BluetoothPortCount = 3;

        private BluetoothSettings[] bluetoothSettings = NewBluetoothSettings();
        private BluetoothSettings[] storedBluetoothSettings = NewBluetoothSettings();

        private static BluetoothSettings[] NewBluetoothSettings()
        {
            BluetoothSettings[] settings = new BluetoothSettings[BluetoothPortCount];
            for (int i = 0; i < settings.Length; i++)
                settings[i] = new BluetoothSettings();
            return settings;
        }

        public BluetoothSettings GetBluetoothSettings(int port)
        {
            return bluetoothSettings[port];
        }

        public void SetBluetoothSettings(int port, BluetoothSettings settings)
        {
            bluetoothSettings[port] = settings;
        }

        public void DataMemberToFASBluetoothSettings(int port)
        {
            storedBluetoothSettings[port] = (BluetoothSettings)bluetoothSettings[port].Clone();
        }

        public void FASToDataMemberBluetoothSettings(int port)
        {
            bluetoothSettings[port] = (BluetoothSettings)storedBluetoothSettings[port].Clone();
        }

        #endregion

        #region Analog cartridges

        private byte[][] storedCartridgeSettings = new byte[3][];

        /// <summary>
        /// The default settings of a cartridge of the given model; an empty name gives an empty
        /// slot (byte 0 = 0xFF).
        /// </summary>
        public byte[] InitialiseDefaultCartridgeValues(string cartridgeType)
        {
            return InitialiseDefaultAnalogCartridgeValues(cartridgeType);
        }

        public void WriteFC6AAnalogCartridgeToFASData()
        {
            storedCartridgeSettings[0] = (byte[])AnalogCartridgesSettings1.Clone();
            storedCartridgeSettings[1] = (byte[])AnalogCartridgesSettings2.Clone();
            storedCartridgeSettings[2] = (byte[])AnalogCartridgesSettings3.Clone();
        }

        #endregion

        #region Expansion modules

        /// <summary>
        /// Bytes of settings of one expansion module; byte 0 is the module type, byte 1 the
        /// terminal type.
        /// </summary>
        public const int ExpansionModuleDataSize = 128;

        /// <summary>
        /// Settings of the expansion modules, by the module's number over all lines (1-origin).
        /// </summary>
        private List<byte[]> expansionModuleData = new List<byte[]>();

        public bool IsPendingReflectionToFAS { get; set; }

        /// <summary>
        /// Whether the PLC checks the configuration of the expansion modules at start.
        /// </summary>
        public bool IsConfigurationValidationOfExpansionModules { get; set; }

        public byte[] GetExpansionModuleDataFromFAS(int moduleTotalNo)
        {
            int index = moduleTotalNo - 1;
            if (index < 0 || index >= expansionModuleData.Count)
                return new byte[ExpansionModuleDataSize];
            return expansionModuleData[index];
        }

        public void SetExpansionModuleDataToFAS(int moduleTotalNo, byte[] data, int slotNo, int lineNo, string moduleName)
        {
            int index = moduleTotalNo - 1;
            while (expansionModuleData.Count <= index)
                expansionModuleData.Add(new byte[ExpansionModuleDataSize]);
            expansionModuleData[index] = ModuleData(data);
        }

        public void InsertExpansionModuleSlotData(int moduleTotalNo, byte[] data, int slotNo, int lineNo, string moduleName)
        {
            int index = Math.Max(moduleTotalNo - 1, 0);
            while (expansionModuleData.Count < index)
                expansionModuleData.Add(new byte[ExpansionModuleDataSize]);
            expansionModuleData.Insert(index, ModuleData(data));
        }

        /// <summary>
        /// Removes the module's settings; the modules after it move up by one.
        /// </summary>
        public void RemoveExpansionModuleSlotData(int moduleTotalNo, bool isModuleReplace)
        {
            int index = moduleTotalNo - 1;
            if (index >= 0 && index < expansionModuleData.Count)
                expansionModuleData.RemoveAt(index);
        }

        private static byte[] ModuleData(byte[] data)
        {
            byte[] moduleData = new byte[ExpansionModuleDataSize];
            if (data != null)
                Array.Copy(data, moduleData, Math.Min(data.Length, moduleData.Length));
            return moduleData;
        }

        /// <summary>
        /// Writes the terminal type of the model into byte 1 of its settings.
        /// </summary>
        public static byte[] SetExpansionModuleTerminalType(ref byte[] data, string moduleName)
        {
            data[1] = (byte)FC6AExpansionModulesInfo.GetTerminalType(moduleName);
            return data;
        }

        /// <summary>
        /// Byte of a module's settings that holds the FC4A module it stands in for in
        /// FC4A-compatible mode (Constant.FC4ACompatibleModuleType; 0 = not compatible).
        /// </summary>
        public const int FC4ACompatibleModuleTypeOffset = 2;

        /// <summary>
        /// Whether the module settings put the module in FC4A-compatible mode, and as which FC4A
        /// module.
        /// </summary>
        public static bool GetFC4ACompatibleModuleType(byte[] moduleData, out WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType moduleType)
        {
            moduleType = (WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType)moduleData[FC4ACompatibleModuleTypeOffset];
            return Enum.IsDefined(typeof(WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType), moduleType);
        }

        public FC6AExpansionModuleTerminalType GetExpansionModuleTerminalType(FC6AExpansionModuleType moduleType, int moduleTotalNo)
        {
            return (FC6AExpansionModuleTerminalType)GetExpansionModuleDataFromFAS(moduleTotalNo)[1];
        }

        #endregion

        #region CPU module, booster and HMI module

        private int cpuModuleType;
        private bool isBoosterUsed;
        private int boosterPosition;
        private string boosterModule = string.Empty;
        private bool isHMIModuleUsed;

        /// <summary>
        /// The CPU model chosen (Change Type), else the first model of the current PLC.
        /// </summary>
        public int ReadCPUModuleType()
        {
            return cpuModuleType != 0 ? cpuModuleType : FC6AExpansionModulesInfo.GetCPUModuleTypeFromPLCName(GlobalFunctions.CurrentPLC);
        }

        public void WriteCPUModuleType(int moduleType)
        {
            cpuModuleType = moduleType;
        }

        public void WriteUsedInfoOfBooster(bool isUsed, int position, string moduleName)
        {
            isBoosterUsed = isUsed;
            boosterPosition = position;
            boosterModule = moduleName;
        }

        public void WriteUsedInfoOfHMIModule(bool isUsed)
        {
            isHMIModuleUsed = isUsed;
        }

        public int NetworkDhcpIpForHMIModule { get; set; }

        public byte[] NetworkIpAddressForHMIModule { get; set; } = new byte[4];

        public byte[] NetworkSubnetMaskForHMIModule { get; set; } = new byte[4];

        public byte[] NetworkDefaultGatewayForHMIModule { get; set; } = new byte[4];

        public byte[] NetworkPrimaryDnsForHMIModule { get; set; } = new byte[4];

        public byte[] NetworkSecondaryDnsForHMIModule { get; set; } = new byte[4];

        public LCDSettings LCDSetting { get; set; } = new LCDSettings();

        #endregion

        #region Web server and connections

        /// <summary>
        /// Connections of the Ethernet port. The number is written in no file: 8 stands for it,
        /// the server connections of the FC5A book models.
        /// </summary>
        public const int ConnectionCount = 8;

        public ConnectionSettings[] ConnectionSetting { get; set; } = NewConnectionSettings();

        private static ConnectionSettings[] NewConnectionSettings()
        {
            ConnectionSettings[] connections = new ConnectionSettings[ConnectionCount];
            for (int i = 0; i < connections.Length; i++)
                connections[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
            return connections;
        }

        /// <summary>
        /// Whether the PLC pings the remote hosts by itself.
        /// </summary>
        public bool AutoPing { get; set; }

        public bool IsAutoPingSettings()
        {
            return AutoPing;
        }

        /// <summary>
        /// Set once web pages were read from the PLC into the project.
        /// </summary>
        public bool IsHtmlUploaded { get; set; }

        /// <summary>
        /// The page the web server opens first (read from the index file of the web pages).
        /// </summary>
        public string RedirectLocation { get; set; } = string.Empty;

        public override string GetRedirectLocation()
        {
            return RedirectLocation;
        }

        /// <summary>
        /// Whether the web pages made with the web page editor are used.
        /// </summary>
        public bool UseWebPageEditor { get; set; }

        public override bool IsWebPageEditorUsed()
        {
            return UseWebPageEditor;
        }

        #endregion

        #region Communication ports

        /// <summary>
        /// Highest port number: three CPU ports and the two ports of each communication module.
        /// </summary>
        public const int MaxPortNo = 33;

        /// <summary>
        /// The parameter word of a port as SetFBDSpecificFASSettings resets it: option 0xFF,
        /// timeout 0x32, format 0x17, mode 0.
        /// </summary>
        public const uint DefaultCommunicationParameters = 0x001732FF;

        /// <summary>
        /// Bytes of a communication module's settings: for each of its two ports the four
        /// bytes of the parameter word and the slave number.
        /// </summary>
        private const int PortDataSize = 5;

        private uint communicationParametersPort3;
        private uint[] communicationParametersPortN = new uint[MaxPortNo + 1];
        private byte[] communicationSlaveNoPortN = new byte[MaxPortNo + 1];
        private Hashtable moduleModbusInfo = new Hashtable();

        public uint CommunicationParametersPort3
        {
            get { return communicationParametersPort3; }
            set { communicationParametersPort3 = value; }
        }

        public byte CommunicationSlaveNoPort1
        {
            get { return communicationSlaveNoPortN[1]; }
            set { communicationSlaveNoPortN[1] = value; }
        }

        public byte CommunicationSlaveNoPort2
        {
            get { return communicationSlaveNoPortN[2]; }
            set { communicationSlaveNoPortN[2] = value; }
        }

        public byte CommunicationSlaveNoPort3
        {
            get { return communicationSlaveNoPortN[3]; }
            set { communicationSlaveNoPortN[3] = value; }
        }

        /// <summary>
        /// The parameter word of a port (1-origin).
        /// </summary>
        public uint GetCommunicationParametersPortN(int port)
        {
            switch (port)
            {
                case 1:
                    return CommunicationParametersPort1;
                case 2:
                    return CommunicationParametersPort2;
                case 3:
                    return CommunicationParametersPort3;
                default:
                    return communicationParametersPortN[port];
            }
        }

        private void SetCommunicationParametersPortN(int port, uint parameters)
        {
            switch (port)
            {
                case 1:
                    CommunicationParametersPort1 = parameters;
                    break;
                case 2:
                    CommunicationParametersPort2 = parameters;
                    break;
                case 3:
                    CommunicationParametersPort3 = parameters;
                    break;
                default:
                    communicationParametersPortN[port] = parameters;
                    break;
            }
        }

        public byte GetCommSlaveNumber(int port)
        {
            return communicationSlaveNoPortN[port];
        }

        /// <summary>
        /// The four bytes of a port's parameter word: option, timeout, format, mode.
        /// </summary>
        public void GetCommParametersPort(int port, ref byte[] parameters)
        {
            parameters = BitConverter.GetBytes(GetCommunicationParametersPortN(port));
        }

        public byte GetCommParametersOption(int port)
        {
            return BitConverter.GetBytes(GetCommunicationParametersPortN(port))[0];
        }

        public byte GetCommFormat(int port)
        {
            return BitConverter.GetBytes(GetCommunicationParametersPortN(port))[BaudRateOffset];
        }

        /// <summary>
        /// Sets the option byte of a port given 0-origin.
        /// </summary>
        public void SetOptionOfCommunicationParameterToFASArray(int portNo0origin, byte option)
        {
            byte[] parameters = BitConverter.GetBytes(GetCommunicationParametersPortN(portNo0origin + 1));
            parameters[0] = option;
            SetCommunicationParametersPortN(portNo0origin + 1, BitConverter.ToUInt32(parameters, 0));
        }

        /// <summary>
        /// Takes the Modbus settings of the communication module ports from the program's
        /// Modbus info, before the modules are edited.
        /// </summary>
        public void CommunicationModuleGetFromFAS(Hashtable modbusInfo)
        {
            moduleModbusInfo = new Hashtable();
            for (int port = 4; port <= MaxPortNo; port++)
            {
                if (modbusInfo != null && modbusInfo.ContainsKey(port))
                    moduleModbusInfo[port] = new List<ushort>((List<ushort>)modbusInfo[port]);
            }
        }

        /// <summary>
        /// Writes the Modbus settings of the communication module ports back to the program's
        /// Modbus info, after the modules were edited (ports moved with their modules).
        /// </summary>
        public void CommunicationModuleSetToFAS(Hashtable modbusInfo)
        {
            if (modbusInfo == null)
                return;
            for (int port = 4; port <= MaxPortNo; port++)
            {
                if (moduleModbusInfo.ContainsKey(port))
                    modbusInfo[port] = moduleModbusInfo[port];
                else
                    modbusInfo.Remove(port);
            }
        }

        /// <summary>
        /// The settings of the module whose first port is given (both its ports).
        /// </summary>
        public byte[] CommunicationModuleGetData(int port)
        {
            byte[] data = new byte[PortDataSize * 2];
            for (int i = 0; i < 2 && port + i <= MaxPortNo; i++)
            {
                Array.Copy(BitConverter.GetBytes(GetCommunicationParametersPortN(port + i)), 0, data, i * PortDataSize, 4);
                data[i * PortDataSize + 4] = communicationSlaveNoPortN[port + i];
            }
            return data;
        }

        public void CommunicationModuleSetData(byte[] data, int port, List<ushort>[] modbusInfo)
        {
            for (int i = 0; i < 2 && port + i <= MaxPortNo; i++)
            {
                SetCommunicationParametersPortN(port + i, BitConverter.ToUInt32(data, i * PortDataSize));
                communicationSlaveNoPortN[port + i] = data[i * PortDataSize + 4];
                if (modbusInfo != null && modbusInfo[i] != null)
                    moduleModbusInfo[port + i] = new List<ushort>(modbusInfo[i]);
                else
                    moduleModbusInfo.Remove(port + i);
            }
        }

        public void CommunicationModuleSetDefaultValue(int port)
        {
            for (int i = 0; i < 2 && port + i <= MaxPortNo; i++)
            {
                SetCommunicationParametersPortN(port + i, DefaultCommunicationParameters);
                communicationSlaveNoPortN[port + i] = 0;
                moduleModbusInfo.Remove(port + i);
            }
        }

        /// <summary>
        /// A module is put in at the given port: the ports from there move down by two and the
        /// new ones get default settings.
        /// </summary>
        public void CommunicationModuleInsert(int port)
        {
            for (int p = MaxPortNo; p >= port + 2; p--)
                CopyPort(p - 2, p);
            CommunicationModuleSetDefaultValue(port);
        }

        /// <summary>
        /// As CommunicationModuleInsert, with the settings of the module at srcPort; srcPort is
        /// moved along when the insert shifts it.
        /// </summary>
        public void CommunicationModuleInsertCopy(ref int srcPort, int port)
        {
            for (int p = MaxPortNo; p >= port + 2; p--)
                CopyPort(p - 2, p);
            if (srcPort >= port)
                srcPort += 2;
            for (int i = 0; i < 2 && port + i <= MaxPortNo && srcPort + i <= MaxPortNo; i++)
                CopyPort(srcPort + i, port + i);
        }

        /// <summary>
        /// The module at the given port is taken out: the ports after it move up by two.
        /// </summary>
        public void CommunicationModuleDelete(int port)
        {
            for (int p = port; p <= MaxPortNo; p++)
            {
                if (p + 2 <= MaxPortNo)
                    CopyPort(p + 2, p);
                else
                {
                    SetCommunicationParametersPortN(p, DefaultCommunicationParameters);
                    communicationSlaveNoPortN[p] = 0;
                    moduleModbusInfo.Remove(p);
                }
            }
        }

        private void CopyPort(int from, int to)
        {
            SetCommunicationParametersPortN(to, GetCommunicationParametersPortN(from));
            communicationSlaveNoPortN[to] = communicationSlaveNoPortN[from];
            if (moduleModbusInfo.ContainsKey(from))
                moduleModbusInfo[to] = new List<ushort>((List<ushort>)moduleModbusInfo[from]);
            else
                moduleModbusInfo.Remove(to);
        }

        #endregion
    }
}
