/*
 * Holds the function area settings of one FC5A PLC configuration in two forms, typed members and
 * the byte image in arrFunctionAreaSettings, and converts between them.
 * InitializeFunctionAreaSetting writes a default image byte by byte and then calls
 * FASToDataMembers to load the members from it. DataMembersToFAS writes the members back at fixed
 * offsets for bytes 0–191. Only when the PLC type is eFC5A_Book does it continue from byte 192 at
 * a running offset, covering the network, SNTP, SMTP, connection and web server block. Many
 * getters read the raw image directly while others read the members, so a change made on one side
 * is seen on the other only after the matching conversion runs. CheckFunctionAreaSettings
 * validates Modbus, remote host, key matrix and email settings, adjusts the port 2 format byte,
 * and stores the minimum firmware version it computes at byte 92; the remaining methods format
 * settings for display, compare them with an uploaded configuration and serve the simulator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This class holds all the Function Area Settings data related to FC5A_Book.
    /// </summary>
    public class FAS_FC5A_Book : FAS
    {
        #region Constructor
        
        /// <summary>
        /// The field initializer first sets webServerSelectedLanguage to an empty string, and this
        /// body then replaces it with the startup language from the global options singleton, so
        /// each new instance starts with the language the application was launched in.
        /// </summary>
        public FAS_FC5A_Book()
        {
            WindLDR.Globals.WindLDROptions.WindLDROptionsData options = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;            
            webServerSelectedLanguage = options.StartupLanguage;
        }

        #endregion

        #region Properties
        
#region FC5A_Book

        /// <summary>
        /// Reserved interrupt / catch / HSC settings (8 bytes)
        /// </summary>
        public ulong ReservedInterruptCatchHSC
        {
            // Stored as the eight bytes at offsets 20–27 of the image;
            // InitializeFunctionAreaSetting fills those bytes with 0xFF, and both conversion
            // methods move all eight bytes as one 64-bit value.
            get { return this.reservedInterruptCatchHSC; }
            set { this.reservedInterruptCatchHSC = value; }
        }

        /// <summary>
        /// System Version – Firmware version information.
        /// </summary>
        public byte SystemVersion
        {
            // DataMembersToFAS writes this value to byte 92, but CheckFunctionAreaSettings later
            // overwrites byte 92 directly with the firmware version it computes, so after a check
            // the image and this member can differ.
            get { return this.systemVersion; }
            set { this.systemVersion = value; }
        }

        /// <summary>
        /// Reserved – must be 0
        /// </summary>
        public byte Reserved1
        {
            get { return this.reserved1; }
            set { this.reserved1 = value; }
        }

        /// <summary>
        /// Special Input Group 1 Settings
        /// </summary>
        public uint SpecialInputGroup1
        {
            // Occupies the four bytes at offset 94. Each special input group is a 12-byte record,
            // a 4-byte special input word followed by an 8-byte overflow/underflow/comparison
            // block, so group n starts at 94 + 12 × (n − 1). GetInputFunctionInputGroup returns
            // this word as an int, and its bit value 4 marks the HSC reset input as used for
            // groups 1 and 4.
            get { return this.specialInputGroup1; }
            set { this.specialInputGroup1 = value; }
        }
        /// <summary>
        /// Overflow  Underflow_ Comparison Output Group1	
        /// </summary>
        public ulong OverflowUnderflowComparisonOutputGroup1
        {
            // The eight bytes at offset 98, right after group 1's special input word;
            // GetHSCComparisonOutputAsString reads comparison 1 from the first two bytes and
            // comparison 2 from the next two, taking them straight from the image rather than from
            // this member.
            get { return this.overflowUnderflowComparisonOutputGroup1; }
            set { this.overflowUnderflowComparisonOutputGroup1 = value; }
        }

        /// <summary>
        /// Special Input Group 2 Settings
        /// </summary>
        public uint SpecialInputGroup2
        {
            // Group 2's special input word, four bytes at offset 106 (94 + 12).
            get { return this.specialInputGroup2; }
            set { this.specialInputGroup2 = value; }
        }

        /// <summary>
        /// Overflow  Underflow_ Comparison Output Group2	
        /// </summary>
        public ulong OverflowUnderflowComparisonOutputGroup2
        {
            // Group 2's eight-byte block at offset 110.
            get { return this.overflowUnderflowComparisonOutputGroup2; }
            set { this.overflowUnderflowComparisonOutputGroup2 = value; }
        }

        /// <summary>
        /// Special Input Group 3 Settings
        /// </summary>
        public uint SpecialInputGroup3
        {
            // Group 3's special input word at offset 118.
            get { return this.specialInputGroup3; }
            set { this.specialInputGroup3 = value; }
        }

        /// <summary>
        /// Overflow  Underflow_ Comparison Output Group3	
        /// </summary>
        public ulong OverflowUnderflowComparisonOutputGroup3
        {
            // Group 3's eight-byte block at offset 122.
            get { return this.overflowUnderflowComparisonOutputGroup3; }
            set { this.overflowUnderflowComparisonOutputGroup3 = value; }
        }

        /// <summary>
        /// Special Input Group 4 Settings
        /// </summary>
        public uint SpecialInputGroup4
        {
            // Group 4's special input word at offset 130; like group 1, group 4 also gets
            // comparison 2, overflow, underflow and reset input rows when high speed counter
            // settings are compared.
            get { return this.specialInputGroup4; }
            set { this.specialInputGroup4 = value; }
        }

        /// <summary>
        /// Overflow  Underflow_ Comparison Output Group4	
        /// </summary>
        public ulong OverflowUnderflowComparisonOutputGroup4
        {
            // Group 4's eight-byte block at offset 134, which ends the group records at byte 141.
            get { return this.overflowUnderflowComparisonOutputGroup4; }
            set { this.overflowUnderflowComparisonOutputGroup4 = value; }
        }

        /// <summary>
        /// Communication Settings Port 3 Mode Select (serial port 3)
        /// </summary>
        public byte[] CommunicationSettingsPort3
        {
            // Five bytes at offset 142 in the order select input, timeout, format, mode, device,
            // the same order SetCommunicationSettingsForPort builds; the per-port getters read
            // these positions straight from the image, e.g. the format byte at 144 and the mode
            // byte at 145.
            get { return this.communicationSettingsPort3; }
            set { this.communicationSettingsPort3 = value; }
        }

        /// <summary>
        /// Communication Settings Port 4 Mode Select (serial port 4)
        /// </summary>
        public byte[] CommunicationSettingsPort4
        {
            // Port 4's five bytes at offset 147 (142 + 5).
            get { return this.communicationSettingsPort4; }
            set { this.communicationSettingsPort4 = value; }
        }

        /// <summary>
        /// Communication Settings Port 5 Mode Select (serial port 5)
        /// </summary>
        public byte[] CommunicationSettingsPort5
        {
            // Port 5's five bytes at offset 152.
            get { return this.communicationSettingsPort5; }
            set { this.communicationSettingsPort5 = value; }
        }

        /// <summary>
        /// Communication Settings Port 6 Mode Select (serial port 6)
        /// </summary>
        public byte[] CommunicationSettingsPort6
        {
            // Port 6's five bytes at offset 157.
            get { return this.communicationSettingsPort6; }
            set { this.communicationSettingsPort6 = value; }
        }

        /// <summary>
        /// Communication Settings Port 7 Mode Select (serial port 7)
        /// </summary>
        public byte[] CommunicationSettingsPort7
        {
            // Port 7's five bytes at offset 162, ending at 166 just before the option pairs.
            get { return this.communicationSettingsPort7; }
            set { this.communicationSettingsPort7 = value; }
        }

        /// <summary>
        /// Communication Settings Port 8 Mode Select (serial port 8)
        /// </summary>
        public byte[] CommunicationSettingsPort8
        {
            get { return this.communicationSettingsPort8; }
            set { this.communicationSettingsPort8 = value; }
        }

        /// <summary>
        /// Communication Settings Port 9 Mode Select (serial port 9)
        /// </summary>
        public byte[] CommunicationSettingsPort9
        {
            get { return this.communicationSettingsPort9; }
            set { this.communicationSettingsPort9 = value; }
        }

        /// <summary>
        /// Communication Options Port 3
        /// </summary>
        public byte[] CommunicationOptions3
        {
            // Two bytes at offset 167. As a 16-bit value, bit 15 (0x8000) is the
            // one-frame-at-a-time flag read by GetPortSingleDrRequest, the lower 15 bits are the
            // wait time shown by GetPortTransmissionWaitTime, and the whole value is shown as a
            // data register number by GetPortStatusDR.
            get { return this.communicationOptions3; }
            set { this.communicationOptions3 = value; }
        }

        /// <summary>
        /// Communication Options Port 4
        /// </summary>
        public byte[] CommunicationOptions4
        {
            // Port 4's option pair at offset 169.
            get { return this.communicationOptions4; }
            set { this.communicationOptions4 = value; }
        }

        /// <summary>
        /// Communication Options Port 5
        /// </summary>
        public byte[] CommunicationOptions5
        {
            // Port 5's option pair at offset 171.
            get { return this.communicationOptions5; }
            set { this.communicationOptions5 = value; }
        }

        /// <summary>
        /// Communication Options Port 6
        /// </summary>
        public byte[] CommunicationOptions6
        {
            // Port 6's option pair at offset 173.
            get { return this.communicationOptions6; }
            set { this.communicationOptions6 = value; }
        }

        /// <summary>
        /// Communication Options Port 7
        /// </summary>
        public byte[] CommunicationOptions7
        {
            // Port 7's option pair at offsets 175–176.
            get { return this.communicationOptions7; }
            set { this.communicationOptions7 = value; }
        }

        /// <summary>
        /// Reserved (14 bytes)
        /// </summary>
        public byte[] Reserved14
        {
            // Fourteen bytes at 178–191, the last area of the common layout before the eFC5A_Book
            // block begins.
            get { return this.reserved14; }
            set { this.reserved14 = value; }
        }

        /// <summary>
        /// Host Name for the PLC
        /// </summary>
        public byte[] NetworkHostName
        {
            // First field of the eFC5A_Book block, starting at byte 192; with the declared 30-byte
            // size it ends at 221, and its length decides where every later field of the block
            // lands. GetHostNameAsString shows it as text up to the first zero byte.
            get { return this.networkHostName; }
            set { this.networkHostName = value; }
        }

        /// <summary>
        /// 0: IP settings from setting ROM, 1: DHCP, 2: IP settings from data registers
        /// </summary>
        public byte NetworkDhcpIp
        {
            // One byte right after the host name, at 222 with the declared sizes. It selects what
            // the IP address, subnet mask and default gateway displays show; any value other than
            // 0, 1 or 2 leaves those displays empty.
            get { return this.networkDhcpIp; }
            set { this.networkDhcpIp = value; }
        }

        /// <summary>
        /// Network IP Address of the FC5A
        /// </summary>
        public byte[] NetworkIpAddress
        {
            // Four bytes at 223–226; shown in dotted form only when NetworkDhcpIp is 0.
            get { return this.networkIpAddress; }
            set { this.networkIpAddress = value; }
        }

        /// <summary>
        /// Network Subnet Mask
        /// </summary>
        public byte[] NetworkSubnetMask
        {
            // Four bytes at 227–230, shown under the same rule as the IP address.
            get { return this.networkSubnetMask; }
            set { this.networkSubnetMask = value; }
        }

        /// <summary>
        /// Network Default Gateway
        /// </summary>
        public byte[] NetworkDefaultGateway
        {
            // Four bytes at 231–234, shown under the same rule as the IP address.
            get { return this.networkDefaultGateway; }
            set { this.networkDefaultGateway = value; }
        }

        /// <summary>
        /// Name Resolution (DNS) 0: IP settings from setting ROM, 1: DHCP, 2: IP settings from data registers
        /// </summary>
        public byte NetworkDhcpDns
        {
            // One byte at 235, read by both DNS displays in the same way NetworkDhcpIp is read by
            // the address displays.
            get { return this.networkDhcpDns; }
            set { this.networkDhcpDns = value; }
        }

        /// <summary>
        /// Network Primary DNS Server
        /// </summary>
        public byte[] NetworkPrimaryDns
        {
            // Four bytes at 236–239.
            get { return this.networkPrimaryDns; }
            set { this.networkPrimaryDns = value; }
        }

        /// <summary>
        /// Network Secondary DNS Server
        /// </summary>
        public byte[] NetworkSecondaryDns
        {
            // Four bytes at 240–243.
            get { return this.networkSecondaryDns; }
            set { this.networkSecondaryDns = value; }
        }

        /// <summary>
        /// Enable SNTP adjustment
        /// </summary>
        public byte SntpSetting
        {
            // One byte at 244; only the value 1 counts as enabled in
            // GetSntpClockAdjustmentEnabled, and the SNTP detail rows of a comparison are added
            // only when both sides are enabled.
            get { return this.sntpSetting; }
            set { this.sntpSetting = value; }
        }

        /// <summary>
        /// SNTP Server
        /// </summary>
        public byte SntpServerSetting
        {
            // One byte at 245; the default image sets it to 1.
            get { return this.sntpServerSetting; }
            set { this.sntpServerSetting = value; }
        }

        /// <summary>
        /// SNTP Server Address
        /// </summary>
        public byte[] SntpServerAddress
        {
            // Forty bytes at 246–285, shown as text up to the first zero byte.
            get { return this.sntpServerAddress; }
            set { this.sntpServerAddress = value; }
        }
        
        /// <summary>
        /// SNTP Server Port
        /// </summary>
        public ushort SntpServerPort
        {
            // Two bytes at 710 with the declared sizes, placed after the connection blocks rather
            // than next to the server address.
            get { return this.sntpServerPort; }
            set { this.sntpServerPort = value; }
        }

        /// <summary>
        /// SNTP Update Date
        /// </summary>
        public byte SntpUpdateDate
        {
            // One byte at 286: 0 means at start-up, 1 every day, and 2 to 8 Sunday through
            // Saturday; other values display as empty text.
            get { return this.sntpUpdateDate; }
            set { this.sntpUpdateDate = value; }
        }

        /// <summary>
        /// SNTP Update Time
        /// </summary>
        public byte SntpUpdateTime
        {
            // One byte at 287, used as the hour of a DateTime for display, so it must be 0–23 for
            // GetSntpUpdateTimeAsString to succeed.
            get { return this.sntpUpdateTime; }
            set { this.sntpUpdateTime = value; }
        }

        /// <summary>
        /// SNTP Time Zone
        /// </summary>
        public byte SntpTimeZone
        {
            // One byte at 288 that GetSntpTimezoneAsString treats as a signed count of 15-minute
            // units.
            get { return this.sntpTimeZone; }
            set { this.sntpTimeZone = value; }
        }

        /// <summary>
        /// SMTP Server setting
        /// </summary>
        public byte SmtpServerSetting
        {
            // One byte at 289; the default image sets it to 1.
            get { return this.smtpServerSetting; }
            set { this.smtpServerSetting = value; }
        }

        /// <summary>
        /// SMTP Server Address
        /// </summary>
        public byte[] SmtpServerAddress
        {
            // Forty bytes at 290–329; CheckFunctionAreaSettings reports missing SMTP settings only
            // when this, the sender address and the sender name all read as empty.
            get { return this.smtpServerAddress; }
            set { this.smtpServerAddress = value; }
        }

        /// <summary>
        /// SMTP Server Port No
        /// </summary>
        public ushort SmtpServerPort
        {
            // Two bytes at 708 with the declared sizes, next to the SNTP port rather than the
            // server address.
            get { return this.smtpServerPort; }
            set { this.smtpServerPort = value; }
        }

        /// <summary>
        /// Sender Email Address
        /// </summary>
        public byte[] SenderEmailAddress
        {
            // Forty bytes at 330–369.
            get { return this.senderEmailAddress; }
            set { this.senderEmailAddress = value; }
        }

        /// <summary>
        /// Sender Name
        /// </summary>
        public byte[] SenderName
        {
            // Forty bytes at 370–409.
            get { return this.senderName; }
            set { this.senderName = value; }
        }

        /// <summary>
        /// Email Authentication Settings 
        /// </summary>
        public byte SmtpAuthSetting
        {
            // One byte at 410; only the value 1 counts as enabled.
            get { return this.smtpAuthSetting; }
            set { this.smtpAuthSetting = value; }
        }

        /// <summary>
        /// Email Authentication User Name
        /// </summary>
        public byte[] SmtpAccountName
        {
            // Forty bytes at 411–450.
            get { return this.smtpAccountName; }
            set { this.smtpAccountName = value; }
        }

        /// <summary>
        /// Use Email Settings from Data Registers
        /// </summary>
        public string UseDRToConfigureEmailSetting
        {
            // Operand text naming a data register. It is written only when
            // IsUseDRToConfigureEmailSettingChecked is 1, as the two low bytes of its allocation
            // number, and FASToDataMembers rebuilds it from "D" plus that number; with the flag
            // off it is read back as an empty string.
            get { return this.useDRToConfEmailSetting; }
            set { this.useDRToConfEmailSetting = value; }
        }

        /// <summary>
        /// Use Email Settings from Data Registers
        /// </summary>
        public byte IsUseDRToConfigureEmailSettingChecked
        {
            // One byte at 771; the value 1 switches on the two-byte data register slot that
            // follows, and any other value leaves a one-byte slot.
            get { return this.isUseDRToConfigureEmailSettingChecked; }
            set { this.isUseDRToConfigureEmailSettingChecked = value; }
        }

        /// <summary>
        /// Email Authentication Password
        /// </summary>
        public byte[] SmtpAccountPassword
        {
            // Forty bytes at 451–490; GetSmtpAuthPasswordAsString shows it masked.
            get { return this.smtpAccountPassword; }
            set { this.smtpAccountPassword = value; }
        }

        /// <summary>
        /// Email Text Character Bit Length
        /// </summary>
        public byte EmailTextBitLength
        {
            // The value written at byte 492 comes only from EmailTextCharSet, so reading that byte
            // back in FASToDataMembers has no lasting effect.
            get
            {
                // ASCII and ISO2022JP map to 1 and GB2312, ISO88591 and UTF8 map to 2; the default
                // image stores character set code 5, which loads as UTF8, and bit length 2, which
                // agrees with this mapping.
                WindLDR.Globals.Enums.EmailCharacterSet charSet = this.EmailTextCharSet;
                switch( charSet )
                {
                    case WindLDR.Globals.Enums.EmailCharacterSet.ASCII:
                    case WindLDR.Globals.Enums.EmailCharacterSet.ISO2022JP:
                        return 1;

                    case WindLDR.Globals.Enums.EmailCharacterSet.GB2312:
                    case WindLDR.Globals.Enums.EmailCharacterSet.ISO88591:
                    case WindLDR.Globals.Enums.EmailCharacterSet.UTF8:
                        return 2;
                }

                // should not get here.
                return 1;
            }
            set
            {
                // no-op because character set is the determinant
            }
        }
        
        /// <summary>
        /// Decimal Symbol
        /// </summary>
        public WindLDR.Globals.Enums.EnumEmailDecimalSymbol DecimalSymbol
        {
            // Written as one byte at 495: Comma becomes 1 and every other value 0, while reading
            // maps 1 to Comma and everything else to Period. GetEmailSeperatingCharacterlAsString
            // also derives the separating character from this value.
            get { return this.decimalSymbol; }
            set { this.decimalSymbol = value; }
        }

        /// <summary>
        /// Email Seperator
        /// </summary>
        public WindLDR.Globals.Enums.EnumEmailSeperator Seperator
        {
            get { return this.seperator; }
            set { this.seperator = value; }
        }

        /// <summary>
        /// Enable Data Register Monitoring
        /// </summary>
        public bool EnableDataRegisterMonitoring
        {
            // Held only as a member, outside the byte image; GetEnableDataRegisterMonitoring
            // returns false for every PLC type except eFC5A_Book whatever this value is.
            get { return this.enableDataRegisterMonitoring; }
            set { this.enableDataRegisterMonitoring = value; }
        }

        /// <summary>
        /// Monitoring Interval for Network Settings
        /// </summary>
        public int MonitoringInterval
        {
            // Held only as a member; defaults to 1000 and is shown by GetMonitoringInterval only
            // for eFC5A_Book.
            get { return this.monitoringInterval; }
            set { this.monitoringInterval = value; }
        }

        /// <summary>
        /// Redirect location for the web server
        /// </summary>
        public string RedirectLocation
        {
            // Held only as a member; GetRedirectLocation returns it only for eFC5A_Book.
            get { return this.redirectLocation; }
            set { this.redirectLocation = value; }
        }

        /// <summary>
        /// Selected language for the web server
        /// </summary>
        public string WebServerSelectedLanguage
        {
            // Seeded by the constructor from the startup language; GetWebServerSelectedLanguage
            // returns it only for eFC5A_Book.
            get { return this.webServerSelectedLanguage; }
            set { this.webServerSelectedLanguage = value; }
        }

        /// <summary>
        /// Monitoring Interval for Monitor Page
        /// </summary>
        public int TrendMonitorInterval
        {
            // Held only as a member with a default of 3; GetTrendMonitorInterval returns it only
            // for eFC5A_Book.
            get { return this.trendMonitorInterval; }
            set { this.trendMonitorInterval = value; }
        }

        /// <summary>
        /// webserver enable options
        /// </summary>
        public byte EnableWSOptions
        {
            // One byte at 770; bit value 2 enables the web server and bit value 1 enables SSL, so
            // the default 2 means web server on and SSL off.
            get { return this.enableWSOptions; }
            set { this.enableWSOptions = value; }
        }

        /// <summary>
        /// UserName For WebServer
        /// </summary>
        public byte[] WebServerUserName
        {
            // Forty bytes at 712–751, shown as text up to the first zero byte.
            get { return this.webServerUserName; }
            set { this.webServerUserName = value; }
        }

        /// <summary>
        /// Password for WebServer
        /// </summary>
        public byte[] WebServerPassword
        {
            // Sixteen bytes at 752–767; GetWebServerPassword masks it and
            // GetActualWebServerPassword returns it as text.
            get { return this.webServerPassword; }
            set { this.webServerPassword = value; }
        }

        /// <summary>
        /// WebServer Port Number
        /// </summary>
        public byte[] WebServerPortNumber
        {
            // Two bytes at 768–769, turned into a port number with BitConverter.ToUInt16, so the
            // array must hold at least two bytes.
            get { return this.webServerPortNumber; }
            set { this.webServerPortNumber = value; }
        }

        /// <summary>
        /// PING timeout in seconds
        /// </summary>
        public byte PingTimeout
        {
            // One byte at 494; the default image sets 1, and GetPingTimeoutAsString appends a
            // seconds unit.
            get { return this.pingTimeout; }
            set { this.pingTimeout = value; }
        }

        /// <summary>
        /// Maintenance Server Settings
        /// </summary>
        public MaintenanceServerSettings MaintenanceCommunicationServer
        {
            // Serialized through GetBinaryData into the slot at 496 and loaded back through
            // SetBinaryData from a fixed 30-byte slice, so 496–525 with a 30-byte payload.
            get { return this.maintenanceCommunicationServer; }
            set { this.maintenanceCommunicationServer = value; }
        }

        /// <summary>
        /// Gets or sets the client connection settings
        /// This array size is 3
        /// </summary>
        public ConnectionSettings[] ClientConnections
        {
            // Each element maps to one of the 18-byte slots read from 526 onward; the elements are
            // created by InitializeFunctionAreaSetting, and both conversions index exactly three
            // of them.
            get { return this.clientConnections; }
            set { this.clientConnections = value; }
        }

        /// <summary>
        /// Gets or sets the server connection settings
        /// This array size is 8
        /// </summary>
        public ConnectionSettings[] ServerConnections
        {
            // Each element maps to a 16-byte slot starting at 580 with the declared sizes; both
            // conversions index exactly eight.
            get { return this.serverConnections; }
            set { this.serverConnections = value; }
        }

        /// <summary>
        /// Reserved (906 bytes)
        /// </summary>
        public byte[] ReservedFC5AD12
        {
            // The 906 bytes after the data register email slot; they start at 773 when the flag is
            // not 1 and at 774 when it is.
            get { return this.reservedFC5AD12; }
            set { this.reservedFC5AD12 = value; }
        }
        #endregion
        
#endregion

        #region Helper Methods

        /// <summary>
        /// Convert data members to Function Area Settings(byte array) - FC5A_Book - Version 1.2
        /// </summary>
        public override void DataMembersToFAS()
        {
            // Program+CRC Bytes 0-1
            WriteToArray(this.arrFunctionAreaSettings, 0, CRCCode, 2 );

            // PLC Code byte 2
            WriteToArray(this.arrFunctionAreaSettings, 2, this.PLCCode, 1);

            // User program size bytes 3-5
            WriteToArray(this.arrFunctionAreaSettings, 3, UserProgramSize, 3);

            // Stop input group byte 6
            WriteToArray(this.arrFunctionAreaSettings, 6, this.StopInput, 1);
            
            // Bytes 0–191 use fixed offsets, so each WriteToArray call here stands alone and
            // reordering them does not move any field; the reset input is the single byte after
            // the stop input.
            WriteToArray(this.arrFunctionAreaSettings, 7, this.ResetInput, 1 );
            
            // Internal Relays first and last ops bytes 8-11
            WriteToArray(this.arrFunctionAreaSettings, 8, this.InternalRelayFirstOperand, 2 );
            // Each first/last pair is two bytes, so the last operand sits two bytes after the
            // first: 8/10 for internal relays, 12/14 for shift registers and 16/18 for data
            // registers.
            WriteToArray(this.arrFunctionAreaSettings, 10, this.InternalRelayLastOperand, 2 );
            
            // SFR register first and last ops bytes 12-15
            WriteToArray(this.arrFunctionAreaSettings, 12, this.ShiftRegisterFirstOperand, 2 );
            WriteToArray(this.arrFunctionAreaSettings, 14, this.ShiftRegisterLastOperand, 2 );
            
            // Data register first and last ops bytes 16-19 
            WriteToArray(this.arrFunctionAreaSettings, 16, this.DataRegisterFirstOperand, 2 );
            WriteToArray(this.arrFunctionAreaSettings, 18, this.DataRegisterLastOperand, 2 );

            // Reserved interrupt catch HSC bytes 20-27 
            WriteToArray(this.arrFunctionAreaSettings, 20, this.reservedInterruptCatchHSC, 8 );

            // Input filter bytes 28-31, 32
            WriteToArray(this.arrFunctionAreaSettings, 28, InputFilterGroup1, 1 );
            // Input filter groups 2–4 follow group 1 one byte each at 29–31, and the timer
            // interrupt interval takes byte 32.
            WriteToArray(this.arrFunctionAreaSettings, 29, InputFilterGroup2, 1 );
            WriteToArray(this.arrFunctionAreaSettings, 30, InputFilterGroup3, 1 );
            WriteToArray(this.arrFunctionAreaSettings, 31, InputFilterGroup4, 1 );
            WriteToArray(this.arrFunctionAreaSettings, 32, TimerInterruptInterval, 1);

            // Comm Settings bytes 33-72
            WriteToArray(this.arrFunctionAreaSettings, 33, this.CommunicationParametersPort1, 4 );
            // Port 2's four parameter bytes at 37 follow port 1's at 33; within each block the
            // per-port getters read select input at +0, timeout at +1, format at +2 and mode at
            // +3, e.g. port 2's mode byte at 40.
            WriteToArray(this.arrFunctionAreaSettings, 37, this.CommunicationParametersPort2, 4 );
            // The device numbers for ports 1 and 2 sit apart from their parameter blocks, at 41
            // and 42.
            WriteToArray(this.arrFunctionAreaSettings, 41, this.CommunicationDeviceNoPort1, 1 );
            WriteToArray(this.arrFunctionAreaSettings, 42, this.CommunicationDeviceNoPort2, 1 );
            // The 31 datalink bytes fill 43–73; nothing else writes byte 73.
            WriteToArray(this.arrFunctionAreaSettings, 43, this.DatalinkCommunicationSettings, 31 );

            // bytes 74-75
            WriteToArray(this.arrFunctionAreaSettings, 74, this.RunStopSelectionAtError, 1 );
            // Byte 75 also carries the memory cartridge upload bit (0x40) that
            // CheckFWVersionForMemoryCartridgeUpload tests in the image.
            WriteToArray(this.arrFunctionAreaSettings, 75, this.UserProgramProtectionMode, 1 );
            
            // Bytes 76-83
            WriteToArray(this.arrFunctionAreaSettings, 76, this.UserProgramProtectionPassword, 8 );

            // byte 84
            WriteToArray(this.arrFunctionAreaSettings, 84, this.ClockCartridgeAccuracy, 1 );
            
            // bytes 85-87
            WriteToArray(this.arrFunctionAreaSettings, 85, this.AddressExpansionDataRegisterAreaStart, 2 );
            // The AS-Interface master takes the byte after the two-byte address expansion start at
            // 85–86.
            WriteToArray(this.arrFunctionAreaSettings, 87, this.ASInterfaceMaster, 1 );
            
            // bytes 88-91
            WriteToArray(this.arrFunctionAreaSettings, 88, this.CounterFirstOperand, 2 );
            // The counter range pair sits at 88/90; GetClearCNTFrom and GetClearCNTTo return these
            // members rather than reading the image.
            WriteToArray(this.arrFunctionAreaSettings, 90, this.CounterLastOperand, 2 );
            
            // byte 92
            WriteToArray(this.arrFunctionAreaSettings, 92, (byte)this.SystemVersion, 1 );

            // byte 93
            byte flags = this.RunStopSelectionAtPowerUp;
            // Byte 93 packs several settings: the run/stop selection at power-up supplies the low
            // bits and the three options OR in 4, 8 and 16. For example, a power-up selection of 1
            // with 10 ms refresh and 128 kB enabled gives 1 | 4 | 16 = 21; FASToDataMembers splits
            // it back with the masks 3, 4, 8 and 16.
            if (this.IsRefreshIn10msSelected)
            {
                flags |= 4;
            }
            if (this.IsClearDRsForSlaveAddresses)
            {
                flags |= 8;
            }
            if (this.Is128kbEnabled)
            {
                flags |= 16;
            }
            WriteToArray(this.arrFunctionAreaSettings, 93, flags, 1 );
                     
            // bytes 94-141
            WriteToArray(this.arrFunctionAreaSettings, 94, this.SpecialInputGroup1, 4 );
            // Special input words go at 94, 106, 118 and 130, twelve bytes apart because each
            // group's 8-byte block sits between them.
            WriteToArray(this.arrFunctionAreaSettings, 106, this.SpecialInputGroup2, 4 );
            WriteToArray(this.arrFunctionAreaSettings, 118, this.SpecialInputGroup3, 4 );
            WriteToArray(this.arrFunctionAreaSettings, 130, this.SpecialInputGroup4, 4 );
            // The 8-byte blocks at 98, 110, 122 and 134 fill the gaps after each 4-byte special
            // input word, so writing them after all four words overlaps nothing.
            WriteToArray(this.arrFunctionAreaSettings, 98, this.OverflowUnderflowComparisonOutputGroup1, 8 );
            WriteToArray(this.arrFunctionAreaSettings, 110, this.OverflowUnderflowComparisonOutputGroup2, 8 );
            WriteToArray(this.arrFunctionAreaSettings, 122, this.OverflowUnderflowComparisonOutputGroup3, 8 );
            WriteToArray(this.arrFunctionAreaSettings, 134, this.OverflowUnderflowComparisonOutputGroup4, 8 );
            
            // Comm Settings bytes 142-191
            WriteToArray(this.arrFunctionAreaSettings, 142, this.CommunicationSettingsPort3, 5 );
            // Ports 4–7 continue the 5-byte stride from 142: 147, 152, 157 and 162, ending at 166.
            WriteToArray(this.arrFunctionAreaSettings, 147, this.CommunicationSettingsPort4, 5 );
            WriteToArray(this.arrFunctionAreaSettings, 152, this.CommunicationSettingsPort5, 5 );
            WriteToArray(this.arrFunctionAreaSettings, 157, this.CommunicationSettingsPort6, 5 );
            WriteToArray(this.arrFunctionAreaSettings, 162, this.CommunicationSettingsPort7, 5 );
            
            // Array.Copy writes the whole option array, not a fixed count, so each array must stay
            // two bytes long or it would spill into the next port's options; the five arrays
            // together fill 167–176.
            Array.Copy(this.CommunicationOptions3, 0, this.arrFunctionAreaSettings, 167, this.CommunicationOptions3.Length );
            Array.Copy(this.CommunicationOptions4, 0, this.arrFunctionAreaSettings, 169, this.CommunicationOptions4.Length );
            Array.Copy(this.CommunicationOptions5, 0, this.arrFunctionAreaSettings, 171, this.CommunicationOptions5.Length );
            Array.Copy(this.CommunicationOptions6, 0, this.arrFunctionAreaSettings, 173, this.CommunicationOptions6.Length );
            Array.Copy(this.CommunicationOptions7, 0, this.arrFunctionAreaSettings, 175, this.CommunicationOptions7.Length );
            
            // Watchdog Timer Setting byte 177
            WriteToArray(this.arrFunctionAreaSettings, 177, WatchdogTimerSetting, 1);
            
            // Reserved 14 byte
            WriteToArray(this.arrFunctionAreaSettings, 178, this.Reserved14, 14);


            // Additional entries added for SG Model 
            if (this.GetPLCTypeAsEnum() == WindLDR.Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {

                // From here each field is written at a running offset that advances by the field's
                // real length, so with the declared sizes the host name starts at 192 and the
                // block's layout follows from the array sizes. Resizing any array here moves every
                // later field and must be matched in FASToDataMembers and
                // InitializeFunctionAreaSetting, which walk the same order.
                int nStartPosition = 192;

                // Host name, 30 bytes with the declared size, at 192–221.
                Array.Copy(this.NetworkHostName, 0, this.arrFunctionAreaSettings, nStartPosition, this.NetworkHostName.Length);
                nStartPosition += this.NetworkHostName.Length;

                // IP source byte at 222.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkDhcpIp, 1);
                nStartPosition += 1;

                // Address, subnet mask and gateway follow as three 4-byte arrays at 223–234.
                Array.Copy(this.NetworkIpAddress, 0, this.arrFunctionAreaSettings, nStartPosition, this.NetworkIpAddress.Length);
                nStartPosition += this.NetworkIpAddress.Length;

                Array.Copy(this.NetworkSubnetMask, 0, this.arrFunctionAreaSettings, nStartPosition, this.NetworkSubnetMask.Length);
                nStartPosition += this.NetworkSubnetMask.Length;

                Array.Copy(this.NetworkDefaultGateway, 0, this.arrFunctionAreaSettings, nStartPosition, this.NetworkDefaultGateway.Length);
                nStartPosition += this.NetworkDefaultGateway.Length;

                // DNS source byte at 235, followed by both DNS arrays at 236–243.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkDhcpDns, 1);
                nStartPosition += 1;

                Array.Copy(this.NetworkPrimaryDns, 0, this.arrFunctionAreaSettings, nStartPosition, this.NetworkPrimaryDns.Length);
                nStartPosition += this.NetworkPrimaryDns.Length;

                Array.Copy(this.NetworkSecondaryDns, 0, this.arrFunctionAreaSettings, nStartPosition, this.NetworkSecondaryDns.Length);
                nStartPosition += this.NetworkSecondaryDns.Length;

                // SNTP enable and SNTP server setting bytes at 244 and 245.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpSetting, 1);
                nStartPosition += 1;

                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpServerSetting, 1);
                nStartPosition += 1;

                // The 40-byte SNTP server address at 246–285; the SNTP port is stored much later,
                // after the connection blocks.
                Array.Copy(this.SntpServerAddress, 0, this.arrFunctionAreaSettings, nStartPosition, this.SntpServerAddress.Length);
                nStartPosition += this.SntpServerAddress.Length;

                // Update date, update time and time zone take 286, 287 and 288.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpUpdateDate, 1);
                nStartPosition += 1;

                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpUpdateTime, 1);
                nStartPosition += 1;

                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpTimeZone, 1);
                nStartPosition += 1;

                // SMTP server setting at 289.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpServerSetting, 1);
                nStartPosition += 1;

                // SMTP server address, sender address and sender name are three 40-byte texts at
                // 290–409.
                Array.Copy(this.SmtpServerAddress, 0, this.arrFunctionAreaSettings, nStartPosition, this.SmtpServerAddress.Length);
                nStartPosition += this.SmtpServerAddress.Length;

                Array.Copy(this.SenderEmailAddress, 0, this.arrFunctionAreaSettings, nStartPosition, this.SenderEmailAddress.Length);
                nStartPosition += this.SenderEmailAddress.Length;

                Array.Copy(this.SenderName, 0, this.arrFunctionAreaSettings, nStartPosition, this.SenderName.Length);
                nStartPosition += this.SenderName.Length;

                // Authentication flag at 410, then account name and password, 40 bytes each, at
                // 411–490.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpAuthSetting, 1);
                nStartPosition += 1;

                Array.Copy(this.SmtpAccountName, 0, this.arrFunctionAreaSettings, nStartPosition, this.SmtpAccountName.Length);
                nStartPosition += this.SmtpAccountName.Length;

                Array.Copy(this.SmtpAccountPassword, 0, this.arrFunctionAreaSettings, nStartPosition, this.SmtpAccountPassword.Length);
                nStartPosition += this.SmtpAccountPassword.Length;

                // Character set code at 491: ASCII and any value the switch does not list stay 1,
                // ISO2022JP is 2, GB2312 3, ISO88591 4 and UTF8 5; FASToDataMembers reverses this
                // and maps every other code to ASCII.
                byte bEmailTextCharSet = 1;
                switch( EmailTextCharSet )
                {
                    case WindLDR.Globals.Enums.EmailCharacterSet.ISO2022JP:     bEmailTextCharSet = 2; break;
                    case WindLDR.Globals.Enums.EmailCharacterSet.GB2312:     bEmailTextCharSet = 3; break;
                    case WindLDR.Globals.Enums.EmailCharacterSet.ISO88591:     bEmailTextCharSet = 4; break;
                    case WindLDR.Globals.Enums.EmailCharacterSet.UTF8:     bEmailTextCharSet = 5; break;
                }

                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, bEmailTextCharSet, 1);
                nStartPosition += 1;

                // Byte 492 holds the bit length the property derives from the character set, so it
                // cannot be set independently of it.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.EmailTextBitLength, 1);
                nStartPosition += 1;

                // Byte 493 holds 2 for any encoding other than NoEncoding and 0 otherwise; reading
                // treats any nonzero byte as Base64.
                byte bEmailTextEncoding = 0;
                if( EmailTextEncoding != WindLDR.Globals.Enums.EmailTextEncodingType.NoEncoding ){ bEmailTextEncoding = 2; }else{ bEmailTextEncoding = 0; }
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, bEmailTextEncoding, 1);
                nStartPosition += 1;

                // Ping timeout at 494.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.PingTimeout, 1);
                nStartPosition += 1;

                // Decimal symbol at 495: Comma is 1 and everything else 0.
                byte bDecimalSymbol = 0;
                switch( DecimalSymbol )
                {
                    case WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Comma:     bDecimalSymbol = 1; break;
                }
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, bDecimalSymbol, 1);
                nStartPosition += 1;

                // Maintenance server data starts at 496. Its actual length advances the offset
                // here, while FASToDataMembers always reads back exactly 30 bytes, so
                // GetBinaryData must yield 30 bytes for both sides to line up.
                byte[] maintenanceServerData = maintenanceCommunicationServer.GetBinaryData();
                Array.Copy(maintenanceServerData, 0, this.arrFunctionAreaSettings, nStartPosition, maintenanceServerData.Length);
                nStartPosition += maintenanceServerData.Length;

                // The three client connections follow; FASToDataMembers reads them as 18 bytes
                // each, so with matching lengths they occupy 526–579. Each element must already
                // exist, which InitializeFunctionAreaSetting ensures by creating them.
                for (int index = 0; index < 3; index++)
                {
                    byte[] temp = clientConnections[index].GetBinaryData();
                    Array.Copy(temp, 0, this.arrFunctionAreaSettings, nStartPosition, temp.Length);
                    nStartPosition += temp.Length;
                }

                // Eight server connections, read back as 16 bytes each, fill 580–707 when the
                // lengths match.
                for (int index = 0; index < 8; index++)
                {
                    byte[] temp = ServerConnections[index].GetBinaryData();
                    Array.Copy(temp, 0, this.arrFunctionAreaSettings, nStartPosition, temp.Length);
                    nStartPosition += temp.Length;
                }

                // SMTP port as two bytes at 708, then the SNTP port at 710.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpServerPort, 2);
                nStartPosition += 2;

                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpServerPort, 2);
                nStartPosition += 2;

                // Web server user name (40 bytes) at 712 and password (16 bytes) at 752.
                Array.Copy(this.WebServerUserName, 0, this.arrFunctionAreaSettings, nStartPosition, this.WebServerUserName.Length);
                nStartPosition += this.WebServerUserName.Length;

                Array.Copy(this.WebServerPassword, 0, this.arrFunctionAreaSettings, nStartPosition, this.WebServerPassword.Length);
                nStartPosition += this.WebServerPassword.Length;

                // Web server port bytes at 768–769, then the options byte at 770.
                Array.Copy(this.WebServerPortNumber, 0, this.arrFunctionAreaSettings, nStartPosition, this.WebServerPortNumber.Length);
                nStartPosition += this.WebServerPortNumber.Length;

                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, this.EnableWSOptions, 1);
                nStartPosition += 1;

                // The data register email flag at 771 decides the size of the slot that follows.
                WriteToArray(this.arrFunctionAreaSettings, nStartPosition, (byte)this.IsUseDRToConfigureEmailSettingChecked, 1);
                nStartPosition += 1;

                // With the flag at 1 the slot is two bytes at 772–773 holding the data register
                // number; otherwise it is one byte at 772. Everything after it, including the
                // reserved block, shifts by one byte depending on the flag, and FASToDataMembers
                // follows the same rule.
                if( IsUseDRToConfigureEmailSettingChecked == 1 )
                {
                    // BitConverter.GetBytes returns the value's bytes in machine order and only
                    // the first two are copied, so on a little-endian machine the low 16 bits of
                    // the allocation number land low byte first; FASToDataMembers reads them back
                    // with BitConverter.ToUInt16 in the same order.
                    byte[] useDRToconfEmail = BitConverter.GetBytes(WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(UseDRToConfigureEmailSetting));
                    Array.Copy(useDRToconfEmail, 0, this.arrFunctionAreaSettings, nStartPosition, 2);
                    nStartPosition += 2;
                }
                else
                {
                    // Without the flag the one-byte slot receives the flag value itself.
                    WriteToArray(this.arrFunctionAreaSettings, nStartPosition, (byte)this.IsUseDRToConfigureEmailSettingChecked, 1);
                    nStartPosition += 1;
                }

                // The 906 reserved bytes close the block, starting at 773 or 774 depending on the
                // flag.
                Array.Copy(this.ReservedFC5AD12, 0, this.arrFunctionAreaSettings, nStartPosition, this.ReservedFC5AD12.Length);
                nStartPosition += this.ReservedFC5AD12.Length;
            }
        }
        /// <summary>
        /// Runs last in FASToDataMembers so that the m_StopInput and m_ResetInput fields mirror
        /// bytes 6 and 7 of the image after the load; each value is narrowed to a byte for the call
        /// and widened back to ushort.
        /// </summary>
        private void CopyToLocalVariables()
        {
            // Reads one byte each: the stop input at byte 6 and the reset input at byte 7.
            m_StopInput = (ushort)ReadByteFromArray(this.arrFunctionAreaSettings, 6, (byte)m_StopInput );
            m_ResetInput = (ushort)ReadByteFromArray(this.arrFunctionAreaSettings, 7, (byte)m_ResetInput );
        }
        /// <summary>
        /// Convert Function Area Settings(byte array) to data members - FC5A_Book - Version 1.2
        /// </summary>
        public override void FASToDataMembers()
        {

            // Program+ CRC code Bytes 0-1
            CRCCode = ReadUInt16FromArray(this.arrFunctionAreaSettings, 0, CRCCode);

            // Bytes 2-5
            PLCCode = ReadByteFromArray(this.arrFunctionAreaSettings, 2, PLCCode);
            UserProgramSize = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 3, UserProgramSize);

            // bytes 6-7 Start/Stop button groups
            StopInput = ReadByteFromArray(this.arrFunctionAreaSettings, 6, StopInput);
            ResetInput = ReadByteFromArray(this.arrFunctionAreaSettings, 7, ResetInput);
            
            // bytes 8-11 Internal relays and shift registers ranges
            InternalRelayFirstOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 8, InternalRelayFirstOperand);
            // Operand ranges are read back as 16-bit values from the same pairs DataMembersToFAS
            // writes: 8/10, 12/14 and 16/18.
            InternalRelayLastOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 10, InternalRelayLastOperand);
            ShiftRegisterFirstOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 12, ShiftRegisterFirstOperand);
            ShiftRegisterLastOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 14, ShiftRegisterLastOperand);
            
            // bytes 16-19 Data registers
            DataRegisterFirstOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 16, DataRegisterFirstOperand);
            DataRegisterLastOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 18, DataRegisterLastOperand);

            // bytes 20-27 Reserved Interrupt Catch HSC
            ReservedInterruptCatchHSC = ReadUInt64FromArray(this.arrFunctionAreaSettings, 20, ReservedInterruptCatchHSC);

            // bytes 28-31 Input filters
            InputFilterGroup1 = ReadByteFromArray(this.arrFunctionAreaSettings, 28, InputFilterGroup1);
            InputFilterGroup2 = ReadByteFromArray(this.arrFunctionAreaSettings, 29, InputFilterGroup2);
            InputFilterGroup3 = ReadByteFromArray(this.arrFunctionAreaSettings, 30, InputFilterGroup3);
            InputFilterGroup4 = ReadByteFromArray(this.arrFunctionAreaSettings, 31, InputFilterGroup4);
            TimerInterruptInterval = ReadByteFromArray(this.arrFunctionAreaSettings, 32, TimerInterruptInterval);
			
			// The baud rate checks for ports 1 and 2 run on the raw image before the port
			// parameters at 33–40 are read, so any change CheckAndChangeBaudRate makes to the
			// format byte at 35 or 39 is what ends up in CommunicationParametersPort1 and Port2.
			// GetMaxBaudRate receives the mode byte offset, 36 or 40, to pick the limit.
			byte maxBaudRate = GetMaxBaudRate(1, 36, this.arrFunctionAreaSettings);
            CheckAndChangeBaudRate(this.arrFunctionAreaSettings, 1, 35, maxBaudRate);

            // Port 2's limit depends on its mode byte at 40: 32 or 48 give 6, otherwise 7 for the
            // eFC5A_Book global PLC type and 6 for other types.
            maxBaudRate = GetMaxBaudRate(2, 40, this.arrFunctionAreaSettings);
            CheckAndChangeBaudRate(this.arrFunctionAreaSettings, 2, 39, maxBaudRate);

            // bytes 33-43 : Communication Settings
            CommunicationParametersPort1 = ReadUInt32FromArray(this.arrFunctionAreaSettings, 33, CommunicationParametersPort1);
            // Four bytes each from 33 and 37, read only after the baud rate check has had its
            // chance to adjust the format bytes.
            CommunicationParametersPort2 = ReadUInt32FromArray(this.arrFunctionAreaSettings, 37, CommunicationParametersPort2);
            CommunicationDeviceNoPort1 = ReadByteFromArray(this.arrFunctionAreaSettings, 41, CommunicationDeviceNoPort1);
            CommunicationDeviceNoPort2 = ReadByteFromArray(this.arrFunctionAreaSettings, 42, CommunicationDeviceNoPort2    );
            DatalinkCommunicationSettings = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 43, DatalinkCommunicationSettings);

            // bytes 74-75 RUN / STOP selection / PC permission
            RunStopSelectionAtError = ReadByteFromArray(this.arrFunctionAreaSettings, 74, RunStopSelectionAtError);

            UserProgramProtectionMode = ReadByteFromArray(this.arrFunctionAreaSettings, 75, UserProgramProtectionMode);
            
            // bytes 76-83 UP protection password (8-bytes)
            UserProgramProtectionPassword = ReadUInt64FromArray(this.arrFunctionAreaSettings, 76, UserProgramProtectionPassword);

            // b 84 Clock cartridge accuracy
            ClockCartridgeAccuracy = ReadByteFromArray(this.arrFunctionAreaSettings, 84, ClockCartridgeAccuracy);

            // bytes 85-87 address expansion DR area start
            AddressExpansionDataRegisterAreaStart = ReadUInt16FromArray(this.arrFunctionAreaSettings, 85, AddressExpansionDataRegisterAreaStart);
            ASInterfaceMaster = ReadByteFromArray(this.arrFunctionAreaSettings, 87, ASInterfaceMaster);

            // bytes 88-91 counter ranges
            CounterFirstOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 88, CounterFirstOperand );
            CounterLastOperand = ReadUInt16FromArray(this.arrFunctionAreaSettings, 90, CounterLastOperand );
            
            // byte 93
            byte nFlags = 0;
            // nFlags starts at 0 and is passed as the third argument of the read.
            nFlags = ReadByteFromArray(this.arrFunctionAreaSettings, 93, nFlags);
            // Bits 2, 3 and 4 become the three options and the low two bits become the power-up
            // selection; e.g. 21 (binary 10101) gives 10 ms refresh on, clear-DRs off, 128 kB on
            // and selection 1.
            this.IsRefreshIn10msSelected = (nFlags & 4) == 4;
            this.IsClearDRsForSlaveAddresses = (nFlags & 8) == 8;
            this.Is128kbEnabled = (nFlags & 16) == 16;          
            RunStopSelectionAtPowerUp = (byte)(nFlags & 3);

            // bytes 94-141
            SpecialInputGroup1 = ReadUInt32FromArray(this.arrFunctionAreaSettings, 94, SpecialInputGroup1);
            // Group words are read from 94, 106, 118 and 130 and their blocks from 98, 110, 122
            // and 134, mirroring DataMembersToFAS.
            SpecialInputGroup2 = ReadUInt32FromArray(this.arrFunctionAreaSettings, 106, SpecialInputGroup2);
            SpecialInputGroup3 = ReadUInt32FromArray(this.arrFunctionAreaSettings, 118, SpecialInputGroup3);
            SpecialInputGroup4 = ReadUInt32FromArray(this.arrFunctionAreaSettings, 130, SpecialInputGroup4);

            OverflowUnderflowComparisonOutputGroup1 = ReadUInt64FromArray(this.arrFunctionAreaSettings, 98, OverflowUnderflowComparisonOutputGroup1);
            OverflowUnderflowComparisonOutputGroup2 = ReadUInt64FromArray(this.arrFunctionAreaSettings, 110, OverflowUnderflowComparisonOutputGroup2);
            OverflowUnderflowComparisonOutputGroup3 = ReadUInt64FromArray(this.arrFunctionAreaSettings, 122, OverflowUnderflowComparisonOutputGroup3);
            OverflowUnderflowComparisonOutputGroup4 = ReadUInt64FromArray(this.arrFunctionAreaSettings, 134, OverflowUnderflowComparisonOutputGroup4);

            // bytes 142-191 
            maxBaudRate = GetMaxBaudRate(3, 145, this.arrFunctionAreaSettings);
            // For ports 3–7 the format byte at 144, 149, 154, 159 or 164 is checked against a
            // limit taken from the mode byte one position later, again before the 5-byte port
            // records are read below.
            CheckAndChangeBaudRate(this.arrFunctionAreaSettings, 3, 144, maxBaudRate);

            maxBaudRate = GetMaxBaudRate(4, 150, this.arrFunctionAreaSettings);
            CheckAndChangeBaudRate(this.arrFunctionAreaSettings, 4, 149, maxBaudRate);

            maxBaudRate = GetMaxBaudRate(5, 155, this.arrFunctionAreaSettings);
            CheckAndChangeBaudRate(this.arrFunctionAreaSettings, 5, 154, maxBaudRate);

            maxBaudRate = GetMaxBaudRate(6, 160, this.arrFunctionAreaSettings);
            CheckAndChangeBaudRate(this.arrFunctionAreaSettings, 6, 159, maxBaudRate);

            maxBaudRate = GetMaxBaudRate(7, 165, this.arrFunctionAreaSettings);
            CheckAndChangeBaudRate(this.arrFunctionAreaSettings, 7, 164, maxBaudRate);

            // The five port records start at 142 with a 5-byte stride.
            CommunicationSettingsPort3 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 142, CommunicationSettingsPort3 );
            CommunicationSettingsPort4 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 147, CommunicationSettingsPort4 );
            CommunicationSettingsPort5 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 152, CommunicationSettingsPort5 );
            CommunicationSettingsPort6 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 157, CommunicationSettingsPort6 );
            CommunicationSettingsPort7 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 162, CommunicationSettingsPort7 );

            // The option pairs are read from 167–176, two bytes per port.
            CommunicationOptions3 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 167, CommunicationOptions3 );
            CommunicationOptions4 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 169, CommunicationOptions4 );
            CommunicationOptions5 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 171, CommunicationOptions5 );
            CommunicationOptions6 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 173, CommunicationOptions6 );
            CommunicationOptions7 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 175, CommunicationOptions7 );

            // Watchdog Timer byte 177
            WatchdogTimerSetting = ReadByteFromArray(this.arrFunctionAreaSettings, 177, WatchdogTimerSetting );
            
            // Reserved 14 byte
            Reserved14 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, 178, Reserved14 );



            // The network, mail, connection and web server block is read only for eFC5A_Book; for
            // other types these members keep their current values.
            if (this.GetPLCTypeAsEnum() == WindLDR.Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {

                // additional entries added for ethernet models

                int nStartPosition = 192;

                // Each ReadByteArrayFromArray call is followed by an advance by the target array's
                // length, so the arrays' current sizes define the field widths here exactly as
                // they do in DataMembersToFAS; a resized array has to change on both sides.
                NetworkHostName = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, NetworkHostName);
                nStartPosition += this.NetworkHostName.Length;

                // The IP source byte at 222 decides how the address, mask and gateway read next
                // are displayed.
                NetworkDhcpIp = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkDhcpIp);
                nStartPosition += 1;

                NetworkIpAddress = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkIpAddress);
                nStartPosition += this.NetworkIpAddress.Length;

                NetworkSubnetMask = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkSubnetMask);
                nStartPosition += this.NetworkSubnetMask.Length;

                NetworkDefaultGateway = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkDefaultGateway);
                nStartPosition += this.NetworkDefaultGateway.Length;

                // The DNS source byte at 235 plays the same role for the two DNS arrays that
                // follow.
                NetworkDhcpDns = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkDhcpDns);
                nStartPosition += 1;

                NetworkPrimaryDns = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkPrimaryDns);
                nStartPosition += this.NetworkPrimaryDns.Length;

                NetworkSecondaryDns = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.NetworkSecondaryDns);
                nStartPosition += this.NetworkSecondaryDns.Length;

                SntpSetting = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpSetting);
                nStartPosition += 1;

                SntpServerSetting = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpServerSetting);
                nStartPosition += 1;

                SntpServerAddress = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpServerAddress);
                nStartPosition += this.SntpServerAddress.Length;

                SntpUpdateDate = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpUpdateDate);
                nStartPosition += 1;

                SntpUpdateTime = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpUpdateTime);
                nStartPosition += 1;

                SntpTimeZone = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpTimeZone);
                nStartPosition += 1;

                SmtpServerSetting = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpServerSetting);
                nStartPosition += 1;

                SmtpServerAddress = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpServerAddress);
                nStartPosition += this.SmtpServerAddress.Length;

                SenderEmailAddress = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SenderEmailAddress);
                nStartPosition += this.SenderEmailAddress.Length;

                SenderName = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SenderName);
                nStartPosition += this.SenderName.Length;

                SmtpAuthSetting = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpAuthSetting);
                nStartPosition += 1;

                SmtpAccountName = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpAccountName);
                nStartPosition += this.SmtpAccountName.Length;

                SmtpAccountPassword = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpAccountPassword);
                nStartPosition += this.SmtpAccountPassword.Length;

                // The character set byte at 491 is decoded with the reverse of the writer's
                // mapping; 0, 1 and any unknown code become ASCII.
                byte bEmailTextCharSet = 0;
                bEmailTextCharSet = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, bEmailTextCharSet);
                switch( bEmailTextCharSet )
                {
                    case 2: EmailTextCharSet = WindLDR.Globals.Enums.EmailCharacterSet.ISO2022JP;     break;
                    case 3: EmailTextCharSet = WindLDR.Globals.Enums.EmailCharacterSet.GB2312;     break;
                    case 4: EmailTextCharSet = WindLDR.Globals.Enums.EmailCharacterSet.ISO88591;     break;
                    case 5: EmailTextCharSet = WindLDR.Globals.Enums.EmailCharacterSet.UTF8;     break;
                    default:     EmailTextCharSet = WindLDR.Globals.Enums.EmailCharacterSet.ASCII;     break;
                }
                nStartPosition += 1;

                // The EmailTextBitLength setter ignores the value, so this read only keeps the
                // offset in step; the bit length stays derived from the character set just loaded.
                EmailTextBitLength = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.EmailTextBitLength);
                nStartPosition += 1;

                // Any nonzero encoding byte, not only the 2 the writer produces, loads as Base64.
                byte bEmailTextEncoding = 0;
                bEmailTextEncoding = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, bEmailTextEncoding);
                if( bEmailTextEncoding != 0 ){ EmailTextEncoding = WindLDR.Globals.Enums.EmailTextEncodingType.Base64; }else{ EmailTextEncoding = WindLDR.Globals.Enums.EmailTextEncodingType.NoEncoding; }
                nStartPosition += 1;

                PingTimeout = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.PingTimeout);
                nStartPosition += 1;

                // Only 1 loads as Comma; every other value loads as Period.
                byte bDecimalSymbol = 0;
                bDecimalSymbol = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, bDecimalSymbol);
                switch( bDecimalSymbol )
                {
                    case 1:     DecimalSymbol = WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Comma;     break;
                    default:     DecimalSymbol = WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Period;     break;
                }
                nStartPosition += 1;

                // The maintenance server slice is always 30 bytes here, whatever length
                // GetBinaryData returned when writing.
                byte[] maintenanceServerData = new byte[30];
                Array.Copy(this.arrFunctionAreaSettings, nStartPosition, maintenanceServerData, 0, maintenanceServerData.Length );
                nStartPosition += maintenanceServerData.Length;

                maintenanceCommunicationServer.SetBinaryData(maintenanceServerData);

                // Three 18-byte client slices follow. this.ClientConnections[index] must already
                // hold an object, so InitializeFunctionAreaSetting, which creates the elements,
                // has to have run before a Book image is loaded.
                for (int index = 0; index < 3; index++)
                {
                    byte[] clientConnectionBinaryData = new byte[18];
                    Array.Copy(this.arrFunctionAreaSettings, nStartPosition, clientConnectionBinaryData, 0, clientConnectionBinaryData.Length);
                    this.ClientConnections[index].SetBinaryData(clientConnectionBinaryData);
                    nStartPosition += clientConnectionBinaryData.Length;
                }

                // Eight 16-byte server slices follow, with the same need for existing elements.
                for (int index = 0; index < 8; index++)
                {
                    byte[] serverConnectionBinaryData = new byte[16];
                    Array.Copy(this.arrFunctionAreaSettings, nStartPosition, serverConnectionBinaryData, 0, serverConnectionBinaryData.Length);
                    this.ServerConnections[index].SetBinaryData(serverConnectionBinaryData);
                    nStartPosition += serverConnectionBinaryData.Length;
                }

                // SMTP and SNTP ports, two bytes each, at 708 and 710 with the declared sizes.
                SmtpServerPort = ReadUInt16FromArray(this.arrFunctionAreaSettings, nStartPosition, this.SmtpServerPort);
                nStartPosition += 2;

                SntpServerPort = ReadUInt16FromArray(this.arrFunctionAreaSettings, nStartPosition, this.SntpServerPort);
                nStartPosition += 2;

                WebServerUserName = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.WebServerUserName);
                nStartPosition += this.WebServerUserName.Length;

                WebServerPassword = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.WebServerPassword);
                nStartPosition += this.WebServerPassword.Length;

                WebServerPortNumber = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.WebServerPortNumber);
                nStartPosition += this.WebServerPortNumber.Length;

                EnableWSOptions = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.EnableWSOptions);
                nStartPosition += 1;

                // Flag byte at 771; its value chooses the slot width below exactly as in
                // DataMembersToFAS.
                IsUseDRToConfigureEmailSettingChecked = ReadByteFromArray(this.arrFunctionAreaSettings, nStartPosition, this.IsUseDRToConfigureEmailSettingChecked);
                nStartPosition += 1;

                if (IsUseDRToConfigureEmailSettingChecked == 1)
                {
                    // The two-byte buffer matches the width the writer uses; BitConverter.ToUInt16
                    // then yields the register number, e.g. bytes 0x64, 0x00 give 100 on a
                    // little-endian machine and the string "D100" is passed to
                    // ConvertStringIntoAllocationNumberFormat.
                    byte[] DRemailSetting = new byte[2];
                    DRemailSetting = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, DRemailSetting);
                    int ConfigEmailNum = 0;
                    ConfigEmailNum = BitConverter.ToUInt16(DRemailSetting, 0);
                    UseDRToConfigureEmailSetting = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + ConfigEmailNum.ToString());
                    nStartPosition += 2;
                }
                else
                {
                    // An empty string means no data register is used, which
                    // GetUseDataRegisterForConfEmailSetting shows as disabled.
                    UseDRToConfigureEmailSetting = string.Empty;
                    nStartPosition += 1;
                }

                // The reserved block is read from 773 or 774 depending on the flag, matching where
                // the writer put it.
                ReservedFC5AD12 = ReadByteArrayFromArray(this.arrFunctionAreaSettings, nStartPosition, this.ReservedFC5AD12);
                nStartPosition += this.ReservedFC5AD12.Length;
            }

            // setup local variables
            CopyToLocalVariables();
        }
        

        /// <summary>
        /// Builds a fresh default image of functionAreaSize bytes by walking baseAddress forward
        /// through the same layout DataMembersToFAS uses, then loads the members from it with
        /// FASToDataMembers, clears the key matrix and sets up the simulator communication
        /// settings. For eFC5A_Book it also creates new client and server connection objects,
        /// replacing any previous ones, before FASToDataMembers needs them. functionAreaSize must
        /// be large enough for the Book block, whose end depends on the declared field sizes.
        /// </summary>
        public override void InitializeFunctionAreaSetting()
        {
            // Replaces any previous image, so earlier edits to the byte array are lost.
            arrFunctionAreaSettings = new Byte[functionAreaSize];
            
            // fill buffer with zeroes
            for (int loopCounter = 0; loopCounter < functionAreaSize; loopCounter++)
            {
                arrFunctionAreaSettings[loopCounter] = 0;
            }
            
            // baseAddress advances with every write, so each step's byte count must match the
            // field widths; by the time the Book block starts it has reached 192.
            int baseAddress = 0;

            // setup byte 0, 1
            for (int loopCounter = 0; loopCounter < 2; loopCounter++)
            {
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }
            // setup byte 2
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;// indentifier code

            // setup byte 3, 4, 5 
            for (int loopCounter = 0; loopCounter < 3; loopCounter++ )
            {
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }

            // setup bytes 6, 7 control key groups for FC5A plc.
            this.arrFunctionAreaSettings[baseAddress++] = 0xFF; //assigned for base model
            // The stop and reset inputs at bytes 6 and 7 both default to 0xFF.
            this.arrFunctionAreaSettings[baseAddress++] = 0xFF; //assigned for base model

            // Setup bytes 8 - 19 holds _InternalRelayFirstOperand 
            // and also holds all default values for relays, SFRs, and DRs
            for (int loopCounter = 0; loopCounter < 12; loopCounter++)
            {
                // All six first/last operand words at 8–19 become 0xFFFF.
                this.arrFunctionAreaSettings[baseAddress++] = (byte)0xFF;
            }

            // Setup byte 20 to 27
            for (int loopCounter = 0; loopCounter < 4; loopCounter++)
            {
                // Bytes 20–27, the reserved interrupt/catch/HSC word, become all 0xFF, two bytes
                // per pass over four passes.
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
            }

            // setup bytes 28 to 32
            for (int loopCounter = 0; loopCounter < 4; loopCounter++ )
            {
                // Input filter groups 1–4 at 28–31 default to 3.
                this.arrFunctionAreaSettings[baseAddress++] = 3;
            }
            this.arrFunctionAreaSettings[baseAddress++] = 0;    // Byte 32 - Timer Interrupt Interval

            // Setup byte 33 - 40
            for (int loopCounter = 0; loopCounter < 2; loopCounter++)
            {
                // Ports 1 and 2 each get select input 0xFF, timeout 50, format 19 and mode 0.
                // Through the getters that reads as no mode selection input, a timeout of "500"
                // (50 × 10), the serial parameters decoded from 19, and Maintenance communication,
                // except that GetCommunicationPrt reports port 1 on eFC5A_Book as Device_Net.
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 50;
                this.arrFunctionAreaSettings[baseAddress++] = 19;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }
            // Setup bytes 41 - 42
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            // Device numbers for ports 1 and 2 at 41 and 42 default to 0.
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;

            // Setup 43-73 bytes
            for (int loopCounter = 0; loopCounter < 31; loopCounter++)
            {
                // All 31 datalink bytes at 43–73 start at zero.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }
            // Setup 74-75 bytes
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            // Run/stop selection at error and protection mode at 74–75 start at zero.
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;

            // Setup 76-83 bytes
            for (int loopCounter = 0; loopCounter < 8; loopCounter++)
            {
                // The eight protection password bytes at 76–83 start at zero.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }

            // Bytes 84–87: clock cartridge accuracy 0xFF, address expansion start 0 over two
            // bytes, and AS-Interface master 1.
            this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            this.arrFunctionAreaSettings[baseAddress++] = 0x01;

            // Counter first and last operands at 88–91 become 0xFFFF.
            this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
            this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
            this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
            this.arrFunctionAreaSettings[baseAddress++] = 0xFF;

            // Firmware version
            if (this.GetPLCTypeAsEnum() == WindLDR.Globals.Enums.EnumPLCTypes.eFC5A_Book)
                this.arrFunctionAreaSettings[baseAddress++] = 137;
            else
                this.arrFunctionAreaSettings[baseAddress++] = 0x01;

            // Byte 93 is zero: power-up selection 0 and all three option bits clear.
            this.arrFunctionAreaSettings[baseAddress++] = 0x00;

            // Input Group settings for 4 groups.
            for (int loopCounter = 0; loopCounter < 4; loopCounter++) 
            {
                // Each group record gets special input bytes 00 FF 00 00 and eight 0xFF bytes for
                // its overflow/comparison block; twelve bytes per pass and four passes cover
                // 94–141.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
            }

            // Setup bytes 142-166 (port 3 - 7)
            for (int loopCounter = 0; loopCounter < 5; loopCounter++)
            {
                // Ports 3–7 get the same pattern as ports 1 and 2 plus a device byte of 0, five
                // bytes per pass over 142–166.
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 50;
                this.arrFunctionAreaSettings[baseAddress++] = 19;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }

            // Setup 167-176 bytes
            for (int loopCounter = 0; loopCounter < 2; loopCounter++)
            {
                // Ten zero bytes for the option pairs at 167–176: wait time 0, single-request off
                // and status register number 0.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }

            // Watchdog Timer bytes 177
            this.arrFunctionAreaSettings[baseAddress++] = 4;

            // Reserved 14 bytes 178-191
            for (int index = 0; index < 14; index++)
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            
            
           // Setup bytes from 192 for FC5A_Book settings
           if (this.GetPLCTypeAsEnum() == WindLDR.Globals.Enums.EnumPLCTypes.eFC5A_Book)
           {
                // Host Name
                for (int index = 0; index < this.networkHostName.Length; index++)
                {
                    // The host name slot is zeroed for the field's length, 30 bytes with the
                    // declared size.
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }
                // IP setting, IP address, subnet mask, default gateway and DNS setting
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                // The four bytes at 223–226 are the default address, shown in dotted form because
                // the IP source byte just written is 0.
                this.arrFunctionAreaSettings[baseAddress++] = 0xC0;
                this.arrFunctionAreaSettings[baseAddress++] = 0xA8;
                this.arrFunctionAreaSettings[baseAddress++] = 0x01;
                this.arrFunctionAreaSettings[baseAddress++] = 0x05;
                // Subnet mask bytes at 227–230.
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0xFF;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                // The gateway at 231–234 is all zeros.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                // DNS source 0 at 235 makes the DNS displays show the stored addresses.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                for (int index = 0; index < 2; index++)
                {
                    // Both DNS servers are zero, 236–243.
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }

                // SNTP adjustment off at 244, followed by SNTP server setting 1 at 245.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x01;
                for (int index = 0; index < this.sntpServerAddress.Length; index++)
                {
                    // The SNTP server address is zeroed, so it displays as an empty string.
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }

                // Update date 0 (at start-up), update time 0 and time zone 0, which displays as
                // GMT+00:00.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                // SMTP server setting 1 at 289.
                this.arrFunctionAreaSettings[baseAddress++] = 0x01;
                
                for (int index = 0; index < this.smtpServerAddress.Length; index++)
                {
                    // SMTP server, sender address and sender name are zeroed, so all three display
                    // empty and CheckFunctionAreaSettings reports them if an email is configured.
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }

                for (int index = 0; index < this.senderEmailAddress.Length; index++)
                {
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }

                for (int index = 0; index < this.senderName.Length; index++)
                {
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }

                // SMTP authentication off at 410.
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;

                for (int index = 0; index < this.smtpAccountName.Length; index++)
                {
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }

                for (int index = 0; index < this.smtpAccountPassword.Length; index++)
                {
                    this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                }
                // Bytes 491–495 hold character set code 5 (UTF8 when read), bit length 2, encoding
                // byte 2 (Base64 when read), ping timeout 1 and decimal symbol 0 (Period).
                this.arrFunctionAreaSettings[baseAddress++] = 0x05;
                this.arrFunctionAreaSettings[baseAddress++] = 0x02;
                this.arrFunctionAreaSettings[baseAddress++] = 0x02;
                this.arrFunctionAreaSettings[baseAddress++] = 0x01;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;

                // A new MaintenanceServerSettings supplies the default slot; exactly 30 bytes are
                // copied, so its data must be at least that long.
                MaintenanceServerSettings maintenanceSettings = new MaintenanceServerSettings();
                Array.Copy(maintenanceSettings.GetBinaryData(), 0, this.arrFunctionAreaSettings, baseAddress, 30);
                baseAddress += 30;
                

                for (int index = 0; index < 3; index++)
                {
                    // Each new client object receives its index and the client role; the array
                    // elements are replaced even if they already existed.
                    clientConnections[index] = new ConnectionSettings(index, ConnectionSettings.HostType.Client);
                    byte[] clientData = ClientConnections[index].GetBinaryData();
                    Array.Copy(clientData, 0, this.arrFunctionAreaSettings, baseAddress, clientData.Length);
                    baseAddress += clientData.Length;
                }
                for (int index = 0; index < 8; index++)
                {
                    // The eight server objects are replaced in the same way, with the server role.
                    this.serverConnections[index] = new ConnectionSettings(index, ConnectionSettings.HostType.Server);
                    byte[] serverData = ServerConnections[index].GetBinaryData();
                    Array.Copy(serverData, 0, this.arrFunctionAreaSettings, baseAddress, serverData.Length);
                    baseAddress += serverData.Length;
                }

                // SMTP port low byte 0x19, matching the smtpServerPort default; the high byte
                // stays zero from the earlier fill, so the step is 2.
                this.arrFunctionAreaSettings[baseAddress] = 0x19;
                baseAddress += 2;
                // SNTP port low byte 0x7B, matching the sntpServerPort default, with the high byte
                // left zero.
                this.arrFunctionAreaSettings[baseAddress] = 0x7B;
                baseAddress += 2;

                // The default credential constants are turned into fixed-width byte arrays sized
                // to the 40-byte user name and 16-byte password fields, so the offset advances by
                // exactly those widths.
                byte[] useName = WindLDR.Globals.Functions.GlobalFunctions.GetByteArrayFromString(defaultUserName, this.webServerUserName.Length);
                Array.Copy(useName, 0, this.arrFunctionAreaSettings, baseAddress, useName.Length);
                baseAddress += useName.Length;
                byte[] password = WindLDR.Globals.Functions.GlobalFunctions.GetByteArrayFromString(defaultPassword, this.webServerPassword.Length);
                Array.Copy(password, 0, this.arrFunctionAreaSettings, baseAddress, password.Length);
                baseAddress += password.Length;

                // Web server port bytes matching webServerPortNumber's default, then options byte
                // 2 (web server on, SSL off), the data register email flag 0 and its one-byte
                // slot.
                this.arrFunctionAreaSettings[baseAddress++] = 0x50;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x02;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
                this.arrFunctionAreaSettings[baseAddress++] = 0x00;
            }

            // Loading back from the new image is what sets the members to these defaults; it runs
            // after the connection objects exist because the Book branch dereferences them.
            FASToDataMembers();

            //default the key matrix to empty.
            this.KeyMatrix.DeleteAllSettings();

            // Initialize communication settings that are for the simulator
            InitializeCOMSettingsForSimulator();
        }

        /// <summary>
        /// Checks each of the five key sets that is enabled and stops at the first failure, adding
        /// the key matrix error message before returning false; disabled sets are skipped, and the
        /// result is true when no enabled set fails. Input relays are range-checked against the
        /// set's input count, and the output and internal relay operands against its output count.
        /// </summary>
        public override bool IsKeyMatrixSettingValid()
        {
            string inputRelayString = string.Empty;
            string dataRegisterString = string.Empty;
            string internalRelayString = string.Empty;
            WindLDR.TagManager.TagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;

            for (int nIdx = 0; nIdx < 5; nIdx++)
            {
                if (this.KeyMatrix.KeySetEnabled[nIdx])
                {
                    inputRelayString = KeyMatrix.GetInputRelayOperandString(nIdx);
                    // The range check takes the operand text and the count, so a start operand
                    // that is valid alone can still fail when the whole run of inputs would pass
                    // the end of the area.
                    if (tagValidator.OperandRangeCheck(inputRelayString, WindLDR.Globals.Enums.EnumDataTypes.NotDefined, (uint)this.KeyMatrix.NumberOfInputs[nIdx]) == false)
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }

                    dataRegisterString = KeyMatrix.GetOutputRelayOperandString(nIdx);
                    if (tagValidator.OperandRangeCheck(dataRegisterString, WindLDR.Globals.Enums.EnumDataTypes.NotDefined, (uint)this.KeyMatrix.NumberOfOutputs[nIdx]) == false)
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }

                    // On eFC5A_SlimType, as seen by the global PLC type, an output allocation
                    // below 30 is rejected with one exception: allocation 0 when the set has
                    // exactly two outputs. For example, 0 with two outputs passes, 0 with three
                    // fails and 12 fails.
                    if ((WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(dataRegisterString) < 30) &&
                        (WindLDR.Globals.Functions.GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.eFC5A_SlimType) &&
                        (!((WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(dataRegisterString) == 0) &&
                        (this.KeyMatrix.NumberOfOutputs[nIdx] == 0x02))))
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }
  
                    // The internal relay run uses the output count, not the input count, for its
                    // range check.
                    internalRelayString = KeyMatrix.GetInternalRelayOperandString(nIdx);
                    if (tagValidator.OperandRangeCheck(internalRelayString, WindLDR.Globals.Enums.EnumDataTypes.NotDefined, (uint)this.KeyMatrix.NumberOfOutputs[nIdx]) == false)
                    {
                        AddKeyMatrixErrorMessage();
                        return false;
                    }
                    else if (WindLDR.Globals.Functions.GlobalFunctions.GetAllocationNumberValue(internalRelayString) >= 8000)
                    {
                        // Internal relay allocations of 8000 and above fail even when the range
                        // check passed.
                        AddKeyMatrixErrorMessage();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the editor checks for this configuration and computes the minimum firmware version.
        /// It validates Modbus master records and remote host references, the key matrix and SMTP
        /// settings, adding each problem to the current message list, and then raises a version
        /// number starting at 1 through the check methods and stores it at byte 92. It also
        /// rewrites the port 2 format byte in the image according to that port's communication
        /// mode.
        /// </summary>
        public override void CheckFunctionAreaSettings(global::CommonInterfaces.IProgramEditor program, WindLDR.CommonInterfaces.TagManager.ISymbolTable a_SymbolTable)
        {
            // The program editor is cast to ILadder, so it must implement that interface or the
            // cast throws InvalidCastException.
            WindLDR.CommonInterfaces.RungManagement.ILadder ladder = (WindLDR.CommonInterfaces.RungManagement.ILadder)program;
            Hashtable htModbusInfo = program.GetModbusInfo();

            bool isError = false;
            foreach (DictionaryEntry entry in htModbusInfo)
            {
                // Each entry's value must be a List<ushort> and its key a boxed int, since both
                // are cast directly.
                List<ushort> modbusinfo = (List<ushort>)entry.Value;

                if (modbusinfo.Count >= 3)//At least one slave data registered.
                {
                    // The list holds three header values followed by fixed-size records: five
                    // values per record for eFC5A_Book ports keyed 8 and above, which carry a
                    // remote host id, and four values otherwise.
                    int iDividedValueOfLength = (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book && (int)entry.Key >= 8) ? 5 : 4;
                    // Integer division drops a partial record; e.g. 14 values with a stride of 5
                    // give (14 − 3) / 5 = 2 records.
                    int nSlaveRegisterCount = (modbusinfo.Count - 3) / iDividedValueOfLength;
                    for (int j = 0; j < nSlaveRegisterCount; j++)
                    {
                        // Within record j, value 0 holds flags, value 1 the length, value 2 the
                        // data register number and, for five-value records, value 4 the remote
                        // host id.
                        uint iLength = modbusinfo[3 + j * iDividedValueOfLength + 1];
                        // Only records with bit 0x80 of their flags set get the data register
                        // range check.
                        if ((modbusinfo[3 + j * iDividedValueOfLength] & 0x80) != 0)
                        {
                            // The number is zero-padded to four digits, so 12 becomes "D0012".
                            string strTagName = "D" + (modbusinfo[3 + j * iDividedValueOfLength + 2]).ToString("0000");
                            if (!WindLDR.TagManager.TagValidator.Instance.OperandRangeCheck(strTagName, WindLDR.Globals.Enums.EnumDataTypes.Bit, iLength))
                            {
                                string message = xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_DR_OUT_OF_RANGE");
                                WindLDR.CommonInterfaces.IError err = new WindLDR.MessageHandler.Error();
                                err.ErrorMessage = message;
                                err.ModuleType = CommonExceptions.Facility.Editor;
                                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                                // The break leaves the record loop for this entry after the first
                                // out-of-range register, so each port reports that error at most
                                // once and skips its remaining remote host checks; the error
                                // status check below still runs.
                                break;
                            }
                        }
                        if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book && (int)entry.Key >= 8)
                        {
                            uint iRemoteHostId = modbusinfo[3 + j * iDividedValueOfLength + 4];
                            // Ids above the number of registered remote hosts are reported; with
                            // three hosts, id 4 fails and id 0 always passes.
                            if (ladder.RemoteHostList.GetNumberOfRemoteHosts() < iRemoteHostId)
                            {
                                string message = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_3");
                                // The message receives the host id and the entry key minus 7, so
                                // key 8 is reported as 1.
                                message = string.Format(message, iRemoteHostId, (int)entry.Key - 7);
                                WindLDR.CommonInterfaces.IError err = new WindLDR.MessageHandler.Error();
                                err.ErrorMessage = message;
                                err.ModuleType = CommonExceptions.Facility.Editor;
                                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                            }
                        }
                    }
                }

                // A false result from the error status check marks the configuration as needing
                // firmware version 9 at the end.
                if (GetErrorStatusUpdate((int)entry.Key, modbusinfo) == false)
                {
                    isError = true;
                }
            }

            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Each of the three client connections' remote host ids must also be within the
                // registered count; the message numbers the clients from 1.
                int numRemoteHosts = ladder.RemoteHostList.GetNumberOfRemoteHosts();
                for (int i = 0; i < 3; ++i)
                {
                    int remoteHostID = clientConnections[i].RemoteHostId;
                    if (numRemoteHosts < remoteHostID)
                    {
                        string message = xmlResourceManager.GetMLString("REMOTE_HOST_NOT_REGISTERED_2");
                        message = string.Format(message, remoteHostID, i + 1);
                        WindLDR.CommonInterfaces.IError err = new WindLDR.MessageHandler.Error();
                        err.ErrorMessage = message;
                        err.ModuleType = CommonExceptions.Facility.Editor;
                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
                    }
                }
            }

            if (KeyMatrix != null)
            {
                // The method adds its own error message on failure, and its boolean result does
                // not affect the version computation.
                this.IsKeyMatrixSettingValid();
            }

            // The SMTP error is reported only when at least one email is configured and the SMTP
            // server, sender address and sender name are all empty; setting any one of them avoids
            // it.
            if ((this.GetPLCTypeAsEnum().Equals(Globals.Enums.EnumPLCTypes.eFC5A_Book)) && (ladder.Emails.IsConfigured.Contains(true)) &&
                ((String.IsNullOrEmpty(this.GetSmtpServerAsString())) && (String.IsNullOrEmpty(this.GetSenderEmailAddressAsString())) && (String.IsNullOrEmpty(this.GetSenderNameAsString()))))
            {
                string message = xmlResourceManager.GetMLString("SMTP_SETTINGS_ARE_NOT_CONFIGURED");
                WindLDR.CommonInterfaces.IError err = new WindLDR.MessageHandler.Error();
                err.ErrorMessage = message;
                err.ModuleType = CommonExceptions.Facility.Editor;
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(err);
            }

            if ((GetCommunicationPrt(2) == WindLDR.Globals.Enums.Communication.Modbus_Master) || (GetCommunicationPrt(2) == WindLDR.Globals.Enums.Communication.ModBusSlave))
            {
                // For Modbus master or slave on port 2 (mode byte 40), the format byte at 39 keeps
                // only its low three bits and gets bit 0x10 set, e.g. 0x2B becomes 0x13. This
                // edits the image directly, so a later DataMembersToFAS rewrites bytes 37–40 from
                // CommunicationParametersPort2.
                this.arrFunctionAreaSettings[39] &= 0x07;
                this.arrFunctionAreaSettings[39] |= 0x10;
            }
            else if (GetCommunicationPrt(2) == WindLDR.Globals.Enums.Communication.Modbus_TCP)
            {
                // For Modbus TCP only bit 0x20 is added and the other bits stay as they were.
                this.arrFunctionAreaSettings[39] |= 0x20;
            }

            //Check all instructions
            byte firmwareVersion = 1; // START AT FW 1 AND THEN GO TO HIGHER VERIONS AS NEEDED

            // The running value starts at 1 and is passed by reference through each check below,
            // each of which may raise it.
            this.CheckFWVersionForInstructions(ref firmwareVersion, ladder, a_SymbolTable);
            this.CheckFWVersionForComSetting(ref firmwareVersion);
            this.CheckFWVersionForModbusSlave(ref firmwareVersion);
            this.CheckFWVersionForModbusTCP(ref firmwareVersion);
            this.CheckFWVersionForComPort3To7(ref firmwareVersion, htModbusInfo);
            this.CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref firmwareVersion, ladder);
            this.CheckFWVersionForKeyMatrix(ref firmwareVersion);
            this.CheckFWVersionForMemoryCartridgeUpload(ref firmwareVersion);
            this.CheckFWVersionForReadProhibited(ref firmwareVersion);
            this.CheckFWVersionForRUNLEDFlashingMode(ref firmwareVersion);
            this.CheckFWVersionFor32bitDataStorage(ref firmwareVersion);
            this.CheckFWVersionForRunStopSelectionAtPowerUp(ref firmwareVersion);
            this.CheckFWVersionForRefreshIn10msSelected(ref firmwareVersion);
            this.CheckFWVersionForIsClearDRsForSlaveNumber(ref firmwareVersion);
            this.CheckFWVersionForTemperatureControlModule(ref firmwareVersion, ladder);
            this.CheckFWVersionForProtectedSubroutine(ref firmwareVersion, ladder);

            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
            this.UpgradeVersionNo(ref firmwareVersion, 6);  // for emails
            this.CheckFWVersionForEnabledPTOverModbusRTU(ref firmwareVersion, ladder);  // For v3.20 later //
            
            // Only while the version is still below 9 is the email list scanned; one email with an
            // attachment is enough to raise it to 9.
            if (firmwareVersion < 9 )
            {
                bool HasAttachment = false;
                foreach(WindLDR.CommonInterfaces.IEmail email in ladder.Emails.EmailList)
                {
                    if (email.IsEmailHasAttachment)
                    {
                        HasAttachment = true;
                        break;
                    }
                }
                if (HasAttachment)
                {
                    this.UpgradeVersionNo(ref firmwareVersion, 9);
                }
            }

            this.CheckFWVersionForRemoteHost(ref firmwareVersion, ladder);
            this.CheckFWVersionForEmailAddress(ref firmwareVersion, ladder);
            }

            // Any port whose error status check failed forces at least version 9, whatever the
            // checks produced.
            if (isError)
            {
                this.UpgradeVersionNo(ref firmwareVersion, 9);
            }

            // The computed version goes into byte 92 of the image directly, replacing whatever
            // DataMembersToFAS wrote there from SystemVersion.
            arrFunctionAreaSettings[92] = firmwareVersion;
        }


        /// <summary>
        /// This function gets the current firmware version and tries to upgrade it if there is a upgrade candidate.
        /// </summary>
        /// <param name="updated_version">The firmware version read from PLC</param>
        /// <param name="version">The upgrade candidate version</param>
        public override void UpgradeVersionNo(ref byte updated_version, int version)
        {
            // Keeps the larger of the two, so the version never goes down: a current 4 with
            // candidate 3 stays 4, while candidate 6 makes it 6.
            if (updated_version < version)
            {
                updated_version = (byte)version;
            }
        }

        /// <summary>
        /// Gets the number of COM ports available for the base model
        /// </summary>
        /// <returns></returns>
        public override int GetPlcComPortCount()
        {
            // GetCommunicationPrt uses this count to return None for any higher port number, and
            // IsEnablePort uses it as the exclusive upper bound.
            return 7;
        }


        /// <summary>
        /// This function checks whether a certain communication/com port is enabled in the base model of the PLc
        /// </summary>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public override bool IsEnablePort(int portNo)
        {
            // The decision uses the global PLC type rather than this object's type: slim types
            // accept port numbers 0–6, eFC5A_Book accepts 1–6, and every other type returns false.
            // With a count of 7, port 7 is outside both ranges.
            int nComPortCount = GetPlcComPortCount();
            switch (Globals.Functions.GlobalFunctions.PLCType)
            {
                case Globals.Enums.EnumPLCTypes.eFC5A_SlimType:
                case Globals.Enums.EnumPLCTypes.eFC5A_SlimTypeT:
                        if (0 <= portNo && portNo < nComPortCount)
                        {
                            return true;
                        }
                        break;

                case Globals.Enums.EnumPLCTypes.eFC5A_Book:
                        if (1 <= portNo && portNo < nComPortCount)
                        {
                            return true;
                        }
                        break;
            }

            return false;
        }

       
        /// <summary>
        /// Get communication mode of specific port
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public override byte GetCommModePort(int nIndex)
        {
            // Returns the raw mode byte: offsets 36 and 40 for ports 1 and 2, then 145 + 5 × (n −
            // 3) for ports 3–7; ports 8 and 9 read 170 and 175, and any other index gives 0.
            switch (nIndex)
            {
                case 1:
                    return this.arrFunctionAreaSettings[36];
                case 2:
                    return this.arrFunctionAreaSettings[40];
                case 3:
                    return this.arrFunctionAreaSettings[145];
                case 4:
                    return this.arrFunctionAreaSettings[150];
                case 5:
                    return this.arrFunctionAreaSettings[155];
                case 6:
                    return this.arrFunctionAreaSettings[160];
                case 7:
                    return this.arrFunctionAreaSettings[165];
                case 8:
                    return this.arrFunctionAreaSettings[170];
                case 9:
                    return this.arrFunctionAreaSettings[175];
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Based from the FAS, gets the communication to be used by the port.
        /// </summary>
        /// <param name="port"></param>
        /// <returns>WindLDR.Globals.Enums.Communication</returns>
        public override WindLDR.Globals.Enums.Communication GetCommunicationPrt(int port)
        {
            // Ports above the count of 7 are None, and on eFC5A_Book port 1 is always Device_Net
            // without reading the image.
            if (port > GetPlcComPortCount())
            {
                return WindLDR.Globals.Enums.Communication.None;
            }

            if (this.GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book && port == 1)
            {
                return WindLDR.Globals.Enums.Communication.Device_Net;
            }
            
            byte byteMode = this.GetCommModePort(port);
            // Any nonzero low nibble means User_Program regardless of the high nibble, e.g. 0x21
            // is User_Program while 0x20 is Modbus_Master.
            byte lowerComMode = (byte)(byteMode & 0x0F);


            if (lowerComMode != 0)
            {
                return WindLDR.Globals.Enums.Communication.User_Program;
            }

            // The high nibble picks the protocol; values 0xA0 to 0xF0, and port numbers of 0 or
            // below, whose mode byte comes back as 0, all end up as Maintenance.
            byte higherComMode = (byte)(byteMode & 0xF0);
            switch (higherComMode)
            {
                case 0x00:
                    return WindLDR.Globals.Enums.Communication.Maintenance;
                case 0x10:
                    return WindLDR.Globals.Enums.Communication.Data_Link;
                case 0x20:
                    return WindLDR.Globals.Enums.Communication.Modbus_Master;
                case 0x30:
                    return WindLDR.Globals.Enums.Communication.ModBusSlave;
                case 0x40:
                    return WindLDR.Globals.Enums.Communication.ASCII;
                case 0x50:
                    return WindLDR.Globals.Enums.Communication.Programmable_Controller_Link;
                case 0x60:
                    return WindLDR.Globals.Enums.Communication.EtherNet_IP_Tag;
                case 0x70:
                    return WindLDR.Globals.Enums.Communication.EtherNet_IP_Msg;
                case 0x80:
                    return WindLDR.Globals.Enums.Communication.Modbus_TCP;
                case 0x90:
                    return WindLDR.Globals.Enums.Communication.Modbus_TCP_Server;
            }
            
            return WindLDR.Globals.Enums.Communication.Maintenance;
        }


        /// <summary>
        /// Get Communication FORMAT of specified port.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public override byte GetCommFormatPort(int nIndex)
        {
            // Format bytes are 35 and 39 for ports 1 and 2 and 144 + 5 × (n − 3) for ports 3–7;
            // any other index returns 0, which the string decoders then interpret as a format.
            switch (nIndex)
            {
                case 1:
                    return this.arrFunctionAreaSettings[35];
                case 2:
                    return this.arrFunctionAreaSettings[39];
                case 3:
                    return this.arrFunctionAreaSettings[144];
                case 4:
                    return this.arrFunctionAreaSettings[149];
                case 5:
                    return this.arrFunctionAreaSettings[154];
                case 6:
                    return this.arrFunctionAreaSettings[159];
                case 7:
                    return this.arrFunctionAreaSettings[164];

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gets the Baud Rate value of the port as a string.
        /// </summary>
        /// <param name="port"></param>
        /// <returns>returns 'None' for an invalid port</returns>
        public override string GetPortBaudRate(int port)
        {
            // Passes the port's format byte to the base decoder, so an unknown port decodes format
            // 0.
            return this.GetBaudRate(this.GetCommFormatPort(port));
        }

        /// <summary>
        /// Gets the data register used for the status of ports 3-7.
        /// </summary>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public override string GetPortStatusDR(int portNo)
        {
            // For ports 3–7 the whole 16-bit option value, including bit 15, is appended to the
            // data register prefix, e.g. 0x0064 gives register 100; any other port passes an empty
            // string to ConvertStringIntoAllocationNumberFormat.
            string deviceRegister = string.Empty;
            switch (portNo)
            {
                case 3:
                    deviceRegister = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(this.CommunicationOptions3, 0).ToString();
                    break;
                case 4:
                    deviceRegister = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(this.CommunicationOptions4, 0).ToString();
                    break;
                case 5:
                    deviceRegister = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(this.CommunicationOptions5, 0).ToString();
                    break;
                case 6:
                    deviceRegister = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(this.CommunicationOptions6, 0).ToString();
                    break;
                case 7:
                    deviceRegister = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_CHAR_D") + BitConverter.ToUInt16(this.CommunicationOptions7, 0).ToString();
                    break;
            }

            deviceRegister = WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(deviceRegister);
            return deviceRegister;
        }

        /// <summary>
        /// Wait time after transmission for ports 3-7
        /// </summary>
        /// <param name="portNumber"></param>
        /// <returns>Returns the transmission waiting time</returns>
        public override string GetPortTransmissionWaitTime(int portNumber)
        {
            // Ports outside 3–7 return an empty string.
            string transmissionWaitTime = string.Empty;
            switch (portNumber)
            {
                case 3:
                    {
                        // Bit 15 is the single-request flag, so it is cleared before display:
                        // 0x812C shows 300, the same as 0x012C.
                        ushort waitingTime = BitConverter.ToUInt16(this.CommunicationOptions3, 0);
                        if ((waitingTime & 0x8000) == 0x8000)
                        {
                            waitingTime &= 0x7fff;
                        }
                        transmissionWaitTime = waitingTime.ToString();
                        break;
                    }
                case 4:
                    {
                        ushort waitingTime = BitConverter.ToUInt16(this.CommunicationOptions4, 0);
                        if ((waitingTime & 0x8000) == 0x8000)
                        {
                            waitingTime &= 0x7fff;
                        }
                        transmissionWaitTime = waitingTime.ToString();
                        break;
                    }
                case 5:
                    {
                        ushort waitingTime = BitConverter.ToUInt16(this.CommunicationOptions5, 0);
                        if ((waitingTime & 0x8000) == 0x8000)
                        {
                            waitingTime &= 0x7fff;
                        }
                        transmissionWaitTime = waitingTime.ToString();
                        break;
                    }
                case 6:
                    {
                        ushort waitingTime = BitConverter.ToUInt16(this.CommunicationOptions6, 0);
                        if ((waitingTime & 0x8000) == 0x8000)
                        {
                            waitingTime &= 0x7fff;
                        }
                        transmissionWaitTime = waitingTime.ToString();
                        break;
                    }
                case 7:
                    {
                        ushort waitingTime = BitConverter.ToUInt16(this.CommunicationOptions7, 0);
                        if ((waitingTime & 0x8000) == 0x8000)
                        {
                            waitingTime &= 0x7fff;
                        }
                        transmissionWaitTime = waitingTime.ToString();
                        break;
                    }
            }
            return transmissionWaitTime;
        }

        /// <summary>
        /// Returns TRUE if sending is in the manner of sending 1 frame at a time
        /// </summary>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        public override bool GetPortSingleDrRequest(int portNumber)
        {
            // Reads bit 15 of the port's option word; ports outside 3–7 return false.
            bool single = false;
            switch (portNumber)
            {
                case 3:
                    {
                        if ((BitConverter.ToUInt16(this.CommunicationOptions3, 0) & 0x8000) == 0x8000)
                        {
                            single = true;
                        }
                        break;
                    }
                case 4:
                    {
                        if ((BitConverter.ToUInt16(this.CommunicationOptions4, 0) & 0x8000) == 0x8000)
                        {
                            single = true;
                        }
                        break;
                    }
                case 5:
                    {
                        if ((BitConverter.ToUInt16(this.CommunicationOptions5, 0) & 0x8000) == 0x8000)
                        {
                            single = true;
                        }
                        break;
                    }
                case 6:
                    {
                        if ((BitConverter.ToUInt16(this.CommunicationOptions6, 0) & 0x8000) == 0x8000)
                        {
                            single = true;
                        }
                        break;
                    }
                case 7:
                    {
                        if ((BitConverter.ToUInt16(this.CommunicationOptions7, 0) & 0x8000) == 0x8000)
                        {
                            single = true;
                        }
                        break;
                    }
            }
            return single;
        }

        /// <summary>
        /// Gets the DATA BITS associated with a port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override string GetPortDataBits(int port)
        {
            // Passes the port's format byte to the base decoder, as the baud rate, parity and stop
            // bit getters do.
            return this.GetDataBits(this.GetCommFormatPort(port));
        }

        /// <summary>
        /// Gets the PARITY value of the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override string GetPortParity(int port)
        {
            return this.GetParity(this.GetCommFormatPort(port));
        }

        /// <summary>
        /// Gets the STOP BIT value of specified port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override string GetPortStopBit(int port)
        {
            return this.GetStopBit(this.GetCommFormatPort(port));
        }

        /// <summary>
        /// Gets the TIMEOUT value of specified port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override string GetPortTimeout(int port)
        {
            // The stored byte is in units of 10, so 50 becomes "500"; the product is computed as
            // an int and cast to UInt16, and an unknown port reports "0". Offsets are 34 and 38
            // for ports 1 and 2 and 143 + 5 × (n − 3) after that.
            byte timeout = 0;
            switch (port)
            {
                case 1:
                    timeout = this.arrFunctionAreaSettings[34];
                    break;
                case 2:
                    timeout = this.arrFunctionAreaSettings[38];
                    break;
                case 3:              
                        timeout = this.arrFunctionAreaSettings[143];
                    break;
                case 4:
                        timeout = this.arrFunctionAreaSettings[148];
                        break;
                case 5:
                        timeout = this.arrFunctionAreaSettings[153];
                        break;
                case 6:
                        timeout = this.arrFunctionAreaSettings[158];
                        break;
                case 7:
                        timeout = this.arrFunctionAreaSettings[163];
                        break;
                case 8:
                        timeout = this.arrFunctionAreaSettings[168];
                        break;
                    case 9:
                        timeout = this.arrFunctionAreaSettings[173];
                        break;

            }
            return ((UInt16)(timeout * 10)).ToString();
        }
        
        public override string GetPortCommunicationDevice(int port)
        {
            // Device bytes are 41 and 42 for ports 1 and 2 and 146 + 5 × (n − 3) for the later
            // ports; any other port returns "0".
            byte nCommunicationDevice = 0;
            switch (port)
            {
                case 1:
                    return this.arrFunctionAreaSettings[41].ToString();
                case 2:
                    return this.arrFunctionAreaSettings[42].ToString();
                case 3:                
                     return this.arrFunctionAreaSettings[146].ToString();
                case 4:
                     return this.arrFunctionAreaSettings[151].ToString();
                    case 5:
                        return this.arrFunctionAreaSettings[156].ToString();
                    case 6:
                        return this.arrFunctionAreaSettings[161].ToString();
                    case 7:
                        return this.arrFunctionAreaSettings[166].ToString();
                    case 8:
                        return this.arrFunctionAreaSettings[171].ToString();
                    case 9:
                        return this.arrFunctionAreaSettings[176].ToString();
                }
            return nCommunicationDevice.ToString();
        }

        /// <summary>
        /// Gets the allocated Input port number that gets used in port settings
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public override byte GetCommSelectInputPort(int nIndex)
        {
            // Select input bytes are 33 and 37 for ports 1 and 2 and 142 + 5 × (n − 3) for the
            // later ports, each passed through SelectInputValue; any other index returns 0.
            switch (nIndex)
            {
                case 1:
                    return SelectInputValue(this.arrFunctionAreaSettings[33]);
                case 2:
                    return SelectInputValue(this.arrFunctionAreaSettings[37]);
                case 3:
                        return SelectInputValue(this.arrFunctionAreaSettings[142]);
                case 4:
                        return SelectInputValue(this.arrFunctionAreaSettings[147]);
                case 5:
                        return SelectInputValue(this.arrFunctionAreaSettings[152]);
                case 6:
                        return SelectInputValue(this.arrFunctionAreaSettings[157]);
                case 7:
                        return SelectInputValue(this.arrFunctionAreaSettings[162]);
                case 8:
                        return SelectInputValue(this.arrFunctionAreaSettings[167]);
                case 9:
                        return SelectInputValue(this.arrFunctionAreaSettings[172]);
                    default:
                        return 0;
            }
        }

        /// <summary>
        /// Gets the association of the input port with the Retry Cycle
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override string GetPortRetryCycle(int port)
        {
            // The value comes from SelectInputValue, so the 255 test applies to its result rather
            // than to the raw byte.
            byte inputBit = this.GetCommSelectInputPort(port);
            // 255 marks no input assigned.
            if (inputBit == 255)
            {
                return xmlResourceManager.GetMLString("IDS_M97FASMessage_021");
            }
            return inputBit.ToString();
        }

        public override bool GetErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            // Forwards to GetCommSelectErrorStatusUpdate; CheckFunctionAreaSettings treats a false
            // result as a reason to require firmware version 9.
            return this.GetCommSelectErrorStatusUpdate(port, modbusInfo);
        }

        /// <summary>
        ///  Based from the FAS, gets the ERROR STATUS UPDATE of the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override bool GetCommSelectErrorStatusUpdate(int port, List<ushort> modbusInfo)
        {
            bool isVariable = false;
            UInt16 nRegistersCount;
            // modbusInfo[1] is read when the list has at least two elements. A shorter list is
            // treated as unknown (65535), which counts as variable.
            if (modbusInfo.Count > 1)
            {
                nRegistersCount = modbusInfo[1]; 
            }
            else
            {
                nRegistersCount = 65535;//unknown
            }

            // With a known register count, ports 1–7 are variable unless the high nibble of their
            // first record byte (33, 37, 142, 147, 152, 157, 162) is 0x10. Ports 8–10 are variable
            // unless bit 0x04 of byte 527, 545 or 563 is set; those bytes fall one byte into the
            // 18-byte client connection slots at 526, 544 and 562. A port outside 1–10 returns
            // false.
            if (nRegistersCount != 65535)
            {
                switch (port)
                {
                    case 1:
                        return isVariable = !((this.arrFunctionAreaSettings[33] & 0xF0) == 0x10);
                    case 2:
                        return isVariable = !((this.arrFunctionAreaSettings[37] & 0xF0) == 0x10);
                        
                    case 3:
                            return isVariable = !((this.arrFunctionAreaSettings[142] & 0xF0) == 0x10);
                            
                    case 4:
                            return isVariable = !((this.arrFunctionAreaSettings[147] & 0xF0) == 0x10);
                            
                    case 5:
                            return isVariable = !((this.arrFunctionAreaSettings[152] & 0xF0) == 0x10);
                            
                    case 6:
                            return isVariable = !((this.arrFunctionAreaSettings[157] & 0xF0) == 0x10);
                            
                    case 7:
                            return isVariable = !((this.arrFunctionAreaSettings[162] & 0xF0) == 0x10);
                            
                    case 8:
                            return isVariable = !((this.arrFunctionAreaSettings[527] & 0x04) == 0x04);
                            
                    case 9:
                            return isVariable = !((this.arrFunctionAreaSettings[545] & 0x04) == 0x04);
                            case 10:
                                return isVariable = !((this.arrFunctionAreaSettings[563] & 0x04) == 0x04);

                        
                }
            }
            else
            {
                isVariable = true;
            }
            return isVariable;
        }

        /// <summary>
        /// Based from the FAS, gets the value of the MODE SELECTION INPUT BIT of the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override string GetModeSelectionInputAsString(int port)
        {
            // As in GetPortRetryCycle, 255 means no input; any other number is formatted with the
            // input operand prefix.
            byte mode = this.GetCommSelectInputPort(port);
            
            if ((int)mode == 255)
            {
                return xmlResourceManager.GetMLString("IDS_M97FASMessage_021");
            }
            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), mode);
        }

        #region Group Settings
        public override ushort GetKeepSFRFrom()
        {
            // The keep and clear ranges come straight from the shift register and counter members,
            // not from the image.
            return this.ShiftRegisterFirstOperand;
        }

        public override ushort GetKeepSFRTo()
        {
            return this.ShiftRegisterLastOperand;
        }

        public override ushort GetClearCNTFrom()
        {
            return this.CounterFirstOperand;
        }

        public override ushort GetClearCNTTo()
        {
            return this.CounterLastOperand;
        }
        #endregion

        #region Setter Methods

        /// <summary>
        /// Sets values of the RXB, TXB, COM, MODE, COM OPTIONS for a specified port
        /// </summary>
        /// <param name="port"></param>
        /// <param name="byteCommSelectInput"></param>
        /// <param name="byteCommTimeOver"></param>
        /// <param name="byteCommFormat"></param>
        /// <param name="byteCommMode"></param>
        /// <param name="byteCommDevice"></param>
        public override void SetCommunicationSettingsForPort(string port, Byte byteCommSelectInput, Byte byteCommTimeOver, Byte byteCommFormat, Byte byteCommMode, Byte byteCommDevice)
        {
            // The base implementation runs first for every port; this override then also stores
            // ports "3" to "7" as new 5-byte arrays in the record order written at 142 + 5 × (n −
            // 3). The match is on the exact string, so a value such as "03" reaches only the base
            // call.
            base.SetCommunicationSettingsForPort(port, byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice);

            switch (port)
            {
                case "3":
                    this.CommunicationSettingsPort3 = new Byte[5] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };

                    break;
                case "4":
                    this.CommunicationSettingsPort4 = new Byte[5] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };

                    break;
                case "5":
                    this.CommunicationSettingsPort5 = new Byte[5] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };

                    break;
                case "6":
                    this.CommunicationSettingsPort6 = new Byte[5] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };

                    break;
                case "7":
                    this.CommunicationSettingsPort7 = new Byte[5] { byteCommSelectInput, byteCommTimeOver, byteCommFormat, byteCommMode, byteCommDevice };

                    break;
            }
        }
        #endregion

        protected override byte GetInputFunctionInputGroupByteZero(int groupNumber)
        {
            byte byteSettings = 0;
            // Reads the first byte of a group's special input word from the image; group 1 and any
            // unknown group number both read byte 94.
            switch (groupNumber)
            {
                case 1:
                default:
                    byteSettings = this.arrFunctionAreaSettings[94];
                    break;
                case 2:
                    byteSettings = this.arrFunctionAreaSettings[106];
                    break;
                case 3:
                    byteSettings = this.arrFunctionAreaSettings[118];
                    break;
                case 4:
                    byteSettings = this.arrFunctionAreaSettings[130];
                    break;
            }
            return byteSettings;
        }

        public override int GetInputFunctionInputGroup(int groupNumber)
        {
            // Reads the members rather than the image; an unknown group number returns −1.
            switch (groupNumber)
            {
                case 1:
                    return (int)this.SpecialInputGroup1;
                case 2:
                    return (int)this.SpecialInputGroup2;
                case 3:
                    return (int)this.SpecialInputGroup3;
                case 4:
                    return (int)this.SpecialInputGroup4;
            }

            return -1;
        }

        protected override void CompareSpecialInputGroup(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResultRow specialInput, int groupNumber)
        {
            // Builds one comparison row per group. When both sides use the same special input,
            // detail rows are added by type, except that a high speed counter group compared with
            // an uploaded FC4A or FC5A brick configuration gets only the summary row; when the
            // types differ, only the summary row is added.
            WindLDR.Globals.Enums.SpecialInput currentInput = GetSpecialInputGroup(groupNumber);
            string groupName = LoadString("IDS_GROUP") + groupNumber.ToString();

            if (currentInput == uploadedFAS.GetSpecialInputGroup(groupNumber) )
            {
                if (currentInput == WindLDR.Globals.Enums.SpecialInput.HighSpeedCounter1Phase || currentInput == WindLDR.Globals.Enums.SpecialInput.HighSpeedCounter2Phase)
                {
                    if (uploadedFAS.IsFC4A || uploadedFAS.IsFC5ABrick )
                    {
                        specialInput.AddChildNode(new CompareResultRow(groupName, GetSpecialInputGroupAsString(groupNumber),
                            uploadedFAS.GetSpecialInputGroupAsString(groupNumber)));
                        return;
                    }
                }
                

                CommonInterfaces.ICompareResultRow newGroup = new CompareResultRow(groupName, GetSpecialInputGroupAsString(groupNumber),
                    uploadedFAS.GetSpecialInputGroupAsString(groupNumber));
                
                // Only high speed counter, catch and interrupt inputs have detail rows; any other
                // type adds the group row with no children.
                switch (GetSpecialInputGroup(groupNumber))
                {
                    case WindLDR.Globals.Enums.SpecialInput.HighSpeedCounter1Phase:
                    case WindLDR.Globals.Enums.SpecialInput.HighSpeedCounter2Phase:
                        CompareHighSpeedCounterInput(uploadedFAS, newGroup, groupNumber);
                        break;

                    case WindLDR.Globals.Enums.SpecialInput.CatchInput:
                        CompareCatchInput(uploadedFAS, newGroup, groupNumber);
                        break;

                    case WindLDR.Globals.Enums.SpecialInput.InterruptInput:
                        CompareInterruptInput(uploadedFAS, newGroup, groupNumber);
                        break;
                }
                specialInput.AddChildNode(newGroup);
                return;
            }
            specialInput.AddChildNode(new CompareResultRow(groupName, GetSpecialInputGroupAsString(groupNumber),
            uploadedFAS.GetSpecialInputGroupAsString(groupNumber)));
        }

        public override void CompareHighSpeedCounterInput(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings uploadedFAS, CommonInterfaces.ICompareResultRow group, int groupNumber)
        {
            // Counting mode, comparison action 1 and comparison 1 are compared for every group,
            // and the comparison output and keep-current-value rows are nested only when both
            // sides enable that comparison. Groups 1 and 4 additionally get comparison 2,
            // overflow, underflow and reset input rows.
            string comparisonOutput = LoadString("IDS_COMPARISON_OUTPUT_TEXT");

            group.AddChildNode(new CompareResultRow(LoadString("COUNTING_MODE_1"), GetHSCCountingModeAsString(groupNumber), uploadedFAS.GetHSCCountingModeAsString(groupNumber)));
            group.AddChildNode(new CompareResultRow(LoadString("COMPARISON_ACTION_1"), GetHSCComparisonActionAsString(groupNumber, 1), uploadedFAS.GetHSCComparisonActionAsString(groupNumber, 1)));
            CommonInterfaces.ICompareResultRow newItem = new CompareResultRow(LoadString("IDS_COMPARISON_1"), GetHSCEnableComparisonAsString(groupNumber, 1), uploadedFAS.GetHSCEnableComparisonAsString(groupNumber, 1));

            if ( (GetHSCEnableComparison(groupNumber, 1) == true)  && (uploadedFAS.GetHSCEnableComparison(groupNumber, 1) == true) )
            {
                newItem.AddChildNode(new CompareResultRow(comparisonOutput, GetHSCComparisonOutputAsString(groupNumber,1), uploadedFAS.GetHSCComparisonOutputAsString(groupNumber,1)));
                if (groupNumber == 1 || groupNumber == 4)
                {
                    newItem.AddChildNode(new CompareResultRow(LoadString("KEEP_CURRENT_VALUE_0"), (GetHSCKeepCurrentValueAsString(groupNumber, 1)), uploadedFAS.GetHSCKeepCurrentValueAsString(groupNumber, 1)));
                }
            }
            group.AddChildNode(newItem);
            if (groupNumber == 1 || groupNumber == 4)
            {
                CommonInterfaces.ICompareResultRow newItem2 = new CompareResultRow(LoadString("IDS_COMPARISON_2"), GetHSCEnableComparisonAsString(groupNumber, 2), uploadedFAS.GetHSCEnableComparisonAsString(groupNumber, 2));
                if ((GetHSCEnableComparison(groupNumber, 2) == true) && (uploadedFAS.GetHSCEnableComparison(groupNumber, 2) == true))
                {
                    newItem2.AddChildNode(new CompareResultRow(comparisonOutput, (GetHSCComparisonOutputAsString(groupNumber, 2)), uploadedFAS.GetHSCComparisonOutputAsString(groupNumber, 2)));
                    if (groupNumber == 1 || groupNumber == 4)
                    {
                        newItem2.AddChildNode(new CompareResultRow(LoadString("KEEP_CURRENT_VALUE_0"), (GetHSCKeepCurrentValueAsString(groupNumber, 2)), uploadedFAS.GetHSCKeepCurrentValueAsString(groupNumber, 2)));
                    }
                }
                group.AddChildNode(newItem2);

                CommonInterfaces.ICompareResultRow newOverflowItem = new CompareResultRow(LoadString("IDS_OVERFLOW"), GetHSCEnableOverflowAsString(groupNumber), uploadedFAS.GetHSCEnableOverflowAsString(groupNumber));
                if ((GetHSCEnableOverflow(groupNumber) == true) && (uploadedFAS.GetHSCEnableOverflow(groupNumber) == true))
                {
                    newOverflowItem.AddChildNode(new CompareResultRow(comparisonOutput, (GetHSCOverflowOutputAsString(groupNumber)), uploadedFAS.GetHSCOverflowOutputAsString(groupNumber)));
                }
                group.AddChildNode(newOverflowItem);


                CommonInterfaces.ICompareResultRow newUnderflowItem = new CompareResultRow(LoadString("IDS_UNDERFLOW"), GetHSCEnableUnderflowAsString(groupNumber), uploadedFAS.GetHSCEnableUnderflowAsString(groupNumber));
                if ((GetHSCEnableUnderflow(groupNumber) == true) && (uploadedFAS.GetHSCEnableUnderflow(groupNumber) == true))
                {
                    newUnderflowItem.AddChildNode(new CompareResultRow(comparisonOutput, (GetHSCUnderflowOutputAsString(groupNumber)), uploadedFAS.GetHSCUnderflowOutputAsString(groupNumber)));
                }
                group.AddChildNode(newUnderflowItem);
                group.AddChildNode(new CompareResultRow(LoadString("IDS_HSC_RESET_INPUT"), GetHSCResetInputAsString(groupNumber), uploadedFAS.GetHSCResetInputAsString(groupNumber)));
            }
        }

        public override string GetHSCComparisonOutputAsString(int groupNumber, int comparisonNumber)
        {
            UInt16 nComparisonValue;
            int nByteOffset;

            // Comparison 1 uses the first two bytes of the group's 8-byte block and comparison 2
            // the next two; e.g. group 2, comparison 2 combines bytes 112 and 113 with MakeWord.
            if (comparisonNumber == 1)
            {
                nByteOffset = 0;
            }
            else
            {
                nByteOffset = 2;
            }

            switch (groupNumber)
            {
                case 1:
                        nComparisonValue = WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[98 + nByteOffset], arrFunctionAreaSettings[99 + nByteOffset]);
                    break;
                case 2:
                        nComparisonValue = WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[110 + nByteOffset], arrFunctionAreaSettings[111 + nByteOffset]);
                    break;
                case 3:
                        nComparisonValue = WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[122 + nByteOffset], arrFunctionAreaSettings[123 + nByteOffset]);
                    break;
                case 4:
                        nComparisonValue = WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[134 + nByteOffset], arrFunctionAreaSettings[135 + nByteOffset]);
                    break;
                default:
                    return String.Empty;
            }

            // A comparison action of 0 shows the value as an output operand; any other action
            // shows it as a plain number.
            if (GetHSCCompartionAction(groupNumber, comparisonNumber) == 0)
                return OperandFormat(LoadString("IDS_OUTPUT_CHARACTER"), nComparisonValue);
            return (nComparisonValue.ToString());
        }

        public override string GetHSCResetInputAsString(int groupNumber)
        {
            int nGroupSpecialInput;

            // Only groups 1 and 4 have a reset input; for them bit value 4 of the special input
            // word decides Used or Unused, and other groups return an empty string.
            if (groupNumber == 1 || groupNumber == 4)
            {
                nGroupSpecialInput = this.GetInputFunctionInputGroup(groupNumber);
            }
            else
            {
                return String.Empty;
            }

            if ((nGroupSpecialInput & 4) != 0)
                return LoadString("IDS_USED");
            return LoadString("IDS_UNUSED");
        }

        public override void CompareNetworkSettings(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings uploadedFAS, WindLDR.CommonInterfaces.ICompareResult compareResult)
        {
            // Runs only when the global PLC type is eFC5A_Book; each row pairs this object's
            // display text with the uploaded one, so the DHCP and data register cases are compared
            // as text rather than as addresses.
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                CommonInterfaces.ICompareResultRow networkSettingsItem = new CompareResultRow(LoadString("NETWORK_SETTINGS_TITLE"), String.Empty, String.Empty);
                networkSettingsItem.AddChildNode(new CompareResultRow(LoadString("HOST_NAME_1"), GetHostNameAsString(), uploadedFAS.GetHostNameAsString()));
                networkSettingsItem.AddChildNode(new CompareResultRow(LoadString("IP_ADDRESS_2"), GetIpAddressAsString(), uploadedFAS.GetIpAddressAsString()));
                networkSettingsItem.AddChildNode(new CompareResultRow(LoadString("SUBNET_MASK_1"), GetSubnetMaskAsString(), uploadedFAS.GetSubnetMaskAsString()));
                networkSettingsItem.AddChildNode(new CompareResultRow(LoadString("DEFAULT_GATEWAY_1"), GetDefaultGatewayAsString(), uploadedFAS.GetDefaultGatewayAsString()));
                networkSettingsItem.AddChildNode(new CompareResultRow(LoadString("PRIMARY_DNS_SERVER_1"), GetPrimaryDnsServerAsString(), uploadedFAS.GetPrimaryDnsServerAsString()));
                networkSettingsItem.AddChildNode(new CompareResultRow(LoadString("SECONDARY_DNS_SERVER_1"), GetSecondaryDnsServerAsString(), uploadedFAS.GetSecondaryDnsServerAsString()));
                compareResult.CompareFASResult.AddChildNode(networkSettingsItem);
            }
        }

        public override void CompareManagementSettings(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings uploadedFAS, WindLDR.CommonInterfaces.ICompareResult compareResult)
        {
            // The SNTP server, port and time zone rows appear only when both sides have SNTP
            // adjustment enabled; the ping timeout row is always added.
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == WindLDR.Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                CommonInterfaces.ICompareResultRow networkManagementItem = new CompareResultRow(LoadString("NETWORK_MANAGEMENT_TITLE"), String.Empty, String.Empty);
                CommonInterfaces.ICompareResultRow newEnableSNTPItem = new CompareResultRow(LoadString("ENABLE_SNTP_ADJUSTMENT_0"), GetSntpClockAdjustmentEnabledAsString(), uploadedFAS.GetSntpClockAdjustmentEnabledAsString());

                if ((GetSntpClockAdjustmentEnabled() == true) && (uploadedFAS.GetSntpClockAdjustmentEnabled() == true))
                {
                    newEnableSNTPItem.AddChildNode(new CompareResultRow(LoadString("SNTP_SERVER_NAME_1"), GetSntpServerAsString(), uploadedFAS.GetSntpServerAsString()));
                    newEnableSNTPItem.AddChildNode(new CompareResultRow(LoadString("SNTP_SERVER_PORT_1"), GetSntpServerPortAsString(), uploadedFAS.GetSntpServerPortAsString()));
                    newEnableSNTPItem.AddChildNode(new CompareResultRow(LoadString("SNTP_TIME_ZONE_1"), GetSntpTimezoneAsString(), uploadedFAS.GetSntpTimezoneAsString()));
                }
                networkManagementItem.AddChildNode(newEnableSNTPItem);

                networkManagementItem.AddChildNode(new CompareResultRow(LoadString("PING_TIMEOUT_1"), GetPingTimeoutAsString(), uploadedFAS.GetPingTimeoutAsString()));
                compareResult.CompareFASResult.AddChildNode(networkManagementItem);
            }
        }

        string GetStringFromByteArray(byte[] byteArray)
        {
            // Each byte becomes one char with the same numeric value, stopping at the first zero
            // byte; e.g. { 0x41, 0x42, 0x00, 0x43 } gives "AB", and a leading zero gives an empty
            // string.
            string returnedString = String.Empty;
            for (int byteNo = 0; byteNo < byteArray.Length; byteNo++)
            {
                if (byteArray[byteNo] == 0x00)
                {
                    break;
                }
                returnedString += (char)(byteArray[byteNo]);
            }
            return returnedString;
        }

        string GetIpAddressStringFromByteArray(Byte[] byteArray)
        {
            string returnedString = String.Empty;
            if (byteArray.Length >= 4)
            {
                returnedString = byteArray[0].ToString()
                                      + "." + byteArray[1].ToString()
                                      + "." + byteArray[2].ToString()
                                      + "." + byteArray[3].ToString();
            }
            return returnedString;
        }


        #region DocViewHelper
        /// <summary>
        /// Gets the host name of the PLC.
        /// </summary>
        /// <returns>host name as a string</returns>
        public override string GetHostNameAsString()
        {
            // Every display getter in this region returns an empty string unless this object's PLC
            // type is eFC5A_Book.
            string hostNameAsString = string.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                hostNameAsString = GetStringFromByteArray(this.NetworkHostName);
            }
            return hostNameAsString;
        }

        /// <summary>
        /// Gets the IP Address, or the source of the IP settings when DHCP or data registers are used.
        /// </summary>
        /// <returns>IP address as a string</returns>
        /// 
        public override string GetIpAddressAsString()
        {
            string ipAddress = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // NetworkDhcpIp 0 shows the stored address, 1 and 2 show fixed texts, and any
                // other value leaves the string empty.
                switch (this.NetworkDhcpIp)
                {
                    case 0:
                        ipAddress = GetIpAddressStringFromByteArray(this.NetworkIpAddress);
                        break;
                    case 1:
                        ipAddress = LoadString("IP_SETTING_DHCP");
                        break;
                    case 2:
                        ipAddress = LoadString("IP_SETTING_DATA_REGISTER");
                        break;
                }
            }
            return ipAddress;
        }

        /// <summary>
        /// Gets the subnet mask, or the source of the IP settings when DHCP or data registers are used.
        /// </summary>
        /// <returns>subnet mask as a string</returns>
        public override string GetSubnetMaskAsString()
        {
            string subnetMask = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Uses the same source byte and mapping as GetIpAddressAsString.
                switch (this.NetworkDhcpIp)
                {
                    case 0:
                        subnetMask = GetIpAddressStringFromByteArray(this.NetworkSubnetMask);
                        break;
                    case 1:
                        subnetMask = LoadString("IP_SETTING_DHCP");
                        break;
                    case 2:
                        subnetMask = LoadString("IP_SETTING_DATA_REGISTER");
                        break;
                }

            }
            return subnetMask;
        }

        /// <summary>
        /// Gets the network default gateway. Specifies the IP address of the router for connection to another networks in.
        /// Used only when necessary.
        /// </summary>
        /// <returns>Network Gateway as a string</returns>
        public override string GetDefaultGatewayAsString()
        {
            string defaultGateway = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Uses the same source byte and mapping as GetIpAddressAsString.
                switch (this.NetworkDhcpIp)
                {
                    case 0:
                        defaultGateway = GetIpAddressStringFromByteArray(this.NetworkDefaultGateway);
                        break;
                    case 1:
                        defaultGateway = LoadString("IP_SETTING_DHCP");
                        break;
                    case 2:
                        defaultGateway = LoadString("IP_SETTING_DATA_REGISTER");
                        break;
                }
            }
            return defaultGateway;
        }

        /// <summary>
        /// Returns primary DNS server address as a string.
        /// </summary>
        /// <returns></returns>
        public override string GetPrimaryDnsServerAsString()
        {
            string dns = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {   
                // Uses NetworkDhcpDns, not NetworkDhcpIp, so the DNS servers can come from a
                // different source than the address.
                switch (this.NetworkDhcpDns)
                {
                    case 0:
                        dns = GetIpAddressStringFromByteArray(this.NetworkPrimaryDns);
                        break;
                    case 1:
                        dns = LoadString("IP_SETTING_DHCP");
                        break;
                    case 2:
                        dns = LoadString("IP_SETTING_DATA_REGISTER");
                        break;
                }

            }
            return dns;
        }

        /// <summary>
        /// Return network secondary DNS server as a string.
        /// </summary>
        /// <returns> secondary DNS server</returns>
        public override string GetSecondaryDnsServerAsString()
        {
            string secondaryDns = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                switch (this.NetworkDhcpDns)
                {
                    case 0:
                        {
                            secondaryDns = GetIpAddressStringFromByteArray(this.NetworkSecondaryDns);
                            break;
                        }
                    case 1:
                        {
                            secondaryDns = LoadString("IP_SETTING_DHCP");
                            break;
                        }
                    case 2:
                        {
                            secondaryDns = LoadString("IP_SETTING_DATA_REGISTER");
                            break;
                        }
                }
            }
            return secondaryDns;
        }

        /// <summary>
        /// Returns SMTP server name as a string.
        /// </summary>
        /// <returns>The SMTP server name as a string</returns>
        public override string GetSmtpServerAsString()
        {
            string emailSeverAsString = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // CheckFunctionAreaSettings calls this; for other PLC types it returns empty, and
                // that check is separately guarded by its own PLC type test.
                emailSeverAsString = GetStringFromByteArray(this.SmtpServerAddress);
            }
            return emailSeverAsString;
        }


        /// <summary>
        /// Returns SMTP server port number.
        /// </summary>
        /// <returns>The SMTP server port as a string</returns>
        public override string GetSmtpServerPortAsString()
        {
            string portAsString = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Converts the member, not the image, so it reflects the last FASToDataMembers or
                // direct assignment.
                portAsString = this.SmtpServerPort.ToString();
            }
            return portAsString;
        }

        /// <summary>
        /// Returns the sender email address.
        /// </summary>
        /// <returns>Sender email address as a string</returns>
        public override string GetSenderEmailAddressAsString()
        {
            string senderEmailAddress = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                senderEmailAddress = GetStringFromByteArray(this.SenderEmailAddress);
            }
            return senderEmailAddress;
        }

        /// <summary>
        /// Returns Sender name.
        /// </summary>
        /// <returns>Sender name as a string</returns>
        public override string GetSenderNameAsString()
        {
            string senderEmailAddress = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                senderEmailAddress = GetStringFromByteArray(this.SenderName);
            }
            return senderEmailAddress;
        }

        /// <summary>
        /// Returns whether SMTP authentication is enabled.
        /// </summary>
        /// <returns>Whether SMTP authentication is enabled</returns>
        public override bool GetSmtpAuthenticationEnabled()
        {
            bool isEnabled = false;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Only exactly 1 counts as enabled.
                isEnabled = this.SmtpAuthSetting == 0x01;
            }
            return isEnabled;
        }


        /// <summary>
        /// Gets SMTP authentication as a string
        /// </summary>
        /// <returns>Enabled or Disabled</returns>
        public override string GetSmtpAuthenticationEnabledAsString()
        {
            string smtpSetting = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                if (GetSmtpAuthenticationEnabled())
                {
                    smtpSetting = LoadString("IDS_ENABLED");
                }
                else
                {
                    smtpSetting = LoadString("IDS_DISABLED");
                }
            }
            return smtpSetting;
        }
        
        public override string GetUseDataRegisterForConfEmailSetting()
        {
            string dataRegisterSetting = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // A non-empty operand is returned trimmed; an empty one is shown as disabled,
                // matching the empty string FASToDataMembers stores when the flag is off.
                if (!string.IsNullOrEmpty(this.UseDRToConfigureEmailSetting))
                {
                    dataRegisterSetting = this.UseDRToConfigureEmailSetting.ToString().Trim();
                }
                else
                {
                    dataRegisterSetting = LoadString("IDS_DISABLED");
                }
            }
            return dataRegisterSetting;
        }

        /// <summary>
        /// Returns SMTP authentication account.
        /// </summary>
        /// <returns>SMTP authentication account as a string</returns>
        public override string GetSmtpAuthUserNameAsString()
        {
            string smtpAuthenticationUserName = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                smtpAuthenticationUserName = GetStringFromByteArray(this.SmtpAccountName);
            }
            return smtpAuthenticationUserName;
        }

        /// <summary>
        /// Returns SMTP authentication password.
        /// </summary>
        /// <returns>SMTP authentication password as a string</returns>
        public override string GetSmtpAuthPasswordAsString()
        {
            string smtpAuthenticationPassword = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                smtpAuthenticationPassword = GetStringFromByteArray(this.SmtpAccountPassword);
                // Any non-empty password is replaced by eight asterisks, which also hides its
                // length; an empty password stays empty.
                if (smtpAuthenticationPassword.Length != 0)
                {
                    smtpAuthenticationPassword = @"********";
                }
            }
            return smtpAuthenticationPassword;
        }

        /// <summary>
        /// Returns email text character set as a string.
        /// </summary>
        /// <returns></returns>
        public override string GetEmailTextCharacterSetAsString()
        {
            string emailTextCharacterSetAsString = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // A character set outside the five listed values leaves the text empty.
                switch (this.EmailTextCharSet)
                {
                    case WindLDR.Globals.Enums.EmailCharacterSet.ASCII: emailTextCharacterSetAsString = LoadString("EMAIL_CHAR_SET_ASCII"); break;
                    case WindLDR.Globals.Enums.EmailCharacterSet.ISO2022JP: emailTextCharacterSetAsString = LoadString("EMAIL_CHAR_SET_JAPANESE"); break;
                    case WindLDR.Globals.Enums.EmailCharacterSet.GB2312: emailTextCharacterSetAsString = LoadString("CHAR_SET_CHINESE"); break;
                    case WindLDR.Globals.Enums.EmailCharacterSet.ISO88591: emailTextCharacterSetAsString = LoadString("CHAR_SET_EUROPEAN"); break;
                    case WindLDR.Globals.Enums.EmailCharacterSet.UTF8:
                        {
                            emailTextCharacterSetAsString = LoadString("EMAIL_CHAR_SET_UNICODE");
                            break;
                        }
                }
            }
            return emailTextCharacterSetAsString;
        }

        /// <summary>
        /// Get email Text Encoding type as a string.
        /// </summary>
        /// <returns>Email text encoding type as string</returns>
        public override string GetEmailTextEncodingTypeAsString()
        {
            string emailEncodingTypeAsString = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                switch (this.EmailTextEncoding)
                {
                    case WindLDR.Globals.Enums.EmailTextEncodingType.NoEncoding:
                        {
                            emailEncodingTypeAsString = LoadString("EMAIL_ENCODING_NONE");
                            break;
                        }
                    case WindLDR.Globals.Enums.EmailTextEncodingType.Base64:
                        {
                            emailEncodingTypeAsString = LoadString("EMAIL_ENCODING_BASE64");
                            break;
                        }
                }
            }
            return emailEncodingTypeAsString;
        }


        /// <summary>
        /// Gets email decimal symbol as a string.
        /// </summary>
        /// <returns>Email decimal symbol character as a string</returns>
        public override string GetEmailDecimalSymbolAsString()
        {
            string emailDecimalSymbolAsString = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                switch (this.DecimalSymbol)
                {
                    case WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Period:
                        {
                            emailDecimalSymbolAsString = LoadString("DECIMAL_SYMBOL_PERIOD");
                            break;
                        }
                    case WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Comma:
                        {
                            emailDecimalSymbolAsString = LoadString("DECIMAL_SYMBOL_COMMA");
                            break;
                        }
                }
            }
            return emailDecimalSymbolAsString;
        }

        /// <summary>
        /// Return true if the SNTP adjustmnet is enabled else false.
        /// </summary>
        /// <returns>Whether adjustmnet is enabled</returns>
        public override bool GetSntpClockAdjustmentEnabled()
        {
            bool isEnabled = false;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Only exactly 1 counts as enabled.
                isEnabled = this.SntpSetting == 0x01;
            }
            return isEnabled;
        }



        /// <summary>
        /// Return Clock Adjustment as Enabled or Disabled.
        /// </summary>
        /// <returns></returns>
        public override string GetSntpClockAdjustmentEnabledAsString()
        {
            string adjustment = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                if (GetSntpClockAdjustmentEnabled())
                {
                    adjustment = LoadString("IDS_ENABLED");
                }
                else
                {
                    adjustment = LoadString("IDS_DISABLED");
                }
            }
            return adjustment;
        }

        /// <summary>
        /// Gets the allocated SNTP (Simple Network Time Protocol) server as a string.
        /// </summary>
        /// <returns>SNTP server name as a string</returns>
        public override string GetSntpServerAsString()
        {
            string sntpSever = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                sntpSever = GetStringFromByteArray(this.SntpServerAddress);
            }
            return sntpSever;
        }

        /// <summary>
        /// Gets the SNTP server port as a string.
        /// </summary>
        /// <returns>SNTP serber port as a string</returns>
        public override string GetSntpServerPortAsString()
        {
            string sntpPort = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                sntpPort = this.SntpServerPort.ToString();
            }
            return sntpPort;
        }

        /// <summary>
        /// Returns SNTP (Simple Network Time Protocol) update Date as a string.
        /// </summary>
        /// <returns>Update date as a string</returns>
        public override string GetSntpUpdateDateAsString()
        {
            string dateAsString = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Values above 8 leave the text empty.
                switch (this.SntpUpdateDate)
                {
                    case 0:                        
                        dateAsString = LoadString("SNTP_START_UP");
                        break;
                    case 1:                        
                        dateAsString = LoadString("SNTP_EVERY_DAY");
                        break;
                    case 2:                        
                        dateAsString = LoadString("SNTP_EVERY_SUNDAY");
                        break;
                    case 3:                        
                        dateAsString = LoadString("SNTP_EVERY_MONDAY");
                        break;
                    case 4:                       
                        dateAsString = LoadString("SNTP_EVERY_TUESDAY");
                        break;
                    case 5:                        
                        dateAsString = LoadString("SNTP_EVERY_WEDNESDAY");
                        break;
                    case 6:                        
                        dateAsString = LoadString("SNTP_EVERY_THURSDAY");
                        break;
                    case 7:                        
                        dateAsString = LoadString("SNTP_EVERY_FRIDAY");
                        break;
                    case 8:                        
                        dateAsString = LoadString("SNTP_EVERY_SATURDAY");
                        break;
                }
            }
            return dateAsString;
        }

        /// <summary>
        /// Gets the SNTP update time as a string.
        /// </summary>
        /// <returns>Update time as a string</returns>
        public override string GetSntpUpdateTimeAsString()
        {
            string timeAsString = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                WindLDR.Globals.WindLDROptions.WindLDROptionsData options = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;
                string format;

                // The system time format string decides between a 12-hour pattern with the AM/PM
                // designator and a 24-hour pattern; e.g. an update hour of 14 shows "02:00" plus
                // the PM designator, or "14:00".
                if (WindLDR.Globals.Functions.GlobalFunctions.GetSystemTimeFormat() == "12 hour")
                {
                    format = "hh:mm tt";
                }
                else
                {
                    format = "HH:mm";
                }
                // The date part is a fixed carrier that the format strings never show; the hour
                // must be 0–23 or the DateTime constructor throws ArgumentOutOfRangeException.
                DateTime dateTime = new DateTime(2010, 8, 5, SntpUpdateTime, 0, 0);

                timeAsString = dateTime.ToString(format);
            }
            return timeAsString;
        }

        /// <summary>
        /// Gets the Time Zone as a string.
        /// </summary>
        /// <returns>Time zone as a string</returns>
        public override string GetSntpTimezoneAsString()
        {
            string timeZone = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // The byte is reinterpreted as signed and integer division truncates toward zero,
                // so only whole hours are shown: 22 gives GMT+05:00, −20 gives GMT-05:00, and −2
                // gives GMT+00:00.
                int hours = (SByte)SntpTimeZone / 4; //because it's 15 min units.
                if (hours < 0)
                {
                    timeZone = "GMT" + hours.ToString("D2") + ":00";
                }
                else
                {
                    timeZone = "GMT+" + hours.ToString("D2") + ":00";
                }
            }
            return timeZone;
        }

        /// <summary>
        /// Gets the Ping Timeout as a string.
        /// </summary>
        /// <returns>Ping timeout as a string</returns>
        public override string GetPingTimeoutAsString()
        {
            string pingTimeout = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Appends the localized seconds unit after a space.
                pingTimeout = PingTimeout.ToString() + " " + xmlResourceManager.GetMLString("SEC_0");
            }
            return pingTimeout;
        }

        /// <summary>
        /// Gets the number of port commands.
        /// </summary>
        /// <returns>Number of commands</returns>
        public override UInt16 GetPortNumberOfCommand()
        {
            // Combines bytes 198 and 199 of the image with MakeWord.
            return WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[198], arrFunctionAreaSettings[199]);
        }

        /// <summary>
        /// Gets Port Function Code for the so far allocated commands
        /// Example: Discrete Input (Function code - 0x02)
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Port function code as a UInt</returns>
        public override UInt16 GetPortFunctionCode(UInt16 index)
        {
            // Command records are eight bytes from offset 200, so command i starts at 200 + 8 × i.
            // The low nibble is the function code, and codes 7 and 8 become 15 and 16 (0x0F and
            // 0x10); e.g. a first byte of 0x87 gives 15.
            UInt16 nCode = (UInt16)(arrFunctionAreaSettings[200 + (index * 8)] & (byte)0x0F);
            if (nCode == 0x07 || nCode == 0x08)
            {
                nCode += 0x08;
            }
            return nCode;
        }

        /// <summary>
        /// Gets Port Operand Type
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Port operand type</returns>
        protected override bool GetPortOperandType(UInt16 index)
        {
            // Bit 0x80 of the same first byte selects the operand type.
            if ((arrFunctionAreaSettings[200 + (index * 8)] & 0x80) != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Gets Communication Relay Allocation Number
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Relay Allocation as a UInt Number</returns>
        public override UInt16 GetPortAllocationNumber(UInt16 index)
        {
            // Bytes 4 and 5 of the command record, combined with MakeWord.
            return WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[204 + (index * 8)], arrFunctionAreaSettings[205 + (index * 8)]);
        }

        /// <summary>
        /// Gets Port Operand Size Byte length is calculated for each function code.
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Byte length as a UInt16 Number</returns>
        public override UInt16 GetPortDataSize(UInt16 index)
        {
            // Bytes 2 and 3 of the command record.
            return WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[202 + (index * 8)], arrFunctionAreaSettings[203 + (index * 8)]);
        }

        /// <summary>
        /// Gets Slave Number Only effective for ModbusTCP. Set to 0xFF for other Morbus communication.
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Slave number as a UInt16 Number</returns>
        public override UInt16 GetPortSlaveNumber(UInt16 index)
        {
            // Byte 1 of the command record.
            return arrFunctionAreaSettings[201 + (index * 8)];
        }

        /// <summary>
        /// Gets Slave Address
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Salve address as an int</returns>
        public override Int32 GetPortSlaveAddress(UInt16 index)
        {
            // The raw address in bytes 6 and 7 gets a register-area offset from the function code:
            // 2 adds 100000, 4 adds 300000, and 3, 6 and 16 (the mapped 0x10) add 400000, so code
            // 3 with raw address 5 gives 400005; other codes return the raw value.
            int nSlaveAdd = WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[206 + (index * 8)], arrFunctionAreaSettings[207 + (index * 8)]);
            switch (GetPortFunctionCode(index))
            {
                case 0x02:
                    nSlaveAdd += 100000;
                    break;
                case 0x04:
                    nSlaveAdd += 300000;
                    break;
                case 0x03:
                case 0x06:
                case 0x10:
                    nSlaveAdd += 400000;
                    break;
            }
            return nSlaveAdd;
        }

        /// <summary>
        /// Gets Communication Relay for the PLC
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Comm relay value as a UInt16 number</returns>
        public override UInt16 GetPortComRelay(UInt16 index)
        {
            return WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[192], arrFunctionAreaSettings[193]);
        }

        /// <summary>
        /// Gets Port Error Status Port
        /// </summary>
        /// <param name="index">Index number of the command</param>
        /// <returns>Error status as a UInt16 number</returns>
        public override UInt16 GetPortErrorStatus(UInt16 index)
        {
            return WindLDR.Globals.Functions.GlobalFunctions.MakeWord(arrFunctionAreaSettings[194], arrFunctionAreaSettings[195]);
        }

        #region Simulator
        /// <summary>
        /// Get communication setting of the specified port.
        /// </summary>
        /// <param name="portNo">So called "Port Number" is actually the index of the element in 
        /// m_stGroupComSetting structu.</param>
        /// <param name="setting">In "setting" parameter, [0~3] bytes are communication parameter
        /// and [4] byte is device number.</param>
        /// <returns>success or not</returns>
        public override bool GetCommunicationSetting(int portNo, ref byte[] setting)
        {
            // The output array is replaced with a new 5-byte array before anything else, so
            // callers get zeros even when false is returned for a missing image.
            setting = new byte[5];
            if (this.arrFunctionAreaSettings == null)
            {
                return false;
            }

            // Ports 0 and 1 copy their 4-byte parameter blocks from 33 and 37 and take the device
            // byte from 41 or 42. Ports 2–6 copy whole 5-byte records from 142 + 5 × (portNo − 2),
            // e.g. 4 reads 152–156, whose last byte is the device; any other portNo returns false.
            switch( portNo )
            {
                case 0:
                    {
                        Array.Copy(this.arrFunctionAreaSettings, 33, setting, 0, 4);
                        setting[4] = this.arrFunctionAreaSettings[41];
                        break;
                    }
                case 1:
                    {
                        Array.Copy(this.arrFunctionAreaSettings, 37, setting, 0, 4);
                        setting[4] = this.arrFunctionAreaSettings[42];
                        break;
                    }
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    {
                        Array.Copy(this.arrFunctionAreaSettings, 142 + 5 * (portNo -2), setting, 0, 5);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }

            return true;
        }
        #endregion

        public override string GetWebServerPort()
        {
            string webServerPort = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // BitConverter.ToUInt16 reads the two bytes in machine order; the default { 0x50,
                // 0x00 } gives 80 on a little-endian machine.
                webServerPort = BitConverter.ToUInt16(this.WebServerPortNumber, 0).ToString();
            }
            return webServerPort;
        }

        public override string GetWebServerUserName()
        {
            string webServerUserName = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                webServerUserName = GetStringFromByteArray(this.WebServerUserName);
            }
            return webServerUserName;
        }

        public override string GetWebServerPassword()
        {
            string password = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                password = GetStringFromByteArray(this.WebServerPassword);
                // Masked the same way as the SMTP password: any non-empty value becomes eight
                // asterisks.
                if( password.Length != 0)
                {
                    password = @"********";
                }
            }
            return password;
        }

        public override string GetActualWebServerPassword()
        {
            string webServerPassword = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Unlike GetWebServerPassword, this returns the stored text unmasked.
                webServerPassword = GetStringFromByteArray(this.WebServerPassword);
            }
            return webServerPassword;
        }

        public override bool IsEnableWebServer()
        {
            // Not gated on PLC type, unlike the string getters; tests bit value 2 of the options
            // byte.
            return ((this.EnableWSOptions & 0x02).Equals(0x02)); 
        }

        public override bool IsEnableSSL()
        {
            // Tests bit value 1 of the options byte, so the default 2 leaves SSL off.
            return ((this.EnableWSOptions & 0x01).Equals(0x01));
        }

        protected override byte GetMaxBaudRate(int portNo, int Offset,byte[] arrFunctionAreaSettings)
        {
            // Port 1 is always limited to 6. For port 2 and every later port a mode byte of
            // exactly 32 or 48 (0x20 or 0x30, Modbus master or slave in GetCommunicationPrt's
            // mapping) limits to 6; otherwise port 2 gets 7 only when the global PLC type is
            // eFC5A_Book, and later ports get 7. A mode byte such as 0x21 does not match and keeps
            // the higher limit.
            byte maxBaudRate = 7;
            switch (portNo)
            {
                case 1:
                    maxBaudRate = 6;
                    break;
                
                case 2:
                    
                    if (arrFunctionAreaSettings[Offset] == 32 || arrFunctionAreaSettings[Offset] == 48)
                    {
                        maxBaudRate = 6;
                    }
                    else
                    {
                        maxBaudRate = Globals.Functions.GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.eFC5A_Book ? (byte)7 : (byte)6;
                    }
                    break;

                default:
                    if (arrFunctionAreaSettings[Offset] == 32 || arrFunctionAreaSettings[Offset] == 48)
                    {
                        maxBaudRate = 6;
                    }
                    else
                    {
                        maxBaudRate = 7;
                    }
                    break;
            }
            return maxBaudRate;

        }


        public override string GetMonitoringInterval()
        {
            string interval = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // Like the other web settings, the member is returned only for eFC5A_Book.
                interval = this.monitoringInterval.ToString();
            }
            return interval;
        }

        public override string GetTrendMonitorInterval()
        {
            string interval = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                interval = this.trendMonitorInterval.ToString();
            }
            return interval;
        }

        #region Web Settings

        /// <summary>
        /// Get the redirect location.
        /// </summary>
        /// <returns></returns>
        public override string GetRedirectLocation()
        {
            string location = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                location = this.redirectLocation;
            }
            return location;
        }

        /// <summary>
        /// Get the selected language.
        /// </summary>
        /// <returns></returns>
        public override string GetWebServerSelectedLanguage()
        {
            string selectedLanguage = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                selectedLanguage = this.webServerSelectedLanguage;
            }
            return selectedLanguage;
        }

        /// <summary>
        /// Get the data register monitoring enable state.
        /// </summary>
        /// <returns></returns>
        public override bool GetEnableDataRegisterMonitoring()
        {
            bool isEnabled = false;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                isEnabled = this.enableDataRegisterMonitoring;
            }
            return isEnabled;
        }

        #endregion

        #region Email Settings

        /// <summary>
        /// Gets the separating character that goes with the decimal symbol.
        /// </summary>
        /// <returns>Separating character as string</returns>
        public override string GetEmailSeperatingCharacterlAsString()
        {
            string emailSeperatingCharacter = String.Empty;
            if (GetPLCTypeAsEnum() == Globals.Enums.EnumPLCTypes.eFC5A_Book)
            {
                // The separator is paired with the decimal symbol: a period decimal symbol uses a
                // comma separator and a comma decimal symbol a semicolon.
                switch (this.DecimalSymbol)
                {
                    case WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Period:
                        {
                            emailSeperatingCharacter = LoadString("DECIMAL_SYMBOL_COMMA");
                            break;
                        }
                    case WindLDR.Globals.Enums.EnumEmailDecimalSymbol.Comma:
                        {
                            emailSeperatingCharacter = LoadString("SEPARATING_CHARACTER_SEMICOLON");
                            break;
                        }
                }
            }
            return emailSeperatingCharacter;
        }


#endregion

        #endregion

        #endregion

        #region FW Version

        #region FC5A-SLIM  & FC5A-SG

        /// <summary>
        /// Check all instructions whether the present FW version is OK
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="lader"></param>
        private void CheckFWVersionForInstructions(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.TagManager.ISymbolTable a_SymbolTable)
        {
            // Every rung of the ladder is visited; null and commented-out rungs and null elements
            // are skipped, and each remaining element can only raise the version through
            // UpgradeVersionNo.
            int numRungs = ((WindLDR.CommonInterfaces.RungManagement.IProgram)ladder).GetRungCount();
            for (int index = 0; index < numRungs; ++index)
            {
                WindLDR.CommonInterfaces.RungManagement.IRung rung = ((WindLDR.CommonInterfaces.RungManagement.IProgram)ladder).GetRung(index);
                if ((rung != null) && (rung.IsRungCommented() == false))
                {
                    for (int subIndex = 0; subIndex < rung.GetRungElementCount(); subIndex++)
                    {
                        WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement = rung.GetRungElement(subIndex);
                        if (rungElement != null)
                        {
                            int coilType = rungElement.GetCoilType();

                            // The switch keys on the element's coil type; a type not listed leaves
                            // the version unchanged.
                            switch (coilType)
                            {
                                case Globals.Constants.CoilTypes.COMRF: //1315 - start from verion 2
                                    UpgradeVersionNo(ref firmwareVersion, 2);
                                    break;

                                // These data-set, block, temperature and PID instructions all
                                // require at least version 3.
                                case Globals.Constants.CoilTypes.NDataSet://1097
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.BRL:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.BEQ:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.BRQ:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.TFSET_PM:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.TFRD_PV:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.TFWR_SP:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.TC_STATUS_RD:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.TFSET_ALARM:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_MODE_RD:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_DATA_RD:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_MODE_SET:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_OUT_SET:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_DATA_SET:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_RUN:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_OUT_RD:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_CONT:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.PID_STATUS_RD:
                                    UpgradeVersionNo(ref firmwareVersion, 3);
                                    break;

                                // Exchange and TCJMP require version 4.
                                case Globals.Constants.CoilTypes.Exchange://1101
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.TCJMP:
                                    UpgradeVersionNo(ref firmwareVersion, 4);
                                    break;

                                // The BCD/ASCII conversions require version 3 only when the
                                // element's data type is Label.
                                case Globals.Constants.CoilTypes.BcdToAscii://1115
                                case Globals.Constants.CoilTypes.AsciiToBcd://1116
                                    if (rungElement.DataType == Globals.Enums.EnumDataTypes.Label)
                                        UpgradeVersionNo(ref firmwareVersion, 3);
                                    break;

                                // Increment, decrement, window, RS and system read/write
                                // instructions require version 4.
                                case Globals.Constants.CoilTypes.Increment: //1103
                                case Globals.Constants.CoilTypes.Decrement: //1104
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.WINDOW:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.RS:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.RS_R:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.RD_SYS:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.WR_SYS:
                                    UpgradeVersionNo(ref firmwareVersion, 4);
                                    break;

                                // Move and indirect move require version 3 only for the HEXW data
                                // type.
                                case Globals.Constants.CoilTypes.Move://1052
                                case Globals.Constants.CoilTypes.MoveIndirect://1054
                                    if (rungElement.DataType == Globals.Enums.EnumDataTypes.HEXW) // BIN (16 bit)
                                        UpgradeVersionNo(ref firmwareVersion, 3);
                                    break;

                                case Globals.Constants.CoilTypes.TXD://1090
                                case Globals.Constants.CoilTypes.RXD://1091
                                case Globals.Constants.CoilTypes.CommMacro://1261
                                    {
                                        // For TXD, RXD and the communication macro, an operand
                                        // that names a server or client connection ends the check
                                        // for this element with no upgrade; otherwise its tag name
                                        // is converted to an integer port number.
                                        Globals.Structures.OperandStruct operand = rungElement.GetOperand(0);
                                        if (WindLDR.Globals.Functions.GlobalFunctions.IsValidServerConnectionString(operand.AllocationNumber) || WindLDR.Globals.Functions.GlobalFunctions.IsValidClientConnectionString(operand.AllocationNumber))
                                            break;

                                        System.Int32 nNum;
                                        WindLDR.Globals.Functions.GlobalFunctions.ConvertStringToInt32(a_SymbolTable.GetTagName(operand.AllocationNumber), out nNum);

                                        // A port number above 2, e.g. 3, requires version 2.
                                        if (nNum > 2)
                                            UpgradeVersionNo(ref firmwareVersion, 2);

                                        // For RXD on an FC5A, a communication data item containing
                                        // both "(" and "V" requires version 3, and the loop stops
                                        // at the first such item.
                                        if( rungElement.GetCoilType() == Globals.Constants.CoilTypes.RXD && ((global::CommonInterfaces.IProgramEditor)ladder).GetPlc().IsFc5a() == true )
                                        {
                                            //check for array of master control
                                            for( int indexer = 0; indexer < rungElement.GetCommunicationDataItemsInContainer(); indexer++ )
                                            {
                                                string strCommData = rungElement.GetCommunicationData(indexer);
                                                if( string.IsNullOrEmpty(strCommData) == false && strCommData.Contains( "(" ) && strCommData.Contains( "V" ) )
                                                {
                                                    UpgradeVersionNo(ref firmwareVersion, 3);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;

                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.D2:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.IPD:
                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.IPM:
                                    UpgradeVersionNo(ref firmwareVersion, 3);
                                    break;

                                case Globals.Constants.CoilTypes.FC5ACompareEqual://1334
                                case Globals.Constants.CoilTypes.FC5ACompareEqualNot://1335
                                case Globals.Constants.CoilTypes.FC5ACompareLessThan://1336
                                case Globals.Constants.CoilTypes.FC5ACompareGreaterThan://1337
                                case Globals.Constants.CoilTypes.FC5ACompareLessThanOrEqual://1338
                                case Globals.Constants.CoilTypes.FC5ACompareGreaterThanOrEqual://1339
                                    {
                                        // For the FC5A compare instructions, version 3 is needed
                                        // only when the first operand's symbol has the localized
                                        // OR tag name; an operand with no symbol leaves the
                                        // version alone.
                                        Globals.Structures.OperandStruct operand = rungElement.GetOperand(0);
                                        WindLDR.CommonInterfaces.TagManager.ISymbol symbol = a_SymbolTable.Find(operand.AllocationNumber);
                                        if (symbol == null)
                                            break;

                                        string strORName = xmlResourceManager.GetMLString("IDS_OR", "OR");
                                        if (symbol.GetTagName() == strORName)
                                        {
                                            UpgradeVersionNo(ref firmwareVersion, 3);
                                        }
                                    }
                                    break;

                                case (int)Globals.Enums.EnumFamilyAndOpcodeConstants.EXT:
                                    // Int32.Parse throws FormatException or OverflowException if
                                    // communication data item 7 is not an integer in range; values
                                    // above 10000 require version 11.
                                    if (Int32.Parse(rungElement.GetCommunicationData(7)) > 10000)
                                    {
                                        UpgradeVersionNo(ref firmwareVersion, 11);
                                    }
                                    break;
                            } // switch end
                        } // end overall if
                    } // inner for
                }
            } // outer for
        }

        /// <summary>
        /// Memory cartidge upload.
        /// </summary>
        /// <param name="nFirmwareVersion"></param>
        private void CheckFWVersionForMemoryCartridgeUpload(ref byte firmwareVersion)
        {
            // Bit 0x40 of byte 75 in the image, not the member, requires version 3.
            if ((this.arrFunctionAreaSettings[75] & 0x40) > 0)
            {
                UpgradeVersionNo(ref firmwareVersion, 3);
            }
        }

        /// <summary>
        /// Check the Run/Stop mode selection at Power UP
        /// </summary>
        /// <param name="nFirmwareVersion"></param>
        public override void CheckFWVersionForRunStopSelectionAtPowerUp(ref byte firmwareVersion)
        {
            // Each check in this region passes the running version straight to the matching base
            // calculation without logic of its own.
            CalFWVersionForRunStopSelectionAtPowerUp(ref firmwareVersion);
        }

        /// <summary>
        /// Check the RUN LED flashing mode
        /// </summary>
        /// <param name="nFirmwareVersion"></param>
        public override void CheckFWVersionForRUNLEDFlashingMode(ref byte firmwareVersion)
        {
            CalFWVersionForRUNLEDFlashingMode(ref firmwareVersion);
        }


        /// <summary>
        /// Check 32-bit data storage
        /// </summary>
        /// <param name="nFirmwareVersion"></param>
        public override void CheckFWVersionFor32bitDataStorage(ref byte firmwareVersion)
        {
            CalFWVersionFor32bitDataStorage(ref firmwareVersion);
        }

        /// <summary>
        /// Check extended storage
        /// </summary>
        /// <param name="nFirmwareVersion"></param>
        /// <param name="ladder"></param>
        public override void CheckFWVersionForRequestExecutionDeviceOfModbusMaster(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            CalFWVersionForRequestExecutionDeviceOfModbusMaster(ref firmwareVersion, ladder);
        }

        /// <summary>
        /// Check the COM settings for Port3 to 7
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public override int CheckFWVersionForComSetting(ref byte firmwareVersion)
        {
            // Returns the base calculation's int result; CheckFunctionAreaSettings uses only the
            // updated version.
            return CalFWVersionForComSetting(ref firmwareVersion);
        }

        public override void CheckFWVersionForModbusSlave(ref byte firmwareVersion)
        {
            CalFWVersionForModbusSlave(ref firmwareVersion);
        }

        public override void CheckFWVersionForModbusTCP(ref byte firmwareVersion)
        {
            CalFWVersionForModbusTCP(ref firmwareVersion);
        }

        /// <summary>
        /// Check read prohibited for comm Ports
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public override void CheckFWVersionForReadProhibited(ref byte firmwareVersion)
        {
            CalFWVersionForReadProhibited(ref firmwareVersion);
        }

        /// <summary>
        /// Check the com port3 to 7
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <param name="htModbusInfo"></param>
        public override void CheckFWVersionForComPort3To7(ref byte firmwareVersion, Hashtable htModbusInfo)
        {
            // Receives the same Modbus table CheckFunctionAreaSettings obtained from the program.
            CalFWVersionForComPort3To7(ref firmwareVersion, htModbusInfo);
        }

        /// <summary>
        /// Check the FW version for Input refresh
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public override void CheckFWVersionForRefreshIn10msSelected(ref byte firmwareVersion)
        {
            CalFWVersionForRefreshIn10msSelected(ref firmwareVersion);
        }

        /// <summary>
        /// Check the FW version for "Clear DR for slave number" option
        /// </summary>
        /// <param name="firmwareVersion"></param>
        public override void CheckFWVersionForIsClearDRsForSlaveNumber(ref byte firmwareVersion)
        {
            CalFWVersionForIsClearDRsForSlaveNumber(ref firmwareVersion);
        }

        /// <summary>
        /// Key Matrix instruction checker
        /// </summary>
        /// <param name="nFirmwareVersion"></param>
        public override void CheckFWVersionForKeyMatrix(ref byte firmwareVersion)
        {
            CalFWVersionForKeyMatrix(ref firmwareVersion);
        }

        public override void CheckFWVersionForTemperatureControlModule(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            CalFWVersionForTemperatureControlModule(ref firmwareVersion, ladder);
        }

        public override void CheckFWVersionForEnabledPTOverModbusRTU(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            // CheckFunctionAreaSettings calls this only for eFC5A_Book, right after raising the
            // version to at least 6.
            CalFWVersionForEnabledPTOverModbusRTU(ref firmwareVersion, ladder);
        }

        public override void CheckFWVersionForEmailConfigurationSettings(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            CalFWVersionForEmailConfiguration(ref firmwareVersion, ladder);
        }

        public override void CheckFWVersionForProtectedSubroutine(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            CalFWVersionForProtectedSubroutine(ref firmwareVersion, ladder);
        }

        public override void CheckFWVersionForRemoteHost(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            // Called only for eFC5A_Book, after the attachment scan.
            CalFWVersionForRemoteHost(ref firmwareVersion, ladder);
        }

        public override void CheckFWVersionForEmailAddress(ref byte firmwareVersion, WindLDR.CommonInterfaces.RungManagement.ILadder ladder)
        {
            // Called only for eFC5A_Book, as the last check before the error status upgrade.
            CalFWVersionForEmailAddress(ref firmwareVersion, ladder);
        }
        #endregion

        #endregion

        #region variables

        private ulong reservedInterruptCatchHSC = 0;

        private byte systemVersion = 0;
        private byte reserved1 = 0;

        /// <summary>
        /// The four special input words and four overflow/comparison blocks start at zero until
        /// FASToDataMembers loads them.
        /// </summary>
        private UInt32 specialInputGroup1 = 0;
        private UInt32 specialInputGroup2 = 0;
        private UInt32 specialInputGroup3 = 0;
        private UInt32 specialInputGroup4 = 0;
        private UInt64 overflowUnderflowComparisonOutputGroup1 = 0;
        private UInt64 overflowUnderflowComparisonOutputGroup2 = 0;
        private UInt64 overflowUnderflowComparisonOutputGroup3 = 0;
        private UInt64 overflowUnderflowComparisonOutputGroup4 = 0;


        /// <summary>
        /// Five bytes per port to match the 5-byte records from 142;
        /// SetCommunicationSettingsForPort replaces these arrays rather than writing into them.
        /// </summary>
        private byte[] communicationSettingsPort3 = new byte[5];
        private byte[] communicationSettingsPort4 = new byte[5];
        private byte[] communicationSettingsPort5 = new byte[5];
        private byte[] communicationSettingsPort6 = new byte[5];
        private byte[] communicationSettingsPort7 = new byte[5];
        private byte[] communicationSettingsPort8 = new byte[5];
        private byte[] communicationSettingsPort9 = new byte[5];

        /// <summary>
        /// Two bytes per port; the conversions and the option getters all assume exactly two.
        /// </summary>
        private byte[] communicationOptions3 = new byte[2];
        private byte[] communicationOptions4 = new byte[2];
        private byte[] communicationOptions5 = new byte[2];
        private byte[] communicationOptions6 = new byte[2];
        private byte[] communicationOptions7 = new byte[2];

        private byte[] reserved14 = new byte[14];

        #region SG settings

        //This is the array to hold the locations and values of IP Settings
        private byte[] networkHostName = new byte[30]; //has to be zero at the start

        private byte networkDhcpIp = 0; //0:setting ROM, 1:DHCP, 2:Data Register
        /// <summary>
        /// Four bytes each, the width the Book layout uses and GetIpAddressStringFromByteArray
        /// needs.
        /// </summary>
        private byte[] networkIpAddress = new byte[4] { 0, 0, 0, 0 };
        private byte[] networkSubnetMask = new byte[4] { 0, 0, 0, 0 };
        private byte[] networkDefaultGateway = new byte[4] { 0, 0, 0, 0 };

        private byte networkDhcpDns = 0; //0:setting ROM, 1:DHCP, 2:Data Register
        private byte[] networkPrimaryDns = new byte[4] { 0, 0, 0, 0 };
        private byte[] networkSecondaryDns = new byte[4] { 0, 0, 0, 0 };

        private byte sntpSetting = 0;
        private byte sntpServerSetting = 0;

        /// <summary>
        /// Each 40-byte text field sets its own width in the Book layout, because the array
        /// lengths, not constants, drive the offsets.
        /// </summary>
        private byte[] sntpServerAddress = new byte[40];
        private UInt16 sntpServerPort = 0x7B; // default: 123

        private byte sntpUpdateDate = 0;
        private byte sntpUpdateTime = 0;
        private byte sntpTimeZone = 0;

        private byte smtpServerSetting = 0;

        private byte[] smtpServerAddress = new byte[40];
        private byte[] senderEmailAddress = new byte[40];
        private byte[] senderName = new byte[40];

        private UInt16 smtpServerPort = 0x0019; //default: 25

        private byte smtpAuthSetting = 0;

        private byte[] smtpAccountName = new byte[40];
        /// <summary>
        /// Empty means no data register is used for the email settings.
        /// </summary>
        private string useDRToConfEmailSetting = String.Empty;
        /// <summary>
        /// The value 1 turns on the data register email setting and widens its slot to two bytes.
        /// </summary>
        private byte isUseDRToConfigureEmailSettingChecked = 0;

        private byte[] smtpAccountPassword = new byte[40];

        private byte emailTextBitLength = 0;

        /// <summary>
        /// Period is stored as 0 in the image.
        /// </summary>
        private WindLDR.Globals.Enums.EnumEmailDecimalSymbol decimalSymbol = Globals.Enums.EnumEmailDecimalSymbol.Period;
        private WindLDR.Globals.Enums.EnumEmailSeperator seperator = Globals.Enums.EnumEmailSeperator.Semicolon;

        private byte enableWSOptions = 2; //Web server config from fas
        /// <summary>
        /// Forty bytes; the default user name is padded to this width.
        /// </summary>
        private byte[] webServerUserName = new byte[40];
        /// <summary>
        /// Sixteen bytes; the default password is padded to this width.
        /// </summary>
        private byte[] webServerPassword = new byte[16];
        private byte[] webServerPortNumber = { 0x50, 0x00 }; //80
        /// <summary>
        /// Used only by InitializeFunctionAreaSetting to fill the user name and password slots of a
        /// new image.
        /// </summary>
        private const string defaultUserName = "administrator";
        private const string defaultPassword = "password";

        private byte pingTimeout = 1;


        /// <summary>
        /// Created here, unlike the connection elements, so its slot can be written and read before
        /// initialization; InitializeFunctionAreaSetting copies its default bytes from a separate
        /// new instance.
        /// </summary>
        private MaintenanceServerSettings maintenanceCommunicationServer = new MaintenanceServerSettings();
        /// <summary>
        /// Elements start null; InitializeFunctionAreaSetting creates all three, and the Book
        /// branches of both conversions dereference them.
        /// </summary>
        private ConnectionSettings[] clientConnections = new ConnectionSettings[3];
        /// <summary>
        /// Eight elements, also created by InitializeFunctionAreaSetting before the conversions use
        /// them.
        /// </summary>
        private ConnectionSettings[] serverConnections = new ConnectionSettings[8];
        /// <summary>
        /// The 906 bytes that close the Book block.
        /// </summary>
        private Byte[] reservedFC5AD12 = new Byte[906];

        // web server settings
        private bool enableDataRegisterMonitoring = true;
        /// <summary>
        /// These web server settings live only in members and are not part of the byte image.
        /// </summary>
        private int monitoringInterval = 1000;

        /// <summary>
        /// The default redirect key, returned by GetRedirectLocation for eFC5A_Book.
        /// </summary>
        private string redirectLocation = "SYSTEM_WEB_TOP_PAGE";
        private string webServerSelectedLanguage = String.Empty; //Read from the web settings
        private int trendMonitorInterval = 3;
        #endregion

        #endregion
    }
}
