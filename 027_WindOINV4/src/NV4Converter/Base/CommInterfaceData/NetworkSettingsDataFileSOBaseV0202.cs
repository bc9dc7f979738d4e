/*
 * Reads a network settings data file in the V0202 layout. ReadData wraps the stream in a
 * BinaryReaderEx, reads the header of range pointers, then reads each section in a fixed sequence.
 * Any exception while reading is logged rather than rethrown, so the caller keeps whatever fields
 * were filled before the failure.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using System.IO;

namespace WindOINV4.NV4Converter.Base.CommInterfaceData
{
    public class NetworkSettingsDataFileSOBaseV0202 : NetworkSettingsDataFileSOBaseV0201
    {
        public NetworkSettingsDataFileSOBaseV0202()
            : base()
        {
            oldVersion = SerializationManagerBase.Default.VersionNo;
        }

        protected override void ReadHeader(BinaryReaderEx br)
        {
            newheaderRangV0201.FTPServerFunctionRangePointer = br.ReadUInt();
            newheaderRangV0201.FTPClientFunctionRangePointer = br.ReadUInt();
            newheaderRangV0201.EmailTableRangePointer = br.ReadUInt();
            newheaderRangV0201.WebServerFunctionRangePointer = br.ReadUInt();
            newheaderRangV0201.BACnetFunctionRangePointer = br.ReadUInt();
            newheaderRangV0201.InternalClockRangePointer = br.ReadUInt();
            newheaderRangV0201.SocialMediaFunctionRangePointer = br.ReadUInt();
            // The filler count comes from the array's current length, so that array must be sized
            // before ReadHeader runs.
            newheaderRangV0201.dummyArray1 = br.ReadBytes(newheaderRangV0201.dummyArray1.Length);
        }

        protected override void ReadData(FileStream fileStream)
        {
            try
            {
                using (BinaryReaderEx br = new BinaryReaderEx(fileStream))
                {
                    // The header is read before any section data.
                    ReadHeader(br);
                    // Calls with the base prefix always run the inherited reader, even if a
                    // subclass overrides it.
                    base.ReadFTPServerFunctionData(br);
                    base.ReadFTPClientFunctionData(br);
                    base.ReadDataForFTPTransferSetting(br);
                    base.ReadEmailData(br);
                    base.ReadWebServerFunctionData(br);
                    base.ReadDataForBACnetFunction(br);
                    // These unprefixed calls dispatch virtually, so an override in a subclass
                    // replaces them.
                    ReadDataForInternalClock(br);
                    ReadSNSTableRange(br);
                    ReadSNSAccountData(br);
                    ReadMessageListRange(br);
                }
                fileStream.Close();
            }
            catch (System.Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }
    }
}
