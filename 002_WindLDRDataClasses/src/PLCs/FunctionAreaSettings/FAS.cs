/*
 * Holds a PLC's function area settings both as a raw byte array and as decoded fields, and turns
 * them into display strings, validation messages, a required firmware level and comparison rows.
 * Raw data comes in through SetFunctionAreaByteArray, which keeps the array, calls the virtual
 * FASToDataMembers and then rebuilds the simulator port slots. Most getters read fixed byte
 * offsets of that array or the decoded fields, and many virtual members return empty values here
 * for derived classes to override. CheckFunctionAreaSettings scans the ladder, the Modbus table
 * and the port settings, raises a level only upward through UpgradeVersionNo and writes the result
 * into byte 92. CompareFunctionAreaSettings calls one Compare method per section, and each adds
 * CompareResultRow nodes that pair this object's values with those of an uploaded
 * IFunctionAreaSettings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CommonInterfaces;
using WindLDR;
using WindLDR.CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.CommunicationManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;
using WindLDR.TagManager;
using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FAS Class encapsulates functionality and data that are common to all the PLCs.
    /// </summary>
    public class FAS : IFunctionAreaSettings
    {
        /// <summary>
        /// Set to true by SetCommunicationSettingsForSerialCommunication and CheckAndChangeBaudRate
        /// when they replace a baud rate. Inside this class it goes back to false only through the
        /// public IsModified setter.
        /// </summary>
        private bool isModified; //M97 FAS - Store modified flag for the FAS.
        /// <summary>
        /// Decoded by GetPLCTypeAsEnum. Codes 8, 9, 10, 11, 12 and 14 map to FC5A types, 16 to 20
        /// and 22 to FC4A types, and 32 to 36 to FT1A types. Any other code yields
        /// default(EnumPLCTypes), which GetLastOperandNumberForKeepClear replaces with the global
        /// PLC type.
        /// </summary>
        private int plcExtensionType; //plc extension type according to the type code in set function area settings general functionality
        private byte fwVersionCode; //plc fw version in byte format

        /// <summary>
        /// GetPlcType returns this char widened to ushort, so callers get its UTF-16 code value
        /// rather than a type code.
        /// </summary>
        protected char m_PLCType; //Type of PLC
        public const int BaudRateOffset = 2; //Offset to Baud Rate in Com Parameters WORD
        protected ushort m_StopInput; //Address of Stop Input
        protected ushort m_ResetInput; //Address of Reset Input
        protected ushort m_TopNoOfKeepInternalRelay; //Address of Internal Relay top range which has Keep Area function
        protected ushort m_BottomNoOfKeepInternalRelay; //Address of Internal Relay bottom range which has Keep Area function
        protected ushort m_TopNoOfKeepShiftRegister; //Address of Shift Register top range which has Keep Area function
        protected ushort m_BottomNoOfKeepShiftRegister; //Address of Shift Register bottom range which has Keep Area function
        protected ushort m_TopNoOfClearCounter; //Address of Counter top range which has Clear Value function
        protected ushort m_BottomNoOfClearCounter; //Address of Counter bottom range which has Clear Value function
        protected ushort m_TopNoOfClearDataRegister; //Address of Data Register top range which has Clear Value function
        protected ushort m_BottomNoOfClearDataRegister; //Address of Data Register bottom range which has Clear Value function
        protected ushort[] m_Interrupt = new ushort[4]; //Stores address for the 4 interrupts
        protected ushort m_IntervalTime; //Hold the information of interval time
        /// <summary>
        /// Exposed through the virtual FunctionAreaSettingsSize property; nothing in this class
        /// derives it from the array's length or checks it against that length.
        /// </summary>
        protected int functionAreaSize; //Hold the information of FAS size
        /// <summary>
        /// Raw settings image indexed at fixed offsets throughout this class. Examples: 2 is the
        /// type code, 3 to 5 the program size, 33 to 42 ports 1 and 2, 43 to 73 the data link
        /// slaves, 75 protection, 87 option bits and 92 the level written by
        /// CheckFunctionAreaSettings. It stays null until a setter assigns it, and a null or short
        /// array makes those getters throw.
        /// </summary>
        protected byte[] arrFunctionAreaSettings; //Hold the information of all FAS size
        /// <summary>
        /// Holds the array reference saved by StoreFASData. RestoreFASData puts it back and resets
        /// this field to null, so null means there is nothing waiting to be restored.
        /// </summary>
        protected byte[] arrFunctionAreaSettingsLocal;
        private ConfigurationManager configurationManager; //To get PLC Operands Information
        private IKeyMatrixSettings keyMatrix; //Stores the key matrix settings for all the 5 keysets
        /// <summary>
        /// Filled by StoreFASData from KeyMatrix.Clone() and assigned back to keyMatrix by
        /// RestoreFASData.
        /// </summary>
        private IKeyMatrixSettings keyMatrixClone; //M97 FAS - Clone of key matrix settings for all the 5 keysets
        protected XMLResourceManager xmlResourceManager;

        /// <summary>
        /// Stride used when CompareConnectionSetting walks the flat item list of a Modbus TCP
        /// client. The first item of each block heads the command row and the next eight become its
        /// children; the serial master comparison uses a stride of 8 instead.
        /// </summary>
        private const int noOfRequestItemForModbusTcpClient = 9; //Number of request items of one Modbus TCP client command

        /// <summary>
        /// One slot for each index from 0 to 8. InitializeCOMSettingsForSimulator fills a slot
        /// through the virtual GetCommunicationSetting only when IsEnablePort accepts that index. A
        /// slot can therefore stay null, and GetCommunicationSetting(int) then returns null for it.
        /// </summary>
        private byte[][] comSetting = new byte[9][]; //Communication settings for the simulator
        /// <summary>
        /// Parallel to comSetting. InitializeCOMSettingsForSimulator rewrites the flag for all nine
        /// indices each time it runs.
        /// </summary>
        private bool[] enablePort = new bool[9]; //Enabled ports for the simulator
        
        private ushort crcCode; //FAS Code for 128KB Program Capacity
        private byte plcCode; //FAS Code for FC5A Brick output types
        private byte[] analogCartridgesSettings1 = new byte[16]; //FAS Code for FC5A Analog output Filter Value 1
        private byte[] analogCartridgesSettings2 = new byte[16]; //FAS Code for FC5A Analog output Filter Value 2
        private byte[] analogCartridgesSettings3 = new byte[16]; //FAS Code for the FC6A cartridge in slot 3

        /// <summary>
        /// Starts as the localized NETWORK_CONNECTIONS_UNUSED_0 text.
        /// InitialiseDefaultAnalogCartridgeValues has no case for that text and gives type byte
        /// 0xFF. GetCHSettings gives 0x80 for it when its own two-argument lookup of the same key
        /// returns the same text.
        /// </summary>
        private string selectedAnalogCatridgeType1 = XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
        private string selectedAnalogCatridgeType2 = XMLResourceManager.Default.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");

        /// <summary>
        /// Three bytes, the same width as bytes 3 to 5 of the array that GetUserProgramSizeAsString
        /// combines; that method reads the array, not this field.
        /// </summary>
        private byte[] userProgramSize = new byte[3]; //FAS Code for storing User Program Size
        public byte[] AnalogCartridgesSettings2
        {
            get { return analogCartridgesSettings2; }
            set { analogCartridgesSettings2 = value; }
        }

        public byte[] AnalogCartridgesSettings3
        {
            get { return analogCartridgesSettings3; }
            set { analogCartridgesSettings3 = value; }
        }

        public byte[] AnalogCartridgesSettings1
        {
            get { return analogCartridgesSettings1; }
            set { analogCartridgesSettings1 = value; }
        }

        public string SelectedAnalogCatridgeType1
        {
            get { return selectedAnalogCatridgeType1; }
            set { selectedAnalogCatridgeType1 = value; }
        }

        public string SelectedAnalogCatridgeType2
        {
            get { return selectedAnalogCatridgeType2; }
            set { selectedAnalogCatridgeType2 = value; }
        }

        public byte[] FunctionAreaSettings
        {
            get { return arrFunctionAreaSettings; }
            set { arrFunctionAreaSettings = value; }
        }
        /// <summary>
        /// CRC Code value for Modbus
        /// </summary>
        public ushort CRCCode
        {
            get { return crcCode; }
            set { crcCode = value; }
        }

        /// <summary>
        /// PLC code value for Modbus
        /// </summary>
        public byte PLCCode
        {
            get { return plcCode; }
            set { plcCode = value; }
        }

        public byte[] UserProgramSize
        {
            get { return userProgramSize; }
            set { userProgramSize = value; }
        }

        //FAS Code for Stop Input
        private byte stopInput;
        /// <summary>
        /// The value 255 is shown as the IDS_UNUSED text by GetStopInputAsString, and any other
        /// value is formatted as a four-digit input operand. GetStopInput widens the byte to
        /// ushort.
        /// </summary>
        public byte StopInput
        {
            get { return stopInput; }
            set { stopInput = value; }
        }
        
        //FAS Code for Reset Input
        private byte resetInput;
        /// <summary>
        /// Same encoding as StopInput: 255 means no reset input, and GetResetInputAsString formats
        /// other values as input operands.
        /// </summary>
        public byte ResetInput
        {
            get { return resetInput; }
            set { resetInput = value; }
        }
        
        //FAS Code for Keep - Internal Relay
        private ushort internalRelayFirstOperand;
        /// <summary>
        /// Forms the keep range with InternalRelayLastOperand, read by
        /// GetIRKeepDesignationAsString. 0xFFFF in either bound shows all clear, 0 through the
        /// PLC's last internal relay shows all keep, and any other pair is shown as a range.
        /// </summary>
        public ushort InternalRelayFirstOperand
        {
            get { return internalRelayFirstOperand; }
            set { internalRelayFirstOperand = value; }
        }

        private ushort internalRelayLastOperand;
        public ushort InternalRelayLastOperand
        {
            get { return internalRelayLastOperand; }
            set { internalRelayLastOperand = value; }
        }
        
        //FAS Code for Keep - Shift Register
        private ushort shiftRegisterFirstOperand;
        /// <summary>
        /// Shift register keep range, decoded with the same rules as the internal relay pair by
        /// GetSRKeepDesignationAsString. GetKeepSFRFrom and GetKeepSFRTo return 0 in this class
        /// instead of these fields.
        /// </summary>
        public ushort ShiftRegisterFirstOperand
        {
            get { return shiftRegisterFirstOperand; }
            set { shiftRegisterFirstOperand = value; }
        }

        private ushort shiftRegisterLastOperand;
        public ushort ShiftRegisterLastOperand
        {
            get { return shiftRegisterLastOperand; }
            set { shiftRegisterLastOperand = value; }
        }

        //FAS Code for Clear - Counter
        private ushort counterFirstOperand;
        /// <summary>
        /// For counters the texts are reversed relative to the keep ranges. 0xFFFF in either bound
        /// shows all keep and the full range shows all clear, as decoded by
        /// GetCNTClearDesignationAsString; GetClearCNTFrom and GetClearCNTTo return 0 here.
        /// </summary>
        public ushort CounterFirstOperand
        {
            get { return counterFirstOperand; }
            set { counterFirstOperand = value; }
        }

        private ushort counterLastOperand;
        public ushort CounterLastOperand
        {
            get { return counterLastOperand; }
            set { counterLastOperand = value; }
        }

        //FAS Code for Clear - Data Register
        private ushort dataRegisterLastOperand;
        /// <summary>
        /// Data register clear range with the same reversed texts as the counter pair.
        /// GetClearDRFrom and GetClearDRTo return these fields unchanged.
        /// </summary>
        public ushort DataRegisterLastOperand
        {
            get { return dataRegisterLastOperand; }
            set { dataRegisterLastOperand = value; }
        }

        private ushort dataRegisterFirstOperand;
        public ushort DataRegisterFirstOperand
        {
            get { return dataRegisterFirstOperand; }
            set { dataRegisterFirstOperand = value; }
        }
        
        //FAS Code for Input Filter
        private byte inputFilterGroup1;
        /// <summary>
        /// GetInputFilterGroupAsString shows the group value, a space and the localized MS_0 unit,
        /// so a stored 3 reads as 3 followed by that unit text.
        /// </summary>
        public byte InputFilterGroup1
        {
            get { return inputFilterGroup1; }
            set { inputFilterGroup1 = value; }
        }

        private byte inputFilterGroup2;
        public byte InputFilterGroup2
        {
            get { return inputFilterGroup2; }
            set { inputFilterGroup2 = value; }
        }

        private byte inputFilterGroup3;
        public byte InputFilterGroup3
        {
            get { return inputFilterGroup3; }
            set { inputFilterGroup3 = value; }
        }

        private byte inputFilterGroup4;
        public byte InputFilterGroup4
        {
            get { return inputFilterGroup4; }
            set { inputFilterGroup4 = value; }
        }
        
        //FAS Code for Timer Interrupt Input
        private byte timerInterruptInterval;
        /// <summary>
        /// GetTimerInterruptPreset returns this field, whereas GetUseTimerInterruptAsString reads
        /// byte 32 of the array directly; nothing in this class copies one into the other.
        /// </summary>
        public byte TimerInterruptInterval
        {
            get { return timerInterruptInterval; }
            set { timerInterruptInterval = value; }
        }

        /// <summary>
        /// FAS Code for ER304 and above series which stores if data log/data trace with the separation character and considering decimal symbol
        /// </summary>
        private byte dataLogAndTraceSettings;
        public byte DataLogAndTraceSettings
        {
            get { return dataLogAndTraceSettings; }
            set { dataLogAndTraceSettings = value; }
        }
        
        //FAS Code for Communication Port 1
        private uint communicationParametersPort1;
        /// <summary>
        /// SetCommunicationSettingsForPort packs four bytes into this value in the order select
        /// input, timeout, format, mode through BitConverter. On a little-endian machine the select
        /// input is therefore the lowest byte. The port getters read the same order from bytes 33
        /// to 36 of the array.
        /// </summary>
        public uint CommunicationParametersPort1
        {
            get { return communicationParametersPort1; }
            set { communicationParametersPort1 = value; }
        }

        //FAS Code for Communication Port 2
        private uint communicationParametersPort2;
        /// <summary>
        /// Port 2 counterpart, packed the same way; the getters read the matching bytes at 37 to
        /// 40.
        /// </summary>
        public uint CommunicationParametersPort2
        {
            get { return communicationParametersPort2; }
            set { communicationParametersPort2 = value; }
        }
        
        //FAS Code for Communication Port 1's device No
        private byte communicationDeviceNoPort1;
        /// <summary>
        /// Set from the project's device number by SetCommunicationSettingsForPort. The comparison
        /// reads the device from array byte 41 through GetPortCommunicationDevice, not from this
        /// field.
        /// </summary>
        public byte CommunicationDeviceNoPort1
        {
            get { return communicationDeviceNoPort1; }
            set { communicationDeviceNoPort1 = value; }
        }

        //FAS Code for Communication Port 2's device No
        private byte communicationDeviceNoPort2;
        public byte CommunicationDeviceNoPort2
        {
            get { return communicationDeviceNoPort2; }
            set { communicationDeviceNoPort2 = value; }
        }

        //FAS Code for DataLink on AS-i connector
        private byte[] datalinkCommunicationSettings = new byte[31];
        /// <summary>
        /// Thirty-one bytes, one per slave, the same count CompareDataLinkMaster walks. That
        /// comparison reads the slave bytes from array offset 43 onward through GetSlaveDataPort
        /// rather than from this array.
        /// </summary>
        public byte[] DatalinkCommunicationSettings
        {
            get { return datalinkCommunicationSettings; }
            set { datalinkCommunicationSettings = value; }
        }

        //FAS Code for Run/Stop Selection at MBE
        private byte runStopSelectionAtError;
        /// <summary>
        /// GetRunStopSelectionAtMBEAsString shows the RUN_0 text for 0 and the IDS_STOP text for
        /// any other value.
        /// </summary>
        public byte RunStopSelectionAtError
        {
            get { return runStopSelectionAtError; }
            set { runStopSelectionAtError = value; }
        }

        /// <summary>
        /// gets / sets for RunStopSelectionAtPowerUp
        /// </summary>
        private byte runStopSelectionAtPowerUp;
        /// <summary>
        /// Values 0, 1 and 2 select the three power-up texts.
        /// CalFWVersionForRunStopSelectionAtPowerUp asks for level 5 when the value is 1 or 2 and
        /// for level 1 when it is 0.
        /// </summary>
        public byte RunStopSelectionAtPowerUp
        {
            get { return runStopSelectionAtPowerUp; }
            set { runStopSelectionAtPowerUp = value; }
        }

        private bool isRefreshIn10msSelected;//Used for storing the setting IsRefreshIn10msSelected
        /// <summary>
        /// When true, CalFWVersionForRefreshIn10msSelected asks for level 5. The refresh text shown
        /// by GetCommunicationRefreshSettings comes from bit 2 of byte 93 instead of this flag.
        /// </summary>
        public bool IsRefreshIn10msSelected
        {
            get { return isRefreshIn10msSelected; }
            set { isRefreshIn10msSelected = value; }
        }
        
        private bool isClearDRsForSlaveAddresses;//Used for storing the setting IsClearDRsForSlaveNumbers
        /// <summary>
        /// True shows the IDS_USED text in GetClearDRsForSlaveAddresses and makes
        /// CalFWVersionForIsClearDRsForSlaveNumber ask for level 5.
        /// </summary>
        public bool IsClearDRsForSlaveAddresses
        {
            get { return isClearDRsForSlaveAddresses; }
            set { isClearDRsForSlaveAddresses = value; }
        }

        private bool is128kbEnabled;//Used for storing the setting 128kb Program Capacity
        /// <summary>
        /// Chooses between the two capacity texts in GetProgramCapacitySelectionAsString, which
        /// shows a value only when this object's extension code maps to FC5A_D12.
        /// </summary>
        public bool Is128kbEnabled
        {
            get { return is128kbEnabled; }
            set { is128kbEnabled = value; }
        }

        /// <summary>
        /// Used for storing settings for WatchdogTimerSetting - FC5A-D12K1E specific settings
        /// </summary>
        private byte watchdogTimerSetting;
        /// <summary>
        /// Shown in units of 100 ms by GetWatchdogTimerSettingAsString, so a stored 5 reads "500
        /// ms". Types other than FC5A_D12 and the FT1A models show an empty string.
        /// </summary>
        public byte WatchdogTimerSetting
        {
            get { return watchdogTimerSetting; }
            set { watchdogTimerSetting = value; }
        }

        /// <summary>
        /// Represents the mode of FAS setting.
        /// </summary>
        private byte userProgramProtectionMode;
        /// <summary>
        /// Only the low three bits are decoded. Bit 2 makes reading prohibited, otherwise bit 1
        /// makes it password protected, and bit 0 makes writing password protected. Example: 6
        /// gives read prohibited with write unprotected, while 3 gives both password protected.
        /// Values 6 and 7 make CheckFunctionAreaSettings ask for level 4.
        /// </summary>
        public byte UserProgramProtectionMode
        {
            get { return userProgramProtectionMode; }
            set { userProgramProtectionMode = value; }
        }

        /// <summary>
        /// Represents the password of the user program FAS setting.
        /// </summary>
        private ulong userProgramProtectionPassword;
        public ulong UserProgramProtectionPassword
        {
            get { return userProgramProtectionPassword; }
            set { userProgramProtectionPassword = value; }
        }
        
        /// <summary>
        /// Represents the Clock Cartridge Accuracy settings in FAS.
        /// </summary>
        private byte clockCartridgeAccuracy;
        /// <summary>
        /// GetEnableClockCartridgeAdjustmentAsString reads byte 84 of the array rather than this
        /// field.
        /// </summary>
        public byte ClockCartridgeAccuracy
        {
            get { return clockCartridgeAccuracy; }
            set { clockCartridgeAccuracy = value; }
        }

        private ushort addressExpansionDataRegisterAreaStart;
        public ushort AddressExpansionDataRegisterAreaStart
        {
            get { return addressExpansionDataRegisterAreaStart; }
            set { addressExpansionDataRegisterAreaStart = value; }
        }

        /// <summary>
        /// Represents the AS-i Master Setting of FC5A Plc FAS
        /// </summary>
        private byte asInterfaceMaster;
        /// <summary>
        /// GetASIInterfaceMasterAsString tests this field for nonzero. ASInterfaceMasterSettings is
        /// a different value, the raw byte 87, whose separate bits drive several other settings.
        /// </summary>
        public byte ASInterfaceMaster
        {
            get { return asInterfaceMaster; }
            set { asInterfaceMaster = value; }
        }

        /// <summary>
        /// Represents the Memory Protect ID of part protect FAS
        /// </summary>
        public uint PartProtectId
        {
            // Fixed at uint.MaxValue. The setter discards its value, so assignments through the
            // interface have no effect on this class.
            get { return uint.MaxValue; }
            set { }
        }

        /// <summary>
        /// Represents the Memory Protect Address of part protect FAS
        /// </summary>
        public ushort PartProtectAddress
        {
            // Same pattern with ushort.MaxValue: reads are constant and writes are dropped.
            get { return ushort.MaxValue; }
            set { }
        }

        /// <summary>
        /// Gets/Sets the Key Matrix Settings for all 5 keysets in FC5A PLCs
        /// </summary>
        public IKeyMatrixSettings KeyMatrix
        {
            // Created in the constructor. RestoreFASData can replace it with the clone taken by
            // StoreFASData. IsKeyMatrixSettingValid and CompareKeyMatrix index five key sets
            // through it.
            get { return keyMatrix; }
            set { keyMatrix = value; }
        }

        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        //Start - M97

        /// <summary>
        /// gets / sets for EmailTextCharSet
        /// </summary>
        private EmailCharacterSet emailTextCharSet;
        public EmailCharacterSet EmailTextCharSet
        {
            get { return emailTextCharSet; }
            set { emailTextCharSet = value; }
        }

        /// <summary>
        /// gets / sets for EmailTextEncodeType
        /// </summary>
        private EmailTextEncodingType emailTextEncoding;
        public EmailTextEncodingType EmailTextEncoding
        {
            get { return emailTextEncoding; }
            set { emailTextEncoding = value; }
        }

        /// <summary>
        /// gets the character set string used in the email header
        /// </summary>
        public string EmailCharacterSetString
        {
            get
            {
                return EmailTextCharSet == EmailCharacterSet.ASCII ? "IBM437" :
                       EmailTextCharSet == EmailCharacterSet.ISO2022JP ? "iso-2022-jp" :
                       EmailTextCharSet == EmailCharacterSet.GB2312 ? "gb2312" :
                       EmailTextCharSet == EmailCharacterSet.ISO88591 ? "iso-8859-1" :
                       "utf-8"; //utf-8 is the default
            }
        }

        /// <summary>
        /// is encoding email subject required (base64 in utf-8)
        /// </summary>
        /// <returns></returns>
        public bool IsEncodingEmailSubjectRequired()
        {
            // Encoding is skipped in exactly one case, 8-bit encoding together with the ASCII
            // character set; every other pairing returns true.
            bool required = true;
            if ((EmailTextEncoding == EmailTextEncodingType.EightBit) && (EmailTextCharSet == EmailCharacterSet.ASCII))
            {
                required = false;
            }
            return required;
        }

        /// <summary>
        /// gets / sets for FW version code
        /// </summary>
        public byte FWVersionCode
        {
            // Kept apart from byte 92, where CheckFunctionAreaSettings writes the computed level;
            // this class does not copy either value into the other.
            get { return fwVersionCode; }
            set { fwVersionCode = value; }
        }

        public virtual bool IsFC5ABrick
        {
            get
            {
                // The base class answers false. CheckFunctionAreaSettings decides its brick-only
                // work through program.GetPlc().IsFc5aBrick() rather than through this property.
                return false;
            }
        }

        public virtual bool IsFC4A
        {
            get
            {
                // Also false in the base class; nothing in this class reads it.
                return false;
            }
        }

        //End - M97

        /// <summary>
        /// gets / sets the plc extension type
        /// </summary>
        public int PLCExtension
        {
            get { return plcExtensionType; }
            set { plcExtensionType = value; }
        }

        /// <summary>
        /// Returns the Protect User Program settings byte of the FAS
        /// </summary>
        public byte ProtectUserProgramSettings
        {
            // Raw byte 75. GetProtectProgram decodes bits 0 to 6, GetEnableMemoryCartridgeAsString
            // reads bit 7, CheckFunctionAreaSettings asks for level 3 when bit 6 is set, and
            // CalFWVersionForReadProhibited tests bit 2.
            get { return arrFunctionAreaSettings[75]; }
        }

        /// <summary>
        /// Returns the AS-Interface Master settings byte of the FAS
        /// </summary>
        public byte ASInterfaceMasterSettings
        {
            // Raw byte 87, read bit by bit. GetUseD10000AsString reads 0x80,
            // GetEnableClockCartridgeAsString 0x40, GetFaEndianAsString and IsEndianUpperWord
            // 0x10, and GetLEDsettingsAsString 0x08. In CheckFunctionAreaSettings, bits 0x10 and
            // 0x08 ask for levels 2 and 3.
            get { return arrFunctionAreaSettings[87]; }
        }

        /// <summary>
        /// Represents the initialization of FAS class variables and Function List.
        /// </summary>
        public FAS()
        {
            //To get the PLC Operands Information
            configurationManager = ConfigurationManager.Instance;
            //Initialize Key Matrix
            keyMatrix = new KeyMatrixSettings();
            // The constructor leaves arrFunctionAreaSettings null. A byte array must be supplied
            // through SetFunctionAreaByteArray or the FunctionAreaSettings setter before any
            // offset-based getter runs. The key matrix starts as a fresh KeyMatrixSettings.
            xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// To Read Single Byte Data from Function Area Setting byte array
        /// </summary>
        /// <param name="arrFunctionAreaSettings"></param>
        /// <param name="sourceIndex"></param>
        /// <param name="objToRead"></param>
        protected byte ReadByteFromArray(byte[] arrFunctionAreaSettings, int sourceIndex, byte objToRead)
        {
            // Copies the single byte at sourceIndex, which gives the same value as indexing the
            // array directly; Array.Copy throws when the index lies outside the array.
            byte[] bDestination = new byte[1];
            //Get the byte from the Function Area Setting Array
            Array.Copy(arrFunctionAreaSettings, sourceIndex, bDestination, 0, 1);

            return bDestination[0];
        }

        /// <summary>
        /// To Read Ushort Data from Function Area Setting byte array
        /// </summary>
        /// <param name="arrFunctionAreaSettings"></param>
        /// <param name="sourceIndex"></param>
        /// <param name="objToRead"></param>
        protected ushort ReadUInt16FromArray(byte[] arrFunctionAreaSettings, int sourceIndex, ushort objToRead)
        {
            // Reads two bytes from sourceIndex and converts them in the machine's byte order. On
            // little-endian hardware the bytes 0x34, 0x12 give 0x1234. The range sourceIndex to
            // sourceIndex + 1 must lie inside the array.
            byte[] bDestination = new byte[2];
            //Get the 2 bytes from the Function Area Setting Array
            Array.Copy(arrFunctionAreaSettings, sourceIndex, bDestination, 0, 2);
            objToRead = BitConverter.ToUInt16(bDestination, 0);

            return BitConverter.ToUInt16(bDestination, 0);
        }

        /// <summary>
        /// To Read UInt Data from Function Area Setting byte array
        /// </summary>
        /// <param name="arrFunctionAreaSettings"></param>
        /// <param name="sourceIndex"></param>
        /// <param name="objToRead"></param>
        protected uint ReadUInt32FromArray(byte[] arrFunctionAreaSettings, int sourceIndex, uint objToRead)
        {
            // Four bytes from sourceIndex, converted in machine byte order. On little-endian
            // hardware the bytes 0x01, 0x00, 0x00, 0x00 give 1.
            byte[] bDestination = new byte[4];
            //Get the 4 bytes from the Function Area Setting Array
            Array.Copy(arrFunctionAreaSettings, sourceIndex, bDestination, 0, 4);

            return BitConverter.ToUInt32(bDestination, 0);
        }

        /// <summary>
        /// To Read ULong Data from Function Area Setting byte array
        /// </summary>
        /// <param name="arrFunctionAreaSettings"></param>
        /// <param name="sourceIndex"></param>
        /// <param name="objToRead"></param>
        protected ulong ReadUInt64FromArray(byte[] arrFunctionAreaSettings, int sourceIndex, ulong objToRead)
        {
            // Eight bytes from sourceIndex, converted in machine byte order, so the array must
            // hold at least sourceIndex + 8 bytes.
            byte[] bDestination = new byte[8];
            //Get the 8 bytes from the Function Area Setting Array
            Array.Copy(arrFunctionAreaSettings, sourceIndex, bDestination, 0, 8);

            return BitConverter.ToUInt64(bDestination, 0);
        }

        /// <summary>
        /// To Read byte Array from Function Area Setting byte array
        /// </summary>
        /// <param name="arrFunctionAreaSettings"></param>
        /// <param name="sourceIndex"></param>
        /// <param name="objToRead"></param>
        protected byte[] ReadByteArrayFromArray(byte[] arrFunctionAreaSettings, int sourceIndex, byte[] objToRead)
        {
            // objToRead only supplies the length. A new array of that length is filled from
            // sourceIndex and returned, and the argument's contents are left as they were.
            byte[] bDestination = new byte[objToRead.Length];
            //Get the bytes from the Function Area Setting Array
            Array.Copy(arrFunctionAreaSettings, sourceIndex, bDestination, 0, objToRead.Length);

            return bDestination;
        }

        /// <summary>
        /// Writes the object value to the destination byte array at the specified destination index with the specified length.
        /// </summary>
        /// <param name="destinationArray">the destination array</param>
        /// <param name="destinationIndex">the index of the destination array where object has to be written</param>
        /// <param name="objToWrite">the object that has to be written to the destination array</param>
        /// <param name="length">the number of bytes that has to be written</param>
        protected void WriteToArray(byte[] destinationArray, int destinationIndex, object objToWrite, int length)
        {
            // The length picks the conversion. Lengths 1, 2, 4 and 8 unbox objToWrite as byte,
            // ushort, uint and ulong, and any other length treats it as a byte array. Unboxing
            // needs the exact boxed type, so a boxed int passed with length 2 throws
            // InvalidCastException.
            byte[] bytes = new byte[length];

            switch (length)
            {
                case 1:
                    bytes[0] = (byte)objToWrite;
                    break;
                case 2:
                    // BitConverter writes in machine byte order, the counterpart of the Read
                    // helpers above, so a value written and read back on the same machine comes
                    // back unchanged.
                    bytes = BitConverter.GetBytes((ushort)objToWrite);
                    break;
                case 4:
                    bytes = BitConverter.GetBytes((uint)objToWrite);
                    break;
                case 8:
                    bytes = BitConverter.GetBytes((ulong)objToWrite);
                    break;
                default:
                    // In this branch the copy uses the source array's own length rather than the
                    // length argument, so the number of bytes written equals objToWrite's length.
                    bytes = (byte[])objToWrite;
                    break;
            }
            //Write the object to the destination byte array.
            Array.Copy(bytes, 0, destinationArray, destinationIndex, bytes.Length);
        }


        /// <summary>
        /// Returns the type code of the current PLC.
        /// </summary>
        protected byte GetMicroSmartTypeID()
        {
            //Get the plc type from the global functions
            switch (GlobalFunctions.PLCType)
            {
                // Maps the global PLC type to a type code of the kind stored at byte 2. C10ML maps
                // to the C10R2 code and C14ML to the C16R2 code. C24ML and every type not listed
                // fall to the C24R2 code.
                case EnumPLCTypes.FC5A_C10ML:
                    return (byte)ValterenTypeCode.FC5A_C10R2;
                case EnumPLCTypes.FC5A_C14ML:
                    return (byte)ValterenTypeCode.FC5A_C16R2;
                case EnumPLCTypes.FC4A_C10R2:
                    return (byte)ValterenTypeCode.FC4A_C10R2;
                case EnumPLCTypes.FC4A_C16R2:
                    return (byte)ValterenTypeCode.FC4A_C16R2;
                case EnumPLCTypes.FC4A_D20:
                    return (byte)ValterenTypeCode.FC4A_D20;
                case EnumPLCTypes.FC4A_C24R2:
                    return (byte)ValterenTypeCode.FC4A_C24R2;
                case EnumPLCTypes.FC4A_D40:
                    return (byte)ValterenTypeCode.FC4A_D40;
                case EnumPLCTypes.FC4A_D20R:
                    return (byte)ValterenTypeCode.FC4A_D20R;
                case EnumPLCTypes.FC5A_C24ML:
                default:
                    return (byte)ValterenTypeCode.FC5A_C24R2;
            }
        }

        /// <summary>
        /// Checks whether the PLC supports prohibiting the upload of the user program
        /// </summary>
        /// <returns></returns>
        public bool IsProhibitingUploadSupported()
        {
            // Eleven types answer true: the five FC4A types other than C10R2 and the six FC5A
            // types. FC4A_C10R2, OpenNet and the FT1A types fall to false.
            bool prohibitingUploadSupported = false;

            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                case EnumPLCTypes.FC5A_C10ML:
                case EnumPLCTypes.FC5A_C14ML:
                case EnumPLCTypes.FC5A_C24ML:
                case EnumPLCTypes.FC5A_D16ML:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    prohibitingUploadSupported = true;
                    break;
                default:
                    prohibitingUploadSupported = false;
                    break;
            }

            return prohibitingUploadSupported;
        }

        /// <summary>
        /// Checks whether the PLC supports the MEMORY CARTRIDGE Download Functionality
        /// </summary>
        /// <returns></returns>
        public bool IsMemoryCartridgeDownloadSupported()
        {
            // Same list without D16ML, D32 and D12, so only the five FC4A types and the three FC5A
            // C types answer true.
            bool memoryDownloadSupported = false;

            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            switch(plcType)
            {
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                case EnumPLCTypes.FC5A_C10ML:
                case EnumPLCTypes.FC5A_C14ML:
                case EnumPLCTypes.FC5A_C24ML:
                    memoryDownloadSupported = true;
                    break;
                default:
                    memoryDownloadSupported = false;
                    break;
            }

            return memoryDownloadSupported;
        }

        /// <summary>
        /// Get PLC Type from the FAS data base
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetPlcType()
        {
            return m_PLCType;
        }

        /// <summary>
        /// Get Input allocated for Stop
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetStopInput()
        {
            return stopInput;
        }

        /// <summary>
        /// Get Input allocated for Reset
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetResetInput()
        {
            return resetInput;
        }

        /// <summary>
        /// Get IR From where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetKeepIRFrom()
        {
            return InternalRelayFirstOperand;
        }

        /// <summary>
        /// Get IR To where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetKeepIRTo()
        {
            return internalRelayLastOperand;
        }

        /// <summary>
        /// Get SFR From where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetKeepSFRFrom()
        {
            // Returns 0 here rather than the shift register fields; GetSRKeepDesignationAsString
            // is the member that shows those fields.
            return 0;
        }

        /// <summary>
        /// Get SFR To where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetKeepSFRTo()
        {
            return 0;
        }

        /// <summary>
        /// Get CNT From where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetClearCNTFrom()
        {
            // The counter range methods also return 0 in this class, whatever counterFirstOperand
            // and counterLastOperand hold.
            return 0;
        }

        /// <summary>
        /// Get CNT To where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetClearCNTTo()
        {
            return 0;
        }

        /// <summary>
        /// Get DR From where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetClearDRFrom()
        {
            return dataRegisterFirstOperand;
        }

        /// <summary>
        /// Get DR To where to save the data in memory FAS
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetClearDRTo()
        {
            return dataRegisterLastOperand;
        }

        /// <summary>
        /// Get Interrupt Value for the group
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public virtual ushort GetInterruptInput(int group)
        {
            // The byte layout depends on the global PLC type. For D16ML, D32 and D12 the value
            // sits every 12 bytes from 94, so group 0 reads byte 94 and group 1 reads byte 106.
            // For other types it sits every 2 bytes from 20, so group 0 reads byte 20 and group 1
            // reads byte 22. The byte is widened to ushort for IsInterruptInput.
            EnumPLCTypes plc = GlobalFunctions.PLCType;
            if (plc == EnumPLCTypes.FC5A_D16ML || plc == EnumPLCTypes.FC5A_D32 || plc == EnumPLCTypes.FC5A_D12)
            {
                return arrFunctionAreaSettings[94 + group * 12];
            }
            else
            {
                return arrFunctionAreaSettings[20 + group * 2];
            }            
        }
        
        /// <summary>
        /// Get Catch Input Value for the group
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public virtual ushort GetCatchInput(int group)
        {
            return 0;
        }

        /// <summary>
        /// Get the preset of the timer interrupt
        /// </summary>
        /// <returns></returns>
        public virtual ushort GetTimerInterruptPreset()
        {
            return timerInterruptInterval;
        }

        /// <summary>
        /// Get Function Area Setting Length
        /// </summary>
        public virtual int FunctionAreaSettingsSize
        {
            get
            {
                return functionAreaSize;
            }

            set
            {
                functionAreaSize = value;
            }
        }

        /// <summary>
        /// Returns whether the plc is in endian mode or not.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsEndianUpperWord
        {
            get
            {
                // True when bit 4 (0x10) of byte 87 is clear. GetFaEndianAsString reads the same
                // bit and shows the lower-word text when it is set.
                return ((arrFunctionAreaSettings[87] & 0x10) == 0x00);// 0 indicate lower 1 indicate higher
            }
        }

        /// <summary>
        /// Represents the checking of FAS.
        /// </summary>
        public virtual void CheckFunctionAreaSettings()
        {
            
        }

        /// <summary>
        /// Loads the FAS for Radio buttons group checking and enable the TOG if already selected in FAS.
        /// </summary>
        public virtual void InitializeFunctionAreaSetting()
        {
        }

        /// <summary>
        /// Returns the number of input groups supported for special inputs.
        /// </summary>
        /// <returns></returns>
        public virtual int GetSpecialInputGroupCount()
        {
            // The comparison and input filter loops in this class are written for groups 1 to 4
            // directly instead of calling this method.
            return 4;
        }

        public bool IsInterruptInput(int group)
        {
            // Only 0x81, 0x82 and 0x83 count as an interrupt; 0x80 or a value with other bits set
            // does not. GetInterruptInput can run up to three times here, once per comparison.
            if (GetInterruptInput(group) == 0x83 || GetInterruptInput(group) == 0x81 || GetInterruptInput(group) == 0x82)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// To Get the boud Rate from the byte values
        /// </summary>
        /// <param name="cCommFormat"></param>
        /// <returns></returns>
        public string GetBaudRate(byte cCommFormat)
        {
            // Only the low three bits count, which gives eight rates. The loop doubles from 1200,
            // except that 19200 and 38400 step up by adding 19200. Codes 0 to 7 give 1200, 2400,
            // 4800, 9600, 19200, 38400, 57600 and 115200. For code 7 the last step starts at
            // 57600, fails the range test and doubles to 115200.
            int result = 1200;

            for (int i = 0; i < (cCommFormat & 0x07); i++)
            {
                if (result >= 19200 && result < 57600)
                {
                    result += 19200;
                }
                else
                {
                    result *= 2;
                }

            }

            return result.ToString();
        }

        /// <summary>
        /// To Get the No of Data Bits from the byte values
        /// </summary>
        /// <param name="cCommFormat"></param>
        /// <returns></returns>
        public string GetDataBits(byte cCommFormat)
        {
            // Bit 5 (0x20) set means 8 data bits and clear means 7;
            // SetCommunicationSettingsForSerialCommunication writes the same bit.
            if ((cCommFormat & 0x20) != 0)
            {
                return "8";
            }

            return "7";
        }

        /// <summary>
        /// To Get the Parity from the byte values
        /// </summary>
        /// <param name="cCommFormat"></param>
        /// <returns></returns>
        public string GetParity(byte cCommFormat)
        {
            // Bits 3 and 4 hold the parity: 0 is none, 1 odd and 2 even, and the remaining pattern
            // 3 gives an empty string. Example: format 0x13 gives (0x13 >> 3) & 3 = 2, which is
            // even.
            switch ((cCommFormat >> 3) & 0x03)
            {
                case 0:
                    return xmlResourceManager.GetMLString("NONE_0");
                case 1:
                    return xmlResourceManager.GetMLString("IDS_ODD");
                case 2:
                    return xmlResourceManager.GetMLString("IDS_EVEN");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// To Get the No of Stop bits from the byte values
        /// </summary>
        /// <param name="cCommFormat"></param>
        /// <returns></returns>
        public string GetStopBit(byte cCommFormat)
        {
            // Bit 6 (0x40) set means 2 stop bits and clear means 1.
            if ((cCommFormat & 0x40) != 0)
            {
                return "2";
            }

            return "1";
        }

        /// <summary>
        /// This Function is called to get the Value of Communication Format for FC Ports
        /// </summary>
        /// <param name="nIndex"></param>
        public virtual byte GetCommFormatPort(int nIndex)
        {
            // Format bytes sit at 35 and 39 for ports 1 and 2 and then every five bytes from 96
            // for ports 3 to 5. Any other port number returns 0, which the decoders read as 1200
            // baud, 7 data bits, no parity and 1 stop bit.
            switch (nIndex)
            {
                case 1:
                    return arrFunctionAreaSettings[35];
                case 2:
                    return arrFunctionAreaSettings[39];
                case 3:
                    return arrFunctionAreaSettings[96];
                case 4:
                    return arrFunctionAreaSettings[101];
                case 5:
                    return arrFunctionAreaSettings[106];
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Gets the baud rate of the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetPortBaudRate(int port)
        {
            // Each GetPort* decoder reads the port's format byte afresh from the array, so a
            // change to the array shows up on the next call without any decoding step.
            return GetBaudRate(GetCommFormatPort(port));
        }

        /// <summary>
        /// To get No Of Data Registers allocated for Status
        /// </summary>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public virtual string GetPortStatusDR(int portNo)
        {
            return string.Empty;

        }

        /// <summary>
        /// To get No Of Data Registers allocated transmission wait time
        /// </summary>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        public virtual string GetPortTransmissionWaitTime(int portNumber)
        {
            return string.Empty;
        }       

        /// <summary>
        ///To get No Of Data Registers allocated for a singledr request
        /// </summary>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        public virtual bool GetPortSingleDrRequest(int portNumber)
        {
            // False here. Both Modbus master comparisons pass this result to
            // ListCommandRequestData as its last argument.
            return false;
        }

        /// <summary>
        /// Gets the data bits of the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetPortDataBits(int port)
        {
            return GetDataBits(GetCommFormatPort(port));
        }

        /// <summary>
        /// Gets the parity of the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetPortParity(int port)
        {
            return GetParity(GetCommFormatPort(port));
        }

        /// <summary>
        /// Gets the stop bits of the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetPortStopBit(int port)
        {
            return GetStopBit(GetCommFormatPort(port));
        }

        /// <summary>
        /// Returns the Com Mode Port in Byte
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public virtual byte GetCommModePort(int nIndex)
        {
            // Mode bytes follow the format bytes: 36 and 40 for ports 1 and 2, then 97, 102, 107
            // and 112 for ports 3 to 6. Any other port returns 0, which GetCommunicationPrt
            // decodes as the maintenance protocol.
            switch (nIndex)
            {
                case 1:
                    return arrFunctionAreaSettings[36];
                case 2:
                    return arrFunctionAreaSettings[40];
                case 3:
                    return arrFunctionAreaSettings[97];
                case 4:
                    return arrFunctionAreaSettings[102];
                case 5:
                    return arrFunctionAreaSettings[107];
                case 6:
                    return arrFunctionAreaSettings[112];
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Returns the Selected Protocol at specified port.
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual Communication GetCommunicationPrt(int port)
        {
            // Ports above GetPlcComPortCount answer UNUSED before the mode byte is read. A nonzero
            // low nibble means modem whatever the high nibble holds, so 0x61 is modem while 0x60
            // is Modbus RTU master. High nibbles 0xA0 to 0xF0 fall through to maintenance, as 0x00
            // does.
            if (port > GetPlcComPortCount())
            {
                return Communication.UNUSED;
            }

            byte comModePort = GetCommModePort(port);

            if ((comModePort & 0x0F) != 0)
            {
                return Communication.MODEM_PROTOCOL;
            }

            switch (comModePort & 0xF0)
            {
                case 0x00:
                    return Communication.MAINTENANCE_PROTOCOL;
                case 0x10:
                    return Communication.USER_PROTOCOL;
                case 0x20:
                    return Communication.DataLinkMaster;
                case 0x30:
                    return Communication.DataLinkSlave;
                case 0x40:
                    return Communication.ModbusRTUSlave;
                case 0x50:
                    return Communication.ModbusASCIISlave;
                case 0x60:
                    return Communication.ModbusRTUMaster;
                case 0x70:
                    return Communication.ModbusASCIIMaster;
                case 0x80:
                    return Communication.ModbusTCPMaster;
                case 0x90:
                    return Communication.ModbusTCPSlave;
                default:
                    break;
            }

            return Communication.MAINTENANCE_PROTOCOL;
        }

        /// <summary>
        /// Returns the no of com ports for the Plc
        /// </summary>
        /// <returns></returns>
        public virtual int GetPlcComPortCount()
        {
            // Decided from the type code at byte 2 of the array, not from the global PLC type. The
            // three FC4A D codes give 2 ports, the FC5A C24R2 code 5 and the FC4A C10R2 code 1.
            // Every other code gives 2, including the C10R2 and C16R2 FC5A codes.
            ValterenTypeCode Plctype = (ValterenTypeCode)arrFunctionAreaSettings[2];
            switch (Plctype)
            {
                case ValterenTypeCode.FC4A_D20:
                case ValterenTypeCode.FC4A_D40:
                case ValterenTypeCode.FC4A_D20R:
                    return 2;
                case ValterenTypeCode.FC5A_C24R2:
                    return 5;
                case ValterenTypeCode.FC4A_C10R2:
                    return 1;
                default:
                    return 2;
            }

        }

        /// <summary>
        /// Gets the timeout in ms for the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetPortTimeout(int port)
        {
            // The stored byte counts tens of milliseconds, so 50 gives "500", the value
            // CheckFunctionAreaSettings treats as a port's default. The ushort cast cannot
            // overflow because 255 × 10 is 2550. An unknown port gives "0".
            byte timeout = (byte)0;
            switch (port)
            {
                case 1:
                    timeout = arrFunctionAreaSettings[34];
                    break;
                case 2:
                    timeout = arrFunctionAreaSettings[38];
                    break;
                case 3:
                    timeout = arrFunctionAreaSettings[95];
                    break;
                case 4:
                    timeout = arrFunctionAreaSettings[100];
                    break;
                case 5:
                    timeout = arrFunctionAreaSettings[105];
                    break;
                case 6:
                    timeout = arrFunctionAreaSettings[110];
                    break;
                default:
                    break;
            }
            return ((ushort)(timeout * 10)).ToString();
        }

        /// <summary>
        /// Gets the communication device according to the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetPortCommunicationDevice(int port)
        {
            // Device bytes come last in each port block: 41 and 42 for ports 1 and 2, then 98,
            // 103, 108 and 113. An unknown port returns "0" from the local zero.
            byte comDevice = (byte)0;
            switch (port)
            {
                case 1:
                    return arrFunctionAreaSettings[41].ToString();
                case 2:
                    return arrFunctionAreaSettings[42].ToString();
                case 3:
                    return arrFunctionAreaSettings[98].ToString();
                case 4:
                    return arrFunctionAreaSettings[103].ToString();
                case 5:
                    return arrFunctionAreaSettings[108].ToString();
                case 6:
                    return arrFunctionAreaSettings[113].ToString();
                default:
                    return comDevice.ToString();
            }
        }

        /// <summary>
        /// Gets the communication refresh settings
        /// </summary>        
        public virtual string GetCommunicationRefreshSettings()
        {
            // Bit 2 (value 4) of byte 93 selects the EVERY_10_MS text; when it is clear the
            // IN_END_PROCESSING text is used.
            string communicationRefreshSettings = string.Empty; 
            if ((arrFunctionAreaSettings[93] & 4).Equals(4))
            {
                communicationRefreshSettings = xmlResourceManager.GetMLString("EVERY_10_MS");
            }
            else
            {
                communicationRefreshSettings = xmlResourceManager.GetMLString("IN_END_PROCESSING");
            }

            return communicationRefreshSettings;
        }

        /// <summary>
        /// Gets the clear slave numbers settings
        /// </summary>        
        public virtual string GetClearDRsForSlaveAddresses()
        {
            // Reads the decoded IsClearDRsForSlaveAddresses flag rather than a byte of the array.
            string isClearDRsForSlaveAddresses = string.Empty;
            if (IsClearDRsForSlaveAddresses)
            {
                isClearDRsForSlaveAddresses = xmlResourceManager.GetMLString("IDS_USED", "USED");
            }
            else
            {
                isClearDRsForSlaveAddresses = xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED");
            }

            return isClearDRsForSlaveAddresses;
        }

        /// <summary>
        /// gets the com input select port for modbus rtu and ascii master
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public virtual byte GetCommSelectInputPort(int nIndex)
        {
            // The low nibble of each port's first parameter byte is returned, or 255 when the
            // select input is disabled.
            switch (nIndex)
            {
                // Select input bytes open each port block: 33 and 37 for ports 1 and 2, then 94,
                // 99, 104 and 109. An unknown port returns 0.
                case 1:
                    return SelectInputValue(arrFunctionAreaSettings[33]);
                case 2:
                    return SelectInputValue(arrFunctionAreaSettings[37]);
                case 3:
                    return SelectInputValue(arrFunctionAreaSettings[94]);
                case 4:
                    return SelectInputValue(arrFunctionAreaSettings[99]);
                case 5:
                    return SelectInputValue(arrFunctionAreaSettings[104]);
                case 6:
                    return SelectInputValue(arrFunctionAreaSettings[109]);
                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// 255 passes through unchanged as the disabled marker. Any other value keeps only its low
        /// nibble, so 0x23 becomes 3 and 0xF0 becomes 0.
        /// </summary>
        protected static byte SelectInputValue(byte value)
        {
            return value == 255 ? (byte)255 : (byte)(value & 0x0F);
        }

        /// <summary>
        /// Gets the retry count in cycles applicable to only modbus rtu and ascii master
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetPortRetryCycle(int port)
        {
            // The value shown is the select input number from GetCommSelectInputPort, or the
            // IDS_M97FASMessage_021 text when that number is 255. CheckFunctionAreaSettings
            // compares against that same text to find ports whose select input is set.
            byte modeSelectionInput = GetCommSelectInputPort(port);

            // 255 means the select input is disabled.
            if (modeSelectionInput == 255)
            {
                return xmlResourceManager.GetMLString("IDS_M97FASMessage_021");
            }
            return modeSelectionInput.ToString();
        }

        /// <summary>
        /// Gets the update status in case of modbus rtu and ascii master
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual bool GetCommSelectErrorStatusUpdate(int port, List<ushort> modBusInfo)
        {
            // False in the base class. CheckFunctionAreaSettings sets errorUpdateEnabled for each
            // Modbus table entry where GetErrorStatusUpdate returns false. With this base answer
            // every entry does so, unless a derived class overrides the method.
            return false;
        }

        /// <summary>
        /// Gets the update status in tcp client, rtu and ascii master
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual bool GetErrorStatusUpdate(int port, List<ushort> modBusInfo)
        {
            return GetCommSelectErrorStatusUpdate(port, modBusInfo);
        }        

        /// <summary>
        ///  gets the mode selection input step, applicable to serial and tcp master
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public virtual string GetModeSelectionInputAsString(int port)
        {
            // Same 255 handling, but other values are formatted as an input operand. The select
            // input 3 becomes the IDS_INPUT_CHARACTER prefix followed by 0003.
            byte modeSelectionInput = GetCommSelectInputPort(port);

            // Same 255 test as GetPortRetryCycle.
            if (modeSelectionInput == 255)
            {
                return xmlResourceManager.GetMLString("IDS_M97FASMessage_021");
            }
            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), modeSelectionInput);
        }

        /// <summary>
        /// Adds key matrix error messages
        /// </summary>
        public void AddKeyMatrixErrorMessage()
        {
            // Adds one error with the FAS facility to the current message list. The text is the
            // same for every failing key matrix check and carries no key set number.
            string errorMessage = xmlResourceManager.GetMLString("IDS_KEYMATRIX_ERR");

            IError error = new MessageHandler.Error();
            error.ErrorMessage = errorMessage;
            error.ModuleType = Facility.FAS;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        /// <summary>
        /// This method checks data validity of the key matrix settings
        /// </summary>
        /// <returns>
        /// Returns true if no error. False otherwise
        /// </returns>
        public virtual bool IsKeyMatrixSettingValid()
        {
            // Checks the five key sets in order and stops at the first failure, so each call adds
            // at most one key matrix error. For each enabled set, the input range is checked for
            // NumberOfInputs bits, and both the output range and the internal relay range are
            // checked for NumberOfOutputs bits.
            string inputAddress = string.Empty;
            string outputAddress = string.Empty;
            string internalRelayAddress = string.Empty;

            TagValidator mTagValidator = TagValidator.Instance;

            for (int i = 0; i < 5; ++i)
            {
                if (keyMatrix.KeySetEnabled[i])
                {
                    inputAddress = KeyMatrix.GetInputRelayOperandString(i);
                    if (!mTagValidator.OperandRangeCheck(inputAddress, EnumDataTypes.Bit, (uint) keyMatrix.NumberOfInputs[i]))
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }

                    outputAddress = keyMatrix.GetOutputRelayOperandString(i);
                    if (!mTagValidator.OperandRangeCheck(outputAddress, EnumDataTypes.Bit, (uint)keyMatrix.NumberOfOutputs[i]))
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }

                    //Outputs below 30 are not allowed for the FC5A-Brick
                    if (GlobalFunctions.GetAllocationNumberValue(outputAddress) < 30
                        && GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType))
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }

                    // The internal relay block is sized by the number of outputs, the same count
                    // used for the output range above.
                    internalRelayAddress = keyMatrix.GetInternalRelayOperandString(i);
                    if (!mTagValidator.OperandRangeCheck(internalRelayAddress, EnumDataTypes.Bit, (uint)keyMatrix.NumberOfOutputs[i]))
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }

                    // Internal relay allocations of 8000 or above fail even after the range check
                    // has passed.
                    if (GlobalFunctions.GetAllocationNumberValue(internalRelayAddress) >= 8000)
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Represents the check for functionality area settings.
        /// </summary>
        /// <param name="program">The current program.</param>
        /// <param name="a_SymbolTable"></param>
        public virtual void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable a_SymbolTable)
        {
            // program must also be an ILadder, because this cast throws InvalidCastException
            // otherwise. The firmware-level work below runs only for FC5A bricks, but the byte 39
            // adjustment at the end runs for every PLC.
            ILadder currentLadder = (ILadder)program;
            //Checking the PLC CPU type
            //And Message Handling for the Communication Ports Settings only for FC5A PLC type.            
            if (program.GetPlc().IsFc5aBrick())
            {
                // Each table entry is keyed by port number, and the key is later passed to
                // GetErrorStatusUpdate. Its value is read here as three header words followed by
                // four words per command.
                Hashtable htModbusInfo = program.GetModbusInfo();
                bool errorUpdateEnabled = false;
                foreach (DictionaryEntry entry in htModbusInfo)//Loop for the Com Ports Modbus Tcp, Rtu/Ascii master settings                
                {
                    List<ushort> modBusInfo = (List<ushort>)entry.Value;
                    if (modBusInfo.Count > 3)//modbus info contains Command Number(2X), Size of DR offset(2X) and Modbus command info(10X)
                    {
                        // Example: a list of 11 words gives (11 - 3) / 4 = 2 commands. A list of
                        // 1023 words gives 255 and is still checked. One more block makes 256,
                        // which adds the error and checks no commands for that entry.
                        int numOfCommands = (modBusInfo.Count - 3) / 4;
                        if (numOfCommands > 255)
                        {
                            string error = xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006");
                            IError commInfoError = new MessageHandler.Error();
                            commInfoError.ErrorMessage = error;
                            commInfoError.ModuleType = Facility.FAS;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(commInfoError);
                            numOfCommands = 0;
                        }
                        for (int i = 0; i < numOfCommands; i++)
                        {
                            // For each command, word 0 carries flags, word 1 the operand size and
                            // word 2 a register number. When bit 7 of word 0 is set, register 123
                            // becomes D0123 and is range-checked for size words. The first failing
                            // command adds one error and ends the check for this entry.
                            uint opearndSize = modBusInfo[3 + i * 4 + 1];
                            if ((modBusInfo[3 + i * 4] & 0x80) != 0)
                            {
                                string dataStart = "D";
                                string dataValueAsString;
                                ushort dataValue = modBusInfo[3 + i * 4 + 2];
                                dataValueAsString = dataStart + dataValue.ToString("0000");
                                if (!TagValidator.Instance.OperandRangeCheck(dataValueAsString, EnumDataTypes.Word, opearndSize))
                                {
                                    string dataRegisterError = xmlResourceManager.GetMLString("IDS_EXTRA_DATAREGISTER_DISABLED");
                                    IError extraDataError = new MessageHandler.Error();
                                    extraDataError.ErrorMessage = dataRegisterError;
                                    extraDataError.ModuleType = Facility.FAS;
                                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(extraDataError);
                                    break;
                                }
                            }
                        }
                    }

                    // Evaluated for every entry, including those with three or fewer words. The
                    // key is unboxed to int, so the table's keys must be boxed ints.
                    if (!GetErrorStatusUpdate((int)entry.Key, modBusInfo))
                    {
                        errorUpdateEnabled = true;
                    }
                }

                // IsKeyMatrixSettingValid is called for the messages it adds; its return value
                // does not change the flow here.
                if (null != keyMatrix)
                {
                    // check key matrix settings validity
                    IsKeyMatrixSettingValid();
                }

                // Start Deciding Firmware version needed for the ladder and FAS data base.               
                byte updated_version = 1;//Minimum Version is 1.10
                // updated_version only rises. Every check below goes through UpgradeVersionNo, so
                // in this class the order of checks does not change the outcome. The stored value
                // is the largest level that any rule asks for.
                int noOfRungs = ((IProgram)currentLadder).GetRungCount();//no of rungs in current ladder                    

                for (int rungNumber = 0; rungNumber < noOfRungs; rungNumber++)
                {
                    IRung rung = ((IProgram)currentLadder).GetRung(rungNumber);//To get the current rung
                    // Null rungs, commented rungs and null elements are skipped, so their
                    // instructions do not raise the level.
                    if (null != rung && (!rung.IsRungCommented()))
                    {
                        for (int rungElementNumber = 0; rungElementNumber < rung.GetRungElementCount(); rungElementNumber++)
                        {
                            IRungElement rungElement = rung.GetRungElement(rungElementNumber);
                            if (null != rungElement)
                            {
                                // The coil type numbers below are matched as plain codes, and each
                                // case names the minimum level that type needs. Types 1115 and
                                // 1116 count only with the Double data type, and 1052 and 1054
                                // only with TEXT.
                                int type = rungElement.GetCoilType();
                                switch (type)
                                {
                                    case 1315:
                                        UpgradeVersionNo(ref updated_version, 2);
                                        break;
                                    case 1097:
                                    case 1098:
                                    case 1117:
                                    case 1118:
                                    case 1319:
                                    case 1320:
                                    case 1321:
                                    case 1322:
                                    case 1323:
                                    case 1324:
                                    case 1325:
                                    case 1326:
                                    case 1327:
                                    case 1328:
                                    case 1329:
                                    case 1330:
                                    case 1331:
                                    case 1332:
                                    case 1333:
                                        UpgradeVersionNo(ref updated_version, 3);
                                        break;

                                    case 1101:
                                    case 1343:
                                        UpgradeVersionNo(ref updated_version, 4);
                                        break;

                                    case 1115:
                                    case 1116:
                                        {
                                            if (rungElement.DataType == EnumDataTypes.Double)
                                                UpgradeVersionNo(ref updated_version, 3);
                                        }

                                        break;
                                    case 1052:
                                    case 1054:
                                        {
                                            if (rungElement.DataType == EnumDataTypes.TEXT)
                                                UpgradeVersionNo(ref updated_version, 3);
                                        }
                                        break;
                                    case 1090:
                                    case 1091:
                                    case 1261:
                                        // For these three types the first operand is examined.
                                        // When it is neither a server nor a client connection
                                        // string, its tag name is converted to a number and values
                                        // above 2 ask for level 2. For type 1091 on an FC5A PLC,
                                        // any communication data item containing both "(" and "V"
                                        // asks for level 3.
                                        OperandStruct operand = rungElement.GetOperand(0);
                                        if (!GlobalFunctions.IsValidServerConnectionString(operand.AllocationNumber) && !GlobalFunctions.IsValidClientConnectionString(operand.AllocationNumber))
                                        {
                                            int number;
                                            GlobalFunctions.ConvertStringToInt32(a_SymbolTable.GetTagName(operand.AllocationNumber), out number);
                                            if (number > 2)
                                                UpgradeVersionNo(ref updated_version, 2);

                                            if (rungElement.GetCoilType() == 1091
                                                && program.GetPlc().IsFc5a())
                                            {
                                                for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); ++i)
                                                {
                                                    string communicationData = rungElement.GetCommunicationData(i);
                                                    if (!String.IsNullOrEmpty(communicationData) && communicationData.Contains("(") && communicationData.Contains("V"))
                                                    {
                                                        UpgradeVersionNo(ref updated_version, 3);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case 1103:
                                    case 1104:
                                    case 1131:
                                    case 1344:
                                    case 1345:
                                    case 1346:
                                    case 1347:
                                    case 1348:
                                    case 1349:
                                    case 1350:
                                        UpgradeVersionNo(ref updated_version, 4);
                                        break;
                                    case 1340:
                                    case 1341:
                                    case 1342:
                                        UpgradeVersionNo(ref updated_version, 3);
                                        break;
                                    case 1334:
                                    case 1335:
                                    case 1336:
                                    case 1337:
                                    case 1338:
                                    case 1339:
                                        {
                                            // When the symbol is missing, continue moves on to the
                                            // next rung element, since in C# continue applies to
                                            // the enclosing loop rather than the switch. Only a
                                            // tag whose name equals the localized OR text asks for
                                            // level 3.
                                            OperandStruct operandType = rungElement.GetOperand(0);
                                            ISymbol tagOperand = a_SymbolTable.Find(operandType.AllocationNumber);
                                            if (tagOperand == null)
                                                continue;

                                            string orTag = xmlResourceManager.GetMLString("IDS_OR", "OR");
                                            if (tagOperand.GetTagName() == orTag)
                                                UpgradeVersionNo(ref updated_version, 3);
                                        }
                                        break;
                                    case 1295:
                                        // Communication data item 7 must be numeric text, because
                                        // int.Parse throws FormatException otherwise. Values above
                                        // 10000 ask for level 11, the highest level requested
                                        // anywhere in this method.
                                        if (int.Parse(rungElement.GetCommunicationData(7)) > 10000)
                                        {
                                            UpgradeVersionNo(ref updated_version, 11);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // End (for Rung elements)

                if ((GetCommunicationPrt(2) == Communication.ModbusRTUMaster)
                    || (GetCommunicationPrt(2) == Communication.ModbusASCIIMaster))
                {
                    // For Modbus master on port 2, an empty Modbus table adds a corrupt-data
                    // error. Otherwise the entry under key 2 asks for level 2 when its first word
                    // is 0xFFFE. The Hashtable indexer returns null for a missing key, and the
                    // null test covers that case.
                    int modBusCount = program.GetModbusInfo().Count;
                    if (modBusCount.Equals(0))
                    {
                        string error = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                        IError commInfoError = new MessageHandler.Error();
                        commInfoError.ErrorMessage = error;
                        commInfoError.ModuleType = Facility.FAS;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(commInfoError);
                    }
                    else
                    {
                        List<ushort> modBusInfo = (List<ushort>)program.GetModbusInfo()[2];
                        if (modBusInfo != null && modBusInfo.Count >= 3)//no of commands, max input data size, max output data size
                        {
                            if (modBusInfo[0] == 0xFFFE)
                            {
                                UpgradeVersionNo(ref updated_version, 2);
                            }
                        }
                    }
                }


                // check the COM settings of port 3 and above
                int portCount = GetPlcComPortCount();
                // Ports 3 up to the port count are compared with one default profile: maintenance
                // protocol, 9600 baud, 7 data bits, even parity, 1 stop bit, 500 ms timeout,
                // device 0 and select input disabled. The first port that differs in any item asks
                // for level 2 and ends the loop. A PLC with two ports skips the loop entirely.
                for (int port = 3; port <= portCount; port++)
                {
                    if ((GetCommunicationPrt(port) != Communication.MAINTENANCE_PROTOCOL)
                        || !GetPortBaudRate(port).Equals("9600") || !GetPortDataBits(port).Equals("7")
                        || !GetPortParity(port).Equals(xmlResourceManager.GetMLString("IDS_EVEN"))
                        || !GetPortStopBit(port).Equals("1") || !GetPortTimeout(port).Equals("500")
                        || !GetPortCommunicationDevice(port).Equals("0") || !GetPortRetryCycle(port).Equals(xmlResourceManager.GetMLString("IDS_M97FASMessage_021")))
                    {
                        UpgradeVersionNo(ref updated_version, 2);
                        // FW ver. 1.20 exit this routine
                        break;
                    }
                }

                //Checking for seriall port 1.
                Communication switchSetting = GetCommunicationPrt(1);
                // Any Modbus slave protocol on port 1, including TCP slave, asks for level 4, and
                // so does Modbus TCP master or slave on port 2 below.
                if ((switchSetting == Communication.ModbusRTUSlave) ||
                    (switchSetting == Communication.ModbusASCIISlave) ||
                    (switchSetting == Communication.ModbusTCPSlave))
                {
                    UpgradeVersionNo(ref updated_version, 4);
                }

                //Checking for TCP Client and TCP Server.
                switchSetting = GetCommunicationPrt(2);
                if ((switchSetting == Communication.ModbusTCPMaster) ||
                    (switchSetting == Communication.ModbusTCPSlave))
                {
                    UpgradeVersionNo(ref updated_version, 4);
                }

                // Second pass over ports 3 and above. Modbus master needs a non-empty Modbus table
                // and then asks for level 5. Data link and Modbus serial slave ask for 5.
                // Maintenance or user protocol ask for 5 only at 57600 or 115200 baud.
                for (int port = 3; port <= portCount; port++)
                {
                    switchSetting = GetCommunicationPrt(port);

                    switch (switchSetting)
                    {
                        case Communication.ModbusRTUMaster:
                        case Communication.ModbusASCIIMaster:
                            int modBusCount = htModbusInfo.Count;
                            if (modBusCount.Equals(0))
                            {
                                string error = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                                IError commInfoError = new MessageHandler.Error();
                                commInfoError.ErrorMessage = error;
                                commInfoError.ModuleType = Facility.FAS;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(commInfoError);
                            }
                            else
                            {
                                UpgradeVersionNo(ref updated_version, 5);
                            }
                            break;

                        case Communication.DataLinkMaster:
                        case Communication.DataLinkSlave:
                        case Communication.ModbusRTUSlave:
                        case Communication.ModbusASCIISlave:
                            UpgradeVersionNo(ref updated_version, 5);
                            break;
                        case Communication.MAINTENANCE_PROTOCOL:
                        case Communication.USER_PROTOCOL:
                            if ((GetPortBaudRate(port).Equals("57600")) || (GetPortBaudRate(port).Equals("115200")))
                            {
                                UpgradeVersionNo(ref updated_version, 5);
                            }
                            break;
                        default:
                            break;
                    }
                }// end of port loop 

                //Upgrade to 1.50 if Key matrix is set
                if (KeyMatrix.KeyMatrixSettingsExist())
                {
                    UpgradeVersionNo(ref updated_version, 4);
                }

                // Bits 4 and 3 of byte 87 ask for levels 2 and 3, and bit 6 of byte 75 below asks
                // for 3.
                if ((ASInterfaceMasterSettings & (byte)0x10) > 0) //Check whether the bit is set
                {
                    UpgradeVersionNo(ref updated_version, 2);
                }

                if ((ASInterfaceMasterSettings & (byte)0x8) > 0)//Check whether the bit is set
                {
                    UpgradeVersionNo(ref updated_version, 3);
                }

                if ((arrFunctionAreaSettings[75] & 0x40) > 0) //Check whether the bit is set
                {
                    UpgradeVersionNo(ref updated_version, 3);
                }

                // These helpers follow the same upward-only rule. Power-up RUN/STOP values 1 or 2,
                // the 10 ms refresh and clearing the slave data registers each ask for level 5,
                // and a temperature control module in the ladder asks for 6.
                CalFWVersionForRunStopSelectionAtPowerUp(ref updated_version);
                CalFWVersionForRefreshIn10msSelected(ref updated_version);
                CalFWVersionForIsClearDRsForSlaveNumber(ref updated_version);
                CalFWVersionForTemperatureControlModule(ref updated_version, currentLadder);

                // Protection modes 6 and 7 both have bit 2 set, which GetReadProtectProgram
                // decodes as read prohibited; either one asks for level 4.
                if ((UserProgramProtectionMode & 0x07) == 6 || (UserProgramProtectionMode & 0x07) == 7)
                {
                    UpgradeVersionNo(ref updated_version, 4);
                }

                // A protected subroutine asks for level 7. CalFWVersionForEmailConfiguration
                // applies its own PLC condition before it asks for level 9.
                CalFWVersionForProtectedSubroutine(ref updated_version, currentLadder);
                CalFWVersionForEmailConfiguration(ref updated_version, currentLadder);
                // errorUpdateEnabled was set while scanning the Modbus table and asks for level 9.
                if (errorUpdateEnabled)
                    UpgradeVersionNo(ref updated_version, 9);

                // Byte 92 receives the final level, which is at least 1 because the counter starts
                // there.
                arrFunctionAreaSettings[92] = updated_version;

            }// end of if for FC5A PLC type

            // Runs for every PLC type. For data link on port 2, format byte 39 keeps its baud bits
            // 0 to 2 and gains bit 4, so 0x63 becomes 0x13, read as even parity, 7 data bits and 1
            // stop bit. For Modbus TCP master only bit 5 is added, which reads as 8 data bits. The
            // protocol comes from byte 40, so these edits leave GetCommunicationPrt's answer
            // unchanged.
            if (GetCommunicationPrt(2) == Communication.DataLinkMaster ||
                GetCommunicationPrt(2) == Communication.DataLinkSlave)
            {
                arrFunctionAreaSettings[39] &= 0x07;
                arrFunctionAreaSettings[39] |= 0x10;
            }
            else if (GetCommunicationPrt(2) == Communication.ModbusTCPMaster)
            {
                arrFunctionAreaSettings[39] |= 0x20;
            }
        }


        /// <summary>
        /// Only raises the level. With 3 stored, a request for 2 leaves 3 and a request for 5
        /// stores 5. The int is cast to byte, so a request above 255 would wrap; the callers in
        /// this class ask for at most 11.
        /// </summary>
        public virtual void UpgradeVersionNo(ref byte updated_version, int version)
        {
            if (updated_version < version)
            {
                updated_version = (byte)version;
            }
        }

        /// <summary>
        ///To set function area byte array from Physical Communication
        /// </summary>
        public virtual void SetFunctionAreaByteArray(byte[] a_functionAreaSettingData)
        {
            // Keeps the caller's array itself, not a copy, so later writes by either side are
            // visible to both. Decoding runs first and the simulator port slots are rebuilt
            // afterwards from the new data. In this class FASToDataMembers is empty and the base
            // GetCommunicationSetting leaves the slots untouched.
            arrFunctionAreaSettings = a_functionAreaSettingData;

            FASToDataMembers();
            InitializeCOMSettingsForSimulator();
        }

        /// <summary>
        ///To return function area byte array 
        /// </summary>
        public virtual byte[] GetFunctionAreaByteArray()
        {
            return arrFunctionAreaSettings;
        }

        /// <summary>
        /// M97 FAS - Store FAS Data
        /// </summary>
        public virtual void StoreFASData()
        {
            // The array is saved by reference and the key matrix through Clone(). A later
            // SetFunctionAreaByteArray puts a different array into arrFunctionAreaSettings and
            // leaves the saved one in place for RestoreFASData.
            arrFunctionAreaSettingsLocal = arrFunctionAreaSettings;
            keyMatrixClone = KeyMatrix.Clone();
        }

        /// <summary>
        /// M97 FAS - Restore FAS Data
        /// </summary>
        public virtual void RestoreFASData()
        {
            // Does nothing unless StoreFASData has run since the last restore. FASToDataMembers
            // decodes the saved array again. Unlike SetFunctionAreaByteArray, this method does not
            // rebuild the simulator port settings.
            if (arrFunctionAreaSettingsLocal != null)
            {
                arrFunctionAreaSettings = arrFunctionAreaSettingsLocal;
                FASToDataMembers();
                keyMatrix = keyMatrixClone;
                arrFunctionAreaSettingsLocal = null;
            }
        }

        public void SetCommunicationSettingsForCreateProject(IComSerialize communicationSettings)
        {
            // communicationSettings must be a ProjectSettingInformation, because the as cast
            // yields null otherwise and reading PortInfo then throws. Only ports whose cable type
            // is "Serial" or "1:N Communication" are written, and other ports are left as they
            // are.
            foreach (MainPortInformation mainPortInformation in (communicationSettings as ProjectSettingInformation).PortInfo)
            {
                string portType = mainPortInformation.CableType;
                if ((portType == "Serial") || (portType == "1:N Communication"))
                {
                    SetCommunicationSettingsForSerialCommunication(mainPortInformation);
                }
            }
        }

        /// <summary>
        /// Checks whether the sepcified serialPort baud Rate is a valid port that support that bauditure
        /// </summary>
        /// <param name="port"></param>
        /// <param name="baudRate"></param>
        /// <returns></returns>
        private bool BaudRateSupportedInMaintenanceProtocol(int port, int baudRate)
        {
            // OpenNet and FC4A types accept rates below 38400. FC5A types accept rates below
            // 115200 on ports 1 and 2 and up to 115200 on ports 3 to 7. The four FT1A X types
            // accept rates below 115200. Any other type or port answers false, for example
            // FT1A_TOUCH or port 8 on an FC5A, and the caller then uses 9600.
            bool isBaudRateSupported = false;

            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.OpenNet:
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    isBaudRateSupported = (baudRate < 38400);
                    break;
                case EnumPLCTypes.FC5A_C10ML:
                case EnumPLCTypes.FC5A_C14ML:
                case EnumPLCTypes.FC5A_C24ML:
                case EnumPLCTypes.FC5A_D16ML:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    if (port == 1 || port == 2)
                        isBaudRateSupported = (baudRate < 115200);
                    else if (port >= 3 && port <= 7)
                        isBaudRateSupported = (baudRate <= 115200);
                    break;
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    isBaudRateSupported = (baudRate < 115200);
                    break;
                default:
                    break;
            }

            return isBaudRateSupported;
        }

        /// <summary>
        /// This function checks that the Baud Rate of Maintenance Protocol in a PLC satisfies the Project Settings Comunication Information
        /// Else,  
        /// 1. It sets the baud rate in the FAS to a valid port Baud Rate.
        /// 2. shows warning message
        /// </summary>
        private void SetCommunicationSettingsForSerialCommunication(MainPortInformation mainPortInformation)
        {
            byte byteCommSelectInput = 0;
            byte byteCommTimeOver = 0;
            byte byteCommFormat = 0;
            byte byteCommDevice = 0;
            byte byteCommMode = 0;

            // Starts at 3, the 9600 code, and is reused for the parity field further down.
            int iFunctionAreaSettingsArrayIndex = 3;
            string sSelectedPort = mainPortInformation.Port;
            // The port number is the last character of the port name, so a name ending in 2 gives
            // port 2. Only "1" and "2" lead to a stored setting in
            // SetCommunicationSettingsForPort.
            sSelectedPort = sSelectedPort.Substring(sSelectedPort.Length - 1, 1);
            int selectedPortNumber = 1;
            int selectedBaudRate = 9600;

            // Parsing is short-circuited. A non-digit last character leaves the port number at 0,
            // TryParse's failure value, and the baud rate is then not parsed at all. The rate
            // codes 0 to 7 chosen below follow the same order that GetBaudRate decodes.
            if (int.TryParse(sSelectedPort.Trim(), out selectedPortNumber) &&
                int.TryParse(mainPortInformation.Baudrate.Trim(), out selectedBaudRate) &&
                BaudRateSupportedInMaintenanceProtocol(selectedPortNumber, selectedBaudRate))
            {
                switch (mainPortInformation.Baudrate)
                {
                    case "1200":
                        iFunctionAreaSettingsArrayIndex = 0;
                        break;
                    case "2400":
                        iFunctionAreaSettingsArrayIndex = 1;
                        break;
                    case "4800":
                        iFunctionAreaSettingsArrayIndex = 2;
                        break;
                    case "9600":
                        iFunctionAreaSettingsArrayIndex = 3;
                        break;
                    case "19200":
                        iFunctionAreaSettingsArrayIndex = 4;
                        break;
                    case "38400":
                        iFunctionAreaSettingsArrayIndex = 5;
                        break;
                    case "57600":
                        iFunctionAreaSettingsArrayIndex = 6;
                        break;
                    case "115200":
                        iFunctionAreaSettingsArrayIndex = 7;
                        break;
                }
            }
            else
            {
                // A rejected or unparsable rate falls back to code 3, marks the settings modified
                // and adds a warning naming the port number. A failure while adding that warning
                // is shown in a message box instead of propagating.
                iFunctionAreaSettingsArrayIndex = 3; // default 9600 bps

                IsModified = true;

                String errorString = xmlResourceManager.GetMLString("BAUD_RATE_WARNING", "Baud Rate of Maintenance protocol (Port {0}) is changed to 9600 bps");
                errorString = String.Format(errorString, selectedPortNumber);

                try
                {
                    IError error = new MessageHandler.Error();
                    error.SeverityType = Severity.WARNING;
                    error.ModuleType = Facility.FAS;
                    error.ErrorMessage = errorString;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // byteCommFormat starts at 0, so after these masks the byte holds exactly the fields
            // set here. Example: 9600 baud, 7 data bits, even parity and 1 stop bit give 3 | (2 <<
            // 3) = 0x13.
            byteCommFormat &= 0xF8;
            byteCommFormat |= (byte)iFunctionAreaSettingsArrayIndex;

            int idataBits = -1;
            switch (mainPortInformation.DataBits)
            {
                case "7":
                    idataBits = 0;
                    break;
                case "8":
                    idataBits = 1;
                    break;
            }
            // Only "7" clears bit 5. "8" or any other text sets it, so unrecognized data bits
            // become 8.
            if (idataBits == 0)
            {
                byte dataBits = 0x20;
                byteCommFormat &= (byte)~dataBits;
            }
            else
            {
                byteCommFormat |= (0x20);
            }

            // "None", "Odd" and "Even" map to 0, 1 and 2, which are shifted into bits 3 and 4
            // after the old field is masked out with 0xE7.
            switch (mainPortInformation.Parity)
            {
                case "None":
                    iFunctionAreaSettingsArrayIndex = 0;
                    break;
                case "Odd":
                    iFunctionAreaSettingsArrayIndex = 1;
                    break;
                case "Even":
                    iFunctionAreaSettingsArrayIndex = 2;
                    break;
            }
            byteCommFormat &= 0xE7;
            byteCommFormat |= (byte)(iFunctionAreaSettingsArrayIndex << 3);

            int iStopbit = -1;
            switch (mainPortInformation.StopBits)
            {
                case "1":
                    iStopbit = 0;
                    break;
                case "2":
                    iStopbit = 1;
                    break;
            }

            // Only "1" clears bit 6. "2" or any other text sets it, which reads back as 2 stop
            // bits.
            if (iStopbit == 0)
            {
                byte stopBits = 0x40;
                byteCommFormat &= (byte)~stopBits;
            }
            else
            {
                byteCommFormat |= (0x40);
            }

            // A timeout byte of 50 reads back as "500" through GetPortTimeout. An empty device
            // number gives 0, and a non-numeric one makes int.Parse throw. The byte cast keeps
            // only the low 8 bits, so 300 becomes 44.
            byteCommTimeOver = 50; // equivalent to 500ms
            if(!String.IsNullOrEmpty(mainPortInformation.DeviceNo))
                byteCommDevice = (byte)int.Parse(mainPortInformation.DeviceNo);
            else
                byteCommDevice = 0;

            // DIP SW input disabled.
            byteCommSelectInput = (byte)255;
            byteCommMode = (byte)0;
            // Select input 255 reads back as disabled and mode 0 as the maintenance protocol.
            // Afterwards the virtual DataMembersToFAS runs, which is empty in this class.
            SetCommunicationSettingsForPort(sSelectedPort, byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice);

            DataMembersToFAS();
        }

        /// <summary>
        /// To save Communication Parameters based on Com Ports
        /// </summary>
        /// <param name="port"></param>
        /// <param name="byteCommSelectInput"></param>
        /// <param name="byteCommTimeOver"></param>
        /// <param name="byteCommFormat"></param>
        /// <param name="byteCommMode"></param>
        /// <param name="byteCommDevice"></param>
        public virtual void SetCommunicationSettingsForPort(string port, byte byteCommSelectInput, byte byteCommTimeOver, byte byteCommFormat, byte byteCommMode, byte byteCommDevice)
        {
            // Only "1" and "2" are stored, and any other port string changes nothing. The four
            // bytes are packed in the order select input, timeout, format, mode through
            // BitConverter.ToUInt32, which uses machine byte order.
            byte[] arrByte;
            switch (port)
            {
                case "1":
                    arrByte = new byte[] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode };
                    CommunicationParametersPort1 = BitConverter.ToUInt32(arrByte, 0);
                    CommunicationDeviceNoPort1 = byteCommDevice;
                    break;
                case "2":
                    arrByte = new byte[] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode };
                    CommunicationParametersPort2 = BitConverter.ToUInt32(arrByte, 0);
                    CommunicationDeviceNoPort2 = byteCommDevice;
                    break;
            }
        }

        /// <summary>
        /// To Convert Functions Area Settings data members
        /// </summary>
        public virtual void DataMembersToFAS()
        {
        }

        /// <summary>
        /// To convert Function Area Setting Byte Array to Data Members
        /// </summary>
        public virtual void FASToDataMembers()
        {
        }

        /// <summary>
        /// To Port is Enable/Disable
        /// </summary>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public virtual bool IsEnablePort(int portNo)
        {
            // Accepts indices 0 up to the port count minus one. With 5 ports, indices 0 to 4 are
            // enabled and 5 to 8 are not.
            int nMaxPortCount = GetPlcComPortCount();
            bool bRet = false;
            if (portNo >= 0 && portNo < nMaxPortCount)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Initializes COM settings for simulator
        /// </summary>
        public void InitializeCOMSettingsForSimulator()
        {
            // Walks all nine slots. A disabled slot only has its flag cleared and keeps whatever
            // byte array it held before.
            int nMaxPort = 9;

            for (int i = 0; i < nMaxPort; i++)
            {
                if (IsEnablePort(i))
                {
                    enablePort[i] = true;
                    GetCommunicationSetting(i, ref comSetting[i]);
                }
                else
                {
                    enablePort[i] = false;
                }
            }
        }
   
        public bool CheckAndChangeBaudRate(byte[] fas, int portNo, int offset, int maxBaudrateSupported)
        {
            // Example: with a maximum code of 5 and fas[offset] = 0x27, rate code 7 exceeds 5, so
            // the byte becomes 0x23 (9600 baud) in the caller's array. The method then adds a
            // warning, sets IsModified and returns true. A rate within range leaves the byte alone
            // and returns false.
            bool changeTheSettings = false;
            if ((fas[offset] & (byte)0x07) > maxBaudrateSupported)
            {
                // The mask 0xF8 clears only the rate bits before 3 is set into them.
                fas[offset] = (byte)(fas[offset] & 0xF8 | 3); //Changing to 9600 bps
                FASFunctions.AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("BAUD_RATE_WARNING"), portNo));

                IsModified = true;
                changeTheSettings = true;
            }

            return changeTheSettings;
        }

        public virtual bool GetCommunicationSetting(int nPortNo, ref byte[] pSetting)
        {
            // The base class returns false and leaves pSetting as it was passed, so each slot
            // keeps its previous contents unless a derived class fills it.
            return false;
        }

        /// <summary>
        /// get communication settings
        /// </summary>
        public virtual byte[] GetCommunicationSetting(int nPortNo)
        {
            // Returns the slot that InitializeCOMSettingsForSimulator may have filled, which can
            // be null. An index above 8 throws IndexOutOfRangeException.
            return comSetting[nPortNo];
        }

        /// <summary>
        /// Returns the Baud rate for the specified Port Number based on the maximum Baud Rate that port supports 
        /// </summary>
        /// <param name="portNo"></param>
        /// <param name="Offset"></param>
        /// <param name="arrFunctionAreaSettings"></param>
        protected virtual byte GetMaxBaudRate(int portNo, int Offset, byte[] arrFunctionAreaSettings)
        {
            return 0;
        }

        /// <summary>
        /// Formats an operand with a 4 digit address
        /// </summary>
        protected string OperandFormat(string operand, ushort address)
        {
            // Pads the address to at least four digits: 5 becomes the prefix followed by 0005,
            // while 12345 stays 12345.
            return operand + address.ToString("0000");
        }

        /// <summary>
        /// Formats an operand range
        /// </summary>
        protected string RangeFormat(string operand, ushort startRange, ushort endRange)
        {
            // Example: prefix P with 10 and 20 gives P0010-----P0020.
            return OperandFormat(operand, startRange) + "-----" + OperandFormat(operand, endRange);
        }

        /// <summary>
        /// Returns the last operand number of the operand type for the keep / clear settings
        /// </summary>
        protected ushort GetLastOperandNumberForKeepClear(EnumPLCTypes plc, EnumOperandTypes operandType)
        {
            // default(EnumPLCTypes) is what GetPLCTypeAsEnum returns for an unknown extension
            // code, so such settings are measured against the global PLC type instead. The range
            // end is truncated to ushort.
            if (plc == default(EnumPLCTypes))
            {
                plc = GlobalFunctions.PLCType;
            }
            return (ushort)configurationManager.GetOperandTagRange(plc, operandType).EndRange;
        }

        /// <summary>
        /// Loads the resource string
        /// </summary>
        public string LoadString(string resourceID)
        {
            return xmlResourceManager.GetMLString(resourceID);
        }

        /// <summary>
        /// Returns the plc type according to the plc extension type
        /// </summary>
        public EnumPLCTypes GetPLCTypeAsEnum()
        {
            // Maps the stored extension code rather than the global PLC type, so an uploaded
            // settings object reports the model it came from.
            switch (plcExtensionType)
            {
                case 16:
                    return EnumPLCTypes.FC4A_C10R2;
                case 17:
                    return EnumPLCTypes.FC4A_C16R2;
                case 19:
                    return EnumPLCTypes.FC4A_C24R2;
                case 18:
                    return EnumPLCTypes.FC4A_D20;
                case 22:
                    return EnumPLCTypes.FC4A_D20R;
                case 20:
                    return EnumPLCTypes.FC4A_D40;
                case 8:
                    return EnumPLCTypes.FC5A_C10ML;
                case 9:
                    return EnumPLCTypes.FC5A_C14ML;
                case 11:
                    return EnumPLCTypes.FC5A_C24ML;
                case 14:
                    return EnumPLCTypes.FC5A_D16ML;
                case 12:
                    return EnumPLCTypes.FC5A_D32;
                case 10:
                    return EnumPLCTypes.FC5A_D12;
                case 32:
                    return EnumPLCTypes.FT1A_X12;
                case 33:
                    return EnumPLCTypes.FT1A_X24;
                case 34:
                    return EnumPLCTypes.FT1A_X40;
                case 35:
                    return EnumPLCTypes.FT1A_X48;
                case 36:
                    return EnumPLCTypes.FT1A_TOUCH;
                default:
                    return default(EnumPLCTypes);
            }
        }

        /// <summary>
        /// Compares the function area settings of the current program with the uploaded ones
        /// </summary>
        public void CompareFunctionAreaSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Each section adds its rows in this order, so the result tree follows it. Analog
            // output rows appear only when the enhanced FT1A Touch analog flag is set, and LCD
            // settings are skipped for FT1A_TOUCH. The web server section takes the current
            // settings from the program's PLC rather than from this object.
            ComparePLCType(uploadedFAS, compareResult);
            CompareRunStopSettings(uploadedFAS, compareResult);
            CompareKeepSettings(uploadedFAS, compareResult);
            CompareSpecialInputSettings(uploadedFAS, compareResult);
            CompareAnalogDigitalSettings(uploadedFAS, compareResult);
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                CompareAnalogOutputSettings(uploadedFAS, compareResult);
            }
            CompareCommunicationPortSettings(currentProgram, plcProgram, uploadedFAS, compareResult);
            CompareCommunicationRefreshSettings(uploadedFAS, compareResult);
            CompareCommunicationOptions(uploadedFAS, compareResult);
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_TOUCH)
            {
                CompareLCDSettings(currentProgram, uploadedFAS, compareResult);
            }
            CompareKeyMatrix(currentProgram, plcProgram, uploadedFAS, compareResult);
            CompareOtherSettings(uploadedFAS, compareResult);
            CompareCalendarClockSettings(currentProgram, uploadedFAS, compareResult);
            CompareNetworkSettings(uploadedFAS, compareResult);
            CompareEmailSettings(uploadedFAS, compareResult);
            CompareManagementSettings(uploadedFAS, compareResult);
            CompareRemoteHostList(currentProgram.RemoteHostList, plcProgram.RemoteHostList, compareResult);
            IFunctionAreaSettings currentFAS = currentProgram.GetPlc().GetFunctionAreaSettings();
            CompareWebServerSettings(currentFAS, uploadedFAS, compareResult);
            CompareConnectionSetting(currentProgram, plcProgram.GetModbusInfo(), uploadedFAS, compareResult);
        }

        public void CompareProgramCapacity(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Compares the actual program sizes reported by the two programs, not bytes 3 to 5 of
            // the arrays.
            compareResult.CompareFASResult.AddChildNode(new CompareResultRow(LoadString("IDS_PROGRAM_CAPACITY"), currentProgram.ActualProgramSizeInBytes.ToString(), plcProgram.ActualProgramSizeInBytes.ToString()));
        }

        public string GetUserProgramSizeAsString()
        {
            // Bytes 3, 4 and 5 form a 24-bit little-endian number. For example, 0x10, 0x27, 0x00
            // give 0x002710, which is 10000.
            byte lowByte = arrFunctionAreaSettings[3];
            uint middleByte = (uint)arrFunctionAreaSettings[4] << 8;
            uint highByte = (uint)arrFunctionAreaSettings[5] << 16;
            return (lowByte | middleByte | highByte).ToString();
        }

        public void ComparePLCType(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Both sides go through GetPLCTypeAsString, so each shows the model taken from its own
            // extension code.
            ICompareResultRow plcType = new CompareResultRow(LoadString("IDS_PLC_TYPE"), GetPLCTypeAsString(), uploadedFAS.GetPLCTypeAsString());
            compareResult.CompareFASResult.AddChildNode(plcType);
        }

        public string GetPLCTypeAsString()
        {
            // An extension code that GetPLCTypeAsEnum does not know gives default(EnumPLCTypes).
            // The OpenNet text appears only when OpenNet is that default value, since
            // GetPLCTypeAsEnum has no case returning it.
            switch (GetPLCTypeAsEnum())
            {
                case EnumPLCTypes.OpenNet:
                    return "OpenNet";
                case EnumPLCTypes.FC4A_C10R2:
                    return "FC4A-C10R2X";
                case EnumPLCTypes.FC4A_C16R2:
                    return "FC4A-C16R2X";
                case EnumPLCTypes.FC4A_C24R2:
                    return "FC4A-C24R2X";
                case EnumPLCTypes.FC4A_D20:
                    return "FC4A-D20X3";
                case EnumPLCTypes.FC4A_D20R:
                    return "FC4A-D20RX1";
                case EnumPLCTypes.FC4A_D40:
                    return "FC4A-D40X3";
                case EnumPLCTypes.FC5A_C10ML:
                    return "FC5A-C10R2X";
                case EnumPLCTypes.FC5A_C14ML:
                    return "FC5A-C16R2X";
                case EnumPLCTypes.FC5A_C24ML:
                    return "FC5A-C24R2X";
                case EnumPLCTypes.FC5A_D16ML:
                    return "FC5A-D16RX1";
                case EnumPLCTypes.FC5A_D32:
                    return "FC5A-D32X3";
                case EnumPLCTypes.FC5A_D12:
                    return "FC5A-D12X1E";
                case EnumPLCTypes.FT1A_X12:
                    return "FT1A-12";
                case EnumPLCTypes.FT1A_X24:
                    return "FT1A-24";
                case EnumPLCTypes.FT1A_X40:
                    return "FT1A-40";
                case EnumPLCTypes.FT1A_X48:
                    return "FT1A-48";
                case EnumPLCTypes.FT1A_TOUCH:
                    return "FT1A Touch";
                default:
                    return string.Empty;
            }
        }

        public void CompareRunStopSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow runStop = new CompareResultRow(LoadString("IDS_RUN_STOP_TITLE"), string.Empty, string.Empty);
            runStop.AddChildNode(new CompareResultRow(LoadString("STOP_INPUT_0"), GetStopInputAsString(), uploadedFAS.GetStopInputAsString()));
            runStop.AddChildNode(new CompareResultRow(LoadString("RESET_INPUT_0"), GetResetInputAsString(), uploadedFAS.GetResetInputAsString()));
            runStop.AddChildNode(new CompareResultRow(LoadString("IDS_RUN_STOP_SELECTION_AT_MBE"), GetRunStopSelectionAtMBEAsString(), uploadedFAS.GetRunStopSelectionAtMBEAsString()));
            runStop.AddChildNode(new CompareResultRow(LoadString("RUN/STOP_SELECTION_AT_POWERUP"), GetRunStopSelectionAtPowerUpAsString(), uploadedFAS.GetRunStopSelectionAtPowerUpAsString()));
            compareResult.CompareFASResult.AddChildNode(runStop);
        }

        public string GetStopInputAsString()
        {
            // 255 marks no stop input. FT1A types use a separate prefix resource; otherwise
            // IDS_INPUT_CHARACTER is used. Example: 3 becomes the prefix followed by 0003.
            if (stopInput == 255)
            {
                return LoadString("IDS_UNUSED");
            }
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                return OperandFormat(LoadString("IDS_INPUT_CHARACTER_FT1A"), stopInput);
            }
            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), stopInput);
        }

        public string GetResetInputAsString()
        {
            // Same rules as GetStopInputAsString, applied to the reset input byte.
            if (resetInput == 255)
            {
                return LoadString("IDS_UNUSED");
            }
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                return OperandFormat(LoadString("IDS_INPUT_CHARACTER_FT1A"), resetInput);
            }
            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), resetInput);
        }

        public string GetRunStopSelectionAtMBEAsString()
        {
            if (RunStopSelectionAtError == 0)
            {
                return LoadString("RUN_0");
            }
            return LoadString("IDS_STOP");
        }

        public string GetRunStopSelectionAtPowerUpAsString()
        {
            string resourceID = string.Empty;
            if (RunStopSelectionAtPowerUp == 0)
            {
                resourceID = "RUN/STOP_STATE_AT_POWERDOWN";
            }
            else if (RunStopSelectionAtPowerUp == 1)
            {
                resourceID = "RUN_M8000_ON";
            }
            else if (RunStopSelectionAtPowerUp == 2)
            {
                resourceID = "STOP_M8000_OFF";
            }
            return LoadString(resourceID);
        }

        public byte GetRunStopSelectionAtPowerUpSettings()
        {
            return RunStopSelectionAtPowerUp;
        }

        public void CompareKeepSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow keep = new CompareResultRow(LoadString("IDS_KEEP_TITLE"), string.Empty, string.Empty);
            keep.AddChildNode(new CompareResultRow(LoadString("IDS_INTERNAL_RELAY_KEEP_DEST"), GetIRKeepDesignationAsString(), uploadedFAS.GetIRKeepDesignationAsString()));
            keep.AddChildNode(new CompareResultRow(LoadString("IDS_SHIFT_REG_KEEP_DEST"), GetSRKeepDesignationAsString(), uploadedFAS.GetSRKeepDesignationAsString()));
            keep.AddChildNode(new CompareResultRow(LoadString("IDS_COUNTER_CLEAR_DEST"), GetCNTClearDesignationAsString(), uploadedFAS.GetCNTClearDesignationAsString()));
            keep.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_REG_CLEAR_DEST"), GetDRClearDesignationAsString(), uploadedFAS.GetDRClearDesignationAsString()));
            compareResult.CompareFASResult.AddChildNode(keep);
        }

        public string GetIRKeepDesignationAsString()
        {
            ushort firstOperand = internalRelayFirstOperand;
            ushort lastOperand = internalRelayLastOperand;
            // The 0xFFFF test runs first, so 0xFFFF paired with 0 still shows all clear. The range
            // 0 to the configured last relay shows all keep, and any other pair is shown as a
            // range such as P0010-----P0020.
            if (firstOperand == 0xFFFF || lastOperand == 0xFFFF)
            {
                return LoadString("ALL_CLEAR_0");
            }
            if (firstOperand == 0 && lastOperand == GetLastOperandNumberForKeepClear(GetPLCTypeAsEnum(), EnumOperandTypes.InternalRelay))
            {
                return LoadString("ALL_KEEP_0");
            }
            return RangeFormat(LoadString("IDS_INTERNAL_RELAY_CHAR_M"), firstOperand, lastOperand);
        }

        public virtual string GetSRKeepDesignationAsString()
        {
            ushort firstOperand = shiftRegisterFirstOperand;
            ushort lastOperand = shiftRegisterLastOperand;
            // Same decoding as the internal relay keep range, with the range end taken from the
            // shift register configuration.
            if (firstOperand == 0xFFFF || lastOperand == 0xFFFF)
            {
                return LoadString("ALL_CLEAR_0");
            }
            if (firstOperand == 0 && lastOperand == GetLastOperandNumberForKeepClear(GetPLCTypeAsEnum(), EnumOperandTypes.ShiftRegister))
            {
                return LoadString("ALL_KEEP_0");
            }
            return RangeFormat(LoadString("IDS_SHIFT_REGISTER_CHAR_R"), firstOperand, lastOperand);
        }

        public virtual string GetCNTClearDesignationAsString()
        {
            ushort firstOperand = counterFirstOperand;
            ushort lastOperand = counterLastOperand;
            // The texts are reversed here: 0xFFFF gives all keep and the full range gives all
            // clear.
            if (firstOperand == 0xFFFF || lastOperand == 0xFFFF)
            {
                return LoadString("ALL_KEEP_0");
            }
            if (firstOperand == 0 && lastOperand == GetLastOperandNumberForKeepClear(GetPLCTypeAsEnum(), EnumOperandTypes.Counter))
            {
                return LoadString("ALL_CLEAR_0");
            }
            return RangeFormat(LoadString("IDS_COUNTER_CHAR_C"), firstOperand, lastOperand);
        }

        public string GetDRClearDesignationAsString()
        {
            ushort firstOperand = dataRegisterFirstOperand;
            ushort lastOperand = dataRegisterLastOperand;
            // Same reversed texts as the counter range, measured against the data register range
            // end.
            if (firstOperand == 0xFFFF || lastOperand == 0xFFFF)
            {
                return LoadString("ALL_KEEP_0");
            }
            if (firstOperand == 0 && lastOperand == GetLastOperandNumberForKeepClear(GetPLCTypeAsEnum(), EnumOperandTypes.DataRegister))
            {
                return LoadString("ALL_CLEAR_0");
            }
            return RangeFormat(LoadString("IDS_DATA_REGISTER_CHAR_D"), firstOperand, lastOperand);
        }

        public virtual void CompareSpecialInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow specialInput = new CompareResultRow(LoadString("IDS_SPECIAL_INPUT_TITLE"), string.Empty, string.Empty);
            // The loop is fixed at groups 1 to 4 and does not consult GetSpecialInputGroupCount.
            for (int groupNumber = 1; groupNumber <= 4; groupNumber++)
            {
                CompareSpecialInputGroup(uploadedFAS, specialInput, groupNumber);
            }
            specialInput.AddChildNode(new CompareResultRow(LoadString("TIMER INTERRUPT_0"), GetUseTimerInterruptAsString(), uploadedFAS.GetUseTimerInterruptAsString()));
            compareResult.CompareFASResult.AddChildNode(specialInput);
        }

        protected virtual void CompareSpecialInputGroup(IFunctionAreaSettings uploadedFAS, ICompareResultRow specialInput, int groupNumber)
        {
            // Detail rows are added only when both sides have the same input type. Otherwise the
            // group row shows just the two type names.
            SpecialInput specialInputType = GetSpecialInputGroup(groupNumber);
            ICompareResultRow group = new CompareResultRow(LoadString("IDS_GROUP") + groupNumber.ToString(), GetSpecialInputGroupAsString(groupNumber), uploadedFAS.GetSpecialInputGroupAsString(groupNumber));
            if (specialInputType == uploadedFAS.GetSpecialInputGroup(groupNumber))
            {
                switch (GetSpecialInputGroup(groupNumber))
                {
                    case SpecialInput.SinglePhaseHighSpeedCounter:
                    case SpecialInput.TwoPhaseHighSpeedCounter:
                        CompareHighSpeedCounterInput(uploadedFAS, group, groupNumber);
                        break;
                    case SpecialInput.CatchInput:
                        CompareCatchInput(uploadedFAS, group, groupNumber);
                        break;
                    case SpecialInput.InterruptInput:
                        CompareInterruptInput(uploadedFAS, group, groupNumber);
                        break;
                    default:
                        break;
                }
            }
            specialInput.AddChildNode(group);
        }

        public virtual SpecialInput GetSpecialInputGroup(int groupNumber)
        {
            // Decodes the group's byte zero. Bit 7 clear means a normal input. Bit 6 set means a
            // high-speed counter: single phase for groups 2 and 3, and for other groups two-phase
            // when bit 4 is set. Bit 2 set means a catch input, and anything else is an interrupt.
            // Examples: 0x40 is normal, 0xC0 single phase, 0xD0 two-phase for group 1, 0x84 catch
            // and 0x81 interrupt.
            byte inputFunction = GetInputFunctionInputGroupByteZero(groupNumber);
            if ((inputFunction & 0x80) == 0)
            {
                return SpecialInput.NormalInput;
            }
            if ((inputFunction & 0x40) != 0)
            {
                if (groupNumber == 2 || groupNumber == 3)
                {
                    return SpecialInput.SinglePhaseHighSpeedCounter;
                }
                if ((inputFunction & 0x10) == 0)
                {
                    return SpecialInput.SinglePhaseHighSpeedCounter;
                }
                return SpecialInput.TwoPhaseHighSpeedCounter;
            }
            if ((inputFunction & 0x04) != 0)
            {
                return SpecialInput.CatchInput;
            }
            return SpecialInput.InterruptInput;
        }

        public virtual string GetSpecialInputGroupAsString(int groupNumber)
        {
            switch (GetSpecialInputGroup(groupNumber))
            {
                case SpecialInput.NormalInput:
                    return LoadString("IDS_NORMAL_INPUT");
                case SpecialInput.SinglePhaseHighSpeedCounter:
                    return LoadString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                case SpecialInput.TwoPhaseHighSpeedCounter:
                    return LoadString("IDS_TWO_PHASE_HIGH_SPEED_COUNTER");
                case SpecialInput.CatchInput:
                    return LoadString("IDS_CATCH_INPUT");
                case SpecialInput.InterruptInput:
                    return LoadString("IDS_INTERRUPT_INPUT");
                case SpecialInput.FREQUENCY_MEASUREMENT:
                    return LoadString("IDS_FREQUENCY_MEASUREMENT");
                default:
                    return string.Empty;
            }
        }

        public virtual void CompareHighSpeedCounterInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int groupNumber)
        {
            // Only comparison 1 is compared, and the reset input row is added for groups 1 and 4
            // only.
            group.AddChildNode(new CompareResultRow(LoadString("IDS_COMPARISON_OUTPUT"), GetHSCComparisonOutputAsString(groupNumber, 1), uploadedFAS.GetHSCComparisonOutputAsString(groupNumber, 1)));
            if (groupNumber == 1 || groupNumber == 4)
            {
                group.AddChildNode(new CompareResultRow(LoadString("IDS_HSC_RESET_INPUT"), GetHSCResetInputAsString(groupNumber), uploadedFAS.GetHSCResetInputAsString(groupNumber)));
            }
        }

        public virtual void CompareFrequencyMeasurementInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int groupNumber)
        {
        }

        public void CompareCatchInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number)
        {
            group.AddChildNode(new CompareResultRow(LoadString("IDS_CATCH_INPUT"), GetCatchInputAsString(number), uploadedFAS.GetCatchInputAsString(number)));
        }

        public void CompareInterruptInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number)
        {
            group.AddChildNode(new CompareResultRow(LoadString("IDS_INTERRUPT_INPUT"), GetInterruptInputAsString(number), uploadedFAS.GetInterruptInputAsString(number)));
        }

        public virtual string GetHSCCountingModeAsString(int groupNumber)
        {
            // Groups 2 and 3 use 0, so they show the first text of whichever list applies. Bits 16
            // and 17 choose the mode: 0, 1 and 2 map to three texts and 3 to an empty string. The
            // single-phase list applies to single-phase counters, and every other type, including
            // normal inputs, gets the edge-count list.
            int inputFunction;
            if (groupNumber == 1 || groupNumber == 4)
            {
                inputFunction = GetInputFunctionInputGroup(groupNumber);
            }
            else
            {
                inputFunction = 0;
            }

            if (GetSpecialInputGroup(groupNumber) == SpecialInput.SinglePhaseHighSpeedCounter)
            {
                switch ((inputFunction & 0x30000) >> 16)
                {
                    case 0:
                        return LoadString("IDS_ADDING_COUNTER");
                    case 1:
                        return LoadString("IDS_UP_DOWN_REVERSIBLE_COUNTER");
                    case 2:
                        return LoadString("IDS_DIAL_PULSE_REVERSIBLE_COUNTER");
                    default:
                        return string.Empty;
                }
            }

            switch ((inputFunction & 0x30000) >> 16)
            {
                case 0:
                    return LoadString("IDS_1_EDGE_COUNT");
                case 1:
                    return LoadString("IDS_2_EDGE_COUNT");
                case 2:
                    return LoadString("IDS_4_EDGE_COUNT");
                default:
                    return string.Empty;
            }
        }

        public virtual string GetHSCComparisonActionAsString(int groupNumber, int comparisonNumber)
        {
            // The action bit from GetHSCCompartionAction picks the interrupt texts when set.
            // Comparison 1 uses a different resource text from other comparison numbers in both
            // outcomes.
            if (GetHSCCompartionAction(groupNumber, comparisonNumber) != 0)
            {
                if (comparisonNumber == 1)
                {
                    return LoadString("IDS_USER_INTERRUPT");
                }
                return LoadString("IDS_INTERRUPT_PROGRAM");
            }
            if (comparisonNumber == 1)
            {
                return LoadString("IDS_COMPARISON_OUTPUT");
            }
            return LoadString("LABEL_NUMBER_0");
        }

        public string GetHSCEnableComparisonAsString(int groupNumber, int comparisonNumber)
        {
            // Bit 5 covers comparison 1 and bit 21 any other comparison number. Groups outside 1
            // to 4 return an empty string before GetInputFunctionInputGroup is called.
            int inputFunction;
            if (groupNumber >= 1 && groupNumber <= 4)
            {
                inputFunction = GetInputFunctionInputGroup(groupNumber);
            }
            else
            {
                return string.Empty;
            }

            int enableComparison;
            if (comparisonNumber == 1)
            {
                enableComparison = (inputFunction & 0x20) >> 5;
            }
            else
            {
                enableComparison = (inputFunction & 0x200000) >> 21;
            }

            switch (enableComparison)
            {
                case 0:
                    return LoadString("IDS_UNUSED");
                case 1:
                    return LoadString("IDS_USED");
                default:
                    return string.Empty;
            }
        }

        public virtual string GetHSCComparisonOutputAsString(int groupNumber, int comparisonNumber)
        {
            // The output byte follows each group's byte zero, at 21, 23, 25 and 27. Bit 5 of byte
            // zero must be set for an output to show, and the value 255 then shows the IDS_USED
            // text instead of an output number. Groups outside 1 to 4 give an empty string.
            byte inputFunction = GetInputFunctionInputGroupByteZero(groupNumber);
            byte comparisonOutput = 0;
            switch (groupNumber)
            {
                case 1:
                    comparisonOutput = arrFunctionAreaSettings[21];
                    break;
                case 2:
                    comparisonOutput = arrFunctionAreaSettings[23];
                    break;
                case 3:
                    comparisonOutput = arrFunctionAreaSettings[25];
                    break;
                case 4:
                    comparisonOutput = arrFunctionAreaSettings[27];
                    break;
                default:
                    return string.Empty;
            }

            if ((inputFunction & 0x20) != 0)
            {
                if (comparisonOutput != 255)
                {
                    return OperandFormat(LoadString("IDS_OUTPUT_CHARACTER"), comparisonOutput);
                }
                return LoadString("IDS_USED");
            }
            return LoadString("IDS_UNUSED");
        }

        public string GetHSCKeepCurrentValueAsString(int groupNumber, int comparisonNumber)
        {
            // Comparison 1 uses bit 3 and other comparisons bit 20. A set bit reads disabled and a
            // clear bit reads enabled.
            int inputFunction;
            if (groupNumber >= 1 && groupNumber <= 4)
            {
                inputFunction = GetInputFunctionInputGroup(groupNumber);
            }
            else
            {
                return string.Empty;
            }

            if (comparisonNumber == 1)
            {
                switch (inputFunction & 0x08)
                {
                    case 0:
                        return LoadString("IDS_ENABLED");
                    case 8:
                        return LoadString("IDS_DISABLED");
                    default:
                        return string.Empty;
                }
            }

            switch ((inputFunction & 0x100000) >> 20)
            {
                case 0:
                    return LoadString("IDS_ENABLED");
                case 1:
                    return LoadString("IDS_DISABLED");
                default:
                    return string.Empty;
            }
        }

        public string GetHSCEnableOverflowAsString(int groupNumber)
        {
            // Bit 25 of the group value; groups outside 1 to 4 give an empty string.
            int inputFunction;
            if (groupNumber >= 1 && groupNumber <= 4)
            {
                inputFunction = GetInputFunctionInputGroup(groupNumber);
            }
            else
            {
                return string.Empty;
            }

            switch ((inputFunction & 0x2000000) >> 25)
            {
                case 0:
                    return LoadString("IDS_UNUSED");
                case 1:
                    return LoadString("IDS_USED");
                default:
                    return string.Empty;
            }
        }

        public string GetHSCOverflowOutputAsString(int groupNumber)
        {
            // Each group's overflow word lies 12 bytes after the previous one, at 104, 116, 128
            // and 140, and its underflow word sits two bytes lower. With action bit 26 clear the
            // value is shown as an output operand, otherwise as a plain number.
            ushort overflowOutput;
            switch (groupNumber)
            {
                case 1:
                    overflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[104], arrFunctionAreaSettings[105]);
                    break;
                case 2:
                    overflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[116], arrFunctionAreaSettings[117]);
                    break;
                case 3:
                    overflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[128], arrFunctionAreaSettings[129]);
                    break;
                case 4:
                    overflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[140], arrFunctionAreaSettings[141]);
                    break;
                default:
                    return string.Empty;
            }

            if (GetHSCOverflowAction(groupNumber) == 0)
            {
                return OperandFormat(LoadString("IDS_OUTPUT_CHARACTER"), overflowOutput);
            }
            return overflowOutput.ToString();
        }

        public string GetHSCEnableUnderflowAsString(int groupNumber)
        {
            // Bit 23 of the group value, with the same 1 to 4 group guard.
            int inputFunction;
            if (groupNumber >= 1 && groupNumber <= 4)
            {
                inputFunction = GetInputFunctionInputGroup(groupNumber);
            }
            else
            {
                return string.Empty;
            }

            switch ((inputFunction & 0x800000) >> 23)
            {
                case 0:
                    return LoadString("IDS_UNUSED");
                case 1:
                    return LoadString("IDS_USED");
                default:
                    return string.Empty;
            }
        }

        public string GetHSCUnderflowOutputAsString(int groupNumber)
        {
            // Action bit 24 chooses between the output operand and the plain number, as bit 26
            // does for overflow.
            ushort underflowOutput;
            switch (groupNumber)
            {
                case 1:
                    underflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[102], arrFunctionAreaSettings[103]);
                    break;
                case 2:
                    underflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[114], arrFunctionAreaSettings[115]);
                    break;
                case 3:
                    underflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[126], arrFunctionAreaSettings[127]);
                    break;
                case 4:
                    underflowOutput = GlobalFunctions.MakeWord(arrFunctionAreaSettings[138], arrFunctionAreaSettings[139]);
                    break;
                default:
                    return string.Empty;
            }

            if (GetHSCUnderflowAction(groupNumber) == 0)
            {
                return OperandFormat(LoadString("IDS_OUTPUT_CHARACTER"), underflowOutput);
            }
            return underflowOutput.ToString();
        }

        public virtual string GetHSCResetInputAsString(int groupNumber)
        {
            // Group 4 reads byte 26 and every other group number reads byte 20. Bit 2 set shows
            // the IDS_USED text; GetSpecialInputGroup also reads that bit for catch inputs.
            byte inputFunction;
            switch (groupNumber)
            {
                case 4:
                    inputFunction = arrFunctionAreaSettings[26];
                    break;
                default:
                    inputFunction = arrFunctionAreaSettings[20];
                    break;
            }

            if ((inputFunction & 0x04) != 0)
            {
                return LoadString("IDS_USED");
            }
            return LoadString("IDS_UNUSED");
        }

        public bool GetHSCEnableComparison(int groupNumber, int comparisonNumber)
        {
            // The -1 test matters. -1 has every bit set, so an unknown group would otherwise read
            // as enabled.
            int inputFunction = GetInputFunctionInputGroup(groupNumber);
            int mask = 0;
            if (comparisonNumber == 1)
            {
                mask = 0x20;
            }
            else
            {
                mask = 0x200000;
            }

            if (inputFunction != -1 && (inputFunction & mask) != 0)
            {
                return true;
            }
            return false;
        }

        public virtual int GetInputFunctionInputGroup(int groupNumber)
        {
            // Requires the instance to be a FAS_FC4A or a type derived from it, because groups 1
            // to 4 read its SpecialInputGroup properties through a cast that throws
            // InvalidCastException on other types. Other group numbers return -1, which has all
            // bits set.
            switch (groupNumber)
            {
                case 1:
                    return ((FAS_FC4A)this).SpecialInputGroup1;
                case 2:
                    return ((FAS_FC4A)this).SpecialInputGroup2;
                case 3:
                    return ((FAS_FC4A)this).SpecialInputGroup3;
                case 4:
                    return ((FAS_FC4A)this).SpecialInputGroup4;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// These HSC detail getters return empty strings in this class.
        /// CompareHighSpeedCounterInput calls only the comparison output and reset input getters
        /// above.
        /// </summary>
        public virtual string GetHSCDeviceAddressAsString(byte[] param)
        {
            return string.Empty;
        }

        public virtual string GetHSCNumOfComparisonAsString(byte[] param)
        {
            return string.Empty;
        }

        public virtual string GetHSCComparisonSettingOutputAsString(byte[] param, int comparisonNumber)
        {
            return string.Empty;
        }

        public virtual string GetHSCComparisonSettingKeepAsString(int param, int comparisonNumber)
        {
            return string.Empty;
        }

        public virtual string GetHSCStateOfOverflowAsString(byte[] param)
        {
            return string.Empty;
        }

        public virtual string GetHSCOutputOfOverflowAsString(byte[] param)
        {
            return string.Empty;
        }

        public virtual string GetHSCStateOfUnderflowAsString(byte[] param)
        {
            return string.Empty;
        }

        public virtual string GetHSCOutputOfUnderflowAsString(byte[] param)
        {
            return string.Empty;
        }

        protected int GetHSCCompartionAction(int groupNumber, int comparisonNumber)
        {
            // Bit 18 for comparison 1 and bit 22 for any other comparison number.
            int inputFunction = GetInputFunctionInputGroup(groupNumber);
            int mask = 0;
            if (comparisonNumber == 1)
            {
                mask = 0x40000;
            }
            else
            {
                mask = 0x400000;
            }

            if ((inputFunction & mask) != 0)
            {
                return 1;
            }
            return 0;
        }

        protected int GetHSCOverflowAction(int groupNumber)
        {
            // Bit 26 of the group value gives 1. GetHSCOverflowOutputAsString uses it to choose
            // the display format.
            if ((GetInputFunctionInputGroup(groupNumber) & 0x4000000) != 0)
            {
                return 1;
            }
            return 0;
        }

        protected int GetHSCUnderflowAction(int groupNumber)
        {
            // Bit 24 of the group value gives 1 and chooses the format of the underflow output.
            if ((GetInputFunctionInputGroup(groupNumber) & 0x1000000) != 0)
            {
                return 1;
            }
            return 0;
        }

        public bool GetHSCEnableOverflow(int groupNumber)
        {
            // Same -1 guard as GetHSCEnableComparison, applied to bit 25.
            int inputFunction = GetInputFunctionInputGroup(groupNumber);
            if (inputFunction != -1 && (inputFunction & 0x2000000) != 0)
            {
                return true;
            }
            return false;
        }

        public bool GetHSCEnableUnderflow(int groupNumber)
        {
            // Same -1 guard, applied to bit 23.
            int inputFunction = GetInputFunctionInputGroup(groupNumber);
            if (inputFunction != -1 && (inputFunction & 0x800000) != 0)
            {
                return true;
            }
            return false;
        }

        public virtual string GetCatchInputAsString(int groupNumber)
        {
            // Low two bits equal to 1 mean falling edge; the values 0, 2 and 3 all show rising
            // edge.
            if ((GetInputFunctionInputGroupByteZero(groupNumber) & 0x03) == 1)
            {
                return LoadString("IDS_CATCH_INPUT_FALLING_EDGE");
            }
            return LoadString("IDS_CATCH_INPUT_RISING_EDGE");
        }

        public virtual string GetCatchInputAsStringForPrinting(int module, int catchInput)
        {
            return string.Empty;
        }

        public virtual string GetInterruptInputAsString(int groupNumber)
        {
            // Low two bits 1, 2 and 3 select falling, rising and both edges, and 0 gives an empty
            // string.
            switch (GetInputFunctionInputGroupByteZero(groupNumber) & 0x03)
            {
                case 1:
                    return LoadString("IDS_INTERRUPT_AT_FALLING_EDGE");
                case 2:
                    return LoadString("IDS_INTERRUPT_AT_RISING_EDGE");
                case 3:
                    return LoadString("IDS_INTERRUPT_AT_BOTH_EDGES");
                default:
                    return string.Empty;
            }
        }

        public virtual string GetUseTimerInterruptAsString()
        {
            // A zero in byte 32 shows the IDS_UNUSED text, and any other value is shown as its
            // number.
            byte timerInterrupt = arrFunctionAreaSettings[32];
            if (timerInterrupt != 0)
            {
                return timerInterrupt.ToString();
            }
            return LoadString("IDS_UNUSED");
        }

        protected virtual byte GetInputFunctionInputGroupByteZero(int groupNumber)
        {
            // Groups 2, 3 and 4 map to bytes 22, 24 and 26; group 1 and any other number read byte
            // 20.
            byte inputFunction;
            switch (groupNumber)
            {
                case 2:
                    inputFunction = arrFunctionAreaSettings[22];
                    break;
                case 3:
                    inputFunction = arrFunctionAreaSettings[24];
                    break;
                case 4:
                    inputFunction = arrFunctionAreaSettings[26];
                    break;
                default:
                    inputFunction = arrFunctionAreaSettings[20];
                    break;
            }
            return inputFunction;
        }

        public virtual string GetAnalogDigitalAsString(int index)
        {
            // The analog getters return empty strings here, and CompareAnalogDigitalSettings and
            // CompareAnalogOutputSettings are empty, so this class adds no analog rows.
            return string.Empty;
        }

        public virtual string GetAnalogSignalTypeAsString(int index)
        {
            return string.Empty;
        }

        public virtual string GetAnalogOutputAsString(int index)
        {
            return string.Empty;
        }

        public virtual string GetAnalogDigitalFilterAsString(int index)
        {
            return string.Empty;
        }

        public virtual string GetAnalogCartridgeType(int index)
        {
            return string.Empty;
        }

        public virtual string GetAnalogCartridgefilterMinMaxValueAsString(int index, string dataType, string signalType)
        {
            return string.Empty;
        }

        public virtual string GetAnalogCartridgeFilterAsString(int index, string dataType, string signalType)
        {
            return string.Empty;
        }

        public virtual string GetAnalogCartridgeDataTypeAsString(int index)
        {
            return string.Empty;
        }

        public virtual string GetAnalogCartridgeSignalTypeAsString(int index)
        {
            return string.Empty;
        }

        public virtual string GetAnalogCartridgeDataAsString(int index)
        {
            return string.Empty;
        }

        public virtual string GetAnalogCartridgeStatusAsString(int index)
        {
            return string.Empty;
        }

        public virtual void CompareRemoteHostList(IRemoteHostList currentLadderRemoteHostList, IRemoteHostList uploadedLadderRemoteHostList, ICompareResult compareResult)
        {
            // Runs only when this object's own type is FC5A_D12 or an FT1A type; the uploaded
            // side's type is not checked. Rows run up to the larger count and the missing side
            // stays blank. With 2 current and 3 uploaded hosts there are three rows, and the third
            // has an empty current host and port.
            if (GetPLCTypeAsEnum().Equals(EnumPLCTypes.FC5A_D12) || GlobalFunctions.IsFT1A(GetPLCTypeAsEnum()))
            {
                ICompareResultRow remoteHostList = new CompareResultRow(LoadString("REMOTE_HOST_LIST_TITLE"), string.Empty, string.Empty);
                int currentCount = currentLadderRemoteHostList.GetNumberOfRemoteHosts();
                int uploadedCount = uploadedLadderRemoteHostList.GetNumberOfRemoteHosts();
                remoteHostList.AddChildNode(new CompareResultRow(LoadString("NUMBER_OF_REMOTE_HOSTS"), currentCount.ToString(), uploadedCount.ToString()));

                int maxCount = Math.Max(currentCount, uploadedCount);
                for (int i = 0; i < maxCount; i++)
                {
                    string currentHost = string.Empty;
                    string currentPort = string.Empty;
                    string uploadedHost = string.Empty;
                    string uploadedPort = string.Empty;
                    if (currentCount > i)
                    {
                        IRemoteHost remoteHost = currentLadderRemoteHostList.GetRemoteHost(i);
                        currentHost = remoteHost.Host;
                        currentPort = remoteHost.Port.ToString();
                    }
                    if (uploadedCount > i)
                    {
                        IRemoteHost remoteHost = uploadedLadderRemoteHostList.GetRemoteHost(i);
                        uploadedHost = remoteHost.Host;
                        uploadedPort = remoteHost.Port.ToString();
                    }
                    // Row titles number the hosts from 1, while the lists are indexed from 0.
                    ICompareResultRow hostRow = new CompareResultRow(LoadString("REMOTE_HOST") + " " + (i + 1).ToString(), currentHost, uploadedHost);
                    hostRow.AddChildNode(new CompareResultRow(LoadString("PORT_2"), currentPort, uploadedPort));
                    remoteHostList.AddChildNode(hostRow);
                }
                compareResult.CompareFASResult.AddChildNode(remoteHostList);
            }
        }

        public virtual void CompareCommunicationRefreshSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow refreshSettings = new CompareResultRow(LoadString("REFRESH_COMMUNICATION"), GetCommunicationRefreshSettings(), uploadedFAS.GetCommunicationRefreshSettings());
            compareResult.CompareFASResult.AddChildNode(refreshSettings);
        }

        public virtual void CompareCommunicationOptions(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            string title = string.Empty;
            // FC5A_D12 gets a different title. The compared values are the same used or unused
            // texts for every type.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                title = xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_SHORT_FC5AD12X1E_PLC", "Clear slave numbers and IP address when the program is downloaded.");
            }
            else
            {
                title = xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_SHORT", "Clear D8100 and D8040 to D8044 when the program is downloaded");
            }
            ICompareResultRow options = new CompareResultRow(title, GetClearDRsForSlaveAddresses(), uploadedFAS.GetClearDRsForSlaveAddresses());
            compareResult.CompareFASResult.AddChildNode(options);
        }

        public virtual void CompareCommunicationPortSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow communicationPortSettings = new CompareResultRow(LoadString("IDS_COMMUNICATION_TITLE"), string.Empty, string.Empty);
            // Ports run up to the larger of the two port counts. A port beyond one side's count
            // shows that side empty, because GetCommunicationPrt returns UNUSED there and
            // GetCommunicationPortAsString has no text for UNUSED.
            int currentPortCount = GetPlcComPortCount();
            int uploadedPortCount = uploadedFAS.GetPlcComPortCount();
            int maxPortCount = Math.Max(currentPortCount, uploadedPortCount);
            for (int portNumber = 1; portNumber <= maxPortCount; portNumber++)
            {
                ComparePort(currentProgram, plcProgram, uploadedFAS, communicationPortSettings, portNumber);
            }
            compareResult.CompareFASResult.AddChildNode(communicationPortSettings);
        }

        protected void ComparePort(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResultRow communicationPortSettings, int portNumber)
        {
            // Protocol details are compared only when both sides use the same protocol. Modbus TCP
            // rows need an FC5A book model. Modbus master tables are used only when both programs
            // have one for this port; otherwise empty lists are passed.
            ICompareResultRow port = new CompareResultRow(LoadString("IDS_PORT") + portNumber.ToString(), GetCommunicationPortAsString(portNumber), uploadedFAS.GetCommunicationPortAsString(portNumber));
            Communication communication = GetCommunicationPrt(portNumber);
            if (communication == uploadedFAS.GetCommunicationPrt(portNumber))
            {
                List<ushort> currentModbusInfo = new List<ushort>();
                List<ushort> uploadedModbusInfo = new List<ushort>();
                switch (communication)
                {
                    case Communication.MAINTENANCE_PROTOCOL:
                        CompareMaintenanceProtocol(uploadedFAS, port, portNumber);
                        break;
                    case Communication.USER_PROTOCOL:
                        CompareUserProtocol(uploadedFAS, port, portNumber);
                        break;
                    case Communication.MODEM_PROTOCOL:
                        CompareModemProtocol(uploadedFAS, port, portNumber);
                        break;
                    case Communication.DataLinkMaster:
                        CompareDataLinkMaster(uploadedFAS, port, portNumber);
                        break;
                    case Communication.DataLinkSlave:
                        CompareDataLinkSlave(uploadedFAS, port, portNumber);
                        break;
                    case Communication.ModbusRTUSlave:
                    case Communication.ModbusASCIISlave:
                        CompareModBusSlaveProtocol(uploadedFAS, port, portNumber, false);
                        break;
                    case Communication.ModbusTCPSlave:
                        if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                        {
                            CompareModBusSlaveProtocol(uploadedFAS, port, portNumber, true);
                        }
                        break;
                    case Communication.ModbusRTUMaster:
                    case Communication.ModbusASCIIMaster:
                        if (currentProgram.GetModbusInfo().ContainsKey(portNumber) && plcProgram.GetModbusInfo().ContainsKey(portNumber))
                        {
                            currentModbusInfo = (List<ushort>)currentProgram.GetModbusInfo()[portNumber];
                            uploadedModbusInfo = (List<ushort>)plcProgram.GetModbusInfo()[portNumber];
                        }
                        CompareModBusMasterProtocol(currentModbusInfo, uploadedModbusInfo, uploadedFAS, port, portNumber);
                        break;
                    case Communication.ModbusTCPMaster:
                        if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                        {
                            if (currentProgram.GetModbusInfo().ContainsKey(portNumber) && plcProgram.GetModbusInfo().ContainsKey(portNumber))
                            {
                                currentModbusInfo = (List<ushort>)currentProgram.GetModbusInfo()[portNumber];
                                uploadedModbusInfo = (List<ushort>)plcProgram.GetModbusInfo()[portNumber];
                            }
                            CompareModBusMasterProtocol(currentModbusInfo, uploadedModbusInfo, uploadedFAS, port, portNumber);
                        }
                        break;
                    default:
                        break;
                }
            }
            communicationPortSettings.AddChildNode(port);
        }

        protected void CompareModBusMasterProtocol(List<ushort> currentLadderModbusInfo, List<ushort> uploadedLadderModbusInfo, IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            string currentErrorStatus;
            string uploadedErrorStatus;

            // Both item lists must contain the IDS_ERROR_STATUS item, because FindIndex gives -1
            // when it is missing and indexing with -1 throws. The error status shows "-" when its
            // value is the IDS_UNUSED_1 text; otherwise GetErrorStatusUpdate chooses between two
            // texts.
            ModbusComSettingInfo currentSettingInfo = new ModbusComSettingInfo(1, 1, 1, this, currentLadderModbusInfo);
            List<string> currentItems = new List<string>();
            List<string> currentValues = new List<string>();
            currentSettingInfo.ListCommandRequestData(out currentItems, out currentValues, GetPortSingleDrRequest(portNumber));

            ModbusComSettingInfo uploadedSettingInfo = new ModbusComSettingInfo(1, 1, 1, uploadedFAS, uploadedLadderModbusInfo);
            List<string> uploadedItems = new List<string>();
            List<string> uploadedValues = new List<string>();
            uploadedSettingInfo.ListCommandRequestData(out uploadedItems, out uploadedValues, uploadedFAS.GetPortSingleDrRequest(portNumber));

            int errorStatusIndex = uploadedItems.FindIndex(item => item == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
            if (uploadedValues[errorStatusIndex] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
            {
                uploadedErrorStatus = "-";
            }
            else
            {
                uploadedErrorStatus = uploadedFAS.GetErrorStatusUpdate(portNumber, uploadedLadderModbusInfo) ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
            }

            errorStatusIndex = currentItems.FindIndex(item => item == XMLResourceManager.Default.GetMLString("IDS_ERROR_STATUS"));
            if (currentValues[errorStatusIndex] == XMLResourceManager.Default.GetMLString("IDS_UNUSED_1"))
            {
                currentErrorStatus = "-";
            }
            else
            {
                currentErrorStatus = GetErrorStatusUpdate(portNumber, currentLadderModbusInfo) ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
            }

            port.AddChildNode(new CompareResultRow(LoadString("ERROR_STATUS_UPDATE_1"), currentErrorStatus, uploadedErrorStatus));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            // Data bits are left out for FC5A book models.
            if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
            {
                port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            }
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_MODE_SELECT_INPUT"), GetPortRetryCycle(portNumber), uploadedFAS.GetPortRetryCycle(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_RECEIVE_TIMEOUT"), GetPortTimeout(portNumber), uploadedFAS.GetPortTimeout(portNumber)));
            // Only ports 3 to 7 get a transmission wait row.
            if (portNumber >= 3 && portNumber <= 7)
            {
                port.AddChildNode(new CompareResultRow(LoadString("TRANSMISSION_WAIT_TIME"), GetPortTransmissionWaitTime(portNumber), uploadedFAS.GetPortTransmissionWaitTime(portNumber)));
            }

            ushort currentCommandCount = (ushort)currentSettingInfo.GetNumberofCommands();
            ushort uploadedCommandCount = (ushort)uploadedSettingInfo.GetNumberofCommands();
            port.AddChildNode(new CompareResultRow(LoadString("IDS_NUMBER_OF_COMMAND"), currentCommandCount.ToString(), uploadedCommandCount.ToString()));
            // Command details are listed only when both sides have the same command count, because
            // the loop below reads both value lists with one shared index.
            if (currentCommandCount != uploadedCommandCount)
            {
                return;
            }

            // Each command takes eight items: the first heads the row and the next seven become
            // its children. With 2 commands, items 0 and 8 head rows, and items 1 to 7 and 9 to 15
            // are children. Item names come from the current side only.
            int itemsPerCommand = 8;
            int itemIndex = 0;
            for (ushort command = 0; command < currentCommandCount; command++)
            {
                ICompareResultRow commandRow = new CompareResultRow(currentItems[itemIndex], currentValues[itemIndex], uploadedValues[itemIndex]);
                itemIndex++;
                for (; itemIndex < itemsPerCommand * (command + 1); itemIndex++)
                {
                    commandRow.AddChildNode(new CompareResultRow(currentItems[itemIndex], currentValues[itemIndex], uploadedValues[itemIndex]));
                }
                port.AddChildNode(commandRow);
            }
        }

        protected void CompareModBusSlaveProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber, bool tcp)
        {
            // The timeout row is added only for TCP on FC5A book models, and the slave number row
            // comes last.
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            if (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
            {
                if (tcp)
                {
                    port.AddChildNode(new CompareResultRow(LoadString("IDS_RECEIVE_TIMEOUT"), GetPortTimeout(portNumber), uploadedFAS.GetPortTimeout(portNumber)));
                }
            }
            port.AddChildNode(new CompareResultRow(LoadString("IDS_SLAVE_NO"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
        }

        protected void CompareKeyMatrix(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Skipped only when neither PLC supports a key matrix. Both GetPlc results must be PLC
            // objects for the casts to succeed.
            if (!((PLC)currentProgram.GetPlc()).IsKeyMatrixSupported() && !((PLC)plcProgram.GetPlc()).IsKeyMatrixSupported())
            {
                return;
            }

            string keyMatrixTitle = xmlResourceManager.GetMLString("IDS_KEY_MATRIX");
            ICompareResultRow keyMatrixRow = new CompareResultRow("[" + keyMatrixTitle + "]", string.Empty, string.Empty);
            string enabled = xmlResourceManager.GetMLString("IDS_ENABLED");
            string disabled = xmlResourceManager.GetMLString("IDS_DISABLED");

            for (int i = 0; i < 5; i++)
            {
                string keySetTitle = keyMatrixTitle + " " + (i + 1).ToString();
                ICompareResultRow keySet = null;
                // Details are listed only for sets enabled on both sides. Otherwise one row shows
                // enabled or disabled for each side, and the uploaded side reads disabled when its
                // matrix is null.
                if (keyMatrix.KeySetEnabled[i] && uploadedFAS.KeyMatrix != null && uploadedFAS.KeyMatrix.KeySetEnabled[i])
                {
                    keySet = new CompareResultRow(keySetTitle, string.Empty, string.Empty);
                }
                else
                {
                    if (uploadedFAS.KeyMatrix == null)
                    {
                        keySet = new CompareResultRow(keySetTitle, keyMatrix.KeySetEnabled[i] ? enabled : disabled, disabled);
                    }
                    else
                    {
                        keySet = new CompareResultRow(keySetTitle, keyMatrix.KeySetEnabled[i] ? enabled : disabled, uploadedFAS.KeyMatrix.KeySetEnabled[i] ? enabled : disabled);
                    }
                    keyMatrixRow.AddChildNode(keySet);
                    continue;
                }

                keySet.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_INPUT"), keyMatrix.GetInputRelayOperandString(i), uploadedFAS.KeyMatrix.GetInputRelayOperandString(i)));
                keySet.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_INPUT"), keyMatrix.NumberOfInputs[i].ToString(), uploadedFAS.KeyMatrix.NumberOfInputs[i].ToString()));
                keySet.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_OUTPUT"), keyMatrix.GetOutputRelayOperandString(i), uploadedFAS.KeyMatrix.GetOutputRelayOperandString(i)));
                keySet.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_QTY_OUTPUT"), keyMatrix.NumberOfOutputs[i].ToString(), uploadedFAS.KeyMatrix.NumberOfOutputs[i].ToString()));
                keySet.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_KEYMATRIX_1ST_IR"), keyMatrix.GetInternalRelayOperandString(i), uploadedFAS.KeyMatrix.GetInternalRelayOperandString(i)));
                keyMatrixRow.AddChildNode(keySet);
            }
            compareResult.CompareFASResult.AddChildNode(keyMatrixRow);
        }

        protected void CompareDataLinkSlave(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            // The device number serves as the slave number row. A status data register row follows
            // for ports 3 to 7.
            port.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_LINK_SLAVE"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            if (portNumber >= 3 && portNumber <= 7)
            {
                port.AddChildNode(new CompareResultRow(LoadString("IDS_STATUS_DR"), GetPortStatusDR(portNumber), uploadedFAS.GetPortStatusDR(portNumber)));
            }
        }

        protected void CompareDataLinkMaster(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            if (portNumber >= 3 && portNumber <= 7)
            {
                port.AddChildNode(new CompareResultRow(LoadString("IDS_STATUS_DR"), GetPortStatusDR(portNumber), uploadedFAS.GetPortStatusDR(portNumber)));
            }

            string slaveSettingsFormat = LoadString("IDS_SLAVE_SETTINGS");
            string slaveSettings = string.Empty;
            // Adds 31 slave rows titled 01 to 31, which read the data bytes at indices 0 to 30,
            // array offsets 43 to 73. Each value joins the TXD and RXD sizes with five spaces.
            for (int slave = 1; slave <= 31; slave++)
            {
                slaveSettings = string.Format(slaveSettingsFormat, slave.ToString("00"));
                port.AddChildNode(new CompareResultRow(slaveSettings,
                    GetDataLinkMasterTXDSizeAsString(slave - 1) + "     " + GetDataLinkMasterRXDSizeAsString(slave - 1),
                    uploadedFAS.GetDataLinkMasterTXDSizeAsString(slave - 1) + "     " + uploadedFAS.GetDataLinkMasterRXDSizeAsString(slave - 1)));
            }
        }

        protected void CompareModemProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_RECEIVE_TIMEOUT"), GetPortTimeout(portNumber), uploadedFAS.GetPortTimeout(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DEVICE_NUMBER_1"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
        }

        protected void CompareUserProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            // Same rows as maintenance and modem, except that there is no device number row.
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_RECEIVE_TIMEOUT"), GetPortTimeout(portNumber), uploadedFAS.GetPortTimeout(portNumber)));
        }

        protected virtual void CompareMaintenanceProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            // Adds the select input row after the device number, which the user and modem
            // protocols do not have.
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_RECEIVE_TIMEOUT"), GetPortTimeout(portNumber), uploadedFAS.GetPortTimeout(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DEVICE_NUMBER_1"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_MODE_SELECT_INPUT"), GetPortRetryCycle(portNumber), uploadedFAS.GetPortRetryCycle(portNumber)));
        }

        public string GetCommunicationPortAsString(int port)
        {
            // USB has a text even though GetCommunicationPrt has no case returning it. UNUSED
            // gives an empty string.
            switch (GetCommunicationPrt(port))
            {
                case Communication.MAINTENANCE_PROTOCOL:
                    return LoadString("IDS_MAINTENANCE_PROTOCOL");
                case Communication.USER_PROTOCOL:
                    return LoadString("IDS_USER_PROTOCOL");
                case Communication.MODEM_PROTOCOL:
                    return LoadString("IDS_MODEM_PROTOCOL");
                case Communication.DataLinkMaster:
                    return LoadString("IDS_DATA_LINK_MASTER");
                case Communication.DataLinkSlave:
                    return LoadString("IDS_DATA_LINK_SLAVE");
                case Communication.ModbusRTUSlave:
                    return LoadString("IDS_MODBUS_RTU_SLAVE");
                case Communication.ModbusASCIISlave:
                    return LoadString("IDS_MODBUS_ASCII_SLAVE");
                case Communication.ModbusRTUMaster:
                    return LoadString("IDS_MODBUS_RTU_MASTER");
                case Communication.ModbusASCIIMaster:
                    return LoadString("IDS_MODBUS_ASCII_MASTER");
                case Communication.ModbusTCPMaster:
                    return LoadString("IDS_MODBUS_TCP_MASTER");
                case Communication.ModbusTCPSlave:
                    return LoadString("IDS_MODBUS_TCP_SLAVE");
                case Communication.USB:
                    return LoadString("USB_0");
                default:
                    return string.Empty;
            }
        }

        public virtual ushort GetPortNumberOfCommand()
        {
            // Command count word for the Modbus master commands, at bytes 132 and 133; the
            // commands follow as 8-byte records from byte 134.
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[132], arrFunctionAreaSettings[133]);
        }

        public virtual ushort GetPortFunctionCode(ushort index)
        {
            // Low nibble of the record's first byte. Values 7 and 8 become 15 and 16, so a nibble
            // of 8 in record 1, at byte 142, returns 16.
            ushort functionCode = (ushort)(arrFunctionAreaSettings[index * 8 + 134] & 0x0F);
            if (functionCode == 7 || functionCode == 8)
            {
                functionCode += 8;
            }
            return functionCode;
        }

        public string GetPortFunctionCodeAsString(ushort index)
        {
            return GetPortFunctionCode(index).ToString();
        }

        public string GetPortSettingSwitchAsString(int portNumber)
        {
            return string.Empty;
        }

        public string GetPortBaudRateAsString(int portNumber)
        {
            return string.Empty;
        }

        public string GetPortDataBitsAsString(int portNumber)
        {
            return string.Empty;
        }

        public string GetPortParityAsString(int portNumber)
        {
            return string.Empty;
        }

        public string GetPortStopBitsAsString(int portNumber)
        {
            return string.Empty;
        }

        public string GetPortTerminatorCodeAsString(int portNumber)
        {
            return string.Empty;
        }

        public string GetPortTimeoutAsString(int portNumber)
        {
            return string.Empty;
        }

        protected virtual bool GetPortOperandType(ushort index)
        {
            // Bit 7 of the same record byte that holds the function code.
            if ((arrFunctionAreaSettings[134 + index * 8] & 0x80) != 0)
            {
                return true;
            }
            return false;
        }

        public virtual ushort GetPortAllocationNumber(ushort index)
        {
            // Bytes 4 and 5 of the record, combined by GlobalFunctions.MakeWord.
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[138 + index * 8], arrFunctionAreaSettings[139 + index * 8]);
        }

        public virtual ushort GetPortDataSize(ushort index)
        {
            // Bytes 2 and 3 of the record.
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[136 + index * 8], arrFunctionAreaSettings[137 + index * 8]);
        }

        public virtual ushort GetPortSlaveNumber(ushort index)
        {
            // Byte 1 of the record, widened to ushort.
            return arrFunctionAreaSettings[135 + index * 8];
        }

        public virtual int GetPortSlaveAddress(ushort index)
        {
            // Bytes 6 and 7 of the record plus an offset chosen by the function code, in the style
            // of Modbus reference numbers. Code 2 adds 100000, code 4 adds 300000, and codes 3, 6
            // and 16 add 400000; other codes add nothing. Example: code 3 with a raw value of 10
            // gives 400010.
            int slaveAddress = GlobalFunctions.MakeWord(arrFunctionAreaSettings[140 + index * 8], arrFunctionAreaSettings[141 + index * 8]);
            switch (GetPortFunctionCode(index))
            {
                case 2:
                    slaveAddress += 100000;
                    break;
                case 4:
                    slaveAddress += 300000;
                    break;
                case 3:
                case 6:
                case 16:
                    slaveAddress += 400000;
                    break;
                case 5:
                    break;
            }
            return slaveAddress;
        }

        public virtual ushort GetPortComRelay(ushort index)
        {
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[126], arrFunctionAreaSettings[127]);
        }

        public virtual ushort GetPortErrorStatus(ushort index)
        {
            return GlobalFunctions.MakeWord(arrFunctionAreaSettings[128], arrFunctionAreaSettings[129]);
        }

        public string GetDataLinkMasterTXDSizeAsString(int slave)
        {
            // The low nibble of the slave byte is the TXD size and the high nibble the RXD size,
            // so 0x52 gives TXD 2 and RXD 5.
            return LoadString("IDS_TXD") + Convert.ToString(GetSlaveDataPort(slave) & 0x0F);
        }

        public string GetDataLinkMasterRXDSizeAsString(int slave)
        {
            return LoadString("IDS_RXD") + Convert.ToString((GetSlaveDataPort(slave) >> 4) & 0x0F);
        }

        public byte GetSlaveDataPort(int slave)
        {
            // slave is 0-based: 0 reads byte 43 and 30 reads byte 73.
            return arrFunctionAreaSettings[43 + slave];
        }

        public virtual void CompareOtherSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // The program capacity and watchdog rows are added only when the global PLC type is
            // FC5A_D12.
            ICompareResultRow otherSettings = new CompareResultRow(LoadString("IDS_OTHERS_TITLE"), string.Empty, string.Empty);
            CompareInputFilters(uploadedFAS, otherSettings);
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE_ADJUSTMENT"), GetEnableClockCartridgeAdjustmentAsString(), uploadedFAS.GetEnableClockCartridgeAdjustmentAsString()));
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_MEM_CARTRIDGE_DWNLD"), GetEnableMemoryCartridgeAsString(), uploadedFAS.GetEnableMemoryCartridgeAsString()));
            CompareUserProgramProtect(uploadedFAS, otherSettings);
            otherSettings.AddChildNode(new CompareResultRow(LoadString("EX_MODULES_0"), GetASIInterfaceMasterAsString(), uploadedFAS.GetASIInterfaceMasterAsString()));
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_USE_D10000_D49999"), GetUseD10000AsString(), uploadedFAS.GetUseD10000AsString()));
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE"), GetEnableClockCartridgeAsString(), uploadedFAS.GetEnableClockCartridgeAsString()));
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_32BIT_DATA_STORAGE"), GetFaEndianAsString(), uploadedFAS.GetFaEndianAsString()));
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_RUN_LED_FLASHING_MODE"), GetLEDsettingsAsString(), uploadedFAS.GetLEDsettingsAsString()));
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_D12)
            {
                otherSettings.AddChildNode(new CompareResultRow(LoadString("PROGRAM_CAPACITY_SELECTION"), GetProgramCapacitySelectionAsString(), uploadedFAS.GetProgramCapacitySelectionAsString()));
                otherSettings.AddChildNode(new CompareResultRow(LoadString("WATCH_DOG_TIMER_GROUP"), GetWatchdogTimerSettingAsString(), uploadedFAS.GetWatchdogTimerSettingAsString()));
            }
            compareResult.CompareFASResult.AddChildNode(otherSettings);
        }

        protected virtual void CompareUserProgramProtect(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            ICompareResultRow protectUserProgram = new CompareResultRow(LoadString("PROTECT_USER_PROGRAM_0"), string.Empty, string.Empty);
            protectUserProgram.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("READ_PROTECT"), GetReadProtectProgramAsString(), uploadedFAS.GetReadProtectProgramAsString()));
            protectUserProgram.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("WRITE_PROTECT"), GetWriteProtectProgramAsString(), uploadedFAS.GetWriteProtectProgramAsString()));

            ProtectProgramMode currentReadMode = GetReadProtectProgram();
            ProtectProgramMode currentWriteMode = GetWriteProtectProgram();
            ProtectProgramMode uploadedReadMode = uploadedFAS.GetReadProtectProgram();
            ProtectProgramMode uploadedWriteMode = uploadedFAS.GetWriteProtectProgram();
            // A masked password row appears when both sides are password protected for reading, or
            // both for writing; the real passwords are not compared.
            if ((currentReadMode == ProtectProgramMode.PasswordProtected && currentReadMode == uploadedReadMode) ||
                (currentWriteMode == ProtectProgramMode.PasswordProtected && currentWriteMode == uploadedWriteMode))
            {
                protectUserProgram.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("PASSWORD_0"), "********", "********"));
            }
            otherSettings.AddChildNode(protectUserProgram);
        }

        protected virtual void CompareInputFilters(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            ICompareResultRow inputFilter = new CompareResultRow(LoadString("IDS_INPUT_FILTER"), string.Empty, string.Empty);
            string groupTitle = LoadString("IDS_GROUP");
            for (int group = 1; group <= 4; group++)
            {
                inputFilter.AddChildNode(new CompareResultRow(groupTitle + group.ToString(), GetInputFilterGroupAsString(group), uploadedFAS.GetInputFilterGroupAsString(group)));
            }
            otherSettings.AddChildNode(inputFilter);
        }

        protected virtual void CompareDataLogAndTraceSettings(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
        }

        protected virtual void CompareLCDSettings(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow lcdSettings = new CompareResultRow(LoadString("LCD_SETTINGS_TITLE"), string.Empty, string.Empty);
            lcdSettings.AddChildNode(new CompareResultRow(LoadString("TURN_OFF_IN"), GetTurnOffInAsString(), uploadedFAS.GetTurnOffInAsString()));
        }

        public string GetEnableClockCartridgeAdjustmentAsString()
        {
            // A byte 84 value of 255 shows disabled, and any other value is shown as its number.
            byte adjustment = arrFunctionAreaSettings[84];
            if (adjustment != 255)
            {
                return adjustment.ToString();
            }
            return LoadString("IDS_DISABLED");
        }

        public virtual string GetEnableMemoryCartridgeAsString()
        {
            // Bit 7 of byte 75, the same byte whose lower bits GetProtectProgram decodes.
            if ((ProtectUserProgramSettings & 0x80) != 0)
            {
                return LoadString("IDS_ENABLED");
            }
            return LoadString("IDS_DISABLED");
        }

        public virtual string GetASIInterfaceMasterAsString()
        {
            // Reads the AS-Interface master setting.
            if (ASInterfaceMaster != 0)
            {
                return LoadString("IDS_USED");
            }
            return LoadString("IDS_UNUSED");
        }

        public string GetUseD10000AsString()
        {
            // A value is shown only when this object's extension code maps to D16ML, D32 or D12.
            // The value comes from bit 7 of byte 87.
            EnumPLCTypes plcType = GetPLCTypeAsEnum();
            if (plcType == EnumPLCTypes.FC5A_D16ML || plcType == EnumPLCTypes.FC5A_D32 || plcType == EnumPLCTypes.FC5A_D12)
            {
                if ((ASInterfaceMasterSettings & 0x80) != 0)
                {
                    return LoadString("IDS_USED");
                }
                return LoadString("IDS_UNUSED");
            }
            return string.Empty;
        }

        public virtual string GetFaEndianAsString()
        {
            // Bit 4 set shows the lower-word text, the opposite sense of IsEndianUpperWord.
            if ((ASInterfaceMasterSettings & 0x10) != 0)
            {
                return LoadString("IDS_FROM_LOWER_WORD");
            }
            return LoadString("IDS_FROM_UPPER_WORD");
        }

        public virtual string GetSeparatingCharacterForDataLogAndTrace()
        {
            return string.Empty;
        }

        public virtual string GetDecimalSymbolForDataLogAndTrace()
        {
            return string.Empty;
        }

        public virtual string GetLEDsettingsAsString()
        {
            // Bit 3 of byte 87, the same bit that CheckFunctionAreaSettings and
            // CalFWVersionForRUNLEDFlashingMode use to ask for level 3.
            if ((ASInterfaceMasterSettings & 0x08) != 0)
            {
                return LoadString("IDS_ENABLED");
            }
            return LoadString("IDS_DISABLED");
        }

        public virtual string GetInputFilterGroupAsString(int group)
        {
            // An unknown group number shows 0 with the unit.
            byte inputFilter = 0;
            switch (group)
            {
                case 1:
                    inputFilter = InputFilterGroup1;
                    break;
                case 2:
                    inputFilter = InputFilterGroup2;
                    break;
                case 3:
                    inputFilter = InputFilterGroup3;
                    break;
                case 4:
                    inputFilter = InputFilterGroup4;
                    break;
            }
            return inputFilter.ToString() + " " + LoadString("MS_0");
        }

        public string GetEnableClockCartridgeAsString()
        {
            // FC5A types only, by this object's extension code; the value is bit 6 of byte 87.
            if (GlobalFunctions.IsFC5A(GetPLCTypeAsEnum()))
            {
                if ((ASInterfaceMasterSettings & 0x40) != 0)
                {
                    return LoadString("IDS_USED");
                }
                return LoadString("IDS_UNUSED");
            }
            return string.Empty;
        }

        public string GetProtectProgramAsString()
        {
            // PROHIBITED and PROHIBITED_WRITE_PROTECTED from GetProtectProgram fall to the
            // unprotected text here.
            switch (GetProtectProgram())
            {
                case ProtectProgramMode.WriteProtected:
                    return LoadString("IDS_WRITE_PROTECTED");
                case ProtectProgramMode.ReadProtected:
                    return LoadString("IDS_READ_PROTECTED");
                case ProtectProgramMode.ReadWriteProtected:
                    return LoadString("IDS_READ_WRITE_PROTECTED");
                default:
                    return LoadString("IDS_UNPROTECTED");
            }
        }

        public string GetReadProtectProgramAsString()
        {
            // The read side maps password protected and prohibited, and every other mode shows
            // unprotected.
            switch (GetReadProtectProgram())
            {
                case ProtectProgramMode.PasswordProtected:
                    return xmlResourceManager.GetMLString("PASSOWRD_PROTECTED");
                case ProtectProgramMode.PROHIBITED:
                    return xmlResourceManager.GetMLString("PROHIBITED");
                default:
                    return xmlResourceManager.GetMLString("UNPROTECTED");
            }
        }

        public string GetWriteProtectProgramAsString()
        {
            switch (GetWriteProtectProgram())
            {
                case ProtectProgramMode.PasswordProtected:
                    return xmlResourceManager.GetMLString("PASSOWRD_PROTECTED");
                default:
                    return xmlResourceManager.GetMLString("UNPROTECTED");
            }
        }

        public string GetUserProgramProtectCodeAsString()
        {
            // Eight bytes from offset 76 are taken as characters. Zero bytes are skipped wherever
            // they occur rather than treated as an end marker.
            string protectCode = string.Empty;
            for (int i = 0; i < 8; i++)
            {
                if (arrFunctionAreaSettings[76 + i] != 0)
                {
                    protectCode += ((char)arrFunctionAreaSettings[76 + i]).ToString();
                }
            }
            return protectCode;
        }

        public virtual ProtectProgramMode GetProtectProgram()
        {
            // Bit 7, the memory cartridge flag, is masked off before mapping the values 1, 2, 3, 6
            // and 7; 0 and other values are unprotected. Example: 0x82 gives read protected.
            switch (ProtectUserProgramSettings & 0x7F)
            {
                case 1:
                    return ProtectProgramMode.WriteProtected;
                case 2:
                    return ProtectProgramMode.ReadProtected;
                case 3:
                    return ProtectProgramMode.ReadWriteProtected;
                case 6:
                    return ProtectProgramMode.PROHIBITED;
                case 7:
                    return ProtectProgramMode.PROHIBITED_WRITE_PROTECTED;
                default:
                    return ProtectProgramMode.Unprotected;
            }
        }

        public virtual ProtectProgramMode GetReadProtectProgram()
        {
            ProtectProgramMode readMode = ProtectProgramMode.Unprotected;
            // Bit 2 wins over bit 1, so mode 6 (binary 110) reads as prohibited, not password
            // protected.
            byte protectionMode = (byte)(UserProgramProtectionMode & 0x07);
            if ((protectionMode & 0x04) == 0x04)
            {
                readMode = ProtectProgramMode.PROHIBITED;
            }
            else if ((protectionMode & 0x02) == 0x02)
            {
                readMode = ProtectProgramMode.PasswordProtected;
            }
            return readMode;
        }

        public virtual ProtectProgramMode GetWriteProtectProgram()
        {
            ProtectProgramMode writeMode = ProtectProgramMode.Unprotected;
            // Only bit 0 matters for writing, so modes 1, 3, 5 and 7 are password protected.
            if (((byte)(UserProgramProtectionMode & 0x07) & 0x01) == 0x01)
            {
                writeMode = ProtectProgramMode.PasswordProtected;
            }
            return writeMode;
        }

        public virtual string GetProgramCapacitySelectionAsString()
        {
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_D12)
            {
                if (Is128kbEnabled)
                {
                    return LoadString("PROGRAM_CAPACITY_127800BYTES");
                }
                return LoadString("PROGRAM_CAPACITY_62400BYTES");
            }
            return string.Empty;
        }

        public virtual string GetWatchdogTimerSettingAsString()
        {
            string watchdogTimer = string.Empty;
            EnumPLCTypes plcType = GetPLCTypeAsEnum();
            switch (plcType)
            {
                case EnumPLCTypes.FC5A_D12:
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                case EnumPLCTypes.FT1A_TOUCH:
                    watchdogTimer = (WatchdogTimerSetting * 100).ToString() + " ms";
                    break;
            }
            return watchdogTimer;
        }

        public virtual void CompareCalendarClockSettings(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareNetworkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareEmailSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Shown when either side is FC5A_D12. The account rows need authentication enabled on
            // both sides, and GetSmtpAuthenticationEnabled answers false in this class.
            bool currentSupported = GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_D12;
            bool uploadedSupported = uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_D12;
            if (!currentSupported && !uploadedSupported)
            {
                return;
            }

            ICompareResultRow emailSettings = new CompareResultRow(LoadString("EMAIL_SETTINGS_TITLE"), string.Empty, string.Empty);
            emailSettings.AddChildNode(new CompareResultRow(LoadString("EMAIL_SMTP_SERVER_1"), GetSmtpServerAsString(), uploadedFAS.GetSmtpServerAsString()));
            emailSettings.AddChildNode(new CompareResultRow(LoadString("SMTP_SERVER_PORT_1"), GetSmtpServerPortAsString(), uploadedFAS.GetSmtpServerPortAsString()));
            emailSettings.AddChildNode(new CompareResultRow(LoadString("EMAIL_SENDER_ADDRESS_1"), GetSenderEmailAddressAsString(), uploadedFAS.GetSenderEmailAddressAsString()));
            emailSettings.AddChildNode(new CompareResultRow(LoadString("EMAIL_SENDER_NAME_1"), GetSenderNameAsString(), uploadedFAS.GetSenderNameAsString()));

            ICompareResultRow smtpAuthentication = new CompareResultRow(LoadString("EMAIL_SMTP_AUTH_OPTIONAL_SETTING_0"), GetSmtpAuthenticationEnabledAsString(), uploadedFAS.GetSmtpAuthenticationEnabledAsString());
            if (GetSmtpAuthenticationEnabled() && uploadedFAS.GetSmtpAuthenticationEnabled())
            {
                smtpAuthentication.AddChildNode(new CompareResultRow(LoadString("EMAIL_ACCOUNT_NAME_1"), GetSmtpAuthUserNameAsString(), uploadedFAS.GetSmtpAuthUserNameAsString()));
                smtpAuthentication.AddChildNode(new CompareResultRow(LoadString("EMAIL_ACCOUNT_PASSWORD_1"), GetSmtpAuthPasswordAsString(), uploadedFAS.GetSmtpAuthPasswordAsString()));
            }
            emailSettings.AddChildNode(smtpAuthentication);
            emailSettings.AddChildNode(new CompareResultRow(LoadString("DR_CONFIGUREE_MAIL_SETTINGS").Replace(":", ""), GetUseDataRegisterForConfEmailSetting(), uploadedFAS.GetUseDataRegisterForConfEmailSetting()));

            ICompareResultRow textEncoding = new CompareResultRow(LoadString("EMAIL_TEXT_ENCODING_GROUP_0"), string.Empty, string.Empty);
            textEncoding.AddChildNode(new CompareResultRow(LoadString("TEXT_CHAR_SET_1"), GetEmailTextCharacterSetAsString(), uploadedFAS.GetEmailTextCharacterSetAsString()));
            textEncoding.AddChildNode(new CompareResultRow(LoadString("EMAIL_TEXT_ENCODE_TYPE_1"), GetEmailTextEncodingTypeAsString(), uploadedFAS.GetEmailTextEncodingTypeAsString()));
            textEncoding.AddChildNode(new CompareResultRow(LoadString("DECIMAL_SYMBOL_1"), GetEmailDecimalSymbolAsString(), uploadedFAS.GetEmailDecimalSymbolAsString()));
            textEncoding.AddChildNode(new CompareResultRow(LoadString("SEPERATOR_1"), GetEmailSeperatingCharacterlAsString(), uploadedFAS.GetEmailSeperatingCharacterlAsString()));
            emailSettings.AddChildNode(textEncoding);

            compareResult.CompareFASResult.AddChildNode(emailSettings);
        }

        public virtual void CompareManagementSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public void CompareWebServerSettings(IFunctionAreaSettings currentFAS, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // currentFAS comes from the program's PLC, but the port, user name, password and
            // interval getters below are called on this object. The password row also passes a
            // mask string.
            bool currentSupported = currentFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_D12;
            bool uploadedSupported = uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FC5A_D12;
            if (!currentSupported && !uploadedSupported)
            {
                return;
            }

            ICompareResultRow webServer = new CompareResultRow(LoadString("WEB_SERVER_TITLE"), string.Empty, string.Empty);

            string currentRedirectLocation = string.Empty;
            string currentLanguage = string.Empty;
            bool currentWebServerEnabled = false;
            if (currentSupported)
            {
                currentWebServerEnabled = currentFAS.IsEnableWebServer();
            }
            // A disabled or unsupported web server shows an empty string rather than a disabled
            // text, while a supported side's monitoring shows enabled or disabled.
            string currentWebServer = currentWebServerEnabled ? LoadString("IDS_ENABLED") : string.Empty;
            string currentMonitoring = string.Empty;
            bool currentMonitoringEnabled = false;
            if (currentSupported)
            {
                currentMonitoringEnabled = currentFAS.GetEnableDataRegisterMonitoring();
                currentMonitoring = currentMonitoringEnabled ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            }

            string uploadedRedirectLocation = string.Empty;
            string uploadedLanguage = string.Empty;
            bool uploadedWebServerEnabled = false;
            if (uploadedSupported)
            {
                uploadedWebServerEnabled = uploadedFAS.IsEnableWebServer();
            }
            string uploadedWebServer = uploadedWebServerEnabled ? LoadString("IDS_ENABLED") : string.Empty;
            string uploadedMonitoring = string.Empty;
            bool uploadedMonitoringEnabled = false;
            if (uploadedSupported)
            {
                uploadedMonitoringEnabled = uploadedFAS.GetEnableDataRegisterMonitoring();
                uploadedMonitoring = uploadedMonitoringEnabled ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            }

            webServer.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER"), currentWebServer, uploadedWebServer));
            if (currentWebServerEnabled | uploadedWebServerEnabled)
            {
                webServer.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER_PORT_0"), GetWebServerPort(), uploadedFAS.GetWebServerPort()));
                webServer.AddChildNode(new CompareResultRow(LoadString("USER_NAME_0"), GetWebServerUserName(), uploadedFAS.GetWebServerUserName()));
                webServer.AddChildNode(new CompareResultRow(LoadString("IDS_PASSWORD"), GetActualWebServerPassword(), uploadedFAS.GetActualWebServerPassword(), "********"));
            }

            webServer.AddChildNode(new CompareResultRow(LoadString("DATA_REGISTER_MONITORING_01"), currentMonitoring, uploadedMonitoring));
            if (currentMonitoringEnabled | uploadedMonitoringEnabled)
            {
                // " ms" is appended only to a non-empty interval. The uploaded values are read
                // only when the uploaded side is supported and monitoring is enabled there.
                string currentMonitoringInterval = GetMonitoringInterval();
                if (currentMonitoringInterval != string.Empty)
                {
                    currentMonitoringInterval += " ms";
                }
                string currentTrendMonitorInterval = GetTrendMonitorInterval();
                string uploadedMonitoringInterval = string.Empty;
                string uploadedTrendMonitorInterval = string.Empty;
                if (uploadedMonitoringEnabled & uploadedSupported)
                {
                    uploadedMonitoringInterval = uploadedFAS.GetMonitoringInterval();
                    if (uploadedMonitoringInterval != string.Empty)
                    {
                        uploadedMonitoringInterval += " ms";
                    }
                    uploadedTrendMonitorInterval = uploadedFAS.GetTrendMonitorInterval();
                }
                webServer.AddChildNode(new CompareResultRow(LoadString("MONITORING_INTERVAL_01"), currentMonitoringInterval, uploadedMonitoringInterval));
                webServer.AddChildNode(new CompareResultRow(LoadString("TREND_MONITOR_INTERVAL_01"), currentTrendMonitorInterval, uploadedTrendMonitorInterval));
            }

            ICompareResultRow replaceOption = new CompareResultRow(LoadString("REPLACE_OPTION_0"), string.Empty, string.Empty);
            // Redirect locations are resource keys resolved through GetMLString, and the languages
            // are compared as returned.
            currentRedirectLocation = currentFAS.GetRedirectLocation();
            currentRedirectLocation = xmlResourceManager.GetMLString(currentRedirectLocation);
            uploadedRedirectLocation = uploadedFAS.GetRedirectLocation();
            uploadedRedirectLocation = xmlResourceManager.GetMLString(uploadedRedirectLocation);
            replaceOption.AddChildNode(new CompareResultRow(LoadString("REDIRECT_TARGET_01"), currentRedirectLocation, uploadedRedirectLocation));
            currentLanguage = currentFAS.GetWebServerSelectedLanguage();
            uploadedLanguage = uploadedFAS.GetWebServerSelectedLanguage();
            replaceOption.AddChildNode(new CompareResultRow(LoadString("LANGUAGE_01"), currentLanguage, uploadedLanguage));
            webServer.AddChildNode(replaceOption);

            compareResult.CompareFASResult.AddChildNode(webServer);
        }

        public virtual void CompareConnectionSetting(IProgramEditor programEditor, Hashtable htModbusInfo, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // A side counts as supported only when it is FC5A_D12: the current side by the
            // program's PLC type and the uploaded side by its extension code. The book casts use
            // as, so an object of another type yields null.
            IFunctionAreaSettings currentFAS = programEditor.GetPlc().GetFunctionAreaSettings();
            FAS_FC5A_Book currentBookFAS = currentFAS as FAS_FC5A_Book;
            FAS_FC5A_Book uploadedBookFAS = uploadedFAS as FAS_FC5A_Book;
            bool currentNotSupported = false;
            bool uploadedNotSupported = false;
            if (programEditor.GetPlc().GetPLCType() != EnumPLCTypes.FC5A_D12)
            {
                currentNotSupported = true;
            }
            if (uploadedFAS.GetPLCTypeAsEnum() != EnumPLCTypes.FC5A_D12)
            {
                uploadedNotSupported = true;
            }
            // Returns only when neither side is FC5A_D12.
            if (uploadedNotSupported & currentNotSupported)
            {
                return;
            }

            ICompareResultRow connectionSettings = new CompareResultRow(LoadString("CONNECTION_SETTINGS_0"), string.Empty, string.Empty);
            string enabled = LoadString("IDS_ENABLED");
            string disabled = LoadString("IDS_DISABLED");

            // Maintenance communication server
            string currentMaintenance = string.Empty;
            string uploadedMaintenance = string.Empty;
            // The maintenance server counts as enabled when its connection count is above 0. A
            // side without a server object shows an empty string.
            if (!currentNotSupported && currentBookFAS.MaintenanceCommunicationServer != null)
            {
                currentMaintenance = currentBookFAS.MaintenanceCommunicationServer.NumberOfConnections > 0 ? enabled : disabled;
            }
            if (!uploadedNotSupported && uploadedBookFAS.MaintenanceCommunicationServer != null)
            {
                uploadedMaintenance = uploadedBookFAS.MaintenanceCommunicationServer.NumberOfConnections > 0 ? enabled : disabled;
            }
            ICompareResultRow maintenanceServer = new CompareResultRow(LoadString("MAINTENANCE_SERVER_0"), currentMaintenance, uploadedMaintenance);
            connectionSettings.AddChildNode(maintenanceServer);

            // Detail rows appear when either side enables the maintenance server, and a side with
            // no connections keeps empty values.
            if (currentMaintenance.Equals(enabled) || uploadedMaintenance.Equals(enabled))
            {
                string currentPortNumber = string.Empty;
                string currentConnections = string.Empty;
                string currentTimeout = string.Empty;
                string currentAccessControl = string.Empty;
                string uploadedPortNumber = string.Empty;
                string uploadedConnections = string.Empty;
                string uploadedTimeout = string.Empty;
                string uploadedAccessControl = string.Empty;
                if (!currentMaintenance.Equals(string.Empty) && currentBookFAS.MaintenanceCommunicationServer.NumberOfConnections > 0)
                {
                    currentPortNumber = currentBookFAS.MaintenanceCommunicationServer.PortNumber.ToString();
                    currentConnections = currentBookFAS.MaintenanceCommunicationServer.NumberOfConnections.ToString();
                    // Timeouts are multiplied by 10 for display, so a stored 50 shows 500.
                    currentTimeout = (currentBookFAS.MaintenanceCommunicationServer.Timeout * 10).ToString();
                    currentAccessControl = currentBookFAS.MaintenanceCommunicationServer.AccessControlEnabled ? enabled : disabled;
                }
                if (!uploadedMaintenance.Equals(string.Empty) && uploadedBookFAS.MaintenanceCommunicationServer.NumberOfConnections > 0)
                {
                    uploadedPortNumber = uploadedBookFAS.MaintenanceCommunicationServer.PortNumber.ToString();
                    uploadedConnections = uploadedBookFAS.MaintenanceCommunicationServer.NumberOfConnections.ToString();
                    uploadedTimeout = (uploadedBookFAS.MaintenanceCommunicationServer.Timeout * 10).ToString();
                    uploadedAccessControl = uploadedBookFAS.MaintenanceCommunicationServer.AccessControlEnabled ? enabled : disabled;
                }
                maintenanceServer.AddChildNode(new CompareResultRow(LoadString("LOCAL_HOST_NO_0"), currentPortNumber, uploadedPortNumber));
                maintenanceServer.AddChildNode(new CompareResultRow(LoadString("NUMBER_CONNECTIONS_1"), currentConnections, uploadedConnections));
                maintenanceServer.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_3"), currentTimeout, uploadedTimeout));
                ICompareResultRow accessControl = new CompareResultRow(LoadString("NETWORK_RESTRICT_ACCESS_IP_1"), currentAccessControl, uploadedAccessControl);
                maintenanceServer.AddChildNode(accessControl);

                if ((!currentNotSupported && currentBookFAS.MaintenanceCommunicationServer.AccessControlEnabled) ||
                    (!uploadedNotSupported && uploadedBookFAS.MaintenanceCommunicationServer.AccessControlEnabled))
                {
                    // Three allowed IP address rows are listed when either side restricts access.
                    for (int ipIndex = 0; ipIndex < 3; ipIndex++)
                    {
                        string currentIpAddress = string.Empty;
                        string uploadedIpAddress = string.Empty;
                        if (currentBookFAS.MaintenanceCommunicationServer.AccessControlEnabled)
                        {
                            currentIpAddress = GlobalFunctions.ConvertByteArrayToIPAddressFormat(currentBookFAS.MaintenanceCommunicationServer.GetIpAddress(ipIndex));
                        }
                        if (uploadedBookFAS.MaintenanceCommunicationServer.AccessControlEnabled)
                        {
                            uploadedIpAddress = GlobalFunctions.ConvertByteArrayToIPAddressFormat(uploadedBookFAS.MaintenanceCommunicationServer.GetIpAddress(ipIndex));
                        }
                        accessControl.AddChildNode(new CompareResultRow(string.Format(xmlResourceManager.GetMLString("ALLOWED_IP_ADDRESS_1"), ipIndex + 1), currentIpAddress, uploadedIpAddress));
                    }
                }
            }

            // Server connections
            for (int serverIndex = 0; serverIndex < 8; serverIndex++)
            {
                // Eight server connections. A connection counts as used when its mode text differs
                // from the localized NETWORK_CONNECTIONS_UNUSED_0 text.
                ICompareResultRow serverConnection = new CompareResultRow(string.Format(xmlResourceManager.GetMLString("SERVER_CONNECTION_1"), serverIndex + 1),
                    currentNotSupported ? string.Empty : currentBookFAS.ServerConnections[serverIndex].GetCommunicationModeString(),
                    uploadedNotSupported ? string.Empty : uploadedBookFAS.ServerConnections[serverIndex].GetCommunicationModeString());
                string currentLocalPort = string.Empty;
                string currentTimeout = string.Empty;
                string currentAllowedIp = string.Empty;
                string currentPTOverModbusRTU = string.Empty;
                string uploadedLocalPort = string.Empty;
                string uploadedTimeout = string.Empty;
                string uploadedAllowedIp = string.Empty;
                string uploadedPTOverModbusRTU = string.Empty;
                string unusedMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");

                // Unsupported sides count as not used, so the detail rows below run only when at
                // least one supported side uses the connection.
                bool currentUsed = !currentNotSupported && !currentBookFAS.ServerConnections[serverIndex].GetCommunicationModeString().Equals(unusedMode);
                bool uploadedUsed = !uploadedNotSupported && !uploadedBookFAS.ServerConnections[serverIndex].GetCommunicationModeString().Equals(unusedMode);

                if (currentUsed)
                {
                    currentLocalPort = currentBookFAS.ServerConnections[serverIndex].LocalPortNumber.ToString();
                    currentTimeout = (currentBookFAS.ServerConnections[serverIndex].Timeout * 10).ToString();
                    if (currentBookFAS.ServerConnections[serverIndex].AccessControlEnabled)
                    {
                        currentAllowedIp = GlobalFunctions.ConvertByteArrayToIPAddressFormat(currentBookFAS.ServerConnections[serverIndex].AllowedIpAddress);
                    }
                    else
                    {
                        currentAllowedIp = disabled;
                    }
                    if (currentBookFAS.ServerConnections[serverIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Maintenance)
                    {
                        if (currentBookFAS.ServerConnections[serverIndex].PTOverModbusRTUEnabled)
                        {
                            currentPTOverModbusRTU = enabled;
                        }
                        else
                        {
                            currentPTOverModbusRTU = disabled;
                        }
                    }
                }
                if (uploadedUsed)
                {
                    uploadedLocalPort = uploadedBookFAS.ServerConnections[serverIndex].LocalPortNumber.ToString();
                    uploadedTimeout = (uploadedBookFAS.ServerConnections[serverIndex].Timeout * 10).ToString();
                    if (uploadedBookFAS.ServerConnections[serverIndex].AccessControlEnabled)
                    {
                        uploadedAllowedIp = GlobalFunctions.ConvertByteArrayToIPAddressFormat(uploadedBookFAS.ServerConnections[serverIndex].AllowedIpAddress);
                    }
                    else
                    {
                        uploadedAllowedIp = disabled;
                    }
                    if (uploadedBookFAS.ServerConnections[serverIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Maintenance)
                    {
                        if (uploadedBookFAS.ServerConnections[serverIndex].PTOverModbusRTUEnabled)
                        {
                            uploadedPTOverModbusRTU = enabled;
                        }
                        else
                        {
                            uploadedPTOverModbusRTU = disabled;
                        }
                    }
                }

                if (currentUsed || uploadedUsed)
                {
                    serverConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("NETWORK_LOCAL_HOST_PORT_1"), currentLocalPort, uploadedLocalPort));
                    // The timeout row is left out when the current side is in Modbus mode. When
                    // only the uploaded side is in Modbus mode, its timeout value is blanked.
                    if (currentNotSupported || currentBookFAS.ServerConnections[serverIndex].GetCommunicationMode() != ConnectionSettings.CommunicationMode.Modbus)
                    {
                        if (!uploadedNotSupported && uploadedBookFAS.ServerConnections[serverIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Modbus)
                        {
                            uploadedTimeout = string.Empty;
                        }
                        serverConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"), currentTimeout, uploadedTimeout));
                    }
                    serverConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("NETWORK_ALLOW_ACCESS_IP_1"), currentAllowedIp, uploadedAllowedIp));
                    // The PT over Modbus RTU row appears only when either side is in maintenance
                    // mode.
                    if ((!currentNotSupported && currentBookFAS.ServerConnections[serverIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Maintenance) ||
                        (!uploadedNotSupported && uploadedBookFAS.ServerConnections[serverIndex].GetCommunicationMode() == ConnectionSettings.CommunicationMode.Maintenance))
                    {
                        serverConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("ENABLE_PT_OVER_MODBUS_RTU_1"), currentPTOverModbusRTU, uploadedPTOverModbusRTU));
                    }
                }
                connectionSettings.AddChildNode(serverConnection);
            }

            // Client connections
            for (int clientIndex = 0; clientIndex < 3; clientIndex++)
            {
                // Three client connections. A user client on either side lists remote host, open
                // at start-up and timeout. A Modbus client on both sides lists the command tables.
                string currentMode = string.Empty;
                string uploadedMode = string.Empty;
                if (!currentNotSupported)
                {
                    currentMode = currentBookFAS.ClientConnections[clientIndex].GetCommunicationModeString();
                }
                if (!uploadedNotSupported)
                {
                    uploadedMode = uploadedBookFAS.ClientConnections[clientIndex].GetCommunicationModeString();
                }
                ICompareResultRow clientConnection = new CompareResultRow(string.Format(xmlResourceManager.GetMLString("CLIENT_CONNECTION_1"), clientIndex + 1), currentMode, uploadedMode);

                string currentRemoteHost = string.Empty;
                string currentTimeout = string.Empty;
                string uploadedRemoteHost = string.Empty;
                string uploadedTimeout = string.Empty;
                string uploadedOpenAtStartUp = string.Empty;
                string currentOpenAtStartUp = string.Empty;
                string userClientMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                string modbusClientMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0");

                // A remote host row is added only when at least one side has a remote host value.
                if ((!currentNotSupported && currentMode.Equals(userClientMode)) || (!uploadedNotSupported && uploadedMode.Equals(userClientMode)))
                {
                    if (!currentNotSupported && currentMode.Equals(userClientMode))
                    {
                        currentRemoteHost = currentBookFAS.ClientConnections[clientIndex].RemoteHostId.ToString();
                        currentOpenAtStartUp = currentBookFAS.ClientConnections[clientIndex].PortOpenAtStartUp ? enabled : disabled;
                        currentTimeout = (currentBookFAS.ClientConnections[clientIndex].Timeout * 10).ToString();
                    }
                    if (!uploadedNotSupported && uploadedMode.Equals(userClientMode))
                    {
                        uploadedRemoteHost = uploadedBookFAS.ClientConnections[clientIndex].RemoteHostId.ToString();
                        uploadedOpenAtStartUp = uploadedBookFAS.ClientConnections[clientIndex].PortOpenAtStartUp ? enabled : disabled;
                        uploadedTimeout = (uploadedBookFAS.ClientConnections[clientIndex].Timeout * 10).ToString();
                    }
                    if (!currentRemoteHost.Equals(string.Empty) || !uploadedRemoteHost.Equals(string.Empty))
                    {
                        clientConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("NETWORK_REMOTE_HOST_NO_1"), currentRemoteHost, uploadedRemoteHost));
                    }
                    clientConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("NETWORK_MAKE_CONNECTION_0"), currentOpenAtStartUp, uploadedOpenAtStartUp));
                    clientConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_3"), currentTimeout, uploadedTimeout));
                }
                else if (!currentNotSupported && !uploadedNotSupported && currentMode.Equals(modbusClientMode) && uploadedMode.Equals(modbusClientMode))
                {
                    Hashtable currentModbusInfo = programEditor.GetModbusInfo();
                    Hashtable uploadedModbusInfo = htModbusInfo;
                    List<string> currentItems = new List<string>();
                    List<string> currentValues = new List<string>();
                    int currentCommandCount = 0;
                    List<string> uploadedItems = new List<string>();
                    List<string> uploadedValues = new List<string>();
                    int uploadedCommandCount = 0;

                    // Client command tables are stored under the keys clientIndex + 8, which are
                    // 8, 9 and 10. A missing key leaves that side with no items and zero commands.
                    if (!currentModbusInfo.Count.Equals(0) && currentModbusInfo.ContainsKey(clientIndex + 8))
                    {
                        List<ushort> modbusInfo = (List<ushort>)currentModbusInfo[clientIndex + 8];
                        // GetRange(0, Count) gives ModbusComSettingInfo its own list object, so
                        // adding or removing items there does not change the program's table.
                        List<ushort> modbusInfoCopy = modbusInfo.GetRange(0, modbusInfo.Count);
                        ModbusComSettingInfo settingInfo = new ModbusComSettingInfo(1, 1, 1, this, modbusInfoCopy, true);
                        settingInfo.ListCommandRequestData(out currentItems, out currentValues, currentBookFAS.ClientConnections[clientIndex].CommonDrEnabled);
                        currentCommandCount = settingInfo.GetNumberofCommands();
                    }
                    if (!uploadedModbusInfo.Count.Equals(0) && uploadedModbusInfo.ContainsKey(clientIndex + 8))
                    {
                        List<ushort> modbusInfo = (List<ushort>)uploadedModbusInfo[clientIndex + 8];
                        List<ushort> modbusInfoCopy = modbusInfo.GetRange(0, modbusInfo.Count);
                        ModbusComSettingInfo settingInfo = new ModbusComSettingInfo(1, 1, 1, uploadedFAS, modbusInfoCopy, true);
                        settingInfo.ListCommandRequestData(out uploadedItems, out uploadedValues, uploadedBookFAS.ClientConnections[clientIndex].CommonDrEnabled);
                        uploadedCommandCount = settingInfo.GetNumberofCommands();
                    }

                    // This row shows the raw stored timeout rather than the ×10 form used for user
                    // clients.
                    clientConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("RECEIVE_TIMEOUT_4", "Receive Timeout (100 ms):"), currentBookFAS.ClientConnections[clientIndex].Timeout.ToString(), uploadedBookFAS.ClientConnections[clientIndex].Timeout.ToString()));
                    clientConnection.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("IDS_NUMBER_OF_COMMAND", "Command Number"), currentCommandCount.ToString(), uploadedCommandCount.ToString()));
                    if (currentCommandCount == uploadedCommandCount)
                    {
                        // Nine items per command, the first serving as the row heading, in the
                        // same pattern as the eight-item serial loop.
                        int itemsPerCommand = noOfRequestItemForModbusTcpClient;
                        int itemIndex = 0;
                        for (ushort command = 0; command < currentCommandCount; command++)
                        {
                            ICompareResultRow commandRow = new CompareResultRow(currentItems[itemIndex], currentValues[itemIndex], uploadedValues[itemIndex]);
                            itemIndex++;
                            for (; itemIndex < itemsPerCommand * (command + 1); itemIndex++)
                            {
                                commandRow.AddChildNode(new CompareResultRow(currentItems[itemIndex], currentValues[itemIndex], uploadedValues[itemIndex]));
                            }
                            clientConnection.AddChildNode(commandRow);
                        }
                    }
                }
                connectionSettings.AddChildNode(clientConnection);
            }
            compareResult.CompareFASResult.AddChildNode(connectionSettings);
        }

        public virtual void CompareAnalogDigitalSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareAnalogOutputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Network, email, SNTP and web server getters return empty strings or false here.
        /// CompareEmailSettings and CompareWebServerSettings call them, so on this class their rows
        /// carry empty values.
        /// </summary>
        public virtual string GetHostNameAsString()
        {
            return string.Empty;
        }

        public virtual string GetIpAddressAsString()
        {
            return string.Empty;
        }

        public virtual string GetSubnetMaskAsString()
        {
            return string.Empty;
        }

        public virtual string GetDefaultGatewayAsString()
        {
            return string.Empty;
        }

        public virtual string GetPrimaryDnsServerAsString()
        {
            return string.Empty;
        }

        public virtual string GetSecondaryDnsServerAsString()
        {
            return string.Empty;
        }

        public virtual string GetSmtpServerAsString()
        {
            return string.Empty;
        }

        public virtual string GetSmtpServerPortAsString()
        {
            return string.Empty;
        }

        public virtual string GetSenderEmailAddressAsString()
        {
            return string.Empty;
        }

        public virtual string GetSenderNameAsString()
        {
            return string.Empty;
        }

        public virtual bool GetSmtpAuthenticationEnabled()
        {
            return false;
        }

        public virtual string GetSmtpAuthenticationEnabledAsString()
        {
            return string.Empty;
        }

        public virtual string GetUseDataRegisterForConfEmailSetting()
        {
            return string.Empty;
        }

        public virtual string GetSmtpAuthUserNameAsString()
        {
            return string.Empty;
        }

        public virtual string GetSmtpAuthPasswordAsString()
        {
            return string.Empty;
        }

        public virtual string GetEmailTextCharacterSetAsString()
        {
            return string.Empty;
        }

        public virtual string GetEmailTextEncodingTypeAsString()
        {
            return string.Empty;
        }

        public virtual string GetEmailDecimalSymbolAsString()
        {
            return string.Empty;
        }

        public virtual string GetEmailSeperatingCharacterlAsString()
        {
            return string.Empty;
        }

        public virtual bool GetSntpClockAdjustmentEnabled()
        {
            return false;
        }

        public virtual string GetSntpClockAdjustmentEnabledAsString()
        {
            return string.Empty;
        }

        public virtual string GetSntpServerAsString()
        {
            return string.Empty;
        }

        public virtual string GetSntpServerPortAsString()
        {
            return string.Empty;
        }

        public virtual string GetSntpUpdateDateAsString()
        {
            return string.Empty;
        }

        public virtual string GetSntpUpdateTimeAsString()
        {
            return string.Empty;
        }

        public virtual string GetSntpTimezoneAsString()
        {
            return string.Empty;
        }

        public virtual string GetPingTimeoutAsString()
        {
            return string.Empty;
        }

        public virtual string GetWebServerPort()
        {
            return string.Empty;
        }

        public virtual string GetWebServerUserName()
        {
            return string.Empty;
        }

        public virtual string GetWebServerPassword()
        {
            return string.Empty;
        }

        public virtual string GetActualWebServerPassword()
        {
            return string.Empty;
        }

        public virtual bool IsEnableWebServer()
        {
            // Unlike the getters around it, this one answers true. CompareWebServerSettings
            // therefore shows the port, user name and password rows for a supported side unless a
            // derived class answers false.
            return true;
        }

        public virtual bool IsEnableSSL()
        {
            return false;
        }

        public virtual string GetMonitoringInterval()
        {
            return string.Empty;
        }

        public virtual string GetTrendMonitorInterval()
        {
            return string.Empty;
        }

        public virtual string GetRedirectLocation()
        {
            return string.Empty;
        }

        /// <summary>
        /// Whether the web pages made with the web page editor are used (none by default).
        /// </summary>
        public virtual bool IsWebPageEditorUsed()
        {
            return false;
        }

        /// <summary>
        /// As IsWebPageEditorUsed and IsEnableWebServer, for the web server of the CPU module of a
        /// PLC whose HMI module serves the web pages (none by default).
        /// </summary>
        public virtual bool IsWebPageEditorUsedCPU()
        {
            return false;
        }

        public virtual bool IsEnableWebServerCPU()
        {
            return false;
        }

        /// <summary>
        /// Whether the special inputs are set to the hidden two-phase high-speed counter x6 mode
        /// (not by default).
        /// </summary>
        public virtual bool IsEnabledTwoPhaseHSCx6Mode()
        {
            return false;
        }

        public virtual string GetWebServerSelectedLanguage()
        {
            return string.Empty;
        }

        public virtual bool GetEnableDataRegisterMonitoring()
        {
            return false;
        }

        public virtual string GetTurnOffInAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// These explicit interface implementations are reachable only through an
        /// IFunctionAreaSettings reference, and they do nothing or return empty values. They are
        /// not virtual, so a derived class must re-implement the interface to change them.
        /// </summary>
        void IFunctionAreaSettings.CompareModuleIDSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        void IFunctionAreaSettings.CompareInputFilterSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        void IFunctionAreaSettings.CompareCatchInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        void IFunctionAreaSettings.CompareDataLinkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        void IFunctionAreaSettings.CompareOpenBusSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        string IFunctionAreaSettings.GetUseDataLinkAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDataLinkBaudRateAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDataLinkRefreshOperationAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDataLinkRecieveAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetCommunicationMasterModuleAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetCommunicationNodeAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetSlaveStationTransmitAsString(int slave)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetModuleIDOperationSelectionAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetSlaveStationReceiveAsString(int slave)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDigitalIOTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDigitalIOSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDigitalIOPointAsString(int moduleNumber)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDigitalIOConnectorTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetFunctionalModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetFunctionalModuleSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDataLinkTransmitAsString(int slave)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetDataLinkReceiveAsString(int slave)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetHscModeAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetPresetInputAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetGateInputAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetHscUseComparisonOutputAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetHscUseClearPresetValueAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetUseKeyMatrixAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetKeyMatrixInputAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetKeyMatrixInputQuantityAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetKeyMatrixOutputAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetKeyMatrixOutputQuantityAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetKeyMatrixInternalRelayAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetUserProgramProtectModeAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetUseUserProgramPartProtectAsString()
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetUserProgramPartProtectPasswordAsString()
        {
            return string.Empty;
        }

        byte IFunctionAreaSettings.GetModuleID(int moduleNumber, int n)
        {
            return 0;
        }

        byte IFunctionAreaSettings.GetDataLinkTransmitSize(int slave)
        {
            return 0;
        }

        byte IFunctionAreaSettings.GetDataLinkReceiveSize(int slave)
        {
            return 0;
        }

        ushort IFunctionAreaSettings.GetOpenBusSlaveTransmitSize(int slave)
        {
            return 0;
        }

        ushort IFunctionAreaSettings.GetOpenBusSlaveRecieveSize(int slave)
        {
            return 0;
        }

        ModuleType IFunctionAreaSettings.GetModuleType(int moduleNumber)
        {
            return default(ModuleType);
        }

        ushort IFunctionAreaSettings.GetCatchInputCH(int module)
        {
            return 0;
        }

        byte IFunctionAreaSettings.GetInputFilterCH(int ch, int filterNumber)
        {
            return 0;
        }

        string IFunctionAreaSettings.GetInputFilterAsString(int module, int inputFilter)
        {
            return string.Empty;
        }

        string IFunctionAreaSettings.GetCatchInputAsString(int module, int catchInput)
        {
            return string.Empty;
        }

        /// <summary>
        /// These public virtual hooks are empty. CheckFunctionAreaSettings in this class calls the
        /// protected CalFWVersion methods directly, not these hooks.
        /// </summary>
        public virtual void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder)
        {
        }

        public virtual int CheckFWVersionForComSetting(ref byte firmwareVersion)
        {
            return 0;
        }

        public virtual void CheckFWVersionForModbusSlave(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForModbusTCP(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForReadProhibited(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
        }

        public virtual void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
        }

        public virtual void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder)
        {
        }

        public virtual void CheckFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder)
        {
        }

        public virtual void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder)
        {
        }

        public virtual void CheckFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder)
        {
        }

        public virtual void CheckFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder)
        {
        }

        public virtual void CheckFWVersionForEmailConfigurationSettings(ref byte firmwareVersion, ILadder ladder)
        {
        }

        protected void CalFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {
            // The value 0 asks only for level 1, which the counter already starts at; values above
            // 2 ask for nothing.
            byte runStopSelection = RunStopSelectionAtPowerUp;
            if (runStopSelection == 0)
            {
                UpgradeVersionNo(ref firmwareVersion, 1);
            }
            else if (runStopSelection == 1 || runStopSelection == 2)
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
            }
        }

        protected void CalFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
            // Same bit that GetLEDsettingsAsString reads.
            if ((arrFunctionAreaSettings[87] & 0x08) > 0)
            {
                UpgradeVersionNo(ref firmwareVersion, 3);
            }
        }

        protected void CalFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {
            // Same bit that GetFaEndianAsString reads.
            if ((arrFunctionAreaSettings[87] & 0x10) > 0)
            {
                UpgradeVersionNo(ref firmwareVersion, 2);
            }
        }

        protected void CalFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder)
        {
            // Same rule as the port 2 Modbus master block in CheckFunctionAreaSettings. An empty
            // table adds the corrupt-data error and returns without changing the level.
            if (GetCommunicationPrt(2) == Communication.ModbusRTUMaster || GetCommunicationPrt(2) == Communication.ModbusASCIIMaster)
            {
                if (((IProgramEditor)ladder).GetModbusInfo().Count.Equals(0))
                {
                    string error = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                    IError commInfoError = new MessageHandler.Error();
                    commInfoError.ErrorMessage = error;
                    commInfoError.ModuleType = Facility.FAS;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(commInfoError);
                    return;
                }

                List<ushort> modBusInfo = (List<ushort>)((IProgramEditor)ladder).GetModbusInfo()[2];
                if (modBusInfo != null && modBusInfo.Count >= 3 && modBusInfo[0] == 0xFFFE)
                {
                    UpgradeVersionNo(ref firmwareVersion, 2);
                }
            }
        }

        protected int CalFWVersionForComSetting(ref byte firmwareVersion)
        {
            // Same default-profile test as the port loop in CheckFunctionAreaSettings. Returns the
            // first differing port number, or 0 when every port from 3 up matches or the PLC has
            // none.
            int portCount = GetPlcComPortCount();
            int changedPort = 0;
            for (int port = 3; port <= portCount; port++)
            {
                if ((GetCommunicationPrt(port) != Communication.MAINTENANCE_PROTOCOL)
                    || !GetPortBaudRate(port).Equals("9600") || !GetPortDataBits(port).Equals("7")
                    || !GetPortParity(port).Equals(xmlResourceManager.GetMLString("IDS_EVEN"))
                    || !GetPortStopBit(port).Equals("1") || !GetPortTimeout(port).Equals("500")
                    || !GetPortCommunicationDevice(port).Equals("0") || !GetPortRetryCycle(port).Equals(xmlResourceManager.GetMLString("IDS_M97FASMessage_021")))
                {
                    UpgradeVersionNo(ref firmwareVersion, 2);
                    changedPort = port;
                    break;
                }
            }
            return changedPort;
        }

        protected void CalFWVersionForModbusSlave(ref byte firmwareVersion)
        {
            // Port 1 Modbus slave, whether RTU, ASCII or TCP, asks for level 4.
            Communication communication = GetCommunicationPrt(1);
            if (communication == Communication.ModbusRTUSlave || communication == Communication.ModbusASCIISlave || communication == Communication.ModbusTCPSlave)
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        protected void CalFWVersionForModbusTCP(ref byte firmwareVersion)
        {
            Communication communication = GetCommunicationPrt(2);
            if (communication == Communication.ModbusTCPMaster || communication == Communication.ModbusTCPSlave)
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        protected void CalFWVersionForReadProhibited(ref byte firmwareVersion)
        {
            // Tests bit 2 of byte 75 (value 4) directly and asks for level 4 when it is set.
            if (4 == (arrFunctionAreaSettings[75] & 0x04))
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        protected void CalFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
            // Same rules as the second port loop in CheckFunctionAreaSettings, with the Modbus
            // table passed in by the caller.
            int portCount = GetPlcComPortCount();
            for (int port = 3; port <= portCount; port++)
            {
                switch (GetCommunicationPrt(port))
                {
                    case Communication.ModbusRTUMaster:
                    case Communication.ModbusASCIIMaster:
                        if (htModbusInfo.Count.Equals(0))
                        {
                            string error = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("MODBUS_INFO_CORRUPED");
                            IError commInfoError = new MessageHandler.Error();
                            commInfoError.ErrorMessage = error;
                            commInfoError.ModuleType = Facility.FAS;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(commInfoError);
                        }
                        else
                        {
                            UpgradeVersionNo(ref firmwareVersion, 5);
                        }
                        break;
                    case Communication.DataLinkMaster:
                    case Communication.DataLinkSlave:
                    case Communication.ModbusRTUSlave:
                    case Communication.ModbusASCIISlave:
                        UpgradeVersionNo(ref firmwareVersion, 5);
                        break;
                    case Communication.MAINTENANCE_PROTOCOL:
                    case Communication.USER_PROTOCOL:
                        if (GetPortBaudRate(port).Equals("57600") || GetPortBaudRate(port).Equals("115200"))
                        {
                            UpgradeVersionNo(ref firmwareVersion, 5);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        protected void CalFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
            if (IsRefreshIn10msSelected)
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
            }
        }

        protected void CalFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
            if (IsClearDRsForSlaveAddresses)
            {
                UpgradeVersionNo(ref firmwareVersion, 5);
            }
        }

        protected void CalFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
            if (KeyMatrix.KeyMatrixSettingsExist())
            {
                UpgradeVersionNo(ref firmwareVersion, 4);
            }
        }

        protected void CalFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder)
        {
            // A null ExpansionModulesInfo is treated as having no temperature control module.
            IExpansionModulesInfo expansionModulesInfo = ladder.ExpansionModulesInfo;
            if (expansionModulesInfo != null && expansionModulesInfo.IsTemperatureControlModuleUsed())
            {
                UpgradeVersionNo(ref firmwareVersion, 6);
            }
        }

        protected void CalFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder)
        {
            // Requires the program's settings object to be a FAS_FC5A_Book, or the cast throws.
            // All eight server connections are checked, and any enabled one asks for level 8.
            IFunctionAreaSettings functionAreaSettings = ((IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings();
            for (int i = 0; i < 8; i++)
            {
                if (((FAS_FC5A_Book)functionAreaSettings).ServerConnections[i].PTOverModbusRTUEnabled)
                {
                    UpgradeVersionNo(ref firmwareVersion, 8);
                }
            }
        }

        protected void CalFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder)
        {
            // Stops at the first protected subroutine, which asks for level 7.
            foreach (ISubroutine subroutine in ladder.Subroutines)
            {
                if (subroutine.IsProtected)
                {
                    UpgradeVersionNo(ref firmwareVersion, 7);
                    return;
                }
            }
        }

        protected void CalFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder)
        {
            // Any remote host whose host text is a valid data register name asks for level 9, and
            // the loop stops there.
            for (int i = 0; i < ((IProgramEditor)ladder).RemoteHostList.GetNumberOfRemoteHosts(); i++)
            {
                if (GlobalFunctions.IsValidDataRegister(((IProgramEditor)ladder).RemoteHostList.GetRemoteHost(i).Host))
                {
                    UpgradeVersionNo(ref firmwareVersion, 9);
                    return;
                }
            }
        }

        protected void CalFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder)
        {
            // The first recipient in the DataRegister category asks for level 9 and ends the loop.
            for (int i = 0; i < ladder.EmailAddressBook.GetNumberOfEmailRecipients(); i++)
            {
                if (ladder.EmailAddressBook.GetEmailRecipient(i).Category == EmailRecipientCategory.DataRegister)
                {
                    UpgradeVersionNo(ref firmwareVersion, 9);
                    return;
                }
            }
        }

        protected void CalFWVersionForEmailConfiguration(ref byte firmwareVersion, ILadder ladder)
        {
            IFunctionAreaSettings functionAreaSettings = ((IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings();
            // The cast to FAS_FC5A_Book is reached only when the PLC is not an FC5A brick, because
            // && stops at the first false operand. A checked value of 1 then asks for level 9.
            if (!((IProgramEditor)ladder).GetPlc().IsFc5aBrick() && ((FAS_FC5A_Book)functionAreaSettings).IsUseDRToConfigureEmailSettingChecked == 1)
            {
                UpgradeVersionNo(ref firmwareVersion, 9);
            }
        }

        /// <summary>
        /// Type codes of the PLCs stored in the FAS
        /// </summary>
        private enum ValterenTypeCode : int
        {
            /// <summary>
            /// These codes are compared with byte 2 of the array by GetPlcComPortCount and returned
            /// by GetMicroSmartTypeID. Several of the same numbers also appear as extension codes
            /// in GetPLCTypeAsEnum.
            /// </summary>
            FC4A_C10R2 = 16,
            FC4A_C16R2 = 17,
            FC4A_D20 = 18,
            FC4A_C24R2 = 19,
            FC4A_D40 = 20,
            Reserved = 21,
            FC4A_D20R = 22,
            FC4A_D20_RUNA = 26,
            FC4A_C24R2_RUNA = 27,
            FC4A_D40_RUNA = 28,
            FC4A_D20R_RUNA = 30,
            FC5A_C10R2 = 8,
            FC5A_C16R2 = 9,
            FC5A_C24R2 = 11,
        }

        /// <summary>
        /// function to initialise the default values of Analog cartridge
        /// </summary>
        /// <param name="selectedCartridgeType"></param>
        /// <returns></returns>
        public byte[] InitialiseDefaultAnalogCartridgeValues(string selectedCartridgeType)
        {
            // Builds a fresh 16-byte block. Byte 0 is the type code for the four known model
            // strings and 0xFF for any other text. Bytes 2 and 3 both get the channel setting from
            // GetCHSettings. The remaining bytes are zero except 6 to 7 and 12 to 13.
            byte[] CRTvalue = new byte[16];
            // Setting the cartridge type
            switch (selectedCartridgeType)
            {
                case "FC6A-PJ2A":
                    {
                        CRTvalue[0] = 0x00;
                    }
                    break;

                case "FC6A-PJ2CP":
                    {
                        CRTvalue[0] = 0x03;
                    }
                    break;

                case "FC6A-PK2AV":
                    {
                        CRTvalue[0] = 0x01;
                    }
                    break;

                case "FC6A-PK2AW":
                    {
                        CRTvalue[0] = 0x02;
                    }
                    break;

                default:
                    {
                        CRTvalue[0] = 0xff;
                    }
                    break;
            }

            // Because this value needs to be 00 all times
            CRTvalue[1] = 0x00;
            // setting the default values for the signal type for the Channels
            CRTvalue[2] = CRTvalue[3] = GetCHSettings(selectedCartridgeType);

            // peak over filter
            CRTvalue[4] = 0x00;
            // because of the above two default values
            CRTvalue[5] = 0x00;

            // Temperature Rise/Drop Time
            byte[] settings = System.BitConverter.GetBytes(0xFFF);
            // BitConverter.GetBytes on the int 0xFFF returns four bytes, and only the first two
            // are kept; on a little-endian machine they are 0xFF and 0x0F.
            CRTvalue[6] = settings[0];
            CRTvalue[7] = settings[1];

            // filter optional value // low
            CRTvalue[8] = 0x00;
            // upper value for the filter 2, address 9
            CRTvalue[9] = 0x00;
            // upper value for the filter 2, address 10
            CRTvalue[10] = 0x00;
            // upper value for the filter 2, address 11
            CRTvalue[11] = 0x00;
            // Same two-byte value for bytes 12 and 13.
            settings = BitConverter.GetBytes(0xFFF);
            CRTvalue[12] = settings[0];
            CRTvalue[13] = settings[1];
            CRTvalue[14] = 0x00;
            CRTvalue[15] = 0x00;

            return CRTvalue;
        }

        /// <summary>
        /// Gets the default channel setting byte for the cartridge type
        /// </summary>
        protected byte GetCHSettings(string selectedCartridgeType)
        {
            // The localized unused text, "FC6A-PK2AW" and "FC6A-PK2AV" give 0x80. "FC6A-PJ2CP"
            // gives 0x03. "FC6A-PJ2A" or any other text gives 0.
            byte chSetting = 0;

            if (selectedCartridgeType == xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0", "Unused")
                || selectedCartridgeType == "FC6A-PK2AW" || selectedCartridgeType == "FC6A-PK2AV")
            {
                chSetting |= 0x80;
            }

            if (selectedCartridgeType == "FC6A-PJ2CP")
            {
                chSetting |= 0x03;
            }

            return chSetting;
        }
    }
}
