/*
 * Before the web server section is saved, this class may reset its default page to top.html, to
 * the first web file by name, or to an empty name. The choice depends on option bits 0 and 1, the
 * remote-control value and the current page mode. It then recomputes the security-group range
 * pointer and the project-settings byte count so the saved offsets match the possibly changed
 * name.
 */
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V0111.CommInterfaceData
{
    public class NetworkSettingsDataFileSOV0111 : NetworkSettingsDataFileSOBaseV0111
    {
        private const int TOP_HTML_NAME_LENGTH = 12;

        private const int BLANK_NAME_LENGTH = 4;
                
        public NetworkSettingsDataFileSOV0111()
        {
        }

        /// <summary>
        /// Must run before the base write so the adjusted page and recomputed sizes are what get
        /// saved.
        /// </summary>
        protected override void SaveDataForWebServerFunction(BinaryWriterEx br)
        {
            UpdateWebServerFunction();
            base.SaveDataForWebServerFunction(br);
        }

        private void UpdateWebServerFunction()
        {
            bool isSetParameters = false;
            // With bit 0 set, the five conditions below list the combinations that switch to mode
            // 1 with top.html. Remote control 0x01, bit 1 set and mode 0x03 matches. Remote
            // control 0x02 with bit 1 set matches none and leaves the page unchanged.
            if (BitOperations.GetBitAtPosition((ushort)webServerFunctionStruct.WebServerFunctionOption, 0))
            {
                //Handling WebServer Function
                if ((webServerFunctionStruct.AllowRemoteControlFunction == 0x02) && 
                    (BitOperations.GetBitAtPosition((ushort)webServerFunctionStruct.WebServerFunctionOption, 1) == false) &&
                    (webServerFunctionStruct.DefaultShowingPageMode == 0x04))
                {
                    isSetParameters = true;
                }
                else if ((webServerFunctionStruct.AllowRemoteControlFunction == 0x01) && 
                    BitOperations.GetBitAtPosition((ushort)webServerFunctionStruct.WebServerFunctionOption, 1) && 
                    (webServerFunctionStruct.DefaultShowingPageMode == 0x03))
                {
                    isSetParameters = true;
                }
                else if ((webServerFunctionStruct.AllowRemoteControlFunction == 0x01) &&
                    (BitOperations.GetBitAtPosition((ushort)webServerFunctionStruct.WebServerFunctionOption, 1) == false) &&
                    ((webServerFunctionStruct.DefaultShowingPageMode == 0x03) || (webServerFunctionStruct.DefaultShowingPageMode == 0x04)))
                {
                    isSetParameters = true;
                }
                else if ((webServerFunctionStruct.AllowRemoteControlFunction == 0x00) &&
                    (BitOperations.GetBitAtPosition((ushort)webServerFunctionStruct.WebServerFunctionOption, 1) == true) &&
                    ((webServerFunctionStruct.DefaultShowingPageMode == 0x02) || (webServerFunctionStruct.DefaultShowingPageMode == 0x03)))
                {
                    isSetParameters = true;
                }
                else if ((webServerFunctionStruct.AllowRemoteControlFunction == 0x00) &&
                    (BitOperations.GetBitAtPosition((ushort)webServerFunctionStruct.WebServerFunctionOption, 1) == false) &&
                    (webServerFunctionStruct.DefaultShowingPageMode != 0x01))
                {
                    isSetParameters = true;
                }
                if (isSetParameters == true)
                {
                    SetSystemInfomation(1, TOP_HTML_NAME_LENGTH, "top.html");
                }
            }
            else
            {
                // With bit 0 clear, only remote control 0x00 changes anything. Bit 1 set, files
                // present and a mode below 0x04 give mode 4 with the first file name. Bit 1 clear
                // or no files give mode 4 with an empty name of length 4. Bit 1 set with files and
                // mode 0x04 or above is left alone.
                if (webServerFunctionStruct.AllowRemoteControlFunction == 0x00)
                {
                    if (BitOperations.GetBitAtPosition((ushort)webServerFunctionStruct.WebServerFunctionOption, 1) == true &&
                        webServerFunctionStruct.TheNumbereOfFiles != 0)
                    {
                        if (webServerFunctionStruct.DefaultShowingPageMode < 0x04)
                        {
                            //List WebServerFile for find ascending sort
                            var orderedWebFileList = webServerFunctionStruct.WebServerFileTable.OrderBy(webTable => webTable.FileName).ToList();
                            // OrderBy uses the default string comparer on FileName, and the
                            // entry's own stored name length is used.
                            SetSystemInfomation(4, orderedWebFileList[0].LenghtOfFileName, orderedWebFileList[0].FileName);
                        }
                    }
                    else
                    {
                        SetSystemInfomation(4, BLANK_NAME_LENGTH, string.Empty);
                    }
                }
            }
            // Runs on every path, including when nothing changed.
            ResetPointerSize();
        }

        private void SetSystemInfomation(byte pageMode, ushort length, string fileName)
        {
            webServerFunctionStruct.DefaultShowingPageMode = pageMode;
            webServerFunctionStruct.DefaultShowingPageLengthOfFile = length;
            webServerFunctionStruct.DefaultShowingPageFileName = fileName;
        }

        /// <summary>
        /// The pointer is the summed marshalled sizes of the fields ahead of it, with Dummy1
        /// counted as three elements, plus the 4n-aligned length of the default page name, so a
        /// longer name shifts it. The project byte count is derived from that pointer, minus 8 plus
        /// the security-group byte count, so it must be computed second.
        /// </summary>
        private void ResetPointerSize()
        {
            webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer =
                (uint)(Marshal.SizeOf(webServerFunctionStruct.ProjectSettingsForWebServerRangePointer) +
                Marshal.SizeOf(webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer) +
                Marshal.SizeOf(webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction) +
                Marshal.SizeOf(webServerFunctionStruct.WebServerFunctionOption) +
                Marshal.SizeOf(webServerFunctionStruct.AllowRemoteControlFunction) +
                Marshal.SizeOf(webServerFunctionStruct.ProcessingInterval) +
                Marshal.SizeOf(webServerFunctionStruct.PortNumerForRemoteControl) +
                Marshal.SizeOf(webServerFunctionStruct.RemoteFunctionOptions) +
                Marshal.SizeOf(webServerFunctionStruct.Dummy1[0]) * 3 +
                Marshal.SizeOf(webServerFunctionStruct.ParameterOfTerminatingRemoteFunction) +
                Marshal.SizeOf(webServerFunctionStruct.DefaultShowingPageMode) +
                Marshal.SizeOf(webServerFunctionStruct.Dummy2) +
                Marshal.SizeOf(webServerFunctionStruct.DefaultShowingPageLengthOfFile) +
                WindOINV3.CDC.Helper.Get4nAlignedTextLength(webServerFunctionStruct.DefaultShowingPageFileName, null));
            webServerFunctionStruct.ByteNumberOfProjectSettingsForWebServerFunction = 
                webServerFunctionStruct.SecurityGroupSettingsForWebServerRangePointer - 
                8 + 
                webServerFunctionStruct.ByteNumberOfSecurityGroupSettingsForWebServerFunction;
        }
    }
}
