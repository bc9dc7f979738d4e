using System;
using System.IO;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.NV4Converter.Base.CommInterfaceData
{
    /// <summary>
    /// Network settings file (Q2F) converted up to 1.13: the header gains the pointer of the BACnet
    /// function range, which is written after the web server range as its protocol byte and three
    /// padding bytes. An older file has no BACnet range, so its protocols are written off.
    /// </summary>
    public class NetworkSettingsDataFileSOBaseV0113 : NetworkSettingsDataFileSOBaseV0112
    {
        /// <summary>
        /// Header with the BACnet pointer; it keeps the size of the older header, whose padding
        /// gives up four bytes to the new pointer.
        /// </summary>
        public struct HEADERRANGE_STRUCT_V0113
        {
            public uint FTPServerFunctionRangePointer;
            public uint FTPClientFunctionRangePointer;
            public uint EmailTableRangePointer;
            public uint WebServerFunctionRangePointer;
            public uint BACnetIPFunctionRangePointer;
            public byte[] dummyArray1;
        }

        protected HEADERRANGE_STRUCT_V0113 newheaderRang;
        protected byte useUniversalComProtocol;
        protected byte[] universalComProtocolDummyArray = new byte[3];
        protected string oldVersion = string.Empty;

        public NetworkSettingsDataFileSOBaseV0113()
            : base()
        {
            newheaderRang = new HEADERRANGE_STRUCT_V0113();
            newheaderRang.dummyArray1 = new byte[headerRangeStruct.dummyArray1.Length - 4];
        }

        protected override void WriteHeader(BinaryWriterEx bw)
        {
            bw.WriteUInt(newheaderRang.FTPServerFunctionRangePointer);
            bw.WriteUInt(newheaderRang.FTPClientFunctionRangePointer);
            bw.WriteUInt(newheaderRang.EmailTableRangePointer);
            bw.WriteUInt(newheaderRang.WebServerFunctionRangePointer);
            bw.WriteUInt(newheaderRang.BACnetIPFunctionRangePointer);
            bw.Write(newheaderRang.dummyArray1);
        }

        protected override void RecaulatePointer()
        {
            base.RecaulatePointer();
            SetDataForBACnetFunction();
        }

        /// <summary>
        /// The BACnet range follows the web server range: its three pointer words and the project
        /// settings counted in the range.
        /// </summary>
        protected void SetDataForBACnetFunction()
        {
            newheaderRang.FTPServerFunctionRangePointer = headerRangeStruct.FTPServerFunctionRangePointer;
            newheaderRang.FTPClientFunctionRangePointer = headerRangeStruct.FTPClientFunctionRangePointer;
            newheaderRang.EmailTableRangePointer = headerRangeStruct.EmailTableRangePointer;
            newheaderRang.WebServerFunctionRangePointer = headerRangeStruct.WebServerFunctionRangePointer;
            newheaderRang.BACnetIPFunctionRangePointer = headerRangeStruct.WebServerFunctionRangePointer +
                webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction + 12;
        }

        protected void SaveDataForBACNetFunction(BinaryWriterEx bw)
        {
            bw.WriteByte(useUniversalComProtocol);
            bw.Write(universalComProtocolDummyArray);
        }

        protected void ReadDataForBACnetFunction(BinaryReaderEx br)
        {
            useUniversalComProtocol = br.ReadByte();
            universalComProtocolDummyArray = br.ReadBytes(universalComProtocolDummyArray.Length);
        }

        protected override void WriteData(FileStream fileStream)
        {
            try
            {
                using (BinaryWriterEx bw = new BinaryWriterEx(fileStream))
                {
                    RecaulatePointer();
                    WriteHeader(bw);
                    SaveDataForFTPSeverFunction(bw);
                    SaveDataForFTPClientFunction(bw);
                    SaveDataForFTPFileTransferSettings(bw);
                    bw.WriteUInt(emailTableRangeStruct.EmailServerFunctionRangePointer);
                    bw.WriteUInt(emailTableRangeStruct.EmailAddressTablePointer);
                    bw.WriteUInt(emailTableRangeStruct.EmailSettingListRangePointer);
                    bw.Write(emailTableRangeStruct.DummyArray);
                    SaveDataForEmailServerFunction(bw);
                    SaveEmailAddressTable(bw);
                    SaveDataForEmailSettings(bw);
                    SaveDataForWebServerFunction(bw);
                    SaveDataForBACNetFunction(bw);
                }

                fileStream.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}
