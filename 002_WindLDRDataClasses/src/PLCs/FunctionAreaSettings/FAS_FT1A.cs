/*
 * Holds the function area settings for the FT1A family as one flat byte array,
 * arrFunctionAreaSettings, with fixed offsets, alongside cached members and helper objects, and
 * moves values between the two forms. InitializeFunctionAreaSetting writes defaults into the array
 * and then calls FASToDataMembers; DataMembersToFAS writes edited members back; most getters
 * decode bits from the array into display strings. CheckFunctionAreaSettings reports remote-host
 * errors to the current message list and sets FWVersionCode from the features the program uses.
 * The Compare methods build a tree of CompareResultRow nodes that pair this instance's values with
 * those of a FAS read from the PLC, and several of them cast that FAS to FAS_FT1A.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonExceptions;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FT1A function area setting page
    /// </summary>
    public class FAS_FT1A : FAS
    {
        //FAS IO settings address. (Bit/Word)
        private const int _byteForSpecialInputInterrupt = 0x0024;
        /// <summary>
        /// Default byte for each special input group. Its low nibble 1 decodes in
        /// GetSpecialInputGroup as NormalInput, and SetSpecialInputAndHSCDialogSettings writes it
        /// in place of the interrupt byte 0x24 declared just above.
        /// </summary>
        private const int _byteForSpecialInputDefault = 0x01;
        /// <summary>
        /// Byte offsets into arrFunctionAreaSettings. Single-byte settings take one slot, and each
        /// First/Last operand pair below takes two bytes, which is why those offsets step by 2 and
        /// InitializeFunctionAreaSetting fills both offset and offset + 1.
        /// </summary>
        private const int _addrStopInput = 0;
        private const int _addrResetInput = 1;
        /// <summary>
        /// The byte at offset 2 carries RunStopSelectionAtError in both transfer methods, and
        /// offset 3 carries RunStopSelectionAtPowerUp.
        /// </summary>
        private const int _addrRunStopMemBackup = 2;
        private const int _addrRunStopPowerUp = 3;
        private const int _addrInternalRelayFirst = 4;
        private const int _addrInternalRelayLast = 6;
        private const int _addrShiftRelayFirst = 8;
        private const int _addrShiftRelayLast = 10;
        private const int _addrDataRelayFirst = 12;
        private const int _addrDataRelayLast = 14;
        private const int _addrCounterRelayFirst = 16;
        private const int _addrCounterRelayLast = 18;
        /// <summary>
        /// Each serial port has a four-byte parameter block: the select input byte at the block
        /// start, then timeout, format and mode at _commTimeoutOffset, _commFormatOffset and
        /// _commModeOffset. Port 2 therefore uses bytes 24 to 27 and port 3 uses bytes 28 to 31.
        /// </summary>
        private const int _addrCommParamPort2 = 24;
        private const int _addrCommParamPort3 = 28;
        /// <summary>
        /// One slave number byte per port. GetPortCommunicationDevice shows it when bit 7 of that
        /// port's format byte is clear.
        /// </summary>
        private const int _addrCommSlaveNoPort2 = 33;
        private const int _addrCommSlaveNoPort3 = 34;
        /// <summary>
        /// Two-byte option words per port. GetPortTransmissionWaitTime keeps the low 13 bits of the
        /// cached copies.
        /// </summary>
        private const int _addrCommOptionPort2 = 36;
        private const int _addrCommOptionPort3 = 38;
        /// <summary>
        /// Start of 30 consecutive filter bytes, one per input, covering offsets 40 to 69. The
        /// loops in InitializeFunctionAreaSetting and CompareInputFilters both stop at 30.
        /// </summary>
        private const int _addrInputFilters = 40;
        /// <summary>
        /// The watchdog byte defaults to 4, the endian byte to 0 (upper word first) and the timer
        /// interrupt interval to 0 (unused).
        /// </summary>
        private const int _addrWatchDogTimer = 71;
        private const int _addrEndian = 72;
        private const int _addrTimerInterruptInterval = 73;
        /// <summary>
        /// Bit 0 selects the decimal symbol and bit 1 the separating character, as decoded by the
        /// two data log getters.
        /// </summary>
        private const int _addrDataLogAndTraceSettings = 74;
        /// <summary>
        /// The low three bits hold the protection mode and bit 7 holds the memory cartridge
        /// download flag. DataMembersToFAS combines them into this byte and FASToDataMembers splits
        /// them apart again.
        /// </summary>
        private const int _addrProtectionMode = 75;
        /// <summary>
        /// Start of an eight-byte password field, offsets 76 to 83, written and read as one 64-bit
        /// value.
        /// </summary>
        private const int _addrUserProgProtectPassword = 76;
        /// <summary>
        /// Six HSC groups of 12 bytes each, laid out as IndexOfListHSCParameters describes. Group n
        /// starts at 84 + 12 * (n - 1), so SetDefaultHSCSettings and the transfer loops compute
        /// offsets from group 1 instead of using each constant.
        /// </summary>
        private const int _addrHSCDetailedSettingGroup1 = 84;
        private const int _addrHSCDetailedSettingGroup2 = 96;
        private const int _addrHSCDetailedSettingGroup3 = 108;
        private const int _addrHSCDetailedSettingGroup4 = 120;
        private const int _addrHSCDetailedSettingGroup5 = 132;
        private const int _addrHSCDetailedSettingGroup6 = 144;
        /// <summary>
        /// Two bytes per analog/digital channel, selection then filter. The transfer loops address
        /// channel n as _addrAnalogDigitalSetting1 + 2 * n rather than through the numbered
        /// constants.
        /// </summary>
        private const int _addrAnalogDigitalSetting1 = 156;
        private const int _addrAnalogDigitalSetting2 = 158;
        private const int _addrAnalogDigitalSetting3 = 160;

        /// <summary>
        /// The backlight bytes live apart from the other LCD bytes. Bytes 0 and 1 of
        /// LCDSettings.GetBinaryData go to _addrLCDSettings, and bytes 2 and 3 go here.
        /// </summary>
        private const int _addressBackLightSettings = 0x00BE;// 190; [reserved]
        private const int _addrAnalogDigitalSetting4 = 162;
        private const int _addrAnalogDigitalSetting5 = 164;
        private const int _addrAnalogDigitalSetting6 = 168;
        private const int _addrAnalogDigitalSetting7 = 170;
        private const int _addrAnalogDigitalSetting8 = 172;
        /// <summary>
        /// A value of 1 in either DHCP byte makes the matching address getters show the DHCP
        /// caption instead of the stored address.
        /// </summary>
        private const int _addrNWSettingDHCPIPaddress = 188;
        private const int _addrNWSettingDHCPDNS = 189;
        /// <summary>
        /// Each address field is four bytes, copied whole by Array.Copy with the first byte at the
        /// lowest offset.
        /// </summary>
        private const int _addrNWSettingIPAddress = 192;
        private const int _addrNWSettingSubnetMask = 196;
        private const int _addrNWSettingDefaultGW = 200;
        private const int _addrNWSettingPrimaryDNS = 204;
        private const int _addrNWSettingSecondryDNS = 208;
        /// <summary>
        /// Three connection blocks spaced 16 bytes apart. FASToDataMembers reads exactly 16 bytes
        /// per block, and InitializeFunctionAreaSetting places blocks at a stride equal to the
        /// length of GetBinaryDataForFT1A, so that length and this spacing must agree.
        /// </summary>
        private const int _addrConnectionSetting1 = 212;
        private const int _addrConnectionSetting2 = 228;
        private const int _addrConnectionSetting3 = 244;
        /// <summary>
        /// Two bytes, copied to and from NumberofFunctionBlocksProgrammed without any decoding.
        /// </summary>
        private const int AddresForNumberofFunctionBlocksProgrammed = 260;

        /// <summary>
        /// Two analog output bytes. They are written and read only when
        /// GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected is true.
        /// </summary>
        private const int AddresForAnalogOutputSettingTouchOnly = 172;
        /// <summary>
        /// One byte per special input group. Its low nibble selects the function and bits 4 and 5
        /// select the edge, as decoded by GetSpecialInputGroup and GetEdgeDetection.
        /// </summary>
        private const int _addrSpecialInputGroup1 = 272;
        private const int _addrSpecialInputGroup2 = 273;
        private const int _addrSpecialInputGroup3 = 274;
        private const int _addrSpecialInputGroup4 = 275;
        private const int _addrSpecialInputGroup5 = 276;
        private const int _addrSpecialInputGroup6 = 277;
        /// <summary>
        /// These two LCD bytes and the two at _addressBackLightSettings together form the four
        /// bytes that LCDSettings exchanges.
        /// </summary>
        private const int _addrLCDSettings = 278;
        /// <summary>
        /// Eight bytes of daylight saving settings, which is the size FASToDataMembers reads.
        /// </summary>
        private const int _addrDaylightSavingTime = 280;
        /// <summary>
        /// Two 16-byte analog cartridge blocks, at 288 and 304. They are used only with the
        /// enhanced touch analog selection.
        /// </summary>
        private const int _addrAnalogCartridgeSettings = 288;

        /// <summary>
        /// Offsets within a port's four-byte parameter block. Offset 0 is the select input byte,
        /// which GetCommSelectInputPort reads at the block start.
        /// </summary>
        private const int _commTimeoutOffset = 0x01;
        private const int _commFormatOffset = 0x02;
        private const int _commModeOffset = 0x03;

        /// <summary>
        /// Cached copies of the special input group bytes. DataMembersToFAS writes them to the
        /// array and FASToDataMembers refreshes them. GetSpecialInputGroup reads the array while
        /// GetInputFunctionInputGroup reads these fields, so the two can disagree between
        /// transfers.
        /// </summary>
        private byte _specialInputGroup1 = 0;

        private byte _specialInputGroup2 = 0;
        private byte _specialInputGroup3 = 0;
        private byte _specialInputGroup4 = 0;
        private byte _specialInputGroup5 = 0;
        private byte _specialInputGroup6 = 0;
        /// <summary>
        /// Set only by SetCommunicationSettingsForPort when the port string is "1".
        /// </summary>
        private byte _communicationSlaveNoPort1 = 0;

        private byte _communicationSlaveNoPort2 = 0;
        private byte _communicationSlaveNoPort3 = 0;

        /// <summary>
        /// Cached endian byte. IsEndianUpperWord and GetFaEndianAsString read the array instead of
        /// this field.
        /// </summary>
        private byte _endian = 0;

        /// <summary>
        /// One filter byte per input, sized to the 30 slots starting at _addrInputFilters.
        /// </summary>
        private byte[] _inputFilters = new byte[30];
        /// <summary>
        /// Eight channels of struct values. Because ADSetting is a struct, assigning
        /// AnalogDigitalSetting[n].selection changes the array element in place. All fields start
        /// at 0 until FASToDataMembers runs.
        /// </summary>
        private ADSetting[] _analogDigitalSetting = new ADSetting[8];

        /// <summary>
        /// Holds the six HSC group arrays at indexes 0 to 5. The constructor adds the group fields,
        /// so each entry and its field refer to the same array until a ListHSCParametersGroupN
        /// setter replaces the entry.
        /// </summary>
        private List<byte[]> _listHscParameters = new List<byte[]>(6);

        /// <summary>
        /// Each group array is 12 bytes, the size that DataMembersToFAS writes and FASToDataMembers
        /// fills for each group.
        /// </summary>
        private byte[] _group1parameter = new byte[12];
        private byte[] _group2parameter = new byte[12];
        private byte[] _group3parameter = new byte[12];
        private byte[] _group4parameter = new byte[12];
        private byte[] _group5parameter = new byte[12];
        private byte[] _group6parameter = new byte[12];
        private byte _networkDhcpIp = 0;
        private byte[] _networkIpAddress = new byte[4];
        private byte[] _networkSubnetMask = new byte[4];
        private byte[] _networkDefaultGateway = new byte[4];
        private byte _networkDhcpDns = 0;
        private byte[] _networkPrimaryDns = new byte[4];
        private byte[] _networkSecondaryDns = new byte[4];
        /// <summary>
        /// Backing field for port 3's packed parameter word. Port 2's word is kept in the base
        /// class.
        /// </summary>
        private uint communicationParametersPort3 = 0;

        /// <summary>
        /// Three connection objects, indexed 0 to 2. In the comparison and check code, connection i
        /// corresponds to Modbus info key i + 8.
        /// </summary>
        private ConnectionSettings[] _connectionSetting = { new ConnectionSettings(0, ConnectionSettings.HostType.ClientServerMix), new ConnectionSettings(1, ConnectionSettings.HostType.ClientServerMix), new ConnectionSettings(2, ConnectionSettings.HostType.ClientServerMix) };

        private DSTSettings _dstSetting = new DSTSettings();
        private ushort _communicationOptionsPort2 = 0;

        private string webServerSelectedLanguage = string.Empty;
        private ushort _communicationOptionsPort3 = 0;

        /// <summary>
        /// Holds 0 or 0x80 after FASToDataMembers, because only bit 7 of the protection byte is
        /// kept. DataMembersToFAS ORs it back into that byte.
        /// </summary>
        private byte isMemoryCartridgeDownloadEnable = 0;

        private LCDSettings _lcdSetting = new LCDSettings();

        /// <summary>
        /// These captions are looked up once per instance, in the language current at construction,
        /// and are returned by GetAnalogCartridgeDataTypeAsString.
        /// </summary>
        private string strbinarydataType = XMLResourceManager.Default.GetMLString("IDS_ANST_12BIT", "Binary data");
        private string strOptionalRangedataType = XMLResourceManager.Default.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
        private string strFahrenheitdataType = XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit");
        private string strCelsiusdataType = XMLResourceManager.Default.GetMLString("TEMP_MODULE_CELSIUS", "Celsius");

        /// <summary>
        /// Two raw bytes, mirrored to and from AddresForNumberofFunctionBlocksProgrammed.
        /// </summary>
        private byte[] numberOfFBProgrammed = new byte[2];

        /// <summary>
        /// Two analog output bytes. GetAnalogOutputAsString decodes 0 and 64 as the two signal
        /// types and any other value, such as the default 0x80, as unused.
        /// </summary>
        private byte[] isAnalogOutputSettingTouchOnly = new byte[2];

        #region Constructor

        /// <summary>
        /// Function Area Setting Constructor
        /// </summary>
        public FAS_FT1A()
        {
            // The options singleton supplies the startup language, which is read once when the
            // object is built.
            WindLDROptionsData options = WindLDROptionsData.Instance;
            webServerSelectedLanguage = options.StartupLanguage;
            // The order of these Adds fixes the group index: entry 0 is group 1 and entry 5 is
            // group 6. ListHSCParametersGroupN, GetHSCParameters and both transfer loops rely on
            // this order.
            _listHscParameters.Add(_group1parameter);
            _listHscParameters.Add(_group2parameter);
            _listHscParameters.Add(_group3parameter);
            _listHscParameters.Add(_group4parameter);
            _listHscParameters.Add(_group5parameter);
            _listHscParameters.Add(_group6parameter);
        }

        #endregion Constructor

        #region Public Member Functions

        /// <summary>
        /// Returns the number of serial ports for the model: none for FT1A_X12, two for FT1A_X24,
        /// three for FT1A_X40 and FT1A_X48, and 0 for any other type, including FT1A14.
        /// IsEnablePort and GetCommunicationPrt use this count as the upper bound for port numbers.
        /// </summary>
        public override int GetPlcComPortCount()
        {
            int retValue = 0;
            switch (GetPLCTypeAsEnum())
            {
                case EnumPLCTypes.FT1A_X12:
                    retValue = 0;
                    break;

                case EnumPLCTypes.FT1A_X24:
                    retValue = 2;
                    break;

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    retValue = 3;
                    break;

                default:
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Returns the mode byte of port 2 or 3, which is the fourth byte of its parameter block
        /// (24 + 3 = 27, 28 + 3 = 31). Any other index gives 0.
        /// </summary>
        public override byte GetCommModePort(int nIndex)
        {
            switch (nIndex)
            {
                case 2:
                    return arrFunctionAreaSettings[27];

                case 3:
                    return arrFunctionAreaSettings[31];

                default:
                    return (byte)0;
            }
        }

        /// <summary>
        /// Reports remote host errors for the network connections and then sets FWVersionCode from
        /// the features the program uses. Later steps overwrite earlier ones, so the sequence 2 or
        /// 3, then 4, then 6, then 7 or 8 on FT1A14 decides the final value.
        /// </summary>
        public override void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable a_SymbolTable)
        {
            EnumPLCTypes plcType = GetPLCTypeAsEnum();

            // The remote host checks run for FT1A_X40, FT1A_X48, FT1A_X24 and FT1A14, or whenever
            // the enhanced touch analog selection is on. FT1A_X12 without that selection skips
            // them.
            bool isLadderTouchWithMoreFunctions = plcType == EnumPLCTypes.FT1A_X40 || plcType == EnumPLCTypes.FT1A_X48
                                                || plcType == EnumPLCTypes.FT1A_X24 || plcType == EnumPLCTypes.FT1A14
                                                || GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected;
            if (isLadderTouchWithMoreFunctions)
            {
                int noOfRemoteHosts = program.RemoteHostList.GetNumberOfRemoteHosts();

                // One pass per connection. Client and remote I/O master connections are checked
                // against their own remote host id, and Modbus client connections against the host
                // numbers held in the program's Modbus info.
                for (int i = 0; i < 3; i++)
                {
                    ConnectionSettings.CommunicationMode currentCommunicationMode = ConnectionSetting[i].GetCommunicationMode();

                    switch (currentCommunicationMode)
                    {
                        case ConnectionSettings.CommunicationMode.UserClient:
                        case ConnectionSettings.CommunicationMode.RemoteIOMaster:
                            CheckRemoteHostForClientConnections(i, noOfRemoteHosts, currentCommunicationMode);
                            break;

                        case ConnectionSettings.CommunicationMode.ModbusClient:
                            CheckRemoteHostForModbusTCPClient(program, noOfRemoteHosts);
                            break;
                    }
                }
            }

            // Ladder programs get 3 when a week or year timer coil appears more than once among
            // uncommented elements, and 2 otherwise. FBD programs always start at 3.
            if (!GlobalFunctions.IsFBDProgram())
            {
                //Find weekyear instructions in the program
                ILadder currLadder = (ILadder)program;
                if (IsThereMultiWeekYear(currLadder))
                {
                    FWVersionCode = 3;
                }
                else
                {
                    FWVersionCode = 2;
                }
            }
            else
            {
                FWVersionCode = 3;
            }

            // Find P programming (end of month), if used, set the FWVersion to 4
            if (IsEndOfMonthUsedInYear(program))
            {
                FWVersionCode = 4;
            }

            // The Modbus info is keyed by serial port or connection number. Any entry that
            // GetErrorStatusUpdate reports as not in error counts as a configured slave
            // communication port and raises the code to 6.
            Hashtable htModbuInfo = program.GetModbusInfo();

            //Check for MAXCO ( modbus communication )
            bool isSlaveCommunicationPort = false;
            foreach (DictionaryEntry dentryItem in htModbuInfo)
            {
                if (GetErrorStatusUpdate((int)dentryItem.Key, (List<ushort>)dentryItem.Value) == false)
                {
                    isSlaveCommunicationPort = true;
                }
            }
            if (isSlaveCommunicationPort)
            {
                FWVersionCode = 6;
            }

            // FT1A14 follows its own rules. With the enhanced touch analog selection the code is
            // 7, or 8 when an element of coil type 1459 is found. Without it, the code becomes 7
            // when any remote host is registered or any connection is a remote I/O master;
            // otherwise the earlier value stays.
            if (plcType == EnumPLCTypes.FT1A14)
            {
                if(GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                {
                    FWVersionCode = 7;

                    if (IsPIDInstructionUsed(program))
                    {
                        FWVersionCode = 8;
                    }
                }
                else
                {
                    if (program.RemoteHostList.GetNumberOfRemoteHosts()>0)
                        FWVersionCode = 7;

                    for (int i = 0; i < 3; i++)
                    {
                        if (ConnectionSetting[i].GetCommunicationMode() == ConnectionSettings.CommunicationMode.RemoteIOMaster)
                            FWVersionCode = 7;
                    }
                }
            }
        }

        /// <summary>
        /// check weather end of the month is used on the ladder program or not
        /// </summary>
        /// <param name="program"></param>
        /// <returns></returns>
        private bool IsEndOfMonthUsedInYear(IProgramEditor program)
        {
            // Starts true when FWVersionCode is already 4, so the ladder scan stops at once.
            // Within CheckFunctionAreaSettings the code is 2 or 3 at this point, so the scan does
            // run.
            bool isEndOfMonthUsed = FWVersionCode == 4;
            if (!GlobalFunctions.IsFBDProgram())
            {
                // Walks the uncommented rungs and their elements and stops at the first yearly
                // timer parameter whose On or Off day option is P.
                foreach (IRung rung in ((ILadder)program).AllRungs)
                {
                    if (isEndOfMonthUsed)
                        break;
                    // A code above 3 also ends the scan, which leaves the result false unless P
                    // was already found.
                    if (FWVersionCode > 3)
                        break;

                    if (!rung.IsRungCommented())
                    {
                        foreach (IRungElement element in rung.RungElementList)
                        {
                            if (isEndOfMonthUsed)
                                break;

                            if (element.GetCoilType() == 1361 /*=(int)CoilType.ENUM_YEAR_TIMER*/)
                            {
                                // The 'as' cast gives null for an element whose configuration is
                                // not a YearlyTimerConfiguration, and such an element is skipped.
                                YearlyTimerConfiguration p = element.RungElementConfiguration as YearlyTimerConfiguration;
                                if (p != null)
                                {
                                    foreach (YearParameters year in p.GetParameterData())
                                    {
                                        if (year.OnSettingsDayOption == (int)DayOptions.P || year.OffSettingsDayOption == (int)DayOptions.P)
                                        {
                                            isEndOfMonthUsed = true;
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // Update FW Version code 3 to 4 in case of P(End of month) is used in FBD program
            else if (((ICircuitDiagram)program).FBPElements.Where(element => element is IFunctionBlock &&
                                    (int)element.FunctionBlockType == 1304)
                                    .Where(s => ((YearlyTimerConfiguration)((IFunctionBlock)s).GetFBElementConfiguration()).
                                        GetParameterData().Where(p => p.OnSettingsDayOption == (int)DayOptions.P || p.OffSettingsDayOption == (int)DayOptions.P).Count() > 0).Count() > 0)
            {
                // FBD programs match on function block type 1304 with P in either day option of
                // any yearly timer parameter. The condition casts each such block's configuration
                // to YearlyTimerConfiguration directly, so it relies on every type-1304 block
                // carrying that configuration.
                isEndOfMonthUsed = true;
            }

            return isEndOfMonthUsed;
        }

        /// <summary>
        /// Returns whether a serial port can be configured. For FT1A_X24, FT1A_X40 and FT1A_X48 the
        /// port must be at least 1 and below GetPlcComPortCount, so FT1A_X24 (2 ports) allows only
        /// port 1 and FT1A_X40 allows ports 1 and 2. FT1A14 allows any number and FT1A_X12 allows
        /// none.
        /// </summary>
        public override bool IsEnablePort(int portNo)
        {
            int maxPort = GetPlcComPortCount();

            switch (GetPLCTypeAsEnum())
            {
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    if (1 <= portNo && portNo < maxPort)
                    {
                        return true;
                    }
                    break;
                case EnumPLCTypes.FT1A14:
                    return true;
                case EnumPLCTypes.FT1A_X12:
                default:
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Classifies a port. A number above the port count gives UNKNOWN, and port 1 on any type
        /// except FT1A_X12 is the fixed communication port. Otherwise the mode byte from
        /// GetCommModePort decides: 0x10 is link, 0x60 serial PC, 0x40 Modbus, and any other value,
        /// including the default 0, is touch operation. Because FT1A14 and FT1A_X12 count 0 ports,
        /// any positive port on them gives UNKNOWN.
        /// </summary>
        public override Communication GetCommunicationPrt(int port)
        {
            if (port > GetPlcComPortCount())
            {
                return Communication.UNKNOWN;
            }
            else if (GetPLCTypeAsEnum() != EnumPLCTypes.FT1A_X12 && port == 1)
            {
                return Communication.COMMUNICATIONPORT;
            }
            else
            {
                byte nType = GetCommModePort(port);
                if (nType == 0x10)
                {
                    return Communication.LINK;
                }
                else if (nType == 0x60)
                {
                    return Communication.SERIALPC;
                }
                else if (nType == 0x40)
                {
                    return Communication.MODBUS;
                }
                else
                {
                    return Communication.TUCHOPERATION;
                }
            }
        }

        /// <summary>
        /// Returns the low 13 bits of the port's option word as a decimal string; for example,
        /// 0x2064 gives 100. Ports other than 2 and 3 give an empty string.
        /// </summary>
        public override string GetPortTransmissionWaitTime(int portNumber)
        {
            string waitTime = string.Empty;
            switch (portNumber)
            {
                case 2: waitTime = ((ushort)(CommunicationOptionsPort2 & 0x1FFF /*0x1fff*/)).ToString(); break;
                case 3: waitTime = ((ushort)(CommunicationOptionsPort3 & 0x1FFF /*0x1fff*/)).ToString(); break;
            }
            return waitTime;
        }

        /// <summary>
        /// True when bit 15 of the port's packed 32-bit parameter word is set. Any port other than
        /// 2 or 3 always gives false.
        /// </summary>
        public override bool GetPortSingleDrRequest(int portNumber)
        {
            bool isSingleActionRequest = false;
            switch (portNumber)
            {
                case 2:
                    if ((CommunicationParametersPort2 & 0x8000) == 0x8000)
                        isSingleActionRequest = true;
                    break;
                case 3:
                    if ((CommunicationParametersPort3 & 0x8000) == 0x8000)
                        isSingleActionRequest = true;
                    break;
            }
            return isSingleActionRequest;
        }

        /// <summary>
        /// Reads the timeout byte of port 2 or 3 and multiplies it by 10, so the default 0x32 (50)
        /// shows as 500. Any other port shows 0.
        /// </summary>
        public override string GetPortTimeout(int port)
        {
            byte nTime = 0;
            switch (port)
            {
                case 2:
                    //Timeout setting for port 2
                    nTime = arrFunctionAreaSettings[_addrCommParamPort2 + _commTimeoutOffset];
                    break;
                case 3:
                    //Timeout setting for port 3
                    nTime = arrFunctionAreaSettings[_addrCommParamPort3 + _commTimeoutOffset];
                    break;
                default:
                    break;
            }
            ushort mTime = (ushort)(nTime * 10);
            return mTime.ToString();
        }

        /// <summary>
        /// Any port other than 2 selects the port 3 block here. When bit 7 of the format byte is
        /// set, the method returns a fixed string for the port; otherwise it returns the slave
        /// number byte. Ports other than 2 and 3 give "0" in both cases.
        /// </summary>
        public override string GetPortCommunicationDevice(int port)
        {
            int byteCommModeOffsetPort = (port == 2 ? _addrCommParamPort2 : _addrCommParamPort3) + _commFormatOffset;

            // Check PLC selected
            if ((arrFunctionAreaSettings[byteCommModeOffsetPort] & 0x80) != 0)
            {
                switch (port)
                {
                    case 2:
                        return "D8027";
                    case 3:
                        return "D8028";
                    default:
                        return 0.ToString();
                }
            }
            else
            {
                switch (port)
                {
                    case 2:
                        return arrFunctionAreaSettings[_addrCommSlaveNoPort2].ToString();

                    case 3:
                        return arrFunctionAreaSettings[_addrCommSlaveNoPort3].ToString();

                    default:
                        return 0.ToString();
                }
            }
        }

        /// <summary>
        /// get communication input for port
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public override byte GetCommSelectInputPort(int nIndex)
        {
            // Stays 0 for any port other than 2 or 3.
            byte selectValue = 0;

            switch (nIndex)
            {
                case 2:
                    // Only the low nibble is kept, so the result is in the range 0–15, or 0xFF when unused.
                    selectValue = SelectInputValue(arrFunctionAreaSettings[_addrCommParamPort2]);
                    break;

                case 3:
                    selectValue = SelectInputValue(arrFunctionAreaSettings[_addrCommParamPort3]);
                    break;

                default:
                    break;
            }

            return selectValue;
        }

        /// <summary>
        /// Returns the select input value as a number, or the IDS_M97FASMessage_021 string when the
        /// value is 0xFF.
        /// </summary>
        public override string GetPortRetryCycle(int port)
        {
            byte selectValue = GetCommSelectInputPort(port);
            if (selectValue == 0xFF)
            {
                return xmlResourceManager.GetMLString("IDS_M97FASMessage_021");
            }
            else
            {
                return selectValue.ToString();
            }
        }

        /// <summary>
        /// Decides whether a port's Modbus use is in error. An empty list, or a second entry equal
        /// to 65535, counts as an error. Otherwise serial ports 2 and 3 pass only when the high
        /// nibble of the select byte is 1, and connection keys 8, 9 and 10 pass only when bit 2 of
        /// byte 1 of connection block 1, 2 or 3 (offsets 213, 229, 245) is set. Other ports with a
        /// valid device give false.
        /// </summary>
        public override bool GetCommSelectErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            bool isErrorStatus = false;

            int deviceNumber = 0;

            if (modbusInfo.Count > 0)
            {
                // Index 1 is read whenever the list is non-empty, so callers need to pass at least
                // two entries.
                deviceNumber = modbusInfo[1];
            }
            else
            {
                deviceNumber = 65535;
            }

            if (deviceNumber != 65535)
            {
                switch (port)
                {
                    case 2:
                        isErrorStatus = !((arrFunctionAreaSettings[_addrCommParamPort2] & 0xF0) == 0x10);
                        break;

                    case 3:
                        isErrorStatus = !((arrFunctionAreaSettings[_addrCommParamPort3] & 0xF0) == 0x10);
                        break;

                    case 8:
                        isErrorStatus = !((arrFunctionAreaSettings[213] & 0x04) == 0x04);
                        break;

                    case 9:
                        isErrorStatus = !((arrFunctionAreaSettings[229] & 0x04) == 0x04);
                        break;

                    case 10:
                        isErrorStatus = !((arrFunctionAreaSettings[245] & 0x04) == 0x04);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                isErrorStatus = true;
            }

            return isErrorStatus;
        }

        /// <summary>
        /// CheckFunctionAreaSettings relies on this result: a false value marks the port as a
        /// configured slave port.
        /// </summary>
        public override bool GetErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            //Modify for fixing bug No.757
            return GetCommSelectErrorStatusUpdate(port, modbusInfo);
        }

        /// <summary>
        /// Formats the select input value with the input character prefix through OperandFormat, or
        /// returns the IDS_M97FASMessage_021 string for 0xFF.
        /// </summary>
        public override string GetModeSelectionInputAsString(int port)
        {
            byte selectValue = GetCommSelectInputPort(port);
            if (selectValue == 0xFF)
            {
                return xmlResourceManager.GetMLString("IDS_M97FASMessage_021");
            }
            else
            {
                return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), selectValue);
            }
        }

        /// <summary>
        /// The keep and clear range getters return the cached shift register and counter operands,
        /// which FASToDataMembers reads from the array.
        /// </summary>
        public override ushort GetKeepSFRFrom()
        {
            return ShiftRegisterFirstOperand;
        }

        public override ushort GetKeepSFRTo()
        {
            return ShiftRegisterLastOperand;
        }

        public override ushort GetClearCNTFrom()
        {
            return CounterFirstOperand;
        }

        public override ushort GetClearCNTTo()
        {
            return CounterLastOperand;
        }

        /// <summary>
        /// Packs the four bytes into the port's parameter word with BitConverter.ToUInt32, which
        /// makes the select input the lowest-addressed byte in the platform's byte order. The
        /// device byte is stored as the slave number. A port string other than "1", "2" or "3" does
        /// nothing.
        /// </summary>
        public override void SetCommunicationSettingsForPort(string port, byte byteCommSelectInput, byte byteCommTimeOver, byte byteCommFormat, byte byteCommMode, byte byteCommDevice)
        {
            switch (port)
            {
                case "1":
                    byte[] settings = { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode };
                    CommunicationParametersPort1 = BitConverter.ToUInt32(settings, 0);
                    CommunicationSlaveNoPort1 = byteCommDevice;
                    break;

                case "2":

                    byte[] setting = { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode };
                    CommunicationParametersPort2 = BitConverter.ToUInt32(setting, 0);
                    CommunicationSlaveNoPort2 = byteCommDevice;
                    break;

                case "3":
                    byte[] setting1 = { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode };
                    CommunicationParametersPort3 = BitConverter.ToUInt32(setting1, 0);
                    CommunicationSlaveNoPort3 = byteCommDevice;
                    break;
            }
        }

        /// <summary>
        /// Fills a new five-byte array with a port's four parameter bytes followed by its slave
        /// number, and refreshes the cached slave number from the array. portNo 1 reads the port 2
        /// block and portNo 2 reads the port 3 block. Any other value, or a null settings array,
        /// returns false, with setting already replaced by five zeros.
        /// </summary>
        public override bool GetCommunicationSetting(int portNo, ref byte[] setting)
        {
            setting = new byte[5];

            if (arrFunctionAreaSettings == null)
            {
                return false;
            }

            switch (portNo)
            {
                case 1:
                    Array.Copy(arrFunctionAreaSettings, _addrCommParamPort2, setting, 0, 4);
                    CommunicationSlaveNoPort2 = arrFunctionAreaSettings[_addrCommSlaveNoPort2];
                    setting[4] = CommunicationSlaveNoPort2;
                    break;

                case 2:
                    Array.Copy(arrFunctionAreaSettings, _addrCommParamPort3, setting, 0, 4);
                    CommunicationSlaveNoPort3 = arrFunctionAreaSettings[_addrCommSlaveNoPort3];
                    setting[4] = CommunicationSlaveNoPort3;
                    break;

                default:
                    return false;
            }

            return true;
        }

        #endregion Public Member Functions

        #region Internet Settings

        /// <summary>
        /// Shows the DHCP caption when NetworkDhcpIp is 1 and the dotted address for any other
        /// value. The subnet mask and gateway getters below follow the same flag.
        /// </summary>
        public override string GetIpAddressAsString()
        {
            string ipAddress = string.Empty;
            switch (NetworkDhcpIp)
            {
                default:
                    ipAddress = GetIpAddressStringFromByteArray(NetworkIpAddress);
                    break;

                case 1:
                    ipAddress = LoadString("IP_SETTING_DHCP");
                    break;
            }
            return ipAddress;
        }

        public override string GetSubnetMaskAsString()
        {
            string subnetMask = string.Empty;
            switch (NetworkDhcpIp)
            {
                default:
                    subnetMask = GetIpAddressStringFromByteArray(NetworkSubnetMask);
                    break;

                case 1:
                    subnetMask = LoadString("IP_SETTING_DHCP");
                    break;
            }
            return subnetMask;
        }

        public override string GetDefaultGatewayAsString()
        {
            string defaultGateway = string.Empty;
            switch (NetworkDhcpIp)
            {
                default:
                    defaultGateway = GetIpAddressStringFromByteArray(NetworkDefaultGateway);
                    break;

                case 1:
                    defaultGateway = LoadString("IP_SETTING_DHCP");
                    break;
            }
            return defaultGateway;
        }

        /// <summary>
        /// The DNS getters follow NetworkDhcpDns rather than NetworkDhcpIp, so the address and the
        /// DNS servers can each come from DHCP independently.
        /// </summary>
        public override string GetPrimaryDnsServerAsString()
        {
            string primaryDnsServer = string.Empty;
            switch (NetworkDhcpDns)
            {
                default:
                    primaryDnsServer = GetIpAddressStringFromByteArray(NetworkPrimaryDns);
                    break;

                case 1:
                    primaryDnsServer = LoadString("IP_SETTING_DHCP");
                    break;
            }
            return primaryDnsServer;
        }

        public override string GetSecondaryDnsServerAsString()
        {
            string secondaryDnsServer = string.Empty;
            switch (NetworkDhcpDns)
            {
                default:
                    secondaryDnsServer = GetIpAddressStringFromByteArray(NetworkSecondaryDns);
                    break;

                case 1:
                    secondaryDnsServer = LoadString("IP_SETTING_DHCP");
                    break;
            }
            return secondaryDnsServer;
        }

        #endregion Internet Settings

        #region InfoDocument

        /// <summary>
        /// Each of these getters decodes the port's format byte (offset 26 for port 2, 30 for port
        /// 3) through the base decoder. Any other port decodes 0.
        /// </summary>
        public override string GetPortBaudRate(int port)
        {
            return GetBaudRate(GetCommFormat(port));
        }

        public override string GetPortDataBits(int port)
        {
            return GetDataBits(GetCommFormat(port));
        }

        public override string GetPortParity(int port)
        {
            return GetParity(GetCommFormat(port));
        }

        public override string GetPortStopBit(int port)
        {
            return GetStopBit(GetCommFormat(port));
        }

        #endregion InfoDocument

        #region Ladder to FW

        /// <summary>
        /// upgrade version no to fw version
        /// </summary>
        /// <param name="updated_version"></param>
        /// <param name="version"></param>
        public override void UpgradeVersionNo(ref byte updated_version, int version)
        {
            // Raises the version but never lowers it: 3 with version 5 becomes 5, while 3 with
            // version 2 stays 3. The cast keeps only the low byte of version.
            if (updated_version < version)
            {
                updated_version = (byte)version;
            }
        }

        /// <summary>
        /// An endian byte of 0 means upper word first; any other value means lower word first.
        /// </summary>
        public override string GetFaEndianAsString()
        {
            if (0x00 == arrFunctionAreaSettings[_addrEndian])
            {
                return LoadString("IDS_FROM_UPPER_WORD");
            }
            else
            {
                return LoadString("IDS_FROM_LOWER_WORD");
            }
        }

        /// <summary>
        /// A nonzero interval is shown as its number, and 0 shows the unused caption.
        /// </summary>
        public override string GetUseTimerInterruptAsString()
        {
            byte interval = arrFunctionAreaSettings[_addrTimerInterruptInterval];
            if (0 != interval)
            {
                return interval.ToString();
            }
            else
            {
                return LoadString("IDS_UNUSED");
            }
        }

        /// <summary>
        /// Bit 1 clear gives a semicolon and bit 1 set gives a comma. With the default 0x03 the
        /// separator is a comma and, from bit 0, the decimal symbol is a period.
        /// </summary>
        public override string GetSeparatingCharacterForDataLogAndTrace()
        {
            if ((DataLogAndTraceSettings & 0x02) == 0x00)
            {
                return (xmlResourceManager.GetMLString("SEPARATING_CHARACTER_SEMICOLON"));
            }
            else
            {
                return (xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"));
            }
        }

        public override string GetDecimalSymbolForDataLogAndTrace()
        {
            if ((DataLogAndTraceSettings & 0x01) == 0x00)
            {
                return (xmlResourceManager.GetMLString("DECIMAL_SYMBOL_COMMA"));
            }
            else
            {
                return (xmlResourceManager.GetMLString("DECIMAL_SYMBOL_PERIOD"));
            }
        }

        #endregion Ladder to FW

        #region Properties

        public Byte[] InputFilters
        {
            set
            {
                _inputFilters = value;
            }
            get
            {
                return _inputFilters;
            }
        }

        /// <summary>
        /// Reads the array rather than the cached Endian byte, so it reflects the last array write,
        /// not a pending change to Endian.
        /// </summary>
        public override bool IsEndianUpperWord
        {
            get
            {
                return (arrFunctionAreaSettings[_addrEndian] == 0) ? true : false;
            }
        }

        public byte Endian
        {
            set
            {
                _endian = value;
            }

            get
            {
                return _endian;
            }
        }

        public ADSetting[] AnalogDigitalSetting
        {
            set
            {
                _analogDigitalSetting = value;
            }

            get
            {
                return _analogDigitalSetting;
            }
        }

        public ConnectionSettings[] ConnectionSetting
        {
            set
            {
                _connectionSetting = value;
            }

            get
            {
                return _connectionSetting;
            }
        }

        public DSTSettings DSTSetting
        {
            set
            {
                _dstSetting = value;
            }

            get
            {
                return _dstSetting;
            }
        }

        public byte IsMemoryCartridgeDownloadEnable
        {
            set
            {
                isMemoryCartridgeDownloadEnable = value;
            }
            get
            {
                return isMemoryCartridgeDownloadEnable;
            }
        }

        public LCDSettings LCDSetting
        {
            set
            {
                _lcdSetting = value;
            }
            get
            {
                return _lcdSetting;
            }
        }

        public byte[] NumberofFunctionBlocksProgrammed
        {
            set
            {
                numberOfFBProgrammed = value;
            }
            get
            {
                return numberOfFBProgrammed;
            }
        }

        public byte[] IsAnalogOutputSettingTouchOnly
        {
            set
            {
                isAnalogOutputSettingTouchOnly = value;
            }
            get
            {
                return isAnalogOutputSettingTouchOnly;
            }
        }

        /// <summary>
        /// Decodes the low three bits of the protection byte and ignores the cartridge flag in bit
        /// 7. The unused codes 4 and 5 map to NoProtect like 0, and a byte of 0x82 gives
        /// NoReadWrite.
        /// </summary>
        public override ProtectProgramMode GetProtectProgram()
        {
            switch (arrFunctionAreaSettings[_addrProtectionMode] & 0x07)
            {
                case 0x00:
                    return ProtectProgramMode.NoProtect;

                case 0x01:
                    return ProtectProgramMode.NoRead;

                case 0x02:
                    return ProtectProgramMode.NoReadWrite;

                case 0x03:
                    return ProtectProgramMode.NonRead;

                case 0x06:
                    return ProtectProgramMode.ForceRunStopSwitchToStop;

                case 0x07:
                    return ProtectProgramMode.PermitRunStopWhileProtect;

                default:
                    return ProtectProgramMode.NoProtect;
            }
        }

        /// <summary>
        /// The six special input properties read and write the cached bytes only. The array changes
        /// only when DataMembersToFAS runs.
        /// </summary>
        public byte SpecialInputGroup1
        {
            set
            {
                _specialInputGroup1 = value;
            }
            get
            {
                return _specialInputGroup1;
            }
        }

        public byte SpecialInputGroup2
        {
            set
            {
                _specialInputGroup2 = value;
            }
            get
            {
                return _specialInputGroup2;
            }
        }

        public byte SpecialInputGroup3
        {
            set
            {
                _specialInputGroup3 = value;
            }
            get
            {
                return _specialInputGroup3;
            }
        }

        public byte SpecialInputGroup4
        {
            set
            {
                _specialInputGroup4 = value;
            }
            get
            {
                return _specialInputGroup4;
            }
        }

        public byte SpecialInputGroup5
        {
            set
            {
                _specialInputGroup5 = value;
            }
            get
            {
                return _specialInputGroup5;
            }
        }

        public byte SpecialInputGroup6
        {
            set
            {
                _specialInputGroup6 = value;
            }
            get
            {
                return _specialInputGroup6;
            }
        }

        public byte CommunicationSlaveNoPort1
        {
            set
            {
                _communicationSlaveNoPort1 = value;
            }
            get
            {
                return _communicationSlaveNoPort1;
            }
        }

        public byte CommunicationSlaveNoPort2
        {
            set
            {
                _communicationSlaveNoPort2 = value;
            }
            get
            {
                return _communicationSlaveNoPort2;
            }
        }

        public byte CommunicationSlaveNoPort3
        {
            set
            {
                _communicationSlaveNoPort3 = value;
            }
            get
            {
                return _communicationSlaveNoPort3;
            }
        }

        public byte NetworkDhcpIp
        {
            set
            {
                _networkDhcpIp = value;
            }
            get
            {
                return _networkDhcpIp;
            }
        }

        /// <summary>
        /// These address properties store the array they are given, and DataMembersToFAS copies
        /// four bytes from each one. An assigned array shorter than 4 bytes therefore makes that
        /// copy throw.
        /// </summary>
        public byte[] NetworkIpAddress
        {
            set
            {
                _networkIpAddress = value;
            }

            get
            {
                return _networkIpAddress;
            }
        }

        public byte[] NetworkSubnetMask
        {
            set
            {
                _networkSubnetMask = value;
            }
            get
            {
                return _networkSubnetMask;
            }
        }

        public byte[] NetworkDefaultGateway
        {
            set
            {
                _networkDefaultGateway = value;
            }
            get
            {
                return _networkDefaultGateway;
            }
        }

        public byte NetworkDhcpDns
        {
            set
            {
                _networkDhcpDns = value;
            }
            get
            {
                return _networkDhcpDns;
            }
        }

        public byte[] NetworkPrimaryDns
        {
            set
            {
                _networkPrimaryDns = value;
            }
            get
            {
                return _networkPrimaryDns;
            }
        }

        public byte[] NetworkSecondaryDns
        {
            set
            {
                _networkSecondaryDns = value;
            }
            get
            {
                return _networkSecondaryDns;
            }
        }

        public uint CommunicationParametersPort3
        {
            set
            {
                communicationParametersPort3 = value;
            }
            get
            {
                return communicationParametersPort3;
            }
        }

        public ushort CommunicationOptionsPort2
        {
            set
            {
                _communicationOptionsPort2 = value;
            }
            get
            {
                return _communicationOptionsPort2;
            }
        }

        public ushort CommunicationOptionsPort3
        {
            get
            {
                return _communicationOptionsPort3;
            }
            set
            {
                _communicationOptionsPort3 = value;
            }
        }

        /// <summary>
        /// Setting a group replaces the list entry, so the group field declared for that group no
        /// longer refers to the same array. Reading returns whatever array the list holds.
        /// </summary>
        public byte[] ListHSCParametersGroup1
        {
            set
            {
                _listHscParameters[0] = value;
            }
            get
            {
                return _listHscParameters[0];
            }
        }

        public byte[] ListHSCParametersGroup2
        {
            set
            {
                _listHscParameters[1] = value;
            }
            get
            {
                return _listHscParameters[1];
            }
        }

        public byte[] ListHSCParametersGroup3
        {
            set
            {
                _listHscParameters[2] = value;
            }
            get
            {
                return _listHscParameters[2];
            }
        }

        public byte[] ListHSCParametersGroup4
        {
            set
            {
                _listHscParameters[3] = value;
            }
            get
            {
                return _listHscParameters[3];
            }
        }

        public byte[] ListHSCParametersGroup5
        {
            set
            {
                _listHscParameters[4] = value;
            }
            get
            {
                return _listHscParameters[4];
            }
        }

        public byte[] ListHSCParametersGroup6
        {
            set
            {
                _listHscParameters[5] = value;
            }
            get
            {
                return _listHscParameters[5];
            }
        }

        /// <summary>
        /// Get interrupt input
        /// </summary>
        public override ushort GetInterruptInput(int group)
        {
            // Interrupt and catch inputs share one edge decoding of the group byte. The two string
            // methods below interpret the same code differently.
            return GetEdgeDetection(group);
        }

        /// <summary>
        /// Get catch input
        /// </summary>
        public override ushort GetCatchInput(int group)
        {
            return GetEdgeDetection(group);
        }

        /// <summary>
        /// Get input function of Input-group
        /// </summary>
        /// <param name="groupNumber">Number of groups</param>
        /// <returns>Group function attribute</returns>
        public override SpecialInput GetSpecialInputGroup(int groupNumber)
        {
            // Reads the group byte from the array, not from the cached fields. An out-of-range
            // group falls back to group 1's byte.
            byte rrtValue = GetInputFunctionInputGroupByteZero(groupNumber);

            // FT1A_X12 has only four groups, so groups 5 and 6 are reported as not available
            // before any decoding.
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 && groupNumber > 4)//HSC
            {
                return SpecialInput.NOT_AVAILABLE;
            }

            // Only the low nibble selects the function. The default 0x01 is NormalInput and 0x24
            // is InterruptInput; codes 0, 1 and 8 to 15 all fall back to NormalInput.
            switch (rrtValue & 0x0F/* 0x0F */)
            {
                case 2: return SpecialInput.TwoPhaseHighSpeedCounter;
                case 3: return SpecialInput.SinglePhaseHighSpeedCounter;
                case 4: return SpecialInput.InterruptInput;
                case 5: return SpecialInput.CatchInput;
                case 6: return SpecialInput.FREQUENCY_MEASUREMENT;
                case 7: return SpecialInput.HIGH_SPEED_COUNTER_RESET;
                default:
                    return SpecialInput.NormalInput;
            }
        }

        /// <summary>
        /// Get interrupt input as string
        /// </summary>
        /// <param name="groupNumber">Number of groups</param>
        /// <returns>Interrupt input</returns>
        public override string GetInterruptInputAsString(int groupNumber)
        {
            // For a group byte of 0x24, bit 5 alone gives code 0x82, which shows the rising edge
            // caption.
            ushort edge = GetInterruptInput(groupNumber);

            return GetInterruptEdgeDetectionAsString(edge);
        }

        /// <summary>
        /// Get catch input string
        /// </summary>
        /// <param name="groupNumber">Number of groups</param>
        /// <returns>Catch input</returns>
        public override string GetCatchInputAsString(int groupNumber)
        {
            // Catch inputs show falling only for code 0x81. Codes 0, 0x82 and 0x83 all show
            // rising.
            ushort edge = GetCatchInput(groupNumber);

            return GetCatchEdgeDetectionAsString(edge);
        }

        /// <summary>
        /// Takes the function from the cached group byte and the counting bits from byte 0 of the
        /// group's HSC block in the array. Any group outside 1 to 5 reads group 6's block.
        /// </summary>
        public override string GetHSCCountingModeAsString(int groupNumber)
        {
            int specialInput = GetInputFunctionInputGroup(groupNumber);
            int hsc = 0;

            switch (groupNumber)
            {
                case 1: hsc = arrFunctionAreaSettings[_addrHSCDetailedSettingGroup1]; break;
                case 2: hsc = arrFunctionAreaSettings[_addrHSCDetailedSettingGroup2]; break;
                case 3: hsc = arrFunctionAreaSettings[_addrHSCDetailedSettingGroup3]; break;
                case 4: hsc = arrFunctionAreaSettings[_addrHSCDetailedSettingGroup4]; break;
                case 5: hsc = arrFunctionAreaSettings[_addrHSCDetailedSettingGroup5]; break;
                default: hsc = arrFunctionAreaSettings[_addrHSCDetailedSettingGroup6]; break;
            }

            string countingMode;

            // A two-phase counter shows 2-edge counting only when bits 0-1 equal 1, and a
            // single-phase counter shows adding only when they are 0. The default HSC byte 0x18
            // has these bits at 0, which gives 4-edge counting or adding.
            if ((specialInput & 0x0F) == 0x02)
            {
                if ((hsc & 0x03) == 0x01)
                    countingMode = LoadString("IDS_2_EDGE_COUNT");
                else
                    countingMode = LoadString("IDS_4_EDGE_COUNT");
            }
            else if ((specialInput & 0x0F) == 0x03)
            {
                if ((hsc & 0x03) == 0x00)
                    countingMode = LoadString("IDS_ADDING_COUNTER");
                else
                    countingMode = LoadString("IDS_UP_DOWN_REVERSIBLE_COUNTER");
            }
            else
            {
                // A group that is not set as a counter shows an empty string, as does an
                // out-of-range group, because -1 masked with 0x0F is 15.
                countingMode = string.Empty;
            }

            return countingMode;
        }

        /// <summary>
        /// Bits 2-3 of HSC byte 0 decide the action: 0 is comparison output, 4 is interrupt
        /// program, and 8 or 12 is none. The default 0x18 therefore shows none.
        /// </summary>
        public override string GetHSCComparisonActionAsString(int groupNumber, int comparisonNumber)
        {
            int mode = GetHSCComparisonAction(groupNumber);

            if ((mode & 0x0C) == 0x00)
            {
                return LoadString("IDS_COMPARISON_OUTPUT");
            }
            else if ((mode & 0x0C) == 0x04)
            {
                return LoadString("IDS_INTERRUPT_PROGRAM");
            }
            else
            {
                return LoadString("NONE_0");
            }
        }

        public override string GetTurnOffInAsString()
        {
            string turnoff = string.Empty;

            // Returns the backlight value held by the cached LCD settings, not the bytes in the
            // array.
            return LCDSetting.BackLightSettings.ToString();
        }

        /// <summary>
        /// Get input function of Input-group
        /// </summary>
        /// <param name="groupNumber">Number of groups</param>
        /// <returns>Group function attribute</returns>
        public override string GetSpecialInputGroupAsString(int groupNumber)
        {
            // Builds the caption from the decoded function, so the same array byte, group fallback
            // and FT1A_X12 limits as GetSpecialInputGroup apply.
            string value;
            switch (GetSpecialInputGroup(groupNumber))
            {
                case SpecialInput.NormalInput:
                    value = LoadString("IDS_NORMAL_INPUT");
                    break;

                case SpecialInput.InterruptInput:
                    value = LoadString("IDS_INTERRUPT_INPUT");
                    break;

                case SpecialInput.CatchInput:
                    value = LoadString("IDS_CATCH_INPUT");
                    break;

                case SpecialInput.SinglePhaseHighSpeedCounter:
                    value = LoadString("IDS_SINGLE_PHASE_HIGH_SPEED_COUNTER");
                    break;

                case SpecialInput.TwoPhaseHighSpeedCounter:
                    value = LoadString("IDS_TWO_PHASE_HIGH_SPEED_COUNTER");
                    break;

                case SpecialInput.FREQUENCY_MEASUREMENT:
                    value = LoadString("IDS_FREQUENCY_MEASUREMENT");
                    break;

                case SpecialInput.HIGH_SPEED_COUNTER_RESET:
                    // The reset input caption names the preceding group; for example, group 3
                    // formats 2 into the message.
                    value = string.Format(xmlResourceManager.GetMLString("IDS_RESET_INPUT_FOR_GROUP"), (groupNumber - 1).ToString());
                    break;

                default:
                    value = string.Empty;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Based on group number, return the function attribute of group
        /// </summary>
        /// <param name="groupNumber">Number of groups</param>
        /// <returns>Group function attribute</returns>
        protected override byte GetInputFunctionInputGroupByteZero(int groupNumber)
        {
            byte groupInput;

            // A group outside 1 to 6 reads group 1's byte rather than failing.
            switch (groupNumber)
            {
                case 1:
                    groupInput = arrFunctionAreaSettings[_addrSpecialInputGroup1];
                    break;

                case 2:
                    groupInput = arrFunctionAreaSettings[_addrSpecialInputGroup2];
                    break;

                case 3:
                    groupInput = arrFunctionAreaSettings[_addrSpecialInputGroup3];
                    break;

                case 4:
                    groupInput = arrFunctionAreaSettings[_addrSpecialInputGroup4];
                    break;

                case 5:
                    groupInput = arrFunctionAreaSettings[_addrSpecialInputGroup5];
                    break;

                case 6:
                    groupInput = arrFunctionAreaSettings[_addrSpecialInputGroup6];
                    break;

                default:
                    groupInput = arrFunctionAreaSettings[_addrSpecialInputGroup1];
                    break;
            }

            return groupInput;
        }

        /// <summary>
        /// Get input function of Input-group
        /// </summary>
        /// <param name="groupNumber">Number of groups</param>
        /// <returns>Group function attribute</returns>
        public override int GetInputFunctionInputGroup(int groupNumber)
        {
            // Reads the cached fields and returns -1 for a group outside 1 to 6. Callers that mask
            // the result with 0x0F then see 0x0F.
            switch (groupNumber)
            {
                case 1:
                    return SpecialInputGroup1;

                case 2:
                    return SpecialInputGroup2;

                case 3:
                    return SpecialInputGroup3;

                case 4:
                    return SpecialInputGroup4;

                case 5:
                    return SpecialInputGroup5;

                case 6:
                    return SpecialInputGroup6;

                default:
                    return -1;
            }
        }

        #endregion Properties

        #region Initialize Settings

        public override void InitializeFunctionAreaSetting()
        {
            // Replaces the array with a new one of functionAreaSize bytes, then writes every
            // default in offset order before syncing the cached members.
            arrFunctionAreaSettings = new byte[functionAreaSize];

            for (int i = 0; i < functionAreaSize; i++)
            {
                arrFunctionAreaSettings[i] = 0x00;
            }

            //FAS IO settings
            arrFunctionAreaSettings[_addrStopInput] = 0xFF;
            arrFunctionAreaSettings[_addrResetInput] = 0xFF;
            arrFunctionAreaSettings[_addrRunStopMemBackup] = 0x00;
            arrFunctionAreaSettings[_addrRunStopPowerUp] = 0x00;
            // All relay, shift register, data register and counter First/Last operands start at
            // 0xFFFF, with the low byte at the lower offset.
            arrFunctionAreaSettings[_addrInternalRelayFirst] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayFirst + 1] = GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayLast] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayLast + 1] = GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrShiftRelayFirst] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrShiftRelayFirst + 1] = GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrShiftRelayLast] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrShiftRelayLast + 1] = GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRelayFirst] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRelayFirst + 1] = GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRelayLast] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRelayLast + 1] = GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrCounterRelayFirst] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrCounterRelayFirst + 1] = GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrCounterRelayLast] = GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrCounterRelayLast + 1] = GlobalFunctions.HIBYTE(0xFFFF);

            // nPort 0 and 1 step 4 bytes from offset 24, filling port 2 and then port 3. Each
            // block gets select input 0xFF, timeout 0x32, format 0x17 and mode 0, which
            // GetCommunicationPrt shows as touch operation.
            for (int nPort = 0; nPort < 2; nPort++)
            {
                arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4] = 0xFF;
                arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4 + 1] = 0x32;
                arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4 + 2] = 0x17;
                arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4 + 3] = 0x00;
            }

            for (int nPort = 0; nPort < 2; nPort++)
            {
                arrFunctionAreaSettings[_addrCommSlaveNoPort2 + nPort] = 0x00;
            }

            arrFunctionAreaSettings[_addrCommOptionPort2] = 0x00;

            arrFunctionAreaSettings[_addrCommOptionPort3] = 0x00;

            // All 30 input filters start at 3.
            for (int i = 0; i < 30; i++)
            {
                arrFunctionAreaSettings[_addrInputFilters + i] = 0x03;
            }

            arrFunctionAreaSettings[_addrWatchDogTimer] = 0x04;

            arrFunctionAreaSettings[_addrEndian] = 0x00;

            arrFunctionAreaSettings[_addrTimerInterruptInterval] = 0x00;

            // 0x03 makes the separator a comma and the decimal symbol a period.
            arrFunctionAreaSettings[_addrDataLogAndTraceSettings] = 0x03;

            arrFunctionAreaSettings[_addrProtectionMode] = 0x00;
            for (int i = 0; i < 8; i++)
            {
                arrFunctionAreaSettings[_addrUserProgProtectPassword + i] = 0x00;
            }

            int byteSizePerGroup = 2;
            // Eight channels of two bytes each, starting at _addrAnalogDigitalSetting1. Each gets
            // selection 0x80, which GetAnalogDigitalAsString shows as digital, and filter 3.
            for (int i = 0; i < 8; ++i)
            {
                arrFunctionAreaSettings[_addrAnalogDigitalSetting1 + i * byteSizePerGroup] = 0x80;
                arrFunctionAreaSettings[_addrAnalogDigitalSetting1 + i * byteSizePerGroup + 1] = 0x03; // 3 times
            }

            arrFunctionAreaSettings[_addrNWSettingDHCPIPaddress] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingDHCPDNS] = 0x00;
            // Default IP address and subnet mask bytes. The gateway and both DNS servers start as
            // zeros, and both DHCP flags start at 0, so the getters show the stored addresses.
            arrFunctionAreaSettings[_addrNWSettingIPAddress] = 0xC0;
            arrFunctionAreaSettings[_addrNWSettingIPAddress + 1] = 0xA8;
            arrFunctionAreaSettings[_addrNWSettingIPAddress + 2] = 0x01;
            arrFunctionAreaSettings[_addrNWSettingIPAddress + 3] = 0x05;
            arrFunctionAreaSettings[_addrNWSettingSubnetMask] = 0xFF;
            arrFunctionAreaSettings[_addrNWSettingSubnetMask + 1] = 0xFF;
            arrFunctionAreaSettings[_addrNWSettingSubnetMask + 2] = 0xFF;
            arrFunctionAreaSettings[_addrNWSettingSubnetMask + 3] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingDefaultGW] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingDefaultGW + 1] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingDefaultGW + 2] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingDefaultGW + 3] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingPrimaryDNS] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingPrimaryDNS + 1] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingPrimaryDNS + 2] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingPrimaryDNS + 3] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingSecondryDNS] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingSecondryDNS + 1] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingSecondryDNS + 2] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingSecondryDNS + 3] = 0x00;

            // Each connection is reset to a new ClientServerMix object, and its binary form is
            // copied at a stride equal to that form's length, starting at _addrConnectionSetting1.
            for (int i = 0; i < 3; i++)
            {
                ConnectionSetting[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
                byte[] connectionSettings = ConnectionSetting[i].GetBinaryDataForFT1A();

                Array.Copy(connectionSettings, 0, arrFunctionAreaSettings, _addrConnectionSetting1 + i * connectionSettings.Length, connectionSettings.Length);
            }

            arrFunctionAreaSettings[AddresForNumberofFunctionBlocksProgrammed] = 0;
            arrFunctionAreaSettings[AddresForNumberofFunctionBlocksProgrammed + 1] = 0;
            // The two analog output bytes become 0x80, which GetAnalogOutputAsString shows as
            // unused.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) // Setting the Analog Output to Default
            {
                for (int i = 0; i < 2; i++)
                {
                    arrFunctionAreaSettings[AddresForAnalogOutputSettingTouchOnly + i] = 0x80;
                }
            }
            // this loop is not number of HSC, but to set Inc/dec operation mode
            for (int i = 0; i < 6; i++)
            {
                // Each call writes one 12-byte block at 84 + 12 * i, so i from 0 to 5 covers all
                // six HSC blocks.
                SetDefaultHSCSettings(i);
            }

            // Every special input group byte starts at 0x01, which decodes as normal input.
            for (int i = 0; i < 6; i++)
            {
                int counter = _addrSpecialInputGroup1 + i;
                arrFunctionAreaSettings[counter] = _byteForSpecialInputDefault;
            }

            // A fresh LCDSettings supplies four bytes. Bytes 0-1 go to the LCD address and bytes
            // 2-3 go to the backlight address.
            LCDSetting = new LCDSettings();
            byte[] lcdSettings = LCDSetting.GetBinaryData();
            Array.Copy(lcdSettings, 0, arrFunctionAreaSettings, _addrLCDSettings, 2);
            Array.Copy(lcdSettings, 2, arrFunctionAreaSettings, _addressBackLightSettings, 2);

            // The DST block is copied at the full length of GetBinaryData, starting at
            // _addrDaylightSavingTime.
            DSTSetting = new DSTSettings();
            byte[] dstValues = DSTSetting.GetBinaryData();
            Array.Copy(dstValues, 0, arrFunctionAreaSettings, _addrDaylightSavingTime, dstValues.Length);
            // Default values for Analog cartridge
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                //FIX: Analog cartridge settings should be enable only for FC6A-MJ
                byte[] CRT1 = new byte[16];
                byte[] CRT2 = new byte[16];

                // Both cartridge blocks come from the same default built for the unused signal
                // caption. They are 16 bytes each and placed back to back at 288 and 304.
                CRT1 = InitialiseDefaultAnalogCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
                CRT2 = InitialiseDefaultAnalogCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));

                Array.Copy(CRT1, 0, arrFunctionAreaSettings, _addrAnalogCartridgeSettings, CRT1.Length);
                Array.Copy(CRT2, 0, arrFunctionAreaSettings, _addrAnalogCartridgeSettings + 16, CRT2.Length);
            }

            // Syncs the cached members from the array, so getters that read either source agree.
            // The simulator COM setup runs after that.
            FASToDataMembers();

            InitializeCOMSettingsForSimulator();
        }

        /// <summary>
        /// Resets the settings that are not applicable to FBD programs
        /// </summary>
        public void SetFBDSpecificFASSettings()
        {
            // A port whose mode byte (27 or 31) is 0x10, shown as link by GetCommunicationPrt,
            // gets its four default parameter bytes back. Ports in any other mode keep their
            // bytes.
            for (int nPort = 0; nPort < 2; nPort++)
            {
                if ((nPort == 0 && arrFunctionAreaSettings[27] == 0x10) || (nPort == 1 && arrFunctionAreaSettings[31] == 0x10))
                {
                    arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4] = 0xFF;
                    arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4 + 1] = 0x32;
                    arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4 + 2] = 0x17;
                    arrFunctionAreaSettings[_addrCommParamPort2 + nPort * 4 + 3] = 0x00;
                }
            }

            // The timer interrupt is switched off.
            arrFunctionAreaSettings[_addrTimerInterruptInterval] = 0x00;

            // Resets HSC blocks whose action is interrupt program, and special input bytes equal
            // to 0x24. Both the fields and the array are updated.
            SetSpecialInputAndHSCDialogSettings();

            // Connections whose first binary byte is 1 or 2 are replaced by new defaults and
            // written back at their block offset. Connections in any other mode are kept.
            for (int i = 0; i < 3; i++)
            {
                byte communicationMode = ConnectionSetting[i].GetBinaryDataForFT1A()[0];
                if (communicationMode == 1 || communicationMode == 2)
                {
                    ConnectionSetting[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
                    byte[] connectionSettings = ConnectionSetting[i].GetBinaryDataForFT1A();
                    Array.Copy(connectionSettings, 0, arrFunctionAreaSettings, _addrConnectionSetting1 + i * connectionSettings.Length, connectionSettings.Length);
                }
            }

            // Creates the LCD settings if they are missing, turns ladder program editing on, and
            // rewrites both LCD byte pairs from the result.
            if (LCDSetting == null)
            {
                LCDSetting = new LCDSettings();
            }
            LCDSetting.LadderProgramEditingEnabled = true;
            byte[] lcdSettings = LCDSetting.GetBinaryData();
            Array.Copy(lcdSettings, 0, arrFunctionAreaSettings, _addrLCDSettings, 2);
            Array.Copy(lcdSettings, 2, arrFunctionAreaSettings, _addressBackLightSettings, 2);

            // Runs last so that the cached members match every array change made above.
            FASToDataMembers();
        }

        private void SetSpecialInputAndHSCDialogSettings()
        {
            // Groups are numbered 1 to 6 for the check, while SetDefaultHSCSettings takes 0 to 5,
            // hence i + 1 for the check and i for the reset.
            for (int i = 0; i < 6; i++)
            {
                if (GetHSCComparisonActionAsString(i + 1, i) == LoadString("IDS_INTERRUPT_PROGRAM"))
                {
                    SetDefaultHSCSettings(i);
                }
            }

            // Only a byte exactly equal to 0x24 is reset to 0x01; for example, 0x34, which also
            // decodes as an interrupt, is left as it is. Each group's byte is written to the array
            // right after its check.
            if (_specialInputGroup1 == _byteForSpecialInputInterrupt)
            {
                _specialInputGroup1 = _byteForSpecialInputDefault;
            }
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup1, _specialInputGroup1, 1);

            if (_specialInputGroup2 == _byteForSpecialInputInterrupt)
            {
                _specialInputGroup2 = _byteForSpecialInputDefault;
            }
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup2, _specialInputGroup2, 1);

            if (_specialInputGroup3 == _byteForSpecialInputInterrupt)
            {
                _specialInputGroup3 = _byteForSpecialInputDefault;
            }
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup3, _specialInputGroup3, 1);

            if (_specialInputGroup4 == _byteForSpecialInputInterrupt)
            {
                _specialInputGroup4 = _byteForSpecialInputDefault;
            }
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup4, _specialInputGroup4, 1);

            if (_specialInputGroup5 == _byteForSpecialInputInterrupt)
            {
                _specialInputGroup5 = _byteForSpecialInputDefault;
            }
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup5, _specialInputGroup5, 1);

            if (_specialInputGroup6 == _byteForSpecialInputInterrupt)
            {
                _specialInputGroup6 = _byteForSpecialInputDefault;
            }
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup6, _specialInputGroup6, 1);
        }

        /// <summary>
        /// i is the zero-based group, so i = 2 writes offsets 108 to 119, which is group 3's block.
        /// Byte 0 = 0x18 decodes as one comparison (bits 4-6), action none (bits 2-3 = 8), counting
        /// bits 0 and reset input unused. Byte 1 = 0xFC leaves overflow and underflow unused and
        /// sets every keep bit from 0x04 to 0x80, which shows as clear. The start register word in
        /// bytes 2-3 is 0, shown as 0000.
        /// </summary>
        private void SetDefaultHSCSettings(int i)
        {
            int hscParameterSize = 12;
            int offset = i * hscParameterSize;

            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1] = 0x18;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 1] = 0xFC;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 2] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 3] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 4] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 5] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 6] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 7] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 8] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 9] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 10] = 0x00;
            arrFunctionAreaSettings[offset + _addrHSCDetailedSettingGroup1 + 11] = 0x00;
        }

        #endregion Initialize Settings

        #region Transfer Datamember

        /// <summary>
        /// Transfer dataMember to FAS
        /// </summary>
        public override void DataMembersToFAS()
        {
            // Writes each cached member to its offset. The last argument is the number of bytes
            // written at that offset.
            WriteToArray(arrFunctionAreaSettings, _addrStopInput, StopInput, 1);
            WriteToArray(arrFunctionAreaSettings, _addrResetInput, ResetInput, 1);
            WriteToArray(arrFunctionAreaSettings, _addrRunStopMemBackup, RunStopSelectionAtError, 1);
            WriteToArray(arrFunctionAreaSettings, _addrRunStopPowerUp, RunStopSelectionAtPowerUp, 1);
            WriteToArray(arrFunctionAreaSettings, _addrInternalRelayFirst, InternalRelayFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrInternalRelayLast, InternalRelayLastOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrShiftRelayFirst, ShiftRegisterFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrShiftRelayLast, ShiftRegisterLastOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrDataRelayFirst, DataRegisterFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrDataRelayLast, DataRegisterLastOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrCounterRelayFirst, CounterFirstOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrCounterRelayLast, CounterLastOperand, 2);
            WriteToArray(arrFunctionAreaSettings, _addrCommParamPort2, CommunicationParametersPort2, 4);
            WriteToArray(arrFunctionAreaSettings, _addrCommParamPort3, CommunicationParametersPort3, 4);
            WriteToArray(arrFunctionAreaSettings, _addrCommSlaveNoPort2, CommunicationSlaveNoPort2, 1);
            WriteToArray(arrFunctionAreaSettings, _addrCommSlaveNoPort3, CommunicationSlaveNoPort3, 1);
            WriteToArray(arrFunctionAreaSettings, _addrCommOptionPort2, CommunicationOptionsPort2, 2);
            WriteToArray(arrFunctionAreaSettings, _addrCommOptionPort3, CommunicationOptionsPort3, 2);

            // The number of filter bytes written comes from InputFilters.Length, and the 30 filter
            // slots assume that length.
            for (int i = 0; i < InputFilters.Length; i++)
            {
                WriteToArray(arrFunctionAreaSettings, _addrInputFilters + i, InputFilters[i], 1);
            }

            //wind watch dog
            WriteToArray(arrFunctionAreaSettings, _addrWatchDogTimer, WatchdogTimerSetting, 1);
            WriteToArray(arrFunctionAreaSettings, _addrEndian, Endian, 1);
            WriteToArray(arrFunctionAreaSettings, _addrTimerInterruptInterval, TimerInterruptInterval, 1);
            WriteToArray(arrFunctionAreaSettings, _addrDataLogAndTraceSettings, DataLogAndTraceSettings, 1);

            // Merges the mode in bits 0-2 with the cartridge flag in bit 7; for example, mode 2
            // with flag 0x80 gives 0x82.
            byte userProgramProtectionMode = (byte)(UserProgramProtectionMode | IsMemoryCartridgeDownloadEnable);
            WriteToArray(arrFunctionAreaSettings, _addrProtectionMode, userProgramProtectionMode, 1);
            WriteToArray(arrFunctionAreaSettings, _addrUserProgProtectPassword, UserProgramProtectionPassword, 8);

            // Each list entry's 12 bytes go to 84 + 12 * CountIndex, so replaced entries are
            // expected to stay 12 bytes long.
            for (int CountIndex = 0; CountIndex < 6; CountIndex++)
            {
                WriteToArray(arrFunctionAreaSettings, (_addrHSCDetailedSettingGroup1 + (CountIndex * 12)), _listHscParameters[CountIndex], 12);
            }

            //s2673 analog digital setting
            int byteSizePerGroup = 2;
            // Channel n's selection goes to 156 + 2n and its filter to 157 + 2n.
            for (int nIndex = 0; nIndex < AnalogDigitalSetting.Length; nIndex++)
            {
                WriteToArray(arrFunctionAreaSettings, _addrAnalogDigitalSetting1 + nIndex * byteSizePerGroup, AnalogDigitalSetting[nIndex].selection, 1);
                WriteToArray(arrFunctionAreaSettings, _addrAnalogDigitalSetting1 + nIndex * byteSizePerGroup + 1, AnalogDigitalSetting[nIndex].filter, 1);
            }
            // Analog output bytes are written only with the enhanced touch analog selection;
            // otherwise the bytes at 172 keep their previous values.
            if(GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                for (int nIndex = 0; nIndex < IsAnalogOutputSettingTouchOnly.Length; nIndex++)
                {
                    WriteToArray(arrFunctionAreaSettings, AddresForAnalogOutputSettingTouchOnly  + nIndex, IsAnalogOutputSettingTouchOnly[nIndex], 1);
                }
            }

            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDHCPIPaddress, NetworkDhcpIp, 1);
            WriteToArray(arrFunctionAreaSettings, _addrNWSettingDHCPDNS, NetworkDhcpDns, 1);

            // Models other than FT1A14 take the backlight bytes from LCDSetting, while FT1A14
            // always gets 0x0A followed by 0.
            if (GetPLCTypeAsEnum() != EnumPLCTypes.FT1A14)
            {
                Array.Copy(LCDSetting.GetBinaryData(), 2, arrFunctionAreaSettings, _addressBackLightSettings, 2);
            }
            // Set to default applicable settings for FT1A14
            else
            {
                byte[] backlightSetting = { 0x0A, 0 };
                Array.Copy(backlightSetting, 0, arrFunctionAreaSettings, _addressBackLightSettings, 2);
            }

            // Each address array contributes exactly four bytes.
            Array.Copy(NetworkIpAddress, 0, arrFunctionAreaSettings, _addrNWSettingIPAddress, 4);
            Array.Copy(NetworkSubnetMask, 0, arrFunctionAreaSettings, _addrNWSettingSubnetMask, 4);
            Array.Copy(NetworkDefaultGateway, 0, arrFunctionAreaSettings, _addrNWSettingDefaultGW, 4);
            Array.Copy(NetworkPrimaryDns, 0, arrFunctionAreaSettings, _addrNWSettingPrimaryDNS, 4);
            Array.Copy(NetworkSecondaryDns, 0, arrFunctionAreaSettings, _addrNWSettingSecondryDNS, 4);

            // The connection blocks are copied at their fixed offsets, each at its full binary
            // length.
            byte[] setting1 = ConnectionSetting[0].GetBinaryDataForFT1A();
            Array.Copy(setting1, 0, arrFunctionAreaSettings, _addrConnectionSetting1, setting1.Length);
            byte[] setting2 = ConnectionSetting[1].GetBinaryDataForFT1A();
            Array.Copy(setting2, 0, arrFunctionAreaSettings, _addrConnectionSetting2, setting2.Length);
            byte[] setting3 = ConnectionSetting[2].GetBinaryDataForFT1A();
            Array.Copy(setting3, 0, arrFunctionAreaSettings, _addrConnectionSetting3, setting3.Length);

            Array.Copy(NumberofFunctionBlocksProgrammed, 0, arrFunctionAreaSettings, AddresForNumberofFunctionBlocksProgrammed, 2);

            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup1, _specialInputGroup1, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup2, _specialInputGroup2, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup3, _specialInputGroup3, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup4, _specialInputGroup4, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup5, _specialInputGroup5, 1);
            WriteToArray(arrFunctionAreaSettings, _addrSpecialInputGroup6, _specialInputGroup6, 1);

            // Only the first two LCD bytes go here, because the backlight pair was written above.
            Array.Copy(LCDSetting.GetBinaryData(), 0, arrFunctionAreaSettings, _addrLCDSettings, 2);

            byte[] dstValues = DSTSetting.GetBinaryData();
            Array.Copy(dstValues, 0, arrFunctionAreaSettings, _addrDaylightSavingTime, dstValues.Length);
            // The cartridge arrays are copied at full length, the first at 288 and the second 16
            // bytes later.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                Array.Copy(AnalogCartridgesSettings1, 0, arrFunctionAreaSettings, _addrAnalogCartridgeSettings, AnalogCartridgesSettings1.Length);

                //Input
                Array.Copy(AnalogCartridgesSettings2, 0, arrFunctionAreaSettings, _addrAnalogCartridgeSettings + 16, AnalogCartridgesSettings2.Length);
            }
        }

        /// <summary>
        /// Transfer FAS to dataMember
        /// </summary>
        public override void FASToDataMembers()
        {
            //FAS IO settings
            StopInput = ReadByteFromArray(arrFunctionAreaSettings, _addrStopInput, StopInput);
            // Each read passes the array, the offset and the current member value. The fields are
            // read in the same offset order that DataMembersToFAS uses to write them.
            ResetInput = ReadByteFromArray(arrFunctionAreaSettings, _addrResetInput, ResetInput);
            RunStopSelectionAtError = ReadByteFromArray(arrFunctionAreaSettings, _addrRunStopMemBackup, RunStopSelectionAtError);
            RunStopSelectionAtPowerUp = ReadByteFromArray(arrFunctionAreaSettings, _addrRunStopPowerUp, RunStopSelectionAtPowerUp);
            InternalRelayFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrInternalRelayFirst, InternalRelayFirstOperand);
            InternalRelayLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrInternalRelayLast, InternalRelayLastOperand);
            ShiftRegisterFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrShiftRelayFirst, ShiftRegisterFirstOperand);
            ShiftRegisterLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrShiftRelayLast, ShiftRegisterLastOperand);
            DataRegisterFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrDataRelayFirst, DataRegisterFirstOperand);
            DataRegisterLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrDataRelayLast, DataRegisterLastOperand);
            CounterFirstOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCounterRelayFirst, CounterFirstOperand);
            CounterLastOperand = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCounterRelayLast, CounterLastOperand);

            CommunicationParametersPort2 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort2, CommunicationParametersPort2);
            CommunicationParametersPort3 = ReadUInt32FromArray(arrFunctionAreaSettings, _addrCommParamPort3, CommunicationParametersPort3);

            CommunicationSlaveNoPort2 = ReadByteFromArray(arrFunctionAreaSettings, _addrCommSlaveNoPort2, CommunicationSlaveNoPort2);
            CommunicationSlaveNoPort3 = ReadByteFromArray(arrFunctionAreaSettings, _addrCommSlaveNoPort3, CommunicationSlaveNoPort3);

            CommunicationOptionsPort2 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort2, CommunicationOptionsPort2);
            CommunicationOptionsPort3 = ReadUInt16FromArray(arrFunctionAreaSettings, _addrCommOptionPort3, CommunicationOptionsPort3);

            // Fills the existing InputFilters array in place, one byte per entry.
            for (int i = 0; i < InputFilters.Length; i++)
            {
                InputFilters[i] = ReadByteFromArray(arrFunctionAreaSettings, _addrInputFilters + i, InputFilters[i]);
            }

            WatchdogTimerSetting = ReadByteFromArray(arrFunctionAreaSettings, _addrWatchDogTimer, WatchdogTimerSetting);
            Endian = ReadByteFromArray(arrFunctionAreaSettings, _addrEndian, Endian);
            TimerInterruptInterval = ReadByteFromArray(arrFunctionAreaSettings, _addrTimerInterruptInterval, TimerInterruptInterval);
            DataLogAndTraceSettings = ReadByteFromArray(arrFunctionAreaSettings, _addrDataLogAndTraceSettings, DataLogAndTraceSettings);

            // The protection byte is split: bit 7 becomes the cartridge flag and bits 0-2 become
            // the mode, so 0x82 gives 0x80 and 2. Bits 3-6 are dropped.
            byte userProgramProtectionMode = 0x00;
            userProgramProtectionMode = ReadByteFromArray(arrFunctionAreaSettings, _addrProtectionMode, userProgramProtectionMode);
            IsMemoryCartridgeDownloadEnable = (byte)(userProgramProtectionMode & 0x80);
            UserProgramProtectionMode = (byte)(userProgramProtectionMode & 0b0000_0111);
            UserProgramProtectionPassword = ReadUInt64FromArray(arrFunctionAreaSettings, _addrUserProgProtectPassword, UserProgramProtectionPassword);
            // Copies into the existing group arrays byte by byte, so the list entries keep
            // referring to the same arrays.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    int hscSettingBaseAddress = _addrHSCDetailedSettingGroup1 + (i * 12);
                    _listHscParameters[i][j] = ReadByteFromArray(arrFunctionAreaSettings, hscSettingBaseAddress + j, _listHscParameters[i][j]);
                }
            }

            //s2673 analog digital setting
            int byteSizePerGroup = 2;
            // Each array-of-struct element is updated in place through its index.
            for (int nIndex = 0; nIndex < AnalogDigitalSetting.Length; nIndex++)
            {
                AnalogDigitalSetting[nIndex].selection = ReadByteFromArray(arrFunctionAreaSettings,
                        (_addrAnalogDigitalSetting1 + nIndex * byteSizePerGroup), AnalogDigitalSetting[nIndex].selection);
                AnalogDigitalSetting[nIndex].filter = ReadByteFromArray(arrFunctionAreaSettings,
                        (_addrAnalogDigitalSetting1 + nIndex * byteSizePerGroup + 1), AnalogDigitalSetting[nIndex].filter);
            }
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                for (int nIndex = 0; nIndex < isAnalogOutputSettingTouchOnly.Length; nIndex++)
                {
                    isAnalogOutputSettingTouchOnly[nIndex] = ReadByteFromArray(arrFunctionAreaSettings, (AddresForAnalogOutputSettingTouchOnly + nIndex), isAnalogOutputSettingTouchOnly[nIndex]);
                }
            }

            NetworkDhcpIp = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingDHCPIPaddress, NetworkDhcpIp);
            NetworkDhcpDns = ReadByteFromArray(arrFunctionAreaSettings, _addrNWSettingDHCPDNS, NetworkDhcpDns);
            // backlightsettings collects the four LCD bytes. Bytes 2-3 come from the backlight
            // address just below and bytes 0-1 from the LCD address further down, and
            // LCDSetting.SetBinaryData then receives all four.
            byte[] backlightsettings = new byte[4];
            if (GetPLCTypeAsEnum() != EnumPLCTypes.FT1A14)
            {
                backlightsettings[2] = 0x0A;
            }
            // Load from FAS
            Array.Copy(arrFunctionAreaSettings, _addressBackLightSettings, backlightsettings, 2, 2);
            NetworkIpAddress = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingIPAddress, NetworkIpAddress);
            NetworkSubnetMask = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingSubnetMask, NetworkSubnetMask);
            NetworkDefaultGateway = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingDefaultGW, NetworkDefaultGateway);
            NetworkPrimaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingPrimaryDNS, NetworkPrimaryDns);
            NetworkSecondaryDns = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrNWSettingSecondryDNS, NetworkSecondaryDns);

            // One 16-byte buffer is refilled from each connection block before that connection's
            // SetBinaryDataForFT1A call.
            byte[] connectionSettings = new byte[16];
            Array.Copy(arrFunctionAreaSettings, _addrConnectionSetting1, connectionSettings, 0, connectionSettings.Length);
            ConnectionSetting[0].SetBinaryDataForFT1A(connectionSettings);
            Array.Copy(arrFunctionAreaSettings, _addrConnectionSetting2, connectionSettings, 0, connectionSettings.Length);
            ConnectionSetting[1].SetBinaryDataForFT1A(connectionSettings);
            Array.Copy(arrFunctionAreaSettings, _addrConnectionSetting3, connectionSettings, 0, connectionSettings.Length);
            ConnectionSetting[2].SetBinaryDataForFT1A(connectionSettings);

            NumberofFunctionBlocksProgrammed = ReadByteArrayFromArray(arrFunctionAreaSettings, AddresForNumberofFunctionBlocksProgrammed, NumberofFunctionBlocksProgrammed);

            // Reads into the private fields directly, mirroring how DataMembersToFAS writes from
            // them.
            _specialInputGroup1 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup1, _specialInputGroup1);
            _specialInputGroup2 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup2, _specialInputGroup2);
            _specialInputGroup3 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup3, _specialInputGroup3);
            _specialInputGroup4 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup4, _specialInputGroup4);
            _specialInputGroup5 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup5, _specialInputGroup5);
            _specialInputGroup6 = ReadByteFromArray(arrFunctionAreaSettings, _addrSpecialInputGroup6, _specialInputGroup6);

            Array.Copy(arrFunctionAreaSettings, _addrLCDSettings, backlightsettings, 0, 2);
            LCDSetting.SetBinaryData(backlightsettings);

            // Eight DST bytes are read from _addrDaylightSavingTime.
            byte[] dstbytes = new byte[8];
            Array.Copy(arrFunctionAreaSettings, _addrDaylightSavingTime, dstbytes, 0, dstbytes.Length);
            DSTSetting.SetBinaryData(dstbytes);

            // The cartridge arrays are read only with the enhanced touch analog selection.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                AnalogCartridgesSettings1 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrAnalogCartridgeSettings, AnalogCartridgesSettings1);

                //Input
                AnalogCartridgesSettings2 = ReadByteArrayFromArray(arrFunctionAreaSettings, _addrAnalogCartridgeSettings + 16, AnalogCartridgesSettings2);
            }
        }

        /// <summary>
        /// Clears the first LCD byte in the array when flag is false, and does nothing when flag is
        /// true. The cached LCDSetting is not touched in either case.
        /// </summary>
        public void UpdateFunctionAreaSettingData(bool flag)
        {
            if (!flag)
            {
                arrFunctionAreaSettings[_addrLCDSettings] = 0;
            }
        }

        #endregion Transfer Datamember
        #region Compare WriteToPlC

        /// <summary>
        /// Get special input group count
        /// </summary>
        /// <returns></returns>
        public override int GetSpecialInputGroupCount()
        {
            // FT1A_X24, FT1A_X40 and FT1A_X48 have six groups; every other type, including
            // FT1A_X12 and FT1A14, has four.
            EnumPLCTypes plcTypes = GetPLCTypeAsEnum();
            if (plcTypes == EnumPLCTypes.FT1A_X40 || plcTypes == EnumPLCTypes.FT1A_X48 ||
                (plcTypes == EnumPLCTypes.FT1A_X24))
            {
                return 6;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// Get high counter device address as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCDeviceAddressAsString(byte[] param)
        {
            // Bytes 2-3 form the start register word. 0xFFFF means none and gives an empty string;
            // other values are padded to four digits, so 25 becomes 0025.
            ushort mWord = GlobalFunctions.MakeWord(param[2], param[3]);

            if (mWord != 0xFFFF)
            {
                //Modify for fixing bug No.759
                return string.Format("{0:0000}", mWord);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get high counter number of comparison as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCNumOfComparisonAsString(byte[] param)
        {
            // Bits 4-6 of byte 0 hold the comparison count, 0 to 7. 0x18 gives 1 and 0x38 gives 3.
            return (((param[0] & 0x70) >> 4)).ToString();
        }

        /// <summary>
        /// Get high counter comparison setting output as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCComparisonSettingOutputAsString(byte[] param, int comparisonNumber)
        {
            // Comparison outputs start at byte 4, so zero-based comparison 0 reads byte 4 and
            // comparison 5 reads byte 9.
            int output = param[comparisonNumber + 4];
            return output.ToString();
        }

        /// <summary>
        /// Get high counter comparison setting keep as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCComparisonSettingKeepAsString(int param, int comparisonNumber)
        {
            // Zero-based comparisons 0 to 4 map to bits 0x04 to 0x40 of the options byte, and any
            // other number maps to 0x80. A set bit shows clear and a cleared bit shows keep, so
            // 0xFC shows clear for every comparison.
            int maskBit = 0;
            switch (comparisonNumber)
            {
                case 4: maskBit = 0x40; break;
                case 3: maskBit = 0x20; break;
                case 2: maskBit = 0x10; break;
                case 1: maskBit = 0x08; break;
                case 0: maskBit = 0x04; break;
                default: maskBit = 0x80; break;
            }

            int maskBitKeep = 0;
            switch (comparisonNumber)
            {
                case 4: maskBitKeep = 0x40; break;
                case 3: maskBitKeep = 0x20; break;
                case 2: maskBitKeep = 0x10; break;
                case 1: maskBitKeep = 0x08; break;
                case 0: maskBitKeep = 0x04; break;
                default: maskBitKeep = 0x80; break;
            }
            if ((param & maskBitKeep) == maskBit)
            {
                return xmlResourceManager.GetMLString("CLEAR_3");
            }
            else
            {
                return xmlResourceManager.GetMLString("KEEP_0");
            }
        }

        /// <summary>
        /// Get high counter state of overflow as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCStateOfOverflowAsString(byte[] param)
        {
            // Bit 0 of byte 1 enables overflow and byte 11 holds its output number; bit 1 and byte
            // 10 do the same for underflow.
            if (IsHSCOverflowEnbled(param))
            {
                return xmlResourceManager.GetMLString("USE_0");
            }
            else
            {
                return xmlResourceManager.GetMLString("UNUSE_0");
            }
        }

        /// <summary>
        /// Get high counter output of overflow as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCOutputOfOverflowAsString(byte[] param)
        {
            return param[11].ToString();
        }

        /// <summary>
        /// Get high counter state of underflow as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCStateOfUnderflowAsString(byte[] param)
        {
            if (IsHSCUnderflowEnbled(param))
            {
                return xmlResourceManager.GetMLString("USE_0");
            }
            else
            {
                return xmlResourceManager.GetMLString("UNUSE_0");
            }
        }

        /// <summary>
        /// Get high counter output of underflow as string
        /// </summary>
        /// <returns></returns>
        public override string GetHSCOutputOfUnderflowAsString(byte[] param)
        {
            return param[10].ToString();
        }

        public override string GetHSCResetInputAsString(int groupNumber)
        {
            // Bit 7 of HSC byte 0 turns the reset input on.
            return ((GetHSCParameters(groupNumber)[0] & 0x80) == 0x80) ? xmlResourceManager.GetMLString("USE_0", "Use") : xmlResourceManager.GetMLString("UNUSE_0", "Unuse");
        }

        /// <summary>
        /// Compare maintenance protocol settings
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="port"></param>
        /// <param name="portNumber"></param>
        protected override void CompareMaintenanceProtocol(IFunctionAreaSettings uploadedFAS, ICompareResultRow port, int portNumber)
        {
            // Adds six rows that pair this side's values for the port with the uploaded FAS values
            // for the same port.
            port.AddChildNode(new CompareResultRow(LoadString("IDS_BAUD_RATE"), GetPortBaudRate(portNumber), uploadedFAS.GetPortBaudRate(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DATA_BITS_1"), GetPortDataBits(portNumber), uploadedFAS.GetPortDataBits(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("PARITY_1"), GetPortParity(portNumber), uploadedFAS.GetPortParity(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("STOP_BITS_1"), GetPortStopBit(portNumber), uploadedFAS.GetPortStopBit(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("IDS_RECEIVE_TIMEOUT"), GetPortTimeout(portNumber), uploadedFAS.GetPortTimeout(portNumber)));
            port.AddChildNode(new CompareResultRow(LoadString("DEVICE_NUMBER_1"), GetPortCommunicationDevice(portNumber), uploadedFAS.GetPortCommunicationDevice(portNumber)));
        }

        /// <summary>
        /// Compare special input settings
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareSpecialInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow specialInput = new CompareResultRow(LoadString("IDS_SPECIAL_INPUT_TITLE"), string.Empty, string.Empty);

            //Modify for fixing bug No.718
            int currentGroupCount = GetSpecialInputGroupCount();
            // The loop runs to the larger of the two group counts, so a group that only one model
            // has still gets a row.
            int uploadedFASGroupCount = uploadedFAS.GetSpecialInputGroupCount();
            int groupCountMax = System.Math.Max(currentGroupCount, uploadedFASGroupCount);

            for (int i = 1; i <= groupCountMax; i++)
            {
                CompareSpecialInputGroup(uploadedFAS, specialInput, i);
            }

            // The timer interrupt row is added only for ladder programs.
            if (!GlobalFunctions.IsFBDProgram())
            {
                specialInput.AddChildNode(new CompareResultRow(LoadString("TIMER INTERRUPT_0"), GetUseTimerInterruptAsString(), uploadedFAS.GetUseTimerInterruptAsString()));
            }

            compareResult.CompareFASResult.AddChildNode(specialInput);
        }

        /// <summary>
        /// Compare special input group
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="specialInput"></param>
        /// <param name="groupNumber"></param>
        protected override void CompareSpecialInputGroup(IFunctionAreaSettings uploadedFAS, ICompareResultRow specialInput, int groupNumber)
        {
            ICompareResultRow group;
            // Detail rows are added only when both sides use the same function. Frequency
            // measurement, reset input and normal input groups get no detail rows.
            SpecialInput function = GetSpecialInputGroup(groupNumber);
            group = new CompareResultRow(LoadString("IDS_GROUP") + groupNumber.ToString(), GetSpecialInputGroupAsString(groupNumber), uploadedFAS.GetSpecialInputGroupAsString(groupNumber));

            if (function == uploadedFAS.GetSpecialInputGroup(groupNumber))
            {
                switch (GetSpecialInputGroup(groupNumber))
                {
                    case SpecialInput.InterruptInput:
                        CompareInterruptInput(uploadedFAS, group, groupNumber);
                        break;

                    case SpecialInput.CatchInput:
                        CompareCatchInput(uploadedFAS, group, groupNumber);
                        break;

                    case SpecialInput.SinglePhaseHighSpeedCounter:
                    case SpecialInput.TwoPhaseHighSpeedCounter:
                        CompareHighSpeedCounterInput(uploadedFAS, group, groupNumber);
                        break;

                    default:
                        break;
                }
            }

            specialInput.AddChildNode(group);
        }

        /// <summary>
        /// Compares HSC data between ladder FAS and uploaded FAS.
        /// </summary>
        public override void CompareHighSpeedCounterInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int groupNumber)
        {
            // The uploaded FAS must be a FAS_FT1A, since it is cast directly. The HSC block comes
            // from the cached list, while the action comes from the array.
            byte[] specialInputForLadder = GetHSCParameters(groupNumber); ;
            byte[] specialInputForPlc = ((FAS_FT1A)uploadedFAS).GetHSCParameters(groupNumber);

            // Action bits 2-3 equal to 8 mean no comparison, and that side's comparison values are
            // then left null.
            int hscActionForLadder = (GetHSCComparisonAction(groupNumber) & 0x0C);
            int hscActionForPlc = (((FAS_FT1A)uploadedFAS).GetHSCComparisonAction(groupNumber) & 0x0C);

            group.AddChildNode(new CompareResultRow(LoadString("COUNTING_MODE_1"),
                                                    GetHSCCountingModeAsString(groupNumber),
                                                    uploadedFAS.GetHSCCountingModeAsString(groupNumber)));

            // Modified for 852, Indexs.

            group.AddChildNode(new CompareResultRow(LoadString("COMPARISON_ACTION_1"), GetHSCComparisonActionAsString(groupNumber, 1), uploadedFAS.GetHSCComparisonActionAsString(groupNumber, 1)));

            // The start register is shown as the data register prefix plus 0000, advanced by the
            // stored address; for example, address 25 advances it by 25. A side with no address or
            // no comparison shows null, and the row is skipped when both sides are null.
            string strStartDataRegAddress = LoadString("IDS_DATA_REGISTER_CHAR_D") + "0000"; ;

            string ladderStartDataRegAddress = (((hscActionForLadder != 0x08) && GetHSCDeviceAddressAsString(specialInputForLadder) != string.Empty) ?
                                                                   GlobalFunctions.IncrementOperand(strStartDataRegAddress, uint.Parse(GetHSCDeviceAddressAsString(specialInputForLadder)))
                                                                 : null);
            string plcStartDataRegAddress = (((hscActionForPlc != 0x08) && uploadedFAS.GetHSCDeviceAddressAsString(specialInputForPlc) != string.Empty) ?
                                                            GlobalFunctions.IncrementOperand(strStartDataRegAddress, uint.Parse(uploadedFAS.GetHSCDeviceAddressAsString(specialInputForPlc)))
                                                          : null);
            if (ladderStartDataRegAddress != null || plcStartDataRegAddress != null)
            {
                group.AddChildNode(new CompareResultRow(LoadString("ALLOCATION_NO_0"),
                                                            ladderStartDataRegAddress,
                                                            plcStartDataRegAddress));
            }

            // The comparison count string also sets how many comparison rows that side contributes
            // below.
            string ladderNumComparisonOperandAddress = ((hscActionForLadder != 0x08)) ? GetHSCNumOfComparisonAsString(specialInputForLadder) : null;

            string plcNumComparisonOperandAddress = ((hscActionForPlc != 0x08)) ? GetHSCNumOfComparisonAsString(specialInputForPlc) : null;

            if (ladderNumComparisonOperandAddress != null || plcNumComparisonOperandAddress != null)
            {
                group.AddChildNode(new CompareResultRow(LoadString("NUM_OF_COMPARISON_1"),
                                                            ladderNumComparisonOperandAddress,
                                                            plcNumComparisonOperandAddress));
            }

            string strOutputAddressHSC = LoadString("IDS_OUTPUT_CHARACTER") + "0000";
            // The comparison, overflow and underflow rows are built when either side uses
            // comparisons.
            if (hscActionForLadder != 0x08 || hscActionForPlc != 0x08)
            {
                // Each side's output mode uses the same bits 2-3 as the action, but read from the
                // list copy. A value of 0 shows outputs as the output prefix plus 0000 advanced by
                // the stored number; any other value shows the raw number as a label.
                int outputMode1 = specialInputForLadder[0] & 0x0C;
                int outputMode2 = specialInputForPlc[0] & 0x0C;

                // Modify for fixing bug No.1137(2).
                string isLabel = outputMode1 == 0 ? xmlResourceManager.GetMLString("COMPARISON_SETTINGS_OUTPUT", "Output") : xmlResourceManager.GetMLString("COMPARISON_SETTINGS_LABEL", "Label");

                //2669- FBD FAS Dialog Label should be visible only in Ladder FAS Dialog.
                if (GlobalFunctions.IsFBDProgram())
                {
                    // For FBD programs the caption is always the output caption, whatever the
                    // ladder side's mode.
                    isLabel = xmlResourceManager.GetMLString("COMPARISON_SETTINGS_OUTPUT", "Output");
                }

                // The row count is the larger of the two comparison counts. With 2 on one side and
                // 3 on the other there are three rows, and the side with only two comparisons
                // shows null in the third.
                int equalMatchNoLadder = ladderNumComparisonOperandAddress != null ? int.Parse(ladderNumComparisonOperandAddress) : 0;
                int equalMatchNoPlc = plcNumComparisonOperandAddress != null ? int.Parse(plcNumComparisonOperandAddress) : 0;
                int comparisonLoopCount = System.Math.Max(equalMatchNoLadder, equalMatchNoPlc);
                for (int loopCount = 0; loopCount < comparisonLoopCount; loopCount++)
                {
                    ICompareResultRow groupOutputComparisonSetting = new CompareResultRow(LoadString("COMPARISON_SETTINGS_FUNCTION_COMPARISON") + " " + (loopCount + 1).ToString(),
                                                                                          null, null);

                    string ladderSetting1_Output;
                    if (outputMode1 == 0)
                    {
                        ladderSetting1_Output = loopCount < equalMatchNoLadder
                            /* Modified for 850.1 */
                            ? GlobalFunctions.IncrementOperand(strOutputAddressHSC,
                                                               uint.Parse(GetHSCComparisonSettingOutputAsString(specialInputForLadder, loopCount)))
                            : null;
                    }
                    else
                    {
                        ladderSetting1_Output = loopCount < equalMatchNoLadder
                            ? GetHSCComparisonSettingOutputAsString(specialInputForLadder, loopCount) : null;
                    }

                    string plcSetting1_Output;
                    if (outputMode2 == 0)
                    {
                        plcSetting1_Output = loopCount < equalMatchNoPlc
                            /* Modified for 850.1 */
                            ? GlobalFunctions.IncrementOperand(strOutputAddressHSC,
                                                               uint.Parse(uploadedFAS.GetHSCComparisonSettingOutputAsString(specialInputForPlc, loopCount)))
                            : null;
                    }
                    else
                    {
                        plcSetting1_Output = loopCount < equalMatchNoPlc
                            ? uploadedFAS.GetHSCComparisonSettingOutputAsString(specialInputForPlc, loopCount) : null;
                    }

                    groupOutputComparisonSetting.AddChildNode(new CompareResultRow(LoadString(isLabel),
                                                            ladderSetting1_Output,
                                                            plcSetting1_Output
                        ));
                    // Keep states are read from byte 1, and only for comparisons that the side
                    // has.
                    string ladderSetting2_Keep = loopCount < equalMatchNoLadder
                        ? GetHSCComparisonSettingKeepAsString(specialInputForLadder[1], loopCount) : null;

                    string plcSetting2_Keep = loopCount < equalMatchNoPlc
                        ? uploadedFAS.GetHSCComparisonSettingKeepAsString(
                            specialInputForPlc[1], loopCount) : null;
                    groupOutputComparisonSetting.AddChildNode(new CompareResultRow(LoadString("COMPARISON_SETTINGS_KEEP"),
                                                                                    ladderSetting2_Keep,
                                                                                    plcSetting2_Keep));

                    group.AddChildNode(groupOutputComparisonSetting);
                }

                // The overflow state is shown only for sides that use comparisons. Its child
                // output row depends on the overflow bit alone and is skipped only when both
                // outputs are null.
                string ladderSetting3_Output = hscActionForLadder != 0x08
                    ? GetHSCStateOfOverflowAsString(specialInputForLadder) : null;

                string plcSetting3_Output = hscActionForPlc != 0x08
                    ? GetHSCStateOfOverflowAsString(specialInputForPlc) : null;

                ICompareResultRow groupOverflow = new CompareResultRow(LoadString("COMPARISON_SETTINGS_FUNCTION_OVERFLOW"),
                                                            ladderSetting3_Output,
                                                            plcSetting3_Output);

                if (outputMode1 == 0)
                {
                    ladderSetting3_Output = IsHSCOverflowEnbled(specialInputForLadder) ?
                        GlobalFunctions.IncrementOperand(strOutputAddressHSC,
                        uint.Parse(GetHSCOutputOfOverflowAsString(specialInputForLadder))) : null;
                }
                else
                {
                    ladderSetting3_Output = IsHSCOverflowEnbled(specialInputForLadder) ?
                        GetHSCOutputOfOverflowAsString(specialInputForLadder) : null;
                }

                if (outputMode2 == 0)
                {
                    plcSetting3_Output = IsHSCOverflowEnbled(specialInputForPlc) ?
                        GlobalFunctions.IncrementOperand(strOutputAddressHSC,
                        uint.Parse(uploadedFAS.GetHSCOutputOfOverflowAsString(specialInputForPlc))) : null;
                }
                else
                {
                    plcSetting3_Output = IsHSCOverflowEnbled(specialInputForPlc) ?
                        uploadedFAS.GetHSCOutputOfOverflowAsString(specialInputForPlc) : null;
                }

                if (ladderSetting3_Output != null || plcSetting3_Output != null)
                {
                    groupOverflow.AddChildNode(new CompareResultRow(LoadString(isLabel),
                                                            ladderSetting3_Output,
                                                            plcSetting3_Output));
                }

                group.AddChildNode(groupOverflow);

                // Underflow follows the overflow pattern, using bit 1 and byte 10.
                string ladderSetting4_Output = (hscActionForLadder != 0x08)
                    ? GetHSCStateOfUnderflowAsString(specialInputForLadder) : null;

                string plcSetting4_Output = (hscActionForPlc != 0x08)
                    ? GetHSCStateOfUnderflowAsString(specialInputForPlc) : null;

                ICompareResultRow groupUnderflow = new CompareResultRow(LoadString("COMPARISON_SETTINGS_FUNCTION_UNDERFLOW"),
                                                            ladderSetting4_Output,
                                                            plcSetting4_Output);
                // Modified for 852 Start
                if (outputMode1 == 0)
                {
                    ladderSetting4_Output = IsHSCUnderflowEnbled(specialInputForLadder) ?
                        GlobalFunctions.IncrementOperand(strOutputAddressHSC,
                        uint.Parse(GetHSCOutputOfUnderflowAsString(specialInputForLadder)))
                    : null;
                }
                else
                {
                    ladderSetting4_Output = IsHSCUnderflowEnbled(specialInputForLadder) ?
                        GetHSCOutputOfUnderflowAsString(specialInputForLadder)
                    : null;
                }

                if (outputMode2 == 0)
                {
                    plcSetting4_Output = IsHSCUnderflowEnbled(specialInputForPlc) ?
                        GlobalFunctions.IncrementOperand(strOutputAddressHSC,
                        uint.Parse(uploadedFAS.GetHSCOutputOfUnderflowAsString(specialInputForPlc)))
                    : null;
                }
                else
                {
                    plcSetting4_Output = IsHSCUnderflowEnbled(specialInputForPlc) ?
                        uploadedFAS.GetHSCOutputOfUnderflowAsString(specialInputForPlc)
                    : null;
                }
                // Modified for 852 END.

                if (ladderSetting4_Output != null || plcSetting4_Output != null)
                {
                    groupUnderflow.AddChildNode(new CompareResultRow(LoadString(isLabel),
                                                            ladderSetting4_Output,
                                                            plcSetting4_Output));
                }

                group.AddChildNode(groupUnderflow);
            }

            // The reset input row is added for every counter group, whether or not comparisons are
            // used.
            group.AddChildNode(new CompareResultRow(LoadString("USE_HSC_RESET_INPUT_0"),
                                                    GetHSCResetInputAsString(groupNumber),
                                                    uploadedFAS.GetHSCResetInputAsString(groupNumber)));
        }

        /// <summary>
        /// Compare remote host list
        /// </summary>
        /// <param name="currentLadderRemoteHostList"></param>
        /// <param name="uploadedLadderRemoteHostList"></param>
        /// <param name="compareResult"></param>
        public override void CompareRemoteHostList(IRemoteHostList currentLadderRemoteHostList, IRemoteHostList uploadedLadderRemoteHostList, ICompareResult compareResult)
        {
            // Nothing is compared when neither side has a remote host; otherwise the base
            // comparison runs.
            if (currentLadderRemoteHostList.GetNumberOfRemoteHosts() == 0 && uploadedLadderRemoteHostList.GetNumberOfRemoteHosts() == 0)
            {
                return;
            }

            base.CompareRemoteHostList(currentLadderRemoteHostList, uploadedLadderRemoteHostList, compareResult);
        }

        /// <summary>
        /// Compare analog digital settings
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareAnalogDigitalSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)//SPG
        {
            ICompareResultRow analogDigital = new CompareResultRow(LoadString("IDS_ANALOG_DIGITAL_1"), string.Empty, string.Empty);
            string[] addressListLadder = GetInputConfigureAddress(GetPLCTypeAsEnum());
            string[] addressListPLC = GetInputConfigureAddress(uploadedFAS.GetPLCTypeAsEnum());
            // strAnalog holds the digital caption, so each test against it below checks whether a
            // channel is digital, and digital channels get blank filter values.
            string strAnalog = LoadString("INPUT_SETTING_DIGITAL_01");

            // For the same model, one row is added per address in the uploaded model's list,
            // comparing both sides by index. For different models, the ladder rows come first and
            // then the PLC rows, each with the other column empty.
            if (uploadedFAS.GetPLCTypeAsEnum() == GetPLCTypeAsEnum())
            {
                for (int i = 0; i < addressListPLC.Length; i++)
                {
                    ICompareResultRow group = new CompareResultRow(addressListPLC[i], GetAnalogDigitalAsString(i), uploadedFAS.GetAnalogDigitalAsString(i));

                    // Signal type rows appear only with the enhanced touch analog selection, and
                    // only when at least one side is not digital.
                    if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
                    {
                        string setting = GetAnalogSignalTypeAsString(i) == strAnalog ? string.Empty : GetAnalogSignalTypeAsString(i);

                        string settingLadder = uploadedFAS.GetAnalogSignalTypeAsString(i) == strAnalog ? string.Empty : uploadedFAS.GetAnalogSignalTypeAsString(i);

                        if ((GetAnalogDigitalAsString(i) != strAnalog || uploadedFAS.GetAnalogDigitalAsString(i) != strAnalog))
                        {
                            group.AddChildNode(new CompareResultRow(LoadString("SIGNAL_TYPE_0"),
                                                                            setting,
                                                                            settingLadder));
                        }
                    }

                    string setting2 = GetAnalogDigitalAsString(i) == strAnalog ? string.Empty : GetAnalogDigitalFilterAsString(i);

                    string settingPLC = uploadedFAS.GetAnalogDigitalAsString(i) == strAnalog ? string.Empty : uploadedFAS.GetAnalogDigitalFilterAsString(i);

                    if ((GetAnalogDigitalAsString(i) != strAnalog || uploadedFAS.GetAnalogDigitalAsString(i) != strAnalog))
                    {
                        group.AddChildNode(new CompareResultRow(LoadString("INPUT_SETTING_FILTER_01"),
                                                                        setting2,
                                                                        settingPLC));
                    }
                    analogDigital.AddChildNode(group);
                }
            }
            else
            {
                for (int i = 0; i < addressListLadder.Length; i++)
                {
                    ICompareResultRow group = new CompareResultRow(addressListLadder[i], GetAnalogDigitalAsString(i), string.Empty);
                    string setting = GetAnalogDigitalAsString(i) == strAnalog ? string.Empty : GetAnalogDigitalFilterAsString(i);

                    if (GetAnalogDigitalAsString(i) != strAnalog)
                    {
                        group.AddChildNode(new CompareResultRow(LoadString("INPUT_SETTING_FILTER_01"),
                                                                        setting,
                                                                        string.Empty));
                    }
                    analogDigital.AddChildNode(group);
                }
                for (int i = 0; i < addressListPLC.Length; i++)
                {
                    ICompareResultRow group = new CompareResultRow(addressListPLC[i], string.Empty, uploadedFAS.GetAnalogDigitalAsString(i));
                    string setting = uploadedFAS.GetAnalogDigitalAsString(i) == strAnalog ? string.Empty : uploadedFAS.GetAnalogDigitalFilterAsString(i);

                    if (uploadedFAS.GetAnalogDigitalAsString(i) != strAnalog)
                    {
                        group.AddChildNode(new CompareResultRow(LoadString("INPUT_SETTING_FILTER_01"),
                                                                        string.Empty,
                                                                        setting));
                    }
                    analogDigital.AddChildNode(group);
                }
            }

            compareResult.CompareFASResult.AddChildNode(analogDigital);
        }

        // Added  for SPG_177 on 11 October 2021
        /// <summary>
        /// Compare analog output settings
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareAnalogOutputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow analogDigital = new CompareResultRow(LoadString("IDS_ANALOGOUTPUT_1"), string.Empty, string.Empty);

            string[] addressListLadder = GetInputConfigureAddress(GetPLCTypeAsEnum());
            string[] addressListPLC = GetInputConfigureAddress(uploadedFAS.GetPLCTypeAsEnum());
   
            string[] addressListOutputAnalog = new FT1ATouchOutputConfigADaddress().GetAddressList();
            
            string strAnalog = xmlResourceManager.GetMLString("IDS_ANALOG");

            // Rows are built only when both sides have the same model. Each row is labelled from
            // the touch output address list and compares GetAnalogOutputAsString for index i on
            // both sides.
            if (uploadedFAS.GetPLCTypeAsEnum() == GetPLCTypeAsEnum())
            {
                for (int i = 0; i < addressListPLC.Length; i++)
                {
                    ICompareResultRow group = new CompareResultRow(addressListOutputAnalog[i], strAnalog, strAnalog);

                    string analogOutputSetting = GetAnalogOutputAsString(i);

                    string analogOutputSettingPLC = uploadedFAS.GetAnalogOutputAsString(i);

                    group.AddChildNode(new CompareResultRow(LoadString("SIGNAL_TYPE_0"),
                                                                    analogOutputSetting,
                                                                    analogOutputSettingPLC));
                    analogDigital.AddChildNode(group);
                }
            }

            compareResult.CompareFASResult.AddChildNode(analogDigital);
        }

        /// <summary>
        /// To get the setting of Analog signal type
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetAnalogSignalTypeAsString(int index)
        {
            // Selection 128 (digital) and any value other than 0 or 64 give an empty string; 0 and
            // 64 give the two signal type captions.
            string value = string.Empty;
            if (AnalogDigitalSetting[index].selection == 128)
            {
                value = "";
            }
            else if (AnalogDigitalSetting[index].selection == 0)
            {
                value = xmlResourceManager.GetMLString("SIGNALTYPE_0");
            }
            else if (AnalogDigitalSetting[index].selection == 64)
            {
                value = xmlResourceManager.GetMLString("SIGNALTYPE_1");
            }
            return value;
        }

        // Added  for SPG_177 on 12 October 2021

        /// <summary>
        /// To get the setting of Analog Output type
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetAnalogOutputAsString(int index)
        {
            string value = string.Empty;
            // Reads the analog output byte at index. 0 and 64 are the two signal types, and
            // anything else, such as the default 0x80, shows the unused caption.
            if (IsAnalogOutputSettingTouchOnly[index] == 0)
            {
                value = xmlResourceManager.GetMLString("SIGNALTYPE_0");
            }
            else if(IsAnalogOutputSettingTouchOnly[index] == 64)
            {
                value = xmlResourceManager.GetMLString("SIGNALTYPE_1");
            }
            else
            {
                value = xmlResourceManager.GetMLString("IDS_UNUSED_1");
            }
            return value;
        }

        /// <summary>
        /// To get the Analog or Digital selection settings value
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetAnalogDigitalAsString(int index)
        {
            string value = string.Empty;
            // 0x00 and 0x40 both show analog and 0x80 shows digital. Any other value gives an
            // empty string.
            switch (AnalogDigitalSetting[index].selection)
            {
                case 0x00:
                case 0x40:
                    value = xmlResourceManager.GetMLString("INPUT_SETTING_ANALOG_01", "Analog");
                    break;

                case 0x80:
                    value = xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01", "Digital");
                    break;

                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Gets the value of Analog cartridge
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetAnalogCartridgeType(int index)
        {
            // index is an absolute offset into the array, not a cartridge number. Codes 0 to 3 map
            // to four fixed model strings, and any other byte maps to the unused caption.
            string value = string.Empty;

            switch (arrFunctionAreaSettings[index])
            {
                case 0x00:
                    value = "FC6A-PJ2A";
                    break;
                case 0x03:
                    value = "FC6A-PJ2CP";
                    break;
                case 0x01:
                    value = "FC6A-PK2AV";
                    break;
                case 0x02:
                    value = "FC6A-PK2AW";
                    break;

                default:
                    value = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                    break;
            }
            return value;
        }

    /// <summary>
    /// Gets the filter min value for data type value
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public override string GetAnalogCartridgefilterMinMaxValueAsString(int index, string dataType, string signalType)
        {
            // Places the bytes at index and index + 1 in the low half of a four-byte buffer. For
            // the Type B and Type C signal captions with Fahrenheit data, the value is read as
            // Int32, so it stays unsigned; otherwise it is read as Int16 and is signed. On a
            // little-endian machine, bytes 0x18, 0xFC give -1000 as Int16 and 64536 as Int32.
            var bytearray = new byte[4];
            Int32 value = 0;

            bytearray[2] = 0x00;
            bytearray[3] = 0x00;
            bytearray[0] = arrFunctionAreaSettings[index];
            bytearray[1] = arrFunctionAreaSettings[index + 1];
            if (signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
            {
                if (dataType == XMLResourceManager.Default.GetMLString("TEMP_MODULE_FAHRENHEIT", "Fahrenheit"))
                    value = BitConverter.ToInt32(bytearray, 0);
                else
                    value = BitConverter.ToInt16(bytearray, 0);
            }
            else
            {
                value = BitConverter.ToInt16(bytearray, 0);
            }

            return value.ToString();
        }

        /// <summary>
        /// Gets the filter value
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetAnalogCartridgeFilterAsString(int index, string dataType, string signalType)
        {
            // Always reads the two bytes as an unsigned value from 0 to 65535, through Int32 with
            // zero high bytes.
            var bytearray = new byte[4];
            Int32 value = 0;

            bytearray[2] = 0x00;
            bytearray[3] = 0x00;
            bytearray[0] = arrFunctionAreaSettings[index];
            bytearray[1] = arrFunctionAreaSettings[index + 1];
            value = BitConverter.ToInt32(bytearray, 0);

            return value.ToString();
        }

        /// <summary>
        /// Gets the signal type to whether optional range or 12/16 bit binary value
        /// </summary>
        /// <returns></returns>
        public override string GetAnalogCartridgeDataTypeAsString(int index)
        {
            // Bits 4-5 of the byte at index pick the data type: 0x10 is optional range, 0x20
            // Celsius, 0x30 Fahrenheit and 0 binary.
            string value = string.Empty;

            if ((arrFunctionAreaSettings[index] & 0x30) == 0x10)
            {
                value = strOptionalRangedataType;
            }    
            else if ((arrFunctionAreaSettings[index] & 0x30) == 0x20)
            {
                value = strCelsiusdataType;
            }
            else if ((arrFunctionAreaSettings[index] & 0x30) == 0x30)
            {
                value = strFahrenheitdataType;
            }
            else
            {
                value = strbinarydataType;
            }

            return value;
        }

        /// <summary>
        /// Gets the signal type
        /// </summary>
        /// <returns></returns>
        public override string GetAnalogCartridgeSignalTypeAsString(int index)
        {
            // The low nibble, 1 to 15, picks a signal caption first. Bit 7 is checked only when
            // the nibble is 0, so 0x80 shows unused but 0x83 shows the nibble-3 caption, and 0x00
            // gives the SIGNAL_TYPE_ITEM_1 caption.
            string value = string.Empty;

            if ((arrFunctionAreaSettings[index] & 0x0F) == 0x01)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x02)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x03)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x04)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x05)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x06)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x07)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x08)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x09)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x0A)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x0B)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x0C)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x0D)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x0E)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
            }
            else if ((arrFunctionAreaSettings[index] & 0x0F) == 0x0F)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
            }
            else if ((arrFunctionAreaSettings[index] & 0x80) == 0x80)
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            else
            {
                value = xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
            }
            return value;
        }

        /// <summary>
        /// Gets the Data value
        /// </summary>
        /// <returns></returns>
        public override string GetAnalogCartridgeDataAsString(int index)
        {
            string value = string.Empty;
            // Index 1 selects cartridge 1's fixed register strings, and any other index, including
            // 0, selects cartridge 2's.
            if(index == 1)
            {
                value = dataCartridge1;
            }
            else
            {
                value = dataCartridge2;
            }
            return value;
        }

        /// <summary>
        /// Gets the status value
        /// </summary>
        /// <returns></returns>
        public override string GetAnalogCartridgeStatusAsString(int index)
        {
            string value = string.Empty;
            // Status follows the same rule as data: 1 selects cartridge 1 and anything else
            // selects cartridge 2.
            if (index == 1)
            {
                value = statusCartridge1;
            }
            else
            {
                value = statusCartridge2;
            }
            return value;
        }

        /// <summary>
        /// Get analag digital filter as string.
        /// (DaisyID:2777 analog Digital filter setting changed 1-15time)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetAnalogDigitalFilterAsString(int index)
        {
            // Appends the localized times word to the filter count; with the English fallback, 3
            // becomes "3 times".
            return AnalogDigitalSetting[index].filter.ToString() + " " + xmlResourceManager.GetMLString("INPUT_SETTING_TIMES_01", "times");
        }

        /// <summary>
        /// Compare communication option settings
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareCommunicationOptions(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compare communication option settings
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareCommunicationRefreshSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compares key matrix settings between ladder and the uploaded.
        /// </summary>
        protected void CompareKeyMatrix(ILadder currentLadder, ILadder uploadedLadder, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Compare other settings
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareOtherSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow otherSettings = new CompareResultRow(LoadString("IDS_OTHERS_TITLE"), string.Empty, string.Empty);

            //Modify for fixing bug No.1135.
            CompareInputFilters(uploadedFAS, otherSettings);
            // The rows follow a fixed order: input filters, cartridge download, program
            // protection, 32-bit storage, watchdog, then the data log settings.
            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_MEM_CARTRIDGE_DWNLD"),
                                                    GetEnableMemoryCartridgeAsString(),
                                                    uploadedFAS.GetEnableMemoryCartridgeAsString()));
            CompareUserProgramProtect(uploadedFAS, otherSettings);

            otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_32BIT_DATA_STORAGE"),
                                                    GetFaEndianAsString(),
                                                    uploadedFAS.GetFaEndianAsString()));
            otherSettings.AddChildNode(new CompareResultRow(LoadString("WATCH_DOG_TIMER_GROUP"),
                                                    GetWatchdogTimerSettingAsString(),
                                                    uploadedFAS.GetWatchdogTimerSettingAsString()));

            CompareDataLogAndTraceSettings(uploadedFAS, otherSettings);

            compareResult.CompareFASResult.AddChildNode(otherSettings);
        }

        protected override void CompareInputFilters(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            ICompareResultRow filter = new CompareResultRow(LoadString("IDS_INPUT_FILTER"), string.Empty, string.Empty);

            // Each model's filter count is counted in steps of 8 inputs: FT1A_X12 has 1 step,
            // FT1A_X24 2, FT1A_X40 3, FT1A_X48 4, and any other type 1.
            int specialInputCountLadder = GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? 1 :
                                            GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X24 ? 2 :
                                            GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X40 ? 3 :
                                            GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X48 ? 4 : 1;//HSC

            int specialInputCountPLC = uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X48 ? 4 :
                                            uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X40 ? 3 :
                                            uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X24 ? 2 :
                                            uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? 1 : 1;//HSC

            string strInputFilterAddress = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A") + "0000";

            // Rows run to the larger count but stop at 30, the size of the filter array. FT1A_X48
            // against FT1A_X24 gives 30 rows, and rows 16 to 29 show null on the FT1A_X24 side.
            for (int i = 0; i < System.Math.Max(specialInputCountLadder, specialInputCountPLC) * 8; i++)
            {
                if (i == 30)
                {
                    break;
                }

                // Row labels are the input prefix plus 0000, advanced by i.
                string strInputFilterOperand = GlobalFunctions.IncrementOperand(strInputFilterAddress, (uint)i);

                string setting = specialInputCountLadder * 8 > i
                    ? GetInputFilterGroupAsString(i) + " " + LoadString("MS_0") : null;

                string settingPLC = specialInputCountPLC * 8 > i
                    ? uploadedFAS.GetInputFilterGroupAsString(i) + " " + LoadString("MS_0") : null;

                filter.AddChildNode(new CompareResultRow(strInputFilterOperand,
                                                        setting,
                                                        settingPLC));
            }

            otherSettings.AddChildNode(filter);
        }

        protected override void CompareDataLogAndTraceSettings(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            // Data log rows appear when either side is FT1A_X40 or FT1A_X48. The ladder side's
            // model comes from GlobalFunctions.PLCType rather than this instance, and a side
            // outside those two models shows an empty string.
            bool isLadderFT1A_FW3 = GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X48;

            bool isPlcFT1A_FW3 = uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X40 || uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X48;

            if (isLadderFT1A_FW3 || isPlcFT1A_FW3)
            {
                ICompareResultRow dataLogAndTraceTitle = new CompareResultRow(LoadString("DATALOG_AND_TRACE"), string.Empty, string.Empty);

                string setting = (isLadderFT1A_FW3) ? GetSeparatingCharacterForDataLogAndTrace() : string.Empty;
                string settingPLC = (isPlcFT1A_FW3) ? uploadedFAS.GetSeparatingCharacterForDataLogAndTrace() : string.Empty;
                dataLogAndTraceTitle.AddChildNode(new CompareResultRow(LoadString("SEPARATING_CHARACTER_1"), setting, settingPLC));

                string setting1 = (isLadderFT1A_FW3) ? GetDecimalSymbolForDataLogAndTrace() : string.Empty;
                string setting1PLC = (isPlcFT1A_FW3) ? uploadedFAS.GetDecimalSymbolForDataLogAndTrace() : string.Empty;
                dataLogAndTraceTitle.AddChildNode(new CompareResultRow(LoadString("DECIMAL_SYMBOL_1"), setting1, setting1PLC));

                otherSettings.AddChildNode(dataLogAndTraceTitle);
            }
        }

        protected override void CompareLCDSettings(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // The ladder side's settings come from the program editor's PLC, not from this
            // instance. Both sides must be FAS_FT1A, because both are cast directly.
            IFunctionAreaSettings fas = programEditor.GetPlc().GetFunctionAreaSettings();
            ICompareResultRow lcdSettings = new CompareResultRow(LoadString("LCD_SETTINGS_1"), string.Empty, string.Empty);

            string setting = ((FAS_FT1A)fas).LCDSetting.GetIntTurnOffIn();

            string settingPLC = ((FAS_FT1A)uploadedFAS).LCDSetting.GetIntTurnOffIn();

            lcdSettings.AddChildNode(new CompareResultRow(LoadString("BACKLIGHT_SETTINGS_0"), setting, settingPLC));

            // The editing and monitoring row is shown only for ladder programs.
            if (!GlobalFunctions.IsFBDProgram())
            {
                string setting1 = ((FAS_FT1A)fas).LCDSetting.GetEnableLadderProgramEditingMonitoringAsString();
                string setting1PLC = ((FAS_FT1A)uploadedFAS).LCDSetting.GetEnableLadderProgramEditingMonitoringAsString();
                lcdSettings.AddChildNode(new CompareResultRow(LoadString("LADDER_PROGRAM_EDITING_MONITORING_0"), setting1, setting1PLC));
            }

            ICompareResultRow msgSettings = new CompareResultRow(LoadString("MSG_SETTINGS_0"), string.Empty, string.Empty);

            string setting2 = ((FAS_FT1A)fas).LCDSetting.GetMSGCharacterSet();

            string setting2PLC = ((FAS_FT1A)uploadedFAS).LCDSetting.GetMSGCharacterSet();
            msgSettings.AddChildNode(new CompareResultRow(LoadString("TEXT_CHAR_SET_1"), setting2, setting2PLC));

            string setting3 = ((FAS_FT1A)fas).LCDSetting.GetMSGScrollUnit();

            string setting3PLC = ((FAS_FT1A)uploadedFAS).LCDSetting.GetMSGScrollUnit();
            msgSettings.AddChildNode(new CompareResultRow(LoadString("SCROLL_UNIT_1"), setting3, setting3PLC));

            string setting4 = ((FAS_FT1A)fas).LCDSetting.GetMSGScrollSpeed();

            string setting4PLC = ((FAS_FT1A)uploadedFAS).LCDSetting.GetMSGScrollSpeed();
            msgSettings.AddChildNode(new CompareResultRow(LoadString("SCROLL_SPEED_1"), setting4, setting4PLC));

            string setting5 = ((FAS_FT1A)fas).LCDSetting.GetMSGBlinkSpeed();

            string setting5PLC = ((FAS_FT1A)uploadedFAS).LCDSetting.GetMSGBlinkSpeed();
            msgSettings.AddChildNode(new CompareResultRow(LoadString("BLINK_SPEED_1"), setting5, setting5PLC));

            lcdSettings.AddChildNode(msgSettings);

            compareResult.CompareFASResult.AddChildNode(lcdSettings);
        }

        /// <summary>
        /// Returns input filter of a particular group
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string GetInputFilterGroupAsString(int index)
        {
            // index must be between 0 and 29, the range of the filter array.
            return InputFilters[index].ToString();
        }

        public override void CompareCalendarClockSettings(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Both sides are cast to FAS_FT1A. The enable row is always added, and the region,
            // start and end rows only when both sides show the IDS_ENABLE caption.
            IFunctionAreaSettings fas = programEditor.GetPlc().GetFunctionAreaSettings();
            ICompareResultRow calendarClockSettings = new CompareResultRow(LoadString("CALENDAR_CLOCK_TITLE"), string.Empty, string.Empty);

            string setting = ((FAS_FT1A)fas).DSTSetting.GetEnableDST();

            string settingPLC = ((FAS_FT1A)uploadedFAS).DSTSetting.GetEnableDST();
            calendarClockSettings.AddChildNode(new CompareResultRow(LoadString("DAYLIGHT_SAVING_TIME_0"), setting, settingPLC));

            if (setting == xmlResourceManager.GetMLString("IDS_ENABLE") && settingPLC == xmlResourceManager.GetMLString("IDS_ENABLE"))
            {
                string setting1 = ((FAS_FT1A)fas).DSTSetting.GetDSTRegion();

                string setting1PLC = ((FAS_FT1A)uploadedFAS).DSTSetting.GetDSTRegion();
                calendarClockSettings.AddChildNode(new CompareResultRow(LoadString("REGION_1"), setting1, setting1PLC));

                string delimiter = "   ";

                // Start and end are built from week, day of week, month and hour, joined by three
                // spaces, with ":00" after the hour; hour 2 ends in 2:00.
                string setting2 = ((FAS_FT1A)fas).DSTSetting.GetDSTStartWeek() + delimiter
                                    + ((FAS_FT1A)fas).DSTSetting.GetDSTStartDayOfWeek() + delimiter
                                    + ((FAS_FT1A)fas).DSTSetting.GetDSTStartMonth() + delimiter
                                    + ((FAS_FT1A)fas).DSTSetting.DstStartTime + ":00";

                string setting2PLC = ((FAS_FT1A)uploadedFAS).DSTSetting.GetDSTStartWeek() + delimiter
                                    + ((FAS_FT1A)uploadedFAS).DSTSetting.GetDSTStartDayOfWeek() + delimiter
                                    + ((FAS_FT1A)uploadedFAS).DSTSetting.GetDSTStartMonth() + delimiter
                                    + ((FAS_FT1A)uploadedFAS).DSTSetting.DstStartTime + ":00";
                calendarClockSettings.AddChildNode(new CompareResultRow(LoadString("START_TIME"), setting2, setting2PLC));

                string setting3 = ((FAS_FT1A)fas).DSTSetting.GetDSTEndWeek() + delimiter
                                    + ((FAS_FT1A)fas).DSTSetting.GetDSTEndDayOfWeek() + delimiter
                                    + ((FAS_FT1A)fas).DSTSetting.GetDSTEndMonth() + delimiter
                                    + ((FAS_FT1A)fas).DSTSetting.DstEndTime + ":00";

                string setting3PLC = ((FAS_FT1A)uploadedFAS).DSTSetting.GetDSTEndWeek() + delimiter
                                    + ((FAS_FT1A)uploadedFAS).DSTSetting.GetDSTEndDayOfWeek() + delimiter
                                    + ((FAS_FT1A)uploadedFAS).DSTSetting.GetDSTEndMonth() + delimiter
                                    + ((FAS_FT1A)uploadedFAS).DSTSetting.DstEndTime + ":00";
                calendarClockSettings.AddChildNode(new CompareResultRow(LoadString("END_TIME"), setting3, setting3PLC));
            }

            compareResult.CompareFASResult.AddChildNode(calendarClockSettings);
        }

        /// <summary>
        /// A function that compares the Network settings
        /// between the Ladder FAS and the FAS uploaded from the PLC.
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareNetworkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Skipped when both sides are FT1A_X12. A FT1A_X12 side shows null, and only the
            // address, mask and gateway are compared.
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 && uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12)
            {
                return;
            }

            ICompareResultRow networkSettings = new CompareResultRow(LoadString("NETWORK_SETTINGS_TITLE"), string.Empty, string.Empty);

            string setting = GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? null : GetIpAddressAsString();

            string settingPLC = uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? null : uploadedFAS.GetIpAddressAsString();
            networkSettings.AddChildNode(new CompareResultRow(LoadString("IP_ADDRESS_2"), setting, settingPLC));

            string setting1 = GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? null : GetSubnetMaskAsString();

            string setting1PLC = uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? null : uploadedFAS.GetSubnetMaskAsString();
            networkSettings.AddChildNode(new CompareResultRow(LoadString("SUBNET_MASK_1"), setting1, setting1PLC));

            string setting2 = GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? null : GetDefaultGatewayAsString();

            string setting2PLC = uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 ? null : uploadedFAS.GetDefaultGatewayAsString();
            networkSettings.AddChildNode(new CompareResultRow(LoadString("DEFAULT_GATEWAY_1"), setting2, setting2PLC));

            compareResult.CompareFASResult.AddChildNode(networkSettings);
        }

        /// <summary>
        /// A function that compares the Management settings
        /// between the Ladder FAS and the FAS uploaded from the PLC.
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareManagementSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// A function that compares the Connection settings
        /// between the Ladder FAS and the FAS uploaded from the PLC.
        /// </summary>
        /// <param name="htModbusInfo">Information of all connections</param>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public override void CompareConnectionSetting(IProgramEditor programEditor, System.Collections.Hashtable htModbusInfo, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Skipped when both sides are FT1A_X12.
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 && uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12)
            {
                return;
            }

            IFunctionAreaSettings ladderFAS = programEditor.GetPlc().GetFunctionAreaSettings();

            // Only FT1A_X24, FT1A_X40 and FT1A_X48 count as having connections, and other types
            // show empty mode strings.
            bool isLadderFT1A = (programEditor.GetPlc().GetPLCType() == EnumPLCTypes.FT1A_X24 ||
                                        programEditor.GetPlc().GetPLCType() == EnumPLCTypes.FT1A_X40 ||
                                        programEditor.GetPlc().GetPLCType() == EnumPLCTypes.FT1A_X48);
            bool isPlcFT1A = (uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X24 ||
                                        uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X40 ||
                                        uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X48);

            ICompareResultRow connectionSettings = new CompareResultRow(LoadString("CONNECTION_SETTINGS_0"), string.Empty, string.Empty);

            for (int i = 0; i < 3; i++)
            {
                string setting = isLadderFT1A ? ((FAS_FT1A)ladderFAS).ConnectionSetting[i].GetCommunicationModeString() : string.Empty;

                string setting1 = isPlcFT1A ? ((FAS_FT1A)uploadedFAS).ConnectionSetting[i].GetCommunicationModeString() : string.Empty;

                ICompareResultRow connectionSetting =
                    new CompareResultRow(string.Format(xmlResourceManager.GetMLString("CONNECTION_1"), (i + 1)), setting, setting1);

                // Detail rows are attempted only when both mode strings match. Inside the two
                // helpers, a side outside the three types is treated as a Modbus client.
                if (setting == setting1)
                {
                    CompareConnection(ref connectionSetting, i, isLadderFT1A, isPlcFT1A, ladderFAS, uploadedFAS);

                    CompareConnectionForModbusClient(ref connectionSetting, programEditor, htModbusInfo, i, isLadderFT1A, isPlcFT1A, ladderFAS, uploadedFAS);
                }

                connectionSettings.AddChildNode(connectionSetting);
            }
            compareResult.CompareFASResult.AddChildNode(connectionSettings);
        }

        public override void CompareCommunicationPortSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Skipped when both sides are FT1A_X12; otherwise the base comparison runs.
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12 && uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FT1A_X12)
            {
                return;
            }

            base.CompareCommunicationPortSettings(currentProgram, plcProgram, uploadedFAS, compareResult);
        }

        #endregion Compare WriteToPlC

        #region Helper Functions

        /// <summary>
        /// Needs at least four bytes and joins the first four as decimal numbers with dots, so {10,
        /// 0, 0, 1} gives 10.0.0.1. A shorter array gives an empty string.
        /// </summary>
        private string GetIpAddressStringFromByteArray(byte[] byteArray)
        {
            string returnString = string.Empty;
            if (byteArray.Length >= 4)
            {
                returnString = byteArray[0].ToString() + "." + byteArray[1].ToString() + "." + byteArray[2].ToString() + "." + byteArray[3].ToString();
            }
            return returnString;
        }

        //Modify for fixing bug No.768
        private byte GetCommFormat(int nIndex)
        {
            // Offsets 26 and 30 are the format bytes of the port 2 and port 3 blocks (block start
            // + _commFormatOffset). Any other port gives 0.
            switch (nIndex)
            {
                case 2:
                    return arrFunctionAreaSettings[26];

                case 3:
                    return arrFunctionAreaSettings[30];

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get interrupt input as string
        /// </summary>
        /// <returns></returns>
        private string GetInterruptEdgeDetectionAsString(ushort edge)
        {
            string countInputMode;

            // 0x83 shows both edges and 0x81 shows falling. 0x82 and any other code, including 0
            // from a byte with neither edge bit, show rising.
            switch (edge)
            {
                case 0x83:
                    countInputMode = LoadString("IDS_INTERRUPT_AT_BOTH_EDGES");
                    break;

                case 0x81:
                    countInputMode = LoadString("IDS_INTERRUPT_AT_FALLING_EDGE");
                    break;

                case 0x82:
                default:
                    countInputMode = LoadString("IDS_INTERRUPT_AT_RISING_EDGE");
                    break;
            }
            return countInputMode;
        }

        /// <summary>
        /// Get catch input as string
        /// </summary>
        /// <returns></returns>
        private string GetCatchEdgeDetectionAsString(ushort edge)
        {
            string countInputMode;
            if (0x81 != edge)
            {
                countInputMode = LoadString("IDS_CATCH_INPUT_RISING_EDGE");
            }
            else
            {
                countInputMode = LoadString("IDS_CATCH_INPUT_FALLING_EDGE");
            }

            return countInputMode;
        }

        /// <summary>
        /// Bit 4 alone gives 0x81, bits 4 and 5 together give 0x83, bit 5 alone gives 0x82 and
        /// neither gives 0; for example, 0x24 gives 0x82.
        /// </summary>
        private ushort GetEdgeDetection(int group)
        {
            byte rrt = GetInputFunctionInputGroupByteZero(group);

            ushort edgeDetection = 0;
            if ((rrt & 0x10) == 0x10)
            {
                if ((rrt & 0x20) == 0x20)
                {
                    edgeDetection = 0x83;//IDS_INTERRUPT_AT_BOTH_EDGES;
                }
                else
                {
                    edgeDetection = 0x81;//IDS_INTERRUPT_AT_FALLING_EDGE;
                }
            }
            else if ((rrt & 0x20) == 0x20)
            {
                //IDS_INTERRUPT_AT_RISING_EDGE;
                edgeDetection = 0x82;
            }

            return edgeDetection;
        }

        private byte[] GetHSCParameters(int groupNumber)
        {
            // Groups 1 to 5 return their list entry; any other number, including 0, returns group
            // 6's entry.
            switch (groupNumber)
            {
                case 1: return ListHSCParametersGroup1;
                case 2: return ListHSCParametersGroup2;
                case 3: return ListHSCParametersGroup3;
                case 4: return ListHSCParametersGroup4;
                case 5: return ListHSCParametersGroup5;
                default: return ListHSCParametersGroup6;
            }
        }

        private int GetHSCComparisonAction(int groupNumber)
        {
            // Returns byte 0 of the group's HSC block from the array, not from the list copy.
            // Groups outside 1 to 5 read group 6's block.
            switch (groupNumber)
            {
                case 1: return arrFunctionAreaSettings[_addrHSCDetailedSettingGroup1];
                case 2: return arrFunctionAreaSettings[_addrHSCDetailedSettingGroup2];
                case 3: return arrFunctionAreaSettings[_addrHSCDetailedSettingGroup3];
                case 4: return arrFunctionAreaSettings[_addrHSCDetailedSettingGroup4];
                case 5: return arrFunctionAreaSettings[_addrHSCDetailedSettingGroup5];
                default: return arrFunctionAreaSettings[_addrHSCDetailedSettingGroup6];
            }
        }

        private bool IsHSCOverflowEnbled(byte[] param)
        {
            bool isEnabled = false;
            if ((param[1] & 0x01) == 0x01)
            {
                isEnabled = true;
            }
            return isEnabled;
        }

        private bool IsHSCUnderflowEnbled(byte[] param)
        {
            bool isEnabled = false;
            if ((param[1] & 0x02) == 0x02)
            {
                isEnabled = true;
            }
            return isEnabled;
        }

        /// <summary>
        /// Adds detail rows for one connection index, for each of five modes that either side uses;
        /// Modbus client is handled by CompareConnectionForModbusClient. A side outside FT1A_X24,
        /// FT1A_X40 and FT1A_X48 is treated as a Modbus client, so it matches none of these modes
        /// and its values stay empty.
        /// </summary>
        private void CompareConnection(ref ICompareResultRow ConnectionResultRow, int index,
                                                    bool isLadderFT1A, bool isPlcFT1A,
                                                    IFunctionAreaSettings ladderFAS, IFunctionAreaSettings uploadedFAS)
        {
            ArrayList connectionType = new ArrayList();//connection
            connectionType.Add(ConnectionSettings.CommunicationMode.Maintenance);
            connectionType.Add(ConnectionSettings.CommunicationMode.UserClient);
            connectionType.Add(ConnectionSettings.CommunicationMode.UserServer);
            connectionType.Add(ConnectionSettings.CommunicationMode.ModbusServer);
            connectionType.Add(ConnectionSettings.CommunicationMode.RemoteIOMaster);

            for (int type = 0; type < connectionType.Count; type++)
            {
                ConnectionSettings.CommunicationMode connectionNum = (ConnectionSettings.CommunicationMode)connectionType[type];

                ConnectionSettings.CommunicationMode currentSetting =
                    (ConnectionSettings.CommunicationMode)((isLadderFT1A) ?
                            ((FAS_FT1A)ladderFAS).ConnectionSetting[index].GetCommunicationMode() : ConnectionSettings.CommunicationMode.ModbusClient);

                ConnectionSettings.CommunicationMode plcSetting =
                    (ConnectionSettings.CommunicationMode)((isPlcFT1A) ?
                            ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].GetCommunicationMode() : ConnectionSettings.CommunicationMode.ModbusClient);

                if (connectionNum == currentSetting ||
                     connectionNum == plcSetting)
                {
                    string enabled = LoadString("IDS_ENABLED");
                    string disabled = LoadString("IDS_DISABLED");

                    string strLocalPort_Ladder = string.Empty;
                    string strTimeout_Ladder = string.Empty;
                    string strKeepTCP_Ladder = string.Empty;
                    string strSocket = string.Empty;

                    string strLocalPort_PLC = string.Empty;
                    string strTimeout_PLC = string.Empty;
                    string strKeepTCP_PLC = string.Empty;
                    string strSocket_PLC = string.Empty;

                    // Both FAS objects are cast to FAS_FT1A here regardless of the model flags.
                    // The shown timeout is the stored count times this increment, so a stored 5
                    // with an increment of 100 would show 500.
                    int timeouIncrementValue_Ladder = ((FAS_FT1A)ladderFAS).ConnectionSetting[index].GetIncrementValueOfTimeout(ladderFAS.GetPLCTypeAsEnum());
                    int timeouIncrementValue_PLC = ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].GetIncrementValueOfTimeout(uploadedFAS.GetPLCTypeAsEnum());

                    if (isLadderFT1A && currentSetting.Equals(connectionNum))
                    {
                        // Client and remote I/O master modes show the remote host id and the other
                        // modes show the local port number. Modbus server shows no timeout.
                        strLocalPort_Ladder = ((FAS_FT1A)ladderFAS).ConnectionSetting[index].GetCommunicationMode() == ConnectionSettings.CommunicationMode.RemoteIOMaster ||
                                              ((FAS_FT1A)ladderFAS).ConnectionSetting[index].GetCommunicationMode() == ConnectionSettings.CommunicationMode.UserClient
                                ? ((FAS_FT1A)ladderFAS).ConnectionSetting[index].RemoteHostId.ToString()
                                : ((FAS_FT1A)ladderFAS).ConnectionSetting[index].LocalPortNumber.ToString();

                        strTimeout_Ladder = currentSetting == ConnectionSettings.CommunicationMode.ModbusServer ?
                                                string.Empty
                                                : (((FAS_FT1A)ladderFAS).ConnectionSetting[index].Timeout * timeouIncrementValue_Ladder).ToString();

                        if (connectionNum == ConnectionSettings.CommunicationMode.UserClient)
                        {
                            strKeepTCP_Ladder = ((FAS_FT1A)ladderFAS).ConnectionSetting[index].PortOpenAtStartUp ? (enabled) : (disabled);
                        }

                        // Maintenance, user server and Modbus server modes show the allowed IP
                        // address when access control is on, and the disabled caption otherwise.
                        if (connectionNum == ConnectionSettings.CommunicationMode.Maintenance ||
                            (connectionNum == ConnectionSettings.CommunicationMode.UserServer) ||
                            (connectionNum == ConnectionSettings.CommunicationMode.ModbusServer))
                        {
                            if (((FAS_FT1A)ladderFAS).ConnectionSetting[index].AccessControlEnabled)
                            {
                                strSocket = (GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FT1A)ladderFAS).ConnectionSetting[index].AllowedIpAddress));
                            }
                            else
                            {
                                strSocket = (disabled);
                            }
                        }
                    }

                    if (isPlcFT1A && plcSetting.Equals(connectionNum))
                    {
                        strLocalPort_PLC = ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].GetCommunicationMode() == ConnectionSettings.CommunicationMode.RemoteIOMaster ||
                                     ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].GetCommunicationMode() == ConnectionSettings.CommunicationMode.UserClient
                                ? ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].RemoteHostId.ToString()
                                : ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].LocalPortNumber.ToString();

                        strTimeout_PLC = plcSetting == ConnectionSettings.CommunicationMode.ModbusServer ?
                                                string.Empty
                                                : (((FAS_FT1A)uploadedFAS).ConnectionSetting[index].Timeout * timeouIncrementValue_PLC).ToString();

                        if (connectionNum == ConnectionSettings.CommunicationMode.UserClient)
                        {
                            strKeepTCP_PLC = ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].PortOpenAtStartUp ? enabled : disabled;
                        }

                        if (connectionNum == ConnectionSettings.CommunicationMode.Maintenance ||
                            (connectionNum == ConnectionSettings.CommunicationMode.UserServer) ||
                            (connectionNum == ConnectionSettings.CommunicationMode.ModbusServer))
                        {
                            if (((FAS_FT1A)uploadedFAS).ConnectionSetting[index].AccessControlEnabled)
                            {
                                strSocket_PLC = (GlobalFunctions.ConvertByteArrayToIPAddressFormat(((FAS_FT1A)uploadedFAS).ConnectionSetting[index].AllowedIpAddress));
                            }
                            else
                            {
                                strSocket_PLC = (disabled);
                            }
                        }
                    }

                    // The caption follows the mode: remote host number for client and remote I/O
                    // master, local port otherwise.
                    string Caption_Keep = connectionNum == ConnectionSettings.CommunicationMode.UserClient || connectionNum == ConnectionSettings.CommunicationMode.RemoteIOMaster ?
                                                    LoadString("NETWORK_REMOTE_HOST_NO_1") : LoadString("NETWORK_LOCAL_HOST_PORT_1");


                    ConnectionResultRow.AddChildNode(new CompareResultRow(Caption_Keep,
                                                            strLocalPort_Ladder,
                                                            strLocalPort_PLC));
                    // The timeout row needs a value on both sides, so it is skipped when either
                    // side is a Modbus server or does not use this mode.
                    if (strTimeout_Ladder != string.Empty && strTimeout_PLC != string.Empty)
                    {
                        ConnectionResultRow.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_3"),
                                strTimeout_Ladder,
                                strTimeout_PLC));
                    }

                    if (connectionNum == ConnectionSettings.CommunicationMode.UserClient)
                    {
                        ConnectionResultRow.AddChildNode(new CompareResultRow(LoadString("NETWORK_MAKE_CONNECTION_0"),
                                                            strKeepTCP_Ladder,
                                                            strKeepTCP_PLC));
                    }
                    if (connectionNum == ConnectionSettings.CommunicationMode.Maintenance ||
                            (connectionNum == ConnectionSettings.CommunicationMode.UserServer) ||
                            (connectionNum == ConnectionSettings.CommunicationMode.ModbusServer))
                    {
                        // The IP row's caption depends only on the PLC side: the restrict-access
                        // caption when it is disabled, the allowed address caption otherwise.
                        if (strSocket_PLC == disabled)
                        {
                            ConnectionResultRow.AddChildNode(new CompareResultRow(LoadString("NETWORK_RESTRICT_ACCESS_IP_1"),
                                           strSocket,
                                           strSocket_PLC));
                        }
                        else
                        {
                            ConnectionResultRow.AddChildNode(new CompareResultRow(LoadString("ALLOWED_IP_ADDRESS_1"),
                                           strSocket,
                                           strSocket_PLC));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds Modbus client rows for one connection when either side is a Modbus client, counting
        /// a side outside the three FT1A types as one.
        /// </summary>
        private void CompareConnectionForModbusClient(ref ICompareResultRow CompareConnection,
                                                                                    IProgramEditor programEditor, System.Collections.Hashtable htModbusInfo, int index,
                                                                                    bool isLadderFT1A, bool isPlcFT1A,
                                                                                    IFunctionAreaSettings ladderFAS, IFunctionAreaSettings uploadedFAS)
        {
            ConnectionSettings.CommunicationMode currentSetting =
                    (ConnectionSettings.CommunicationMode)((isLadderFT1A) ?
                            ((FAS_FT1A)ladderFAS).ConnectionSetting[index].GetCommunicationMode() : ConnectionSettings.CommunicationMode.ModbusClient);
            ConnectionSettings.CommunicationMode plcSetting =
                    (ConnectionSettings.CommunicationMode)((isPlcFT1A) ?
                            ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].GetCommunicationMode() : ConnectionSettings.CommunicationMode.ModbusClient);

            // Modified for 886 Start
            //2674--3102 FAS dialog Error Response only for Modbus Client
            if (ConnectionSettings.CommunicationMode.ModbusClient != currentSetting && ConnectionSettings.CommunicationMode.ModbusClient != plcSetting)
            {
                return;
            }

            List<string> strListHeaderLdFas = new List<string>();
            List<string> strListDataLdFas = new List<string>();
            List<string> strListHeaderPLC = new List<string>();
            List<string> strListDataPLC = new List<string>();

            int numberOfCommandLdFAS = 0;
            int numberOfCommandPLC = 0;

            List<ushort> modbusInfoLadder = new List<ushort>();

            List<ushort> modbusInfoPlc = new List<ushort>();

            #region Modbus [Ladder] Operation

            // Added for 886 Start
            Hashtable htModbusInfoLdFAS = programEditor.GetModbusInfo();//ladder
            // Connection index i reads Modbus info key i + 8, so connections 0 to 2 use keys 8 to
            // 10. A missing key leaves that side with no commands.
            if (!htModbusInfoLdFAS.Count.Equals(0) && htModbusInfoLdFAS.ContainsKey(index + 8))
            {
                List<ushort> ladderInfo = (List<ushort>)htModbusInfoLdFAS[index + 8];

                // GetRange copies the list, so ModbusComSettingInfo works on a copy of the
                // program's data.
                modbusInfoLadder = ladderInfo.GetRange(0, ladderInfo.Count);

                ModbusComSettingInfo modbusLadder = new ModbusComSettingInfo(1, 1, 1, this, modbusInfoLadder, true);

                modbusLadder.ListCommandRequestData(out strListHeaderLdFas, out strListDataLdFas, ((FAS_FT1A)ladderFAS).ConnectionSetting[index].CommonDrEnabled);
                modbusLadder.ListCommandRequestData(out strListHeaderLdFas, out strListDataLdFas, ((FAS_FT1A)ladderFAS).ConnectionSetting[index].CommonFailEnabled);

                numberOfCommandLdFAS = modbusLadder.GetNumberofCommands();
            }

            // [PLC] Operation
            Hashtable htModbusInfoPLC = htModbusInfo;//PLC
            // The PLC side uses the Hashtable passed in rather than reading the editor again.
            if (!htModbusInfoPLC.Count.Equals(0) && htModbusInfoPLC.ContainsKey(index + 8))
            {
                List<ushort> ipInfo = (List<ushort>)htModbusInfoPLC[index + 8];

                modbusInfoPlc = ipInfo.GetRange(0, ipInfo.Count);

                ModbusComSettingInfo modbusPLC = new ModbusComSettingInfo(1, 1, 1, uploadedFAS, modbusInfoPlc, true);

                modbusPLC.ListCommandRequestData(out strListHeaderPLC, out strListDataPLC, ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].CommonDrEnabled);
                modbusPLC.ListCommandRequestData(out strListHeaderPLC, out strListDataPLC, ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].CommonFailEnabled);

                numberOfCommandPLC = modbusPLC.GetNumberofCommands();
            }
            // Modified for 886 END.

            #endregion Modbus Operation

            #region Compare Header Write

            string strErrorUpdate_Ladder;
            // Error status shows "-" when CommonDrEnabled is off. When it is on, CommonFailEnabled
            // picks at-error-only over always-update.
            if (((FAS_FT1A)ladderFAS).ConnectionSetting[index].CommonDrEnabled)
            {
                strErrorUpdate_Ladder = ((FAS_FT1A)ladderFAS).ConnectionSetting[index].CommonFailEnabled ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
            }
            else
            {
                strErrorUpdate_Ladder = "-";
            }

            string strErrorUpdate_PLC;
            if (((FAS_FT1A)uploadedFAS).ConnectionSetting[index].CommonDrEnabled)
            {
                strErrorUpdate_PLC = ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].CommonFailEnabled ? XMLResourceManager.Default.GetMLString("AT_ERROR_ONLY_1") : XMLResourceManager.Default.GetMLString("ALWAYS_UPDATE_ERROR_1");
            }
            else
            {
                strErrorUpdate_PLC = "-";
            }

            CompareConnection.AddChildNode(new CompareResultRow(LoadString("ERROR_STATUS_UPDATE_1"),
                    strErrorUpdate_Ladder,
                    strErrorUpdate_PLC));

            // Shows the stored timeout values of both sides as they are.
            CompareConnection.AddChildNode(new CompareResultRow(LoadString("RECEIVE_TIMEOUT_4"),
                    ((FAS_FT1A)ladderFAS).ConnectionSetting[index].Timeout.ToString(),
                    ((FAS_FT1A)uploadedFAS).ConnectionSetting[index].Timeout.ToString()));

            CompareConnection.AddChildNode(new CompareResultRow(LoadString("IDS_NUMBER_OF_COMMAND"),
                    numberOfCommandLdFAS.ToString(),
                    numberOfCommandPLC.ToString()));

            // Each command takes nine header and data strings: the first becomes the command's row
            // and the next eight its children. With two commands, loopCounter runs 0 to 8 for the
            // first and 9 to 17 for the second.
            int unit_command = 9;
            int loopCounter = 0;
            string strOPNumber = LoadString("IDS_REQ_NO");

            // Loops over the larger command count. Headers come from the ladder lists only when
            // the ladder has more commands; otherwise, ties included, they come from the PLC
            // lists. The side that lacks a command shows null.
            int commandCount = numberOfCommandLdFAS > numberOfCommandPLC ? numberOfCommandLdFAS : numberOfCommandPLC;

            for (ushort count = 0; count < commandCount; ++count)
            {
                List<string> strListHeader = numberOfCommandLdFAS > numberOfCommandPLC ? strListHeaderLdFas : strListHeaderPLC;

                string strLadderFAS = count < numberOfCommandLdFAS ? strListDataLdFas[loopCounter] : null;

                string strPLC = count < numberOfCommandPLC ? strListDataPLC[loopCounter] : null;

                ICompareResultRow compareResultRow1 = new CompareResultRow(strListHeader[loopCounter], strLadderFAS, strPLC);

                loopCounter++;

                while (loopCounter < unit_command * (count + 1))
                {
                    strLadderFAS = count < numberOfCommandLdFAS ? strListDataLdFas[loopCounter] : null;

                    strPLC = count < numberOfCommandPLC ? strListDataPLC[loopCounter] : null;

                    compareResultRow1.AddChildNode(new CompareResultRow(strListHeader[loopCounter], strLadderFAS, strPLC));

                    loopCounter++;
                }

                CompareConnection.AddChildNode(compareResultRow1);
            }

            #endregion Compare Header Write
        }

        /// <summary>
        /// Returns the input address list for a model. Any type other than the four numbered FT1A
        /// models uses the touch list.
        /// </summary>
        private string[] GetInputConfigureAddress(EnumPLCTypes type)
        {
            FT1AInputConfigADaddressX12 ad12 = new FT1AInputConfigADaddressX12();
            FT1AInputConfigADaddressX24 ad24 = new FT1AInputConfigADaddressX24();
            FT1AInputConfigADaddressX40 ad40 = new FT1AInputConfigADaddressX40();
            FT1AInputConfigADaddressX48 ad48 = new FT1AInputConfigADaddressX48();
            FT1ATouchInputConfigADaddress adTouch = new FT1ATouchInputConfigADaddress();
            switch (type)
            {
                case EnumPLCTypes.FT1A_X48:
                    return ad48.GetAddressList();

                case EnumPLCTypes.FT1A_X40:
                    return ad40.GetAddressList();

                case EnumPLCTypes.FT1A_X24:
                    return ad24.GetAddressList();

                case EnumPLCTypes.FT1A_X12:
                    return ad12.GetAddressList();

                default:
                    return adTouch.GetAddressList();
            }
        }

        /// <summary>
        /// Ladder programs are scanned for any element of coil type 1459, and the method returns at
        /// the first one found. FBD programs always give false, and any exception during the scan
        /// also leads to false.
        /// </summary>
        private bool IsPIDInstructionUsed(IProgramEditor program)
        {
            bool piuUsed = false;
            try
            {
                if (!GlobalFunctions.IsFBDProgram())
                {
                    List<IRung> ldRungs = ((ILadder)program).AllRungs.ToList();
                    for (int i = 0; i < ldRungs.Count; i++)
                    {
                        for(int j=0; j<ldRungs[i].RungElementList.Count;j++)
                        {
                            if(ldRungs[i].RungElementList[j].GetCoilType() == 1459)
                            {
                                piuUsed = true;
                                return piuUsed;
                            }
                        }
                    }
                }
            }
            catch { }
            
            return piuUsed;
        }

        /// <summary>
        /// This function determines if weekyear instructions are used more than once.
        /// </summary>
        /// <param name="ladder"></param>
        /// <returns></returns>
        private bool IsThereMultiWeekYear(ILadder ladder)
        {
            // Counts uncommented elements of coil types 1362 and 1361 across RungList. The result
            // is true when either count is above one, so one of each gives false and two of type
            // 1362 give true.
            bool isYearTimerUsed = false;
            int weekCount = 0;
            int yearCount = 0;
            IProgram ladderProgram = (IProgram)ladder;
            for (int rungCount = 0; rungCount < ladderProgram.RungList.Count; rungCount++)
            {
                for (int eleCount = 0; eleCount < ladderProgram.RungList[rungCount].RungElementList.Count; eleCount++)
                {
                    if (!ladderProgram.RungList[rungCount].IsRungCommented())
                    {
                        switch (ladderProgram.RungList[rungCount].RungElementList[eleCount].GetCoilType())
                        {
                            case 1362:
                                weekCount++;
                                break;

                            case 1361:
                                yearCount++;
                                break;
                        }
                    }
                }
            }

            if (weekCount > 1 || yearCount > 1)
            {
                isYearTimerUsed = true;
            }
            return isYearTimerUsed;
        }

        /// <summary>
        /// Reports client connections whose remote host is not configured or not registered
        /// </summary>
        private void CheckRemoteHostForClientConnections(int connectionIndex, int noOfRemoteHosts, ConnectionSettings.CommunicationMode currentCommunicationMode)
        {
            // A remote host id of 0 reports the not-configured message for the connection number
            // (index + 1). An id above the registered host count reports the not-registered
            // message with the id and connection number; with two hosts registered, id 3 on index
            // 0 reports host 3 on connection 1.
            int remoteHostId = ConnectionSetting[connectionIndex].RemoteHostId;

            if (remoteHostId == 0)
            {
                string message = string.Empty;
                if (currentCommunicationMode == ConnectionSettings.CommunicationMode.UserClient)
                {
                    message = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_CONFIGURED_FOR_USER_COMMUNICATION_CLIENT_0");
                }
                else if (currentCommunicationMode == ConnectionSettings.CommunicationMode.RemoteIOMaster)
                {
                    message = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_CONFIGURED_FOR_REMOTE_IO_MASTER_0");
                }

                // Messages exist only for the two client modes; any other mode leaves the text
                // empty and nothing is reported.
                if (message != string.Empty)
                {
                    message = string.Format(message, connectionIndex + 1);
                    IError error = new MessageHandler.Error();
                    error.ErrorMessage = message;
                    error.ModuleType = Facility.FunctionAreaSetting;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
            }

            if (noOfRemoteHosts < remoteHostId)
            {
                string message = string.Empty;
                switch (currentCommunicationMode)
                {
                    case ConnectionSettings.CommunicationMode.UserClient:
                        message = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_2");
                        break;

                    case ConnectionSettings.CommunicationMode.RemoteIOMaster:
                        message = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_FOR_REMOTE_IO_MASTER_0");
                        break;
                }

                if (message != string.Empty)
                {
                    message = string.Format(message, remoteHostId, connectionIndex + 1);
                    IError error = new MessageHandler.Error();
                    error.ErrorMessage = message;
                    error.ModuleType = Facility.FunctionAreaSetting;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
            }
        }

        /// <summary>
        /// Checks the remote hosts used by the Modbus TCP client connections
        /// </summary>
        private void CheckRemoteHostForModbusTCPClient(IProgramEditor program, int noOfRemoteHosts)
        {
            // Keys are sorted so that messages come out in connection order. Keys 8, 9 and 10 map
            // to connection numbers 1, 2 and 3, and serial port keys are skipped. Each key is
            // unboxed as int, so the table must be keyed by int.
            Hashtable htModbusInfo = program.GetModbusInfo();
            ArrayList keys = new ArrayList(htModbusInfo.Keys);
            keys.Sort();

            for (int i = 0; i < keys.Count; i++)
            {
                int key = (int)keys[i];
                switch (key)
                {
                    case 8:
                    case 9:
                    case 10:
                        ProcessOfCheckingRemoteHosts(htModbusInfo, key, noOfRemoteHosts, key - 7);
                        break;
                }
            }
        }

        private void ProcessOfCheckingRemoteHosts(Hashtable htModbusInfo, int modbusMasterInfoIndex, int noOfRemoteHosts, int modbusConnectionNumber)
        {
            // After a three-entry header, the entries form five-entry commands, with each
            // command's remote host number at 7 + 5 * i. A list of 13 entries holds two commands
            // with hosts at 7 and 12, and any leftover entries are dropped by the integer
            // division.
            List<ushort> modbusInfo = (List<ushort>)htModbusInfo[modbusMasterInfoIndex];
            int firstRemoteHostIndex = 7;
            int remoteHostStep = 5;
            int headerSize = 3;
            int commandSize = 5;

            int commandCount = (modbusInfo.Count - headerSize) / commandSize;
            for (int i = 0; i < commandCount; i++)
            {
                int remoteHostNumber = modbusInfo[firstRemoteHostIndex + remoteHostStep * i];
                // Only the first unregistered host is reported before the method returns, so each
                // connection gives at most one message.
                if (noOfRemoteHosts < remoteHostNumber)
                {
                    string message = XMLResourceManager.Default.GetMLString("REMOTE_HOST_NOT_REGISTERED_3");
                    message = string.Format(message, remoteHostNumber, modbusConnectionNumber);
                    IError error = new MessageHandler.Error();
                    error.ErrorMessage = message;
                    error.ModuleType = Facility.FunctionAreaSetting;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                    return;
                }
            }
        }

        #endregion Helper Functions

        #region Public Nested Class

        /// <summary>
        /// The code elsewhere decodes selection as 0x00 or 0x40 for analog and 0x80 for digital.
        /// filter is the count shown with the times word.
        /// </summary>
        public struct ADSetting
        {
            public byte selection;//0:analog digital, 1:analog, 2:digital
            public byte filter; //filter value
        }

        /// <summary>
        /// Byte positions inside a 12-byte HSC block: settings at 0, options at 1, the start
        /// register word at 2-3, comparison outputs 1 to 6 at 4-9, the underflow output at 10 and
        /// the overflow output at 11. These match the indexes the HSC getters use.
        /// </summary>
        private enum IndexOfListHSCParameters
        {
            HSCSettings = 0,
            HSCOptions = 1,
            StartDRIndex = 2,
            Comparison1 = 4,
            Comparison2 = 5,
            Comparison3 = 6,
            Comparison4 = 7,
            Comparison5 = 8,
            Comparison6 = 9,
            Underflow = 10,
            Overflow = 11,
        }

        #endregion Public Nested Class

        //Cartridge's data and status value for FT1A-14AR1/14MRS1/24AR1/24DR1/24MRS1
        private const string dataCartridge1 = "D8176 D8177";

        /// <summary>
        /// Fixed register pairs, returned by GetAnalogCartridgeDataAsString and
        /// GetAnalogCartridgeStatusAsString.
        /// </summary>
        private const string dataCartridge2 = "D8186 D8187";

        private const string statusCartridge1 = "D8178 D8179";

        private const string statusCartridge2 = "D8188 D8189";

        /// <summary>
        /// The same nine-entry count that CompareConnectionForModbusClient uses as its unit per
        /// command.
        /// </summary>
        private const int noOfRequestItemForModbusTcpClient = 9; //no. of writing columns for Modbus TCP Client in FAS error report.
    }
}
