using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.CommInterfaceData;

namespace WindOINV4.NV4Converter.V170.CommInterfaceData
{
    /// <summary>
    /// This class handles the serialization/deserialization of the Q2F file in the Wind-O machine.
    /// </summary>
    public class NetworkSettingsDataFileSO170 : NetworkSettingsDataFileSOBase
    {
        /// <summary>
        /// This method remain same as the Base Functionality with only change in 
        /// the length of the Default Show Page to be calculated as with the TCE (4n).
        /// </summary>
        /// <param name="br"></param>
        protected override void ReadWebServerFunctionData(BinaryReaderEx br)
        {
            // The base read fills the web server fields first. Only the default page length is
            // then recalculated from the file name.
            base.ReadWebServerFunctionData(br);
            //To Make the Length Equal to 4n because the TCE is giving the file length as Multiple of 4
            webServerFunctionStruct.DefaultShowingPageLengthOfFile = (ushort)WindOINV3.CDC.Helper.Get4nAlignedTextLength(webServerFunctionStruct.DefaultShowingPageFileName, null);
        }
    }
}
