/*
 * Declares how a PLC's function area settings are handled. The settings are a block of
 * configuration that can be read out as bytes, replaced whole or reset. Typed getters and display
 * strings then query that block, most of them indexed by port, module, group, slave or command
 * number. The Compare members set this object against uploadedFAS and record what they find in an
 * ICompareResult, or in a single ICompareResultRow for the per-number ones. The CheckFWVersionFor
 * members receive the firmware version byte by reference, so an implementation can change the
 * caller's value.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CommonInterfaces;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IFunctionAreaSettings
    {
        /// <summary>
        /// Size of the settings block as an int; read-write, so a caller can set it as well as read
        /// it.
        /// </summary>
        int FunctionAreaSettingsSize { get; set; }

        /// <summary>
        /// Returns the whole block as raw bytes; IPlc.SetFunctionAreaSettings has an overload that
        /// accepts a block in this same byte form.
        /// </summary>
        byte[] GetFunctionAreaByteArray();

        /// <summary>
        /// Counterpart of GetFunctionAreaByteArray, taking the whole block as one byte array.
        /// </summary>
        void SetFunctionAreaByteArray(byte[] functionAreaSettingArray);

        void InitializeFunctionAreaSetting();

        ushort GetPlcType();

        /// <summary>
        /// The PLC extension is a read-write int, while GetPlcType returns a ushort and
        /// GetPLCTypeAsEnum and GetPLCTypeAsString give the PLC type in other forms.
        /// </summary>
        int PLCExtension
        {
            get;
            set;
        }

        ushort GetStopInput();

        ushort GetResetInput();

        /// <summary>
        /// Keep and clear ranges come as From/To pairs of ushort operand numbers, one pair each for
        /// IR, SFR, CNT and DR; IPlc.GetLastOperandNumberForKeepClear gives a last operand number
        /// per operand type.
        /// </summary>
        ushort GetKeepIRFrom();

        ushort GetKeepIRTo();

        ushort GetKeepSFRFrom();

        ushort GetKeepSFRTo();

        ushort GetClearCNTFrom();

        ushort GetClearCNTTo();

        ushort GetClearDRFrom();

        ushort GetClearDRTo();

        /// <summary>
        /// Takes a group index; IsInterruptInput takes the same kind of index and answers with a
        /// bool.
        /// </summary>
        ushort GetInterruptInput(int group);

        ushort GetTimerInterruptPreset();

        bool IsInterruptInput(int group);

        /// <summary>
        /// Checks the settings against a program and a symbol table; IPlc declares a method with
        /// the same signature.
        /// </summary>
        void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable);

        /// <summary>
        /// Per-port queries take the port number as an int. GetCommModePort returns a raw byte and
        /// GetCommunicationPrt returns a Communication value, while most of the rest return
        /// strings.
        /// </summary>
        byte GetCommModePort(int port);

        Communication GetCommunicationPrt(int port);

        string GetPortBaudRate(int port);

        string GetPortStatusDR(int portNo);

        string GetPortTransmissionWaitTime(int portNumber);

        bool GetPortSingleDrRequest(int portNumber);

        string GetPortDataBits(int port);

        string GetPortParity(int port);

        string GetPortStopBit(int port);

        string GetPortTimeout(int port);

        string GetPortCommunicationDevice(int port);

        string GetPortRetryCycle(int port);

        /// <summary>
        /// Takes a caller-supplied List&lt;UInt16&gt; with the port; the list is a reference type,
        /// so the implementation works on the caller's own list and can read or change it.
        /// </summary>
        bool GetErrorStatusUpdate(int port, List<UInt16> modbusInfo);

        string GetModeSelectionInputAsString(int port);

        /// <summary>
        /// The timer interrupt interval is a single byte, and the part-protect ID and address are
        /// 32 and 16 bits. ILadder.CalculatePartProtectAddress and PartProtectedRung deal with part
        /// protection on the ladder side.
        /// </summary>
        Byte TimerInterruptInterval { get; set; }

        UInt32 PartProtectId { get; set; }

        UInt16 PartProtectAddress { get; set; }

        int GetSpecialInputGroupCount();

        /// <summary>
        /// Each Compare member compares this object with uploadedFAS and writes the outcome into
        /// compareResult. The members that also take the current program and the PLC program need
        /// program data besides the settings.
        /// </summary>
        void CompareFunctionAreaSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareProgramCapacity(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void ComparePLCType(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareRunStopSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareKeepSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareSpecialInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareModuleIDSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareInputFilterSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareCatchInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        /// <summary>
        /// These three take a single ICompareResultRow and a number instead of the whole result, so
        /// each call covers one numbered entry within a row the caller supplies.
        /// </summary>
        void CompareHighSpeedCounterInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number);

        void CompareCatchInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number);

        void CompareInterruptInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number);

        void CompareDataLinkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareCommunicationPortSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareCommunicationRefreshSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        string GetCommunicationRefreshSettings();

        string GetClearDRsForSlaveAddresses();

        void CompareOpenBusSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        void CompareOtherSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult);

        string GetUserProgramSizeAsString();

        string GetPLCTypeAsString();

        string GetStopInputAsString();

        string GetResetInputAsString();

        string GetRunStopSelectionAtMBEAsString();

        string GetRunStopSelectionAtPowerUpAsString();

        Byte GetRunStopSelectionAtPowerUpSettings();

        string GetIRKeepDesignationAsString();

        string GetSRKeepDesignationAsString();

        string GetCNTClearDesignationAsString();

        string GetDRClearDesignationAsString();

        string GetEnableClockCartridgeAdjustmentAsString();

        string GetEnableMemoryCartridgeAsString();

        string GetASIInterfaceMasterAsString();

        string GetUseD10000AsString();

        string GetEnableClockCartridgeAsString();

        string GetFaEndianAsString();

        string GetLEDsettingsAsString();

        string GetProgramCapacitySelectionAsString();

        string GetWatchdogTimerSettingAsString();

        /// <summary>
        /// Input filter and catch input text is indexed by module and then by filter or catch-input
        /// number. A one-argument GetCatchInputAsString indexed by group number exists further
        /// down, and the ForPrinting variant takes the same two indexes.
        /// </summary>
        string GetInputFilterAsString(int module, int inputFilter);

        string GetCatchInputAsString(int module, int catchInput);

        string GetCatchInputAsStringForPrinting(int module, int catchInput);

        string GetUseDataLinkAsString();

        string GetDataLinkBaudRateAsString();

        string GetDataLinkRefreshOperationAsString();

        string GetDataLinkRecieveAsString();

        string GetPortSettingSwitchAsString(int portNumber);

        string GetPortBaudRateAsString(int portNumber);

        string GetPortDataBitsAsString(int portNumber);

        string GetPortParityAsString(int portNumber);

        string GetPortStopBitsAsString(int portNumber);

        string GetPortTerminatorCodeAsString(int portNumber);

        string GetPortTimeoutAsString(int portNumber);

        string GetCommunicationMasterModuleAsString();

        string GetCommunicationNodeAsString();

        string GetSlaveStationTransmitAsString(int slave);

        string GetSlaveStationReceiveAsString(int slave);

        string GetModuleIDOperationSelectionAsString();

        string GetModuleTypeAsString(int moduleNumber);

        string GetDigitalIOTypeAsString(int moduleNumber);

        string GetDigitalIOSpecAsString(int moduleNumber);

        string GetDigitalIOPointAsString(int moduleNumber);

        string GetDigitalIOConnectorTypeAsString(int moduleNumber);

        string GetFunctionalModuleTypeAsString(int moduleNumber);

        string GetFunctionalModuleSpecAsString(int moduleNumber);

        string GetDataLinkTransmitAsString(int slave);

        string GetDataLinkReceiveAsString(int slave);

        string GetHscModeAsString();

        string GetPresetInputAsString();

        string GetGateInputAsString();

        string GetHscUseComparisonOutputAsString();

        string GetHscUseClearPresetValueAsString();

        string GetUseKeyMatrixAsString();

        string GetKeyMatrixInputAsString();

        string GetKeyMatrixInputQuantityAsString();

        string GetKeyMatrixOutputAsString();

        string GetKeyMatrixOutputQuantityAsString();

        string GetKeyMatrixInternalRelayAsString();

        string GetUserProgramProtectModeAsString();
        string GetUserProgramProtectCodeAsString();
        string GetUseUserProgramPartProtectAsString();
        string GetUserProgramPartProtectPasswordAsString();

        string GetUseTimerInterruptAsString();

        string GetCommunicationPortAsString(int port);

        string GetDataLinkMasterTXDSizeAsString(int slave);

        string GetDataLinkMasterRXDSizeAsString(int slave);

        /// <summary>
        /// Returns text for the function code at a ushort index into the port command list that
        /// GetPortFunctionCode also reads.
        /// </summary>
        string GetPortFunctionCodeAsString(ushort index);

        string GetInputFilterGroupAsString(int groupNumber);

        string GetSpecialInputGroupAsString(int groupNumber);

        string GetProtectProgramAsString();

        string GetReadProtectProgramAsString();

        string GetWriteProtectProgramAsString();

        string GetHSCCountingModeAsString(int groupNumber);

        string GetHSCComparisonActionAsString(int groupNumber, int comparisonNumber);

        string GetHSCEnableComparisonAsString(int groupNumber, int comparisonNumber);

        string GetHSCComparisonOutputAsString(int groupNumber, int comparisonNumber);

        string GetHSCKeepCurrentValueAsString(int groupNumber, int comparisonNumber);

        string GetHSCEnableOverflowAsString(int groupNumber);

        string GetHSCOverflowOutputAsString(int groupNumber);

        string GetHSCEnableUnderflowAsString(int groupNumber);

        string GetHSCUnderflowOutputAsString(int groupNumber);

        string GetHSCResetInputAsString(int groupNumber);

        string GetCatchInputAsString(int groupNumber);

        string GetInterruptInputAsString(int groupNumber);

        string GetHostNameAsString();

        string GetIpAddressAsString();

        string GetSubnetMaskAsString();

        string GetDefaultGatewayAsString();

        string GetPrimaryDnsServerAsString();

        string GetSecondaryDnsServerAsString();

        string GetSmtpServerAsString();

        string GetSmtpServerPortAsString();

        string GetSenderEmailAddressAsString();

        string GetSenderNameAsString();

        bool GetSmtpAuthenticationEnabled();

        string GetSmtpAuthenticationEnabledAsString();

        string GetUseDataRegisterForConfEmailSetting();

        string GetSmtpAuthUserNameAsString();

        string GetSmtpAuthPasswordAsString();

        string GetEmailTextCharacterSetAsString();

        string GetEmailTextEncodingTypeAsString();

        string GetEmailDecimalSymbolAsString();

        string GetEmailSeperatingCharacterlAsString();

        bool GetSntpClockAdjustmentEnabled();

        string GetSntpClockAdjustmentEnabledAsString();

        string GetSntpServerAsString();

        string GetSntpServerPortAsString();

        string GetSntpUpdateDateAsString();

        string GetSntpUpdateTimeAsString();

        string GetSntpTimezoneAsString();

        string GetPingTimeoutAsString();

        /// <summary>
        /// These HSC formatters take a raw byte array, or an int for the keep setting, so the text
        /// comes from values the caller passes; the HSC getters above take only group and
        /// comparison numbers.
        /// </summary>
        string GetHSCNumOfComparisonAsString(Byte[] param);

        string GetHSCComparisonSettingOutputAsString(Byte[] param, int comparisonNumber);

        string GetHSCComparisonSettingKeepAsString(int param, int comparisonNumber);

        string GetHSCStateOfOverflowAsString(Byte[] param);

        string GetHSCOutputOfOverflowAsString(Byte[] param);

        string GetHSCStateOfUnderflowAsString(Byte[] param);

        string GetHSCOutputOfUnderflowAsString(Byte[] param);

        string GetHSCDeviceAddressAsString(Byte[] param);

        string GetAnalogDigitalAsString(int index);

        string GetAnalogSignalTypeAsString(int index);

        string GetAnalogOutputAsString(int index);

        string GetAnalogDigitalFilterAsString(int index);

        string GetAnalogCartridgeType(int index);

        /// <summary>
        /// Takes the data type and signal type as strings next to the cartridge index, so a caller
        /// can pass the text returned by GetAnalogCartridgeDataTypeAsString and
        /// GetAnalogCartridgeSignalTypeAsString.
        /// </summary>
        string GetAnalogCartridgefilterMinMaxValueAsString(int index, string dataType, string signalType);

        string GetAnalogCartridgeFilterAsString(int index, string dataType, string signalType);

        string GetAnalogCartridgeDataTypeAsString(int index);

        string GetAnalogCartridgeSignalTypeAsString(int index);

        string GetAnalogCartridgeDataAsString(int index);

        string GetAnalogCartridgeStatusAsString(int index);

        int GetPlcComPortCount();

        /// <summary>
        /// Overall, read and write protection each come as a ProtectProgramMode, with string forms
        /// above, and ProtectUserProgramSettings exposes a raw byte.
        /// </summary>
        ProtectProgramMode GetProtectProgram();

        ProtectProgramMode GetReadProtectProgram();

        ProtectProgramMode GetWriteProtectProgram();

        Byte ProtectUserProgramSettings { get; }

        /// <summary>
        /// Bool counterparts of the HSC enable strings, for code that needs the flag rather than
        /// its display text.
        /// </summary>
        bool GetHSCEnableComparison(int groupNumber, int comparisonNumber);

        bool GetHSCEnableOverflow(int groupNumber);

        bool GetHSCEnableUnderflow(int groupNumber);

        EnumPLCTypes GetPLCTypeAsEnum();

        SpecialInput GetSpecialInputGroup(int groupNumber);

        /// <summary>
        /// Takes a module number and a second index n and returns one byte.
        /// </summary>
        byte GetModuleID(int moduleNumber, int n);

        byte GetInputFilterCH(int ch, int filterNumber);

        ushort GetCatchInputCH(int module);

        byte GetDataLinkTransmitSize(int slave);

        byte GetDataLinkReceiveSize(int slave);

        ushort GetOpenBusSlaveTransmitSize(int slave);

        ushort GetOpenBusSlaveRecieveSize(int slave);

        ModuleType GetModuleType(int moduleNumber);

        /// <summary>
        /// GetPortNumberOfCommand returns a ushort count. GetPortFunctionCode through
        /// GetPortErrorStatus each take a ushort index into that command list and return one field,
        /// with the slave address as an int and the others as ushort.
        /// </summary>
        ushort GetPortNumberOfCommand();

        ushort GetPortFunctionCode(ushort index);

        ushort GetPortAllocationNumber(ushort index);

        ushort GetPortDataSize(ushort index);

        ushort GetPortSlaveNumber(ushort index);

        int GetPortSlaveAddress(ushort index);

        ushort GetPortComRelay(ushort index);

        ushort GetPortErrorStatus(ushort index);

        /// <summary>
        /// Model and word-order flags exposed as read-only properties.
        /// </summary>
        bool IsFC4A { get; }

        bool IsFC5ABrick { get; }

        bool IsEndianUpperWord { get; }

        /// <summary>
        /// Read-write, so both the implementation and callers can set or clear the flag.
        /// </summary>
        bool IsModified { get; set; }

        void InitializeCOMSettingsForSimulator();

        bool IsEnablePort(int portNo);

        /// <summary>
        /// Returns a bool and passes the bytes back through a ref array, which the implementation
        /// may fill or replace; the overload below returns the array directly instead.
        /// </summary>
        bool GetCommunicationSetting(int portNo, ref byte[] setting);

        byte[] GetCommunicationSetting(int portNo);

        /// <summary>
        /// Settable, so a whole IKeyMatrixSettings, such as one returned by
        /// IKeyMatrixSettings.Clone, can be put in place.
        /// </summary>
        IKeyMatrixSettings KeyMatrix { get; set; }

        /// <summary>
        /// Receives communication settings as an IComSerialize while a project is being created.
        /// </summary>
        void SetCommunicationSettingsForCreateProject(IComSerialize communicationSettings);

        /// <summary>
        /// The email character set and encoding are read-write enums, and EmailCharacterSetString
        /// gives the character set as read-only text.
        /// </summary>
        bool Is128kbEnabled { get; set; }
        EmailCharacterSet EmailTextCharSet { get; set; }
        EmailTextEncodingType EmailTextEncoding { get; set; }

        string EmailCharacterSetString { get; }

        bool IsEncodingEmailSubjectRequired();

        string GetWebServerPort();

        string GetWebServerUserName();

        string GetWebServerPassword();

        bool IsEnableWebServer();

        bool IsEnableSSL();

        bool IsWebPageEditorUsed();

        bool IsWebPageEditorUsedCPU();

        bool IsEnableWebServerCPU();

        bool IsEnabledTwoPhaseHSCx6Mode();

        string GetActualWebServerPassword();

        string GetMonitoringInterval();

        string GetTrendMonitorInterval();

        string GetRedirectLocation();

        string GetWebServerSelectedLanguage();

        bool GetEnableDataRegisterMonitoring();

        string GetSeparatingCharacterForDataLogAndTrace();

        string GetDecimalSymbolForDataLogAndTrace();

        string GetTurnOffInAsString();

        /// <summary>
        /// Each CheckFWVersionFor member takes the version byte by ref, so the caller's variable
        /// can be changed. Several also take the ladder, so the check can look at program content,
        /// and the Com port 3 to 7 check takes a Hashtable instead.
        /// </summary>
        void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion);

        void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion);

        void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion);

        void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder);

        /// <summary>
        /// The only CheckFWVersionFor member that returns a value, an int, besides receiving the
        /// byte by ref.
        /// </summary>
        int CheckFWVersionForComSetting(ref byte firmwareVersion);

        void CheckFWVersionForModbusSlave(ref byte firmwareVersion);

        void CheckFWVersionForModbusTCP(ref byte firmwareVersion);

        void CheckFWVersionForReadProhibited(ref byte firmwareVersion);

        /// <summary>
        /// A Hashtable is untyped, so its keys and values reach the implementation as object.
        /// </summary>
        void CheckFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo);

        void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion);

        void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion);

        void CheckFWVersionForKeyMatrix(ref byte firmwareVersion);

        void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForEmailConfigurationSettings(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder);

        void CheckFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder);

        /// <summary>
        /// Read-write byte, the same width as the version byte the CheckFWVersionFor members take
        /// by ref.
        /// </summary>
        Byte FWVersionCode { get; set; }
    }
}
