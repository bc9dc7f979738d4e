using System;
using System.Collections;
using System.Collections.Generic;
using CommonInterfaces;
using TCE.ICore.Interfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.ConfigurationManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This is a base class for maintaining the Function area settings 
    /// </summary>
    public class FunctionAreaSetting : IFunctionAreaSettings
    {
        protected char plcType;
        protected ushort stopInput;
        protected ushort resetInput;
        protected ushort topNumberOfKeepInternalRelay;
        protected ushort bottomNumberOfKeepInternalRelay;
        protected ushort topNumberOfKeepShiftRegister;
        protected ushort bottomNumberOfKeepShiftRegister;
        protected ushort topNumberOfClearCounter;
        protected ushort bottomNumberOfClearCounter;
        protected ushort topNumberOfClearDataRegister;
        protected ushort bottomNumberOfClearDataRegister;
        protected ushort intervalTime;

        protected int functionAreaSize;
        protected byte[] functionAreaSettingData;
        protected ConfigurationManager configurationManager;

		protected XMLResourceManager xmlResourceManager;

        protected ushort[] interrupts = new ushort[4];
        /// <summary>
        /// All bits set by default. The setters below write these values straight into the function
        /// area data.
        /// </summary>
        protected uint protectId = 0xFFFFFFFF;
        protected ushort protectAddress = 0xFFFF;
        /// <summary>
        /// One format buffer per port, indexed 0 to 8. It matches the loop bound in
        /// InitializeCOMSettingsForSimulator.
        /// </summary>
        private byte[][] comSetting = new byte[9][];
        private bool[] enablePort = new bool[9];
        private bool isModified;
        private IKeyMatrixSettings keyMatrix;

        public FunctionAreaSetting()
        {
			// Caches the shared configuration instance, which is used for operand range lookups.
			configurationManager = ConfigurationManager.Instance;
        }

        #region Implementation of IFASSetting

        #region Public member Functions

		/// <summary>
		/// This function returns the Function area size 
		/// </summary>
		public virtual int FunctionAreaSettingsSize
        {
            get { return functionAreaSize; }
            set { functionAreaSize = value; }
        }

		/// <summary>
		/// This function returns the byte array containing Function area data
		/// </summary>
		/// <returns></returns>
		public virtual byte[] GetFunctionAreaByteArray()
        {
            return null;
        }

		/// <summary>
		/// This function checks whether the Function area not exceeds the functionality of the PLC Fw
		/// </summary>
		/// <param name="program"></param>
		/// <param name="symbolTable"></param>
		/// <exception cref="CommonExceptions.FunctionAreaException"></exception>
		public virtual void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable)
        {

        }

		/// <summary>
		/// This function used to upgrade the firmware version if FAS and/or Rungs features are not support by the current version
		/// </summary>
		/// <param name="firmwareVersion"></param>
		/// <param name="ladder"></param>
		public virtual void CheckFWVersionForEmailConfigurationSettings(ref byte firmwareVersion, ILadder ladder)
        {

        }

		/// <summary>
		/// This sets the byte array to the class variables
		/// </summary>
		/// <param name="a_byarrFunctionAreaSetting"></param>
		public virtual void SetFunctionAreaByteArray(byte[] a_byarrFunctionAreaSetting)
        {

        }

		/// <summary>
		/// This sets the Function area settings to the variables from the default byte array 
		/// </summary>
		public virtual void InitializeFunctionAreaSetting()
        {

        }

		#region Get FAS Information

			#region Group 0

		/// <summary>
		/// This function returns the PLC type
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetPlcType()
        {
            return plcType;
        }

		/// <summary>
		/// This function returns the stop input destination
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetStopInput()
        {
            return stopInput;
        }

		/// <summary>
		/// This function returns the reset input destination
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetResetInput()
        {
            return resetInput;
        }

		/// <summary>
		/// This function returns the IR keep From Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetKeepIRFrom()
        {
            return topNumberOfKeepInternalRelay;
        }

		/// <summary>
		/// This function returns the IR keep To Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetKeepIRTo()
        {
            return bottomNumberOfKeepInternalRelay;
        }

		/// <summary>
		/// This function returns the SFR keep From Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetKeepSFRFrom()
        {
            return topNumberOfKeepShiftRegister;
        }

		/// <summary>
		/// This function returns the SFR keep To Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetKeepSFRTo()
        {
            return bottomNumberOfKeepShiftRegister;
        }

		/// <summary>
		/// This function returns the CNT clear From Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetClearCNTFrom()
        {
            return topNumberOfClearCounter;
        }

		/// <summary>
		/// This function returns the CNT clear To Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetClearCNTTo()
        {
            return bottomNumberOfClearCounter;
        }

		/// <summary>
		/// This function returns the DR clear From Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetClearDRFrom()
        {
            return topNumberOfClearDataRegister;
        }

		/// <summary>
		/// This function returns the DR clear To Field value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetClearDRTo()
        {
            return bottomNumberOfClearDataRegister;
        }

		/// <summary>
		/// This function returns the interrupt input type
		/// </summary>
		/// <returns>IN1 to IN4</returns>
		public virtual ushort GetInterruptInput(int group)
        {
            return 0;
        }

		/// <summary>
		/// This function returns the timer interrupt preset value
		/// </summary>
		/// <returns></returns>
		public virtual ushort GetTimerInterruptPreset()
        {
            return 0;
        }

		/// <summary>
		/// This function returns the Communication port 
		/// </summary>
		/// <returns></returns>
		public virtual Enums.Communication GetCommunicationPrt(int port)
        {
            return 0;
        }

		/// <summary>
		/// This function returns the Port baud rate as string
		/// </summary>
		/// <returns></returns>
		public virtual string GetPortBaudRate(int port)
        {
            return string.Empty;
        }

		/// <summary>
		/// This function returns the Port Data bits as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetPortDataBits(int port)
        {
            return string.Empty;
        }

		/// <summary>
		/// This function returns the Port parity bits as string
		/// </summary>
		/// <returns></returns>
		public virtual string GetPortParity(int port)
        {
            return string.Empty;
        }

		/// <summary>
		/// This function returns the port stop bit as string
		/// </summary>
		/// <returns></returns>
		public virtual string GetPortStopBit(int port)
        {
            return string.Empty;
        }

		/// <summary>
		/// This function returns the port timeout period as string
		/// </summary>
		/// <returns></returns>
		public virtual string GetPortTimeout(int port)
        {
            return string.Empty;
        }

        public virtual string GetPortCommunicationDevice(int port) 
        {
            return string.Empty;
        }

        public virtual string GetPortRetryCycle(int port) 
        {
            return string.Empty;
        }

        public virtual bool GetErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            return false;
        }

		/// <summary>
		/// This function returns the mode selection values as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetModeSelectionInputAsString(int port)
        {
            return string.Empty;
        }

		public virtual byte GetCommunicationFormatPort(int index)
        {
            return 0;
        }

		/// <summary>
		/// This function returns the selected communication input port as a byte
		/// </summary>
		/// <returns></returns>
		public virtual byte GetSelectedCommunicationInputPort(int index)
        {
            return 0;
        }

		/// <summary>
		/// This function returns the Port status Data register number as string
		/// </summary>
		/// <returns></returns>
		public virtual string GetPortStatusDR(int portNo)
        {
            return string.Empty;
        }

        public virtual string GetPortTransmissionWaitTime(int portNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the Single Dr Request of the port as bool.
        /// </summary>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        public virtual bool GetPortSingleDrRequest(int portNumber)
        {
            return false;
        }
		/// <summary>
		/// This function is used to the Communication Refresh Settings
		/// </summary>
		/// <returns></returns>
		public virtual string GetCommunicationRefreshSettings()
        {
            return string.Empty;
        }

        public virtual string GetClearDRsForSlaveAddresses()
        {
            return string.Empty;
        }

        public virtual string GetProgramCapacitySelectionAsString()
        {
            return string.Empty;
        }

		public virtual string GetWatchdogTimerSettingAsString()
        {
            return string.Empty;
        }

		#endregion

        #region Group 1

        /// <summary>
        /// This function is used for getting host name as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetHostNameAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting IP address as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetIpAddressAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting Subnet mask address as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetSubnetMaskAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting default gateway as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetDefaultGatewayAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting primary DNS server as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetPrimaryDnsServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting secondary DNS server as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetSecondaryDnsServerAsString()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// This function is used for getting SMTP server name as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpServerAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting SMTP server port as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetSmtpServerPortAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting sender email address as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetSenderEmailAddressAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used for getting sender name as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetSenderNameAsString()
        {
            return string.Empty;
        }

		/// <summary>
		/// This function is used for getting SMTP authentication enabled status
		/// </summary>
		/// <returns></returns>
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

        /// <summary>
        /// This function is used to get SNTP clock adjustment enabled status
        /// </summary>
        /// <returns></returns>
        public virtual bool GetSntpClockAdjustmentEnabled()
        {
            return false;
        }

        public virtual string GetSntpClockAdjustmentEnabledAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function is used to get SNTP server as a string
        /// </summary>
        /// <returns></returns>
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
            // Defaults to enabled, unlike the other boolean defaults in this class, which return
            // false.
            return true;
        }

        public virtual bool IsEnableSSL()
        {
            return false;
        }

        public virtual bool IsWebPageEditorUsed()
        {
            return false;
        }

        public virtual bool IsWebPageEditorUsedCPU()
        {
            return false;
        }

        public virtual bool IsEnableWebServerCPU()
        {
            return false;
        }

        public virtual bool IsEnabledTwoPhaseHSCx6Mode()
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

        public virtual string GetWebServerSelectedLanguage()
        {
            return string.Empty;
        }

        public virtual bool GetEnableDataRegisterMonitoring()
        {
            return false;
        }

	#endregion

		#region Group 2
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
		public virtual string GetHSCDeviceAddressAsString(byte[] param)
        {
            return string.Empty;
        }
		#endregion

		#region Group 4
        public virtual string GetAnalogDigitalAsString(int index)
        {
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

        public virtual string GetTurnOffInAsString()
        {
            return string.Empty;
        }
        public virtual string GetAnalogCartridgeType(int index)
        {
            return string.Empty;
        }
        public virtual string GetAnalogCartridgefilterMinMaxValueAsString(int index, string signalType, string dataType)
        {
            return string.Empty;
        }
        public virtual string GetAnalogCartridgeFilterAsString(int index, string signalType, string dataType)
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
        #endregion

        /// <summary>
        /// This function returns the number of special input groups
        /// </summary>
        /// <returns></returns>
        public virtual int GetSpecialInputGroupCount()
        {
            // Default number of special input groups. Subclasses with a different layout must
            // override it.
            return 4;
        }

        #endregion

        public uint PartProtectId 
        { 
            get { return protectId; }
            set
            {
                protectId = value;
                // Mirrors the new ID into the raw area at bytes 620 to 623, in BitConverter order,
                // which is little-endian on Windows. functionAreaSettingData must already hold at
                // least 624 bytes, or Array.Copy throws; the field has stayed unchanged by the
                // time of the throw.
                System.Array.Copy(System.BitConverter.GetBytes(protectId), 0, functionAreaSettingData, 620, 4);
            }
        }

        public ushort PartProtectAddress
        {
            get { return protectAddress; }
            set
            {
                protectAddress = value;
                // Mirrors the address into bytes 624 and 625, right after the protect ID, so the
                // buffer must hold at least 626 bytes.
                System.Array.Copy(System.BitConverter.GetBytes(protectAddress), 0, functionAreaSettingData, 624, 2);
            }
       }

        #region Protected member Functions

		/// <summary>
		/// This function returns the lower 8 bits of the ushort
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected byte LowByte(ushort value)
        {
            // The cast drops the upper 8 bits.
            return (byte)(value);
        }

		/// <summary>
		/// This function returns the Higher 8 bits of the ushort
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected byte HighByte(ushort value)
        {
            // The mask is redundant after the shift but harmless. For example, 0x1234 gives 0x12,
            // and LowByte gives 0x34.
            return (byte)((value >> 8) & 0xff);
        }

        // Checks whether the given input is a interrupt input.
        // Stop input, Reset input and ordinary input are excluded.
        public bool IsInterruptInput(int group)
        {
            // GetInterruptInput is called up to three times; an override should return the same
            // value each time. Only interrupt inputs 1 to 3 count, and the base version returns 0,
            // so this is false unless overridden.
            return ((GetInterruptInput(group) == Convert.ToByte(Enums.SpecialInput.UseForInterruptInput1)) ||
                   (GetInterruptInput(group) == Convert.ToByte(Enums.SpecialInput.UseForInterruptInput2)) ||
                   (GetInterruptInput(group) == Convert.ToByte(Enums.SpecialInput.UseForInterruptInput3)));
        }

        public virtual byte GetCommModePort(int nIndex)
        {
            return 0x0;
        }

        /// <summary>
        /// This function takes the FAS version from loaded UDS and checks if it is lower than the required version
        /// for a specific setting. If the setting in the UDS is lower than the required setting then it will change
        /// the version number to the required one (it will upgrade it).
        /// </summary>
        /// <param name="updatedVersion">The 4-bit upgradable version # stored within the PLC's firmware.</param>
        /// <param name="version">The 4-bit minimum version # that will be required to setup a feature so it will
        /// work on the PLC. AKA it is the required version.
        /// </param>
        public void UpgradeVersionNo(ref byte updatedVersion, int version)
        {
            // Only raises the version, never lowers it. Calling it once per feature leaves the
            // highest required version, so calls can come in any order.
            if (updatedVersion < version)
                updatedVersion = (byte)version;
        }

        public byte TimerInterruptInterval
        {
            get
            {
                // The cast keeps only the low byte of the 16-bit preset; 300 would read as 44.
                return (byte)GetTimerInterruptPreset();
            }
            set
            {

            }
        }

        protected ushort GetLastOperandNumberForKeepClear(Enums.EnumOperandTypes operandType)
        {
            // Uses the global controller type, not the plcType field of this instance.
            Enums.EnumPLCTypes plcType = GlobalFunctions.PLCType;
            // The end of the configured tag range for the operand type, cast to ushort; ranges
            // beyond 65535 would wrap.
            return (ushort)configurationManager.GetOperandTagRange(plcType, operandType).EndRange;
        }

        /// <summary>
        /// Returns the language string corresponding to the resourceID from the common resource file.
        /// </summary>
        /// <param name="resourceId"></param>
        /// <returns></returns>
        public string LoadString(string resourceId)
        {
            return XMLResourceManager.Default.GetMLString(resourceId);
        }

        #endregion

        #endregion


		#region IFunctionAreaSettings Members


        public virtual void CompareFunctionAreaSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
		{
		}

        public virtual void CompareProgramCapacity(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual string GetUserProgramSizeAsString()
        {
            return string.Empty;
        }

		/// <summary>
		/// This function compares the PLC Type between the PLC and project
		/// </summary>
		/// <param name="uploadedFAS"></param>
		/// <param name="compareResult"></param>
		public virtual void ComparePLCType(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
		{
		}


        /// <summary>
        /// This function compares the RUN and stop setting between the PLC and project
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public virtual void CompareRunStopSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// This function compared the Keep and Clear Settings 
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public virtual void CompareKeepSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// This function compares the special input settings 
        /// </summary>
        /// <param name="uploadedFAS"></param>
        /// <param name="compareResult"></param>
        public virtual void CompareSpecialInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

		public virtual void CompareModuleIDSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareInputFilterSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareCatchInputSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareDataLinkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareCommunicationPortSettings(IProgramEditor currentProgram, IProgramEditor plcProgram, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareCommunicationRefreshSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }
        
        public virtual void CompareOpenBusSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual void CompareOtherSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        public virtual string GetPLCTypeAsString()
        {
            // The default display name comes from a fixed resource ID; subclasses override it with
            // their own model name.
            return XMLResourceManager.Default.GetMLString("IDS_Micro97");
        }

        public virtual string GetStopInputAsString()
        {
            return string.Empty;
        }

        public virtual string GetResetInputAsString()
        {
            return string.Empty;
        }

		/// <summary>
		/// This function returns the Run Stop selection as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetRunStopSelectionAtMBEAsString()
		{
			return string.Empty;
		}

        /// <summary>
        /// This function returns the Run Stop selection at Power up as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetRunStopSelectionAtPowerUpAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function returns the stop selection at power up as a byte
        /// </summary>
        /// <returns></returns>
        public virtual byte GetRunStopSelectionAtPowerUpSettings()
        {
            return 0;
        }

		/// <summary>
		/// This function returns the IR keep designation as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetIRKeepDesignationAsString()
		{
			return string.Empty;
		}

        /// <summary>
        /// This function returns the sift regiter keep designation as string
        /// </summary>
        /// <returns></returns>
		public virtual string GetSRKeepDesignationAsString()
		{
			return string.Empty;
		}

        /// <summary>
        /// This function returns the counter keep / designation as a string
        /// </summary>
        /// <returns></returns>
		public virtual string GetCNTClearDesignationAsString()
		{
			return string.Empty;
		}

        /// <summary>
        /// This function returns the Data register designationas string
        /// </summary>
        /// <returns></returns>
		public virtual string GetDRClearDesignationAsString()
		{
			return string.Empty;
		}

        /// <summary>
        /// This function returns the Enable clock cartridge adjustment as a string
        /// </summary>
        /// <returns></returns>
        public virtual string GetEnableClockCartridgeAdjustmentAsString()
		{
			return string.Empty;
		}

        public virtual string GetEnableMemoryCartridgeAsString()
		{
			return string.Empty;
		}

        public virtual string GetASIInterfaceMasterAsString()
		{
			return string.Empty;
		}

        public virtual string GetUseD10000AsString()
		{
			return string.Empty;
		}

        public virtual string GetFaEndianAsString()
        {
            return string.Empty;
        }

        public virtual string GetSeparatingCharacterForDataLogAndTrace()
        {
            return string.Empty;
        }

        public virtual string GetDecimalSymbolForDataLogAndTrace()
        {
            return string.Empty;
        }

		/// <summary>
		/// This function returns the LED settings as a string (generally used in display)
		/// </summary>
		/// <returns></returns>
		public virtual string GetLEDsettingsAsString()
        {
            return string.Empty;
        }

		/// <summary>
		/// This function returns the input filter as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetInputFilterAsString(int module, int inputFilter)
		{
			return string.Empty;
		}

		/// <summary>
		/// This function returns the Use catch as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetCatchInputAsString(int module, int catchInput)
		{
			return string.Empty;
		}

		public virtual string GetCatchInputAsStringForPrinting(int module, int catchInput)
        {
            return string.Empty;
        }

		public virtual string GetUseDataLinkAsString()
		{
			return string.Empty;
		}

		public virtual string GetDataLinkBaudRateAsString()
		{
			return string.Empty;
		}

		public virtual string GetDataLinkRefreshOperationAsString()
		{
			return string.Empty;
		}

		public virtual string GetDataLinkRecieveAsString()
		{
			return string.Empty;
		}

		/// <summary>
		/// This function returns the port setting switch as a string 
		/// </summary>
		/// <returns></returns>
		public virtual string GetPortSettingSwitchAsString(int portNumber)
		{
			return string.Empty;
		}

		public virtual string GetPortBaudRateAsString(int portNumber)
		{
			return string.Empty;
		}

		public virtual string GetPortDataBitsAsString(int portNumber)
		{
			return string.Empty;
		}

		public virtual string GetPortParityAsString(int portNumber)
		{
			return string.Empty;
		}

		public virtual string GetPortStopBitsAsString(int portNumber)
		{
			return string.Empty;
		}

		public virtual string GetPortTerminatorCodeAsString(int portNumber)
		{
			return string.Empty;
		}

		public virtual string GetPortTimeoutAsString(int portNumber)
		{
			return string.Empty;
		}

		public virtual string GetCommunicationMasterModuleAsString()
		{
			return string.Empty;
		}

		public virtual string GetCommunicationNodeAsString()
		{
			return string.Empty;
		}

		public virtual string GetSlaveStationTransmitAsString()
		{
			return string.Empty;
		}

        public virtual string GetModuleIDOperationSelectionAsString()
        {
            return string.Empty;
        }

        public virtual string GetModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        public virtual byte GetModuleID(int moduleNumber, int n)
        {
            return 0;
        }

        public virtual byte GetInputFilterCH(int ch, int filterNumber)
        {
            return 0;
        }

        public virtual ushort GetCatchInputCH(int module)
        {
            return (ushort)0;
        }
        public virtual Enums.ModuleType GetModuleType(int moduleNumber)
        {
            return Enums.ModuleType.DIO;
        }

        public virtual string GetDigitalIOTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        public virtual string GetDigitalIOSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        public virtual string GetDigitalIOPointAsString(int moduleNumber)
        {
            return string.Empty;
        }

        public virtual string GetDigitalIOConnectorTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        public virtual string GetFunctionalModuleTypeAsString(int moduleNumber)
        {
            return string.Empty;
        }

        public virtual string GetFunctionalModuleSpecAsString(int moduleNumber)
        {
            return string.Empty;
        }

        public virtual string GetDataLinkTransmitAsString(int slave)
        {
            return string.Empty;
        }

        public virtual string GetDataLinkReceiveAsString(int slave)
        {
            return string.Empty;
        }

        public virtual byte GetDataLinkTransmitSize(int slave)
        {
            return 0;
        }

        public virtual byte GetDataLinkReceiveSize(int slave)
        {
            return 0;
        }

        public virtual string GetSlaveStationTransmitAsString(int slave)
        {
            return string.Empty;
        }

        public virtual string GetSlaveStationReceiveAsString(int slave)
        {
            return string.Empty;
        }

        public virtual ushort GetOpenBusSlaveTransmitSize(int slave)
        {
            return 0;
        }

        public virtual ushort GetOpenBusSlaveRecieveSize(int slave)
        {
            return 0;
        }

        public virtual string GetHscModeAsString()
        {
            return string.Empty;
        }

        public virtual string GetPresetInputAsString()
        {
            return string.Empty;
        }

        public virtual string GetGateInputAsString()
        {
            return string.Empty;
        }

        public virtual string GetHscUseComparisonOutputAsString()
        {
            return string.Empty;
        }

        public virtual string GetHscUseClearPresetValueAsString()
        {
            return string.Empty;
        }

        public virtual string GetUseKeyMatrixAsString()
		{
			return string.Empty;
		}

		/// <summary>
		/// This function returns the Key matrix input as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetKeyMatrixInputAsString()
		{
			return string.Empty;
		}

		/// <summary>
		/// This function returns the Key matrix input Quantity as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetKeyMatrixInputQuantityAsString()
		{
			return string.Empty;
		}

		/// <summary>
		/// This function returns the Key matrix output as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetKeyMatrixOutputAsString()
		{
			return string.Empty;
		}

		/// <summary>
		/// This function returns the Key matrix output quantity as a string
		/// </summary>
		/// <returns></returns>
		public virtual string GetKeyMatrixOutputQuantityAsString()
		{
			return string.Empty;
		}

        public virtual string GetKeyMatrixInternalRelayAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function returns the User Program Protect Mode as a string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetUserProgramProtectModeAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function returns the User Program Protect Code as a string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetUserProgramProtectCodeAsString()
        {
            return string.Empty;
        }

        public virtual string GetUseUserProgramPartProtectAsString()
        {
            return string.Empty;
        }

        public virtual string GetUserProgramPartProtectPasswordAsString()
        {
            return string.Empty;
        }

        public string GetEnableClockCartridgeAsString()
        {
            return string.Empty;
        }

        public string GetUseTimerInterruptAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// This function returns the Communication Port as string
        /// </summary>
        /// <returns></returns>
        public string GetCommunicationPortAsString(int port)
        {
            return string.Empty;
        }

        public string GetDataLinkMasterTXDSizeAsString(int slave)
        {
            return string.Empty;
        }

        public string GetDataLinkMasterRXDSizeAsString(int slave)
        {
            return string.Empty;
        }

        public string GetPortFunctionCodeAsString(ushort index)
        {
            return string.Empty;
        }

        public string GetInputFilterGroupAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetSpecialInputGroupAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetProtectProgramAsString()
        {
            return string.Empty;
        }

        public string GetReadProtectProgramAsString()
        {
            return string.Empty;
        }

        public string GetWriteProtectProgramAsString()
        {
            return string.Empty;
        }

        public string GetHSCCountingModeAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetHSCComparisonActionAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        public string GetHSCEnableComparisonAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        public string GetHSCComparisonOutputAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        public string GetHSCKeepCurrentValueAsString(int groupNumber, int comparisonNumber)
        {
            return string.Empty;
        }

        public string GetHSCEnableOverflowAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetHSCOverflowOutputAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetHSCEnableUnderflowAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetHSCUnderflowOutputAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetHSCResetInputAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetCatchInputAsString(int groupNumber)
        {
            return string.Empty;
        }

        public string GetInterruptInputAsString(int groupNumber)
        {
            return string.Empty;
        }
        
        public void CompareHighSpeedCounterInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number)
        {
        }

        public void CompareCatchInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number)
        {
        }

        public void CompareInterruptInput(IFunctionAreaSettings uploadedFAS, ICompareResultRow group, int number)
        {
        }

        public virtual int PLCExtension
        {
            get
            {
                return -1;
            }
            set
            {
            }
        }

        public int GetPlcComPortCount()
        {
            // Fixed at 2 here and not virtual, so subclasses cannot change it through this member.
            return 2;
        }

        public virtual bool IsEnablePort(int portNo)
        {
            return false;
        }

        /// <summary>
        /// Refreshes the cached per-port settings for ports 0 to 8. Disabled ports keep whatever
        /// buffer they held before; only their enable flag is cleared.
        /// </summary>
        public void InitializeCOMSettingsForSimulator()
        {
            for (int p = 0; p < 9; ++p)
            {
                if (IsEnablePort(p))
                {
                    enablePort[p] = true;
                    // The base GetCommunicationSetting leaves the buffer as it is and returns
                    // false. Any value returned here is ignored, so an override that fails leaves
                    // the previous buffer in place.
                    GetCommunicationSetting(p, ref comSetting[p]);
                }
                else
                {
                    enablePort[p] = false;
                }
            }
        }

        public virtual bool GetCommunicationSetting(int nPortNo, ref byte[] pSetting)
        {
            return false;
        }

        public virtual byte[] GetCommunicationSetting(int nPortNo)
        {
            // Returns the cached buffer itself, not a copy. It is null for a port never filled,
            // and an index outside 0 to 8 throws.
            return comSetting[nPortNo];
        }

        public virtual Enums.ProtectProgramMode GetProtectProgram()
        {
            return Enums.ProtectProgramMode.Disabled;
        }

        public Enums.ProtectProgramMode GetReadProtectProgram()
        {
            return Enums.ProtectProgramMode.Disabled;
        }

        public Enums.ProtectProgramMode GetWriteProtectProgram()
        {
            return Enums.ProtectProgramMode.Disabled;
        }

        public byte ProtectUserProgramSettings
        {
            get { return 0; }
        }

        public bool GetHSCEnableComparison(int groupNumber, int comparisonNumber)
        {
            return false;
        }

        public bool GetHSCEnableOverflow(int groupNumber)
        {
            return false;
        }

        public bool GetHSCEnableUnderflow(int groupNumber)
        {
            return false;
        }

        public Enums.EnumPLCTypes GetPLCTypeAsEnum()
        {
            // Fixed default, independent of the plcType field.
            return Enums.EnumPLCTypes.Exec1;
        }

        public Enums.SpecialInput GetSpecialInputGroup(int groupNumber)
        {
            return Enums.SpecialInput.UseForOrdinaryInput;
        }

        public ushort GetPortNumberOfCommand()
        {
            return 0;
        }

        public ushort GetPortFunctionCode(ushort index)
        {
            return 0;
        }

        public ushort GetPortAllocationNumber(ushort index)
        {
            return 0;
        }

        public ushort GetPortDataSize(ushort index)
        {
            return 0;
        }

        public ushort GetPortSlaveNumber(ushort index)
        {
            return 0;
        }

        public int GetPortSlaveAddress(ushort index)
        {
            return 0;
        }

        public ushort GetPortComRelay(ushort index)
        {
            return 0;        
        }

        public ushort GetPortErrorStatus(ushort index)
        {
            return 0;
        }

        public bool IsFC4A
        {
            get { return false; }
        }

        public bool IsFC5ABrick
        {
            get { return false; }
        }

        /// <summary>
        /// This checks whether the plc is FC5A 3 or 5 if it is yes the endian will be changed to upper word else as before
        /// </summary>
        public bool IsEndianUpperWord
        {
            get { return true; }
        }

		public IKeyMatrixSettings KeyMatrix
        {
            get { return keyMatrix; }
            set { keyMatrix = value; }
        }

		public virtual bool IsModified
        {
            get
            {
                return isModified;
            }
            set
            {
                isModified = value;
            }
        }

		public void SetCommunicationSettingsForCreateProject(IComSerialize communicationSettings)
        {
            // The 'as' cast gives null for any other IComSerialize type, and the next line then
            // throws a NullReferenceException. The caller must pass a ProjectSettingInformation.
            var projectSettings = communicationSettings as DataClasses.CommunicationManager.ProjectSettingInformation;
            var portInfo = projectSettings.PortInfo;
            foreach (DataClasses.CommunicationManager.MainPortInformation mainPortInformation in portInfo)
            {
                var strPlcPort = mainPortInformation.CableType;
                // Only ports whose cable type is exactly "Serial" or "1:N Communication" are
                // converted; all other port entries are skipped.
                if ((strPlcPort == "Serial") || (strPlcPort == "1:N Communication"))
                {
                    SetCommunicationSettingsForSerialCommunication(mainPortInformation);
                }
            }
        }

        /// <summary>
        /// This function checks whether the baud rate is supported by the maintenance protocol
        /// </summary>
        /// <param name="port"></param>
        /// <param name="baudRate"></param>
        /// <returns></returns>
        private bool BaudRateSupportedMaintenanceProtocol(int port, int baudRate)
        {
            // The port argument is ignored; only rates below 38400 bps pass. Because the upper
            // bound is exclusive, 38400 itself falls back to 9600.
            return baudRate < 38400L;
        }

        /// <summary>
		/// This function is called to create com port settings according to project settings
		/// </summary>
		/// <param name="mainPortInformation"></param>
		private void SetCommunicationSettingsForSerialCommunication(DataClasses.CommunicationManager.MainPortInformation mainPortInformation)
		{
			// Builds one controller port format byte from the project serial settings, using only
			// the bits written below. Baud rate goes in the low three bits (0x00 to 0x05), odd
			// parity sets 0x08, even parity 0x10, eight data bits 0x20 and two stop bits 0x40. For
			// example, 19200 bps, 8 data bits, even parity and 1 stop bit give 0x04 | 0x20 | 0x10
			// = 0x34.
			byte communicationSettingBits = 0;
			string port = mainPortInformation.Port;
			// Keeps only the last character of the port name, so a name ending in "2" yields "2".
			// A port number of two or more digits loses all but its last digit. An empty port name
			// makes Substring throw.
			port = port.Substring(port.Length - 1, 1);
            // Used in the warning text when parsing fails. TryParse sets its out value to 0 on
            // failure, so after a failed parse the message shows port 0, not 1.
            int nPortId = 1;
            int iBaudRate = 9600;
            
            // The table below is reached only when the port digit parses, the baud rate parses and
            // the rate passes the maintenance protocol check. Any other case falls back to 9600
            // bps.
            if (Int32.TryParse(port.Trim(), out nPortId) && (Int32.TryParse(mainPortInformation.Baudrate.Trim(), out iBaudRate)) 
                && BaudRateSupportedMaintenanceProtocol(nPortId, iBaudRate))
            {

                // Matches the trimmed Baudrate string, the same text the check above parsed.
                switch (mainPortInformation.Baudrate.Trim())
                {
                    // OR-ing 0x00 leaves the byte unchanged; 1200 bps is encoded by the baud bits
                    // staying zero.
                    case "1200": communicationSettingBits |= 0x00; break;
                    case "2400": communicationSettingBits |= 0x01; break;
                    case "4800": communicationSettingBits |= 0x02; break;
                    case "9600": communicationSettingBits |= 0x03; break;
                    case "19200": communicationSettingBits |= 0x04; break;
                    // Never reached while BaudRateSupportedMaintenanceProtocol only accepts rates
                    // below 38400.
                    case "38400": communicationSettingBits |= 0x05; break;
                }
            }
            else
            {
                // Fallback code 0x03, which is 9600 bps in the table above. The settings are
                // marked modified because they now differ from the project.
                communicationSettingBits |= 0x03;
                // Setting IsModified goes through the virtual property, so a subclass override
                // sees this change.
                IsModified = true;
                // The second argument is passed to GetMLString together with the resource ID; its
                // {0} placeholder is filled with the port number on the next line.
                string sMessage = XMLResourceManager.Default.GetMLString("BAUD_RATE_WARNING",
                                                  "Baud Rate of Maintenance protocol (Port {0}) is changed to 9600 bps");
                sMessage = string.Format(sMessage, nPortId);
                try
                {
                    //This is not Warning.
                   
                    var warning = new MessageHandler.Error()
                    {
                        SeverityType = CommonExceptions.Severity.Message,
                        ModuleType = CommonExceptions.Facility.ProjectManager,
                        ErrorMessage = sMessage
                    };
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(warning);

            }
                catch (Exception ex)
            {
                    // If posting the message fails, the exception text is shown in a dialog and
                    // the method goes on to encode the remaining bits.
                    System.Windows.Forms.MessageBox.Show((ex).Message);
                }
            }
            // Only an exact "8" sets the data bit flag; any other value leaves 0x20 clear.
            if (mainPortInformation.DataBits == "8") communicationSettingBits |= 0x20;
            // Any parity other than "Odd" or "Even" leaves both parity bits clear.
            switch (mainPortInformation.Parity)
            {
                case "Odd": communicationSettingBits |= 0x08; break;
                case "Even": communicationSettingBits |= 0x10; break;
            }
            // Only an exact "2" sets the stop bit flag.
            if (mainPortInformation.StopBits == "2") communicationSettingBits |= 0x40;
            // Passes the single trimmed port character, not the parsed number, so the subclass
            // receives the raw text even when parsing failed.
            SetCommunicationSettingsForPort(port, communicationSettingBits);
        }

		/// <summary>
		/// This function sets the communication settings for each port according to project settings
		/// </summary>
		/// <param name="port"></param>
		/// <param name="communicationSettingByte"></param>
		public virtual void SetCommunicationSettingsForPort(string port, byte communicationSettingByte)
		{
		}

        public bool Is128kbEnabled
        {
            get
            {
                return false;
            }

            set
            {
                
            }
        }

        public Enums.EmailCharacterSet EmailTextCharSet
        {
            get
            {
                return Enums.EmailCharacterSet.ASCII;
            }
            set
            {
                
            }
        }

        public Enums.EmailTextEncodingType EmailTextEncoding
        {
            get
            {
                return Enums.EmailTextEncodingType.Base64;
            }
            set
            {
                
            }
        }

        public string EmailCharacterSetString
        {
            get
            {
                return string.Empty;
            }
        }

        public bool IsEncodingEmailSubjectRequired()
        {
            return false;
        }

        #region Methods to Check and Upgrade Fw version based on newly added features

		/// <summary>
		/// This function used to upgrade the firmware version, if the Run / stop selection at power up value exceeds the max value for the current FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
		public virtual void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {

        }

		/// <summary>
		/// This function used to upgrade the firmware version, if the RUN LED flashing option is enabled and if it is not supported by the current FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
		public virtual void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
           
        }

        public virtual void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {

        }

		/// <summary>
		/// This function used to upgrade the firmware version, if theti request execution device setting is enabled and if it is not suported in the current FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
		/// <param name="ladder"></param>
		public virtual void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, ILadder ladder)
        {
            
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if a new Communication format is used in the latest FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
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

		/// <summary>
		/// This function used to upgrade the firmware version, if the Read probibit address setting is added in the latest FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
        public virtual void CheckFWVersionForReadProhibited(ref byte firmwareVersion)
        {
            
        }

        public virtual void CheckFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
            
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if the comm refresh period was refreshed in every 10msec
		/// </summary>
		/// <param name="firmwareVersion"></param>
		public virtual void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
            
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if Clear DRs disabled (A FW Feature) for the Modbus slave  was not supported in the current firmware
		/// </summary>
		/// <param name="firmwareVersion"></param>
		public virtual void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
            
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if kay matrix was not supported in the current firmware
		/// </summary>
		/// <param name="firmwareVersion"></param>
		public virtual void CheckFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
          
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if the temperature control module was not supported in the current firmware
		/// </summary>
		/// <param name="firmwareVersion"></param>
		/// <param name="ladder"></param>
		public virtual void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, ILadder ladder)
        {
           
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if the EnablePT was used in the FW version lower than 3.1
		/// </summary>
		/// <param name="firmwareVersion"></param>
		/// <param name="ladder"></param>
		public virtual void CheckFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, ILadder ladder)
        {
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if the Protected Subroutine setting was used in the latest FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
		/// <param name="ladder"></param>
		public virtual void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, ILadder ladder)
        {
        }

		/// <summary>
		/// This function used to upgrade the firmware version, if the remote host setting is not supported by the current FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
		/// <param name="ladder"></param>
		public virtual void CheckFWVersionForRemoteHost(ref byte firmwareVersion, ILadder ladder)
        {

        }

		/// <summary>
		/// This function used to upgrade the firmware version, if the email address setting is not supported by the current FW version
		/// </summary>
		/// <param name="firmwareVersion"></param>
		/// <param name="ladder"></param>
		public virtual void CheckFWVersionForEmailAddress(ref byte firmwareVersion, ILadder ladder)
        {
            
        }

        /// <summary>
        /// This function is used to Get/Set the Fw version code for the program
        /// </summary>
        public virtual byte FWVersionCode
        {
            get
            {
                return 0;
            }
            set
            {

            }
        }
        #endregion

        #endregion

        #endregion
    }
}
