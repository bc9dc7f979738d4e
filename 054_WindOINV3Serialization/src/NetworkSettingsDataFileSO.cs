/*
 * Converts a project's network settings between the in-memory CDC objects and a binary settings
 * file. The settings cover FTP server and client entries, FTP file transfers, the email server,
 * the address book and email settings, the web server, protocol flags, the internal clock, and SNS
 * accounts and messages. Saving runs in two passes: Set methods copy CDC values into the private
 * struct fields and compute each range's byte count and pointer, then Save methods write those
 * structs in the same order. Reading mirrors this: Read methods fill the structs in file order,
 * then Get methods copy them back into the CDCs. Pointer calculations depend on sizes computed by
 * earlier Set calls, so the call order inside the two public methods must be kept. Lists inside
 * the structs are only appended to, so a second save or read on one instance adds to what the
 * first left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using EmailCharacterSet = WindOINV3.CDC.EmailCharacterSet;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Holds one struct per file range. Apart from the constructor, the two public methods are the
    /// only entry points, and every private member works on the shared struct fields.
    /// </summary>
    public class NetworkSettingsDataFileSO
    {
       
        #region Structure Data
        /// <summary>
        /// Header range: seven uint range pointers followed by padding, written first in the file.
        /// Each pointer is filled by the Set method of the range it points to.
        /// </summary>
        private HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// FTP server function range. Its BytenumberofFTPServerfunction is reused to place both the
        /// FTP client range and the email table.
        /// </summary>
        private FTPSERVERFUNCTIONRANGE_STRUCT ftpSeverFunctionRangeStruct;
        /// <summary>
        /// FTP client range: a fixed table of 16 offsets and an FTPServers array of per-server
        /// entries. The offsets are counted from the start of this range, not from the file start.
        /// </summary>
        private FTPCLIENTFUNCTIONRANGE_STRUCT ftpClientFunctionRangeStruct;
        /// <summary>
        /// Email table range: three pointers, counted from the email table start, to the email
        /// server function, the address table and the email setting list.
        /// </summary>
        private EMAILTABLERANGE_STRUCT emailTableRangeStruct;
        /// <summary>
        /// Email server function range. It is built from fixed-length character arrays, so its size
        /// does not depend on the text stored in it.
        /// </summary>
        private EMAILSERVERFUNCTIONRANGE_STRUCT emailServerFunctionRangeStruct;
        /// <summary>
        /// Address table: a count, padding, one offset per address and the address entries. Each
        /// entry holds one of three sub-struct types, chosen by its attribute bits.
        /// </summary>
        private EMAILADDRESSTABLE_STRUCT emailAddressTableStruct;
        /// <summary>
        /// Email setting list: count, padding, offsets and the non-default email settings. During
        /// save its offset list holds one extra trailing entry, used only for sizing.
        /// </summary>
        private EMAILSETTING_LIST_RANGE_STRUCT emailSettingList;
        /// <summary>
        /// SNS link range: two pointers, to the account table and the message list, counted from
        /// the start of this range.
        /// </summary>
        private SOCIAL_MEDIA_LINK_TABLE_RANGE socialMediaLinkStruct;
        /// <summary>
        /// SNS account table: count, padding, per-account offsets and the account records.
        /// </summary>
        private SNS_ACCOUNT_TABLE accountTableStruct;
        /// <summary>
        /// SNS message list: count, padding, per-message offsets and message records with their
        /// data blocks.
        /// </summary>
        private MESSAGE_LIST_RANGE messageListRange;
        /// <summary>
        /// FTP file transfer settings: a header with 16 offsets plus the list of detail ranges that
        /// follow it.
        /// </summary>
        private FTPTRANSFERHEADERRANGE_STRUCT ftpTransferHeaderStruct;
        /// <summary>
        /// Web server function range, including the table of web page files.
        /// </summary>
        private WEB_SERVER_FUNCTION_STRUCT webServerFunctionStruct;
        /// <summary>
        /// Protocol flag byte plus padding. Bit 0 is BACnet, bit 2 is MQTT and bit 4 is EIP, as set
        /// in SetDataForUniversalComProtocol.
        /// </summary>
        private UNIVERSALCOMPROTOCOL_DATARANGE_STRUCT bacnetDataRangeStruct;
        /// <summary>
        /// Internal clock range: option bits, the SNTP host name or IP address, the cycle and the
        /// time zone.
        /// </summary>
        private InternalClock_DATARANGE_STRUCT internalClockDataRangeStruct;

        /// <summary>
        /// Starting mask with bits 0 and 1 both set. SetDataForWebServerFunction clears bits from
        /// it according to two check boxes.
        /// </summary>
        private const int const_webServerFunctionOption = 3;
        /// <summary>
        /// Written to AllowRemoteControlFunction when RemoteControlAndMonitor is true, and mapped
        /// back to RemoteControlAndMonitor on read.
        /// </summary>
        private const int const_UseSystemWebPage = 2;
        /// <summary>
        /// Written to AllowRemoteControlFunction when RemoteMonitorOnly is true, and mapped back on
        /// read. The value 0 stands for Disable in both directions.
        /// </summary>
        private const int const_UseCustomWebPage = 1;
        
        #endregion
        #region Structure Size
        /// <summary>
        /// Seven uint pointers take 28 bytes, plus the padding array. The FTP server range follows
        /// the header directly, so this is also that range's file offset. With a 4-byte padding
        /// array, for example, the result would be 32.
        /// </summary>
        private uint GetHeaderRangeSize()
        {
            return (uint)(sizeof(uint) * 7 + headerRangeStruct.dummyArray1.Length);
        }

        /// <summary>
        /// Sums the bytes SaveDataForFTPServerManager writes for one entry, in the same order. It
        /// counts the flag and dummy bytes, the port, the DNS characters at one byte each,
        /// sizeof(uint) for the IP bytes, the user name and password at one byte per element, two
        /// timeouts, two device structs and the server name. The name is sized from its UTF-8 byte
        /// count passed through Get4nAlignedTextLength, so a multi-byte name costs more than its
        /// character count. Any field added to the writer must also be added here, or the offsets
        /// of later entries shift.
        /// </summary>
        private uint GetTotalSizeOfFTPServerManagerRange(FTPSERVERMANAGERRANGE_STRUCT ftpServerManagerStruct)
        {
            return (uint)(
            sizeof(ushort) +                                                                               //FTPClientFlag&Dummy
            sizeof(ushort) +                                                                               //PortNumber
            ftpServerManagerStruct.IPAddressForDNS.Length +                                                //IPAddressForDNS
            sizeof(uint) +                                                                                 //IPAddress
            ftpServerManagerStruct.UserName.Length +
            ftpServerManagerStruct.Password.Length +
            sizeof(ushort) +                                                                               //ConnectiionTimeout
            sizeof(ushort) +                                                                               //TransferTimeout
            Marshal.SizeOf(ftpServerManagerStruct.TopDeviceAddress) +                                        //TopDeviceAddress
            Marshal.SizeOf(ftpServerManagerStruct.CopyToDeviceAddress) +                                     //CopyToDeviceAddress
            Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(ftpServerManagerStruct.ServerName)));  //Server Name
        }

        /// <summary>
        /// Adds up the FTP server range in the order SaveDataForFTPSeverFunction writes it. It
        /// counts the byte count itself, the enable and option bytes, the port, the timeout device
        /// struct, the location size, the padding, the aligned location text and the trailing
        /// padding. Location must already be set, so SetDataForFTPSeverFunction calls this last.
        /// </summary>
        private uint GetTotalSizeOfFTPServer()
        {
            return (uint)(
                sizeof(uint) + //BytenumberofFTPServerfunction
                sizeof(byte) + //EnableFunction
                sizeof(byte) + //Option
                sizeof(ushort) + //PortNumber
                Marshal.SizeOf(ftpSeverFunctionRangeStruct.TimeOut) + //TimeOut
                sizeof(ushort) + //SizeofLocation
                ftpSeverFunctionRangeStruct.dummyArray2.Length + //dummyArray2
                Helper.Get4nAlignedTextLength(ftpSeverFunctionRangeStruct.Location) + //Location
                ftpSeverFunctionRangeStruct.dummyArray3.Length); //dummyArray3
        }

        /// <summary>
        /// Fixed part of the FTP client range: byte count, server count, padding and always 16 uint
        /// offsets (64 bytes), whatever the number of servers. The first server entry therefore
        /// starts at this value, counted from the range start.
        /// </summary>
        private uint GetBaseSizeOfFTPClientFunctionRange()
        {
            return (uint)(sizeof(uint) + //BytenumberofFTPClientfunction
                sizeof(ushort) +//NumberofFTPServerSetting
                ftpClientFunctionRangeStruct.dummyArray2.Length + //dummyArray2
                16 * sizeof(uint)); //OffsettoFTPServerManager
        }

        /// <summary>
        /// Three uint pointers (12 bytes) plus padding. The email server function range starts
        /// right after them, so this value becomes EmailServerFunctionRangePointer.
        /// </summary>
        private uint GetTotalSizeOfEmailTableRange()
        {
            return (uint)(sizeof(uint)*2 + //EmailServerFunctionRangePointer //EmailAddressTablePointer
                sizeof(uint) + //EmailSettingListRangePointer
                    emailTableRangeStruct.DummyArray.Length);//dummyArray1
           
        }

        /// <summary>
        /// Sizes the email server range from array lengths rather than text lengths. This matches
        /// SaveDataForEmailServerFunction, which writes every array element whether filled or not.
        /// SMTPServerAddress is counted by element count, at one byte each.
        /// </summary>
        private uint GetTotalSizeOfEmailServer()
        {
            return (uint)(
                  sizeof(uint) + // ByteNumberOfEmailServerfunction
                  sizeof(byte) + // SMTPServer
                  sizeof(byte) + // SettingOptionFlags
                  sizeof(ushort) + // SMTPServerPort
                  emailServerFunctionRangeStruct.SMTPServerName.Length +
                  emailServerFunctionRangeStruct.SMTPServerAddress.Length +
                  emailServerFunctionRangeStruct.SenderEmailAddress.Length +
                  emailServerFunctionRangeStruct.SenderName.Length +
                  emailServerFunctionRangeStruct.SMTPAccountName.Length +
                  emailServerFunctionRangeStruct.SMTPAccountPassword.Length +
                  Marshal.SizeOf(emailServerFunctionRangeStruct.TopDeviceAddress) +
                  Marshal.SizeOf(emailServerFunctionRangeStruct.CopyAsTheDefaultValue) +
                  emailServerFunctionRangeStruct.Dummy.Length);
        }
        #endregion
        /// <summary>
        /// Builds every struct through its bool constructor, so the arrays and lists exist before
        /// any Set or Read method indexes or appends to them.
        /// </summary>
        public NetworkSettingsDataFileSO()
        {
            headerRangeStruct = new HEADERRANGE_STRUCT(true);
            ftpSeverFunctionRangeStruct = new FTPSERVERFUNCTIONRANGE_STRUCT(true);
            ftpClientFunctionRangeStruct = new FTPCLIENTFUNCTIONRANGE_STRUCT(true);
            emailTableRangeStruct = new EMAILTABLERANGE_STRUCT(true);
            emailServerFunctionRangeStruct = new EMAILSERVERFUNCTIONRANGE_STRUCT(true);
            emailAddressTableStruct = new EMAILADDRESSTABLE_STRUCT(true);
            emailSettingList = new EMAILSETTING_LIST_RANGE_STRUCT(true);
            socialMediaLinkStruct = new SOCIAL_MEDIA_LINK_TABLE_RANGE(true);
            accountTableStruct = new SNS_ACCOUNT_TABLE(true);
            messageListRange = new MESSAGE_LIST_RANGE(true);
            ftpTransferHeaderStruct = new FTPTRANSFERHEADERRANGE_STRUCT(true);
            webServerFunctionStruct = new WEB_SERVER_FUNCTION_STRUCT(true);
            bacnetDataRangeStruct = new UNIVERSALCOMPROTOCOL_DATARANGE_STRUCT(true);
            internalClockDataRangeStruct = new InternalClock_DATARANGE_STRUCT(true);
        }

        #region Network Settings Stream

        /// <summary>
        /// Fills the structs from the CDCs, then writes the file. The Set calls run in dependency
        /// order: the FTP server range is sized before the FTP client pointer, and the server,
        /// client and transfer sizes come before the email table pointer. The email setting list
        /// precedes the web server pointer, the web server precedes BACnet, BACnet precedes the
        /// internal clock, and the clock precedes the SNS pointer. Any exception is logged and not
        /// rethrown, so callers get no signal that the file is missing or incomplete.
        /// </summary>
        public void SaveNetworkSettingsDataFileSO(ProjectSettingCDC projectSettingCDC, ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            try
            {
                //Set the data to the structure from projectCDC
                SetDataForFTPSeverFunction(projectSettingCDC.FTPServerCDC);
                // Needs BytenumberofFTPServerfunction from the call before it to place the client
                // range.
                SetDataForFTPClientFunction(projectCDC.FTPServerManagerCDC);
                // Sets the transfer byte count that the email table pointer adds next.
                SetDataForFTPTransferSetting(projectCDC.FtpFileTransferCDC);
                // Sums the server, client and transfer sizes into the email table pointer, so it
                // must follow all three calls.
                SetDataForEmailServerFunctionAndTableRange(projectSettingCDC.EmailServerFunctionCDC);
                // Renumbers the address book to 1..n in list order and returns the old-to-new map.
                // This must run before the address table and email settings are built, so that
                // group members and To, CC and BCC lists use the new numbers.
                Dictionary<int, int> replaceIDList = RefreshEmailAddressID(projectCDC.EmailAddressBookCDC.EmailAddressList);
                // Sets EmailSettingListRangePointer, which the web server pointer later depends
                // on.
                SetEmailAddressTableData(projectCDC.EmailAddressBookCDC, replaceIDList);
                // Also rewrites address numbers inside the email settings through the same map.
                SetDataForEmailSettings(projectCDC, replaceIDList);
                // Locates the Ethernet interface among the communication interfaces. The cast
                // requires the entry at that index to be an EthernetInterfaceCDC.
                int idxEthernetInterface = Helper.GetIndexForInterface(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
                EthernetInterfaceCDC ethernetInterfaceCDC = (EthernetInterfaceCDC)(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[idxEthernetInterface]);
                // Must follow the email settings, because the web server pointer adds the setting
                // list's size.
                SetDataForWebServerFunction(ethernetInterfaceCDC, projectCDC.WebPageCDCList);
                // Must follow the web server call, because the protocol pointer adds the web
                // server size.
                SetDataForUniversalComProtocol(projectSettingCDC);
                // Must follow the protocol call, because the clock pointer is derived from the
                // protocol pointer.
                SetDataForInternalClock(projectSettingCDC);
                // Runs last because the SNS pointer is derived from the clock pointer.
                SetSNSSettings(projectCDC);

                //Start the serialization to save the data to the file
                string folderName = string.Empty;
                // A null or empty folder argument falls back to the serialization manager's
                // temporary folder. Either way a directory separator is appended before the file
                // name.
                if (string.IsNullOrEmpty(temporaryFolderPath))
                {
                    folderName = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
                }
                else
                {
                    folderName = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
                }

                string sfileext;
                // The extension comes from the project configuration, so save and read build the
                // same file name.
                sfileext = ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn();

                // For example, folder "C:\Temp\", project "Line1" and extension "dat" give
                // "C:\Temp\Line1.dat".
                String filename = folderName + projectName + "." + sfileext;
                // Clears attributes such as read-only, so that opening with FileMode.Create can
                // replace the existing file.
                if (File.Exists(filename))
                {
                    File.SetAttributes(filename, FileAttributes.Normal);
                }
                // FileMode.Create truncates an existing file, so nothing from an older, longer
                // file survives past the new data.
                using (FileStream fs = File.Open(filename, FileMode.Create, FileAccess.Write))
                {
                    using (BinaryWriterEx bw = new BinaryWriterEx(fs))
                    {
                        bw.Flush();
                        // Header pointers are written in the same order
                        // ReadNetworkSettingsDataFileSO reads them. Changing the order would shift
                        // every field read afterwards.
                        bw.WriteUInt(headerRangeStruct.FTPServerFunctionRangePointer);
                        bw.WriteUInt(headerRangeStruct.FTPClientFunctionRangePointer);
                        bw.WriteUInt(headerRangeStruct.EmailTableRangePointer);
                        bw.WriteUInt(headerRangeStruct.WebServerFunctionRangePointer);
                        bw.WriteUInt(headerRangeStruct.BACnetFunctionRangePointer);
                        bw.WriteUInt(headerRangeStruct.InternalClockRangePointer);
                        bw.WriteUInt(headerRangeStruct.SocialMediaFunctionRangePointer);
                        // Padding bytes keep whatever the constructor put in the array.
                        foreach (byte b in headerRangeStruct.dummyArray1)
                        {
                            bw.WriteByte(b);
                        }
                        // Ranges follow the header in the order their pointers were computed: FTP
                        // server, FTP client, FTP transfer settings, then the email table.
                        SaveDataForFTPSeverFunction(bw);
                        SaveDataForFTPClientFunction(bw);
                        SaveDataForFTPFileTransferSettings(bw);
                        // The email table pointers and padding are written inline here, and read
                        // inline the same way, rather than through a helper.
                        bw.WriteUInt(emailTableRangeStruct.EmailServerFunctionRangePointer);
                        bw.WriteUInt(emailTableRangeStruct.EmailAddressTablePointer);
                        bw.WriteUInt(emailTableRangeStruct.EmailSettingListRangePointer);
                        foreach (byte b in emailTableRangeStruct.DummyArray)
                        {
                            bw.WriteByte(b);
                        }
                        // The email server range, address table and setting list follow in the
                        // order their relative pointers assume.
                        SaveDataForEmailServerFunction(bw);
                        SaveEmailAddressTable(bw);
                        SaveDataForEmailSettings(bw);
                       
                        // The web server, protocol flags, internal clock and the three SNS parts
                        // complete the file. Their header pointers were computed in this same
                        // sequence.
                        SaveDataForWebServerFunction(bw);
                        SaveDataForBACnetFunction(bw);
                        SaveDataForInternalClock(bw);
                        SaveSNSTableRange(bw); //Save to the SNS Settings
                        SaveSNSAccountData(bw); //Save to the SNS Settings
                        SaveMessageListRange(bw); //Save to the SNS Settings
                        bw.Close();
                    }
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with the original exception attached. The using blocks still
                // dispose the writer and stream.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }

        /// <summary>
        /// Places the FTP client range right after the FTP server range, so
        /// SetDataForFTPSeverFunction must already have set BytenumberofFTPServerfunction. Each
        /// server's offset equals the bytes before it within the range, starting at the fixed base
        /// size. With a base size B and a first entry of S bytes, the second entry's offset is B +
        /// S. The loop indexes fixed arrays, so a list longer than those arrays throws, and the
        /// caller logs the exception.
        /// </summary>
        private void SetDataForFTPClientFunction(FTPServerManagerCDC ftpServerManagerCDC)
        {
            headerRangeStruct.FTPClientFunctionRangePointer = GetHeaderRangeSize() +
                ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction;
            uint offsetLength = GetBaseSizeOfFTPClientFunctionRange();
            // The loop bound is the CDC list count, so only that many offsets and entries are
            // filled and counted.
            for (int i = 0; i < ftpServerManagerCDC.FTPServerList.Count; i++)
            {
                ftpClientFunctionRangeStruct.OffsettoFTPServerManager[i] = offsetLength;
                // Flag bits: 0 server set, 1 passive mode, 2 IsSettingFor, 3 IsCopyTo, 4 host name
                // chosen. A passive server using a host name, with the other bits clear, gives
                // 0b10010, which is 18.
                byte ftpclientflag = 0;
                BitOperations.SetBitAtPosition(ref ftpclientflag, 0, ftpServerManagerCDC.FTPServerList[i].IsFTPServerSet());
                BitOperations.SetBitAtPosition(ref ftpclientflag, 1, ftpServerManagerCDC.FTPServerList[i].TransferMode == TransferMode.Pasv);
                BitOperations.SetBitAtPosition(ref ftpclientflag, 2, ftpServerManagerCDC.FTPServerList[i].IsSettingFor);
                BitOperations.SetBitAtPosition(ref ftpclientflag, 3, ftpServerManagerCDC.FTPServerList[i].IsCopyTo);
                // Bit 4 is set only for E_CHECKED. Any other check state clears it.
                if (ftpServerManagerCDC.FTPServerList[i].IsHostNameChecked == eCheckState.E_CHECKED)
                {
                    BitOperations.SetBitAtPosition(ref ftpclientflag, 4, true);
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref ftpclientflag, 4, false);
                }
                // The flag is built in a local byte and stored once, after all five bits are
                // decided.
                ftpClientFunctionRangeStruct.FTPServers[i].FTPClientFlag = ftpclientflag;
                // Convert.ToUInt16 throws OverflowException for a negative port or one above
                // 65535; it does not wrap.
                ftpClientFunctionRangeStruct.FTPServers[i].PortNumber = Convert.ToUInt16(ftpServerManagerCDC.FTPServerList[i].PortNumber);
                // Copies characters into the fixed DNS array one by one. Slots past the end of
                // HostName keep their existing contents, and a name longer than the array throws.
                for (int j = 0; j < ftpServerManagerCDC.FTPServerList[i].HostName.Length; j++)
                {
                    ftpClientFunctionRangeStruct.FTPServers[i].IPAddressForDNS[j] =
                        ftpServerManagerCDC.FTPServerList[i].HostName[j];
                }
                string[] strAddr = ftpServerManagerCDC.FTPServerList[i].IPAddress.Split('.');
                for (int j = 0; j < strAddr.Length; j++)
                {
                    ftpClientFunctionRangeStruct.FTPServers[i].IPAddress[j] =
                        Convert.ToUInt16(strAddr[j]);
                }
                // User name and password are copied the same way, with the same limit set by the
                // array lengths.
                for (int j = 0; j < ftpServerManagerCDC.FTPServerList[i].UserName.Length; j++)
                {
                    ftpClientFunctionRangeStruct.FTPServers[i].UserName[j] =
                        ftpServerManagerCDC.FTPServerList[i].UserName[j];
                }
                for (int j = 0; j < ftpServerManagerCDC.FTPServerList[i].Password.Length; j++)
                {
                    ftpClientFunctionRangeStruct.FTPServers[i].Password[j] =
                        ftpServerManagerCDC.FTPServerList[i].Password[j];
                }
                // Timeouts go through Convert.ToUInt16, which throws rather than wraps for numbers
                // outside 0 to 65535.
                ftpClientFunctionRangeStruct.FTPServers[i].ConnectionTimeout =
                    Convert.ToUInt16(ftpServerManagerCDC.FTPServerList[i].ConnectTimeout);
                ftpClientFunctionRangeStruct.FTPServers[i].TransferTimeout =
                    Convert.ToUInt16(ftpServerManagerCDC.FTPServerList[i].TransferTimeout);

                // GetDeviceInfo turns the device address text into the device struct, filled
                // through the ref argument.
                SerializationManager.Default.GetDeviceInfo(ftpServerManagerCDC.FTPServerList[i].TopDeviceAddress,
                    ref ftpClientFunctionRangeStruct.FTPServers[i].TopDeviceAddress);
                SerializationManager.Default.GetDeviceInfo(ftpServerManagerCDC.FTPServerList[i].CopyToDeviceAddress,
                    ref ftpClientFunctionRangeStruct.FTPServers[i].CopyToDeviceAddress);
                // ServerName is a variable-length string, unlike the fixed arrays above, so it is
                // what makes entry sizes differ.
                ftpClientFunctionRangeStruct.FTPServers[i].ServerName =
                    ftpServerManagerCDC.FTPServerList[i].ServerName;
                // The entry is sized only after every field, including ServerName, is set, because
                // the name's byte count is part of the size.
                offsetLength += GetTotalSizeOfFTPServerManagerRange(ftpClientFunctionRangeStruct.FTPServers[i]);
            }
            // The total range size is the base plus every entry, which is the offset the next
            // entry would have had.
            ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction = offsetLength;
        }

        /// <summary>
        /// Copies the FTP server settings into its struct, computes its location and size, and sets
        /// its header pointer. The option byte starts from its current value, so bits other than 0
        /// and 1 are kept. Bit 1 records that the timeout comes from a device address rather than a
        /// fixed minute count, which is why it is set from the negated Value.
        /// </summary>
        private void SetDataForFTPSeverFunction(FTPServerCDC ftpServerCDC)
        {
            // Only E_CHECKED gives 1; every other state gives 0.
            ftpSeverFunctionRangeStruct.enableFunction = (byte)(
                 ftpServerCDC.EnableFunction == eCheckState.E_CHECKED ? 1 : 0);
            byte option = ftpSeverFunctionRangeStruct.Option;
            BitOperations.SetBitAtPosition(ref option, 0, ftpServerCDC.ChkSpecifyTarget);
            BitOperations.SetBitAtPosition(ref option, 1, !ftpServerCDC.Value);
            ftpSeverFunctionRangeStruct.Option = option;
            // The cast to ushort keeps only the low 16 bits, so 70000 would be stored as 4464.
            ftpSeverFunctionRangeStruct.PortNumber = (ushort)ftpServerCDC.PortNo;
            // With Value true, the timeout is a plain number of minutes carried in the DeviceID
            // field with Bit 0. The cast to byte keeps only the low 8 bits, so 300 would be stored
            // as 44.
            if (ftpServerCDC.Value)
            {
                ftpSeverFunctionRangeStruct.TimeOut.DeviceID = (byte)ftpServerCDC.Minutes;
                ftpSeverFunctionRangeStruct.TimeOut.Bit = 0;
            }
            else
            {
                // With Value false, the timeout field holds a device reference built from
                // DeviceAddressName.
                SerializationManager.Default.GetDeviceInfo(ftpServerCDC.DeviceAddressName, ref ftpSeverFunctionRangeStruct.TimeOut);
            }
            // Adds the /A/ or /B/ drive prefix before the location is sized.
            SetLocationForUSBOrSDCard(ftpServerCDC.Location, ftpServerCDC);

            // The FTP server range follows the header directly, so its pointer is just the header
            // size.
            headerRangeStruct.FTPServerFunctionRangePointer = GetHeaderRangeSize();
            // Location text must be final here, because both this length and the range total
            // depend on it.
            ftpSeverFunctionRangeStruct.SizeofLocation = (ushort)Helper.Get4nAlignedTextLength(ftpSeverFunctionRangeStruct.Location);

            // Stored in the struct so that later pointer calculations and the writer both use the
            // same total.
            ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction = GetTotalSizeOfFTPServer();
        }


        /// <summary>
        /// Sets the email table pointer to the end of the FTP server, FTP client and FTP transfer
        /// ranges, so all three Set methods must run first. It then fills the email server struct
        /// and sets two of the three email table pointers. These are counted from the email table
        /// start, not from the file start. The third, EmailSettingListRangePointer, is set later by
        /// SetEmailAddressTableData.
        /// </summary>
        private void SetDataForEmailServerFunctionAndTableRange(EmailServerFunctionCDC emailServerFunctionCDC)
        {
            headerRangeStruct.EmailTableRangePointer =
                GetHeaderRangeSize() +
                ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction +
                ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction +
                ftpTransferHeaderStruct.ByteNumberOfTransferSettings;

            // The size can be computed before any field is filled, because every part is a
            // fixed-length array or struct.
            emailServerFunctionRangeStruct.ByteNumberOfEmailServerfunction = GetTotalSizeOfEmailServer();
            // SMTP bits: 0 for a secure connection, 1 for host name chosen. A fresh zero byte is
            // used, so no older bits survive.
            byte smtpServer = 0;
            BitOperations.SetBitAtPosition(ref smtpServer, 0,
                emailServerFunctionCDC.IsUseSecureConnection == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref smtpServer, 1,
                emailServerFunctionCDC.IsHostNameChecked == eCheckState.E_CHECKED);
            emailServerFunctionRangeStruct.SMTPServer = smtpServer;
            // The cast keeps the low 16 bits of the port number.
            emailServerFunctionRangeStruct.SMTPServerPort = (ushort)emailServerFunctionCDC.SMTPServerPort;
            // The host name is copied character by character into the fixed array. A longer name
            // throws, and unused slots keep their contents.
            for (int i = 0; i < emailServerFunctionCDC.HostName.Length; i++)
            {
                emailServerFunctionRangeStruct.SMTPServerName[i] = emailServerFunctionCDC.HostName[i];
            }
            // Dotted address parts are parsed with ushort.Parse. It throws FormatException on
            // empty or non-numeric parts and OverflowException above 65535, and the writer later
            // keeps one byte of each.
            string[] strAddr = emailServerFunctionCDC.SMTPServerAddress.Split('.');
            for (int i = 0; i < strAddr.Length; i++)
            {
                emailServerFunctionRangeStruct.SMTPServerAddress[i] = ushort.Parse(strAddr[i]);
            }
            for (int i = 0; i < emailServerFunctionCDC.SenderEmailAddress.Length; i++)
            {
                emailServerFunctionRangeStruct.SenderEmailAddress[i] = emailServerFunctionCDC.SenderEmailAddress[i];
            }
            for (int i = 0; i < emailServerFunctionCDC.SenderName.Length; i++)
            {
                emailServerFunctionRangeStruct.SenderName[i] = emailServerFunctionCDC.SenderName[i];
            }
            // Option flags keep their other bits: 0 authentication, 1 setting by device address
            // value, 2 copy as default value.
            byte settingOptionFlags = emailServerFunctionRangeStruct.SettingOptionFlags;
            BitOperations.SetBitAtPosition(ref settingOptionFlags, 0,
                emailServerFunctionCDC.IsAuthenticated == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref settingOptionFlags, 1,
                emailServerFunctionCDC.IsSettingByValueOfDeviceAddress == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref settingOptionFlags, 2,
                emailServerFunctionCDC.IsCopyAsTheDefaultValue == eCheckState.E_CHECKED);
            emailServerFunctionRangeStruct.SettingOptionFlags = settingOptionFlags;
            for (int i = 0; i < emailServerFunctionCDC.AccountName.Length; i++)
            {
                emailServerFunctionRangeStruct.SMTPAccountName[i] = emailServerFunctionCDC.AccountName[i];
            }
            for (int i = 0; i < emailServerFunctionCDC.Password.Length; i++)
            {
                emailServerFunctionRangeStruct.SMTPAccountPassword[i] = emailServerFunctionCDC.Password[i];
            }
            // Both device references are resolved from address text by the serialization manager.
            SerializationManager.Default.GetDeviceInfo(emailServerFunctionCDC.TopDeviceAddress, ref emailServerFunctionRangeStruct.TopDeviceAddress);
            SerializationManager.Default.GetDeviceInfo(emailServerFunctionCDC.CopyAsTheDefaultValue, ref emailServerFunctionRangeStruct.CopyAsTheDefaultValue);
            // Zeroes the padding so the written bytes do not depend on earlier contents.
            for (int i = 0; i < emailServerFunctionRangeStruct.Dummy.Length; i++)
            {
                emailServerFunctionRangeStruct.Dummy[i] = Convert.ToByte('\0');
            }

            // The server function range starts right after the email table's own pointers and
            // padding.
            emailTableRangeStruct.EmailServerFunctionRangePointer = GetTotalSizeOfEmailTableRange();
            // The address table follows the server function range, again counted from the email
            // table start.
            emailTableRangeStruct.EmailAddressTablePointer = emailTableRangeStruct.EmailServerFunctionRangePointer + emailServerFunctionRangeStruct.ByteNumberOfEmailServerfunction;
        }

        /// <summary>
        /// Prefixes the FTP location with /A/ when the current OI type supports the SD card or USB1
        /// and the SD option is selected, and with /B/ otherwise, so "logs" becomes "/A/logs" or
        /// "/B/logs". SetSpecifyTargetAndLocation strips the same prefixes on read. The text comes
        /// from the location argument, while the SD choice is read from ftpServerCDC.
        /// </summary>
        private void SetLocationForUSBOrSDCard(string location, FTPServerCDC ftpServerCDC)
        {
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable() && ftpServerCDC.IsSDSelected)
            {
                ftpSeverFunctionRangeStruct.Location = "/A/" + location;
            }
            else
            {
                ftpSeverFunctionRangeStruct.Location = "/B/" + location;
            }
        }

        /// <summary>
        /// Writes the FTP server range field by field, in the order GetTotalSizeOfFTPServer counts.
        /// An exception is logged and swallowed, and the caller goes on writing the following
        /// ranges after whatever part was written.
        /// </summary>
        private void SaveDataForFTPSeverFunction(BinaryWriterEx bw)
        {
            try
            {
                bw.WriteUInt(ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction);
                bw.WriteByte(ftpSeverFunctionRangeStruct.enableFunction);
                bw.WriteByte(ftpSeverFunctionRangeStruct.Option);
                bw.WriteUShort(ftpSeverFunctionRangeStruct.PortNumber);
                // Device structs are written through the serialization manager, so their layout
                // matches ReadDeviceData on the read side.
                SerializationManager.Default.WriteDeviceData(bw, ftpSeverFunctionRangeStruct.TimeOut);
                bw.WriteUShort(ftpSeverFunctionRangeStruct.SizeofLocation);
                foreach (byte b in ftpSeverFunctionRangeStruct.dummyArray2)
                {
                    bw.WriteByte(b);
                }
                // Written with the default string encoding of BinaryWriterEx.
                // ReadFTPServerFunctionData reads it back with the matching default ReadString.
                bw.WriteString(ftpSeverFunctionRangeStruct.Location);
                foreach (byte b in ftpSeverFunctionRangeStruct.dummyArray3)
                {
                    bw.WriteByte(b);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }

        }

        /// <summary>
        /// Writes one FTP server entry in the order GetTotalSizeOfFTPServerManagerRange sizes it.
        /// Character arrays are written as one byte per element, keeping only the low byte of each
        /// char. Every element is written, filled or not, so each entry has a fixed-length prefix
        /// before the server name.
        /// </summary>
        private void SaveDataForFTPServerManager(BinaryWriterEx bw, FTPSERVERMANAGERRANGE_STRUCT ftpServerManagerStruct)
        {
            bw.WriteByte(ftpServerManagerStruct.FTPClientFlag);
            bw.WriteByte(ftpServerManagerStruct.Dummy);

            bw.WriteUShort(ftpServerManagerStruct.PortNumber);

            for (int i = 0; i < ftpServerManagerStruct.IPAddressForDNS.Length; i++)
            {
                bw.WriteByte((byte)ftpServerManagerStruct.IPAddressForDNS[i]);
            }
            // Each IP element is narrowed to one byte, so only values 0 to 255 survive unchanged.
            for (int i = 0; i < ftpServerManagerStruct.IPAddress.Length; i++)
            {
                bw.WriteByte((byte)ftpServerManagerStruct.IPAddress[i]);
            }
            for (int i = 0; i < ftpServerManagerStruct.UserName.Length; i++)
            {
                bw.WriteByte((byte)ftpServerManagerStruct.UserName[i]);
            }
            for (int i = 0; i < ftpServerManagerStruct.Password.Length; i++)
            {
                bw.WriteByte((byte)ftpServerManagerStruct.Password[i]);
            }

            bw.WriteUShort(ftpServerManagerStruct.ConnectionTimeout);
            bw.WriteUShort(ftpServerManagerStruct.TransferTimeout);

            SerializationManager.Default.WriteDeviceData(bw, ftpServerManagerStruct.TopDeviceAddress);
            SerializationManager.Default.WriteDeviceData(bw, ftpServerManagerStruct.CopyToDeviceAddress);
            // The server name goes out as UTF-8, matching ReadFTPServerManagerData, which reads it
            // with Encoding.UTF8.
            bw.WriteString(ftpServerManagerStruct.ServerName, System.Text.Encoding.UTF8, 0, false);
        }

        /// <summary>
        /// Writes the client range header, every offset in the fixed table, then every element of
        /// the FTPServers array, not only those filled from the CDC list. Errors are logged and
        /// writing continues with the next range.
        /// </summary>
        private void SaveDataForFTPClientFunction(BinaryWriterEx bw)
        {
            try
            {
                bw.WriteUInt(ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction);
                // Written as it stands in the struct. SetDataForFTPClientFunction does not assign
                // it.
                bw.WriteUShort(ftpClientFunctionRangeStruct.NumberofFTPServerSetting);
                foreach (byte b in ftpClientFunctionRangeStruct.dummyArray2)
                {
                    bw.WriteByte(b);
                }
                // All slots of the offset table are written, including ones no server filled.
                foreach (uint offsetLength in ftpClientFunctionRangeStruct.OffsettoFTPServerManager)
                {
                    bw.WriteUInt(offsetLength);
                }
                foreach (FTPSERVERMANAGERRANGE_STRUCT ftpServerRangeSruct in ftpClientFunctionRangeStruct.FTPServers)
                {
                    SaveDataForFTPServerManager(bw, ftpServerRangeSruct);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }

        }


        /// <summary>
        /// Writes the email server range at one byte per array element, in the order
        /// GetTotalSizeOfEmailServer counts and ReadEmailServerFunctionData reads.
        /// SMTPServerAddress elements are narrowed to bytes here, so each address part is stored in
        /// a single byte.
        /// </summary>
        private void SaveDataForEmailServerFunction(BinaryWriterEx bw)
        {
            try
            {
                bw.WriteUInt(emailServerFunctionRangeStruct.ByteNumberOfEmailServerfunction);
                bw.WriteByte(emailServerFunctionRangeStruct.SMTPServer);
                bw.WriteByte(emailServerFunctionRangeStruct.SettingOptionFlags);
                bw.WriteUShort(emailServerFunctionRangeStruct.SMTPServerPort);
                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPServerName.Length; i++)
                {
                    bw.WriteByte((byte)emailServerFunctionRangeStruct.SMTPServerName[i]);
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPServerAddress.Length; i++)
                {
                    bw.WriteByte((byte)emailServerFunctionRangeStruct.SMTPServerAddress[i]);
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SenderEmailAddress.Length; i++)
                {
                    bw.WriteByte((byte)emailServerFunctionRangeStruct.SenderEmailAddress[i]);
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SenderName.Length; i++)
                {
                    bw.WriteByte((byte)emailServerFunctionRangeStruct.SenderName[i]);
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPAccountName.Length; i++)
                {
                    bw.WriteByte((byte)emailServerFunctionRangeStruct.SMTPAccountName[i]);
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPAccountPassword.Length; i++)
                {
                    bw.WriteByte((byte)emailServerFunctionRangeStruct.SMTPAccountPassword[i]);
                }
                // The two device structs follow the text arrays, as the size method counts them.
                SerializationManager.Default.WriteDeviceData(bw, emailServerFunctionRangeStruct.TopDeviceAddress);
                SerializationManager.Default.WriteDeviceData(bw, emailServerFunctionRangeStruct.CopyAsTheDefaultValue);
                for (int i = 0; i < emailServerFunctionRangeStruct.Dummy.Length; i++)
                {
                    bw.WriteByte(emailServerFunctionRangeStruct.Dummy[i]);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }
        #endregion

        #region Project Setting Read Stream
        /// <summary>
        /// Reads the file from the serialization manager's temporary folder, fills every struct in
        /// file order, then copies the structs into the CDCs. CheckIfNecessaryToRenameFile may
        /// rename the file first, and its content comes through Helper.DecryptFile as a memory
        /// stream. The internal clock and SNS ranges are always read so the stream stays aligned,
        /// but they are copied to the CDCs only when the current OI type supports them. An
        /// exception at any point is logged, and every later range and Get step is skipped.
        /// </summary>
        public void ReadNetworkSettingsDataFileSO(ProjectSettingCDC projectSettingCDC, ProjectCDC projectCDC, string projectName)
        {
            try
            {
                // Unlike the save path, no alternative folder can be given here.
                string filePath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
                //Generate the file name for serialization;
                string ftpServerNetworkSettingsDataFileExtn = ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn();
                // Runs before the name is built, so the existence check below sees the file under
                // its expected name.
                SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, filePath, "." + ftpServerNetworkSettingsDataFileExtn);
                String filename = filePath + projectName + "." + ftpServerNetworkSettingsDataFileExtn;
                // Clears attributes such as read-only before the file is opened for decryption.
                if (File.Exists(filename))
                {
                    File.SetAttributes(filename, FileAttributes.Normal);
                }
                //Read the serialization file data to structure.
                using (MemoryStream fs = Helper.DecryptFile(filename))
                {
                    // Read order must match the save order exactly. Each Read helper consumes a
                    // fixed or self-described number of bytes and leaves the stream at the start
                    // of the next range.
                    using (BinaryReaderEx br = new BinaryReaderEx(fs))
                    {
                        // Header pointers are read in the order they were written.
                        headerRangeStruct.FTPServerFunctionRangePointer = br.ReadUInt();
                        headerRangeStruct.FTPClientFunctionRangePointer = br.ReadUInt();
                        headerRangeStruct.EmailTableRangePointer = br.ReadUInt();
                        headerRangeStruct.WebServerFunctionRangePointer = br.ReadUInt();
                        headerRangeStruct.BACnetFunctionRangePointer = br.ReadUInt();
                        headerRangeStruct.InternalClockRangePointer = br.ReadUInt();
                        headerRangeStruct.SocialMediaFunctionRangePointer = br.ReadUInt();
                        for (int i = 0; i < headerRangeStruct.dummyArray1.Length; i++)
                        {
                            headerRangeStruct.dummyArray1[i] = br.ReadByte();
                        }
                        // The FTP server and client helpers catch their own errors. After such an
                        // error the stream is left mid-range, and the reads that follow continue
                        // from that position.
                        ReadFTPServerFunctionData(br);
                        ReadFTPClientFunctionData(br);
                        ReadDataForFTPTransferSetting(br);
                        // The email table pointers and padding are read inline, mirroring the
                        // inline writes in the save method.
                        emailTableRangeStruct.EmailServerFunctionRangePointer = br.ReadUInt();
                        emailTableRangeStruct.EmailAddressTablePointer = br.ReadUInt();
                        emailTableRangeStruct.EmailSettingListRangePointer = br.ReadUInt();
                        for (int i = 0; i < emailTableRangeStruct.DummyArray.Length; i++)
                        {
                            emailTableRangeStruct.DummyArray[i] = br.ReadByte();
                        }
                        ReadEmailServerFunctionData(br);
                        // The address table must be read before the setting list, because the
                        // setting list follows it in the file.
                        ReadEmailTableRange(br);
                        ReadDataForEmailSettings(br);
                        ReadWebServerFunctionData(br);
                        ReadDataForBACnetFunction(br);
                        ReadDataForInternalClock(br);
                        ReadSNSTableRange(br); //Read SNS Settings
                        ReadSNSAccountData(br); //Read SNS Settings
                        ReadMessageListRange(br); //Read SNS Settings

                        // Reading ends after the SNS message list, with no check that the stream
                        // was fully consumed.
                        br.Close();
                    }
                    fs.Close();
                }

                //Parse the structure data to cdc:
                GetDataForFTPSeverFunction(projectSettingCDC.FTPServerCDC);
                // The Get calls need the structs filled above. The email address book must be
                // rebuilt before the email settings, so that GetEmailAddress can find the numbers.
                GetDataForFTPClientFunction(projectCDC.FTPServerManagerCDC);
                GetDataForFTPTransferSetting(projectCDC.FtpFileTransferCDC);
                GetDataForEmailServerFunction(projectSettingCDC.EmailServerFunctionCDC);
                GetEmailAddressTable(projectCDC.EmailAddressBookCDC);
                GetDataForEmailSettings(projectCDC);
                // Web server values go into the Ethernet interface CDC and its page list, located
                // the same way as in the save path.
                int idxEthernetInterface = Helper.GetIndexForInterface(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
                EthernetInterfaceCDC ethernetInterfaceCDC = (EthernetInterfaceCDC)(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[idxEthernetInterface]);
                GetDataForWebServerFunction(ethernetInterfaceCDC, projectCDC.WebPageCDCList);
                GetDataForUniversalComProtocol(projectSettingCDC);
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNTPSupported())
                {
                    // The internal clock struct was already read; only this copy into the CDC
                    // depends on SNTP support.
                    GetDataForInternalClock(projectSettingCDC);
                }
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
                {
                    // The SNS structs were read regardless; only the copy depends on SNS support.
                    GetSNSFunction(projectCDC);
                }
            }
            catch (Exception ex)
            {
                // This overload logs without the exception object, unlike the save path.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Reads the FTP server range in the order SaveDataForFTPSeverFunction writes it. The
        /// padding arrays are read into their existing lengths. Errors are logged, and the stream
        /// is left wherever the read stopped.
        /// </summary>
        private void ReadFTPServerFunctionData(BinaryReaderEx br)
        {
            try
            {
                ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction = br.ReadUInt();
                ftpSeverFunctionRangeStruct.enableFunction = br.ReadByte();
                ftpSeverFunctionRangeStruct.Option = br.ReadByte();
                ftpSeverFunctionRangeStruct.PortNumber = br.ReadUShort();
                // ReadDeviceData consumes as many bytes as WriteDeviceData produces for one device
                // struct.
                ftpSeverFunctionRangeStruct.TimeOut = SerializationManager.Default.ReadDeviceData(br);
                ftpSeverFunctionRangeStruct.SizeofLocation = br.ReadUShort();
                for (int i = 0; i < ftpSeverFunctionRangeStruct.dummyArray2.Length; i++)
                {
                    ftpSeverFunctionRangeStruct.dummyArray2[i] = br.ReadByte();
                }
                // The location still carries its /A/ or /B/ prefix here;
                // GetDataForFTPSeverFunction strips it.
                ftpSeverFunctionRangeStruct.Location = br.ReadString();
                for (int i = 0; i < ftpSeverFunctionRangeStruct.dummyArray3.Length; i++)
                {
                    ftpSeverFunctionRangeStruct.dummyArray3[i] = br.ReadByte();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// Reads the client range header, the full offset table, then one entry for every slot in
        /// FTPServers, matching the writer that saves the whole array. The offsets are stored, but
        /// entries are read one after another rather than by seeking to them.
        /// </summary>
        private void ReadFTPClientFunctionData(BinaryReaderEx br)
        {
            try
            {
                ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction = br.ReadUInt();
                ftpClientFunctionRangeStruct.NumberofFTPServerSetting = br.ReadUShort();
                for (int i = 0; i < ftpClientFunctionRangeStruct.dummyArray2.Length; i++)
                {
                    ftpClientFunctionRangeStruct.dummyArray2[i] = br.ReadByte();
                }
                for (int i = 0; i < ftpClientFunctionRangeStruct.OffsettoFTPServerManager.Length; i++)
                {
                    ftpClientFunctionRangeStruct.OffsettoFTPServerManager[i] = br.ReadUInt();
                }
                // The entry count comes from the array length, not from NumberofFTPServerSetting.
                for (int i = 0; i < ftpClientFunctionRangeStruct.FTPServers.Length; i++)
                {
                    ftpClientFunctionRangeStruct.FTPServers[i] = ReadFTPServerManagerData(br);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// Reads one FTP server entry into a freshly built struct. After a logged error, the struct
        /// is returned with the fields read so far and the rest at constructor defaults. Each
        /// character is read as one byte and widened to a char, the reverse of the writer's
        /// narrowing.
        /// </summary>
        private FTPSERVERMANAGERRANGE_STRUCT ReadFTPServerManagerData(BinaryReaderEx br)
        {
            FTPSERVERMANAGERRANGE_STRUCT ftpServerManagerStruct = new FTPSERVERMANAGERRANGE_STRUCT(true);
            try
            {
                ftpServerManagerStruct.FTPClientFlag = br.ReadByte();
                ftpServerManagerStruct.Dummy = br.ReadByte();
                ftpServerManagerStruct.PortNumber = br.ReadUShort();
                for (int i = 0; i < ftpServerManagerStruct.IPAddressForDNS.Length; i++)
                {
                    ftpServerManagerStruct.IPAddressForDNS[i] = (char)br.ReadByte();
                }
                for (int i = 0; i < ftpServerManagerStruct.IPAddress.Length; i++)
                {
                    ftpServerManagerStruct.IPAddress[i] = br.ReadByte();
                }
                for (int i = 0; i < ftpServerManagerStruct.UserName.Length; i++)
                {
                    ftpServerManagerStruct.UserName[i] = (char)br.ReadByte();
                }
                for (int i = 0; i < ftpServerManagerStruct.Password.Length; i++)
                {
                    ftpServerManagerStruct.Password[i] = (char)br.ReadByte();
                }

                ftpServerManagerStruct.ConnectionTimeout = br.ReadUShort();
                ftpServerManagerStruct.TransferTimeout = br.ReadUShort();
                ftpServerManagerStruct.TopDeviceAddress = SerializationManager.Default.ReadDeviceData(br);
                ftpServerManagerStruct.CopyToDeviceAddress = SerializationManager.Default.ReadDeviceData(br);
                // The server name is the only UTF-8 field in the entry, matching the writer.
                ftpServerManagerStruct.ServerName = br.ReadString(System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return ftpServerManagerStruct;
        }

        /// <summary>
        /// Reads the email server range back at one byte per array element, in the writer's order.
        /// Each address part comes back as a single byte value.
        /// </summary>
        private void ReadEmailServerFunctionData(BinaryReaderEx br)
        {
            try
            {
                emailServerFunctionRangeStruct.ByteNumberOfEmailServerfunction = br.ReadUInt();
                emailServerFunctionRangeStruct.SMTPServer = br.ReadByte();
                emailServerFunctionRangeStruct.SettingOptionFlags = br.ReadByte();
                emailServerFunctionRangeStruct.SMTPServerPort = br.ReadUShort();
                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPServerName.Length; i++)
                {
                    emailServerFunctionRangeStruct.SMTPServerName[i] = (char)br.ReadByte();
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPServerAddress.Length; i++)
                {
                    emailServerFunctionRangeStruct.SMTPServerAddress[i] = br.ReadByte();
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SenderEmailAddress.Length; i++)
                {
                    emailServerFunctionRangeStruct.SenderEmailAddress[i] = (char)br.ReadByte();
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SenderName.Length; i++)
                {
                    emailServerFunctionRangeStruct.SenderName[i] = (char)br.ReadByte();
                }

                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPAccountName.Length; i++)
                {
                    emailServerFunctionRangeStruct.SMTPAccountName[i] = (char)br.ReadByte();
                }
                for (int i = 0; i < emailServerFunctionRangeStruct.SMTPAccountPassword.Length; i++)
                {
                    emailServerFunctionRangeStruct.SMTPAccountPassword[i] = (char)br.ReadByte();
                }
                // The device structs are read after all text arrays, as they were written.
                emailServerFunctionRangeStruct.TopDeviceAddress = SerializationManager.Default.ReadDeviceData(br);
                emailServerFunctionRangeStruct.CopyAsTheDefaultValue = SerializationManager.Default.ReadDeviceData(br);
                for (int i = 0; i < emailServerFunctionRangeStruct.Dummy.Length; i++)
                {
                    emailServerFunctionRangeStruct.Dummy[i] = br.ReadByte();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Reads the web server range in the order SaveDataForWebServerFunction writes it.
        /// TheNumbereOfFiles drives two loops. The first reads the per-file offsets into a local
        /// list, used only to advance the stream. The second reads the file entries that follow
        /// those offsets.
        /// </summary>
        private void ReadWebServerFunctionData(BinaryReaderEx br)
        {
            try
            {
                webServerFunctionStruct.ProjectSettingsForWebServerRangePointer = br.ReadUInt();
                webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer = br.ReadUInt();
                webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction = br.ReadUInt();
                webServerFunctionStruct.WebServerFunctionOption = br.ReadByte();
                webServerFunctionStruct.AllowRemoteControlFunction = br.ReadByte();
                // ProcessingInterval is read as a signed short, matching the writer's WriteShort.
                webServerFunctionStruct.ProcessingInterval = br.ReadShort();
                webServerFunctionStruct.PortNumerForRemoteControl = br.ReadUInt();
                webServerFunctionStruct.RemoteFunctionOptions = br.ReadByte();
                // Reads and discards the padding after RemoteFunctionOptions. The struct keeps its
                // own Dummy1.
                br.ReadBytes(webServerFunctionStruct.Dummy1.Length);
                webServerFunctionStruct.ParameterOfTerminatingRemoteFunction = SerializationManager.Default.ReadDeviceData(br);
                webServerFunctionStruct.DefaultShowingPageMode = br.ReadByte();
                // Skips the single padding byte the writer emits as Dummy2.
                br.ReadByte();
                webServerFunctionStruct.DefaultShowingPageLengthOfFile = br.ReadUShort();
                // The default page name uses the default string encoding, matching the writer.
                webServerFunctionStruct.DefaultShowingPageFileName = br.ReadString();
                webServerFunctionStruct.ByteNumberOfSecurityGroupSettingsForWebServerFunction = br.ReadUInt();
                webServerFunctionStruct.TheNumbereOfFiles = br.ReadUInt();
                List<uint> offsetLength = new List<uint>();
                // Offsets are counted from the first file entry. They are not needed, because the
                // entries are read in sequence.
                for (int i = 0; i < webServerFunctionStruct.TheNumbereOfFiles; i++)
                {
                    offsetLength.Add(br.ReadUInt());
                }

                WEB_SERVER_FILE webServerFile;
                List<WEB_SERVER_FILE> webServerFileTable = new List<WEB_SERVER_FILE>();
                // Each file entry is a permission, a name length and the name text.
                for (int i = 0; i < webServerFunctionStruct.TheNumbereOfFiles; i++)
                {
                    webServerFile = new WEB_SERVER_FILE(false);
                    webServerFile.Permission = br.ReadUShort();
                    webServerFile.LenghtOfFileName = br.ReadUShort();
                    webServerFile.FileName = br.ReadString();
                    webServerFileTable.Add(webServerFile);
                }
                // The rebuilt table replaces the struct's previous table as a whole.
                webServerFunctionStruct.WebServerFileTable = webServerFileTable;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Reverses SetDataForFTPSeverFunction. Option bit 0 is the specify-target check, and a set
        /// bit 1 means the timeout is a device address, so Value is its negation. Minutes come back
        /// from the DeviceID field; otherwise the device struct is turned back into address text.
        /// The location is copied with its prefix, then split into the SD flag and the bare path.
        /// </summary>
        private void GetDataForFTPSeverFunction(FTPServerCDC ftpServerCDC)
        {
            // Only a stored 1 counts as enabled; any other byte gives E_UNCHECKED.
            ftpServerCDC.EnableFunction = ftpSeverFunctionRangeStruct.enableFunction == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            ftpServerCDC.PortNo = (int)ftpSeverFunctionRangeStruct.PortNumber;
            ftpServerCDC.ChkSpecifyTarget = BitOperations.GetBitAtPosition(ftpSeverFunctionRangeStruct.Option, 0);
            var isMinutes = BitOperations.GetBitAtPosition(ftpSeverFunctionRangeStruct.Option, 1);
            ftpServerCDC.Value = !isMinutes;

            if (ftpServerCDC.Value)
            {
                ftpServerCDC.Minutes = (int)ftpSeverFunctionRangeStruct.TimeOut.DeviceID;

            }
            else
            {
                ftpServerCDC.DeviceAddressName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(ftpSeverFunctionRangeStruct.TimeOut);
            }
            // Copied first so that SetSpecifyTargetAndLocation can replace it with the path minus
            // the prefix.
            ftpServerCDC.Location = ftpSeverFunctionRangeStruct.Location;
            SetSpecifyTargetAndLocation(ftpServerCDC.Location, ftpServerCDC);
        }

        /// <summary>
        /// Copies every FTPServers entry into the FTPServerList element at the same index, so the
        /// CDC list must already hold at least as many items as the array. Flag bit 0 is not read
        /// back. Bits 1 to 4 give passive mode, IsSettingFor, IsCopyTo and the host name choice.
        /// </summary>
        private void GetDataForFTPClientFunction(FTPServerManagerCDC ftpServerManagerCDC)
        {
            for (int i = 0; i < ftpClientFunctionRangeStruct.FTPServers.Length; i++)
            {
                ftpServerManagerCDC.FTPServerList[i].TransferMode = BitOperations.GetBitAtPosition(ftpClientFunctionRangeStruct.FTPServers[i].FTPClientFlag, 1) ? TransferMode.Pasv : TransferMode.Active;
                ftpServerManagerCDC.FTPServerList[i].IsSettingFor = BitOperations.GetBitAtPosition(ftpClientFunctionRangeStruct.FTPServers[i].FTPClientFlag, 2);
                ftpServerManagerCDC.FTPServerList[i].IsCopyTo = BitOperations.GetBitAtPosition(ftpClientFunctionRangeStruct.FTPServers[i].FTPClientFlag, 3);
                // Bit 4 maps back to the three-state check as checked or unchecked only.
                ftpServerManagerCDC.FTPServerList[i].IsHostNameChecked = BitOperations.GetBitAtPosition(ftpClientFunctionRangeStruct.FTPServers[i].FTPClientFlag, 4) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                ftpServerManagerCDC.FTPServerList[i].PortNumber = (int)ftpClientFunctionRangeStruct.FTPServers[i].PortNumber;
                // NULs at both ends of the fixed arrays are trimmed, so unused slots do not appear
                // in the text.
                ftpServerManagerCDC.FTPServerList[i].HostName = CharacterArrayToString(ftpClientFunctionRangeStruct.FTPServers[i].IPAddressForDNS);
                ftpServerManagerCDC.FTPServerList[i].IPAddress = string.Format("{0}.{1}.{2}.{3}", ftpClientFunctionRangeStruct.FTPServers[i].IPAddress[0],
                    ftpClientFunctionRangeStruct.FTPServers[i].IPAddress[1],
                    ftpClientFunctionRangeStruct.FTPServers[i].IPAddress[2],
                    ftpClientFunctionRangeStruct.FTPServers[i].IPAddress[3]);
                ftpServerManagerCDC.FTPServerList[i].UserName = CharacterArrayToString(ftpClientFunctionRangeStruct.FTPServers[i].UserName);
                ftpServerManagerCDC.FTPServerList[i].Password = CharacterArrayToString(ftpClientFunctionRangeStruct.FTPServers[i].Password);
                ftpServerManagerCDC.FTPServerList[i].ConnectTimeout = (int)ftpClientFunctionRangeStruct.FTPServers[i].ConnectionTimeout;
                ftpServerManagerCDC.FTPServerList[i].TransferTimeout = (int)ftpClientFunctionRangeStruct.FTPServers[i].TransferTimeout;

                // Device structs are turned back into the address text the CDC stores.
                ftpServerManagerCDC.FTPServerList[i].TopDeviceAddress =
                    SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(ftpClientFunctionRangeStruct.FTPServers[i].TopDeviceAddress);
                ftpServerManagerCDC.FTPServerList[i].CopyToDeviceAddress =
                    SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(ftpClientFunctionRangeStruct.FTPServers[i].CopyToDeviceAddress);
                ftpServerManagerCDC.FTPServerList[i].ServerName = ftpClientFunctionRangeStruct.FTPServers[i].ServerName;
            }
        }
        
        /// <summary>
        /// Reverses SetDataForEmailServerFunctionAndTableRange. SMTP bits 0 and 1 give the secure
        /// connection and host name checks, and option bits 0 to 2 give authentication,
        /// device-address setting and copy-as-default. The address text is rebuilt from the first
        /// four address elements.
        /// </summary>
        private void GetDataForEmailServerFunction(EmailServerFunctionCDC emailServerFunctionCDC)
        {
            emailServerFunctionCDC.IsUseSecureConnection = BitOperations.GetBitAtPosition(emailServerFunctionRangeStruct.SMTPServer, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            emailServerFunctionCDC.IsHostNameChecked = BitOperations.GetBitAtPosition(emailServerFunctionRangeStruct.SMTPServer, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // The name arrays lose their NUL padding through CharacterArrayToString.
            emailServerFunctionCDC.HostName = CharacterArrayToString(emailServerFunctionRangeStruct.SMTPServerName);
            emailServerFunctionCDC.SMTPServerAddress = string.Format("{0}.{1}.{2}.{3}", emailServerFunctionRangeStruct.SMTPServerAddress[0],
                emailServerFunctionRangeStruct.SMTPServerAddress[1],
                emailServerFunctionRangeStruct.SMTPServerAddress[2],
                emailServerFunctionRangeStruct.SMTPServerAddress[3]);
            emailServerFunctionCDC.SMTPServerPort = (int)emailServerFunctionRangeStruct.SMTPServerPort;
            emailServerFunctionCDC.SenderEmailAddress = CharacterArrayToString(emailServerFunctionRangeStruct.SenderEmailAddress);
            emailServerFunctionCDC.SenderName = CharacterArrayToString(emailServerFunctionRangeStruct.SenderName);
            emailServerFunctionCDC.IsAuthenticated = BitOperations.GetBitAtPosition(emailServerFunctionRangeStruct.SettingOptionFlags, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            emailServerFunctionCDC.AccountName = CharacterArrayToString(emailServerFunctionRangeStruct.SMTPAccountName);
            emailServerFunctionCDC.Password = CharacterArrayToString(emailServerFunctionRangeStruct.SMTPAccountPassword);
            emailServerFunctionCDC.IsSettingByValueOfDeviceAddress = BitOperations.GetBitAtPosition(emailServerFunctionRangeStruct.SettingOptionFlags, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            emailServerFunctionCDC.TopDeviceAddress = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(emailServerFunctionRangeStruct.TopDeviceAddress);
            emailServerFunctionCDC.IsCopyAsTheDefaultValue = BitOperations.GetBitAtPosition(emailServerFunctionRangeStruct.SettingOptionFlags, 2) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            emailServerFunctionCDC.CopyAsTheDefaultValue = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(emailServerFunctionRangeStruct.CopyAsTheDefaultValue);
        }

        /// <summary>
        /// Copies the web server struct into the Ethernet interface CDC and appends one WebPageCDC
        /// per file entry to the given list. Option bit 0 is stored inverted, so a set bit means
        /// communication is not forbidden. AllowRemoteControlFunction values 2, 1 and 0 map to
        /// control and monitor, monitor only, and disabled. Any other value leaves those CDC flags
        /// as they were.
        /// </summary>
        private void GetDataForWebServerFunction(EthernetInterfaceCDC ethernetInterfaceCDC, List<WebPageCDC> webPageCDCList)
        {
            WebPageCDC webPageCDC = null;
            ethernetInterfaceCDC.ForbidWebServerFunctionCommunication = (BitOperations.GetBitAtPosition(webServerFunctionStruct.WebServerFunctionOption, 0) == true ? eCheckState.E_UNCHECKED : eCheckState.E_CHECKED);
            ethernetInterfaceCDC.CustomWebServerFunctionCommunication = (BitOperations.GetBitAtPosition(webServerFunctionStruct.WebServerFunctionOption, 1) == true ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
            // Only the matching flag is set to true here; the other remote flag is left as it was.
            if (webServerFunctionStruct.AllowRemoteControlFunction == const_UseSystemWebPage)
            {
                ethernetInterfaceCDC.RemoteControlAndMonitor = true;
                ethernetInterfaceCDC.Disable = false;
            }
            else if (webServerFunctionStruct.AllowRemoteControlFunction == const_UseCustomWebPage)
            {
                ethernetInterfaceCDC.RemoteMonitorOnly = true;
                ethernetInterfaceCDC.Disable = false;
            }
            else if (webServerFunctionStruct.AllowRemoteControlFunction == 0)
            {
                ethernetInterfaceCDC.Disable = true;
            }
            // The signed short and uint fields are widened to int for the CDC.
            ethernetInterfaceCDC.ProcessingInterval = (int)webServerFunctionStruct.ProcessingInterval;
            ethernetInterfaceCDC.PortNo = (int)webServerFunctionStruct.PortNumerForRemoteControl;
            ethernetInterfaceCDC.GoBackToHomepage = BitOperations.GetBitAtPosition(webServerFunctionStruct.RemoteFunctionOptions, 0);
            // A set bit 1 means the session-end parameter is a device address, so Value and
            // DeviceAddress are set as opposites.
            var isMinutes = BitOperations.GetBitAtPosition(webServerFunctionStruct.RemoteFunctionOptions, 1);
            ethernetInterfaceCDC.Value = !isMinutes;
            ethernetInterfaceCDC.DeviceAddress = isMinutes;
            if (ethernetInterfaceCDC.Value)
            {
                ethernetInterfaceCDC.Minutes = (int)webServerFunctionStruct.ParameterOfTerminatingRemoteFunction.DeviceID;                
            }
            else
            {
                ethernetInterfaceCDC.DeviceAddressName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(webServerFunctionStruct.ParameterOfTerminatingRemoteFunction);
            }
            // Bit 2 maps to the go-to-screen tool check box.
            ethernetInterfaceCDC.ShowGotoScreenTool = BitOperations.GetBitAtPosition(webServerFunctionStruct.RemoteFunctionOptions, 2) ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            ethernetInterfaceCDC.DefaultShowingPageName = webServerFunctionStruct.DefaultShowingPageFileName;

            // Pages are appended, so any pages already in the list stay ahead of the loaded ones.
            foreach (WEB_SERVER_FILE webServerFile in webServerFunctionStruct.WebServerFileTable)
            {
                webPageCDC = new WebPageCDC();
                webPageCDC.Permission = (int)webServerFile.Permission;
                webPageCDC.FileName = webServerFile.FileName;
                webPageCDCList.Add(webPageCDC);
            }
        }

        /// <summary>
        /// Splits a stored location into the SD flag and the bare path. "/A/logs" gives
        /// IsSDSelected true and "logs"; "/B/logs" gives false and "logs". A location with neither
        /// prefix leaves both the flag and the already copied location untouched.
        /// </summary>
        private void SetSpecifyTargetAndLocation(string location, FTPServerCDC ftpServerCDC)
        {
            if (location.StartsWith("/A/"))
            {
                ftpServerCDC.IsSDSelected = true;
                ftpServerCDC.Location = location.Remove(0, "/A/".Length);
            }
            else if (location.StartsWith("/B/"))
            {
                ftpServerCDC.IsSDSelected = false;
                ftpServerCDC.Location = location.Remove(0, "/B/".Length);
            }
        }

        /// <summary>
        /// Builds a string from the whole array and trims NUL characters from both ends, so { 'a',
        /// 'b', '\0', '\0' } becomes "ab". NULs between other characters stay.
        /// </summary>
        private string CharacterArrayToString(char[] characterArray)
        {
            string resultString = new string(characterArray);
            return resultString.Trim('\0');
        }

        /// <summary>
        /// Builds the address table and its offsets, then sets EmailSettingListRangePointer to the
        /// table's end. The count is set first because GetEmailAddressBaseSize uses it to size the
        /// offset table. Each entry's offset is the running size before it, counted from the table
        /// start. For three entries with the 2-byte padding the reader expects, the first offset is
        /// 2 + 2 + 12 = 16. Attribute bits encode the type: neither bit for a direct address, bit 0
        /// for a device address, bit 1 for a group.
        /// </summary>
        private void SetEmailAddressTableData(EMailAddressBookCDC emailAddressBookCDC, Dictionary<int, int> replaceIDList)
        {
            emailAddressTableStruct.EmailAddressQuantity = (ushort)emailAddressBookCDC.EmailAddressList.Count;
            EMAILADDRESS_STRUCT emailAddressStruct;
            int emailAddressBaseSize = GetEmailAddressBaseSize(); //The Data Size except email address no data.            
            emailAddressBookCDC.EmailAddressList.OrderBy(emailAddress => emailAddress.EmailAddressNo);
            foreach (EMailAddressCDC emailAddressCDC in emailAddressBookCDC.EmailAddressList)
            {
                // The offset is recorded before this entry's size is added, so it points at the
                // entry's first byte.
                emailAddressTableStruct.OffsetEmailAddressNo.Add((uint)emailAddressBaseSize);

                emailAddressStruct = new EMAILADDRESS_STRUCT(true);
                // Each case clears the bit it does not use and sets the one it does, so the
                // attribute says exactly one type.
                switch (emailAddressCDC.EmailType)
                {
                    case EmailType.Direct:
                        BitOperations.SetBitAtPosition(ref emailAddressStruct.EmailAttribute, 0, false);
                        BitOperations.SetBitAtPosition(ref emailAddressStruct.EmailAttribute, 1, false);
                        EMAILADDRESSDIRECT_STRUCT emailAddressDirectStruct = new EMAILADDRESSDIRECT_STRUCT(true);
                        // A direct entry stores the address text and a comment.
                        emailAddressDirectStruct.EmailAddressDirect = emailAddressCDC.EmailAddress;
                        emailAddressDirectStruct.EmailAddressComment = emailAddressCDC.EmailAddressComment;
                        emailAddressStruct.EmailAddress = emailAddressDirectStruct;
                        emailAddressBaseSize += GetEmailAddressDirectSize(emailAddressStruct, emailAddressDirectStruct);
                        break;
                    case EmailType.Device:
                        BitOperations.SetBitAtPosition(ref emailAddressStruct.EmailAttribute, 0, true);
                        BitOperations.SetBitAtPosition(ref emailAddressStruct.EmailAttribute, 1, false);
                        EMAILADDRESSDEVICE_STRUCT emailAddressDeviceStruct = new EMAILADDRESSDEVICE_STRUCT(true);
                        // A device entry stores a device reference in place of the address text.
                        SerializationManager.Default.GetDeviceInfo(emailAddressCDC.TopDeviceAddress, ref emailAddressDeviceStruct.EmailAddressDevice);
                        emailAddressDeviceStruct.EmailAddressComment = emailAddressCDC.EmailAddressComment;
                        emailAddressStruct.EmailAddress = emailAddressDeviceStruct;
                        emailAddressBaseSize += GetEmailAddressDeviceSize(emailAddressStruct, emailAddressDeviceStruct);
                        break;
                    case EmailType.EmailGroup:
                        BitOperations.SetBitAtPosition(ref emailAddressStruct.EmailAttribute, 0, false);
                        BitOperations.SetBitAtPosition(ref emailAddressStruct.EmailAttribute, 1, true);
                        EMAILADDRESSGROUP_STRUCT emailAddressGroupStruct = new EMAILADDRESSGROUP_STRUCT(true);
                        // The member count is taken before remapping; remapping does not change
                        // the count.
                        emailAddressGroupStruct.EmailAddressQuantity = (ushort)emailAddressCDC.EmailGroupCDC.MemAddressNo.Count;                        
                        // Group member numbers are remapped in the CDC list itself, so the CDC
                        // keeps the new numbers after saving.
                        ResetEmailAddressNo(emailAddressCDC.EmailGroupCDC.MemAddressNo, replaceIDList);
                        for (int i = 0; i < emailAddressCDC.EmailGroupCDC.MemAddressNo.Count; i++)
                        {
                            emailAddressGroupStruct.EmailAddressNos.Add((ushort)emailAddressCDC.EmailGroupCDC.MemAddressNo[i]);
                        }
                        emailAddressGroupStruct.EmailGroupName = emailAddressCDC.EmailGroupCDC.GroupName;
                        emailAddressGroupStruct.EmailGroupComment = emailAddressCDC.EmailGroupCDC.EmailGroupComment;
                        emailAddressStruct.EmailAddress = emailAddressGroupStruct;
                        emailAddressBaseSize += GetEmailGroupSize(emailAddressGroupStruct);
                        break;
                    default:
                        break;
                }
                // Entries are added in list order, the same order as their offsets.
                emailAddressTableStruct.EmailAddress.Add(emailAddressStruct);
            }
            // The table's end, counted from the email table start like the other email pointers,
            // becomes the start of the setting list.
            emailTableRangeStruct.EmailSettingListRangePointer = (uint)emailAddressBaseSize + emailTableRangeStruct.EmailAddressTablePointer;
        }

        /// <summary>
        /// Two bytes for the count, the padding, and one uint offset per address. It depends on
        /// EmailAddressQuantity being set beforehand.
        /// </summary>
        private int GetEmailAddressBaseSize()
        {
            return sizeof(ushort) + emailAddressTableStruct.Dummy.Length + emailAddressTableStruct.EmailAddressQuantity * 4;  // 4 is the length of uint.
        }

        /// <summary>
        /// A direct entry is the attribute byte, its padding, the aligned address text, and the
        /// comment sized from its UTF-8 byte count through Get4nAlignedTextLength.
        /// </summary>
        private int GetEmailAddressDirectSize(EMAILADDRESS_STRUCT emailAddressStruct, EMAILADDRESSDIRECT_STRUCT emailAddressDirectStruct)
        {
            return sizeof(byte) + emailAddressStruct.Dummy.Length +
                Helper.Get4nAlignedTextLength(emailAddressDirectStruct.EmailAddressDirect) +
                Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailAddressDirectStruct.EmailAddressComment));
        }

        /// <summary>
        /// A device entry has the same layout, except that the fixed size of the device struct
        /// takes the place of the address text.
        /// </summary>
        private int GetEmailAddressDeviceSize(EMAILADDRESS_STRUCT emailAddressStruct, EMAILADDRESSDEVICE_STRUCT emailAddressDeviceStruct)
        {
            return sizeof(byte) + emailAddressStruct.Dummy.Length +
                Marshal.SizeOf(emailAddressDeviceStruct.EmailAddressDevice) +
                Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailAddressDeviceStruct.EmailAddressComment));
        }

        /// <summary>
        /// The fixed 8 covers the fields written before the member numbers. Each member takes 2
        /// bytes, and an odd count adds 2 padding bytes, so the member list always ends on a 4-byte
        /// boundary. Three members take 6 + 2 = 8 bytes; four take 8 bytes with no padding. Name
        /// and comment are sized from their UTF-8 byte counts.
        /// </summary>
        private int GetEmailGroupSize(EMAILADDRESSGROUP_STRUCT emailGroupStruct)
        {
            return 8 + 2 * emailGroupStruct.EmailAddressQuantity +
                2 * (emailGroupStruct.EmailAddressQuantity % 2) + //for dummy byte
                Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailGroupStruct.EmailGroupName)) +
                Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailGroupStruct.EmailGroupComment));
        }

        /// <summary>
        /// Writes the table count, the padding, the offsets and each entry, choosing the layout by
        /// the runtime type of the entry's address sub-struct. The direct address uses the writer's
        /// default string encoding; comments, group names and group comments use UTF-8.
        /// ReadEmailTableRange reads the direct address as ASCII and the other texts as UTF-8.
        /// </summary>
        private void SaveEmailAddressTable(BinaryWriterEx bw)
        {
            bw.WriteUShort(emailAddressTableStruct.EmailAddressQuantity);
            foreach (byte b in emailAddressTableStruct.Dummy)
            {
                bw.WriteByte(b);
            }
            // One offset per entry, written before any entry.
            foreach (uint i in emailAddressTableStruct.OffsetEmailAddressNo)
            {
                bw.WriteUInt(i);
            }
            foreach (EMAILADDRESS_STRUCT emailAddressStruct in emailAddressTableStruct.EmailAddress)
            {
                bw.WriteByte(emailAddressStruct.EmailAttribute);
                foreach (byte b in emailAddressStruct.Dummy)
                {
                    bw.WriteByte(b);
                }
                // Any entry that is neither direct nor device is written as a group.
                if (emailAddressStruct.EmailAddress is EMAILADDRESSDIRECT_STRUCT)
                {
                    bw.WriteString(((EMAILADDRESSDIRECT_STRUCT)emailAddressStruct.EmailAddress).EmailAddressDirect);
                    bw.WriteString(((EMAILADDRESSDIRECT_STRUCT)emailAddressStruct.EmailAddress).EmailAddressComment, System.Text.Encoding.UTF8, 0, false);

                }
                else if (emailAddressStruct.EmailAddress is EMAILADDRESSDEVICE_STRUCT)
                {
                    SerializationManager.Default.WriteDeviceData(bw, ((EMAILADDRESSDEVICE_STRUCT)emailAddressStruct.EmailAddress).EmailAddressDevice);
                    bw.WriteString(((EMAILADDRESSDEVICE_STRUCT)emailAddressStruct.EmailAddress).EmailAddressComment, System.Text.Encoding.UTF8, 0, false);
                }
                else
                {
                    // The group layout is the count, the group padding, the member numbers,
                    // optional padding, the name and the comment.
                    bw.WriteUShort(((EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress).EmailAddressQuantity);
                    foreach (byte b in ((EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress).Dummy)
                    {
                        bw.WriteByte(b);
                    }
                    for (int i = 0; i < ((EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress).EmailAddressQuantity; i++)
                    {
                        bw.WriteUShort(((EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress).EmailAddressNos[i]);
                    }
                    // Two zero bytes after an odd number of members, the padding GetEmailGroupSize
                    // counts.
                    if (((EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress).EmailAddressQuantity % 2 == 1)
                    {
                        bw.WriteByte(Convert.ToByte('\0'));
                        bw.WriteByte(Convert.ToByte('\0'));
                    }
                    bw.WriteString(((EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress).EmailGroupName, System.Text.Encoding.UTF8, 0, false);
                    bw.WriteString(((EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress).EmailGroupComment, System.Text.Encoding.UTF8, 0, false);
                }
            }
        }

        /// <summary>
        /// Reads the address table. The padding after the count is 2 bytes, and each entry's
        /// padding is 3 bytes. Bits 0 and 1 of the attribute select a direct, device or group
        /// entry. An attribute with both bits set throws a plain Exception that is not caught here,
        /// so ReadNetworkSettingsDataFileSO logs it and stops reading the rest of the file.
        /// </summary>
        private void ReadEmailTableRange(BinaryReaderEx br)
        {
            emailAddressTableStruct.EmailAddressQuantity = br.ReadUShort();
            emailAddressTableStruct.Dummy = br.ReadBytes(2);
            for (int i = 0; i < emailAddressTableStruct.EmailAddressQuantity; i++)
            {
                // Offsets are stored, but the entries are then read in sequence.
                emailAddressTableStruct.OffsetEmailAddressNo.Add(br.ReadUInt());
            }

            EMAILADDRESS_STRUCT emailAddressStruct;
            for (int i = 0; i < emailAddressTableStruct.EmailAddressQuantity; i++)
            {
                byte emailAttribute = br.ReadByte();
                emailAddressStruct = new EMAILADDRESS_STRUCT(true);
                emailAddressStruct.EmailAttribute = emailAttribute;
                emailAddressStruct.Dummy = br.ReadBytes(3);
                bool bModeDevice = BitOperations.GetBitAtPosition(emailAttribute, 0);
                bool bModeGroup = BitOperations.GetBitAtPosition(emailAttribute, 1);
                if (bModeDevice == false && bModeGroup == false)
                {
                    EMAILADDRESSDIRECT_STRUCT emailAddressDirectStruct = new EMAILADDRESSDIRECT_STRUCT(true);
                    // The direct address is decoded as ASCII and the comment as UTF-8.
                    emailAddressDirectStruct.EmailAddressDirect = br.ReadString(System.Text.Encoding.ASCII);
                    emailAddressDirectStruct.EmailAddressComment = br.ReadString(System.Text.Encoding.UTF8);
                    emailAddressStruct.EmailAddress = emailAddressDirectStruct;
                }
                else if (bModeDevice == true && bModeGroup == false)
                {
                    EMAILADDRESSDEVICE_STRUCT emailAddressDeviceStruct = new EMAILADDRESSDEVICE_STRUCT(true);
                    emailAddressDeviceStruct.EmailAddressDevice = SerializationManager.Default.ReadDeviceData(br);
                    emailAddressDeviceStruct.EmailAddressComment = br.ReadString(System.Text.Encoding.UTF8);                
                    emailAddressStruct.EmailAddress = emailAddressDeviceStruct;
                }
                else if (bModeDevice == false && bModeGroup == true)
                {
                    EMAILADDRESSGROUP_STRUCT emailAddressGroupStruct = new EMAILADDRESSGROUP_STRUCT(true);
                    // The member count read here sets how many ushort numbers follow.
                    emailAddressGroupStruct.EmailAddressQuantity = br.ReadUShort();
                    for (int j = 0; j < emailAddressGroupStruct.Dummy.Length; j++)
                    {
                        emailAddressGroupStruct.Dummy[j] = br.ReadByte();
                    }
                    for (int j = 0; j < emailAddressGroupStruct.EmailAddressQuantity; j++)
                    {
                        emailAddressGroupStruct.EmailAddressNos.Add(br.ReadUShort());
                    }
                    // Skips the two padding bytes after an odd member count, as written by
                    // SaveEmailAddressTable.
                    if (emailAddressGroupStruct.EmailAddressQuantity % 2 == 1)
                    {
                        br.ReadByte();
                        br.ReadByte();
                    }
                    emailAddressGroupStruct.EmailGroupName = br.ReadString(System.Text.Encoding.UTF8);
                    emailAddressGroupStruct.EmailGroupComment = br.ReadString(System.Text.Encoding.UTF8);
                    emailAddressStruct.EmailAddress = emailAddressGroupStruct;
                }
                else
                {
                    Exception exception = new Exception();
                    throw exception;
                }
                emailAddressTableStruct.EmailAddress.Add(emailAddressStruct);
            }
        }

        /// <summary>
        /// Rebuilds the address book in file order, numbering entries 1, 2, 3 and so on, which
        /// matches the renumbering done on save. Device entries show their device address as the
        /// email text and are flagged UseReferenceDevice. Group entries show the group name and
        /// comment and restore their member numbers.
        /// </summary>
        private void GetEmailAddressTable(EMailAddressBookCDC eMailAddressBookCDC)
        {
            int emailAddressNo = 1;
            EMailAddressCDC emailAddressCDC;
            foreach (EMAILADDRESS_STRUCT emailAddressStruct in emailAddressTableStruct.EmailAddress)
            {
                emailAddressCDC = new EMailAddressCDC();
                //Email Address Direct
                if (emailAddressStruct.EmailAddress is EMAILADDRESSDIRECT_STRUCT)
                {
                    EMAILADDRESSDIRECT_STRUCT emailAddressDirectStruct = (EMAILADDRESSDIRECT_STRUCT)emailAddressStruct.EmailAddress;
                    emailAddressCDC.EmailAddress = emailAddressDirectStruct.EmailAddressDirect;
                    emailAddressCDC.EmailAddressComment = emailAddressDirectStruct.EmailAddressComment;
                    emailAddressCDC.EmailType = EmailType.Direct;
                }
                //Email Address Device.
                else if (emailAddressStruct.EmailAddress is EMAILADDRESSDEVICE_STRUCT)
                {
                    EMAILADDRESSDEVICE_STRUCT emailAddressDeviceStruct = (EMAILADDRESSDEVICE_STRUCT)emailAddressStruct.EmailAddress;
                    emailAddressCDC.TopDeviceAddress = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(emailAddressDeviceStruct.EmailAddressDevice);
                    emailAddressCDC.EmailAddressComment = emailAddressDeviceStruct.EmailAddressComment;
                    // The device address text doubles as the displayed address.
                    emailAddressCDC.EmailAddress = emailAddressCDC.TopDeviceAddress;
                    emailAddressCDC.EmailType = EmailType.Device;
                    emailAddressCDC.UseReferenceDevice = true;
                }
                //Email Address Group.
                else
                {
                    EMAILADDRESSGROUP_STRUCT emailAddressGroupStruct = (EMAILADDRESSGROUP_STRUCT)emailAddressStruct.EmailAddress;
                    emailAddressCDC.EmailType = EmailType.EmailGroup;
                    emailAddressCDC.EmailGroupCDC.GroupName = emailAddressGroupStruct.EmailGroupName;
                    emailAddressCDC.EmailGroupCDC.EmailGroupComment = emailAddressGroupStruct.EmailGroupComment;
                    // For groups, the name and comment also fill the general address and comment
                    // fields.
                    emailAddressCDC.EmailAddress = emailAddressGroupStruct.EmailGroupName;
                    emailAddressCDC.EmailAddressComment = emailAddressGroupStruct.EmailGroupComment;
                    List<int> memAddressNo = new List<int>();
                    for (int i = 0; i < emailAddressGroupStruct.EmailAddressNos.Count; i++)
                    {
                        memAddressNo.Add((int)emailAddressGroupStruct.EmailAddressNos[i]);
                    }
                    emailAddressCDC.EmailGroupCDC.MemAddressNo = memAddressNo;
                }
                // Numbers are assigned by position, not read from the file.
                emailAddressCDC.EmailAddressNo = emailAddressNo++;
                eMailAddressBookCDC.EmailAddressList.Add(emailAddressCDC);
            }
        }

        /// <summary>
        /// Returns the setting list size from the last stored offset, which SetDataForEmailSettings
        /// leaves pointing just past the last entry. With two entries of sizes a and b, the offsets
        /// are 12, 12 + a and 12 + a + b, and the result is 12 + a + b. With no entries, only the
        /// count and padding remain: 4 bytes.
        /// </summary>
        private uint GetTotalSizeOfEmailSettingListRange()
        {
            int length = 0;
            if (emailSettingList.EmailContentsQuantity > 0)
            {
                length = (int)emailSettingList.OffsetToEmailContents[emailSettingList.OffsetToEmailContents.Count - 1];
            }
            else
            {
                length = 4;
            }
            return (uint)length;
        }

        /// <summary>
        /// Builds the list of non-default email settings and its offsets. The first entry starts
        /// after the 4-byte count and padding plus one uint per entry, and the running end is
        /// appended after each entry, so the offset list ends with count + 1 values.
        /// SaveDataForEmailSettings writes only the first count of them; the extra one serves
        /// GetTotalSizeOfEmailSettingListRange. emailSettingBaseLength accumulates across all
        /// entries, which is what makes each appended offset cumulative.
        /// </summary>
        private void SetDataForEmailSettings(ProjectCDC projectCDC, Dictionary<int, int> replaceIDList)
        {
            EmailSettingsCDC emailSettingsCDC = projectCDC.EmailSettingsCDC;
            EMAILSETTING_DATA_RANGE_STRUCT emailSettingStruct = new EMAILSETTING_DATA_RANGE_STRUCT(true);
            int emailSettingBaseLength = 0;
            List<EmailSettingsDataRangeCDC> emailSettingsDataRangeList = emailSettingsCDC.EmailSettingsList.Where(item => !item.IsDefault).ToList();
            //4 bytes is for email_contents_quantity and dummy.
            emailSettingList.EmailContentsQuantity = (ushort)emailSettingsDataRangeList.Count;
            // For three settings this gives 4 + 3 × 4 = 16, the offset of the first entry.
            int temp = 4 + emailSettingsDataRangeList.Count * Marshal.SizeOf(typeof(uint));
            if (emailSettingsDataRangeList.Count > 0)
            {
                // With no settings, the offset list stays empty and the size method falls back to
                // 4.
                emailSettingList.OffsetToEmailContents.Add((uint)temp);
            }
            // Remaps the To, CC and BCC address numbers in the CDC lists to the renumbered address
            // book before they are copied.
            ReplaceEmailAddressIDForEmailSettings(emailSettingsDataRangeList, replaceIDList);
            for (int i = 0; i < emailSettingsDataRangeList.Count; i++)
            {
                // Each iteration builds a new struct, so no field carries over from the previous
                // setting.
                emailSettingStruct = new EMAILSETTING_DATA_RANGE_STRUCT(true);
                EmailSettingsDataRangeCDC emailSettingsDataRangeCDC = emailSettingsDataRangeList[i];
                emailSettingStruct.EmailNumber = (ushort)emailSettingsDataRangeCDC.EmailNumber;
                // Bit 0 of the function byte is set only for EmailFunctionState.Enable.
                BitOperations.SetBitAtPosition(ref emailSettingStruct.EmailFunction, 0, emailSettingsDataRangeCDC.EmailFunction == EmailFunctionState.Enable);
                //Just 1 bit is used.
                BitOperations.SetBitAtPosition(ref emailSettingStruct.EmailOptionFlag, 0, emailSettingsDataRangeCDC.IfUseReportDeviceCheck);
                // Both character sets become the bit codes that
                // GetEncodingFontIndexForEmailSettings understands.
                emailSettingStruct.CharacterSet = SetCharacterSet(emailSettingsDataRangeCDC.EmailCharSet);
                emailSettingStruct.DeviceCharacterSet = SetCharacterSet(emailSettingsDataRangeCDC.EmailDeviceCharSet);
                BitOperations.SetBitAtPosition(ref emailSettingStruct.Encode, 0, emailSettingsDataRangeCDC.EmailEncode == EmailEncode.Enable);
                // The 8 bytes are the email number plus the six single bytes
                // SaveDataForEmailSettings writes after it.
                emailSettingBaseLength += 8; // for 8 bytes
                // Adds the fixed attach-file size through the ref counter.
                emailSettingStruct.AttachedFile = SetAttachFileData(emailSettingsDataRangeCDC.AttachFileCDC, ref emailSettingBaseLength);
                SerializationManager.Default.GetDeviceInfo(emailSettingsDataRangeCDC.UseReportDeviceName, ref emailSettingStruct.UseReportDevice);
                // The report device struct is counted by its marshalled size.
                emailSettingBaseLength += Marshal.SizeOf(emailSettingStruct.UseReportDevice);
                //Used for trigger condition.
                emailSettingStruct.objTriggerConditionManagerSO.SetInputTriggerData(emailSettingsDataRangeCDC.ObjTriggerConditionCDC);
                // The trigger size comes from the trigger manager after the CDC data is loaded
                // into it, so SetInputTriggerData must run first.
                emailSettingStruct.TriggerInfo.m_nSizeOfTriggerCondition = (short)emailSettingStruct.objTriggerConditionManagerSO.GetTriggerObjectSize();
                emailSettingStruct.TriggerInfo.m_nDummy = 0;
                // The extra 4 are the two shorts, size and dummy, that SaveDataForEmailSettings
                // writes before the trigger data.
                emailSettingBaseLength += 4 + emailSettingStruct.TriggerInfo.m_nSizeOfTriggerCondition; //4 bytes for m_membraneSwitch and m_nDummy Within m_nSizeOfTriggerCondition.                
                // Each address list adds 2 bytes for its count, 2 per number, and 2 padding bytes
                // when the count is even.
                emailSettingStruct.ToAddress = SetAddressData(emailSettingsDataRangeCDC.AddressTo, ref emailSettingBaseLength);
                emailSettingStruct.CCAddress = SetAddressData(emailSettingsDataRangeCDC.AddressCC, ref emailSettingBaseLength);
                emailSettingStruct.BCCAddress = SetAddressData(emailSettingsDataRangeCDC.AddressBCC, ref emailSettingBaseLength);
                // The subject is wrapped in a one-item list so it passes through the same block
                // encoder as the body. Both use the message character set, not the device one.
                emailSettingStruct.Subject = SetSubjectBodyData(new List<object>() { emailSettingsDataRangeCDC.Subject }, emailSettingStruct.CharacterSet, ref emailSettingBaseLength);
                emailSettingStruct.EmailBody = SetSubjectBodyData(emailSettingsDataRangeCDC.MailBodyBlockList, emailSettingStruct.CharacterSet, ref emailSettingBaseLength);
                emailSettingList.EmailContants.Add(emailSettingStruct);
                // The running end after this entry, which is also the next entry's offset.
                emailSettingList.OffsetToEmailContents.Add((uint)(temp + emailSettingBaseLength));
            }
        }

        /// <summary>
        /// Places the web server range after the email setting list, fills the web server struct
        /// from the Ethernet interface CDC and the page list, and computes the two byte counts. The
        /// pointer adds EmailTableRangePointer, EmailSettingListRangePointer (which is relative to
        /// the email table) and the setting list size, so the email Set methods must run first.
        /// </summary>
        private void SetDataForWebServerFunction(EthernetInterfaceCDC ethernetInterfaceCDC, List<WebPageCDC> webPageCDCList)
        {
            // The size starts at 4 for its own byte-count field.
            int webServerFunctionSize = 4; //Used to store the ByteNumberOfSecurityGroupSettingsForWebServerFunction value.

            headerRangeStruct.WebServerFunctionRangePointer = headerRangeStruct.EmailTableRangePointer + 
                emailTableRangeStruct.EmailSettingListRangePointer + GetTotalSizeOfEmailSettingListRange();
            WEB_SERVER_FILE webServerFile;
            // Clearing from 3: a checked forbid box keeps only bit 1 (mask 2), and an unchecked
            // custom box keeps only bit 0 (mask 1). Forbid checked with custom unchecked gives 3 &
            // 2 & 1 = 0; when neither condition holds, the value stays 3.
            int webServerFunctionOption = const_webServerFunctionOption;
            if (ethernetInterfaceCDC.ForbidWebServerFunctionCommunication == eCheckState.E_CHECKED)
            {
                webServerFunctionOption &= 2;
            }
            if (ethernetInterfaceCDC.CustomWebServerFunctionCommunication == eCheckState.E_UNCHECKED)
            {
                webServerFunctionOption &= 1;
            }
            webServerFunctionStruct.WebServerFunctionOption = Convert.ToByte(webServerFunctionOption);
            
            // The first true flag wins, in the order control and monitor, monitor only, disabled.
            // If none is true, the previous value stays.
            if (ethernetInterfaceCDC.RemoteControlAndMonitor)
            {
                webServerFunctionStruct.AllowRemoteControlFunction = const_UseSystemWebPage;
            }
            else if (ethernetInterfaceCDC.RemoteMonitorOnly)
            {
                webServerFunctionStruct.AllowRemoteControlFunction = const_UseCustomWebPage;
            }
            else if (ethernetInterfaceCDC.Disable)
            {
                webServerFunctionStruct.AllowRemoteControlFunction = 0;
            }
            // The casts keep the low 16 bits of the interval and reinterpret the port as unsigned.
            webServerFunctionStruct.ProcessingInterval = (short)ethernetInterfaceCDC.ProcessingInterval;
            webServerFunctionStruct.PortNumerForRemoteControl = (uint)ethernetInterfaceCDC.PortNo;
            // Remote option bits: 0 go back to the home page, 1 session end by device address, 2
            // show the go-to-screen tool. Other bits of the current value are kept.
            var remoteOption = webServerFunctionStruct.RemoteFunctionOptions;
            BitOperations.SetBitAtPosition(ref remoteOption, 0, ethernetInterfaceCDC.GoBackToHomepage);
            BitOperations.SetBitAtPosition(ref remoteOption, 1, ethernetInterfaceCDC.DeviceAddress);
            if (ethernetInterfaceCDC.ShowGotoScreenTool == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref remoteOption, 2, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref remoteOption, 2, false);
            }            
            webServerFunctionStruct.RemoteFunctionOptions = (byte)remoteOption;
            // Same minutes-or-device rule as the FTP server timeout: the minutes go in DeviceID
            // with Bit 0 when Value is true, cast to a byte.
            if (ethernetInterfaceCDC.Value)
            {
                webServerFunctionStruct.ParameterOfTerminatingRemoteFunction.DeviceID = (byte)ethernetInterfaceCDC.Minutes;
                webServerFunctionStruct.ParameterOfTerminatingRemoteFunction.Bit = 0;
            }
            else
            {
                SerializationManager.Default.GetDeviceInfo(ethernetInterfaceCDC.DeviceAddressName, ref webServerFunctionStruct.ParameterOfTerminatingRemoteFunction);
            }

            // Known page names map to modes 1 to 3. Every other name, including custom pages,
            // gives mode 4.
            switch (ethernetInterfaceCDC.DefaultShowingPageName)
            {
                case "top.html":
                    webServerFunctionStruct.DefaultShowingPageMode = 1;
                    break;
                case "remote_monitor.html":
                    webServerFunctionStruct.DefaultShowingPageMode = 2;
                    break;
                case "remote_control.html":
                    webServerFunctionStruct.DefaultShowingPageMode = 3;
                    break;
                default:
                    webServerFunctionStruct.DefaultShowingPageMode = 4;
                    break;
            }
            // The stored length is the aligned length, not the raw character count.
            webServerFunctionStruct.DefaultShowingPageLengthOfFile = (ushort)Helper.Get4nAlignedTextLength(ethernetInterfaceCDC.DefaultShowingPageName);
            webServerFunctionStruct.DefaultShowingPageFileName = ethernetInterfaceCDC.DefaultShowingPageName;
            // Adds the aligned default page name length to whatever value the pointer field
            // already holds.
            webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer = webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer + (ushort)Helper.Get4nAlignedTextLength(ethernetInterfaceCDC.DefaultShowingPageName);

            //Parsing the web page cdc to struct.
            if (webPageCDCList != null && webPageCDCList.Count > 0)
            {
                // Reached only for a non-null, non-empty list. Otherwise the file count and table
                // keep their current values.
                webServerFunctionStruct.WebServerFileTable.Clear();
                webServerFunctionStruct.TheNumbereOfFiles = (uint)webPageCDCList.Count;
                // One uint offset per file, written before the file entries.
                webServerFunctionSize += webPageCDCList.Count * Marshal.SizeOf(typeof(uint));
                for (int i = 0; i < webPageCDCList.Count; i++)
                {
                    webServerFile = new WEB_SERVER_FILE(false);
                    webServerFile.Permission = (ushort)webPageCDCList[i].Permission;
                    webServerFile.FileName = webPageCDCList[i].FileName;
                    webServerFile.LenghtOfFileName = (ushort)Helper.Get4nAlignedTextLength(webPageCDCList[i].FileName);
                    // Each file entry's size is kept in Bytes so SaveDataForWebServerFunction can
                    // compute the file offsets.
                    webServerFile.Bytes = GetWebServerFileSize(webServerFile);
                    webServerFunctionStruct.WebServerFileTable.Add(webServerFile);
                    webServerFunctionSize += webServerFile.Bytes;
                }
            }

            // For two files of 12 and 16 bytes, this count is 4 + 2 × 4 + 28 = 40. The project
            // settings size that follows is the security group pointer less 8, plus this count.
            webServerFunctionStruct.ByteNumberOfSecurityGroupSettingsForWebServerFunction = (uint)webServerFunctionSize;
            //Size of the webserver (except Security settings) value = For WebServerFunctionOption setting 4 bytes + WebServerFileTable Size.
            webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction = webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer - 8 +
                webServerFunctionStruct.ByteNumberOfSecurityGroupSettingsForWebServerFunction;
        }

        //Every time action Save need to remap the email address id.
        private Dictionary<int, int> RefreshEmailAddressID(List<EMailAddressCDC> emailAddressList)
        {
            // Gives each address its list position as its number, 1 to n, changing the CDC objects
            // in place, and returns only the changed numbers as old-to-new pairs. Numbers 1, 3, 4
            // become 1, 2, 3, with the map {3→2, 4→3}. If two addresses share an old number and
            // both need changing, Dictionary.Add throws ArgumentException.
            int startNo = 1;
            Dictionary<int, int> replaceIDList = new Dictionary<int, int>();
            for (int i = 0; i < emailAddressList.Count; i++)
            {
                EMailAddressCDC emailAddressCDC = emailAddressList[i];
                if (startNo != emailAddressCDC.EmailAddressNo)
                {
                    replaceIDList.Add(emailAddressCDC.EmailAddressNo, startNo);
                    emailAddressCDC.EmailAddressNo = startNo;
                }
                startNo++;
            }
            return replaceIDList;
        }

        /// <summary>
        /// Applies the renumbering map to every To, CC and BCC list of the given settings.
        /// </summary>
        private void ReplaceEmailAddressIDForEmailSettings(List<EmailSettingsDataRangeCDC> emailList, Dictionary<int, int> replaceIDList)
        {
            foreach (EmailSettingsDataRangeCDC emailSettingsDataRangeCDC in emailList)
            {
                ResetEmailAddressNo(emailSettingsDataRangeCDC.AddressTo, replaceIDList);
                ResetEmailAddressNo(emailSettingsDataRangeCDC.AddressCC, replaceIDList);
                ResetEmailAddressNo(emailSettingsDataRangeCDC.AddressBCC, replaceIDList);
            }
        }

        /// <summary>
        /// Replaces each number found in the map and leaves the others as they are. Each number is
        /// looked up once, so a swap such as {1→2, 2→1} is applied correctly.
        /// </summary>
        private void ResetEmailAddressNo(List<int> emailNoList, Dictionary<int, int> replaceIDList)
        {
            for (int i = 0; i < emailNoList.Count; i++)
            {
                emailNoList[i] = replaceIDList.ContainsKey(emailNoList[i]) ? replaceIDList[emailNoList[i]] : emailNoList[i];
            }
        }

        /// <summary>
        /// Copies the address numbers and adds their size to contentSize: 2 for the count, 2 per
        /// number, and 2 padding bytes when the count is even, so the block is always a multiple of
        /// 4. One address costs 4 bytes, two cost 8, and none costs 4. ifDummy tells the writer
        /// whether to add the padding.
        /// </summary>
        private EMAIL_ADDRESS_INFO_STRUCT SetAddressData(List<int> emailAddressList, ref int contentSize)
        {
            EMAIL_ADDRESS_INFO_STRUCT addressStruct = new EMAIL_ADDRESS_INFO_STRUCT(true);
            addressStruct.AddressQuantity = (ushort)emailAddressList.Count;
            contentSize += 2;
            for (int i = 0; i < emailAddressList.Count; i++)
            {
                addressStruct.EmailAddressNumbers.Add((ushort)(emailAddressList[i]));
                contentSize += 2;
            }
            if (addressStruct.AddressQuantity % 2 == 0)
            {
                addressStruct.ifDummy = true;
                contentSize += 2;
            }
            else
            {
                addressStruct.ifDummy = false;
            }
            return addressStruct;
        }

        /// <summary>
        /// Converts a list of blocks into subject or body struct form and adds its size to
        /// contentSize, starting with 4 for the block count. Strings are sized in the encoding
        /// chosen from charSet, so the same text can take a different number of bytes under another
        /// character set. Any block that is not a string is cast to EmailSettingsDeviceCDC, so
        /// other types throw InvalidCastException.
        /// </summary>
        private EMAIL_SUBJECT_BODY_STRUCT SetSubjectBodyData(List<object> bodyBlockList, 
            byte charSet,
            ref int contentSize)
        {
            contentSize += 4;
            EMAIL_SUBJECT_BODY_STRUCT emailSubjectBody = new EMAIL_SUBJECT_BODY_STRUCT(true);
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            int fontIndex = 0;
            // Must use the same character set the writer later passes, or the counted and written
            // lengths differ.
            GetEncodingFontIndexForEmailSettings(charSet, ref encoding, ref fontIndex);
            foreach (object subjectBody in bodyBlockList)
            {
                EMAIL_SUBJECT_BLOCK subjectBlock = new EMAIL_SUBJECT_BLOCK(true);
                if (subjectBody is string)
                {
                    BitOperations.SetBitAtPosition(ref subjectBlock.SubjectType, 0, true); //Set subject type to indicate string not device.
                    subjectBlock.SubjectString = (string)subjectBody;
                    // A string block costs 4 bytes for type and padding, plus its aligned encoded
                    // length.
                    contentSize += 4 +
                        Helper.Get4nAlignedTextLength(subjectBlock.SubjectString, encoding);
                }
                else
                {
                    EmailSettingsDeviceCDC insertedDevice = (EmailSettingsDeviceCDC)subjectBody;
                    EMAIL_SUBJECT_BLOCK_DEVICE emailSubjectBlockDevice = new EMAIL_SUBJECT_BLOCK_DEVICE(true);
                    // Type bit 1 marks a device block; bit 0 stays clear.
                    BitOperations.SetBitAtPosition(ref subjectBlock.SubjectType, 1, true);
                    SerializationManager.Default.GetDeviceInfo(insertedDevice.InsertDevice, ref emailSubjectBlockDevice.DeviceAddress);
                    SetDeviceDisplayType(insertedDevice.InsertDisplayType, ref emailSubjectBlockDevice.DisplayType);
                    SetDeviceDataType(insertedDevice.InsertDataType, ref emailSubjectBlockDevice.DataType);
                    emailSubjectBlockDevice.Digits = (byte)insertedDevice.InsertDigits;
                    // The floating digit count is stored only when the floating-point box is
                    // checked. Otherwise the flag and digits stay at their defaults.
                    if (insertedDevice.FloatingChecked)
                    {
                        BitOperations.SetBitAtPosition(ref emailSubjectBlockDevice.FloatingPointFlag, 0, true);
                        emailSubjectBlockDevice.FloatingDigits = (byte)insertedDevice.InsertFloatingDigits;
                    }
                    // Words is cast to a byte before being stored, so only values up to 255
                    // survive.
                    emailSubjectBlockDevice.Words = (byte)insertedDevice.InsertWords;
                    subjectBlock.SubjectDevice = emailSubjectBlockDevice;
                    
                    //bit size of float digits:bit size of digits
                    //1 byte for device display; 1 byte for device data type; 1 byte for device digits; 1 byte device floating point char.
                    //2 bytes for device words number; 2 bytes for device dummy. So left bytes is 1 + 3 + 1 + 1 + 1*2 + 2 * 2.
                    contentSize += 4 +
                        Marshal.SizeOf(emailSubjectBlockDevice.DeviceAddress) + 1 + 3 + 1 + 1 + 1 * 2 + 2 * 2; // use 1*2,to indicate char type.
                }
                // Blocks keep their list order, which is the order they are written and read.
                emailSubjectBody.SubjectContents.Add(subjectBlock);
            }
            emailSubjectBody.SubjectQuantity = (uint)emailSubjectBody.SubjectContents.Count;
            return emailSubjectBody;
        }

        /// <summary>
        /// Sets display type bits on the existing byte: bit 0 for device name with current value,
        /// bit 1 for current value only, neither for device name with number.
        /// GetInsertDeviceDisplayType reverses this mapping, so the two must change together.
        /// </summary>
        private void SetDeviceDisplayType(EmailDisplayType cdcDisplayType, ref byte structDisplayType)
        {
            switch (cdcDisplayType)
            {
                case EmailDisplayType.DevNameDevNo: //00
                    BitOperations.SetBitAtPosition(ref structDisplayType, 0, false);
                    break;
                case EmailDisplayType.DevNameCurValue: //01
                    BitOperations.SetBitAtPosition(ref structDisplayType, 0, true);
                    break;
                case EmailDisplayType.CurValueOnly: //10
                    BitOperations.SetBitAtPosition(ref structDisplayType, 1, true);
                    break;
                default:
                    break;
            }            
        }

        /// <summary>
        /// Encodes the data type in bits 0 to 2: bit 0 alone for BCD4, bit 1 for UINT, bits 0 and 1
        /// for UINT_BCD, bit 2 for INT, bits 0 and 2 for INT_BCD, bits 1 and 2 for Char, and none
        /// for a bit. Other types leave the byte unchanged. GetInsertDeviceDataType decodes the
        /// same table.
        /// </summary>
        private void SetDeviceDataType(eDataType cdcDataType, ref byte structDataType)
        {
            switch (cdcDataType)
            {
                case eDataType.E_DT_BIT: //000
                    break;
                case eDataType.E_DT_BCD4:
                    BitOperations.SetBitAtPosition(ref structDataType, 0, true);
                    break;
                case eDataType.UINT:
                    BitOperations.SetBitAtPosition(ref structDataType, 1, true);
                    break;
                case eDataType.UINT_BCD:
                    BitOperations.SetBitAtPosition(ref structDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref structDataType, 1, true);
                    break;
                case eDataType.INT:
                    BitOperations.SetBitAtPosition(ref structDataType, 2, true);
                    break;
                case eDataType.INT_BCD:
                    BitOperations.SetBitAtPosition(ref structDataType, 0, true);
                    BitOperations.SetBitAtPosition(ref structDataType, 2, true);
                    break;
                case eDataType.Char:
                    BitOperations.SetBitAtPosition(ref structDataType, 1, true);
                    BitOperations.SetBitAtPosition(ref structDataType, 2, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the attach-file options and adds a fixed 56 bytes to contentSize. The block range
        /// booleans are packed eight per byte: entry i goes to byte i / 8, bit i % 8, so block 10
        /// sets bit 2 of byte 1. Boolean flags become 1 or 0 through Convert.ToInt32.
        /// </summary>
        private EMAIL_ATTACH_FILE_STRUCT SetAttachFileData(EmailSettingsAttachFileCDC attachFileCDC, ref int contentSize)
        {
            EMAIL_ATTACH_FILE_STRUCT attachFileStruct = new EMAIL_ATTACH_FILE_STRUCT(true);
            attachFileStruct.AttchedFileOption = attachFileCDC.AttchedFileOptions;
            attachFileStruct.OutputFormatAlarm = (byte)attachFileCDC.OutputFormat;
            attachFileStruct.RangeBlocksOptionAlarm = (byte)attachFileCDC.RangeBlocksOption;
            for (int i = 0; i < attachFileCDC.RangeOfBlocksForAlarm.Length; i++)
            {
                BitOperations.SetBitAtPosition(ref attachFileStruct.RangeOfBlocksAlarm[i/8], i % 8, attachFileCDC.RangeOfBlocksForAlarm[i]);
            }
            // Alarm, data and operation each have their own period and maximum-count settings,
            // copied in the same pattern.
            attachFileStruct.SpecifyPeriodTimeFlagAlarm = Convert.ToByte(Convert.ToInt32(attachFileCDC.IfSetTimeForAlarm));
            attachFileStruct.PeriodTimeHourAlarm = (byte)attachFileCDC.HoursForAlarm;
            attachFileStruct.PeriodTimeMinuteAlarm = (byte)attachFileCDC.MinutesForAlarm;
            attachFileStruct.SpecifyMaximumNumberFlagAlarm = Convert.ToByte(Convert.ToInt32(attachFileCDC.IfSetItemsNumberForAlarm));
            attachFileStruct.MaximumNumberItemsAlarm = (ushort)attachFileCDC.MaximumNumberForAlarm;
            for (int i = 0; i < attachFileCDC.RangeOfBlocksForData.Length; i++)
            {
                BitOperations.SetBitAtPosition(ref attachFileStruct.RangeOfBlocksData[i/8], i % 8, attachFileCDC.RangeOfBlocksForData[i]);
            }
            attachFileStruct.SpecifyPeriodTimeFlagData = Convert.ToByte(Convert.ToInt32(attachFileCDC.IfSetTimeForData));
            attachFileStruct.PeriodTimeHourData = (byte)attachFileCDC.HoursForData;
            attachFileStruct.PeriodTimeMinuteData = (byte)attachFileCDC.MinutesForData;
            attachFileStruct.SpecifyMaximumNumberFlagData = Convert.ToByte(Convert.ToInt32(attachFileCDC.IfSetItemsNumberForData));
            attachFileStruct.MaximumNumberItemsData = (ushort)attachFileCDC.MaximumNumberForData;
            attachFileStruct.SpecifyPeriodTimeFlagOperation = Convert.ToByte(Convert.ToInt32(attachFileCDC.IfSetTimeForOperation));
            attachFileStruct.PeriodTimeHourOperation = (byte)attachFileCDC.HoursForOperation;
            attachFileStruct.PeriodTimeMinuteOperation = (byte)attachFileCDC.MinutesForOperation;
            attachFileStruct.SpecifyMaximumNumberFlagOperation = Convert.ToByte(Convert.ToInt32(attachFileCDC.IfSetItemsNumberForOperation));
            attachFileStruct.MaximumNumberItemsOperation = (ushort)attachFileCDC.MaximumNumberForOperation;
            // The fixed 56 must equal the bytes SaveAttachFileForEmailSettings writes for one
            // struct, or every later email offset is off.
            contentSize += 56;
            return attachFileStruct;
        }

        /// <summary>
        /// Writes the setting list: the count, the padding, the first count offsets, then each
        /// entry in the order SetDataForEmailSettings sized it. The trailing offset kept for sizing
        /// is not written.
        /// </summary>
        private void SaveDataForEmailSettings(BinaryWriterEx bw)
        {
            bw.WriteUShort(emailSettingList.EmailContentsQuantity);
            foreach (byte b in emailSettingList.Dummy)
            {
                bw.WriteByte(b);
            }
            for(int i = 0; i < emailSettingList.EmailContants.Count; i++)
            {
                bw.WriteUInt(emailSettingList.OffsetToEmailContents[i]);
            }
            for (int i = 0; i < emailSettingList.EmailContants.Count; i++)
            {
                bw.WriteUShort(emailSettingList.EmailContants[i].EmailNumber);
                bw.WriteByte(emailSettingList.EmailContants[i].EmailFunction);
                bw.WriteByte(emailSettingList.EmailContants[i].EmailOptionFlag);
                bw.WriteByte(emailSettingList.EmailContants[i].CharacterSet);
                bw.WriteByte(emailSettingList.EmailContants[i].Encode);
                bw.WriteByte(emailSettingList.EmailContants[i].DeviceCharacterSet);
                bw.WriteByte(emailSettingList.EmailContants[i].Dummy1);
                // The attach-file block sits between the fixed bytes and the report device, as
                // counted on save.
                SaveAttachFileForEmailSettings(emailSettingList.EmailContants[i].AttachedFile, bw);
                SerializationManager.Default.WriteDeviceData(bw, emailSettingList.EmailContants[i].UseReportDevice);
                bw.WriteShort(emailSettingList.EmailContants[i].TriggerInfo.m_nSizeOfTriggerCondition);
                bw.WriteShort((short)emailSettingList.EmailContants[i].TriggerInfo.m_nDummy);
                // The trigger manager writes its own data directly to the shared writer.
                emailSettingList.EmailContants[i].objTriggerConditionManagerSO.WriteTriggerData(ref bw);

                // Save To
                SaveAddressDataForEmailSettings(emailSettingList.EmailContants[i].ToAddress, bw);

                // Save CC
                SaveAddressDataForEmailSettings(emailSettingList.EmailContants[i].CCAddress, bw);

                // Save BCC
                SaveAddressDataForEmailSettings(emailSettingList.EmailContants[i].BCCAddress, bw);

                //Save subject
                SaveSubjectBodyForEmailSettings(emailSettingList.EmailContants[i].Subject, bw, emailSettingList.EmailContants[i].CharacterSet);

                //Save the mail body block        
                SaveSubjectBodyForEmailSettings(emailSettingList.EmailContants[i].EmailBody, bw, emailSettingList.EmailContants[i].CharacterSet);
            }
        }

        /// <summary>
        /// Writes the web server range. The file offsets are counted from the first file entry, so
        /// entries of 12, 16 and 8 bytes get offsets 0, 12 and 28. With an empty table, no offsets
        /// are written.
        /// </summary>
        private void SaveDataForWebServerFunction(BinaryWriterEx bw)
        {
            uint webServerFileTableOffset = 0;
            bw.WriteUInt(webServerFunctionStruct.ProjectSettingsForWebServerRangePointer);
            bw.WriteUInt(webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer);
            bw.WriteUInt(webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction);
            bw.WriteByte(webServerFunctionStruct.WebServerFunctionOption);
            bw.WriteByte(webServerFunctionStruct.AllowRemoteControlFunction);
            bw.WriteShort(webServerFunctionStruct.ProcessingInterval);
            bw.WriteUInt(webServerFunctionStruct.PortNumerForRemoteControl);
            bw.WriteByte(webServerFunctionStruct.RemoteFunctionOptions);
            foreach (byte b in webServerFunctionStruct.Dummy1)
            {
                bw.WriteByte(b);
            }
            SerializationManager.Default.WriteDeviceData(bw, webServerFunctionStruct.ParameterOfTerminatingRemoteFunction);
            bw.WriteByte(webServerFunctionStruct.DefaultShowingPageMode);
            bw.WriteByte(webServerFunctionStruct.Dummy2);
            bw.WriteUShort(webServerFunctionStruct.DefaultShowingPageLengthOfFile);
            // The default page name is written with the default string encoding and read back by
            // the default ReadString.
            bw.WriteString(webServerFunctionStruct.DefaultShowingPageFileName);
            bw.WriteUInt(webServerFunctionStruct.ByteNumberOfSecurityGroupSettingsForWebServerFunction);
            bw.WriteUInt(webServerFunctionStruct.TheNumbereOfFiles);
            if (webServerFunctionStruct.WebServerFileTable.Count > 0)
            {
                bw.WriteUInt(webServerFileTableOffset);
                webServerFileTableOffset += (uint)webServerFunctionStruct.WebServerFileTable[0].Bytes;
                for (int i = 1; i < webServerFunctionStruct.WebServerFileTable.Count; i++)
                {
                    WEB_SERVER_FILE tempFile = webServerFunctionStruct.WebServerFileTable[i];
                    bw.WriteUInt(webServerFileTableOffset);
                    webServerFileTableOffset += (uint)webServerFunctionStruct.WebServerFileTable[i].Bytes;
                }
            }

            // Entries follow all offsets, in table order.
            for (int i = 0; i < webServerFunctionStruct.WebServerFileTable.Count; i++)
            {
                WEB_SERVER_FILE tempFile = webServerFunctionStruct.WebServerFileTable[i];
                bw.WriteUShort(tempFile.Permission);
                bw.WriteUShort(tempFile.LenghtOfFileName);
                bw.WriteString(tempFile.FileName);
            }
        }

        /// <summary>
        /// A file entry is 4 bytes for the permission and name length, plus the name aligned in
        /// ASCII.
        /// </summary>
        private int GetWebServerFileSize(WEB_SERVER_FILE webServerFile)
        {
            return Marshal.SizeOf(typeof(uint)) + Helper.Get4nAlignedTextLength(webServerFile.FileName, System.Text.Encoding.ASCII); //4 is for permission(2 bytes) and fileNameLength(2 bytes).string type
        }

        /// <summary>
        /// Turns the character set choice into bits: ASCII 0, Japanese 1, Chinese 2, European 3 and
        /// UTF8 4, the same codes GetEncodingFontIndexForEmailSettings maps to encodings. Unknown
        /// values fall to 0.
        /// </summary>
        private byte SetCharacterSet(EmailCharacterSet characterSet)
        {
            byte bytecharacterSet = 0;
            switch (characterSet)
            {
                case EmailCharacterSet.Japanese:
                    BitOperations.SetBitAtPosition(ref bytecharacterSet, 0, true);
                    break;
                case EmailCharacterSet.Chinese:
                    BitOperations.SetBitAtPosition(ref bytecharacterSet, 1, true);
                    break;
                case EmailCharacterSet.European:
                    BitOperations.SetBitAtPosition(ref bytecharacterSet, 1, true);
                    BitOperations.SetBitAtPosition(ref bytecharacterSet, 0, true);
                    break;
                case EmailCharacterSet.UTF8:
                    BitOperations.SetBitAtPosition(ref bytecharacterSet, 2, true);
                    break;
                case EmailCharacterSet.ASCII:
                default:
                    break;
            }
            return bytecharacterSet;
        }

        /// <summary>
        /// Writes the count, each number as a ushort, and two zero bytes when ifDummy is set, the
        /// layout ReadAddressDataForEmailSettings expects.
        /// </summary>
        private void SaveAddressDataForEmailSettings(EMAIL_ADDRESS_INFO_STRUCT emailAddress, BinaryWriterEx bw)
        {
            bw.WriteUShort(emailAddress.AddressQuantity);
            for (int i = 0; i < emailAddress.EmailAddressNumbers.Count; i++)
            {
                bw.WriteUShort(emailAddress.EmailAddressNumbers[i]);
            }
            if (emailAddress.ifDummy)
            {
                bw.WriteByte(Convert.ToByte('\0'));
                bw.WriteByte(Convert.ToByte('\0'));
            }

        }
        /// <summary>
        /// Writes a subject or body: the block count, then for each block its type byte and
        /// padding, followed by either the string in the encoding chosen from charSet or the device
        /// fields. Type bit 0 marks a string and bit 1 a device. A block with both bits or neither
        /// gets only its type and padding.
        /// </summary>
        private void SaveSubjectBodyForEmailSettings(EMAIL_SUBJECT_BODY_STRUCT emailSubject, BinaryWriterEx bw, byte charSet)
        {
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            int fontIndex = 0;
            GetEncodingFontIndexForEmailSettings(charSet, ref encoding, ref fontIndex);
            bw.WriteUInt(emailSubject.SubjectQuantity);
            for (int i = 0; i < emailSubject.SubjectContents.Count; i++)
            {
                EMAIL_SUBJECT_BLOCK subjectBlock = emailSubject.SubjectContents[i];
                bw.WriteByte(subjectBlock.SubjectType);
                foreach (byte b in subjectBlock.Dummy)
                {
                    bw.WriteByte(b);
                }
                bool bString = BitOperations.GetBitAtPosition(subjectBlock.SubjectType, 0);
                bool bDevice = BitOperations.GetBitAtPosition(subjectBlock.SubjectType, 1);
                if (bString == true && bDevice == false)
                {
                    bw.WriteString(subjectBlock.SubjectString, encoding, fontIndex, true);
                }
                else if (bString == false && bDevice == true)
                {
                    // The device fields follow the device struct in the order
                    // ReadSubjectBodyForEmailSettings reads them.
                    SerializationManager.Default.WriteDeviceData(bw, subjectBlock.SubjectDevice.DeviceAddress);
                    bw.WriteByte(subjectBlock.SubjectDevice.DisplayType);
                    foreach (byte b in subjectBlock.SubjectDevice.Dummy1)
                    {
                        bw.WriteByte(b);
                    }
                    bw.WriteByte(subjectBlock.SubjectDevice.DataType);
                    bw.WriteByte(subjectBlock.SubjectDevice.Digits);
                    bw.WriteByte(subjectBlock.SubjectDevice.FloatingPointFlag);
                    bw.WriteByte(subjectBlock.SubjectDevice.FloatingDigits);
                    bw.WriteUShort(subjectBlock.SubjectDevice.Words);
                    foreach (byte b in subjectBlock.SubjectDevice.Dummy2)
                    {
                        bw.WriteByte(b);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the attach-file struct field by field. The order must stay identical to
        /// ReadAttachFileForEmailSettings, and the total must equal the 56 bytes SetAttachFileData
        /// counts.
        /// </summary>
        private void SaveAttachFileForEmailSettings(EMAIL_ATTACH_FILE_STRUCT emailAttachFile, BinaryWriterEx bw)
        {
            bw.WriteByte(emailAttachFile.AttchedFileOption);
            foreach (byte b in emailAttachFile.Dummy)
            {
                bw.WriteByte(b);
            }
            bw.WriteByte(emailAttachFile.OutputFormatAlarm);
            foreach (byte b in emailAttachFile.AlarmDummy1)
            {
                bw.WriteByte(b);
            }
            bw.WriteByte(emailAttachFile.RangeBlocksOptionAlarm);
            foreach (byte b in emailAttachFile.AlarmDummy2)
            {
                bw.WriteByte(b);
            }
            foreach (byte b in emailAttachFile.RangeOfBlocksAlarm)
            {
                bw.WriteByte(b);
            }
            bw.WriteByte(emailAttachFile.SpecifyPeriodTimeFlagAlarm);
            bw.WriteByte(emailAttachFile.PeriodTimeHourAlarm);
            bw.WriteByte(emailAttachFile.PeriodTimeMinuteAlarm);
            bw.WriteByte(emailAttachFile.AlarmDummy3);
            bw.WriteByte(emailAttachFile.SpecifyMaximumNumberFlagAlarm);
            bw.WriteUShort(emailAttachFile.MaximumNumberItemsAlarm);
            bw.WriteByte(emailAttachFile.AlarmDummy4);
            foreach (byte b in emailAttachFile.RangeOfBlocksData)
            {
                bw.WriteByte(b);
            }
            bw.WriteByte(emailAttachFile.DataDummy1);
            bw.WriteByte(emailAttachFile.SpecifyPeriodTimeFlagData);
            bw.WriteByte(emailAttachFile.PeriodTimeHourData);
            bw.WriteByte(emailAttachFile.PeriodTimeMinuteData);
            bw.WriteByte(emailAttachFile.DataDummy2);
            bw.WriteByte(emailAttachFile.SpecifyMaximumNumberFlagData);
            bw.WriteUShort(emailAttachFile.MaximumNumberItemsData);
            bw.WriteByte(emailAttachFile.DataDummy3);
            bw.WriteByte(emailAttachFile.SpecifyPeriodTimeFlagOperation);
            bw.WriteByte(emailAttachFile.PeriodTimeHourOperation);
            bw.WriteByte(emailAttachFile.PeriodTimeMinuteOperation);
            bw.WriteByte(emailAttachFile.OperationDummy1);
            bw.WriteByte(emailAttachFile.SpecifyMaximumNumberFlagOperation);
            bw.WriteUShort(emailAttachFile.MaximumNumberItemsOperation);
            bw.WriteByte(emailAttachFile.OperationDummy2);
        }

        /// <summary>
        /// Maps a character set code to the text encoding and font index used for subject and body
        /// strings: 0 ASCII, 1 Shift-JIS with font 1, 2 GB2312 with font 2, 3 ISO-8859-1, 4 UTF-8,
        /// and any other code the system default. Sizing, saving and reading all call this, so a
        /// code's encoding must not change between them.
        /// </summary>
        private void GetEncodingFontIndexForEmailSettings(byte charSet, ref System.Text.Encoding encoding, ref int fontIndex)
        {
            switch (charSet)
            {
                case (byte)0:
                    encoding = System.Text.Encoding.ASCII;
                    fontIndex = 0;
                    break;
                case (byte)1:                    
                    encoding = System.Text.Encoding.GetEncoding("shift-jis");
                    fontIndex = 1;
                    break;
                case (byte)2:                    
                    encoding = System.Text.Encoding.GetEncoding("gb2312");
                    fontIndex = 2;
                    break;
                case (byte)3:                    
                    encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
                    fontIndex = 0;
                    break;
                case (byte)4:                    
                    encoding = System.Text.Encoding.UTF8;
                    fontIndex = 0;
                    break;
                default:
                    encoding = System.Text.Encoding.Default;
                    fontIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Reads the setting list: the count, a 2-byte padding read as a short, count offsets, then
        /// the entries in writer order. Offsets are stored but not used to seek.
        /// </summary>
        private void ReadDataForEmailSettings(BinaryReaderEx br)
        {
            emailSettingList.EmailContentsQuantity = br.ReadUShort();
            br.ReadShort();
            for (int i = 0; i < emailSettingList.EmailContentsQuantity; i++)
            {
                emailSettingList.OffsetToEmailContents.Add(br.ReadUInt());
            }
            for (int i = 0; i < emailSettingList.EmailContentsQuantity; i++)
            {
                EMAILSETTING_DATA_RANGE_STRUCT emailSettingStruct = new EMAILSETTING_DATA_RANGE_STRUCT(true);
                emailSettingStruct.EmailNumber = br.ReadUShort();
                emailSettingStruct.EmailFunction = br.ReadByte();
                emailSettingStruct.EmailOptionFlag = br.ReadByte();
                emailSettingStruct.CharacterSet = br.ReadByte();
                emailSettingStruct.Encode = br.ReadByte();
                emailSettingStruct.DeviceCharacterSet = br.ReadByte();
                emailSettingStruct.Dummy1 = br.ReadByte();                
                // The attach-file struct is filled in place through the ref parameter.
                ReadAttachFileForEmailSettings(ref emailSettingStruct.AttachedFile, br);
                emailSettingStruct.UseReportDevice = SerializationManager.Default.ReadDeviceData(br);
                //Read trigger condition
                emailSettingStruct.TriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
                // Skips the dummy short the writer emits after the trigger size.
                br.ReadShort();
                emailSettingStruct.objTriggerConditionManagerSO.ReadTriggerData(ref br);              
                ReadAddressDataForEmailSettings(ref emailSettingStruct.ToAddress, br);
                ReadAddressDataForEmailSettings(ref emailSettingStruct.CCAddress, br);
                ReadAddressDataForEmailSettings(ref emailSettingStruct.BCCAddress, br);
                ReadSubjectBodyForEmailSettings(ref emailSettingStruct.Subject, br, emailSettingStruct.CharacterSet);
                ReadSubjectBodyForEmailSettings(ref emailSettingStruct.EmailBody, br, emailSettingStruct.CharacterSet);
                emailSettingList.EmailContants.Add(emailSettingStruct);
            }
        }

        /// <summary>
        /// Reads the address count and the numbers. An even count is followed by two padding bytes,
        /// which are skipped here.
        /// </summary>
        private void ReadAddressDataForEmailSettings(ref EMAIL_ADDRESS_INFO_STRUCT addressStruct, BinaryReaderEx br)
        {
            addressStruct.AddressQuantity = br.ReadUShort();
            for (int j = 0; j < addressStruct.AddressQuantity; j++)
            {
                addressStruct.EmailAddressNumbers.Add(br.ReadUShort());
            }
            if (addressStruct.AddressQuantity % 2 == 0)
            {
                br.ReadBytes(2);
            }
        }

        /// <summary>
        /// Reads a subject or body back using the same charset-to-encoding mapping as the writer. A
        /// block with neither exact type pattern keeps only its type and padding.
        /// </summary>
        private void ReadSubjectBodyForEmailSettings(ref EMAIL_SUBJECT_BODY_STRUCT subjectStruct, BinaryReaderEx br, byte charSet)
        {
            subjectStruct.SubjectQuantity = br.ReadUInt();
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            int fontIndex = 0;
            GetEncodingFontIndexForEmailSettings(charSet, ref encoding, ref fontIndex);
            for (int j = 0; j < subjectStruct.SubjectQuantity; j++)
            {
                EMAIL_SUBJECT_BLOCK emailSubjectBody = new EMAIL_SUBJECT_BLOCK(true);
                emailSubjectBody.SubjectType = br.ReadByte();
                emailSubjectBody.Dummy = br.ReadBytes(emailSubjectBody.Dummy.Length);
                bool isString = BitOperations.GetBitAtPosition(emailSubjectBody.SubjectType, 0);
                bool isDevice = BitOperations.GetBitAtPosition(emailSubjectBody.SubjectType, 1);
                if (isString == true && isDevice == false)
                {
                    emailSubjectBody.SubjectString = br.ReadString(encoding);
                }
                else if (isString == false && isDevice == true)
                {
                    emailSubjectBody.SubjectDevice.DeviceAddress = SerializationManager.Default.ReadDeviceData(br);
                    emailSubjectBody.SubjectDevice.DisplayType = br.ReadByte();
                    emailSubjectBody.SubjectDevice.Dummy1 = br.ReadBytes(emailSubjectBody.SubjectDevice.Dummy1.Length);
                    emailSubjectBody.SubjectDevice.DataType = br.ReadByte();
                    emailSubjectBody.SubjectDevice.Digits = br.ReadByte();
                    emailSubjectBody.SubjectDevice.FloatingPointFlag = br.ReadByte();
                    emailSubjectBody.SubjectDevice.FloatingDigits = br.ReadByte();
                    emailSubjectBody.SubjectDevice.Words = br.ReadUShort();
                    emailSubjectBody.SubjectDevice.Dummy2 = br.ReadBytes(emailSubjectBody.SubjectDevice.Dummy2.Length);
                }
                subjectStruct.SubjectContents.Add(emailSubjectBody);
            }
        }

        /// <summary>
        /// Reads the attach-file struct in the writer's order. Padding and block arrays are read
        /// into their existing lengths.
        /// </summary>
        private void ReadAttachFileForEmailSettings(ref EMAIL_ATTACH_FILE_STRUCT attachFileStruct, BinaryReaderEx br)
        {
            attachFileStruct.AttchedFileOption = br.ReadByte();
            attachFileStruct.Dummy = br.ReadBytes(attachFileStruct.Dummy.Length);
            attachFileStruct.OutputFormatAlarm = br.ReadByte();
            attachFileStruct.AlarmDummy1 = br.ReadBytes(attachFileStruct.AlarmDummy1.Length);
            attachFileStruct.RangeBlocksOptionAlarm = br.ReadByte();
            attachFileStruct.AlarmDummy2 = br.ReadBytes(attachFileStruct.AlarmDummy2.Length);
            attachFileStruct.RangeOfBlocksAlarm = br.ReadBytes(attachFileStruct.RangeOfBlocksAlarm.Length);
            attachFileStruct.SpecifyPeriodTimeFlagAlarm = br.ReadByte();
            attachFileStruct.PeriodTimeHourAlarm = br.ReadByte();
            attachFileStruct.PeriodTimeMinuteAlarm = br.ReadByte();
            attachFileStruct.AlarmDummy3 = br.ReadByte();
            attachFileStruct.SpecifyMaximumNumberFlagAlarm = br.ReadByte();
            attachFileStruct.MaximumNumberItemsAlarm = br.ReadUShort();
            attachFileStruct.AlarmDummy4 = br.ReadByte();
            attachFileStruct.RangeOfBlocksData = br.ReadBytes(attachFileStruct.RangeOfBlocksData.Length);
            attachFileStruct.DataDummy1 = br.ReadByte();
            attachFileStruct.SpecifyPeriodTimeFlagData = br.ReadByte();
            attachFileStruct.PeriodTimeHourData = br.ReadByte();
            attachFileStruct.PeriodTimeMinuteData = br.ReadByte();
            attachFileStruct.DataDummy2 = br.ReadByte();
            attachFileStruct.SpecifyMaximumNumberFlagData = br.ReadByte();
            attachFileStruct.MaximumNumberItemsData = br.ReadUShort();
            attachFileStruct.DataDummy3 = br.ReadByte();
            attachFileStruct.SpecifyPeriodTimeFlagOperation = br.ReadByte();
            attachFileStruct.PeriodTimeHourOperation = br.ReadByte();
            attachFileStruct.PeriodTimeMinuteOperation = br.ReadByte();
            attachFileStruct.OperationDummy1 = br.ReadByte();
            attachFileStruct.SpecifyMaximumNumberFlagOperation = br.ReadByte();
            attachFileStruct.MaximumNumberItemsOperation = br.ReadUShort();
            attachFileStruct.OperationDummy2 = br.ReadByte();
        }

        /// <summary>
        /// Copies each stored email setting into the existing CDC at index EmailNumber − 1, so the
        /// CDC list must already hold an entry for every stored number, and number 0 would index
        /// out of range. The trigger type and data type come from the trigger condition registered
        /// for the loaded trigger ID. The subject is taken as the first block cast to string, so a
        /// subject whose first block is not a string throws.
        /// </summary>
        private void GetDataForEmailSettings(ProjectCDC projectCDC)
        {
            EmailSettingsCDC emailSettingsCDC = projectCDC.EmailSettingsCDC;
            for (int i = 0; i < emailSettingList.EmailContants.Count; i++)
            {
                EmailSettingsDataRangeCDC emailSettingsDataRangeCDC = emailSettingsCDC.EmailSettingsList[emailSettingList.EmailContants[i].EmailNumber - 1];
                emailSettingsDataRangeCDC.EmailNumber = (int)emailSettingList.EmailContants[i].EmailNumber;
                // The whole function byte is cast to the enum, not only bit 0.
                emailSettingsDataRangeCDC.EmailFunction = (EmailFunctionState)emailSettingList.EmailContants[i].EmailFunction;
                // The stored bit code is cast straight to EmailCharacterSet.
                emailSettingsDataRangeCDC.EmailCharSet = (EmailCharacterSet)emailSettingList.EmailContants[i].CharacterSet;
                emailSettingsDataRangeCDC.EmailDeviceCharSet = (EmailCharacterSet)emailSettingList.EmailContants[i].DeviceCharacterSet;
                bool bEncode = BitOperations.GetBitAtPosition(emailSettingList.EmailContants[i].Encode, 0);
                emailSettingsDataRangeCDC.EmailEncode = bEncode ? EmailEncode.Enable : EmailEncode.Disable;
                emailSettingsDataRangeCDC.AttachFileCDC = GetAttachFileData(emailSettingList.EmailContants[i].AttachedFile);
                // The option flag must equal exactly 1; any other set bit makes the check false.
                emailSettingsDataRangeCDC.IfUseReportDeviceCheck = emailSettingList.EmailContants[i].EmailOptionFlag == 1;
                emailSettingsDataRangeCDC.UseReportDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(emailSettingList.EmailContants[i].UseReportDevice);
                //Get the trigger condition.
                emailSettingList.EmailContants[i].objTriggerConditionManagerSO.GetInputTriggerData(emailSettingsDataRangeCDC.ObjTriggerConditionCDC);
                // Needs GetInputTriggerData to have filled the trigger ID first.
                TriggerConditionSettingCDC triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(emailSettingsDataRangeCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID);
                emailSettingsDataRangeCDC.TriggerType = triggerConditionSettingCDC.InputTriggerType;
                emailSettingsDataRangeCDC.DataType = triggerConditionSettingCDC.InputDataType;
                
                // Address lists must be rebuilt after the address book, because GetEmailAddress
                // looks the numbers up there.
                emailSettingsDataRangeCDC.AddressTo = GetEmailAddress(emailSettingList.EmailContants[i].ToAddress, projectCDC.EmailAddressBookCDC);
                emailSettingsDataRangeCDC.AddressCC = GetEmailAddress(emailSettingList.EmailContants[i].CCAddress, projectCDC.EmailAddressBookCDC);
                emailSettingsDataRangeCDC.AddressBCC = GetEmailAddress(emailSettingList.EmailContants[i].BCCAddress, projectCDC.EmailAddressBookCDC);
                emailSettingsDataRangeCDC.Subject = (string)GetSubjectBodyBlockList(emailSettingList.EmailContants[i].Subject)[0];
                emailSettingsDataRangeCDC.MailBodyBlockList = GetSubjectBodyBlockList(emailSettingList.EmailContants[i].EmailBody);
                // Every loaded setting is marked non-default, so it is saved again on the next
                // save.
                emailSettingsDataRangeCDC.IsDefault = false;
            }
        }

        /// <summary>
        /// Keeps only numbers found in the loaded address book, and increments the found address's
        /// Used count once per reference. An address used in both To and CC of one email counts
        /// twice.
        /// </summary>
        private List<int> GetEmailAddress(EMAIL_ADDRESS_INFO_STRUCT addressStruct, EMailAddressBookCDC emailAddressBookCDC)
        {
            List<int> emailAddress = new List<int>();
            for(int i = 0; i < addressStruct.AddressQuantity; i++)
            {
                int addNo = addressStruct.EmailAddressNumbers[i];
                EMailAddressCDC eMailAddressCDC = emailAddressBookCDC.EmailAddressList.Find(address => address.EmailAddressNo == addNo);
                if (eMailAddressCDC != null)
                {
                    emailAddress.Add(addNo);
                    eMailAddressCDC.Used++;
                }
            }
            return emailAddress;
        }

        /// <summary>
        /// Turns stored blocks back into strings and EmailSettingsDeviceCDC objects, in order.
        /// Blocks with both type bits or neither are dropped.
        /// </summary>
        private List<object> GetSubjectBodyBlockList(EMAIL_SUBJECT_BODY_STRUCT subjectStruct)
        {
            List<object> bodyBlockList = new List<object>();
            bool isString, isDevice;
            object eachObject;
            for (int i = 0; i < subjectStruct.SubjectQuantity; i++)
            {
                eachObject = new object();
                isString = BitOperations.GetBitAtPosition(subjectStruct.SubjectContents[i].SubjectType, 0);
                isDevice = BitOperations.GetBitAtPosition(subjectStruct.SubjectContents[i].SubjectType, 1);
                if(isString == true && isDevice == false)
                {
                    eachObject = subjectStruct.SubjectContents[i].SubjectString;
                    bodyBlockList.Add(eachObject);
                }
                else if(isString == false && isDevice == true)
                {
                    EmailSettingsDeviceCDC emailSettingsDeviceCDC = new EmailSettingsDeviceCDC();
                    emailSettingsDeviceCDC.InsertDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(subjectStruct.SubjectContents[i].SubjectDevice.DeviceAddress);
                    emailSettingsDeviceCDC.InsertDisplayType = GetInsertDeviceDisplayType(subjectStruct.SubjectContents[i].SubjectDevice.DisplayType);
                    emailSettingsDeviceCDC.InsertDataType = GetInsertDeviceDataType(subjectStruct.SubjectContents[i].SubjectDevice.DataType);
                    emailSettingsDeviceCDC.InsertDigits = (int)subjectStruct.SubjectContents[i].SubjectDevice.Digits;
                    emailSettingsDeviceCDC.FloatingChecked = BitOperations.GetBitAtPosition(subjectStruct.SubjectContents[i].SubjectDevice.FloatingPointFlag, 0);
                    if (emailSettingsDeviceCDC.FloatingChecked)
                    {
                        emailSettingsDeviceCDC.InsertFloatingDigits = (int)subjectStruct.SubjectContents[i].SubjectDevice.FloatingDigits;
                    }
                    emailSettingsDeviceCDC.InsertWords = (int)subjectStruct.SubjectContents[i].SubjectDevice.Words;
                    eachObject = emailSettingsDeviceCDC;
                    bodyBlockList.Add(eachObject);
                }
            }
            return bodyBlockList;
        }

        /// <summary>
        /// Decodes the two display bits. Both bits set falls back to DevNameDevNo.
        /// </summary>
        private EmailDisplayType GetInsertDeviceDisplayType(byte displayType)
        {
            EmailDisplayType emailDisplayType = EmailDisplayType.DevNameDevNo;
            bool bBit0 = BitOperations.GetBitAtPosition(displayType, 0);
            bool bBit1 = BitOperations.GetBitAtPosition(displayType, 1);
            if (bBit0 == false && bBit1 == false)
            {
                emailDisplayType = EmailDisplayType.DevNameDevNo;
            }
            else if (bBit0 == true && bBit1 == false)
            {
                emailDisplayType = EmailDisplayType.DevNameCurValue;
            }
            else if (bBit0 == false && bBit1 == true)
            {
                emailDisplayType = EmailDisplayType.CurValueOnly;
            }
            return emailDisplayType;
        }

        /// <summary>
        /// Decodes the three data type bits with the same table as SetDeviceDataType. All three
        /// bits set falls back to E_DT_BIT.
        /// </summary>
        private eDataType GetInsertDeviceDataType(byte dataType)
        {
            eDataType edataType = eDataType.E_DT_BIT;
            bool bBit0 = BitOperations.GetBitAtPosition(dataType, 0);
            bool bBit1 = BitOperations.GetBitAtPosition(dataType, 1);
            bool bBit2 = BitOperations.GetBitAtPosition(dataType, 2);
            if (bBit0 == false && bBit1 == false && bBit2 == false)
            {
                edataType = eDataType.E_DT_BIT;
            }
            else if (bBit0 == true && bBit1 == false && bBit2 == false)
            {
                edataType = eDataType.E_DT_BCD4;
            }
            else if (bBit0 == false && bBit1 == true && bBit2 == false)
            {
                edataType = eDataType.UINT;
            }
            else if (bBit0 == true && bBit1 == true && bBit2 == false)
            {
                edataType = eDataType.UINT_BCD;
            }
            else if (bBit0 == false && bBit1 == false && bBit2 == true)
            {
                edataType = eDataType.INT;
            }
            else if (bBit0 == true && bBit1 == false && bBit2 == true)
            {
                edataType = eDataType.INT_BCD;
            }
            else if (bBit0 == false && bBit1 == true && bBit2 == true)
            {
                edataType = eDataType.Char;
            }
            return edataType;
        }

        /// <summary>
        /// Unpacks the attach-file struct. Each block range flag is bit i % 8 of byte i / 8, and
        /// each option flag is true only when its byte equals 1.
        /// </summary>
        private EmailSettingsAttachFileCDC GetAttachFileData(EMAIL_ATTACH_FILE_STRUCT attachFile)
        {
            EmailSettingsAttachFileCDC attachFileCDC = new EmailSettingsAttachFileCDC();
            attachFileCDC.AttchedFileOptions = attachFile.AttchedFileOption;
            // Output format and block range option bytes are cast straight to their enums.
            attachFileCDC.OutputFormat = (EmailAttachFileOutputFormat)attachFile.OutputFormatAlarm;
            attachFileCDC.RangeBlocksOption = (EmailBlockRangeType)attachFile.RangeBlocksOptionAlarm;
            for (int i = 0; i < attachFileCDC.RangeOfBlocksForAlarm.Length; i++)
            {
                attachFileCDC.RangeOfBlocksForAlarm[i] = BitOperations.GetBitAtPosition(attachFile.RangeOfBlocksAlarm[i / 8], i % 8);
            }
            attachFileCDC.IfSetTimeForAlarm = attachFile.SpecifyPeriodTimeFlagAlarm == 1 ? true : false;
            attachFileCDC.HoursForAlarm = (int)attachFile.PeriodTimeHourAlarm;
            attachFileCDC.MinutesForAlarm = (int)attachFile.PeriodTimeMinuteAlarm;
            attachFileCDC.IfSetItemsNumberForAlarm = attachFile.SpecifyMaximumNumberFlagAlarm == 1 ? true : false;
            attachFileCDC.MaximumNumberForAlarm = (int)attachFile.MaximumNumberItemsAlarm;
            for (int i = 0; i < attachFileCDC.RangeOfBlocksForData.Length; i++)
            {
                attachFileCDC.RangeOfBlocksForData[i] = BitOperations.GetBitAtPosition(attachFile.RangeOfBlocksData[i / 8], i % 8);
            }
            attachFileCDC.IfSetTimeForData = attachFile.SpecifyPeriodTimeFlagData == 1 ? true : false;
            attachFileCDC.HoursForData = (int)attachFile.PeriodTimeHourData;
            attachFileCDC.MinutesForData = (int)attachFile.PeriodTimeMinuteData;
            attachFileCDC.IfSetItemsNumberForData = attachFile.SpecifyMaximumNumberFlagData == 1 ? true : false;
            attachFileCDC.MaximumNumberForData = (int)attachFile.MaximumNumberItemsData;
            attachFileCDC.IfSetTimeForOperation = attachFile.SpecifyPeriodTimeFlagOperation == 1 ? true : false;
            attachFileCDC.HoursForOperation = (int)attachFile.PeriodTimeHourOperation;
            attachFileCDC.MinutesForOperation = (int)attachFile.PeriodTimeMinuteOperation;
            attachFileCDC.IfSetItemsNumberForOperation = attachFile.SpecifyMaximumNumberFlagOperation == 1 ? true : false;
            attachFileCDC.MaximumNumberForOperation = (int)attachFile.MaximumNumberItemsOperation;
            return attachFileCDC;
        }
        #endregion

        #region FTPSettings

        /// <summary>
        /// Builds the FTP transfer header and detail ranges and sets ByteNumberOfTransferSettings,
        /// which SetDataForEmailServerFunctionAndTableRange later adds to the email pointer. The
        /// header always declares 16 settings. Each setting's offset is the running size before it,
        /// counted from the header start.
        /// </summary>
        private void SetDataForFTPTransferSetting(FTPFileTransferCDC ftpFileTransferCDC)
        {
            int headerSize = (int)0;                                                //Record the size of the ftp transfer setting headerRang.
            int contentFileSize = 0;                                                //Record each file transfer setting detail data range size.
            List<FTPFileTransferSettingCDC> ftpTransferSettingCDCList = ftpFileTransferCDC.FtpFileTransferSettingCDCList;
            // The count written is 16 whatever the CDC list length, and
            // ReadDataForFTPTransferSetting always reads 16 entries.
            ftpTransferHeaderStruct.NumberOfFileTransferSetting = (ushort)16;
            // The header is 6 bytes for the byte count and setting count, plus the padding and 16
            // uint offsets.
            headerSize = headerSize + 6 + ftpTransferHeaderStruct.Dummy.Length +
                16 * sizeof(uint); //ByteNumberOfTransferSettings and NumberOfFileTransferSetting
            for (int i = 0; i < ftpTransferSettingCDCList.Count; i++)
            {
                // Offsets are stored by list index in the fixed offset array, so a list longer
                // than that array throws.
                ftpTransferHeaderStruct.OffsetOfTransferSettings[i] = (uint)(headerSize);
                SetDataForFTPTransferSettingDataRange(ftpTransferSettingCDCList[i], ref contentFileSize);
                // The data range method resets contentFileSize, so it carries only the latest
                // setting's size.
                headerSize = headerSize + contentFileSize;
            }
            ftpTransferHeaderStruct.ByteNumberOfTransferSettings = (uint)headerSize;
        }

        /// <summary>
        /// Fills one transfer detail struct, adds it to the detail list and returns its size in
        /// dataSize. For an unused setting, the external memory types are first initialised for the
        /// current OI type, before the fields are copied.
        /// </summary>
        private void SetDataForFTPTransferSettingDataRange(FTPFileTransferSettingCDC ftpDetailData, ref int dataSize)
        {
            dataSize = 0;
            FTPTRANSFERDATARANGE_STRUCT ftpTransferSetting = new FTPTRANSFERDATARANGE_STRUCT(true);
            ftpTransferSetting.TransferSettingsFlag = Convert.ToUInt16(ftpDetailData.IsDataSetting == true ? 1 : 0);
            if (ftpDetailData.IsDataSetting == false)
            {
                ftpDetailData.InitialExternalMemoryType(CurrentOITypeHelper.Instance.CurrentOIType.IsSDMemoryCardOrUSB1Enable());
            }
            // FTP server IDs are stored only when the memory type is FTPServer. Otherwise 1 is
            // written, which the existing comment calls not specified.
            ftpTransferSetting.SourceforFTPServer =
                ftpDetailData.SourceExternalMemoryType == FTPExternalMemoryType.FTPServer ? (byte)ftpDetailData.SourceFTPID : (byte)1; //If the external memory type is not ftpserver,just "not specified".
            ftpTransferSetting.DestinationforFTPServer =
                ftpDetailData.DestinationExternalMemoryType == FTPExternalMemoryType.FTPServer ? (byte)ftpDetailData.DestinationFTPID : (byte)1;
            ftpTransferSetting.SourceforExternalMemoryDevices = (byte)ftpDetailData.SourceExternalMemoryType;
            ftpTransferSetting.FolderNameOptionforSource = (byte)ftpDetailData.SourceLocationOption;
            ftpTransferSetting.DestinationforExternalMemoryDevices = (byte)ftpDetailData.DestinationExternalMemoryType;
            ftpTransferSetting.FolderNameOptionforDestination = (byte)ftpDetailData.DestinationLocationOption;
            ftpTransferSetting.Option = 0;
            // Option bits: 0 delete after transfer, 1 overwrite, 2 store error info, 3 finish
            // alarm. The byte is zeroed first, so no other bits are set.
            BitOperations.SetBitAtPosition(ref ftpTransferSetting.Option, 0, ftpDetailData.TransferMovement == FTPTransferMovement.Delete);
            BitOperations.SetBitAtPosition(ref ftpTransferSetting.Option, 1, ftpDetailData.OverwriteOption == FTPOverwriteOption.Enable);
            BitOperations.SetBitAtPosition(ref ftpTransferSetting.Option, 2, ftpDetailData.IsStroeErrorInfo);
            BitOperations.SetBitAtPosition(ref ftpTransferSetting.Option, 3, ftpDetailData.IsTransferFinishAlarm);
            SerializationManager.Default.GetDeviceInfo(ftpDetailData.StoreErrorDevice, ref ftpTransferSetting.StoreErrorInfoDevice);
            SerializationManager.Default.GetDeviceInfo(ftpDetailData.FinishAlarmDevice, ref ftpTransferSetting.AlarmFinishDevice);

            //9bytes:7 enum data and one (flag+dummy)s;(ftpSetting.Dummy.Length +:7 enum data is not divisible by 4, so dummy is added.
            //Marshal.SizeOf: for two device address each 4 byte; so each sizeof(uint) i.e 4 is added. in total of 8byte is added.
            dataSize = dataSize + 9 + ftpTransferSetting.Dummy.Length +
                                Marshal.SizeOf(ftpTransferSetting.StoreErrorInfoDevice) + Marshal.SizeOf(ftpTransferSetting.AlarmFinishDevice);
            // A text location is sized by its aligned length; a device location by the device
            // struct's marshalled size.
            if (ftpDetailData.SourceLocationOption == FTPLocationOption.SpecifiedText)
            {
                ftpTransferSetting.SourceLocationSize = (short)Helper.Get4nAlignedTextLength(ftpDetailData.SourceLocation);
                ftpTransferSetting.SourceLocationText = ftpDetailData.SourceLocation;
            }
            else
            {
                ftpTransferSetting.SourceLocationSize = (short)Marshal.SizeOf(ftpTransferSetting.SourceLocationDevice);
                SerializationManager.Default.GetDeviceInfo(ftpDetailData.SourceDevice, ref ftpTransferSetting.SourceLocationDevice);
            }
            if (ftpDetailData.DestinationLocationOption == FTPLocationOption.SpecifiedText)
            {
                ftpTransferSetting.DestinationLocationSize = (short)Helper.Get4nAlignedTextLength(ftpDetailData.DestinationLocation);
                ftpTransferSetting.DestinationLocationText = ftpDetailData.DestinationLocation;
            }
            else
            {
                ftpTransferSetting.DestinationLocationSize = (short)Marshal.SizeOf(ftpTransferSetting.DestinationLocationDevice);
                SerializationManager.Default.GetDeviceInfo(ftpDetailData.DestinationDevice, ref ftpTransferSetting.DestinationLocationDevice);
            }
            //There is four bytes data use to store source and destination location text size.
            dataSize = dataSize + 4 + ftpTransferSetting.SourceLocationSize + ftpTransferSetting.DestinationLocationSize;
            if (ftpDetailData.IsDataSetting == false) //We need to use 'transfer immediately' for file type trigger condition.
            {
                // This changes the trigger type in the CDC itself, not only in the saved copy.
                ftpDetailData.FTPTriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_INVALID_TRIGGER_TYPE;
            }
            ftpTransferSetting.objTriggerConditionManagerSO.SetInputTriggerData(ftpDetailData.FTPTriggerConditionCDC);
            // The trigger size is read after SetInputTriggerData, as in the email settings.
            ftpTransferSetting.TriggerInfo.m_nSizeOfTriggerCondition = (short)ftpTransferSetting.objTriggerConditionManagerSO.GetTriggerObjectSize();
            ftpTransferSetting.TriggerInfo.m_nDummy = 0;
            dataSize = dataSize + 4 + ftpTransferSetting.TriggerInfo.m_nSizeOfTriggerCondition; //+4 is for m_nSizeOfTriggerCondition and m_membraneSwitch and m_nDummy Within m_nSizeOfTriggerCondition.
            ftpTransferHeaderStruct.FtpTransferDetailList.Add(ftpTransferSetting);
        }

        /// <summary>
        /// Writes the transfer header, all 16 offsets and each detail struct. A location is written
        /// as text when its folder option byte is 0, and as a device struct otherwise.
        /// SetDataForFTPTransferSettingDataRange sizes it as text when the option is
        /// FTPLocationOption.SpecifiedText, so the two agree only while SpecifiedText has the value
        /// 0. Errors are logged and writing continues.
        /// </summary>
        private void SaveDataForFTPFileTransferSettings(BinaryWriterEx bw)
        {
            try
            {
                bw.WriteUInt(ftpTransferHeaderStruct.ByteNumberOfTransferSettings);
                bw.WriteUShort(ftpTransferHeaderStruct.NumberOfFileTransferSetting);
                for (int i = 0; i < ftpTransferHeaderStruct.Dummy.Length; i++)
                {
                    bw.WriteByte(ftpTransferHeaderStruct.Dummy[i]);
                }
                foreach (uint offsetFtpTransferSetting in ftpTransferHeaderStruct.OffsetOfTransferSettings)
                {
                    bw.WriteUInt(offsetFtpTransferSetting);
                }
                foreach (FTPTRANSFERDATARANGE_STRUCT ftpSetting in ftpTransferHeaderStruct.FtpTransferDetailList)
                {
                    FTPTRANSFERDATARANGE_STRUCT dataFtpSetting = ftpSetting;
                    bw.WriteUShort(dataFtpSetting.TransferSettingsFlag);
                    bw.WriteByte(dataFtpSetting.SourceforFTPServer);
                    bw.WriteByte(dataFtpSetting.DestinationforFTPServer);
                    bw.WriteByte(dataFtpSetting.SourceforExternalMemoryDevices);
                    bw.WriteByte(dataFtpSetting.FolderNameOptionforSource);
                    bw.WriteByte(dataFtpSetting.DestinationforExternalMemoryDevices);
                    bw.WriteByte(dataFtpSetting.FolderNameOptionforDestination);
                    bw.WriteByte(dataFtpSetting.Option);
                    for (int i = 0; i < dataFtpSetting.Dummy.Length; i++)
                    {
                        bw.WriteByte(dataFtpSetting.Dummy[i]);
                    }
                    // Both device structs are written even when their option bits are clear.
                    SerializationManager.Default.WriteDeviceData(bw, dataFtpSetting.StoreErrorInfoDevice);
                    SerializationManager.Default.WriteDeviceData(bw, dataFtpSetting.AlarmFinishDevice);
                    bw.WriteShort(dataFtpSetting.SourceLocationSize);
                    bw.WriteShort(dataFtpSetting.DestinationLocationSize);
                    if (dataFtpSetting.FolderNameOptionforSource == 0) //0 means use the text to store the source location.
                    {
                        bw.WriteString(dataFtpSetting.SourceLocationText);
                    }
                    else
                    {
                        SerializationManager.Default.WriteDeviceData(bw, dataFtpSetting.SourceLocationDevice);
                    }
                    if (dataFtpSetting.FolderNameOptionforDestination == 0) //0 means use the text to store the destination location.
                    {
                        bw.WriteString(dataFtpSetting.DestinationLocationText);
                    }
                    else
                    {
                        SerializationManager.Default.WriteDeviceData(bw, dataFtpSetting.DestinationLocationDevice);
                    }
                    // The size and dummy are written as two shorts ahead of the trigger data.
                    bw.WriteShort(dataFtpSetting.TriggerInfo.m_nSizeOfTriggerCondition);
                    bw.WriteShort((short)dataFtpSetting.TriggerInfo.m_nDummy);
                    dataFtpSetting.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }

        /// <summary>
        /// Reads the transfer header and exactly 16 detail structs, choosing text or device
        /// locations with the same folder-option test as the writer. The two bytes after the
        /// trigger size, written as one short, are read as the membrane switch byte and the dummy
        /// byte.
        /// </summary>
        private void ReadDataForFTPTransferSetting(BinaryReaderEx br)
        {
            ftpTransferHeaderStruct.ByteNumberOfTransferSettings = br.ReadUInt();
            ftpTransferHeaderStruct.NumberOfFileTransferSetting = br.ReadUShort();
            ftpTransferHeaderStruct.Dummy = br.ReadBytes(ftpTransferHeaderStruct.Dummy.Length);
            for (int i = 0; i < ftpTransferHeaderStruct.OffsetOfTransferSettings.Length; i++)
            {
                ftpTransferHeaderStruct.OffsetOfTransferSettings[i] = br.ReadUInt();
            }
            // The fixed 16 matches NumberOfFileTransferSetting on save, not the value just read.
            for (int i = 0; i < 16; i++)
            {
                FTPTRANSFERDATARANGE_STRUCT ftpSetting = new FTPTRANSFERDATARANGE_STRUCT(true);
                ftpSetting.TransferSettingsFlag = br.ReadUShort();
                ftpSetting.SourceforFTPServer = br.ReadByte();
                ftpSetting.DestinationforFTPServer = br.ReadByte();
                ftpSetting.SourceforExternalMemoryDevices = br.ReadByte();
                ftpSetting.FolderNameOptionforSource = br.ReadByte();
                ftpSetting.DestinationforExternalMemoryDevices = br.ReadByte();
                ftpSetting.FolderNameOptionforDestination = br.ReadByte();
                ftpSetting.Option = br.ReadByte();
                ftpSetting.Dummy = br.ReadBytes(ftpSetting.Dummy.Length);
                ftpSetting.StoreErrorInfoDevice = SerializationManager.Default.ReadDeviceData(br);
                ftpSetting.AlarmFinishDevice = SerializationManager.Default.ReadDeviceData(br);
                ftpSetting.SourceLocationSize = br.ReadShort();
                ftpSetting.DestinationLocationSize = br.ReadShort();
                if (ftpSetting.FolderNameOptionforSource == 0)
                {
                    ftpSetting.SourceLocationText = br.ReadString();
                }
                else
                {
                    ftpSetting.SourceLocationDevice = SerializationManager.Default.ReadDeviceData(br);
                }
                if (ftpSetting.FolderNameOptionforDestination == 0)
                {
                    ftpSetting.DestinationLocationText = br.ReadString();
                }
                else
                {
                    ftpSetting.DestinationLocationDevice = SerializationManager.Default.ReadDeviceData(br);
                }
                ftpSetting.TriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
                ftpSetting.TriggerInfo.m_MembraneSwitch = br.ReadByte();
                ftpSetting.TriggerInfo.m_nDummy = br.ReadByte();
                ftpSetting.objTriggerConditionManagerSO.ReadTriggerData(ref br);
                ftpTransferHeaderStruct.FtpTransferDetailList.Add(ftpSetting);
            }
        }

        /// <summary>
        /// Copies the transfer details back into the CDC list by index, only for entries whose flag
        /// is non-zero. Other CDC entries keep their current values, apart from IsDataSetting. The
        /// loop runs over the CDC list, so that list must not be longer than the 16 details read.
        /// </summary>
        private void GetDataForFTPTransferSetting(FTPFileTransferCDC ftpFileTransferCDC)
        {
            for (int i = 0; i < ftpFileTransferCDC.FtpFileTransferSettingCDCList.Count; i++)
            {
                FTPFileTransferSettingCDC ftpDetailData = ftpFileTransferCDC.FtpFileTransferSettingCDCList[i];
                FTPTRANSFERDATARANGE_STRUCT ftpTransferSetting = ftpTransferHeaderStruct.FtpTransferDetailList[i];
                // The assignment inside the condition both stores IsDataSetting and tests it.
                if (ftpDetailData.IsDataSetting = Convert.ToBoolean(ftpTransferSetting.TransferSettingsFlag))
                {
                    ftpDetailData.SourceFTPID = (int)ftpTransferSetting.SourceforFTPServer;
                    ftpDetailData.DestinationFTPID = (int)ftpTransferSetting.DestinationforFTPServer;
                    ftpDetailData.SourceExternalMemoryType = (FTPExternalMemoryType)ftpTransferSetting.SourceforExternalMemoryDevices;
                    ftpDetailData.SourceLocationOption = (FTPLocationOption)ftpTransferSetting.FolderNameOptionforSource;
                    ftpDetailData.DestinationExternalMemoryType = (FTPExternalMemoryType)ftpTransferSetting.DestinationforExternalMemoryDevices;
                    ftpDetailData.DestinationLocationOption = (FTPLocationOption)ftpTransferSetting.FolderNameOptionforDestination;
                    ftpDetailData.TransferMovement = BitOperations.GetBitAtPosition(ftpTransferSetting.Option, 0) == true ? FTPTransferMovement.Delete : FTPTransferMovement.Copy;
                    ftpDetailData.OverwriteOption = BitOperations.GetBitAtPosition(ftpTransferSetting.Option, 1) == true ? FTPOverwriteOption.Enable : FTPOverwriteOption.Disable;
                    ftpDetailData.IsStroeErrorInfo = BitOperations.GetBitAtPosition(ftpTransferSetting.Option, 2);
                    ftpDetailData.IsTransferFinishAlarm = BitOperations.GetBitAtPosition(ftpTransferSetting.Option, 3);
                    // Devices are converted back only when their option bit is set.
                    if (ftpDetailData.IsStroeErrorInfo)
                    {
                        ftpDetailData.StoreErrorDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(ftpTransferSetting.StoreErrorInfoDevice);
                    }
                    if (ftpDetailData.IsTransferFinishAlarm)
                    {
                        ftpDetailData.FinishAlarmDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(ftpTransferSetting.AlarmFinishDevice);
                    }
                    // The text or the device is restored according to the location option read
                    // from the file.
                    if (ftpDetailData.SourceLocationOption == FTPLocationOption.SpecifiedText)
                    {                        
                        ftpDetailData.SourceLocation = ftpTransferSetting.SourceLocationText;
                    }
                    else
                    {
                        ftpDetailData.SourceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(ftpTransferSetting.SourceLocationDevice);
                    }
                    if (ftpDetailData.DestinationLocationOption == FTPLocationOption.SpecifiedText)
                    {                        
                        ftpDetailData.DestinationLocation = ftpTransferSetting.DestinationLocationText;
                    }
                    else
                    {
                        ftpDetailData.DestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(ftpTransferSetting.DestinationLocationDevice);
                    }                    
                    ftpTransferSetting.objTriggerConditionManagerSO.GetInputTriggerData(ftpDetailData.FTPTriggerConditionCDC);
                    // Numbers the setting by its list position, starting at 1, and fills the
                    // display texts for source and destination.
                    ftpDetailData.NumberID = i + 1;
                    ftpDetailData.FtpTransferSource = GetFTPExternalMemoryTypeText(ftpDetailData.SourceExternalMemoryType);
                    ftpDetailData.FtpTransferDestination = GetFTPExternalMemoryTypeText(ftpDetailData.DestinationExternalMemoryType);
                    ftpDetailData.FtpTriggerType = ftpDetailData.FTPTriggerConditionCDC.InputSelectedTriggerType;
                }
            }
        }

        /// <summary>
        /// Returns the OI type's name for drive A or drive B, and an empty string for every other
        /// memory type, including FTP servers.
        /// </summary>
        private string GetFTPExternalMemoryTypeText(FTPExternalMemoryType type)
        {
            string result = string.Empty;
            if (type == FTPExternalMemoryType.DriveA)
            {
                result = CurrentOITypeHelper.Instance.CurrentOIType.GetDriveAName();
            }
            else if (type == FTPExternalMemoryType.DriveB)
            {
                result = CurrentOITypeHelper.Instance.CurrentOIType.GetDriveBName();
            }
            return result;
        }
        #endregion
        #region SNS

        /// <summary>
        /// The SNS range follows the internal clock range and is sized by the marshalled size of
        /// the clock struct. It needs InternalClockRangePointer to be set first.
        /// </summary>
        private uint GetSocialMediaFunctionRangePointer()
        {
            return headerRangeStruct.InternalClockRangePointer + (uint)Marshal.SizeOf(internalClockDataRangeStruct);
        }

        /// <summary>
        /// Sets the SNS pointer, then the two pointers inside the SNS range. The account table
        /// starts at 8, right after the two uint pointers SaveSNSTableRange writes, and the message
        /// list starts right after the account table.
        /// </summary>
        private void SetSNSSettings(ProjectCDC projectCDC)
        {
            headerRangeStruct.SocialMediaFunctionRangePointer = GetSocialMediaFunctionRangePointer();
            socialMediaLinkStruct.AccountTablePointer = 8;
            socialMediaLinkStruct.MessageListRangePointer = socialMediaLinkStruct.AccountTablePointer + SetAccountTable(projectCDC);
            SetSNSMessageList(projectCDC);

        }

        /// <summary>
        /// Fills the account table and returns its size. Offsets are counted from the table start,
        /// beginning after its fixed header as reported by GetSize. Each text field is stored with
        /// its aligned UTF-8 length.
        /// </summary>
        private uint SetAccountTable(ProjectCDC projectCDC)
        {
            SNSAccountListCDC snsAccountListCDC = projectCDC.SnsAccountListCDC;
            accountTableStruct.AccountsQuantity = (ushort)snsAccountListCDC.SnsAccountCDCList.Count;
            uint result = (uint)accountTableStruct.GetSize();
            for (int i = 0; i < snsAccountListCDC.SnsAccountCDCList.Count; i++)
            {
                accountTableStruct.AccountNoOffset.Add(result);
                SNSAccountCDC snsAccountCDC = snsAccountListCDC.SnsAccountCDCList[i];
                SNS_ACCOUNT_DATA snsAccount = new SNS_ACCOUNT_DATA(true);
                snsAccount.SNSType = snsAccountCDC.SNSType;
                snsAccount.AccountNameLength = (uint)Helper.Get4nAlignedTextLength(snsAccountCDC.AccountName, System.Text.Encoding.UTF8);
                snsAccount.AccountNameText = snsAccountCDC.AccountName;
                snsAccount.CommentLength = (uint)Helper.Get4nAlignedTextLength(snsAccountCDC.Comment, System.Text.Encoding.UTF8);
                snsAccount.CommentText = snsAccountCDC.Comment;
                snsAccount.AccessTokenLength = (uint)Helper.Get4nAlignedTextLength(snsAccountCDC.AccessToken, System.Text.Encoding.UTF8);
                snsAccount.AccessTokenText = snsAccountCDC.AccessToken;
                snsAccount.AccessTokenSecretLength = (uint)Helper.Get4nAlignedTextLength(snsAccountCDC.AccessTokenSecret, System.Text.Encoding.UTF8);
                snsAccount.AccessTokenSecretText = snsAccountCDC.AccessTokenSecret;
                // Each account's size is added after its offset is recorded, so the next offset
                // points past it.
                result += snsAccount.GetSize();
                accountTableStruct.AccountNoData.Add(snsAccount);
            }
            return result;
        }

        /// <summary>
        /// A block's size is its fixed part plus either the aligned UTF-8 string or the device
        /// struct.
        /// </summary>
        private uint GetSizeofMessageDataString(MESSAGE_DATA_BLOCK messageBlock, bool isStringOrDevice)
        {
            return (uint)(messageBlock.GetSize() + (isStringOrDevice ?
                Helper.Get4nAlignedTextLength(messageBlock.DataBlockString, System.Text.Encoding.UTF8) :
                Marshal.SizeOf(messageBlock.DataBlockDevice)));
        }

        /// <summary>
        /// Fills the message list from the non-default SNS settings. Each message's offset is the
        /// running size before it, counted from the list start. The message character code is fixed
        /// at 4, the code SetCharacterSet gives UTF-8, and strings are sized in UTF-8 to match.
        /// Block type 1 is a string and type 2 a device.
        /// </summary>
        private void SetSNSMessageList(ProjectCDC projectCDC)
        {
            List<SNSSettingsDataRangeCDC> snsSettingCDCList = projectCDC.EmailSettingsCDC.SNSSettingsList.Where(item => !item.IsDefault).ToList();
            messageListRange.MessagesQuantity = (ushort)snsSettingCDCList.Count;
            uint result = (uint)messageListRange.GetSize();
            for (int i = 0; i < snsSettingCDCList.Count; i++)
            {
                messageListRange.MessageDataOffset.Add(result);
                SNSSettingsDataRangeCDC eachSNSSettingCDC = snsSettingCDCList[i];
                MESSAGE_DATA_RANGE messageDataRange = new MESSAGE_DATA_RANGE(true);
                messageDataRange.MessageNo = (ushort)eachSNSSettingCDC.EmailNumber;
                BitOperations.SetBitAtPosition(ref messageDataRange.SocialMediaLinkFunction, 0, eachSNSSettingCDC.EmailFunction == EmailFunctionState.Enable);
                //Just 1 bit is used.
                BitOperations.SetBitAtPosition(ref messageDataRange.SocialMediaLinkOptionFlag, 0, eachSNSSettingCDC.IfUseReportDeviceCheck);
                messageDataRange.CharacterCodeMessage = 4;
                messageDataRange.CharacterCodeEncode = 1;
                messageDataRange.CharacterCodeDevice = SetCharacterSet(eachSNSSettingCDC.EmailDeviceCharSet);
                BitOperations.SetBitAtPosition(ref messageDataRange.AttchedFileOption, 0, eachSNSSettingCDC.AttachScreenShot);
                SerializationManager.Default.GetDeviceInfo(eachSNSSettingCDC.UseReportDeviceName, ref messageDataRange.UseReportDeviceAddress);
                //Used for trigger condition.
                messageDataRange.objTriggerConditionManagerSO.SetInputTriggerData(eachSNSSettingCDC.ObjTriggerConditionCDC);
                // The trigger size is taken after the CDC data is loaded into the trigger manager.
                messageDataRange.TriggerInfo.m_nSizeOfTriggerCondition = (short)messageDataRange.objTriggerConditionManagerSO.GetTriggerObjectSize();
                messageDataRange.TriggerInfo.m_MembraneSwitch = 0;
                messageDataRange.TriggerInfo.m_nDummy = 0;
                // Stores the account's 1-based position in the account list rather than its
                // AccountNo.
                messageDataRange.AccountNo = GetAccountIndex(projectCDC, eachSNSSettingCDC.AccountNo);
                messageDataRange.DatablocksQuantity = (uint)eachSNSSettingCDC.MailBodyBlockList.Count;
                // The fixed message part is added before the size of each block.
                result += (uint)messageDataRange.GetSize();

                foreach (var messageBlock in eachSNSSettingCDC.MailBodyBlockList)
                {
                    MESSAGE_DATA_BLOCK messageDataBlock = new MESSAGE_DATA_BLOCK(true);
                    if (messageBlock is string)
                    {
                        messageDataBlock.DataType = 1;
                        messageDataBlock.DataBlockString = (string)messageBlock;
                        result += GetSizeofMessageDataString(messageDataBlock, true);
                    }
                    else
                    {
                        EmailSettingsDeviceCDC insertedDevice = (EmailSettingsDeviceCDC)messageBlock;
                        messageDataBlock.DataType = 2;
                        MESSAGE_DATA_DEVICE messageDataDevice = new MESSAGE_DATA_DEVICE(true);
                        SerializationManager.Default.GetDeviceInfo(insertedDevice.InsertDevice, ref messageDataDevice.DeviceAddress);
                        SetDeviceDisplayType(insertedDevice.InsertDisplayType, ref messageDataDevice.DisplayType);
                        SetDeviceDataType(insertedDevice.InsertDataType, ref messageDataDevice.DataType);
                        messageDataDevice.Digits = (byte)insertedDevice.InsertDigits;
                        if (insertedDevice.FloatingChecked)
                        {
                            BitOperations.SetBitAtPosition(ref messageDataDevice.FloatingPointFlag, 0, true);
                            messageDataDevice.FloatingDigits = (byte)insertedDevice.InsertFloatingDigits;
                        }
                        messageDataDevice.Words = (byte)insertedDevice.InsertWords;
                        messageDataBlock.DataBlockDevice = messageDataDevice;                        
                        result += GetSizeofMessageDataString(messageDataBlock, false);
                    }
                    messageDataRange.MessageDataBlock.Add(messageDataBlock);
                }
                messageListRange.MessageDataRange.Add(messageDataRange);
            }
        }

        /// <summary>
        /// Returns the 1-based list position of the account with the given number, or 0 when none
        /// matches. With accounts numbered 5 and 7, number 7 gives 2.
        /// </summary>
        private ushort GetAccountIndex(ProjectCDC projectCDC, ushort accountNo)
        {
            ushort index = 0;
            int tempIndex = projectCDC.SnsAccountListCDC.SnsAccountCDCList.FindIndex(account => account.AccountNo == accountNo);
            if (tempIndex >= 0)
                index = (ushort)(tempIndex + 1);
            return index;
        }

        /// <summary>
        /// Accounts must be loaded before messages, because each message increments the used count
        /// of its account.
        /// </summary>
        private void GetSNSFunction(ProjectCDC projectCDC)
        {
            GetSNSAccountData(projectCDC);
            GetMessageListRange(projectCDC);
        }

        /// <summary>
        /// Recreates the accounts in file order, numbered from 1, which matches the positions
        /// GetAccountIndex stored on save.
        /// </summary>
        private void GetSNSAccountData(ProjectCDC projectCDC)
        {
            SNSAccountListCDC snsAccountListCDC = projectCDC.SnsAccountListCDC;
            SNSAccountCDC snsAccountCDC;
            ushort accountID = 1;
            foreach (SNS_ACCOUNT_DATA snsAccountData in accountTableStruct.AccountNoData)
            {
                snsAccountCDC = new SNSAccountCDC();
                snsAccountCDC.AccountNo = accountID;
                snsAccountCDC.SNSType = snsAccountData.SNSType;
                snsAccountCDC.AccountName = snsAccountData.AccountNameText;
                snsAccountCDC.Comment = snsAccountData.CommentText;
                snsAccountCDC.AccessToken = snsAccountData.AccessTokenText;
                snsAccountCDC.AccessTokenSecret = snsAccountData.AccessTokenSecretText;
                snsAccountListCDC.SnsAccountCDCList.Add(snsAccountCDC);
                accountID++;
            }
        }

        /// <summary>
        /// Copies each message into the existing SNS setting at index MessageNo − 1, so that entry
        /// must exist. Body blocks are appended, and IsDefault is cleared inside the block loop, so
        /// only a message with at least one block is marked non-default.
        /// </summary>
        private void GetMessageListRange(ProjectCDC projectCDC)
        {
            List<SNSSettingsDataRangeCDC> emailSettingCDCList = projectCDC.EmailSettingsCDC.SNSSettingsList;
            SNSSettingsDataRangeCDC emailSettingCDC;
            foreach (MESSAGE_DATA_RANGE messageDataRange in messageListRange.MessageDataRange)
            {
                emailSettingCDC = emailSettingCDCList[messageDataRange.MessageNo - 1];
                emailSettingCDC.EmailFunction = BitOperations.GetBitAtPosition(messageDataRange.SocialMediaLinkFunction, 0) ? 
                    EmailFunctionState.Enable : EmailFunctionState.Disable;
                //Bit 0 means whether to use report device as value . 0 uncheck;1 check;
                emailSettingCDC.IfUseReportDeviceCheck = BitOperations.GetBitAtPosition(messageDataRange.SocialMediaLinkOptionFlag, 0);
                // The device character code byte is cast straight to the enum.
                emailSettingCDC.EmailDeviceCharSet = (EmailCharacterSet)messageDataRange.CharacterCodeDevice;
                emailSettingCDC.AttachScreenShot = BitOperations.GetBitAtPosition(messageDataRange.AttchedFileOption, 0);
                emailSettingCDC.UseReportDeviceName = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(
                    messageDataRange.UseReportDeviceAddress);
                //Get the trigger condition.
                messageDataRange.objTriggerConditionManagerSO.GetInputTriggerData(emailSettingCDC.ObjTriggerConditionCDC);
                // Needs the trigger ID filled by GetInputTriggerData just before.
                TriggerConditionSettingCDC triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(emailSettingCDC.ObjTriggerConditionCDC.DeviceORTriggerCondtnID);
                emailSettingCDC.TriggerType = triggerConditionSettingCDC.InputTriggerType;
                emailSettingCDC.DataType = triggerConditionSettingCDC.InputDataType;
                emailSettingCDC.AccountNo = messageDataRange.AccountNo;
                // Counts the message's account as used, if an account with that number exists.
                RefreshSNSAccountUsedCount(projectCDC, emailSettingCDC.AccountNo);

                foreach (MESSAGE_DATA_BLOCK messageDataBlock in messageDataRange.MessageDataBlock)
                {
                    MESSAGE_DATA_BLOCK eachMessageDataBlock = messageDataBlock;
                    // Type 1 is a string; any other type is read as a device block, mirroring the
                    // writer.
                    if (eachMessageDataBlock.DataType == 1)
                    {
                        emailSettingCDC.MailBodyBlockList.Add(eachMessageDataBlock.DataBlockString);
                    }
                    else
                    {
                        EmailSettingsDeviceCDC emailSettingsDeviceCDC = new EmailSettingsDeviceCDC();
                        emailSettingsDeviceCDC.InsertDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(eachMessageDataBlock.DataBlockDevice.DeviceAddress);
                        emailSettingsDeviceCDC.InsertDisplayType = GetInsertDeviceDisplayType(eachMessageDataBlock.DataBlockDevice.DisplayType);
                        emailSettingsDeviceCDC.InsertDataType = GetInsertDeviceDataType(eachMessageDataBlock.DataBlockDevice.DataType);
                        emailSettingsDeviceCDC.InsertDigits = (int)eachMessageDataBlock.DataBlockDevice.Digits;
                        emailSettingsDeviceCDC.FloatingChecked = BitOperations.GetBitAtPosition(eachMessageDataBlock.DataBlockDevice.FloatingPointFlag, 0);
                        if (emailSettingsDeviceCDC.FloatingChecked)
                        {
                            emailSettingsDeviceCDC.InsertFloatingDigits = (int)eachMessageDataBlock.DataBlockDevice.FloatingDigits;
                        }
                        emailSettingsDeviceCDC.InsertWords = (int)eachMessageDataBlock.DataBlockDevice.Words;
                        emailSettingCDC.MailBodyBlockList.Add(emailSettingsDeviceCDC);
                    }
                    emailSettingCDC.IsDefault = false;
                }
            }
        }

        /// <summary>
        /// Increments UsedCount for the account with the given number. An unknown number changes
        /// nothing.
        /// </summary>
        private void RefreshSNSAccountUsedCount(ProjectCDC projectCDC, ushort accountNo)
        {
            SNSAccountCDC snsAccountCDC = projectCDC.SnsAccountListCDC.SnsAccountCDCList.Find(account => account.AccountNo == accountNo);
            if (snsAccountCDC != null) snsAccountCDC.UsedCount++;
        }



        /// <summary>
        /// Writes the account table pointer and the message list pointer, 8 bytes in all, which is
        /// why the account table starts at 8.
        /// </summary>
        private void SaveSNSTableRange(BinaryWriterEx bw)
        {
            bw.WriteUInt(socialMediaLinkStruct.AccountTablePointer);
            bw.WriteUInt(socialMediaLinkStruct.MessageListRangePointer);
        }

        private void ReadSNSTableRange(BinaryReaderEx br)
        {
            socialMediaLinkStruct.AccountTablePointer = br.ReadUInt();
            socialMediaLinkStruct.MessageListRangePointer = br.ReadUInt();
        }

        /// <summary>
        /// Writes the account table. Name and comment are written as UTF-8, while the access token
        /// fields use the writer's default string encoding. The reader uses the same pairing.
        /// </summary>
        private void SaveSNSAccountData(BinaryWriterEx bw)
        {
            bw.WriteUShort(accountTableStruct.AccountsQuantity);
            bw.Write(accountTableStruct.Dummy);
            // One offset per account, ahead of all account records.
            foreach (uint accountOffset in accountTableStruct.AccountNoOffset)
            {
                bw.WriteUInt(accountOffset);
            }
            foreach (SNS_ACCOUNT_DATA accountData in accountTableStruct.AccountNoData)
            {
                bw.WriteByte(accountData.SNSType);
                bw.Write(accountData.Dummy);
                bw.WriteUInt(accountData.AccountNameLength);
                bw.WriteString(accountData.AccountNameText, System.Text.Encoding.UTF8, 0, false);
                bw.WriteUInt(accountData.CommentLength);
                bw.WriteString(accountData.CommentText, System.Text.Encoding.UTF8, 0, false);
                bw.WriteUInt(accountData.AccessTokenLength);
                bw.WriteString(accountData.AccessTokenText);
                bw.WriteUInt(accountData.AccessTokenSecretLength);
                bw.WriteString(accountData.AccessTokenSecretText);
            }
        }

        /// <summary>
        /// Reads the account table in the writer's order, with the same UTF-8 or default encoding
        /// for each field.
        /// </summary>
        private void ReadSNSAccountData(BinaryReaderEx br)
        {
            accountTableStruct.AccountsQuantity = br.ReadUShort();
            accountTableStruct.Dummy = br.ReadBytes(accountTableStruct.Dummy.Length);
            for (int i = 0; i < accountTableStruct.AccountsQuantity; i++)
            {
                accountTableStruct.AccountNoOffset.Add(br.ReadUInt());
            }
            SNS_ACCOUNT_DATA accountData;
            for (int i = 0; i < accountTableStruct.AccountsQuantity; i++)
            {
                accountData = new SNS_ACCOUNT_DATA(true);
                accountData.SNSType = br.ReadByte();
                accountData.Dummy = br.ReadBytes(accountData.Dummy.Length);
                accountData.AccountNameLength = br.ReadUInt();
                accountData.AccountNameText = br.ReadString(System.Text.Encoding.UTF8);
                accountData.CommentLength = br.ReadUInt();
                accountData.CommentText = br.ReadString(System.Text.Encoding.UTF8);
                accountData.AccessTokenLength = br.ReadUInt();
                accountData.AccessTokenText = br.ReadString();
                accountData.AccessTokenSecretLength = br.ReadUInt();
                accountData.AccessTokenSecretText = br.ReadString();
                accountTableStruct.AccountNoData.Add(accountData);
            }
        }

        /// <summary>
        /// Writes each message's fixed fields, trigger data, account position and blocks. A type-1
        /// block is a UTF-8 string; anything else is written as a device block.
        /// </summary>
        private void SaveMessageListRange(BinaryWriterEx bw)
        {
            bw.WriteUShort(messageListRange.MessagesQuantity);
            bw.Write(messageListRange.Dummy);
            foreach (uint messageOffset in messageListRange.MessageDataOffset)
            {
                bw.WriteUInt(messageOffset);
            }
            foreach (MESSAGE_DATA_RANGE messageData in messageListRange.MessageDataRange)
            {
                MESSAGE_DATA_RANGE eachMessageData = messageData;
                bw.WriteUShort(eachMessageData.MessageNo);
                bw.WriteByte(eachMessageData.SocialMediaLinkFunction);
                bw.WriteByte(eachMessageData.SocialMediaLinkOptionFlag);
                bw.WriteByte(eachMessageData.CharacterCodeMessage);
                bw.WriteByte(eachMessageData.CharacterCodeEncode);
                bw.WriteByte(eachMessageData.CharacterCodeDevice);
                bw.WriteByte(eachMessageData.Dummy1);
                bw.WriteByte(eachMessageData.AttchedFileOption);
                bw.Write(eachMessageData.Dummy2);
                SerializationManager.Default.WriteDeviceData(bw, eachMessageData.UseReportDeviceAddress);
                bw.WriteShort(eachMessageData.TriggerInfo.m_nSizeOfTriggerCondition);
                bw.WriteByte(eachMessageData.TriggerInfo.m_MembraneSwitch);
                bw.WriteByte(eachMessageData.TriggerInfo.m_nDummy);
                // The trigger manager writes its data directly to the shared writer, between the
                // trigger header and the account number.
                eachMessageData.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
                bw.WriteUShort(eachMessageData.AccountNo);
                bw.WriteUShort(eachMessageData.Dummy3);
                bw.WriteUInt(eachMessageData.DatablocksQuantity);
                foreach (MESSAGE_DATA_BLOCK messageDataBlock in eachMessageData.MessageDataBlock)
                {
                    MESSAGE_DATA_BLOCK eachMessageDataBlock = messageDataBlock;
                    bw.WriteByte(eachMessageDataBlock.DataType);
                    bw.Write(eachMessageDataBlock.DataBlockDummy);
                    if (eachMessageDataBlock.DataType == 1)
                    {
                        bw.WriteString(eachMessageDataBlock.DataBlockString, System.Text.Encoding.UTF8, 0, true);
                    }
                    else
                    {
                        SerializationManager.Default.WriteDeviceData(bw, eachMessageDataBlock.DataBlockDevice.DeviceAddress);
                        bw.WriteByte(eachMessageDataBlock.DataBlockDevice.DisplayType);
                        bw.Write(eachMessageDataBlock.DataBlockDevice.Dummy);
                        bw.WriteByte(eachMessageDataBlock.DataBlockDevice.DataType);
                        bw.WriteByte(eachMessageDataBlock.DataBlockDevice.Digits);
                        bw.WriteByte(eachMessageDataBlock.DataBlockDevice.FloatingPointFlag);
                        bw.WriteByte(eachMessageDataBlock.DataBlockDevice.FloatingDigits);
                        bw.WriteUShort(eachMessageDataBlock.DataBlockDevice.Words);
                        bw.Write(eachMessageDataBlock.DataBlockDevice.Dummy2);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the message list in the writer's order. DatablocksQuantity controls how many
        /// blocks follow each message.
        /// </summary>
        private void ReadMessageListRange(BinaryReaderEx br)
        {
            messageListRange.MessagesQuantity = br.ReadUShort();
            messageListRange.Dummy = br.ReadBytes(messageListRange.Dummy.Length);
            for (int i = 0; i < messageListRange.MessagesQuantity; i++)
            {
                messageListRange.MessageDataOffset.Add(br.ReadUInt());
            }
            MESSAGE_DATA_RANGE messageData;
            MESSAGE_DATA_BLOCK messageDataBlock;
            for (int i = 0; i < messageListRange.MessagesQuantity; i++)
            {
                messageData = new MESSAGE_DATA_RANGE(true);
                messageData.MessageNo = br.ReadUShort();
                messageData.SocialMediaLinkFunction = br.ReadByte();
                messageData.SocialMediaLinkOptionFlag = br.ReadByte();
                messageData.CharacterCodeMessage = br.ReadByte();
                messageData.CharacterCodeEncode = br.ReadByte();
                messageData.CharacterCodeDevice = br.ReadByte();
                messageData.Dummy1 = br.ReadByte();
                messageData.AttchedFileOption = br.ReadByte();
                messageData.Dummy2 = br.ReadBytes(messageData.Dummy2.Length);
                messageData.UseReportDeviceAddress = SerializationManager.Default.ReadDeviceData(br);                                
                messageData.TriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
                messageData.TriggerInfo.m_MembraneSwitch = br.ReadByte();
                messageData.TriggerInfo.m_nDummy = br.ReadByte();
                messageData.objTriggerConditionManagerSO.ReadTriggerData(ref br);
                messageData.AccountNo = br.ReadUShort();                
                messageData.Dummy3 = br.ReadUShort();                
                messageData.DatablocksQuantity = br.ReadUInt();                
                for (int j = 0; j < messageData.DatablocksQuantity; j++)
                {
                    messageDataBlock = new MESSAGE_DATA_BLOCK(true);
                    messageDataBlock.DataType = br.ReadByte();
                    messageDataBlock.DataBlockDummy = br.ReadBytes(messageDataBlock.DataBlockDummy.Length);
                    // Only type 1 is read as a string, matching the writer's test.
                    if (messageDataBlock.DataType == 1)
                    {
                        messageDataBlock.DataBlockString = br.ReadString(System.Text.Encoding.UTF8);
                    }
                    else
                    {
                        messageDataBlock.DataBlockDevice.DeviceAddress = SerializationManager.Default.ReadDeviceData(br);
                        messageDataBlock.DataBlockDevice.DisplayType = br.ReadByte();
                        messageDataBlock.DataBlockDevice.Dummy = br.ReadBytes(messageDataBlock.DataBlockDevice.Dummy.Length);
                        messageDataBlock.DataBlockDevice.DataType = br.ReadByte();
                        messageDataBlock.DataBlockDevice.Digits = br.ReadByte();
                        messageDataBlock.DataBlockDevice.FloatingPointFlag = br.ReadByte();
                        messageDataBlock.DataBlockDevice.FloatingDigits = br.ReadByte();
                        messageDataBlock.DataBlockDevice.Words = br.ReadUShort();
                        messageDataBlock.DataBlockDevice.Dummy2 = br.ReadBytes(messageDataBlock.DataBlockDevice.Dummy2.Length);
                    }
                    messageData.MessageDataBlock.Add(messageDataBlock);
                }
                messageListRange.MessageDataRange.Add(messageData);
            }
        }
        #endregion

        #region BACnet

        /// <summary>
        /// Sets the protocol range pointer after the web server range, then the flag bits: 0
        /// BACnet, 2 MQTT, 4 EIP. Bits 0 and 2 are set or cleared on every call. Bit 4 is set when
        /// EIP is on and otherwise keeps its current value.
        /// </summary>
        private void SetDataForUniversalComProtocol(ProjectSettingCDC projectSettingCDC)
        {
            headerRangeStruct.BACnetFunctionRangePointer = GetBACnetFunctionRangePointer();
            BitOperations.SetBitAtPosition(ref bacnetDataRangeStruct.UseUniversalComProtocol, 0, projectSettingCDC.IsUseBACnet);
            BitOperations.SetBitAtPosition(ref bacnetDataRangeStruct.UseUniversalComProtocol, 2, projectSettingCDC.EnableMQTT);
            if (projectSettingCDC.IsUseEIP)
            {
                BitOperations.SetBitAtPosition(ref bacnetDataRangeStruct.UseUniversalComProtocol, 4, true);
            }
        }

        /// <summary>
        /// Needs the web server pointer and the project settings byte count, so
        /// SetDataForWebServerFunction must run first. The constant 12 is added on top.
        /// </summary>
        private uint GetBACnetFunctionRangePointer()
        {
            return (headerRangeStruct.WebServerFunctionRangePointer + webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction + 12);
        }

        /// <summary>
        /// One flag byte followed by the padding array.
        /// </summary>
        private void SaveDataForBACnetFunction(BinaryWriterEx bw)
        {
            bw.WriteByte(bacnetDataRangeStruct.UseUniversalComProtocol);
            foreach (byte b in bacnetDataRangeStruct.DummyArray)
            {
                bw.WriteByte(b);
            }
        }

        private void ReadDataForBACnetFunction(BinaryReaderEx br)
        {
            bacnetDataRangeStruct.UseUniversalComProtocol = br.ReadByte();
            for (int i = 0; i < bacnetDataRangeStruct.DummyArray.Length; i++)
            {
                bacnetDataRangeStruct.DummyArray[i] = br.ReadByte();
            }
        }

        /// <summary>
        /// Reads the three flags. The 0x10 mask tests bit 4, the same bit the writer sets for EIP.
        /// </summary>
        private void GetDataForUniversalComProtocol(ProjectSettingCDC projectSettingCDC)
        {
            projectSettingCDC.IsUseBACnet = BitOperations.GetBitAtPosition(bacnetDataRangeStruct.UseUniversalComProtocol, 0);
            projectSettingCDC.EnableMQTT = BitOperations.GetBitAtPosition(bacnetDataRangeStruct.UseUniversalComProtocol, 2);
            projectSettingCDC.IsUseEIP = (bacnetDataRangeStruct.UseUniversalComProtocol & 0x10) != 0;
        }

        #endregion

        #region Sync Clock

        /// <summary>
        /// Places the clock range after the protocol flag byte and 3 padding bytes, which assumes
        /// the protocol padding array is 3 bytes long. Option bits: 0 IP address, 1 cycle, 2
        /// power-on, 3 daylight time. Only the chosen one of host name and IP address is filled,
        /// and the cycle is stored only when its box is checked.
        /// </summary>
        private void SetDataForInternalClock(ProjectSettingCDC projectSettingCDC)
        {
            headerRangeStruct.InternalClockRangePointer = headerRangeStruct.BACnetFunctionRangePointer +
                sizeof(byte) + 3;
            InternalClockCDC internalClockCDC = projectSettingCDC.InternalClockData;
            BitOperations.SetBitAtPosition(ref internalClockDataRangeStruct.ClockOptions, 0, internalClockCDC.IsIPAddressChecked);
            BitOperations.SetBitAtPosition(ref internalClockDataRangeStruct.ClockOptions, 1, internalClockCDC.IsCycleChecked);
            BitOperations.SetBitAtPosition(ref internalClockDataRangeStruct.ClockOptions, 2, internalClockCDC.IsPowerOnChecked);
            BitOperations.SetBitAtPosition(ref internalClockDataRangeStruct.ClockOptions, 3, internalClockCDC.IsDayLightTimeChecked);
            if (internalClockCDC.IsHostNameChecked)
            {
                // The host name's UTF-8 bytes are copied into the fixed array. A name longer than
                // the array makes Buffer.BlockCopy throw ArgumentException, and a shorter one
                // leaves the rest of the array at its existing contents.
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(internalClockCDC.HostName);
                System.Buffer.BlockCopy(buffer, 0, internalClockDataRangeStruct.SNTPHostName, 0, buffer.Length);
            }
            else
            {
                internalClockDataRangeStruct.IPAddress = (uint)internalClockCDC.IpAddress;
            }

            if (internalClockCDC.IsCycleChecked)
            {
                internalClockDataRangeStruct.Cycle = (byte)internalClockCDC.Cycle;
            }
            // The time zone ID is cast to a byte, keeping its low 8 bits.
            internalClockDataRangeStruct.TimeZoneID = (byte)internalClockCDC.TimeZoneID;
        }

        /// <summary>
        /// Reverses the clock settings. Host name mode is taken as the opposite of the IP address
        /// bit, so that bit alone decides between them.
        /// </summary>
        private void GetDataForInternalClock(ProjectSettingCDC projectSettingCDC)
        {
            InternalClockCDC internalClockCDC = projectSettingCDC.InternalClockData;
            internalClockCDC.IsIPAddressChecked = BitOperations.GetBitAtPosition(internalClockDataRangeStruct.ClockOptions, 0);
            internalClockCDC.IsHostNameChecked = !internalClockCDC.IsIPAddressChecked;
            internalClockCDC.IsCycleChecked = BitOperations.GetBitAtPosition(internalClockDataRangeStruct.ClockOptions, 1);
            internalClockCDC.IsPowerOnChecked = BitOperations.GetBitAtPosition(internalClockDataRangeStruct.ClockOptions, 2);
            internalClockCDC.IsDayLightTimeChecked = BitOperations.GetBitAtPosition(internalClockDataRangeStruct.ClockOptions, 3);
            if (internalClockCDC.IsHostNameChecked)
            {
                // Trailing NUL padding is trimmed after UTF-8 decoding.
                internalClockCDC.HostName = System.Text.Encoding.UTF8.GetString(internalClockDataRangeStruct.SNTPHostName).TrimEnd('\0');
            }
            else
            {
                internalClockCDC.IpAddress = internalClockDataRangeStruct.IPAddress;
            }

            if (internalClockCDC.IsCycleChecked)
            {
                // The cycle byte is cast straight to SNTPCycle.
                internalClockCDC.Cycle = (SNTPCycle)internalClockDataRangeStruct.Cycle;
            }

            internalClockCDC.TimeZoneID = internalClockDataRangeStruct.TimeZoneID;
        }

        /// <summary>
        /// Writes the clock struct. The arrays are written in full, whatever their contents.
        /// </summary>
        private void SaveDataForInternalClock(BinaryWriterEx bw)
        {
            bw.WriteByte(internalClockDataRangeStruct.ClockOptions);
            bw.Write(internalClockDataRangeStruct.DummyArray);
            bw.Write(internalClockDataRangeStruct.SNTPHostName);
            bw.WriteUInt(internalClockDataRangeStruct.IPAddress);
            bw.Write(internalClockDataRangeStruct.DummyArray2);
            bw.WriteByte(internalClockDataRangeStruct.Cycle);
            bw.WriteByte(internalClockDataRangeStruct.TimeZoneID);
        }

        /// <summary>
        /// Reads the clock fields in the writer's order, filling the existing arrays to their
        /// lengths.
        /// </summary>
        private void ReadDataForInternalClock(BinaryReaderEx br)
        {
            internalClockDataRangeStruct.ClockOptions = br.ReadByte();
            for (int i = 0; i < internalClockDataRangeStruct.DummyArray.Length; i++)
            {
                internalClockDataRangeStruct.DummyArray[i] = br.ReadByte();
            }
            for (int i = 0; i < internalClockDataRangeStruct.SNTPHostName.Length; i++)
            {
                internalClockDataRangeStruct.SNTPHostName[i] = br.ReadByte();
            }
            internalClockDataRangeStruct.IPAddress = br.ReadUInt32();
            for (int i = 0; i < internalClockDataRangeStruct.DummyArray2.Length; i++)
            {
                internalClockDataRangeStruct.DummyArray2[i] = br.ReadByte();
            }
            internalClockDataRangeStruct.Cycle = br.ReadByte();
            internalClockDataRangeStruct.TimeZoneID = br.ReadByte();
        }
        #endregion
    }
}
