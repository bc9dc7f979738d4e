/*
 * Converts a network settings file from an old project into the current project's file by reading
 * its whole binary layout into the member structs and writing it back out. The layout holds FTP
 * server and client settings, FTP transfer settings, e-mail server, address and message settings,
 * and web server settings. VersionUp opens the source and destination files. ReadData then walks
 * the sections in file order, and WriteData writes them in the same order once RecaulatePointer
 * has recomputed the section pointers from the sizes of what was read. Each section's Read and
 * Save methods must stay mirror images, because a field added, dropped or reordered on one side
 * shifts every later byte. The member structs are the only state shared between reading and
 * writing, so ReadData has to run before WriteData on the same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindOINV4.VersionUpBase.Core;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.Common;
using WindOINV4.VersionUpBase.Structures;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Serialization;
using EMAILSETTING_DATA_RANGE_STRUCT = WindOINV4.VersionUpBase.Structures.EMAILSETTING_DATA_RANGE_STRUCT;
using FTPTRANSFERDATARANGE_STRUCT = WindOINV4.VersionUpBase.Structures.FTPTRANSFERDATARANGE_STRUCT;
using FTPTRANSFERHEADERRANGE_STRUCT = WindOINV4.VersionUpBase.Structures.FTPTRANSFERHEADERRANGE_STRUCT;
using EMAILSETTING_LIST_RANGE_STRUCT = WindOINV4.VersionUpBase.Structures.EMAILSETTING_LIST_RANGE_STRUCT;
using WEB_SERVER_FILE = WindOINV4.VersionUpBase.Structures.WEB_SERVER_FILE;
using WEB_SERVER_FUNCTION_STRUCT = WindOINV4.VersionUpBase.Structures.WEB_SERVER_FUNCTION_STRUCT;
using WindOINV3.ProjectDB;
using WindLDR.Globals;
namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Most Read and Save steps are virtual, so a subclass can change the layout of a single
    /// section. The size helpers are private, though. An override that changes how many bytes a
    /// section writes must also override RecaulatePointer, or the header pointers no longer match
    /// the bytes written.
    /// </summary>
    public class NetworkSettingsDataFileSOBase : FileSerializationObjectBase
    {
        #region Members

        /// <summary>
        /// Holds the file header's section pointers. ReadHeader fills them, RecaulatePointer
        /// rewrites every one except FTPServerFunctionRangePointer, and WriteHeader emits them
        /// first in the output.
        /// </summary>
        protected HEADERRANGE_STRUCT headerRangeStruct;
        private FTPSERVERFUNCTIONRANGE_STRUCT ftpSeverFunctionRangeStruct;
        private FTPCLIENTFUNCTIONRANGE_STRUCT ftpClientFunctionRangeStruct;
        private FTPSERVERMANAGERRANGE_STRUCT ftpServerManagerStruct;
        protected FTPTRANSFERHEADERRANGE_STRUCT ftpTransferHeaderStruct;
        /// <summary>
        /// Within this class ftpDataStruct is read only by GetTotalSizeOfTransferSettingsTable. The
        /// transfer table is therefore sized as 16 copies of this instance, not from the entries
        /// read into ftpTransferHeaderStruct.FtpTransferDetailList.
        /// </summary>
        protected FTPTRANSFERDATARANGE_STRUCT ftpDataStruct;
        protected EMAILTABLERANGE_STRUCT emailTableRangeStruct;
        private EMAILSERVERFUNCTIONRANGE_STRUCT emailServerFunctionRangeStruct;
        private EMAILADDRESSTABLE_STRUCT emailAddressTableStruct;
        protected EMAILSETTING_LIST_RANGE_STRUCT emailSettingList;
        protected WEB_SERVER_FUNCTION_STRUCT webServerFunctionStruct;
        /// <summary>
        /// emailAddressStruct and the direct, device and group structs declared below it are
        /// working fields. ReadEmailTableRange reuses them for each address entry, and
        /// RecaulatePointer reads them again when it sizes the address table.
        /// </summary>
        protected EMAILADDRESS_STRUCT emailAddressStruct;
        private EMAILADDRESSDIRECT_STRUCT emailAddressDirectStruct;
        private EMAILADDRESSDEVICE_STRUCT emailAddressDeviceStruct;
        private EMAILADDRESSGROUP_STRUCT emailAddressGroupStruct;
        /// <summary>
        /// Working block that ReadSubjectBodyForEmailSettings fills for each subject or body entry
        /// before adding it to the entry's list.
        /// </summary>
        protected EMAIL_SUBJECT_BLOCK subjectBlock;
        #endregion
        /// <summary>
        /// Several readers fill arrays in place over their existing lengths, for example the header
        /// padding, the FTP padding and the e-mail server fields. The arrays these constructions
        /// create therefore decide how many bytes each of those fields takes in the file.
        /// </summary>
        public NetworkSettingsDataFileSOBase()
                {
                    headerRangeStruct = new HEADERRANGE_STRUCT(true);
                    ftpSeverFunctionRangeStruct = new FTPSERVERFUNCTIONRANGE_STRUCT(true);
                    ftpClientFunctionRangeStruct = new FTPCLIENTFUNCTIONRANGE_STRUCT(true);
                    ftpServerManagerStruct = new FTPSERVERMANAGERRANGE_STRUCT(true);
                    ftpDataStruct = new FTPTRANSFERDATARANGE_STRUCT(true);
                    ftpTransferHeaderStruct = new FTPTRANSFERHEADERRANGE_STRUCT(true);
                    emailTableRangeStruct = new EMAILTABLERANGE_STRUCT(true);
                    emailServerFunctionRangeStruct = new EMAILSERVERFUNCTIONRANGE_STRUCT(true);
                    emailAddressTableStruct = new EMAILADDRESSTABLE_STRUCT(true);
                    emailAddressStruct = new EMAILADDRESS_STRUCT(true);
                    emailAddressDirectStruct = new EMAILADDRESSDIRECT_STRUCT(true);
                    emailAddressDeviceStruct = new EMAILADDRESSDEVICE_STRUCT(true);
                    emailSettingList = new EMAILSETTING_LIST_RANGE_STRUCT(true);
                    webServerFunctionStruct = new WEB_SERVER_FUNCTION_STRUCT(true);
                    emailAddressGroupStruct = new EMAILADDRESSGROUP_STRUCT(true);
                    subjectBlock = new EMAIL_SUBJECT_BLOCK(true);
                }

        
        /// <summary>
        /// Returns true when both files were opened and ReadData and WriteData returned. Those two
        /// log and swallow their own exceptions, so a failure while parsing or writing still yields
        /// true. False comes from a failure while opening either file, which is logged here. The
        /// file names are built outside the try block, so an exception there propagates to the
        /// caller.
        /// </summary>
        public override bool VersionUp(string projectName)
        {
            bool retVal = false;
            // The source name is the old project's name with the .q2f extension, looked up in the
            // old project's temporary folder. The destination takes the new project name plus the
            // extension returned by the project configuration, and goes into the current temporary
            // folder.
            var sourceFileName = SerializationManagerBase.Default.OldProjectName + ".q2f";
            var destinationFileName = projectName + "."
                + ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn();
            System.IO.FileStream fileStream = null;


            try
            {
                // The source is opened read-only with FileMode.Open, so a missing source file
                // throws here. The method then returns false without ever creating the
                // destination.
                fileStream = File.Open(SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + sourceFileName, FileMode.Open, FileAccess.Read);
                ReadData(fileStream);
                // ReadData has normally closed the stream already. Closing a FileStream a second
                // time does nothing, and the same holds for the close in the finally block.
                fileStream.Close();

                // FileMode.Create truncates an existing destination, so a rerun replaces the
                // earlier output instead of appending to it.
                fileStream = File.Open(SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + destinationFileName, FileMode.Create, FileAccess.ReadWrite);
                WriteData(fileStream);
                fileStream.Close();

                retVal = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                // The null check covers a failure in the first File.Open, which leaves fileStream
                // null. If the second open fails instead, the variable still holds the source
                // stream, which is already closed.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// This method never seeks to the pointers read in the header. Each reader must consume
        /// exactly its own section's bytes so the next one starts in the right place. An error
        /// midway is logged and swallowed, which leaves the members partly filled, and WriteData
        /// then writes whatever they hold.
        /// </summary>
        protected virtual void ReadData(FileStream fileStream)
        {
            try
            {
                using (BinaryReaderEx br = new BinaryReaderEx(fileStream))
                {
                    // The call order is the file order: header, FTP server, FTP client, FTP
                    // transfer, e-mail table, then web server. WriteData writes in the same order.
                    ReadHeader(br);
                    ReadFTPServerFunctionData(br);
                    ReadFTPClientFunctionData(br);
                    ReadDataForFTPTransferSetting(br);
                    ReadEmailData(br);
                    ReadWebServerFunctionData(br);
                }
                fileStream.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The header is four 4-byte section pointers followed by padding whose length comes from
        /// the constructed dummyArray1. GetHeaderRangeSize counts the same 16 bytes plus that
        /// padding.
        /// </summary>
        protected virtual void ReadHeader(BinaryReaderEx br)
        {
            this.headerRangeStruct.FTPServerFunctionRangePointer = br.ReadUInt();
            this.headerRangeStruct.FTPClientFunctionRangePointer = br.ReadUInt();
            this.headerRangeStruct.EmailTableRangePointer = br.ReadUInt();
            this.headerRangeStruct.WebServerFunctionRangePointer = br.ReadUInt();
            this.headerRangeStruct.dummyArray1 = br.ReadBytes(this.headerRangeStruct.dummyArray1.Length);
        }

        /// <summary>
        /// The e-mail table range starts with three 4-byte pointers and padding, then holds its
        /// three subsections back to back. GetTotalSizeOfEmailTableRange gives the size of that
        /// leading part as 12 plus the padding length.
        /// </summary>
        protected virtual void ReadEmailData(BinaryReaderEx br)
        {
            this.emailTableRangeStruct.EmailServerFunctionRangePointer = br.ReadUInt();
            this.emailTableRangeStruct.EmailAddressTablePointer = br.ReadUInt();
            this.emailTableRangeStruct.EmailSettingListRangePointer = br.ReadUInt();
            // The padding is filled in place over the array's existing length, so the constructor
            // decides how many bytes are consumed here.
            for (int i = 0; i < this.emailTableRangeStruct.DummyArray.Length; i++)
            {
                this.emailTableRangeStruct.DummyArray[i] = br.ReadByte();
            }
            this.ReadEmailServerFunctionData(br);
            this.ReadEmailTableRange(br);
            this.ReadDataForEmailSettings(br);
        }

        /// <summary>
        /// Pointers are recomputed before anything is written because the header comes first in the
        /// output, and this method never goes back to patch it. Every section is then written in
        /// the order ReadData read it, so the output has the same shape as the source apart from
        /// the recomputed pointers and byte counts.
        /// </summary>
        protected virtual void WriteData(FileStream fileStream)
        {
            try
            {
                using (BinaryWriterEx bw = new BinaryWriterEx(fileStream))
                {

                    bw.Flush();
                    this.RecaulatePointer();
                    this.WriteHeader(bw);
                    
                    // The three FTP ranges follow the header back to back, which is what
                    // RecaulatePointer assumes when it adds their sizes to place the e-mail table
                    // range.
                    this.SaveDataForFTPSeverFunction(bw);
                    this.SaveDataForFTPClientFunction(bw);
                    this.SaveDataForFTPFileTransferSettings(bw);

                    #region EmailTableRangeSO
                    // The e-mail table range header is written inline instead of through a helper,
                    // mirroring the first part of ReadEmailData. Its three pointers are the
                    // relative offsets RecaulatePointer has just set.
                    bw.WriteUInt(this.emailTableRangeStruct.EmailServerFunctionRangePointer);
                    bw.WriteUInt(this.emailTableRangeStruct.EmailAddressTablePointer);
                    bw.WriteUInt(this.emailTableRangeStruct.EmailSettingListRangePointer);
                    foreach (byte dm in this.emailTableRangeStruct.DummyArray)
                    {
                        bw.WriteByte(dm);
                    }
                    // The three e-mail subsections follow in the order ReadEmailData read them:
                    // server function, address table, then message settings.
                    this.SaveDataForEmailServerFunction(bw);
                    this.SaveEmailAddressTable(bw);
                    this.SaveDataForEmailSettings(bw);
                    #endregion
                    // The web server range comes last, at the absolute offset RecaulatePointer
                    // stored in WebServerFunctionRangePointer.
                    this.SaveDataForWebServerFunction(bw);

                }
                fileStream.Close();

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed here, so VersionUp gets no signal when writing
                // stops partway.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }


        /// <summary>
        /// Writes the header fields in the order ReadHeader reads them.
        /// FTPServerFunctionRangePointer goes out exactly as read, because RecaulatePointer leaves
        /// it alone.
        /// </summary>
        protected virtual void WriteHeader(BinaryWriterEx bw)
        {
            bw.WriteUInt(this.headerRangeStruct.FTPServerFunctionRangePointer);
            bw.WriteUInt(this.headerRangeStruct.FTPClientFunctionRangePointer);
            bw.WriteUInt(this.headerRangeStruct.EmailTableRangePointer);
            bw.WriteUInt(headerRangeStruct.WebServerFunctionRangePointer);
            bw.Write(this.headerRangeStruct.dummyArray1);
        }

        /// <summary>
        /// Header pointers are absolute offsets from the file start, while the e-mail table's own
        /// pointers are offsets from the start of that range. For example, 16 bytes of header
        /// padding give a 32-byte header, and a stored FTP server byte count of 100 then puts the
        /// client range at 132. Sizes come from the size helpers, not from the bytes actually
        /// written, so each helper must track its Save method.
        /// </summary>
        protected virtual void RecaulatePointer()
        {
            this.headerRangeStruct.FTPClientFunctionRangePointer = GetHeaderRangeSize() + ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction;
            // The client range size is its base part plus one server manager block for each
            // element of FTPServers, regardless of the value of NumberofFTPServerSetting.
            this.ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction = GetBaseSizeOfFTPClientFunctionRange();
            for (int i = 0; i < this.ftpClientFunctionRangeStruct.FTPServers.Length; i++)
            {
                this.ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction += this.GetTotalSizeOfFTPServerManagerRange(this.ftpClientFunctionRangeStruct.FTPServers[i]);
            }
            // The transfer settings range is sized as its base header plus 16 table entries, each
            // with the size of ftpDataStruct. That count of 16 matches the fixed number of entries
            // ReadDataForFTPTransferSetting reads.
            ftpTransferHeaderStruct.ByteNumberOfTransferSettings = GetBaseSizeofTransferSettingsHeaderRange() + 16 * GetTotalSizeOfTransferSettingsTable();
            // The e-mail table range starts right after the header and the three FTP ranges, so
            // its absolute pointer is the sum of their four sizes.
            this.headerRangeStruct.EmailTableRangePointer = GetHeaderRangeSize() + ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction + ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction + ftpTransferHeaderStruct.ByteNumberOfTransferSettings;
            // From here on the e-mail pointers are relative to the start of the e-mail table
            // range. The server function range begins just after the range's own pointer block and
            // padding, and the address table begins just after the server function range.
            this.emailTableRangeStruct.EmailServerFunctionRangePointer = this.GetTotalSizeOfEmailTableRange();
            this.emailTableRangeStruct.EmailAddressTablePointer = this.emailTableRangeStruct.EmailServerFunctionRangePointer + this.GetTotalSizeOfEmailServer();
            // The settings list begins after the address table, whose size is its base part plus
            // one block per address entry. For example, two entries and 2 bytes of padding give a
            // base of 2 + 2 + 2 * 4 = 12 bytes before the entry blocks are added.
            this.emailTableRangeStruct.EmailSettingListRangePointer = (UInt32)GetEmailAddressBaseSize() + this.emailTableRangeStruct.EmailAddressTablePointer;
            // Each entry is sized by its attribute value: 0 uses the direct-address size, 1 the
            // device-address size, and any other value the group size. These sizes are computed
            // from the shared emailAddressStruct, emailAddressDirectStruct,
            // emailAddressDeviceStruct and emailAddressGroupStruct fields.
            foreach (EMAILADDRESS_STRUCT structEMS in emailAddressTableStruct.EmailAddress)
            {
                if (structEMS.EmailAttribute == 0)
                {
                    this.emailTableRangeStruct.EmailSettingListRangePointer += (UInt32)this.GetEmailAddressDirectSize(this.emailAddressStruct, this.emailAddressDirectStruct);
                }
                else if (structEMS.EmailAttribute == 1)
                {
                    this.emailTableRangeStruct.EmailSettingListRangePointer += (UInt32)this.GetEmailAddressDeviceSize(this.emailAddressStruct, this.emailAddressDeviceStruct);
                }
                else
                {
                    this.emailTableRangeStruct.EmailSettingListRangePointer += (UInt32)this.GetEmailGroupSize(emailAddressGroupStruct);
                }
            }
            // The web server range follows the e-mail table range. Adding EmailTableRangePointer
            // to the relative start of the settings list and the settings list size turns their
            // sum into an absolute file offset.
            this.headerRangeStruct.WebServerFunctionRangePointer = this.headerRangeStruct.EmailTableRangePointer + this.emailTableRangeStruct.EmailSettingListRangePointer + this.GetTotalSizeOfEmailSettingListRange();
        }

        /// <summary>
        /// 16 bytes for the four 4-byte pointers ReadHeader reads, plus the header padding.
        /// </summary>
        private UInt32 GetHeaderRangeSize()
        {
            return (UInt32)(16 + this.headerRangeStruct.dummyArray1.Length);
        }

        /// <summary>
        /// Mirrors SaveDataForFTPSeverFunction. The 8 equals the 4-byte byte count, the two option
        /// bytes and the 2-byte port. The rest adds the timeout device, the 2-byte location size,
        /// both padding arrays and the aligned location text.
        /// </summary>
        private UInt32 GetTotalSizeOfFTPServer()
        {
            return (UInt32)(8 + Marshal.SizeOf(this.ftpSeverFunctionRangeStruct.TimeOut) + 2 + this.ftpSeverFunctionRangeStruct.dummyArray2.Length + Helper.Get4nAlignedTextLength(this.ftpSeverFunctionRangeStruct.Location) + this.ftpSeverFunctionRangeStruct.dummyArray3.Length);
        }

        /// <summary>
        /// Three 4-byte pointers (12 bytes) plus the range padding. RecaulatePointer uses this as
        /// the relative start of the e-mail server function range.
        /// </summary>
        private UInt32 GetTotalSizeOfEmailTableRange()
        {
            return (UInt32)(12 + this.emailTableRangeStruct.DummyArray.Length);
        }

        /// <summary>
        /// The 8 equals the 4-byte byte count, the two flag bytes and the 2-byte port. Each fixed
        /// array adds its length, because SaveDataForEmailServerFunction writes every element as a
        /// single byte. That writer also stores this result as the byte count it emits.
        /// </summary>
        private UInt32 GetTotalSizeOfEmailServer()
        {
            return (UInt32)(8 + this.emailServerFunctionRangeStruct.SMTPServerName.Length + this.emailServerFunctionRangeStruct.SMTPServerAddress.Length + this.emailServerFunctionRangeStruct.SenderEmailAddress.Length + this.emailServerFunctionRangeStruct.SenderName.Length + this.emailServerFunctionRangeStruct.SMTPAccountName.Length + this.emailServerFunctionRangeStruct.SMTPAccountPassword.Length + Marshal.SizeOf(this.emailServerFunctionRangeStruct.TopDeviceAddress) + Marshal.SizeOf(this.emailServerFunctionRangeStruct.CopyAsTheDefaultValue) + this.emailServerFunctionRangeStruct.Dummy.Length);
        }

        /// <summary>
        /// The constant 144 plus both device fields plus the aligned UTF-8 byte count of the server
        /// name. The name is counted in UTF-8 bytes, so a name with multi-byte characters takes
        /// more than one byte per character, matching the UTF-8 write in
        /// SaveDataForFTPServerManager.
        /// </summary>
        private UInt32 GetTotalSizeOfFTPServerManagerRange(FTPSERVERMANAGERRANGE_STRUCT ftpServerManagerStruct)
        {
            return (UInt32)(144 + Marshal.SizeOf(ftpServerManagerStruct.TopDeviceAddress) + Marshal.SizeOf(ftpServerManagerStruct.CopyToDeviceAddress) + Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(ftpServerManagerStruct.ServerName)));
        }

        /// <summary>
        /// 2 * 3 equals the 4-byte byte count and 2-byte server count that
        /// SaveDataForFTPClientFunction writes first. The client padding length and a fixed 2 * 32
        /// are added to that.
        /// </summary>
        private UInt32 GetBaseSizeOfFTPClientFunctionRange()
        {
            return (UInt32)(2 * 3 + ftpClientFunctionRangeStruct.dummyArray2.Length + 2 * 32);
        }

        /// <summary>
        /// The 9 equals the 2-byte flag and the seven single bytes
        /// SaveDataForFTPFileTransferSettings writes first. Then come the padding, two device
        /// sizes, two 2-byte location sizes, both aligned location texts, the two 2-byte trigger
        /// fields and the trigger object's size. Both texts are counted whatever the folder options
        /// are, although the writer puts device data in place of a text when its option is
        /// non-zero.
        /// </summary>
        private UInt32 GetTotalSizeOfTransferSettingsTable()
        {
            return (UInt32)(9 + ftpDataStruct.Dummy.Length + Marshal.SizeOf(ftpDataStruct.SourceLocationDevice) + Marshal.SizeOf(ftpDataStruct.AlarmFinishDevice) + Marshal.SizeOf(ftpDataStruct.SourceLocationSize) + Marshal.SizeOf(ftpDataStruct.DestinationLocationSize) + Helper.Get4nAlignedTextLength(ftpDataStruct.SourceLocationText) + Helper.Get4nAlignedTextLength(ftpDataStruct.DestinationLocationText) + +Marshal.SizeOf(ftpDataStruct.TriggerInfo.SizeOfTriggerCondition) + Marshal.SizeOf(ftpDataStruct.TriggerInfo.Dummy) + (Int16)ftpDataStruct.objPartObjectSO.GetTriggerObjectSize());
        }
       
        /// <summary>
        /// Used only for the first offset step in SaveDataForWebServerFunction. Later files advance
        /// the running offset by their Bytes value instead.
        /// </summary>
        private int GetWebServerFileSize(WEB_SERVER_FILE webServerFile)
        {
            // Each file's size include two ushort and one string whith null terminal
            return 2 + 2 + Helper.Get4nAlignedTextLength(webServerFile.FileName, Encoding.ASCII); 
        }

        /// <summary>
        /// Same shape as the FTP client base. 2 * 3 equals the 4-byte byte count plus the 2-byte
        /// setting count, followed by the header padding and a fixed 2 * 32.
        /// </summary>
        private UInt32 GetBaseSizeofTransferSettingsHeaderRange()
        {
            return (UInt32)(2 * 3 + ftpTransferHeaderStruct.Dummy.Length + 2 * 32);
        }

        /// <summary>
        /// The byte count is written as read, and RecaulatePointer used that same value to place
        /// the client range, so the two agree. SizeofLocation is also written as read, so code that
        /// changes Location must update SizeofLocation as well.
        /// </summary>
        protected virtual void SaveDataForFTPSeverFunction(BinaryWriterEx bw)
        {
            bw.WriteUInt(ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction);
            bw.WriteByte(ftpSeverFunctionRangeStruct.enableFunction);
            bw.WriteByte(ftpSeverFunctionRangeStruct.Option);
            bw.WriteUShort(ftpSeverFunctionRangeStruct.PortNumber);
            SerializationManager.Default.WriteDeviceData(bw, ftpSeverFunctionRangeStruct.TimeOut);
            bw.WriteUShort(ftpSeverFunctionRangeStruct.SizeofLocation);
            foreach (byte b in ftpSeverFunctionRangeStruct.dummyArray2)
            {
                bw.WriteByte(b);
            }
            bw.WriteString(ftpSeverFunctionRangeStruct.Location);
            foreach (byte b in ftpSeverFunctionRangeStruct.dummyArray3)
            {
                bw.WriteByte(b);
            }
        }

        /// <summary>
        /// Writes the byte count computed by RecaulatePointer, then the server count and offsets as
        /// read. Every element of FTPServers is written, matching ReadFTPClientFunctionData, which
        /// reads FTPServers.Length entries.
        /// </summary>
        protected virtual void SaveDataForFTPClientFunction(BinaryWriterEx bw)
        {
            bw.WriteUInt(ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction);
            bw.WriteUShort(ftpClientFunctionRangeStruct.NumberofFTPServerSetting);
            foreach (byte b in ftpClientFunctionRangeStruct.dummyArray2)
            {
                bw.WriteByte(b);
            }
            foreach (UInt32 ui in ftpClientFunctionRangeStruct.OffsettoFTPServerManager)
            {
                bw.WriteUInt(ui);
            }
            foreach (FTPSERVERMANAGERRANGE_STRUCT ftpsr in ftpClientFunctionRangeStruct.FTPServers)
            {
                SaveDataForFTPServerManager(bw, ftpsr);
            }
        }

        /// <summary>
        /// Each element of the fixed arrays is cast to one byte, which keeps only its low 8 bits.
        /// These fields therefore round-trip only characters up to 255. The server name is written
        /// as UTF-8, the encoding its reader and GetTotalSizeOfFTPServerManagerRange also use.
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
            bw.WriteString(ftpServerManagerStruct.ServerName, Encoding.UTF8, 0, false);
        }

        /// <summary>
        /// Writes every entry in FtpTransferDetailList, while the reader always expects exactly 16.
        /// The list must hold 16 entries for the output to read back in step.
        /// </summary>
        protected virtual void SaveDataForFTPFileTransferSettings(BinaryWriterEx bw)
        {
            bw.WriteUInt(ftpTransferHeaderStruct.ByteNumberOfTransferSettings);
            bw.WriteUShort(ftpTransferHeaderStruct.NumberOfFileTransferSetting);
            for (int i = 0; i < ftpTransferHeaderStruct.Dummy.Length; i++)
            {
                bw.WriteByte(ftpTransferHeaderStruct.Dummy[i]);
            }
            foreach (UInt32 ui in ftpTransferHeaderStruct.OffsetOfTransferSettings)
            {
                bw.WriteUInt(ui);
            }
            foreach (FTPTRANSFERDATARANGE_STRUCT ftpstruct in ftpTransferHeaderStruct.FtpTransferDetailList)
            {
                FTPTRANSFERDATARANGE_STRUCT ftpdatastruct = new FTPTRANSFERDATARANGE_STRUCT();
                ftpdatastruct = ftpstruct;
                bw.WriteUShort(ftpdatastruct.TransferSettingsFlag);
                bw.WriteByte(ftpdatastruct.SourceforFTPServer);
                bw.WriteByte(ftpdatastruct.DestinationforFTPServer);
                bw.WriteByte(ftpdatastruct.SourceforExternalMemoryDevices);
                bw.WriteByte(ftpdatastruct.FolderNameOptionforSource);
                bw.WriteByte(ftpdatastruct.DestinationforExternalMemoryDevices);
                bw.WriteByte(ftpdatastruct.FolderNameOptionforDestination);
                bw.WriteByte(ftpdatastruct.Option);
                for (int i = 0; i < ftpdatastruct.Dummy.Length; i++)
                {
                    bw.WriteByte(ftpdatastruct.Dummy[i]);
                }
                SerializationManager.Default.WriteDeviceData(bw, ftpdatastruct.StoreErrorInfoDevice);
                SerializationManager.Default.WriteDeviceData(bw, ftpdatastruct.AlarmFinishDevice);
                bw.WriteShort(ftpdatastruct.SourceLocationSize);
                bw.WriteShort(ftpdatastruct.DestinationLocationSize);
                // A folder name option of 0 stores the location as text, and any other value, for
                // example 1, stores a device in its place. The location size fields are written as
                // read either way, and the reader makes the same choice from the same option
                // bytes.
                if (ftpdatastruct.FolderNameOptionforSource == 0)
                {
                    bw.WriteString(ftpdatastruct.SourceLocationText);
                }
                else
                {
                    SerializationManager.Default.WriteDeviceData(bw, ftpdatastruct.SourceLocationDevice);
                }
                if (ftpdatastruct.FolderNameOptionforDestination == 0)
                {
                    bw.WriteString(ftpdatastruct.DestinationLocationText);
                }
                else
                {
                    SerializationManager.Default.WriteDeviceData(bw, ftpdatastruct.DestinationLocationDevice);
                }

                // Trigger fields and trigger data close each entry, in the order
                // ReadDataForFTPTransferSetting reads them.
                bw.WriteShort(ftpdatastruct.TriggerInfo.SizeOfTriggerCondition);
                bw.WriteShort(ftpdatastruct.TriggerInfo.Dummy);
                ftpdatastruct.objPartObjectSO.WriteTriggerData(ref bw);
            }
        }

        /// <summary>
        /// Unlike the FTP ranges, this byte count is recomputed just before writing with
        /// GetTotalSizeOfEmailServer. That is the same value RecaulatePointer used to place the
        /// address table.
        /// </summary>
        protected virtual void SaveDataForEmailServerFunction(BinaryWriterEx bw)
        {
            this.emailServerFunctionRangeStruct.ByteNumberOfEmailServerfunction = this.GetTotalSizeOfEmailServer();
            bw.WriteUInt(this.emailServerFunctionRangeStruct.ByteNumberOfEmailServerfunction);
            bw.WriteByte(this.emailServerFunctionRangeStruct.SMTPServer);
            bw.WriteByte(this.emailServerFunctionRangeStruct.SettingOptionFlags);
            bw.WriteUShort(this.emailServerFunctionRangeStruct.SMTPServerPort);
            // Each fixed array is written one byte per element over its whole length, so the file
            // size of these fields never depends on the text they hold.
            for (int i = 0; i < emailServerFunctionRangeStruct.SMTPServerName.Length; i++)
            {
                bw.WriteByte((Byte)emailServerFunctionRangeStruct.SMTPServerName[i]);
            }
            for (int i = 0; i < emailServerFunctionRangeStruct.SMTPServerAddress.Length; i++)
            {
                bw.WriteByte((Byte)emailServerFunctionRangeStruct.SMTPServerAddress[i]);
            }
            for (int i = 0; i < emailServerFunctionRangeStruct.SenderEmailAddress.Length; i++)
            {
                bw.WriteByte((Byte)emailServerFunctionRangeStruct.SenderEmailAddress[i]);
            }
            for (int i = 0; i < emailServerFunctionRangeStruct.SenderName.Length; i++)
            {
                bw.WriteByte((Byte)emailServerFunctionRangeStruct.SenderName[i]);
            }
            for (int i = 0; i < emailServerFunctionRangeStruct.SMTPAccountName.Length; i++)
            {
                bw.WriteByte((Byte)emailServerFunctionRangeStruct.SMTPAccountName[i]);
            }
            for (int i = 0; i < emailServerFunctionRangeStruct.SMTPAccountPassword.Length; i++)
            {
                bw.WriteByte((Byte)emailServerFunctionRangeStruct.SMTPAccountPassword[i]);
            }
            SerializationManager.Default.WriteDeviceData(bw, this.emailServerFunctionRangeStruct.TopDeviceAddress);
            SerializationManager.Default.WriteDeviceData(bw, this.emailServerFunctionRangeStruct.CopyAsTheDefaultValue);
            for (int i = 0; i < this.emailServerFunctionRangeStruct.Dummy.Length; i++)
            {
                bw.WriteByte(emailServerFunctionRangeStruct.Dummy[i]);
            }
        }

        /// <summary>
        /// The leading pointers and byte counts are written as read, since RecaulatePointer does
        /// not recompute them. The count written is TheNumbereOfFiles, but the offsets and file
        /// entries follow WebServerFileTable. The two must agree, because ReadWebServerFunctionData
        /// uses the count for both of its loops.
        /// </summary>
        protected virtual void SaveDataForWebServerFunction(BinaryWriterEx bw)
        {
            UInt32 fileOffset = 0;
            bw.WriteUInt(this.webServerFunctionStruct.ProjectSettingsForWebServerRangePointer);
            bw.WriteUInt(this.webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer);
            bw.WriteUInt(this.webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction);
            bw.WriteByte(this.webServerFunctionStruct.WebServerFunctionOption);
            bw.WriteByte(this.webServerFunctionStruct.AllowRemoteControlFunction);
            bw.WriteShort(this.webServerFunctionStruct.ProcessingInterval);
            bw.WriteUInt(this.webServerFunctionStruct.PortNumerForRemoteControl);
            bw.WriteByte(webServerFunctionStruct.RemoteFunctionOptions);
            foreach (Byte b in webServerFunctionStruct.Dummy1)
            {
                bw.WriteByte(b);
            }
            SerializationManager.Default.WriteDeviceData(bw, webServerFunctionStruct.ParameterOfTerminatingRemoteFunction);
            bw.WriteByte(webServerFunctionStruct.DefaultShowingPageMode);
            bw.WriteByte(webServerFunctionStruct.Dummy2);
            bw.WriteUShort(webServerFunctionStruct.DefaultShowingPageLengthOfFile);
            bw.WriteString(webServerFunctionStruct.DefaultShowingPageFileName);
            bw.WriteUInt(webServerFunctionStruct.ByteNumberOfSecurityGroupSettingsForWebServerFunction);
            bw.WriteUInt(this.webServerFunctionStruct.TheNumbereOfFiles);

            // Offsets start at 0, and each one is a running sum. The first step adds
            // GetWebServerFileSize of file 0, and later steps add the Bytes value of the file just
            // written. With two files, file 0 gets offset 0 and file 1 gets the size of file 0. An
            // empty table writes no offsets.
            if (webServerFunctionStruct.WebServerFileTable.Count > 0)
            {
                WEB_SERVER_FILE sample = webServerFunctionStruct.WebServerFileTable[0];
                bw.WriteUInt(fileOffset);
                fileOffset += (uint)GetWebServerFileSize(sample);

                for (int i = 1; i < webServerFunctionStruct.WebServerFileTable.Count; i++)
                {
                    sample = webServerFunctionStruct.WebServerFileTable[i];
                    bw.WriteUInt(fileOffset);
                    fileOffset += (uint)webServerFunctionStruct.WebServerFileTable[i].Bytes;
                }
            }

            // Write File list
            for (int i = 0; i < webServerFunctionStruct.WebServerFileTable.Count; i++)
            {
                WEB_SERVER_FILE sample = webServerFunctionStruct.WebServerFileTable[i];
                // Each file entry is the permission, the file name length and the file name, in
                // the order ReadWebServerFunctionData reads them.
                bw.WriteUShort(sample.Permission);
                bw.WriteUShort(sample.LenghtOfFileName);
                bw.WriteString(sample.FileName);
            }
        }

        /// <summary>
        /// Reads in the order SaveDataForFTPSeverFunction writes. Both padding arrays are filled
        /// over their constructed lengths. The byte count kept here is later used unchanged by
        /// RecaulatePointer and by the writer.
        /// </summary>
        protected virtual void ReadFTPServerFunctionData(BinaryReaderEx br)
        {
            this.ftpSeverFunctionRangeStruct.BytenumberofFTPServerfunction = br.ReadUInt();
            this.ftpSeverFunctionRangeStruct.enableFunction = br.ReadByte();
            this.ftpSeverFunctionRangeStruct.Option = br.ReadByte();
            this.ftpSeverFunctionRangeStruct.PortNumber = br.ReadUShort();
            this.ftpSeverFunctionRangeStruct.TimeOut = SerializationManager.Default.ReadDeviceData(br);
            this.ftpSeverFunctionRangeStruct.SizeofLocation = br.ReadUShort();
            for (int i = 0; i < this.ftpSeverFunctionRangeStruct.dummyArray2.Length; i++)
            {
                this.ftpSeverFunctionRangeStruct.dummyArray2[i] = br.ReadByte();
            }
            this.ftpSeverFunctionRangeStruct.Location = br.ReadString();
            for (int i = 0; i < this.ftpSeverFunctionRangeStruct.dummyArray3.Length; i++)
            {
                this.ftpSeverFunctionRangeStruct.dummyArray3[i] = br.ReadByte();
            }
        }

        /// <summary>
        /// The offset table and server list are read over their fixed array lengths, not over
        /// NumberofFTPServerSetting. Slots beyond that count are therefore read and kept as well.
        /// </summary>
        protected virtual void ReadFTPClientFunctionData(BinaryReaderEx br)
        {
            this.ftpClientFunctionRangeStruct.BytenumberofFTPClientfunction = br.ReadUInt();
            this.ftpClientFunctionRangeStruct.NumberofFTPServerSetting = br.ReadUShort();
            for (int i = 0; i < this.ftpClientFunctionRangeStruct.dummyArray2.Length; i++)
            {
                this.ftpClientFunctionRangeStruct.dummyArray2[i] = br.ReadByte();
            }
            for (int i = 0; i < this.ftpClientFunctionRangeStruct.OffsettoFTPServerManager.Length; i++)
            {
                this.ftpClientFunctionRangeStruct.OffsettoFTPServerManager[i] = br.ReadUInt();
            }
            for (int i = 0; i < this.ftpClientFunctionRangeStruct.FTPServers.Length; i++)
            {
                this.ftpClientFunctionRangeStruct.FTPServers[i] = this.ReadFTPServerManagerData(br);
            }
        }

        /// <summary>
        /// A fresh struct is built for each server, so every slot gets its own fixed arrays.
        /// IPAddressForDNS, UserName and Password bytes become chars one for one, and the server
        /// name is read as UTF-8.
        /// </summary>
        private FTPSERVERMANAGERRANGE_STRUCT ReadFTPServerManagerData(BinaryReaderEx br)
        {
            FTPSERVERMANAGERRANGE_STRUCT ftpServerStruct = new FTPSERVERMANAGERRANGE_STRUCT(true);
            ftpServerStruct.FTPClientFlag = br.ReadByte();
            ftpServerStruct.Dummy = br.ReadByte();
            ftpServerStruct.PortNumber = br.ReadUShort();
            for (int i = 0; i < ftpServerStruct.IPAddressForDNS.Length; i++)
            {
                ftpServerStruct.IPAddressForDNS[i] = (char)br.ReadByte();
            }
            for (int i = 0; i < ftpServerStruct.IPAddress.Length; i++)
            {
                ftpServerStruct.IPAddress[i] = br.ReadByte();
            }
            for (int i = 0; i < ftpServerStruct.UserName.Length; i++)
            {
                ftpServerStruct.UserName[i] = (char)br.ReadByte();
            }
            for (int i = 0; i < ftpServerStruct.Password.Length; i++)
            {
                ftpServerStruct.Password[i] = (char)br.ReadByte();
            }
            ftpServerStruct.ConnectionTimeout = br.ReadUShort();
            ftpServerStruct.TransferTimeout = br.ReadUShort();
            ftpServerStruct.TopDeviceAddress = SerializationManager.Default.ReadDeviceData(br);
            ftpServerStruct.CopyToDeviceAddress = SerializationManager.Default.ReadDeviceData(br);
            ftpServerStruct.ServerName = br.ReadString(Encoding.UTF8);
            return ftpServerStruct;
        }

        /// <summary>
        /// The padding is replaced by a ReadBytes of its constructed length. Exactly 16 entries are
        /// read whatever NumberOfFileTransferSetting says, and each is appended to
        /// FtpTransferDetailList. Calling this twice on one instance therefore leaves 32 entries.
        /// </summary>
        protected virtual void ReadDataForFTPTransferSetting(BinaryReaderEx br)
        {
            this.ftpTransferHeaderStruct.ByteNumberOfTransferSettings = br.ReadUInt();
            this.ftpTransferHeaderStruct.NumberOfFileTransferSetting = br.ReadUShort();
            this.ftpTransferHeaderStruct.Dummy = br.ReadBytes(this.ftpTransferHeaderStruct.Dummy.Length);
            for (int i = 0; i < this.ftpTransferHeaderStruct.OffsetOfTransferSettings.Length; i++)
            {
                this.ftpTransferHeaderStruct.OffsetOfTransferSettings[i] = br.ReadUInt();
            }
            for (int i = 0; i < 16; i++)
            {
                FTPTRANSFERDATARANGE_STRUCT ftpTransferStruct = new FTPTRANSFERDATARANGE_STRUCT(true);
                ftpTransferStruct.TransferSettingsFlag = br.ReadUShort();
                ftpTransferStruct.SourceforFTPServer = br.ReadByte();
                ftpTransferStruct.DestinationforFTPServer = br.ReadByte();
                ftpTransferStruct.SourceforExternalMemoryDevices = br.ReadByte();
                ftpTransferStruct.FolderNameOptionforSource = br.ReadByte();
                ftpTransferStruct.DestinationforExternalMemoryDevices = br.ReadByte();
                ftpTransferStruct.FolderNameOptionforDestination = br.ReadByte();
                ftpTransferStruct.Option = br.ReadByte();
                ftpTransferStruct.Dummy = br.ReadBytes(ftpTransferStruct.Dummy.Length);
                ftpTransferStruct.StoreErrorInfoDevice = SerializationManager.Default.ReadDeviceData(br);
                ftpTransferStruct.AlarmFinishDevice = SerializationManager.Default.ReadDeviceData(br);
                ftpTransferStruct.SourceLocationSize = br.ReadShort();
                ftpTransferStruct.DestinationLocationSize = br.ReadShort();
                // Option 0 reads the location as text and any other value reads a device. Each of
                // source and destination ends up holding either a text or a device, and the other
                // member keeps its constructed value.
                if (ftpTransferStruct.FolderNameOptionforSource == 0)
                {
                    ftpTransferStruct.SourceLocationText = br.ReadString();
                }
                else
                {
                    ftpTransferStruct.SourceLocationDevice = SerializationManager.Default.ReadDeviceData(br);
                }
                if (ftpTransferStruct.FolderNameOptionforDestination == 0)
                {
                    ftpTransferStruct.DestinationLocationText = br.ReadString();
                }
                else
                {
                    ftpTransferStruct.DestinationLocationDevice = SerializationManager.Default.ReadDeviceData(br);
                }
                ftpTransferStruct.TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
                ftpTransferStruct.TriggerInfo.Dummy = br.ReadShort();
                ftpTransferStruct.objPartObjectSO.ReadTriggerData(ref br);
                this.ftpTransferHeaderStruct.FtpTransferDetailList.Add(ftpTransferStruct);
            }
        }

        /// <summary>
        /// Mirror of SaveDataForEmailServerFunction. The byte count read here is replaced before
        /// writing, because the writer recomputes it.
        /// </summary>
        private  void ReadEmailServerFunctionData(BinaryReaderEx br)
        {
            this.emailServerFunctionRangeStruct.ByteNumberOfEmailServerfunction = br.ReadUInt();
            this.emailServerFunctionRangeStruct.SMTPServer = br.ReadByte();
            this.emailServerFunctionRangeStruct.SettingOptionFlags = br.ReadByte();
            this.emailServerFunctionRangeStruct.SMTPServerPort = br.ReadUShort();
            for (int i = 0; i < this.emailServerFunctionRangeStruct.SMTPServerName.Length; i++)
            {
                this.emailServerFunctionRangeStruct.SMTPServerName[i] = (char)br.ReadByte();
            }
            for (int i = 0; i < this.emailServerFunctionRangeStruct.SMTPServerAddress.Length; i++)
            {
                // SMTPServerAddress is stored as bytes and the other fixed fields as chars, one
                // byte per element in both cases.
                this.emailServerFunctionRangeStruct.SMTPServerAddress[i] = (Byte)br.ReadByte();
            }
            for (int i = 0; i < this.emailServerFunctionRangeStruct.SenderEmailAddress.Length; i++)
            {
                this.emailServerFunctionRangeStruct.SenderEmailAddress[i] = (char)br.ReadByte();
            }
            for (int i = 0; i < this.emailServerFunctionRangeStruct.SenderName.Length; i++)
            {
                this.emailServerFunctionRangeStruct.SenderName[i] = (char)br.ReadByte();
            }
            for (int i = 0; i < this.emailServerFunctionRangeStruct.SMTPAccountName.Length; i++)
            {
                this.emailServerFunctionRangeStruct.SMTPAccountName[i] = (char)br.ReadByte();
            }
            for (int i = 0; i < this.emailServerFunctionRangeStruct.SMTPAccountPassword.Length; i++)
            {
                this.emailServerFunctionRangeStruct.SMTPAccountPassword[i] = (char)br.ReadByte();
            }
            this.emailServerFunctionRangeStruct.TopDeviceAddress = SerializationManager.Default.ReadDeviceData(br);
            this.emailServerFunctionRangeStruct.CopyAsTheDefaultValue = SerializationManager.Default.ReadDeviceData(br);
            for (int i = 0; i < this.emailServerFunctionRangeStruct.Dummy.Length; i++)
            {
                this.emailServerFunctionRangeStruct.Dummy[i] = br.ReadByte();
            }
        }

        /// <summary>
        /// Dummy1 and the one-byte Dummy2 are read and dropped, so the struct keeps its constructed
        /// padding. That constructed padding is what SaveDataForWebServerFunction writes back.
        /// </summary>
        protected virtual void ReadWebServerFunctionData(BinaryReaderEx br)
        {
            WEB_SERVER_FILE wsitem;
            List<WEB_SERVER_FILE> wsFileTable = new List<WEB_SERVER_FILE>();;

            webServerFunctionStruct.ProjectSettingsForWebServerRangePointer = br.ReadUInt();
            webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer = br.ReadUInt();
            webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction = br.ReadUInt();
            webServerFunctionStruct.WebServerFunctionOption = br.ReadByte();
            webServerFunctionStruct.AllowRemoteControlFunction = br.ReadByte();
            webServerFunctionStruct.ProcessingInterval = br.ReadShort();
            webServerFunctionStruct.PortNumerForRemoteControl = br.ReadUInt();
            webServerFunctionStruct.RemoteFunctionOptions = br.ReadByte();
            br.ReadBytes(webServerFunctionStruct.Dummy1.Length);
            webServerFunctionStruct.ParameterOfTerminatingRemoteFunction = SerializationManager.Default.ReadDeviceData(br);
            webServerFunctionStruct.DefaultShowingPageMode = br.ReadByte();
            br.ReadByte();  //Dummy2
            webServerFunctionStruct.DefaultShowingPageLengthOfFile = br.ReadUShort();
            webServerFunctionStruct.DefaultShowingPageFileName = br.ReadString();
            webServerFunctionStruct.ByteNumberOfSecurityGroupSettingsForWebServerFunction = br.ReadUInt();
            webServerFunctionStruct.TheNumbereOfFiles = br.ReadUInt();

            // Readthe file offset
            List<UInt32> fileOffsetList = new List<uint>();            
            // The stored offsets are read only to move past them, since the writer rebuilds them
            // from the file sizes. TheNumbereOfFiles drives both loops, so a count of 0 reads no
            // offsets and no files and leaves an empty table.
            for (int i = 0; i < webServerFunctionStruct.TheNumbereOfFiles; i++)
            {
                fileOffsetList.Add(br.ReadUInt());
            }

            // Read each file and add it to the list
            for (int i = 0; i < webServerFunctionStruct.TheNumbereOfFiles; i++ )
            {
                wsitem = new WEB_SERVER_FILE(false);
                wsitem.Permission = br.ReadUShort();
                wsitem.LenghtOfFileName = br.ReadUShort();
                wsitem.FileName = br.ReadString();
                wsFileTable.Add(wsitem);
            }

            // Set to the list
            webServerFunctionStruct.WebServerFileTable = wsFileTable;

        }
        /// <summary>
        /// The 2-byte quantity, the table padding and one 4-byte offset per address.
        /// SaveEmailAddressTable writes the same three parts.
        /// </summary>
        private int GetEmailAddressBaseSize()
        {
            return 2 + this.emailAddressTableStruct.Dummy.Length + this.emailAddressTableStruct.EmailAddressQuantity * 4;
        }

        /// <summary>
        /// One attribute byte, the entry padding, the aligned address text and the aligned UTF-8
        /// byte count of the comment. These match the ASCII address and UTF-8 comment that
        /// ReadEmailTableRange reads.
        /// </summary>
        private int GetEmailAddressDirectSize(EMAILADDRESS_STRUCT emailAddressStruct, EMAILADDRESSDIRECT_STRUCT emailAddressDirectStruct)
        {
            return (Int32)(1 + emailAddressStruct.Dummy.Length + Helper.Get4nAlignedTextLength(emailAddressDirectStruct.EmailAddressDirect) + Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailAddressDirectStruct.EmailAddressComment)));
        }

        /// <summary>
        /// Same shape as the direct size, with the device field's marshalled size in place of the
        /// address text.
        /// </summary>
        private int GetEmailAddressDeviceSize(EMAILADDRESS_STRUCT emailAddressStruct, EMAILADDRESSDEVICE_STRUCT emailAddressDeviceStruct)
        {
            return (Int32)(1 + emailAddressStruct.Dummy.Length + Marshal.SizeOf(emailAddressDeviceStruct.EmailAddressDevice) + Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailAddressDeviceStruct.EmailAddressComment)));
        }

        /// <summary>
        /// 8 bytes, plus 2 per address number, plus 2 more when the count is odd, so the number
        /// list always fills whole 4-byte units. For example, 3 numbers give 8 + 6 + 2 = 16 before
        /// the aligned group name and comment. The extra 2 matches the two bytes
        /// ReadEmailTableRange skips.
        /// </summary>
        private int GetEmailGroupSize(EMAILADDRESSGROUP_STRUCT emailGroupStruct)
        {
            return (Int32)(8 + 2 * emailGroupStruct.EmailAddressQuantity + 2 * (emailGroupStruct.EmailAddressQuantity % 2) + Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailGroupStruct.EmailGroupName)) + Helper.Get4nAlignedTextLength(System.Text.Encoding.UTF8.GetByteCount(emailGroupStruct.EmailGroupComment)));
        }

        /// <summary>
        /// The entry kind is chosen by the runtime type of EmailAddress, not by EmailAttribute. A
        /// value that is neither the direct nor the device type is cast to the group type. For an
        /// odd group count the group padding is written a second time after the numbers, where the
        /// reader skips two bytes.
        /// </summary>
        protected virtual void SaveEmailAddressTable(BinaryWriterEx bw)
        {
            bw.WriteUShort(emailAddressTableStruct.EmailAddressQuantity);
            foreach (Byte d in emailAddressTableStruct.Dummy)
            {
                bw.WriteByte(d);
            }
            foreach (UInt32 u in emailAddressTableStruct.OffsetEmailAddressNo)
            {
                bw.WriteUInt(u);
            }
            foreach (EMAILADDRESS_STRUCT emsgStruct in emailAddressTableStruct.EmailAddress)
            {
                bw.WriteByte(emsgStruct.EmailAttribute);
                foreach (Byte d in emsgStruct.Dummy)
                {
                    bw.WriteByte(d);
                }
                if (emsgStruct.EmailAddress is EMAILADDRESSDIRECT_STRUCT)
                {
                    bw.WriteString(((EMAILADDRESSDIRECT_STRUCT)emsgStruct.EmailAddress).EmailAddressDirect);
                    bw.WriteString(((EMAILADDRESSDIRECT_STRUCT)emsgStruct.EmailAddress).EmailAddressComment, Encoding.UTF8, 0, false);
                }
                else if (emsgStruct.EmailAddress is EMAILADDRESSDEVICE_STRUCT)
                {
                    SerializationManager.Default.WriteDeviceData(bw, ((EMAILADDRESSDEVICE_STRUCT)emsgStruct.EmailAddress).EmailAddressDevice);
                    bw.WriteString(((EMAILADDRESSDEVICE_STRUCT)emsgStruct.EmailAddress).EmailAddressComment, Encoding.UTF8, 0, false);
                }
                else
                {
                    bw.WriteUShort(((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).EmailAddressQuantity);
                    foreach (Byte d in ((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).Dummy)
                    {
                        bw.WriteByte(d);
                    }
                    for (int i = 0; i < ((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).EmailAddressQuantity; i++)
                    {
                        bw.WriteUShort(((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).EmailAddressNos[i]);
                    }
                    if (((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).EmailAddressQuantity % 2 == 1)
                    {
                        foreach (Byte d in ((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).Dummy)
                        {
                            bw.WriteByte(d);
                        }
                    }
                    bw.WriteString(((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).EmailGroupName, Encoding.UTF8, 0, false);
                    bw.WriteString(((EMAILADDRESSGROUP_STRUCT)emsgStruct.EmailAddress).EmailGroupComment, Encoding.UTF8, 0, false);
                }
            }
        }

        /// <summary>
        /// isMailDevice (position 0) and isGroup (position 1) of the attribute select the entry
        /// kind, and with neither set the entry is a direct address. With both set no branch runs,
        /// so only the attribute and padding are consumed. The entry is then added without address
        /// data.
        /// </summary>
        private void ReadEmailTableRange(BinaryReaderEx br)
        {
            this.emailAddressTableStruct.EmailAddressQuantity = br.ReadUShort();
            this.emailAddressTableStruct.Dummy = br.ReadBytes(2);
            for (int i = 0; i < this.emailAddressTableStruct.EmailAddressQuantity; i++)
            {
                // One offset is read per address and appended. SaveEmailAddressTable writes these
                // back unchanged.
                this.emailAddressTableStruct.OffsetEmailAddressNo.Add(br.ReadUInt());
            }
            for (int i = 0; i < this.emailAddressTableStruct.EmailAddressQuantity; i++)
            {
                byte emailAttrib = br.ReadByte();
                this.emailAddressStruct = new EMAILADDRESS_STRUCT(true);
                this.emailAddressStruct.EmailAttribute = emailAttrib;
                this.emailAddressStruct.Dummy = br.ReadBytes(3);
                bool isMailDevice = BitOperations.GetBitAtPosition(emailAttrib, 0);
                bool isGroup = BitOperations.GetBitAtPosition(emailAttrib, 1);
                if (!isMailDevice && !isGroup)
                {
                    this.emailAddressDirectStruct.EmailAddressDirect = br.ReadString(Encoding.ASCII);
                    this.emailAddressDirectStruct.EmailAddressComment = br.ReadString(Encoding.UTF8);
                    this.emailAddressStruct.EmailAddress = emailAddressDirectStruct;
                }
                else if (isMailDevice && !isGroup)
                {
                    this.emailAddressDeviceStruct.EmailAddressDevice = SerializationManager.Default.ReadDeviceData(br);
                    this.emailAddressDeviceStruct.EmailAddressComment = br.ReadString(Encoding.UTF8);
                    this.emailAddressStruct.EmailAddress = emailAddressDeviceStruct;
                }
                else if (!isMailDevice && isGroup)
                {
                    this.emailAddressGroupStruct.EmailAddressQuantity = br.ReadUShort();
                    for (int j = 0; j < this.emailAddressGroupStruct.Dummy.Length; j++)
                    {
                        this.emailAddressGroupStruct.Dummy[j] = br.ReadByte();
                    }
                    for (int j = 0; j < this.emailAddressGroupStruct.EmailAddressQuantity; j++)
                    {
                        this.emailAddressGroupStruct.EmailAddressNos.Add(br.ReadUShort());
                    }
                    // An odd count leaves the numbers 2 bytes short of a 4-byte boundary, so two
                    // padding bytes are skipped. For 3 numbers that is 6 + 2 = 8 bytes.
                    if (this.emailAddressGroupStruct.EmailAddressQuantity % 2 == 1)
                    {
                        br.ReadByte();
                        br.ReadByte();
                    }
                    this.emailAddressGroupStruct.EmailGroupName = br.ReadString(Encoding.UTF8);
                    this.emailAddressGroupStruct.EmailGroupComment = br.ReadString(Encoding.UTF8);
                    this.emailAddressStruct.EmailAddress = emailAddressGroupStruct;
                }

                this.emailAddressTableStruct.EmailAddress.Add(emailAddressStruct);
            }
        }

        /// <summary>
        /// With no contents the result is 4: the 2-byte quantity plus the 2-byte padding the reader
        /// consumes. Otherwise it starts from 4 plus 4 per offset. For each content it adds the
        /// fixed part, the device, the trigger, the three address blocks, and the subject and body.
        /// </summary>
        protected virtual uint GetTotalSizeOfEmailSettingListRange()
        {
            int totalSize = 0;            
            totalSize = 4 + this.emailSettingList.OffsetToEmailContents.Count * 4;  // byte number + dummy
            if (emailSettingList.EmailContentsQuantity > 0)
            {
                for (int i = 0; i < emailSettingList.EmailContentsQuantity; i++)
                {
                    totalSize += 4 + 4;  // email number +  CharacterSet + ByteNumber AttachedFile
                    totalSize += 48 + 4 + 4;  // Dummy1 + Size of Device + Use Report Flags
                    totalSize += Marshal.SizeOf(emailSettingList.EmailContants[i].UseReportDevice);
                    totalSize += 4 + emailSettingList.EmailContants[i].objPartObjectSO.GetTriggerObjectSize();
                    totalSize += GetSizeOfAddressData(emailSettingList.EmailContants[i].ToAddress, ref totalSize);
                    totalSize += GetSizeOfAddressData(emailSettingList.EmailContants[i].CCAddress, ref totalSize);
                    totalSize += GetSizeOfAddressData(emailSettingList.EmailContants[i].BCCAddress, ref totalSize);
                    totalSize += GetSizeOfSubjectBodyData(emailSettingList.EmailContants[i].Subject, emailSettingList.EmailContants[i].CharacterSet, ref totalSize);
                    totalSize += GetSizeOfSubjectBodyData(emailSettingList.EmailContants[i].EmailBody, emailSettingList.EmailContants[i].CharacterSet, ref totalSize);
                }
            }
            else
            {
                totalSize = 4;
            }
            return (uint)totalSize;
        }

        /// <summary>
        /// Counts the 2-byte quantity, 2 bytes per number, and 2 padding bytes when the count is
        /// even, so the block always ends on a 4-byte boundary. 2 numbers give 2 + 4 + 2 = 8, and 3
        /// numbers give 2 + 6 = 8. The ref parameter is overwritten with this size.
        /// </summary>
        protected virtual int GetSizeOfAddressData(EMAIL_ADDRESS_INFO_STRUCT addressStruct, ref int size)
        {
            size = 2;
            for (int i = 0; i < addressStruct.AddressQuantity; i++)
            {
                size = size + 2;
            }
            if (addressStruct.AddressQuantity % 2 == 0)
            {
                size = size + 2;
            }
            return size;
        }

        /// <summary>
        /// Starts from 8 bytes. Each type-1 block adds its aligned length in the character set's
        /// encoding, and any other block adds the device size plus 12. The ref parameter is
        /// overwritten with the result. Using the same encoding as SaveSubjectBodyForEmailSettings
        /// keeps multi-byte text sizes in step with what is written.
        /// </summary>
        protected virtual int GetSizeOfSubjectBodyData(EMAIL_SUBJECT_BODY_STRUCT subjectStruct, byte charSet, ref int size)
        {
            size = 8;
            Encoding encoding = Encoding.Default;
            int fontIndex = 0;
            GetEncodingFontIndexForEmailSettings(charSet, ref encoding, ref fontIndex);

            foreach (EMAIL_SUBJECT_BLOCK subjectBlock in subjectStruct.SubjectContents)
            {
                if (subjectBlock.SubjectType == 1)
                {
                    size = size + Helper.Get4nAlignedTextLength(subjectBlock.SubjectString, encoding);
                }
                else
                {
                    size = size + (Marshal.SizeOf(subjectBlock.SubjectDevice.DeviceAddress) + 12);
                }

            }
            return size;
        }

        /// <summary>
        /// Offsets are written as read, one per content, and are not recomputed. The quantity
        /// written is EmailContentsQuantity, while both loops run over EmailContants.Count. The two
        /// must agree, because the reader loops on the quantity.
        /// </summary>
        protected virtual void SaveDataForEmailSettings(BinaryWriterEx bw)
        {
            bw.WriteUShort(emailSettingList.EmailContentsQuantity);
            foreach (Byte dm in emailSettingList.Dummy)
            {
                bw.WriteByte(dm);
            }
            for (int i = 0; i < emailSettingList.EmailContants.Count; i++)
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
                foreach (Byte dm in emailSettingList.EmailContants[i].Dummy1)
                {
                    bw.WriteByte(dm);
                }
                SaveAttachFileForEmailSettings(emailSettingList.EmailContants[i].AttachedFile, bw);
                SerializationManager.Default.WriteDeviceData(bw, emailSettingList.EmailContants[i].UseReportDevice);
                bw.WriteShort(emailSettingList.EmailContants[i].TriggerInfo.SizeOfTriggerCondition);
                bw.WriteShort(emailSettingList.EmailContants[i].TriggerInfo.Dummy);
                emailSettingList.EmailContants[i].objPartObjectSO.WriteTriggerData(ref bw);
                SaveAddressDataForEmailSettings(emailSettingList.EmailContants[i].ToAddress, bw);
                SaveAddressDataForEmailSettings(emailSettingList.EmailContants[i].CCAddress, bw);
                SaveAddressDataForEmailSettings(emailSettingList.EmailContants[i].BCCAddress, bw);
                SaveSubjectBodyForEmailSettings(emailSettingList.EmailContants[i].Subject, bw, emailSettingList.EmailContants[i].CharacterSet);
                SaveSubjectBodyForEmailSettings(emailSettingList.EmailContants[i].EmailBody, bw, emailSettingList.EmailContants[i].CharacterSet);
            }
        }

        /// <summary>
        /// Two zero bytes follow when the count is even, because the 2-byte quantity already makes
        /// an odd count end on a 4-byte boundary. 1 number gives 2 + 2 = 4 bytes, and 2 numbers
        /// give 2 + 4 + 2 = 8. The count comes from AddressQuantity but the numbers come from
        /// EmailAddressNumbers, so they must have the same length.
        /// </summary>
        protected virtual void SaveAddressDataForEmailSettings(EMAIL_ADDRESS_INFO_STRUCT emailAddress, BinaryWriterEx bw)
        {
            bw.WriteUShort(emailAddress.AddressQuantity);
            for (int i = 0; i < emailAddress.EmailAddressNumbers.Count; i++)
            {
                bw.WriteUShort(emailAddress.EmailAddressNumbers[i]);
            }
            if (emailAddress.AddressQuantity % 2 == 0)
            {
                bw.WriteByte(Convert.ToByte('\0'));
                bw.WriteByte(Convert.ToByte('\0'));
            }
        }

        /// <summary>
        /// Text is written in the encoding picked from the content's character set, the same one
        /// the reader and GetSizeOfSubjectBodyData use. isText tests position 0 and isDevice
        /// position 1, so type 1 writes text and type 2 writes a device block. A type with both or
        /// neither bit set writes only the type byte and padding.
        /// </summary>
        protected virtual void SaveSubjectBodyForEmailSettings(EMAIL_SUBJECT_BODY_STRUCT emailSubject, BinaryWriterEx bw, byte charSet)
        {
            Encoding encoding = Encoding.Default;
            int fontIndex = 0;
            GetEncodingFontIndexForEmailSettings(charSet, ref encoding, ref fontIndex);
            bw.WriteUInt(emailSubject.SubjectQuantity);
            for (int i = 0; i < emailSubject.SubjectContents.Count; i++)
            {
                EMAIL_SUBJECT_BLOCK subjectBlock = new EMAIL_SUBJECT_BLOCK();
                subjectBlock = emailSubject.SubjectContents[i];
                bw.WriteByte(subjectBlock.SubjectType);
                foreach (byte d in subjectBlock.Dummy)
                {
                    bw.WriteByte(d);
                }
                bool isText = BitOperations.GetBitAtPosition((ushort)subjectBlock.SubjectType, 0);
                bool isDevice = BitOperations.GetBitAtPosition((ushort)subjectBlock.SubjectType, 1);
                if (isText && !isDevice)
                {
                    bw.WriteString(subjectBlock.SubjectString, encoding, fontIndex, false);
                }
                else if (!isText && isDevice)
                {
                    SerializationManager.Default.WriteDeviceData(bw, subjectBlock.SubjectDevice.DeviceAddress);
                    bw.WriteByte(subjectBlock.SubjectDevice.DisplayType);
                    foreach (Byte d in subjectBlock.SubjectDevice.Dummy1)
                    {
                        bw.WriteByte(d);
                    }
                    bw.WriteByte(subjectBlock.SubjectDevice.DataType);
                    bw.WriteByte(subjectBlock.SubjectDevice.Digits);
                    bw.WriteByte(subjectBlock.SubjectDevice.FloatingPointFlag);
                    bw.WriteByte(subjectBlock.SubjectDevice.FloatingDigits);
                    bw.WriteUShort(subjectBlock.SubjectDevice.Words);
                    foreach (Byte d in subjectBlock.SubjectDevice.Dummy2)
                    {
                        bw.WriteByte(d);
                    }
                }
            }
        }

        /// <summary>
        /// Field-by-field mirror of ReadAttachFileForEmailSettings. The alarm, data and operation
        /// groups must keep the same order and widths on both sides, because no size for this block
        /// is written.
        /// </summary>
        protected virtual void SaveAttachFileForEmailSettings(EMAIL_ATTACH_FILE_STRUCT emailAttachFile, BinaryWriterEx bw)
        {
            bw.WriteByte(emailAttachFile.AttchedFileOption);
            foreach (Byte d in emailAttachFile.Dummy)
            {
                bw.WriteByte(d);
            }
            bw.WriteByte(emailAttachFile.OutputFormatAlarm);
            foreach (Byte d in emailAttachFile.AlarmDummy1)
            {
                bw.WriteByte(d);
            }
            bw.WriteByte(emailAttachFile.RangeBlocksOptionAlarm);
            foreach (Byte d in emailAttachFile.AlarmDummy2)
            {
                bw.WriteByte(d);
            }
            foreach (Byte d in emailAttachFile.RangeOfBlocksAlarm)
            {
                bw.WriteByte(d);
            }
            bw.WriteByte(emailAttachFile.SpecifyPeriodTimeFlagAlarm);
            bw.WriteByte(emailAttachFile.PeriodTimeHourAlarm);
            bw.WriteByte(emailAttachFile.PeriodTimeMinuteAlarm);
            bw.WriteByte(emailAttachFile.AlarmDummy3);
            bw.WriteByte(emailAttachFile.SpecifyMaximumNumberFlagAlarm);
            bw.WriteUShort(emailAttachFile.MaximumNumberItemsAlarm);
            bw.WriteByte(emailAttachFile.AlarmDummy4);
            foreach (Byte d in emailAttachFile.RangeOfBlocksData)
            {
                bw.WriteByte(d);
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
        /// Maps the content's character set to the encoding and font index passed to WriteString. 0
        /// gives ASCII, 1 Shift_JIS with index 1, 2 GB2312 with index 2, and 3 Latin-1 with index
        /// 0. Any other value falls back to the platform default encoding with index 0.
        /// </summary>
        protected virtual void GetEncodingFontIndexForEmailSettings(byte charSet, ref Encoding encoding, ref int fontIndex)
        {
            switch (charSet)
            {
                case 0: // English
                    {
                        encoding = Encoding.ASCII;
                        fontIndex = 0;
                        break;
                    }
                case 1: // Shift_JIS
                    {
                        encoding = Encoding.GetEncoding("shift-jis");
                        fontIndex = 1;
                        break;
                    }
                case 2: // GB2312
                    {
                        encoding = Encoding.GetEncoding("gb2312");
                        fontIndex = 2;
                        break;
                    }
                case 3: // Latin 1
                    {
                        encoding = Encoding.GetEncoding("iso-8859-1");
                        fontIndex = 0;
                        break;
                    }
                default:    // English
                    {
                        encoding = Encoding.Default;
                        fontIndex = 0;
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the quantity and a 2-byte padding, one offset per content, then each content in
        /// full. EmailContentsQuantity drives both loops. Each content's character set is read
        /// early and picks the encoding for its subject and body.
        /// </summary>
        protected virtual void ReadDataForEmailSettings(BinaryReaderEx br)
        {
            this.emailSettingList.EmailContentsQuantity = br.ReadUShort();
            br.ReadShort();//Dummy
            for (int i = 0; i < this.emailSettingList.EmailContentsQuantity; i++)
            {
                this.emailSettingList.OffsetToEmailContents.Add(br.ReadUInt());
            }
            for (int i = 0; i < this.emailSettingList.EmailContentsQuantity; i++)
            {
                EMAILSETTING_DATA_RANGE_STRUCT emailContantsStruct = new EMAILSETTING_DATA_RANGE_STRUCT(true);
                emailContantsStruct.EmailNumber = br.ReadUShort();
                emailContantsStruct.EmailFunction = br.ReadByte();
                emailContantsStruct.EmailOptionFlag = br.ReadByte();
                emailContantsStruct.CharacterSet = br.ReadByte();
                emailContantsStruct.Encode = br.ReadByte();
                emailContantsStruct.Dummy1 = br.ReadBytes(emailContantsStruct.Dummy1.Length);
                this.ReadAttachFileForEmailSettings(ref emailContantsStruct.AttachedFile, br);
                emailContantsStruct.UseReportDevice = SerializationManager.Default.ReadDeviceData(br);
                emailContantsStruct.TriggerInfo.SizeOfTriggerCondition = br.ReadShort();
                // The trigger padding is read and dropped, so TriggerInfo.Dummy keeps its
                // constructed value. SaveDataForEmailSettings writes that value back.
                br.ReadShort();//Dummy
                emailContantsStruct.objPartObjectSO.ReadTriggerData(ref br);
                this.ReadAddressDataForEmailSettings(ref emailContantsStruct.ToAddress, br);
                this.ReadAddressDataForEmailSettings(ref emailContantsStruct.CCAddress, br);
                this.ReadAddressDataForEmailSettings(ref emailContantsStruct.BCCAddress, br);
                this.ReadSubjectBodyForEmailSettings(ref emailContantsStruct.Subject, br, emailContantsStruct.CharacterSet);
                this.ReadSubjectBodyForEmailSettings(ref emailContantsStruct.EmailBody, br, emailContantsStruct.CharacterSet);
                this.emailSettingList.EmailContants.Add(emailContantsStruct);
            }
        }

        /// <summary>
        /// Uses the same even-count padding rule as SaveAddressDataForEmailSettings and
        /// GetSizeOfAddressData. Numbers are appended to whatever list the struct already holds.
        /// </summary>
        protected void ReadAddressDataForEmailSettings(ref EMAIL_ADDRESS_INFO_STRUCT addressStruct, BinaryReaderEx br)
        {
            addressStruct.AddressQuantity = br.ReadUShort();
            for (int i = 0; i < addressStruct.AddressQuantity; i++)
            {
                addressStruct.EmailAddressNumbers.Add(br.ReadUShort());
            }
            if (addressStruct.AddressQuantity % 2 == 0)
            {
                br.ReadBytes(2);// dummy
            }
        }

        /// <summary>
        /// Reads SubjectQuantity blocks, each a type byte and padding followed by text in the
        /// character set's encoding or by a device block, matching SaveSubjectBodyForEmailSettings.
        /// Each block is filled in the shared subjectBlock field and then added to the list.
        /// </summary>
        protected void ReadSubjectBodyForEmailSettings(ref EMAIL_SUBJECT_BODY_STRUCT subjectStruct, BinaryReaderEx br, byte charSet)
        {
            subjectStruct.SubjectQuantity = br.ReadUInt();

            Encoding encoding = Encoding.Default;
            int fontIndex = 0;
            GetEncodingFontIndexForEmailSettings(charSet, ref encoding, ref fontIndex);
            for (int i = 0; i < subjectStruct.SubjectQuantity; i++)
            {
                this.subjectBlock.SubjectType = br.ReadByte();
                this.subjectBlock.Dummy = br.ReadBytes(this.subjectBlock.Dummy.Length);
                bool isText = BitOperations.GetBitAtPosition((ushort)this.subjectBlock.SubjectType, 0);
                bool isDevice = BitOperations.GetBitAtPosition((ushort)this.subjectBlock.SubjectType, 1);
                if (isText && !isDevice)
                {
                    this.subjectBlock.SubjectString = br.ReadString(encoding);
                }
                else if (!isText && isDevice)
                {
                    this.subjectBlock.SubjectDevice.DeviceAddress = SerializationManager.Default.ReadDeviceData(br);
                    this.subjectBlock.SubjectDevice.DisplayType = br.ReadByte();
                    this.subjectBlock.SubjectDevice.Dummy1 = br.ReadBytes(this.subjectBlock.SubjectDevice.Dummy1.Length);
                    this.subjectBlock.SubjectDevice.DataType = br.ReadByte();
                    this.subjectBlock.SubjectDevice.Digits = br.ReadByte();
                    this.subjectBlock.SubjectDevice.FloatingPointFlag = br.ReadByte();
                    this.subjectBlock.SubjectDevice.FloatingDigits = br.ReadByte();
                    this.subjectBlock.SubjectDevice.Words = br.ReadUShort();
                    this.subjectBlock.SubjectDevice.Dummy2 = br.ReadBytes(this.subjectBlock.SubjectDevice.Dummy2.Length);
                }
                subjectStruct.SubjectContents.Add(subjectBlock);
            }
        }

        /// <summary>
        /// Mirror of SaveAttachFileForEmailSettings. Padding and block arrays are refilled by
        /// ReadBytes over their constructed lengths, so those lengths set the layout.
        /// </summary>
        protected virtual void ReadAttachFileForEmailSettings(ref EMAIL_ATTACH_FILE_STRUCT attachFileStruct, BinaryReaderEx br)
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

    }
}
